/*
 * Reads the version of the compact database engine recorded in the machine registry and publishes
 * a minimum version for callers to compare it against.
 */
namespace RALLARIO.Datatabase
{
    using Microsoft.Win32;
    using System;

    public class SQLCEInfo
    {
        /// <summary>
        /// A public, writable static. Callers compare the result of GetSQLCE35Version against it,
        /// for example with Version's comparison operators.
        /// </summary>
        public static Version MinSQLCEVersion = new Version("3.5.5692.0");

        /// <summary>
        /// Walks HKLM\SOFTWARE\Microsoft\Microsoft SQL Server Compact Edition\v3.5 one key at a
        /// time. It returns null as soon as a key is missing or the Version value is absent or not
        /// a string.
        /// </summary>
        public static Version GetSQLCE35Version()
        {
            try
            {
                RegistryKey localMachine = Registry.LocalMachine;
                localMachine = localMachine.OpenSubKey("SOFTWARE");
                if (localMachine != null)
                {
                    localMachine = localMachine.OpenSubKey("Microsoft");
                    if (localMachine != null)
                    {
                        localMachine = localMachine.OpenSubKey("Microsoft SQL Server Compact Edition");
                        if (localMachine != null)
                        {
                            localMachine = localMachine.OpenSubKey("v3.5");
                            if (localMachine != null)
                            {
                                object value = localMachine.GetValue("Version");
                                if (value is string)
                                {
                                    // A string that is not a valid version makes the Version
                                    // constructor throw, and the catch passes that exception on.
                                    return new Version((string) value);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            return null;
        }
    }
}
