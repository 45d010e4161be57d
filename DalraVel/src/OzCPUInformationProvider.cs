/*
 * Defines the CPU and process statistics a platform provider must supply. Live readings come from
 * abstract methods, and the matching properties call them on every read without caching.
 * Descriptive values such as MaxClockSpeed have protected setters that subclasses assign. Handle
 * and thread totals are computed here from Process.GetProcesses.
 */
namespace DalraVel
{
    using System.Collections.Generic;
    using System.Diagnostics;

    public abstract class OzCPUInformationProvider
    {
        protected abstract float GetUtilization();

        public abstract float GetUtilizationByOwnProc(string procID, string name);

        public abstract float GetSystemUpTime();

        public abstract uint GetCurrentClockSpeed();

        public abstract uint GetExtClock();

        public abstract ushort GetCurrentVoltage();

        public abstract uint GetNumberOfProcesses();

        public abstract List<OzCPUCoreInfo> CpuCoreInfos();

        protected abstract void IdentifierInit();

        public static OzCPUInformationProvider Instance { get; private set; }

        public string ProcessorID { get; protected set; }

        public string Manufacturer { get; protected set; }

        public string Name { get; protected set; }

        /// <summary>
        /// Calls GetUtilization on every read; no value is cached.
        /// </summary>
        public float Utilization
        {
            get { return GetUtilization(); }
        }

        public virtual int TotalHandleCount
        {
            get { return GetTotalHandleCount(); }
        }

        /// <summary>
        /// A snapshot taken at call time: sums HandleCount over every running process.
        /// </summary>
        public virtual int GetTotalHandleCount()
        {
            var processes = Process.GetProcesses();
            int total = 0;
            foreach (var process in processes)
            {
                total += process.HandleCount;
            }

            return total;
        }

        public int TotalThreadCount
        {
            get { return GetTotalThreadCount(); }
        }

        /// <summary>
        /// Sums the thread count of every running process at call time.
        /// </summary>
        public virtual int GetTotalThreadCount()
        {
            var processes = Process.GetProcesses();
            int total = 0;
            foreach (var process in processes)
            {
                total += process.Threads.Count;
            }

            return total;
        }

        public uint CurrentClockSpeed
        {
            get { return GetCurrentClockSpeed(); }
        }

        public uint ExtClock
        {
            get { return GetExtClock(); }
        }

        public ushort CurrentVoltage
        {
            get { return GetCurrentVoltage(); }
        }

        public uint NumberOfProcesses
        {
            get { return GetNumberOfProcesses(); }
        }

        /// <summary>
        /// Unlike the live readings above, these are stored values that a subclass sets.
        /// </summary>
        public uint MaxClockSpeed { get; protected set; }

        public uint NumberOfCores { get; protected set; }

        public uint NumberOfLogicalProcessors { get; protected set; }

        public string SerialNumber { get; protected set; }

        public ushort AddressWidth { get; protected set; }

        public string Version { get; protected set; }
    }
}
