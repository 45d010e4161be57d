/*
 * Holds one CPU core's name, usage and interrupt rate, and prints them as "Core<name> <usage>%".
 */
namespace DalraVel
{
    using System;
    using System.Text;

    public class OzCPUCoreInfo
    {
        public string Name { get; private set; }
        public UInt64 Usage { get; private set; }
        public uint InterruptsPersec { get; private set; }

        public OzCPUCoreInfo(string name, UInt64 usage, uint interrupt)
        {
            // Underscores are removed, so a name "_Total" with usage 12 prints "CoreTotal 12%"; a
            // null name throws here.
            Name = name.Replace("_", string.Empty);
            Usage = usage;
            InterruptsPersec = interrupt;
        }

        public override string ToString()
        {
            var str=new StringBuilder();
            str.Append("Core").Append(Name).Append(" ").Append(Usage).Append("%");
            return str.ToString();
        }
    }
}
