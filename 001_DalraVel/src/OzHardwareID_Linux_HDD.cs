namespace DalraVel
{
    using System;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// The fields are static, so each new instance overwrites the value shared by all instances.
    /// </summary>
    public class OzHardwareID_Linux_HDD : OzHardwareIDHDDBase
    {
        private static string _name;
        private static string _id;

        public OzHardwareID_Linux_HDD()
        {
            try
            {
                var path1 = "/sys/block/sda/device/model";

                if (File.Exists(path1))
                {
                    var strs = File.ReadAllLines(path1);
                    _name = strs[0];
                }
                else
                {
                    _name = string.Empty;
                }

                var ids = Directory.GetFiles("/dev/disk/by-id/");
                // The model needs at least two space-separated words and a matching non-partition
                // /dev/disk/by-id entry. Otherwise indexing throws and the ID becomes empty.
                var part_of_name = _name.Split(' ');
                var fullID = ids.Where(c => c.Contains(part_of_name[0]) && c.Contains(part_of_name[1]) && !c.Contains("part")).ToList()[0];
                var fullIDparts = fullID.Split('_');
                // The last underscore-separated part is taken as the serial:
                // "ata-Vendor_Model_SER1" gives "SER1".
                if (fullIDparts.Count() > 2)
                {
                    _id = fullIDparts[fullIDparts.Count() - 1];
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
