/*
 * Reports the running operating system's bitness, version parts, a readable name and, on Windows
 * NT, the edition stored in the registry. Every property reads Environment or
 * Environment.OSVersion again on each access, so nothing is cached and the class holds no state.
 * Name builds one key from the major and minor numbers to choose a label. Edition opens the
 * registry key only for the length of the call.
 */
using System;
using Microsoft.Win32;

namespace TF.SystemInfo
{
    /// <summary>
    /// Name, version and bitness of the operating system.
    /// </summary>
    public static class OSVersionInfo
    {
        /// <summary>
        /// Bits64 is another name of BIT_64.
        /// </summary>
        public enum SoftwareArchitecture
        {
            BIT_32,
            BIT_64,
            /// <summary>
            /// Both names have the same value, so they compare equal, and a switch cannot list both
            /// as separate cases.
            /// </summary>
            Bits64 = BIT_64
        }

        public static SoftwareArchitecture OSBits
        {
            // This checks the operating system, not the process: a 32-bit process on 64-bit
            // Windows still gets BIT_64.
            get { return Environment.Is64BitOperatingSystem ? SoftwareArchitecture.BIT_64 : SoftwareArchitecture.BIT_32; }
        }

        public static int MajorVersion
        {
            get { return Environment.OSVersion.Version.Major; }
        }

        public static int MinorVersion
        {
            get { return Environment.OSVersion.Version.Minor; }
        }

        public static int BuildVersion
        {
            get { return Environment.OSVersion.Version.Build; }
        }

        public static string ServicePack
        {
            get { return Environment.OSVersion.ServicePack; }
        }

        public static string VersionString
        {
            get { return Environment.OSVersion.Version.ToString(); }
        }

        /// <summary>
        /// The Windows name that the NT version number stands for; other systems give their platform name.
        /// </summary>
        public static string Name
        {
            get
            {
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                    return Environment.OSVersion.Platform.ToString();
                // Example: version 6.1 gives 6 * 10 + 1 = 61, which is "Windows 7", and 10.0 gives
                // 100. The key stays unique because every minor number listed has one digit.
                switch (MajorVersion * 10 + MinorVersion)
                {
                    case 51: return "Windows XP";
                    case 52: return "Windows Server 2003";
                    case 60: return "Windows Vista";
                    case 61: return "Windows 7";
                    case 62: return "Windows 8";
                    case 63: return "Windows 8.1";
                    // Windows 10 and 11 both report version 10.0, so only the build number tells
                    // them apart; builds from 22000 on are named Windows 11.
                    case 100: return BuildVersion >= 22000 ? "Windows 11" : "Windows 10";
                    default: return "Windows NT " + VersionString;
                }
            }
        }

        /// <summary>
        /// The edition Windows keeps in the registry (e.g. "Professional"); empty elsewhere.
        /// </summary>
        public static string Edition
        {
            get
            {
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                    return string.Empty;
                // A using block accepts a null key, so a missing subkey gives an empty edition,
                // and so does a value that is not a string.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
                {
                    object value = key == null ? null : key.GetValue("EditionID");
                    return value as string ?? string.Empty;
                }
            }
        }
    }
}
