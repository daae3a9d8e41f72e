using System.Diagnostics;

namespace SolraRel.Utilities
{
    /// <summary>
    /// A GPS clock: set once from a known GPS time, it tells the GPS time now.
    /// </summary>
    public class GPSTimer
    {
        private readonly object _lock = new object();
        private readonly Stopwatch _sinceSet = new Stopwatch();
        private GPSDateTime _setTime = new GPSDateTime();

        public void SetTime(GPSDateTime time)
        {
            lock (_lock)
            {
                _setTime = time;
                _sinceSet.Reset();
                _sinceSet.Start();
            }
        }

        /// <summary>The time set last, moved on by the time passed since.</summary>
        public GPSDateTime GetTime()
        {
            lock (_lock)
            {
                GPSDateTime now = new GPSDateTime();
                now.SetUTCOffset(_setTime.GetUTCOffset());
                now.SetTime(_setTime.GetGPSWeek(), _setTime.GetGPSTOW() + _sinceSet.Elapsed.TotalSeconds);
                return now;
            }
        }
    }
}
