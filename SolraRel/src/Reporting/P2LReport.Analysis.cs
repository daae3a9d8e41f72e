/*
 * Builds a route of timed straight segments from a points file, then reads a .gps log's message 41
 * fixes and their 67,1 satellite lists and measures each fix against the segment active at its
 * time. PedestrianReport runs ReadPointsFile, then AnalyzeGpsFile, then writeReportPRToCSVFile,
 * and reports success by whether the CSV exists afterwards. AnalyzeGpsFile replaces m_context on
 * every call and fills it with one P2LFields row per matched fix. It also fills a hashtable of
 * Stats, counts and report strings for the writer. ProjectOnLine gives along-track and cross-track
 * metres on a flat plane, and ExceedCounter tracks excursions beyond 50, 25 and 10 m against a 3 s
 * pull-in limit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolraRel.Analysis;
using SolraRel.Data;
using SolraRel.MessageHandling;
using SolraRel.Utilities;

namespace SolraRel.Reporting
{
    /// <summary>
    /// The point-to-line analysis: the reference points file gives a route of straight segments,
    /// each walked between the times of its two points. Every valid message 41 fix of a .gps log
    /// is measured against the segment of its time: the cross-track distance to the line, the
    /// horizontal error against the position along the line (truth velocity scaling) and the
    /// altitude error. The results fill the per-file table that writeReportPRToCSVFile writes.
    /// </summary>
    public partial class P2LReport : Report
    {
        /// <summary>
        /// Equatorial radius in metres (the WGS84 semi-major axis), used to turn degree differences
        /// into metres in ProjectOnLine.
        /// </summary>
        private const double EarthRadius = 6378137.0;
        /// <summary>
        /// Seconds an excursion may stay beyond its limit; the test is strictly greater, so an
        /// excursion lasting exactly 3 s still counts as pulled in.
        /// </summary>
        private const double PullInTime = 3.0;

        /// <summary>
        /// Holds the rows of the most recently analysed log; AnalyzeGpsFile replaces it at the
        /// start of each call so rows never carry over from one file to the next.
        /// </summary>
        protected P2LContext m_context = new P2LContext();

        /// <summary>
        /// Reads the points file: one "time,latitude,longitude,altitude" row per point, time in
        /// GPS seconds of week (UTC seconds when utcOffset, the GPS-UTC offset, is set). Rows that
        /// do not start with a number, like a header, are skipped. Point i and point i+1 form
        /// segment i, walked between their two times.
        /// </summary>
        public static List<LineVectorClass> ReadPointsFile(string pointsFile, int utcOffset)
        {
            List<ReferenceData> points = new List<ReferenceData>();
            foreach (string line in File.ReadAllLines(pointsFile))
            {
                // Comma, semicolon and tab are all accepted as column separators.
                string[] items = line.Split(new char[] { ',', ';', '\t' });
                // alt stays 0 when there is no fourth column, and double.TryParse also sets it to
                // 0 when that column does not parse.
                double t, lat, lon, alt = 0;
                // A row needs at least three columns with numeric time, latitude and longitude;
                // any other row is dropped without an error.
                if (items.Length < 3 || !double.TryParse(items[0].Trim(), out t) ||
                    !double.TryParse(items[1].Trim(), out lat) || !double.TryParse(items[2].Trim(), out lon))
                {
                    continue;
                }
                if (items.Length > 3)
                {
                    double.TryParse(items[3].Trim(), out alt);
                }
                // The GPS-UTC offset is added to every time, so with an offset of 18 a row at
                // 100000 becomes 100018.
                points.Add(new ReferenceData() { RecordTime = t + utcOffset, DegreeLatitude = lat, DegreeLongitude = lon, MeterAltitude = alt });
            }

            List<LineVectorClass> segments = new List<LineVectorClass>();
            // N points give N-1 segments; a file with fewer than two usable rows yields an empty
            // list, which PedestrianReport treats as failure.
            for (int i = 0; i + 1 < points.Count; i++)
            {
                LineVectorClass ls = new LineVectorClass();
                ls.P1.Lat = points[i].DegreeLatitude;
                ls.P1.Lon = points[i].DegreeLongitude;
                ls.P1.Alt = points[i].MeterAltitude;
                ls.P2.Lat = points[i + 1].DegreeLatitude;
                ls.P2.Lon = points[i + 1].DegreeLongitude;
                ls.P2.Alt = points[i + 1].MeterAltitude;
                // Consecutive segments share a boundary time, so a fix at exactly that time lies
                // in both intervals.
                ls.StartTimeStamp = points[i].RecordTime;
                ls.StopTimeStamp = points[i + 1].RecordTime;
                segments.Add(ls);
            }
            return segments;
        }

        /// <summary>
        /// Point-to-line report of one .gps log against refFile, written to PDR_CSV beside the
        /// log. Fixes outside [startTow, endTow] (ms) are left out (0 leaves that end open). Returns
        /// false when the points file has no segment or the log cannot be read.
        /// </summary>
        public bool PedestrianReport(string dataFile, ProgressBar progress, Label status, string refFile,
            double startTow, double endTow, int utcOffset)
        {
            List<LineVectorClass> segments = ReadPointsFile(refFile, utcOffset);
            // Returns before the log is opened, so no CSV is produced for an empty route.
            if (segments.Count == 0)
            {
                Console.WriteLine("No line segment in points file " + refFile);
                return false;
            }
            if (status != null)
            {
                status.Text = "Processing " + Path.GetFileName(dataFile);
                // Lets the label repaint while the analysis below blocks the UI thread.
                Application.DoEvents();
            }
            // The scoring table is loaded once and then reused for later logs.
            if (ScoringHash == null)
            {
                ScoringHash = LoadScoringHash(TestSpecsFile);
            }

            // The TOW window arrives in milliseconds and fix TOW is in seconds, so 345600000 ms
            // becomes 345600 s; 0 stays 0 and keeps that end of the window open.
            Hashtable myH = AnalyzeGpsFile(dataFile, segments, startTow / 1000, endTow / 1000);
            string csvFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(dataFile)), "PDR_CSV",
                Path.GetFileNameWithoutExtension(dataFile) + "_PointToLineAnalysis.csv");
            // An old CSV is removed first, so the File.Exists result at the end reflects only this
            // run's output.
            if (File.Exists(csvFile))
            {
                File.Delete(csvFile);
            }
            writeReportPRToCSVFile(dataFile, refFile, myH, segments);

            // The guard keeps Value from going past Maximum, which WinForms rejects with an
            // exception.
            if (progress != null && progress.Value < progress.Maximum)
            {
                progress.Value++;
            }
            return File.Exists(csvFile);
        }

        /// <summary>
        /// The folder summary of the point-to-line CSVs: dir\PointtoLineSummary.xml and .html.
        /// </summary>
        public void WritePointToLineSummary(string dir)
        {
            // The CSVs are collected from the PDR_CSV subfolder of dir.
            WriteReportXML(dir, "\\PDR_CSV", "Point to Line Summary");
        }

        /// <summary>
        /// Fills m_context and the per-file table for one log.
        /// </summary>
        protected Hashtable AnalyzeGpsFile(string dataFile, List<LineVectorClass> segments, double startTow, double endTow)
        {
            m_context = new P2LContext();
            Hashtable myH = new Hashtable();
            List<PositionInfo.PositionStruct> positions = new List<PositionInfo.PositionStruct>();
            List<FixData> fixes = new List<FixData>();
            List<SatellitesInFixData> fixSVs = new List<SatellitesInFixData>();
            // The most recent 67,1 message seen in the log; it is kept across lines until another
            // 67,1 replaces it.
            SatellitesInFixData last6701 = null;

            using (StreamReader sr = new StreamReader(dataFile))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.StartsWith("67,1,"))
                    {
                        try
                        {
                            // Spaces are stripped before parsing; a line that fails to parse
                            // clears last6701, so a stale message is never paired with a later
                            // fix.
                            last6701 = SatellitesInFixData.GetDataFromMsg6701(line.Replace(" ", string.Empty));
                        }
                        catch
                        {
                            last6701 = null;
                        }
                        continue;
                    }
                    if (line.StartsWith("SW Version"))
                    {
                        // The version is the text after the first ':' or '='; the bounds check
                        // makes sure some text follows the separator.
                        int i = line.IndexOfAny(new char[] { ':', '=' });
                        if (i > 0 && i + 1 < line.Length)
                        {
                            m_context.SwVersion = line.Substring(i + 1).Trim();
                        }
                        continue;
                    }
                    if (!line.StartsWith("41,"))
                    {
                        continue;
                    }
                    FixData fix;
                    try
                    {
                        fix = FixData.CreateFromGPSLine41(line.Replace(" ", string.Empty));
                    }
                    catch
                    {
                        continue;
                    }
                    // Invalid fixes and fixes outside the TOW window are skipped before anything
                    // is added, so fixes, fixSVs and positions stay the same length and index j
                    // refers to the same fix in all three.
                    if (!fix.IsValid || (startTow != 0 && fix.TOW < startTow) || (endTow != 0 && fix.TOW > endTow))
                    {
                        continue;
                    }
                    fixes.Add(fix);
                    // The SVs in the fix per constellation: from the 67,1 of the same epoch when
                    // the log has one, else from the fix's own SV list (GPS only).
                    SatellitesInFixData svs = null;
                    // A 67,1 message is paired with the fix only when their TOWs differ by less
                    // than 0.5 s.
                    if (last6701 != null && Math.Abs(last6701.TOW - fix.TOW) < 0.5)
                    {
                        svs = last6701;
                    }
                    else
                    {
                        try
                        {
                            svs = SatellitesInFixData.GetDataFromMsg41(line.Replace(" ", string.Empty));
                        }
                        catch
                        {
                            // On a parse failure an empty entry is still added, keeping the three
                            // lists aligned.
                            svs = new SatellitesInFixData();
                        }
                    }
                    fixSVs.Add(svs);
                    PositionInfo.PositionStruct pos = new PositionInfo.PositionStruct();
                    pos.TOW = fix.TOW;
                    pos.Latitude = fix.MeasPosition.latitude;
                    pos.Longitude = fix.MeasPosition.longitude;
                    pos.Altitude = fix.MeasPosition.altitude;
                    // A negative speed over ground is stored as 0, so it cannot pull the truth
                    // position backwards.
                    pos.Speed = fix.MeasSOG > 0 ? fix.MeasSOG : 0;
                    pos.Heading = fix.Heading;
                    pos.HDOP = fix.HDOP;
                    positions.Add(pos);
                }
            }

            List<double> velScaling = ComputeSegmentTruthVelScaling(positions, segments);
            // Running sum of the speeds of the fixes already processed in each segment, indexed
            // like segments.
            double[] speedSum = new double[segments.Count];

            Stats xTrack = new Stats();
            Stats truVel = new Stats();
            Stats altError = new Stats();
            Stats epe = new Stats();
            Stats svNumber = new Stats();
            Stats svNumberGPS = new Stats();
            Stats svNumberGLO = new Stats();
            List<string> reportStrings = new List<string>();
            // Limits in metres, in the order 50, 25, 10; exceed[0], exceed[1] and exceed[2] feed
            // the matching row and hashtable fields.
            ExceedCounter[] exceed = { new ExceedCounter(50), new ExceedCounter(25), new ExceedCounter(10) };
            int nSolGPS = 0;
            int nSolGLO = 0;

            for (int j = 0; j < positions.Count; j++)
            {
                PositionInfo.PositionStruct pos = positions[j];
                // FindIndex returns the first segment whose closed interval holds the TOW, so a
                // fix on a shared boundary is measured against the earlier segment; a fix outside
                // every segment is left out of all statistics and exceed counters.
                int s = segments.FindIndex(ls => pos.TOW >= ls.StartTimeStamp && pos.TOW <= ls.StopTimeStamp);
                if (s < 0)
                {
                    continue;
                }
                LineVectorClass ls2 = segments[s];
                double along, cross;
                ProjectOnLine(ls2, pos.Latitude, pos.Longitude, out along, out cross);
                double length = PositionErrorCalc.Get2DPositionErrorInMeters(ls2.P1.Lat, ls2.P1.Lon, ls2.P2.Lat, ls2.P2.Lon);
                // The projected fraction is clamped to 0..1 and is used only for the reference
                // altitude; with length 100 and along 130, frac is 1.
                double frac = length > 0 ? Math.Max(0, Math.Min(1, along / length)) : 0;

                // The truth position moves along the line by the scaled speeds of the segment's
                // fixes before this one (a fix on a shared boundary counts in both segments, as
                // in the scaling).
                double truthDist = Math.Min(length, velScaling[s] * speedSum[s]);
                // The speed goes into every segment whose interval holds the TOW, including both
                // segments at a shared boundary.
                for (int k = 0; k < segments.Count; k++)
                {
                    if (pos.TOW >= segments[k].StartTimeStamp && pos.TOW <= segments[k].StopTimeStamp)
                    {
                        speedSum[k] += pos.Speed;
                    }
                }
                // The truth point is interpolated linearly in degrees between P1 and P2; a
                // zero-length segment puts it at P1.
                double truthFrac = length > 0 ? truthDist / length : 0;
                double truthLat = ls2.P1.Lat + truthFrac * (ls2.P2.Lat - ls2.P1.Lat);
                double truthLon = ls2.P1.Lon + truthFrac * (ls2.P2.Lon - ls2.P1.Lon);
                double hzAlong = PositionErrorCalc.Get2DPositionErrorInMeters(pos.Latitude, pos.Longitude, truthLat, truthLon);
                // The reference altitude follows the projected position, not the truth position;
                // with P1 at 10 m, P2 at 20 m and frac 0.25 it is 12.5 m.
                double refAlt = ls2.P1.Alt + frac * (ls2.P2.Alt - ls2.P1.Alt);
                double altErr = Math.Abs(pos.Altitude - refAlt);

                xTrack.InsertSample(cross);
                truVel.InsertSample(hzAlong);
                altError.InsertSample(altErr);
                epe.InsertSample(fixes[j].EHPE);
                svNumber.InsertSample(fixes[j].NumSVsInFix);
                // GPS and GLONASS counts come from the satellite entry paired with this fix above.
                int nGPS = fixSVs[j].GpsCount(), nGLO = fixSVs[j].GlonassCount();
                svNumberGPS.InsertSample(nGPS);
                svNumberGLO.InsertSample(nGLO);
                // These count fixes that used at least one satellite of each constellation, not
                // satellites.
                nSolGPS += nGPS > 0 ? 1 : 0;
                nSolGLO += nGLO > 0 ? 1 : 0;

                P2LFields row = new P2LFields();
                row.TOW.Value = pos.TOW;
                row.RefTOW.Value = pos.TOW;
                row.Latitude.Value = pos.Latitude;
                row.Longitude.Value = pos.Longitude;
                row.Altitude.Value = pos.Altitude;
                row.AltError.Value = altErr;
                row.xTrackError.Value = cross;
                row.NavType.Value = fixes[j].SolutionInfo;
                row.Speed.Value = pos.Speed;
                row.NumSVInFix.Value = fixes[j].NumSVsInFix;
                row.NumSVInFix_GPS.Value = nGPS;
                row.NumSVInFix_GLO.Value = nGLO;
                // Every counter is fed the cross-track distance of this fix, in time order.
                foreach (ExceedCounter ec in exceed)
                {
                    ec.Add(pos.TOW, cross);
                }
                // Each row records the running counts up to and including this fix.
                row.Exceed50mCount.Value = exceed[0].Exceed;
                row.Exceed50m3sNotPullInCount.Value = exceed[0].NotPulledIn;
                // The time beyond the limit is truncated to whole seconds.
                row.PullInTime50m.Value = (int)exceed[0].TimeOut;
                row.Exceed25mCount.Value = exceed[1].Exceed;
                row.Exceed25m3sNotPullInCount.Value = exceed[1].NotPulledIn;
                row.PullInTime25m.Value = (int)exceed[1].TimeOut;
                row.Exceed10mCount.Value = exceed[2].Exceed;
                row.Exceed10m3sNotPullInCount.Value = exceed[2].NotPulledIn;
                row.PullInTime10m.Value = (int)exceed[2].TimeOut;
                row.LineSectionNumber.Value = s + 1;
                row.LineP1Lat.Value = ls2.P1.Lat;
                row.LineP1Lon.Value = ls2.P1.Lon;
                row.LineP1Alt.Value = ls2.P1.Alt;
                row.LineP2Lat.Value = ls2.P2.Lat;
                row.LineP2Lon.Value = ls2.P2.Lon;
                row.LineP2Alt.Value = ls2.P2.Alt;
                row.TrajLat.Value = truthLat;
                row.TrajLon.Value = truthLon;
                row.Message.Value = P2LFields.DataSourceTag.Msg41;
                row.EHrzPErr.Value = fixes[j].EHPE;
                row.HzErrAlongLine.Value = hzAlong;
                row.Altitude_M.Value = pos.Altitude;
                m_context.Data.Add(row);
                reportStrings.Add(row.ToString());
            }
            // An excursion still open when the log ends is closed here, and it counts as pulled in
            // if it never passed 3 s.
            foreach (ExceedCounter ec in exceed)
            {
                ec.Close();
            }

            // Start and end times come from the first and last rows; both stay 0 when no fix fell
            // inside a segment.
            double startT = 0, endT = 0;
            if (xTrack.Samples > 0)
            {
                startT = m_context.Data.First().TOW.Value;
                endT = m_context.Data.Last().TOW.Value;
            }
            myH["Start T"] = startT;
            myH["End T"] = endT;
            myH["Msg 41 Report Strings"] = reportStrings;
            myH["Msg 41 Stats xTrack"] = xTrack;
            myH["Msg 41 Stats truVel"] = truVel;
            myH["Msg 41 Altitude Error"] = altError;
            myH["EPE"] = epe;
            myH["SV Number"] = svNumber;
            myH["SV Number GPS"] = svNumberGPS;
            myH["SV Number GLO"] = svNumberGLO;
            myH["Msg 41 Exceed 50"] = exceed[0].Exceed;
            myH["Msg 41 Exceed 25"] = exceed[1].Exceed;
            myH["Msg 41 Exceed 10"] = exceed[2].Exceed;
            myH["Msg 41 Exceed 50 3s"] = exceed[0].NotPulledIn;
            myH["Msg 41 Exceed 25 3s"] = exceed[1].NotPulledIn;
            myH["Msg 41 Exceed 10 3s"] = exceed[2].NotPulledIn;
            myH["Msg 41 In Time 50"] = exceed[0].PulledIn;
            myH["Msg 41 In Time 25"] = exceed[1].PulledIn;
            myH["Msg 41 In Time 10"] = exceed[2].PulledIn;
            myH["Num SolUsed GPS"] = nSolGPS;
            myH["Num SolUsed GLO"] = nSolGLO;
            // The P2LData entry holds the rows of m_context split by their message source tag.
            myH[Keys.P2LData] = new P2LData()
            {
                DataMsg69Sid133 = m_context.Data.Where(d => d.Message.Value == P2LFields.DataSourceTag.Msg69Sid133).ToList(),
                DataMsg222Sid128 = m_context.Data.Where(d => d.Message.Value == P2LFields.DataSourceTag.Msg222Sid128).ToList()
            };
            return myH;
        }

        /// <summary>
        /// Distance of (lat, lon) along the segment from P1 and across it (always positive), in
        /// metres, on a local flat-earth plane at P1.
        /// </summary>
        public static void ProjectOnLine(LineVectorClass ls, double lat, double lon, out double along, out double cross)
        {
            // The cosine of P1's latitude scales longitude degrees to east-west metres over the
            // whole segment.
            double cosLat = Math.Cos(ls.P1.Lat * Math.PI / 180.0);
            double dx = (ls.P2.Lon - ls.P1.Lon) * Math.PI / 180.0 * EarthRadius * cosLat;
            double dy = (ls.P2.Lat - ls.P1.Lat) * Math.PI / 180.0 * EarthRadius;
            double px = (lon - ls.P1.Lon) * Math.PI / 180.0 * EarthRadius * cosLat;
            double py = (lat - ls.P1.Lat) * Math.PI / 180.0 * EarthRadius;
            double len = Math.Sqrt(dx * dx + dy * dy);
            // For a zero-length segment the along distance is 0 and the cross distance is the
            // plain distance from P1.
            if (len == 0)
            {
                along = 0;
                cross = Math.Sqrt(px * px + py * py);
                return;
            }
            // The along distance is the dot product divided by the length, so it is negative
            // before P1 and greater than the length beyond P2.
            along = (px * dx + py * dy) / len;
            // The cross distance is the 2D cross product divided by the length; with P2 100 m east
            // (dx 100, dy 0) and the point at px 30, py -4, along is 30 and cross is 4.
            cross = Math.Abs(px * dy - py * dx) / len;
        }

        /// <summary>
        /// Counts the fixes beyond a cross-track limit and the excursions beyond it: an excursion
        /// that comes back within 3 s is pulled in in time, one that does not is counted once as
        /// not pulled in.
        /// </summary>
        private class ExceedCounter
        {
            private readonly double _limit;
            /// <summary>
            /// -1 means no excursion is open.
            /// </summary>
            private double _start = -1;
            /// <summary>
            /// Set once the open excursion passes PullInTime, so each excursion adds to NotPulledIn
            /// at most once.
            /// </summary>
            private bool _late;

            /// <summary>
            /// Exceed counts fixes beyond the limit, not excursions; PulledIn and NotPulledIn count
            /// excursions.
            /// </summary>
            public int Exceed;
            public int PulledIn;
            public int NotPulledIn;
            public double TimeOut;

            public ExceedCounter(double limit)
            {
                _limit = limit;
            }

            /// <summary>
            /// With limit 10, errors of 12, 15 and 11 at t = 100, 101 and 104 give Exceed 3 and
            /// TimeOut 4, and NotPulledIn rises to 1 at t = 104. An error of 5 at t = 105 then
            /// closes the excursion without a PulledIn.
            /// </summary>
            public void Add(double tow, double error)
            {
                // An error equal to the limit does not exceed it.
                if (error > _limit)
                {
                    Exceed++;
                    if (_start < 0)
                    {
                        _start = tow;
                    }
                    // TimeOut is 0 on the first fix of an excursion.
                    TimeOut = tow - _start;
                    if (!_late && TimeOut > PullInTime)
                    {
                        _late = true;
                        NotPulledIn++;
                    }
                }
                else
                {
                    // A fix back within the limit ends the excursion and resets TimeOut.
                    Close();
                    TimeOut = 0;
                }
            }

            public void Close()
            {
                // Only an excursion that ended without passing PullInTime counts as pulled in;
                // calling Close with no open excursion changes no count.
                if (_start >= 0 && !_late)
                {
                    PulledIn++;
                }
                _start = -1;
                _late = false;
            }
        }

        /// <summary>
        /// An error of the writer: a message box in the main window, the console without one (the
        /// -p2l command line, where a box would wait for a click).
        /// </summary>
        private static void ShowError(string text)
        {
            // Without the main window the message goes to the console, so a command-line run does
            // not stop on a dialog.
            if (SolraRel.General.clsGlobal.g_objfrmMDIMain == null)
            {
                Console.WriteLine("ERROR: " + text);
            }
            else
            {
                MessageBox.Show(text);
            }
        }

        /// <summary>
        /// Smoke test item: the cell ID the phone reported (a "Cell ID" line of a .txt log in
        /// inPath).
        /// </summary>
        protected void writeSmokeTestCellID(StreamWriter fw, string inPath)
        {
            string cellId = null;
            // A missing folder leaves cellId null, and the "-" line is written.
            if (Directory.Exists(inPath))
            {
                // Files are searched in the order GetFiles returns them; the first matching line
                // in any file wins.
                foreach (string file in Directory.GetFiles(inPath, "*.txt"))
                {
                    foreach (string line in File.ReadLines(file))
                    {
                        // The match is case-insensitive and may be anywhere in the line.
                        int i = line.IndexOf("Cell ID", StringComparison.OrdinalIgnoreCase);
                        if (i >= 0)
                        {
                            // The text after the 7-character "Cell ID" is split at the first '='
                            // or ':'; the last part is the value, so "Cell ID = 1234" gives "1234"
                            // and a line without a separator gives the whole remainder.
                            string[] parts = line.Substring(i + 7).Split(new char[] { '=', ':' }, 2);
                            cellId = parts[parts.Length - 1].Trim();
                            break;
                        }
                    }
                    if (cellId != null)
                    {
                        break;
                    }
                }
            }
            // A value that trims to empty is reported as "-" like a missing one.
            if (string.IsNullOrEmpty(cellId))
            {
                fw.WriteLine("Test 1.1: Cell ID = -");
            }
            else
            {
                // Any non-empty value is reported as a pass.
                fw.WriteLine("Test 1.1: Cell ID = {0} (Pass)", cellId);
            }
        }
    }
}
