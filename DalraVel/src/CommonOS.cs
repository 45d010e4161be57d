/*
 * Works out once, in the static constructor, which operating system and CPU family the process
 * runs on, and builds readable OS version and disk summaries. The constructor matches the text
 * from GetOsVersion against "win". Windows then takes its CPU from pointer size, while Linux reads
 * /proc/cpuinfo and falls back to pointer size. GetOsVersion uses
 * OzDeviceDescriptionHelper.Instance when one is set, and otherwise builds a name from
 * Environment.OSVersion. With extended set, it appends the drive report from SystemInfo. Os and
 * CPU are written only during that static initialization.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace DalraVel
{
    public enum OsType
    {
        Win,
        Linux,
        OSX,
        Android,
        iOS,
        Unknown
    }

    public enum CPUPlatform
    {
        X86,
        X64,
        Arm,
        Armhf,
        Mips,
        Mips64,
        Unknown
    }

    public static class CommonOS
    {
        public const int SERVICE_STARTED = 0;
        public const int SERVICE_ALREADY_RUNNING = 1;
        public const int SERVICE_STOPPED = 2;
        public const int SERVICE_UNKNOWN = 3;

        private static OsType _os;
        public static OsType Os
        {
            get
            {
                return _os;
            }
            private set
            {
                _os = value;
            }
        }

        public static CPUPlatform CPU { get; private set; }


        /// <summary>
        /// Both values start as Unknown so that detectCPUFromCpuInfo can tell whether its scan
        /// found anything.
        /// </summary>
        static CommonOS()
        {
            _os = OsType.Unknown;
            CPU = CPUPlatform.Unknown;

            // Because GetOsVersion may return the device helper's text, the Windows decision rests
            // on whatever that helper reports, not only on Environment.OSVersion; the match
            // ignores case and runs before the OSX platform test.
            var os = GetOsVersion();
            // Anything else whose version string lacks "win" is treated as Linux, so Android and
            // iOS are never set here. OSX has no /proc/cpuinfo, so its CPU stays Unknown.
            if (os.ToLower().Contains("win"))
                _os = OsType.Win;
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                _os = OsType.OSX;
            else
                _os = OsType.Linux;

            // Only Win and Linux choose a CPU value; every other OS value leaves CPU as Unknown.
            switch (_os)
            {
                case OsType.Win:
                    detectCPUFromPointerSize();
                    break;
                case OsType.Linux:
                    detectCPUFromCpuInfo();
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Uses the width of the running process's pointers, so a 32-bit process on 64-bit Windows
        /// reports X86, and any size other than 4 counts as X64.
        /// </summary>
        private static void detectCPUFromPointerSize()
        {
            if (IntPtr.Size == 4)
                CPU = CPUPlatform.X86;
            else
                CPU = CPUPlatform.X64;
        }

        /// <summary>
        /// Stops at the first line containing "model name" and sets Arm only if that line mentions
        /// "arm" in any case. If there is no such line, or it does not mention arm, CPU stays
        /// Unknown and the pointer-size check picks X86 or X64.
        /// </summary>
        private static void detectCPUFromCpuInfo()
        {
            using (var reader = new StreamReader("/proc/cpuinfo"))
            {
                if (reader == null)
                {
                    detectCPUFromPointerSize(); return;
                }

                var line = string.Empty;
                while (!reader.EndOfStream)
                {
                    line = reader.ReadLine();
                    if (line.Contains("model name"))
                    {
                        if (line.ToLower().Contains("arm"))
                        {
                            CPU = CPUPlatform.Arm;
                            Console.WriteLine("Detected arm architecture");
                        }
                        break;
                    }
                }
            }

            if (CPU == CPUPlatform.Unknown)
                detectCPUFromPointerSize();
        }

        /// <summary> Returns the operating system version. </summary>
        public static string GetOsVersion(bool extended = false)
        {
            string versionStr = string.Empty;
            // When a device helper instance is present, its text is used as is, and the
            // Environment.OSVersion path below is skipped.
            if (OzDeviceDescriptionHelper.Instance != null)
            {
                versionStr = OzDeviceDescriptionHelper.Instance.OzGetOsVersion();
                return extended ? versionStr + Environment.NewLine + SystemInfo : versionStr;
            }

            try
            {
                var osInfo = Environment.OSVersion;
                // Only Win32Windows and Win32NT can get a friendly name; other platforms fall
                // through with an empty string.
                switch (osInfo.Platform)
                {
                    case PlatformID.Win32Windows:
                        versionStr = getWin32WindowsVersionName(osInfo); break;
                    case PlatformID.Win32NT:
                        versionStr = getWin32NTVersionName(osInfo); break;
                }

                // Unrecognized versions get the platform enum name instead. For example, Win32NT
                // with major version 10 becomes "Win32NT", followed by a space, the service pack
                // text, and the version in parentheses.
                if (string.IsNullOrEmpty(versionStr))
                    versionStr += osInfo.Platform.ToString();

                if (!string.IsNullOrEmpty(versionStr))
                    versionStr = versionStr + " " + osInfo.ServicePack;
                versionStr = versionStr + " (" + osInfo.Version + ")";
            }
            catch { }

            // If anything above throws, whatever text was built so far is returned, and it may be
            // empty.
            return extended ? versionStr + Environment.NewLine + SystemInfo : versionStr;
        }

        /// <summary>
        /// Tells the 9x family apart by minor version 0, 10 or 90, and within 10 reports build 2222
        /// as Second Edition. Any other minor returns empty, so the caller falls back to the
        /// platform name.
        /// </summary>
        private static string getWin32WindowsVersionName(OperatingSystem osInfo)
        {
            switch (osInfo.Version.Minor)
            {
                case 0:
                    return "Windows 95";
                case 10:
                    return osInfo.Version.Build == 2222
                        ? "Windows 98 Second Edition"
                        : "Windows 98";
                case 90:
                    return "Windows Me";
            }
            return string.Empty;
        }

        /// <summary>
        /// Maps NT versions only up to 6.1, and major 3 maps to 3.51 whatever its minor is. Version
        /// 6.2 and later, and any unlisted pair, return empty, which GetOsVersion replaces with the
        /// platform name.
        /// </summary>
        private static string getWin32NTVersionName(OperatingSystem osInfo)
        {
            switch (osInfo.Version.Major)
            {
                case 3: return "Windows NT 3.51";
                case 4: return "Windows NT 4.0";
                case 5:
                    switch (osInfo.Version.Minor)
                    {
                        case 0: return "Windows 2000";
                        case 1: return "Windows XP";
                        case 2: return "Windows Server 2003";
                    }
                    break;
                case 6:
                    switch (osInfo.Version.Minor)
                    {
                        case 0: return "Windows Vista";
                        case 1: return "Windows 7";
                    }
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Recomputed on every read, so each access enumerates all drives again.
        /// </summary>
        public static string SystemInfo
        {
            get
            {

                return getSystemInfo();
            }
        }

        /// <summary>
        /// An exception during enumeration or on any drive is swallowed, so the report ends after
        /// the drives already written.
        /// </summary>
        private static string getSystemInfo()
        {
            var sb = new StringBuilder();
            try
            {

                sb.AppendLine("Disk information:");
                foreach (var d in System.IO.DriveInfo.GetDrives())
                    AppendDriveInfo(sb, d);

            }
            catch (Exception)
            { }

            return sb.ToString();
        }

        private static void AppendDriveInfo(StringBuilder sb, DriveInfo d)
        {
            // Only ready, fixed drives are listed; removable, network and not-ready drives add no
            // lines.
            if (d.IsReady && d.DriveType == DriveType.Fixed)
            {
                sb.AppendLine(string.Format("Drive {0}", d.Name));
                sb.AppendLine(string.Format("  Volume label: {0}", d.VolumeLabel));
                sb.AppendLine(string.Format("  File system: {0}", d.DriveFormat));
                // Sizes are whole megabytes by integer division, formatted with the current
                // culture's group separator and right-aligned in 15 characters. For example,
                // 500107862016 bytes gives 476,940, and a size under 1 MB prints as "00".
                sb.AppendLine(string.Format("  Total size of drive:            {0, 15} MB ", (d.TotalSize / 1024 / 1024).ToString("0,0")));
                sb.AppendLine(string.Format("  Total available space:          {0, 15} MB", (d.TotalFreeSpace / 1024 / 1024).ToString("0,0")));
                sb.AppendLine(string.Format("  Available space to current user:{0, 15} MB", (d.AvailableFreeSpace / 1024 / 1024).ToString("0,0")));
            }
        }

        public static void OpenInBrowser(string targetUrl)
        {
            System.Diagnostics.Process.Start(targetUrl);
        }
    }
}
