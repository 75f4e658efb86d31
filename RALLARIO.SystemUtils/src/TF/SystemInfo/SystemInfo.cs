using System;
using System.Security.Principal;

namespace TF.SystemInfo
{
    /// <summary>
    /// Processor architecture and the rights of the running process.
    /// </summary>
    public static class SystemInfo
    {
        /// <summary>
        /// Intel64 and x64 are the same value: a 64-bit x86 system.
        /// </summary>
        public enum ProcessorArchitecture
        {
            Intel32,
            Intel64,
            x64 = Intel64
        }

        public static ProcessorArchitecture Architecture
        {
            get { return Environment.Is64BitOperatingSystem ? ProcessorArchitecture.Intel64 : ProcessorArchitecture.Intel32; }
        }

        /// <summary>
        /// Windows Vista (NT 6.0) or later.
        /// </summary>
        public static bool IsVistaOrLater
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6; }
        }

        /// <summary>
        /// True when the user runs the process with the Administrators role (root on Unix).
        /// </summary>
        public static bool IsAdministrator()
        {
            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Since Vista a process holds the Administrators role only when it runs elevated.
        /// </summary>
        public static bool IsProcessElevated()
        {
            return IsAdministrator();
        }
    }
}
