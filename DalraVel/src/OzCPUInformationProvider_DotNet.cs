/*
 * Supplies total CPU load, one process's CPU load and system uptime from Windows performance
 * counters for the OzCPUInformationProvider base. The constructor creates the system-wide counters
 * on a background task, so until that finishes, GetUtilization and GetSystemUpTime return 0.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace DalraVel
{
    public abstract class OzCPUInformationProvider_DotNet : OzCPUInformationProvider
    {
        PerformanceCounter _ownProcessCounter;
        PerformanceCounter _cpuCounter;
        PerformanceCounter _upTimeCounter;
        public OzCPUInformationProvider_DotNet()
        {
            Task.Factory.StartNew(() =>
                {
                    _cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total", true);
                    _upTimeCounter = new PerformanceCounter("System", "System Up Time");
                });
        }

        public override float GetUtilizationByOwnProc(string procID, string name)
        {
            if (_ownProcessCounter == null)
            {
                // The process counter is created on the first call, keyed by the process instance
                // name, and the caller waits for it.
                Task.Factory.StartNew(() =>
                    {
                        _ownProcessCounter = new PerformanceCounter("Process", "% Processor Time", name);
                    }).Wait();
            }
            // The first NextValue reading of a rate counter such as % Processor Time is 0, so the
            // first result from each counter is 0.
            return _ownProcessCounter.NextValue();
        }

        public override float GetSystemUpTime()
        {
            if (_upTimeCounter == null)
                return 0;
            return _upTimeCounter.NextValue();
        }
        protected override float GetUtilization()
        {
            if (_cpuCounter == null)
                return 0;

            var val = _cpuCounter.NextValue();
            // Rounded to one decimal, so a reading of 37.46 becomes 37.5.
            return (float)Math.Round(val, 1);
        }


    }
}
