/*
 * Reads the model of disk sda from sysfs and looks for a /dev/disk/by-id entry naming it. The last
 * underscore-separated part of that entry becomes the ID, and any failure yields an empty ID. The
 * fields are static, so each construction overwrites the values shared by all instances.
 */
namespace DalraVel
{
    using System;
    using System.IO;
    using System.Linq;

    public class OzHardwareID_Linux_HDD : OzHardwareIDHDDBase
    {
        private static string _name;
        private static string _id;

        public OzHardwareID_Linux_HDD()
        {
            try
            {
                var modelPath = "/sys/block/sda/device/model";

                if (File.Exists(modelPath))
                {
                    var lines = File.ReadAllLines(modelPath);
                    _name = lines[0];
                }
                else
                {
                    _name = string.Empty;
                }

                var ids = Directory.GetFiles("/dev/disk/by-id/");
                var nameParts = _name.Split(' ');
                // The model needs at least two space-separated words, and the entry must contain
                // both and not "part". Example: model "ABC DEF" with entry
                // "/dev/disk/by-id/ata-ABC_DEF_S123" gives "S123". A one-word model or no matching
                // entry throws, and the catch sets the ID to empty.
                var fullID = ids.Where(c => c.Contains(nameParts[0]) && c.Contains(nameParts[1]) && !c.Contains("part")).ToList()[0];
                var fullIDParts = fullID.Split('_');
                // At least three underscore parts are needed for the last one to count as the ID.
                if (fullIDParts.Length > 2)
                {
                    _id = fullIDParts[fullIDParts.Length - 1];
                }
                else
                {
                    _id = string.Empty;
                }
            }
            catch (Exception)
            {
                _id = string.Empty;
            }
        }

        public override string GetHardwareIDString()
        {
            return _id;
        }
    }
}
