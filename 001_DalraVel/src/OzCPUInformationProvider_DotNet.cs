using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace DalraVel
{
    public abstract class OzCPUInformationProvider_DotNet : OzCPUInformationProvider
    {
        PerformanceCounter _OwnProc;
        PerformanceCounter _TheCPUCounter;
        PerformanceCounter _UpTime_Performance;
        public OzCPUInformationProvider_DotNet()
        {
            // The counters are built on a background task, so until it finishes the getters below
            // return 0.
            Task.Factory.StartNew(() =>
                {
                    _TheCPUCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total", true);
                    _UpTime_Performance = new PerformanceCounter("System", "System Up Time");
                });
        }

        public override float GetUtilizationByOwnProc(string procID, string name)
        {
            // The first call fixes the process instance name; later calls ignore name and procID.
            if (_OwnProc == null)
            {
                Task.Factory.StartNew(() =>
                    {
                        _OwnProc = new PerformanceCounter("Process", "% Processor Time", name);
                    }).Wait();
            }
            // A new counter's first NextValue usually returns 0, because a rate needs two samples.
            return _OwnProc.NextValue();
        }

        public override float GetSystemUpTime()
        {
            if (_UpTime_Performance == null)
                return 0;
            return _UpTime_Performance.NextValue();
        }
        protected override float GetUtilization()
        {
            if (_TheCPUCounter == null)
                return 0;

            var val = _TheCPUCounter.NextValue();
            // Rounded to one decimal place, e.g. 37.46 becomes 37.5.
            return (float)Math.Round(val, 1);
        }


    }
}
