/*
 * The constructor gathers everything once: the architecture from /proc/cpuinfo, the OS name from
 * /etc/lsb-release or else /etc/os-release, and, on Raspbian only, the board model from the device
 * tree. The overrides then return those cached fields. The install date and HDD serial are fixed
 * values that are never read from the system.
 */
namespace DalraVel
{
    using System;
    using System.IO;
    using System.Linq;

    public class OzDeviceDescriptionHelper_Linux : OzDeviceDescriptionHelper
    {
        private string _versionName;
        private OzHardwareCategory _category;
        private string _model;
        private CPUPlatform _arch;

        /// <summary>
        /// Always DateTime.MinValue; no install date is read.
        /// </summary>
        public override DateTime GetOsInstallationDate()
        {
            return DateTime.MinValue;
        }

        public string GetHDDSerialNumber()
        {
            return string.Empty;
        }

        public override OzHardwareCategory GetDeviceType()
        {
            return _category;
        }
        
        /// <summary>
        /// ParseArch runs first and falls back to the pointer size where there is no /proc/cpuinfo,
        /// as on OSX. Only Raspbian switches the category to EmbeddedPC and reads the board model.
        /// </summary>
        public OzDeviceDescriptionHelper_Linux()
        {
            ParseArch();

            _versionName = ParseOS();
            // Starts as the base "PC" and is replaced only on Raspbian.
            _model = base.GetModelName();
            _category = OzHardwareCategory.DesktopPC;
            
            // Case-sensitive match on the parsed distribution name.
            if (_versionName.Contains("Raspbian"))
            {
                _category = OzHardwareCategory.EmbeddedPC;
                CheckRaspberryModel();
            }
        }

        /// <summary>
        /// Any read failure keeps "PC". The file text is kept exactly as read, without trimming.
        /// </summary>
        private void CheckRaspberryModel()
        {
            try
            {
                using (var sr = new StreamReader("/proc/device-tree/model"))
                {
                    _model = sr.ReadToEnd();
                }
            }
            catch
            {
                // no further information available. 
            }
        }

        protected override string GetVersionName()
        {
            return _versionName;
        }

        public override OsType OsType => OsType.Linux;

        public override string GetModelName()
        {
            return _model;
        }

        public override CPUPlatform CPUArchitecture => _arch;

        private string ParseLSBRelease()
        {
            const string path = "/etc/lsb-release";
            const string key = "DISTRIB_DESCRIPTION";
            return ParseInfoFile(path, key);
        }

        private string ParseOSRelease()
        {
            const string path = "/etc/os-release";
            const string key = "PRETTY_NAME";
            return ParseInfoFile(path, key);
        }

        /// <summary>
        /// Returns the text after the first '=' on the first line that contains key anywhere, or
        /// "Linux" when the file, the key or the value is missing. For example, PRETTY_NAME="X"
        /// returns "X" with its quotes kept, and any text after a second '=' is dropped.
        /// </summary>
        private string ParseInfoFile(string path, string key)
        {
            var result = "Linux";
            if (!File.Exists(path))
                return result;

            var lines = File.ReadLines(path).ToList();
            if (lines == null)
                return result;

            foreach (var line in lines)
            {
                if (line.Contains(key))
                {
                    var keyValue = line.Split('=');
                    if (keyValue == null || keyValue.Length <= 1)
                        return result;

                    return keyValue[1];
                }
            }

            return result;
        }

        /// <summary>
        /// /etc/os-release is consulted only when lsb-release gave the default "Linux".
        /// </summary>
        private string ParseOS()
        {
            var r = ParseLSBRelease();
            if (r == "Linux")
                r = ParseOSRelease();
            return r;
        }

        /// <summary>
        /// The first "model name" line mentioning ARM decides. "armhf" is tested first because
        /// "arm" also matches it. Otherwise, or without /proc/cpuinfo, the pointer-size check in
        /// the base applies.
        /// </summary>
        private void ParseArch()
        {
            // Unknown marks the architecture as undecided, so the fallback below can detect that
            // case.
            _arch = CPUPlatform.Unknown;
            if (File.Exists("/proc/cpuinfo"))
            using (var reader = new StreamReader("/proc/cpuinfo"))
            {
                if (reader != null)
                {
                    string line = string.Empty;
                    while (!reader.EndOfStream)
                    {
                        line = reader.ReadLine();
                        // Only "model name" lines are checked. ToLower makes mixed-case text such
                        // as "ARMv7" match.
                        if (line.Contains("model name"))
                        {
                            if (line.ToLower().Contains("armhf"))
                            {
                                _arch = CPUPlatform.Armhf;
                                break;
                            }
                            else if (line.ToLower().Contains("arm"))
                            {
                                _arch = CPUPlatform.Arm;
                                break;
                            }
                        }
                    }
                }
            }

            // The base getter decides from pointer size, giving only X86 or X64.
            if (_arch == CPUPlatform.Unknown)
                _arch = base.CPUArchitecture;
        }
    }
}
