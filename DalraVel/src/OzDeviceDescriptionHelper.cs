/*
 * Describes the machine through one shared helper chosen on first access, a Windows or a Linux
 * subclass. It covers name, model, category, CPU architecture and OS version. The base defaults
 * describe a desktop PC with OsType Win, and subclasses override what they can read.
 * GetDeviceDescriptionString joins everything into one line.
 */
namespace DalraVel
{
    using System;
    using System.Text;

    public abstract class OzDeviceDescriptionHelper
    {
        private static readonly object _sync = new object();
        private static OzDeviceDescriptionHelper _instance;

        public abstract DateTime GetOsInstallationDate();

        public static OzDeviceDescriptionHelper Instance
        {
            get
            {
                // The lock makes concurrent first reads create a single helper.
                lock (_sync)
                {
                    if (_instance != null)
                    {
                        return _instance;
                    }

                    if (OzCommonWindows.IsRunningOnWindows())
                    {
                        _instance = new OzDeviceDescriptionHelper_Windows();
                    }
                    else
                    {
                        _instance = new OzDeviceDescriptionHelper_Linux();
                    }

                    return _instance;
                }
            }
        }

        public virtual OzHardwareCategory GetDeviceType()
        {
            return OzHardwareCategory.DesktopPC;
        }

        /// <summary>
        /// Falls back to "Unavailable" when MachineName throws.
        /// </summary>
        public virtual string DeviceName()
        {
            try
            {
                return Environment.MachineName;
            }
            catch
            {
                return "Unavailable";
            }
        }

        /// <summary>
        /// Gets the OS type.
        /// </summary>
        public virtual OsType OsType
        {
            get { return OsType.Win; }
        }

        /// <summary>
        /// Gets the CPU platform.
        /// </summary>
        public virtual CPUPlatform CPUArchitecture
        {
            get
            {
                // IntPtr.Size reflects the running process, so a 32-bit process on a 64-bit OS
                // reports X86, and ARM is never reported here.
                if (IntPtr.Size == 4)
                {
                    return CPUPlatform.X86;
                }

                return CPUPlatform.X64;
            }
        }

        public virtual string GetModelName()
        {
            return "PC";
        }

        /// <summary>
        /// Produces "name | model(type, arch) " followed by the OS version, for example "HOST |
        /// PC(DesktopPC, X64) " plus the version text. Any exception is returned as a message
        /// string instead of being thrown.
        /// </summary>
        public string GetDeviceDescriptionString()
        {
            try
            {
                var str = new StringBuilder();
                str.Append(DeviceName());
                str.Append(" | ");
                str.Append(GetModelName());
                str.Append("(");
                str.Append(GetDeviceType().ToString());
                str.Append(", ");
                str.Append(CPUArchitecture.ToString());
                str.Append(") ");
                str.Append(OzGetOsVersion());
                return (str.ToString());
            }
            catch (Exception x)
            {
                return "Device description not available. " + x.Message;
            }
        }

        public string OzGetOsVersion()
        {
            return GetVersionName();
        }

        protected abstract string GetVersionName();
    }
}
