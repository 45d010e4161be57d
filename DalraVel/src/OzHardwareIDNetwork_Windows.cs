using System.Linq;
using System.Net.NetworkInformation;

namespace DalraVel
{
    public class OzHardwareIDNetwork_Windows : OzHardwareIDNetworkBase
    {
        public override string GetHardwareIDString()
        {
            // First adapter in WMI order that has a MACAddress; virtual adapters may have none.
            return (string)OzWindowsIdentifier.Identifiers("Win32_NetworkAdapter", "MACAddress").FirstOrDefault(mac => mac != null);
        }
    }


}
