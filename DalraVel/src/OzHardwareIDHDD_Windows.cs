/*
 * Returns the serial number of the first Win32_PhysicalMedia instance WMI gives, or null when
 * there is none or the query fails.
 */
namespace DalraVel
{
    public class OzHardwareIDHDD_Windows : OzHardwareIDHDDBase
    {
        public override string GetHardwareIDString()
        {
            return (string)OzWindowsIdentifier.Identifier("Win32_PhysicalMedia", "SerialNumber");
        }
    }
}
