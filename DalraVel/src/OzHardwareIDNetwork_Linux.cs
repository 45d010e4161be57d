/*
 * Returns the first MAC address in the list that is not all zeros, such as a loopback address, or
 * empty if there is none.
 */
namespace DalraVel
{
    public class OzHardwareIDNetwork_Linux : OzHardwareIDNetworkBase
    {
        public override string GetHardwareIDString()
        {
            foreach (var m in OzNetworkInformationLinux.MacAddresses)
            {
                // An exact string comparison, so only this lowercase colon form is skipped.
                if (m.Equals("00:00:00:00:00:00"))
                {
                    continue;
                }
                else
                {
                    return m;
                }
            }
            return string.Empty;
        }
    }
}
