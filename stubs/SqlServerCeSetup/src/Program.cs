// Stand-in for the SQL Server Compact 3.5 installer's registry entry: records the stand-in
// engine (System.Data.SqlServerCe) as installed, under
// HKLM\SOFTWARE\Microsoft\Microsoft SQL Server Compact Edition\v3.5, value Version, where the
// Home program looks for it. Mono keeps HKLM in /etc/mono/registry, so this runs as root.
using System;
using System.Diagnostics;
using System.Data.SqlServerCe;
using Microsoft.Win32;

namespace SqlServerCeSetup
{
    internal static class Program
    {
        private static int Main()
        {
            try
            {
                string version = FileVersionInfo.GetVersionInfo(typeof(SqlCeEngine).Assembly.Location).FileVersion;
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server Compact Edition\v3.5"))
                    key.SetValue("Version", version);
                Console.WriteLine("SQL Server Compact 3.5 stand-in registered, version " + version + ".");
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Registration failed: " + ex.Message);
                return 1;
            }
        }
    }
}
