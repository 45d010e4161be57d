/*
 * Parses /proc/cpuinfo once, in the static constructor, keeping the first value seen for each key.
 * The ID is the "Serial" value if present, otherwise "model name", and null if neither exists or
 * the file is missing.
 */
namespace DalraVel
{
    using System.Collections.Generic;
    using System.IO;

    public class OzHardwareID_Linux_CPU : OzHardwareIDCPUBase
    {
        private const string PathToCpuId = "/proc/cpuinfo";

        private static string _id;

        static OzHardwareID_Linux_CPU()
        {
            var dict = new Dictionary<string, string>();
            if (File.Exists(PathToCpuId))
            {
                var lines = File.ReadAllLines(PathToCpuId);

                foreach(var line in lines){
                    // Only lines with exactly one colon count: "processor\t: 0" gives key
                    // "processor" and value "0", while a value containing ':' skips the line.
                    var parts = line.Split(':');
                    if (parts.Length == 2)
                    {
                        var key = parts[0].Trim();
                        var value = parts[1].Trim();
                        // Keys repeat once per core, so the first core's values are the ones kept.
                        if (dict.ContainsKey(key))
                        {
                            continue;
                        }

                        dict.Add(key, value);
                    }
                }

                if (dict.ContainsKey("model name"))
                {
                    Name = dict["model name"];
                    _id = dict["model name"];
                }

                // Serial overrides the model name as the ID.
                if (dict.ContainsKey("Serial"))
                {
                    _id = dict["Serial"];
                }
            }
        }

        public override string GetHardwareIDString()
        {
            return _id;
        }

        /// <summary>
        /// Set only when a "model name" line exists; otherwise null.
        /// </summary>
        public static string Name { get; private set; }
    }

}
