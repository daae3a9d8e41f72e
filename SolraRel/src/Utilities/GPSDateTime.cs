using System;

namespace SolraRel.Utilities
{
    /// <summary>
    /// A point in GPS time: week number and seconds into the week, counted from 6 January 1980.
    /// GPS time runs ahead of UTC by the leap seconds given as the UTC offset.
    /// </summary>
    public class GPSDateTime
    {
        public const int SECONDS_PER_WEEK = 7 * 24 * 3600;
        private static readonly DateTime GPSEpoch = new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc);

        private int _week;
        private double _tow;
        private int _utcOffset;

        public GPSDateTime()
        {
        }

        /// <summary>The GPS time of a UTC time, with utcOffset leap seconds between them.</summary>
        public GPSDateTime(DateTime utcTime, int utcOffset)
        {
            _utcOffset = utcOffset;
            SetTime(0, (utcTime - GPSEpoch).TotalSeconds + utcOffset);
        }

        public void SetUTCOffset(int utcOffset)
        {
            _utcOffset = utcOffset;
        }

        /// <summary>
        /// Sets week and time of week; a time of week outside one week moves the week on or back.
        /// </summary>
        public void SetTime(int week, double tow)
        {
            int weeks = (int)Math.Floor(tow / SECONDS_PER_WEEK);
            _week = week + weeks;
            _tow = tow - (double)weeks * SECONDS_PER_WEEK;
        }

        public int GetGPSWeek()
        {
            return _week;
        }

        public double GetGPSTOW()
        {
            return _tow;
        }

        public int GetUTCOffset()
        {
            return _utcOffset;
        }

        /// <summary>The UTC time of this GPS time.</summary>
        public DateTime GetUTCTime()
        {
            return GPSEpoch.AddSeconds((double)_week * SECONDS_PER_WEEK + _tow - _utcOffset);
        }
    }
}
