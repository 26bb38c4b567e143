// Stand-in: a replacement for the third-party OS-version class that the upgrader calls. It has
// only the members that the code reads, each computed from what the runtime reports.
using System;

namespace ProVisionUpgrade
{
    internal static class OSVersionInfo
    {
        private static OperatingSystem OS { get { return Environment.OSVersion; } }

        /// <summary>The Windows version's name (XP, Vista, 7, 8, 8.1, 10), or the platform's name elsewhere.</summary>
        public static string Name
        {
            get
            {
                if (OS.Platform != PlatformID.Win32NT) return OS.Platform.ToString();
                Version v = OS.Version;
                if (v.Major >= 10) return "Windows 10";
                if (v.Major == 6 && v.Minor == 3) return "Windows 8.1";
                if (v.Major == 6 && v.Minor == 2) return "Windows 8";
                if (v.Major == 6 && v.Minor == 1) return "Windows 7";
                if (v.Major == 6) return "Windows Vista";
                if (v.Major == 5 && v.Minor >= 1) return "Windows XP";
                return "Windows NT " + v;
            }
        }

        public static string Edition { get { return OS.VersionString; } }
        public static string ServicePack { get { return OS.ServicePack; } }
        public static int MajorVersion { get { return OS.Version.Major; } }
        public static int MinorVersion { get { return OS.Version.Minor; } }
        public static string Version { get { return OS.Version.ToString(); } }
        public static string OSBits { get { return Environment.Is64BitOperatingSystem ? "64 bit" : "32 bit"; } }
    }
}
