/*
 * Fills the CPU provider from WMI on Windows. The constructor reads fixed processor facts once,
 * from the first Win32_Processor instance, into the base properties. Per-core load, clock, voltage
 * and process count are queried fresh on each call through OzWindowsIdentifier.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace DalraVel
{
    public class OzCPUInformationProvider_Windows : OzCPUInformationProvider_DotNet
    {
        const string HWClass = "Win32_Processor";
        /// <summary>
        /// Returns one entry per instance of the formatted processor performance class, which has a
        /// row per logical processor plus a "_Total" row. The values are cast directly, so a null
        /// property makes the cast throw.
        /// </summary>
        public override List<OzCPUCoreInfo> CpuCoreInfos()
        {
            var toReturn = new List<OzCPUCoreInfo>();
            using (ManagementObjectSearcher moSearch = new ManagementObjectSearcher("select * from Win32_PerfFormattedData_PerfOS_Processor"))
            using (ManagementObjectCollection moCollection = moSearch.Get())
            foreach (ManagementObject mo in moCollection)
            using (mo)
            {
                // Each ManagementObject is disposed by the using above once its three values are
                // copied out.
                ulong usage = (ulong)mo["PercentProcessorTime"];
                string name = (string)mo["Name"];
                UInt32 interrupts = (UInt32)mo["InterruptsPersec"];

                toReturn.Add(new OzCPUCoreInfo(name, usage, interrupts));


            }

            return toReturn;
        }
        public OzCPUInformationProvider_Windows()
        {
            // The base constructor has already started its counter task by the time this runs.
            IdentifierInit();
        }

        protected override void IdentifierInit()
        {
            // Only the first processor instance is read, so on a machine with several sockets the
            // core counts describe one socket. Missing or mistyped values become "" or 0 through
            // the helper readers.
            ManagementObjectSearcher mbsList = new ManagementObjectSearcher("root\\CIMV2", "Select * From Win32_Processor");
            ManagementObjectCollection mbsCollection = mbsList.Get();

            foreach (ManagementObject mo in mbsCollection)
            {
                ProcessorID = OzWindowsIdentifier.GetStringValue(mo, "ProcessorId");
                Name = OzWindowsIdentifier.GetStringValue(mo, "Name");
                Version = OzWindowsIdentifier.GetStringValue(mo, "Version");
                AddressWidth = OzWindowsIdentifier.GetUInt16Value(mo, "AddressWidth");
                Manufacturer = OzWindowsIdentifier.GetStringValue(mo, "Manufacturer");
                MaxClockSpeed = OzWindowsIdentifier.GetUInt32Value(mo, "MaxClockSpeed");
                NumberOfCores = OzWindowsIdentifier.GetUInt32Value(mo, "NumberOfCores");
                NumberOfLogicalProcessors = OzWindowsIdentifier.GetUInt32Value(mo, "NumberOfLogicalProcessors");
                SerialNumber = OzWindowsIdentifier.GetStringValue(mo, "SerialNumber");

                break;
            }
        }

        public override uint GetCurrentClockSpeed()
        {
            // Each call runs a new WMI query and returns 0 when the property is null, has another
            // type, or the query fails.
            return OzWindowsIdentifier.Identifier<uint>(HWClass, "CurrentClockSpeed");
        }
        public override uint GetExtClock()
        {
            return OzWindowsIdentifier.Identifier<uint>(HWClass, "ExtClock");
        }
        public override ushort GetCurrentVoltage()
        {
            return OzWindowsIdentifier.Identifier<ushort>(HWClass, "CurrentVoltage");
        }
        public override uint GetNumberOfProcesses()
        {
            return OzWindowsIdentifier.Identifier<uint>("Win32_OperatingSystem", "NumberOfProcesses");
        }

    }

}
