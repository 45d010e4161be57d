/*
 * Reads the first line of an SD/MMC card's CID file from sysfs as a hardware ID string. It returns
 * an empty string when no file exists, the file is empty, or reading fails.
 */
using System;
using System.IO;

namespace DalraVel
{
    public class OzHardwareID_PIOrAndroid_SDCard : OzHardwareIDHDDBase
    {
        private static string PathToSDCardID = "/sys/block/mmcblk1/device/cid";


        public override string GetHardwareIDString()
        {
            try
            {
                string currentCID = string.Empty;
                // Tries mmcblk1 first, then mmcblk0. The fallback path is stored in the static
                // field, so later calls on any instance check only mmcblk0.
                if (!File.Exists(PathToSDCardID))
                    PathToSDCardID = "/sys/block/mmcblk0/device/cid";
                if (!File.Exists(PathToSDCardID))
                    return string.Empty;
                using(var fileStream = File.OpenRead(PathToSDCardID))
                {
                    using (var streamReader = new StreamReader(fileStream))
                    {
                        // Peek returns -1 on an empty file, so only non-empty content is read.
                        if(streamReader.Peek() > 0)
                        {
                            currentCID = streamReader.ReadLine();
                        }
                    }
                }
                return currentCID;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
