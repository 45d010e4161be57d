/*
 * Reads OS details from WMI Win32_OperatingSystem: the install date, and a version string built
 * from caption, service pack and architecture. Environment.OSVersion is the fallback.
 */
namespace DalraVel
{
    using System;
    using System.Management;
    using System.Text;

    public class OzDeviceDescriptionHelper_Windows : OzDeviceDescriptionHelper
    {
        public override DateTime GetOsInstallationDate()
        {
            try
            {
                // InstallDate comes as a DMTF datetime string that ManagementDateTimeConverter
                // parses; any failure returns the current time.
                var installDate = OzWindowsIdentifier.Identifier<string>("Win32_OperatingSystem", "InstallDate");
                return ManagementDateTimeConverter.ToDateTime(installDate);
            }
            catch
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Only the first result is used, formatted as "caption[csd] (version) architecture". A
        /// first item that is not a ManagementObject yields the Environment.OSVersion text; an
        /// empty result or an error yields "Unknown".
        /// </summary>
        private string OzGetOsVersionFromWmi()
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem"))
                using (var collection = searcher.Get())
                foreach (var obj in collection)
                {
                    ManagementObject mo = obj as ManagementObject;
                    if (mo != null)
                    {
                        var str = new StringBuilder();
                        var caption = mo.GetPropertyValue("Caption");
                        var csd = mo.GetPropertyValue("CSDVersion");
                        var architecture = mo.GetPropertyValue("OSArchitecture");

                        str.Append(caption);

                        // CSDVersion is appended directly after the caption, with no space.
                        if (csd != null)
                            str.Append(csd);
                        str.Append(" (")
                            .Append(Environment.OSVersion.Version)
                            .Append(") ")
                            .Append(architecture);

                        return (str.ToString());
                    }

                    return Environment.OSVersion.ToString();
                }
            }
            catch
            {
            }

            return "Unknown";
        }

        /// <summary>
        /// Appends the service pack, then adds " (version)" only when the text lacks it. Successful
        /// WMI text already contains the version, so the suffix is normally skipped. "Unknown" with
        /// an empty service pack becomes "Unknown  (" + version + ")".
        /// </summary>
        protected override string GetVersionName()
        {
            try
            {
                var version = string.Empty;
                var os = Environment.OSVersion;

                try
                {
                    version = OzGetOsVersionFromWmi();
                }
                catch
                {
                }

                // The text is empty only if WMI returned an empty string; the platform name is
                // used then.
                if (version != "")
                    version = version + " " + os.ServicePack;
                else
                    version += os.Platform.ToString();

                if (!version.Contains(os.Version.ToString()))
                    version = version + " (" + os.Version + ")";

                return version;
            }
            catch
            {
                return "Unknown OS";
            }
        }
    }
}
