namespace DalraVel
{
    using System.Management;
    using System.Net.NetworkInformation;
    using System.Security.Cryptography;

    public class OzWindowsIdentifier
    {
        /// <summary>
        /// Only "True" counts as enabled. A null NetEnabled throws NullReferenceException on
        /// ToString.
        /// </summary>
        public static bool GetEnableState(ManagementObject mo)
        {
            switch (mo.GetPropertyValue("NetEnabled").ToString())
            {
                case "True":
                    return true;
                case "False":
                default:
                    return false;
            }
        }

        /// <summary>
        /// Reads only the first instance. A null property, a failed query or a failed cast to T all
        /// return default(T).
        /// </summary>
        public static T Identifier<T>(string wmiClass, string wmiProperty)
        {
            try
            {
                var wmiClassSearcher = new ManagementClass(wmiClass);
                foreach (ManagementObject wmiClassInstance in wmiClassSearcher.GetInstances())
                {
                    ManagementObject o = (ManagementObject)wmiClassInstance;
                    if (o[wmiProperty] != null)
                        return (T)o[wmiProperty];
                    else
                        return default;
                }
            }
            catch
            {
            }

            return default;
        }
    }
}
