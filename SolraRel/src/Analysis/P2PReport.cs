/*
 * Compares each .gps log's fixes with a reference log's fixes of the same time of week and writes
 * one point-to-point accuracy CSV per log. CalculateAndCreateCSV reads the reference once through
 * ReadFixes, keyed by TOW shifted by the UTC offset. WriteCSV then reads each log and keeps the
 * fixes inside the TOW windows and past the pull-in time. It pairs each with the nearest reference
 * fix within half the reference step and drops pairs over the maximum 2D error. Kept pairs feed
 * the Stats objects, the exceed counters and one buffered row each; the summary and rows are
 * written only after the whole log is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using SolraRel.Analysis;
using SolraRel.Data;
using SolraRel.General;

namespace SolraRel.Reporting
{
    /// <summary>
    /// Point-to-point accuracy: each fix (message 41 or 67,1) of a .gps log is compared with the
    /// reference (truth) fix of the same time of week from a reference .gps file (e.g. the IMU
    /// log). The result goes to &lt;output dir&gt;\P2P_CSV\&lt;log name&gt;_PointToPointAccuracy.csv:
    /// a first line, the summary as "name = value" lines (the order Summary_CompareWithRef reads),
    /// "End Summary", the column captions and one row per compared fix (TOW first; heading,
    /// 2D, vertical, heading and velocity error and the SV count at the columns the plots read).
    /// </summary>
    public class P2PReport : Report
    {
        /// <summary>
        /// Keys of the values the report leaves in reportDataHash.
        /// </summary>
        public static class Keys
        {
            public const string P2PData = "P2P Data";
        }

        /// <summary>
        /// Per-constellation signal and solution figures of the run.
        /// </summary>
        public class P2PData
        {
            public Stats AvgGPSCNoStats = new Stats();
            public Stats AvgGLOCNoStats = new Stats();
            public Stats AvgBDSCNoStats = new Stats();
            public Stats AvgGALCNoStats = new Stats();
            public Stats MaxCNo_GPS = new Stats();
            public Stats MaxCNo_GLO = new Stats();
            public Stats MaxCNo_BDS = new Stats();
            public Stats MaxCNo_GAL = new Stats();
            public Stats GLO_avgSVInvewStats = new Stats();
            public Stats BDS_avgSVInViewStats = new Stats();
            public Stats GAL_avgSVInViewStats = new Stats();
            public Stats svNumSamples_Glonass = new Stats();
            public Stats svNumSamples_BDS = new Stats();
            public Stats svNumSamples_GAL = new Stats();
            public int numSolutionUseGPS;
            public int numSolutionUseGLO;
            public int numSolutionUseBDS;
            public int numSolutionUseGAL;
        }

        /// <summary>
        /// A flag bit of the fix's navValid word; WriteCSV counts the compared fixes that have it
        /// set and reports the total as MivoMexCity Count.
        /// </summary>
        private const int MIVOMEX_CITY_BIT = 0x1000;

        private string _outputDir;
        private string[] _gpsFiles;
        private string _refFile;
        /// <summary>
        /// Window bounds in seconds, the unit of the fix TOW keys; an end of 0 or less, or a start
        /// with no matching end entry, leaves that window open-ended.
        /// </summary>
        private List<double> _startTows = new List<double>();
        private List<double> _endTows = new List<double>();
        private bool _isSSV;
        /// <summary>
        /// Seconds added to every reference TOW before matching; the logs themselves are read
        /// unshifted.
        /// </summary>
        private int _utcOffset;
        /// <summary>
        /// Half of this step is the largest TOW gap FindNearest accepts, and the step also divides
        /// the time span in the availability figure.
        /// </summary>
        private double _refPrecision;
        private int _navFreq;
        /// <summary>
        /// Measured from the first in-window fix of a log, so with several windows it trims only
        /// the start of the earliest one.
        /// </summary>
        private double _pullInTime;
        private double _maxError;

        /// <summary>
        /// gpsFiles are compared with refFile (of type refType, 0 = IMU) over the TOW windows
        /// startTows[i]..endTows[i] in ms (an end of 0 leaves the window open; no window takes all). The
        /// reference TOW is shifted by utcOffset seconds. refPrecision is the reference time step
        /// in seconds and navFreq the fix rate in Hz. Fixes within the first pullInTime seconds
        /// are left out, and so are fixes whose 2D error exceeds maxError metres.
        /// </summary>
        public P2PReport(string outputDir, string[] gpsFiles, string refFile, int refType, List<double> startTows, List<double> endTows,
            bool isSSV, int utcOffset, double refPrecision, int navFreq, double pullInTime, double maxError)
        {
            _outputDir = outputDir;
            _gpsFiles = gpsFiles;
            _refFile = refFile;
            if (startTows != null)
            {
                // Milliseconds become seconds, e.g. 345600000 ms gives 345600 s.
                _startTows.AddRange(startTows.ConvertAll(tow => tow / 1000));
            }
            if (endTows != null)
            {
                _endTows.AddRange(endTows.ConvertAll(tow => tow / 1000));
            }
            _isSSV = isSSV;
            _utcOffset = utcOffset;
            // A zero or negative step or rate falls back to 1, which keeps refPrecision/2 a usable
            // matching tolerance and keeps the availability division away from zero.
            _refPrecision = refPrecision > 0 ? refPrecision : 1;
            _navFreq = navFreq > 0 ? navFreq : 1;
            _pullInTime = pullInTime;
            _maxError = maxError;
            RefFilePrecision = _refPrecision;
        }

        /// <summary>
        /// The .gps logs in outputDir (those the offline processor wrote there) are compared with
        /// the reference log refFile (of type refType, e.g. "IMU") over the TOW windows of towRange
        /// ("start-end" pairs in ms, as the form's Start/End TOW(ms) give them, separated by ';' or
        /// ','); the result goes under outputDir.
        /// </summary>
        public P2PReport(string outputDir, string refFile, string refType, string towRange, bool isSSV, int utcOffset,
            double refPrecision, int navFreq, double pullInTime, double maxError)
            : this(outputDir, Directory.GetFiles(outputDir, "*.gps"), refFile, 0, null, null, isSSV, utcOffset, refPrecision, navFreq, pullInTime, maxError)
        {
            // The chained constructor was given null windows, so only the windows parsed here
            // apply; the log list was already taken from outputDir during the chained call, so
            // logs added there later are not compared.
            ParseTowRange(towRange);
        }

        public void DoReport()
        {
            // The number of CSV files written is dropped here; call CalculateAndCreateCSV to get
            // it.
            CalculateAndCreateCSV();
        }

        /// <summary>
        /// Writes one point-to-point CSV per log. Returns the number of CSV files written.
        /// </summary>
        public int CalculateAndCreateCSV()
        {
            bool refIs67;
            // Read once for all logs with no collector, so the reference's message 4 and version
            // lines are ignored; a missing reference gives an empty list, and then no fix finds a
            // match.
            SortedList<double, FixData> reference = ReadFixes(_refFile, _utcOffset, null, out refIs67);
            int written = 0;
            foreach (string gpsFile in _gpsFiles)
            {
                // Missing logs are skipped and not counted in the returned total.
                if (!File.Exists(gpsFile))
                {
                    continue;
                }
                string csvDir = Path.Combine(_outputDir, "P2P_CSV");
                Directory.CreateDirectory(csvDir);
                // The .gps text is replaced in the file name, e.g. run1.gps becomes
                // run1_PointToPointAccuracy.csv; WriteCSV's StreamWriter overwrites an existing
                // CSV of that name.
                string csvFile = Path.Combine(csvDir, Path.GetFileName(gpsFile).Replace(".gps", "_PointToPointAccuracy.csv"));
                WriteCSV(gpsFile, csvFile, reference);
                written++;
            }
            return written;
        }

        private void ParseTowRange(string towRange)
        {
            if (string.IsNullOrEmpty(towRange))
            {
                return;
            }
            // E.g. "100000-200000;300000" gives the windows 100-200 s and 300 s onwards.
            foreach (string window in towRange.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] ends = window.Split(new char[] { '-', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (ends.Length >= 1)
                {
                    _startTows.Add(Convert.ToDouble(ends[0], CultureInfo.InvariantCulture) / 1000);
                    _endTows.Add(ends.Length >= 2 ? Convert.ToDouble(ends[1], CultureInfo.InvariantCulture) / 1000 : 0);
                }
            }
        }

        private bool InWindow(double tow)
        {
            // With no windows, every TOW is accepted.
            if (_startTows.Count == 0)
            {
                return true;
            }
            for (int i = 0; i < _startTows.Count; i++)
            {
                double end = i < _endTows.Count ? _endTows[i] : 0;
                // Both bounds are inclusive and windows may overlap; the first window that holds
                // the TOW decides.
                if (tow >= _startTows[i] && (end <= 0 || tow <= end))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The valid fixes of a log by TOW (seconds, shifted by towOffset): message 41 lines, or
        /// message 67,1 lines when the log has no 41 (is67). The first "SW Version" line and the
        /// message 4 C/N0 levels go to the collector when one is given.
        /// </summary>
        private static SortedList<double, FixData> ReadFixes(string gpsFile, double towOffset, Collector collector, out bool is67)
        {
            is67 = false;
            SortedList<double, FixData> fixes41 = new SortedList<double, FixData>();
            SortedList<double, FixData> fixes67 = new SortedList<double, FixData>();
            // A missing file gives an empty list with is67 left false.
            if (string.IsNullOrEmpty(gpsFile) || !File.Exists(gpsFile))
            {
                return fixes41;
            }
            using (StreamReader reader = new StreamReader(gpsFile))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        FixData fix = null;
                        bool is41 = false;
                        // The else-if chain gives each line one role, chosen by its prefix.
                        if (line.StartsWith("41,"))
                        {
                            fix = FixData.CreateFromMessage41(clsGlobal.g_Protocols.ConvertCSVToHash(41, -1, "SSB", line));
                            is41 = true;
                        }
                        else if (line.StartsWith("67,1,"))
                        {
                            fix = FixData.CreateFromMessage67_1(Msg.Factory.Instance().CreateFromString(line));
                        }
                        else if (collector != null && line.StartsWith("4,"))
                        {
                            collector.AddMessage4(clsGlobal.g_Protocols.ConvertCSVToHash(4, -1, "SSB", line));
                        }
                        else if (collector != null && collector.SwVersion == null && line.Contains("SW Version"))
                        {
                            int colon = line.IndexOf(':');
                            // Only the first matching line is kept, since SwVersion stops being
                            // null; the text after the first colon is trimmed, or the whole line
                            // when it has no colon.
                            collector.SwVersion = (colon >= 0 ? line.Substring(colon + 1) : line).Trim();
                        }
                        if (fix != null && fix.IsValid)
                        {
                            (is41 ? fixes41 : fixes67)[fix.TOW + towOffset] = fix;
                        }
                    }
                    catch (Exception)
                    {
                        // a line that does not decode is left out
                    }
                }
            }
            // Message 41 fixes win whenever there is at least one; the 67,1 fixes are used only
            // for a log with no valid 41 fix.
            is67 = (fixes41.Count == 0 && fixes67.Count > 0);
            return is67 ? fixes67 : fixes41;
        }

        private static FixData FindNearest(SortedList<double, FixData> fixes, double tow, double maxDiff)
        {
            // Binary search for the first key not below tow; lo ends on that index, or on Count
            // when every key is smaller.
            IList<double> keys = fixes.Keys;
            int lo = 0;
            int hi = keys.Count - 1;
            while (lo <= hi)
            {
                int mid = (lo + hi) / 2;
                if (keys[mid] < tow)
                {
                    lo = mid + 1;
                }
                else
                {
                    hi = mid - 1;
                }
            }
            FixData best = null;
            double bestDiff = double.MaxValue;
            // Only the keys either side of tow can be nearest; on a tie the earlier key wins
            // because the comparison is strict.
            foreach (int i in new int[] { lo - 1, lo })
            {
                if (i >= 0 && i < keys.Count && Math.Abs(keys[i] - tow) < bestDiff)
                {
                    bestDiff = Math.Abs(keys[i] - tow);
                    best = fixes.Values[i];
                }
            }
            // E.g. keys 10.0 and 11.0, tow 10.4, maxDiff 0.5: 10.0 is 0.4 away and returned. An
            // empty list leaves bestDiff at MaxValue and gives null.
            return bestDiff <= maxDiff ? best : null;
        }

        private class Collector
        {
            public string SwVersion;
            public Stats MaxCNo = new Stats();

            /// <summary>
            /// The largest channel C/N0 (mean of the channel's ten values) of one message 4.
            /// </summary>
            public void AddMessage4(Hashtable msgH)
            {
                // Starting at 0 means a message whose channels all average 0 or less adds no
                // sample.
                double max = 0;
                // Channels are read from 1 up to the first missing SVID key.
                for (int chan = 1; msgH.ContainsKey("SVID" + chan); chan++)
                {
                    double sum = 0;
                    for (int i = 1; i <= 10; i++)
                    {
                        string key = "C/NO" + i + " SVID" + chan;
                        if (msgH.ContainsKey(key))
                        {
                            sum += Convert.ToDouble(((MessageHandling.OutputMsg)msgH[key]).decodeValue, CultureInfo.InvariantCulture);
                        }
                    }
                    // The sum is always divided by ten, so missing values count as zero; e.g. ten
                    // values of 40 give 40, five give 20.
                    max = Math.Max(max, sum / 10);
                }
                if (max > 0)
                {
                    MaxCNo.InsertSample(max);
                }
            }
        }

        /// <summary>
        /// Counts the fixes over the limit, and the excursions over it lasting 3 s or more.
        /// </summary>
        private class ExceedCounter
        {
            private readonly double _limit;
            /// <summary>
            /// NaN means no excursion over the limit is in progress.
            /// </summary>
            private double _excursionStart = double.NaN;
            private bool _excursionCounted;
            public int Count;
            public int LongCount;

            public ExceedCounter(double limit)
            {
                _limit = limit;
            }

            public void Add(double tow, double error)
            {
                // A fix at or under the limit ends the excursion, so the next fix over it starts a
                // new one.
                if (error <= _limit)
                {
                    _excursionStart = double.NaN;
                    return;
                }
                Count++;
                if (double.IsNaN(_excursionStart))
                {
                    _excursionStart = tow;
                    _excursionCounted = false;
                }
                // E.g. limit 10 and errors of 12 m at TOW 100, 101, 102, 103: Count reaches 4 and
                // LongCount 1 at 103, and later fixes of the same excursion add no more.
                if (!_excursionCounted && tow - _excursionStart >= 3)
                {
                    LongCount++;
                    _excursionCounted = true;
                }
            }
        }

        private void WriteCSV(string gpsFile, string csvFile, SortedList<double, FixData> reference)
        {
            Collector collector = new Collector();
            bool is67;
            // The log is read unshifted, and the collector picks up its version and message 4
            // levels.
            SortedList<double, FixData> fixes = ReadFixes(gpsFile, 0, collector, out is67);
            Stats hrErr = new Stats();
            Stats altErr = new Stats();
            Stats crossErr = new Stats();
            Stats alongErr = new Stats();
            Stats headingErr = new Stats();
            Stats velocityErr = new Stats();
            Stats hdop = new Stats();
            Stats svs = new Stats();
            // The 50, 25 and 10 m order must match the limits labels written in the summary.
            ExceedCounter[] exceed = { new ExceedCounter(50), new ExceedCounter(25), new ExceedCounter(10) };
            int mivoMexCity = 0;
            double startT = double.NaN;
            double endT = double.NaN;
            List<string> rows = new List<string>();

            foreach (KeyValuePair<double, FixData> item in fixes)
            {
                double tow = item.Key;
                FixData fix = item.Value;
                if (!InWindow(tow))
                {
                    continue;
                }
                // startT and endT follow every in-window fix, including those later skipped for
                // pull-in, a missing match or excess error.
                if (double.IsNaN(startT))
                {
                    startT = tow;
                }
                endT = tow;
                if (tow - startT < _pullInTime)
                {
                    continue;
                }
                // With the default step of 1 s, a reference fix up to 0.5 s away is accepted.
                FixData truth = FindNearest(reference, tow, _refPrecision / 2);
                if (truth == null)
                {
                    continue;
                }
                PositionErrorCalc error = fix.CalculateError(truth.MeasPosition);
                // Such fixes are left out of the rows, the stats and the exceed counters; as the
                // counters never see them, they do not end an excursion.
                if (error.HorizontalError > _maxError)
                {
                    continue;
                }
                // the horizontal error split along and across the reference heading
                double north = PositionErrorCalc.Get2DPositionErrorInMeters(truth.MeasPosition.latitude, truth.MeasPosition.longitude,
                    fix.MeasPosition.latitude, truth.MeasPosition.longitude) * Math.Sign(fix.MeasPosition.latitude - truth.MeasPosition.latitude);
                // north above is the distance from the truth to the point at the fix's latitude
                // and the truth's longitude, signed by the latitude difference; east does the same
                // along the parallel, giving a local east/north offset in metres.
                double east = PositionErrorCalc.Get2DPositionErrorInMeters(truth.MeasPosition.latitude, truth.MeasPosition.longitude,
                    truth.MeasPosition.latitude, fix.MeasPosition.longitude) * Math.Sign(fix.MeasPosition.longitude - truth.MeasPosition.longitude);
                double refHeading = truth.Heading * Math.PI / 180;
                // With heading clockwise from north, along is the projection on the track
                // direction and cross is positive to its right; e.g. heading 90, east 3, north -4
                // give along 3 and cross 4.
                double along = east * Math.Sin(refHeading) + north * Math.Cos(refHeading);
                double cross = east * Math.Cos(refHeading) - north * Math.Sin(refHeading);
                // The difference is folded into 0-180 degrees, e.g. 350 against 10 gives 340, then
                // 20.
                double dHeading = Math.Abs(fix.Heading - truth.Heading) % 360;
                if (dHeading > 180)
                {
                    dHeading = 360 - dHeading;
                }
                // Only the speed magnitudes are compared, not the direction of travel.
                double dVelocity = Math.Abs(fix.MeasSOG - truth.MeasSOG);

                hrErr.InsertSample(error.HorizontalError);
                // Absolute values make the percentiles describe error sizes, whatever the side.
                altErr.InsertSample(Math.Abs(error.VerticalErrorInMeter));
                crossErr.InsertSample(Math.Abs(cross));
                alongErr.InsertSample(Math.Abs(along));
                headingErr.InsertSample(dHeading);
                velocityErr.InsertSample(dVelocity);
                hdop.InsertSample(fix.HDOP);
                svs.InsertSample(fix.NumSVsInFix);
                foreach (ExceedCounter counter in exceed)
                {
                    counter.Add(tow, error.HorizontalError);
                }
                if ((fix.navValid & MIVOMEX_CITY_BIT) != 0)
                {
                    mivoMexCity++;
                }
                // The 19 values follow the caption line written after End Summary; the Message
                // column is the same for the whole log because is67 describes the log.
                rows.Add(string.Format(CultureInfo.InvariantCulture,
                    "{0:F3},{1},{2:F7},{3:F7},{4:F2},{5:F7},{6:F7},{7:F2},{8:F2},{9:F2},{10:F2},{11:F2},{12:F2},{13:F2},{14:F2},{15:F2},{16},{17},{18:F1}",
                    tow, is67 ? "Msg 67" : "Msg 41", fix.MeasPosition.latitude, fix.MeasPosition.longitude, fix.MeasPosition.altitude,
                    truth.MeasPosition.latitude, truth.MeasPosition.longitude, truth.MeasPosition.altitude,
                    fix.Heading, truth.Heading, error.HorizontalError, error.VerticalErrorInMeter, dHeading, dVelocity,
                    fix.MeasSOG, truth.MeasSOG, fix.SolutionInfo, fix.NumSVsInFix, fix.HDOP));
            }

            double samples = hrErr.Samples;
            // E.g. navFreq 1, step 1, startT 1000 and endT 1599 give 600 expected fixes, and 540
            // samples give 90 %. The span also covers the pull-in time and any gaps between
            // windows.
            double expected = double.IsNaN(startT) ? 0 : Math.Ceiling(_navFreq * ((endT - startT) / _refPrecision + 1));
            // Capped at 100 %, and 0 when no fix fell in a window.
            double availability = expected > 0 ? Math.Min(100, samples / expected * 100) : 0;

            // These keys are rewritten for every log, so after a run they hold the last log's
            // values; the P2PData stored here is a fresh instance with empty statistics.
            reportDataHash[Keys.P2PData] = new P2PData();
            reportDataHash["Msg 41 HR Error"] = hrErr;
            reportDataHash["Start T"] = double.IsNaN(startT) ? 0 : startT;
            reportDataHash["End T"] = double.IsNaN(endT) ? 0 : endT;

            // The summary is written only now because it needs the totals of the whole loop; the
            // rows follow it.
            using (StreamWriter writer = new StreamWriter(csvFile))
            {
                writer.WriteLine("Point To Point Accuracy");
                writer.WriteLine("File Name = {0}", Path.GetFileName(gpsFile));
                writer.WriteLine("SW Version = {0}", collector.SwVersion ?? string.Empty);
                // The mean over all message 4 lines of each message's strongest channel.
                WriteValue(writer, "MaxCN0 Ave (dBHz)", collector.MaxCNo.Stats_Mean());
                writer.WriteLine("Samples = {0}", hrErr.Samples);
                WriteValue(writer, "Tracking Availability (%)", availability);
                WriteValue(writer, "HDOP Ave", hdop.Stats_Mean());
                WriteValue(writer, "Satellite Number Ave", svs.Stats_Mean());
                WritePercentiles(writer, "Horizontal Error", "m", hrErr);
                WritePercentiles(writer, "Altitude Error", "m", altErr);
                WritePercentiles(writer, "Cross Track Error", "m", crossErr);
                WritePercentiles(writer, "Along Track Error", "m", alongErr);
                string[] limits = { "50", "25", "10" };
                for (int i = 0; i < exceed.Length; i++)
                {
                    writer.WriteLine("Exceed{0}mCount = {1}", limits[i], exceed[i].Count);
                    // LongCount counts excursions over the limit that lasted 3 s or more, each one
                    // once.
                    writer.WriteLine("Exceed{0}m3sNotPullInCount = {1}", limits[i], exceed[i].LongCount);
                }
                WritePercentiles(writer, "Heading Error", "deg", headingErr);
                WritePercentiles(writer, "Velocity Error", "m/s", velocityErr);
                writer.WriteLine("MivoMexCity Count = {0}", mivoMexCity);
                writer.WriteLine("End Summary");
                writer.WriteLine("TOW,Message,Lat,Lon,Alt,Ref Lat,Ref Lon,Ref Alt,Heading,Ref Heading,2D Error,Vertical Error," +
                    "Heading Error,Velocity Error,Speed,Ref Speed,Nav Type,SVs in Fix,HDOP");
                foreach (string row in rows)
                {
                    writer.WriteLine(row);
                }
            }
        }

        private static void WriteValue(StreamWriter writer, string name, double value)
        {
            // Two decimals with the invariant culture, so the decimal separator is always a point.
            writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} = {1:F2}", name, value));
        }

        private static void WritePercentiles(StreamWriter writer, string name, string unit, Stats stats)
        {
            // The 50th, 68th and 95th percentiles, then the maximum, with Stats.NO_VALUE passed to
            // GetPercentile as its second argument.
            foreach (int percentile in new int[] { 50, 68, 95 })
            {
                WriteValue(writer, string.Format("{0} {1}% ({2})", name, percentile, unit), stats.GetPercentile(percentile, Stats.NO_VALUE));
            }
            WriteValue(writer, string.Format("{0} Max ({1})", name, unit), stats.Stats_Max());
        }
    }
}
