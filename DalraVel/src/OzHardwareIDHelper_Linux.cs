/*
 * Linux helper whose Init fills the network, CPU and mass-storage identifiers, using the SD-card
 * identifier on a Raspberry Pi.
 */
namespace DalraVel
{
    using System;

    public class OzHardwareIDHelper_Linux : OzBaseHardwareIDHelper
    {
        /// <summary>
        /// Installs a fresh Linux helper as the shared instance on any OS.
        /// </summary>
        public static void TakeOver()
        {
            SetInstance(new OzHardwareIDHelper_Linux());
        }

        protected override void Init()
        {
            // If a constructor throws, the properties after it stay null and their Get methods
            // throw PlatformNotSupportedException.
            try
            {
                HardwareIDNetwork = new OzHardwareIDNetwork_Linux();
                HardwareIDCPU = new OzHardwareID_Linux_CPU();
                // This check creates the device-description helper, which reads /proc/cpuinfo and
                // the release files.
                if (OzCommonWindows.IsRunningOnPi())
                {
                    HardwareIDMassStorage = new OzHardwareID_PIOrAndroid_SDCard();
                }
                else
                {
                    HardwareIDMassStorage = new OzHardwareID_Linux_HDD();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
