/*
 * Windows helper whose Init fills the network, storage and CPU identifiers; TakeOver forces it as
 * the shared instance.
 */
namespace DalraVel
{
    using System;

    public class OzHardwareIDHelper_Windows : OzBaseHardwareIDHelper
    {
        public static void TakeOver()
        {
            SetInstance(new OzHardwareIDHelper_Windows());
        }

        protected override void Init()
        {
            // If a constructor throws, the properties after it stay null.
            try
            {
                HardwareIDNetwork = new OzHardwareIDNetwork_Windows();
                HardwareIDMassStorage = new OzHardwareIDHDD_Windows();
                HardwareIDCPU = new OzHardwareIDCPUBase();
            }
            catch (Exception)
            {
            }
        }
    }
}
