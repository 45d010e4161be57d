/*
 * The static constructor lists the interface folders under /sys/class/net and records the first
 * line of each address file, in enumeration order. Without that folder, GetDirectories throws and
 * every use of the type raises TypeInitializationException.
 */
namespace DalraVel
{
    using System.Collections.Generic;
    using System.IO;

    public static class OzNetworkInformationLinux
    {
        public static List<string> MacAddresses;

        static OzNetworkInformationLinux()
        {
            MacAddresses = new List<string>();
            var dirs = Directory.GetDirectories("/sys/class/net/", "*");
            foreach (var file in dirs)
            {
                var addrFile = file + "/address";
                if (File.Exists(addrFile))
                {
                    var macAddr = File.ReadAllLines(addrFile);
                    MacAddresses.Add(macAddr[0]);
                }
            }
        }
    }
}
