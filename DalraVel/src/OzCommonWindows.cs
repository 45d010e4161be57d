/*
 * Answers platform questions from Environment.OSVersion.Platform, and decides whether the machine
 * is a Raspberry Pi from the device-description helper.
 */
namespace DalraVel
{
    using System;

    public static class OzCommonWindows
    {
        public static bool IsRunningOnWindows()
        {
            return (Environment.OSVersion.Platform == PlatformID.Win32NT);
        }

        public static bool IsRunningOnLinux()
        {
            // On .NET Core, macOS also reports Unix, so this is true there as well.
            return (Environment.OSVersion.Platform == PlatformID.Unix);
        }

        public static bool IsRunningOnPi()
        {
            if (OzDeviceDescriptionHelper.Instance == null)
            {
                return false;
            }

            // All three must hold: the EmbeddedPC category (set by the Linux helper only for
            // Raspbian), an ARM architecture read from /proc/cpuinfo, and a model string
            // containing "Raspberry Pi".
            if(OzDeviceDescriptionHelper.Instance.GetDeviceType() == OzHardwareCategory.EmbeddedPC &&
               (OzDeviceDescriptionHelper.Instance.CPUArchitecture == CPUPlatform.Arm ||
                OzDeviceDescriptionHelper.Instance.CPUArchitecture == CPUPlatform.Armhf) &&
               OzDeviceDescriptionHelper.Instance.GetModelName().Contains("Raspberry Pi"))
            {
                return true;
            }

            return false;
        }
    }
}
