using System.Net.NetworkInformation;

namespace DalraVel
{
    public class OzHardwareIDNetwork_Windows : OzHardwareIDNetworkBase
    {
        public override string GetHardwareIDString()
        {
            // First adapter in WMI order, which may have a null MACAddress.
            return (string)OzWindowsIdentifier.Identifier("Win32_NetworkAdapter", "MACAddress");
        }
    }


}
