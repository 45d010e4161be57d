/*
 * Reads a WMI object's NetEnabled property as a bool, where only the exact text "True" gives true.
 */
namespace DalraVel
{
    using System.Management;
    using System.Net.NetworkInformation;
    using System.Security.Cryptography;

    public partial class OzWindowsIdentifier
    {
        public static bool GetEnableState(ManagementObject mo)
        {
            // A null property value makes ToString throw NullReferenceException.
            switch (mo.GetPropertyValue("NetEnabled").ToString())
            {
                case "True":
                    return true;
                case "False":
                default:
                    return false;
            }
        }
    }
}
