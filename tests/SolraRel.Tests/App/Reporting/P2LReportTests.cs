/*
 * Runs the point-to-line report on a log and a route built in the constructor: a 61-fix .gps log
 * that walks north and then east, and a three-point CSV of timed route points. Tests reach the
 * report three ways: through the form's static entry, through P2LReport directly, and through the
 * program's Main by reflection. They then read the CSV and HTML written under the rig's folder. A
 * new rig is made for each test and disposed afterwards.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using SolraRel.GUI;
using SolraRel.Reporting;
using Xunit;

namespace SolraRel.Tests.App.Reporting
{
    /// <summary>
    /// The point-to-line job on a folder built here: one .gps log of 61 fixes walking an L-shaped
    /// route at 1.5 m/s, and the route's three points.
    /// </summary>
    [Collection("clsGlobal")]
    public class P2LReportTests : IDisposable
    {
        private readonly ReportRig _rig = new ReportRig();
        private readonly string _points;

        public P2LReportTests()
        {
            // One header line, then 61 fixes for seconds 0 to 60.
            string[] gps = new string[62];
            gps[0] = "SW Version: GSD5xp_5.5.2_TEST";
            for (int s = 0; s <= 60; s++)
            {
                // Positions are in units of 1e-7 degrees. For the first 30 s, latitude climbs 135
                // per second (about 1.5 m) up to 374223850. For the next 30 s, longitude climbs
                // 170 per second up to -1220835900. These end points are the second and third
                // route points, and the first argument is the TOW in milliseconds.
                gps[s + 1] = ReportRig.Line41((345600 + s) * 1000L, 374219800 + 135 * Math.Min(s, 30), -1220841000 + 170 * Math.Max(0, s - 30));
            }
            _rig.Write("run1.gps", gps);
            // The route points sit at TOW 345600, 345630 and 345660 s, matching the fixes at s =
            // 0, 30 and 60.
            _points = _rig.Write("points.csv", "TOW_s,lat_deg,lon_deg,alt_m", "345600,37.4219800,-122.0841000,15.0",
                "345630,37.4223850,-122.0841000,15.0", "345660,37.4223850,-122.0835900,15.0");
        }

        public void Dispose()
        {
            _rig.Dispose();
        }

        private string[] RunP2L()
        {
            string[] gpsFiles = Directory.GetFiles(_rig.Dir, "*.gps");
            // The call must return 1. The CSV is then read from the PDR_CSV subfolder under a name
            // taken from the log.
            Assert.Equal(1, frmCompareWithRef.DoCreateP2LReport(new P2LReport(), _rig.Dir, gpsFiles, _points, 0, 0, 0, null, null));
            return _rig.Read("PDR_CSV/run1_PointToLineAnalysis.csv");
        }

        [Fact]
        public void FolderOfGpsLogsGivesPointToLineCsvWithOneRowPerFix()
        {
            string[] lines = RunP2L();

            Assert.Contains("SW Version= GSD5xp_5.5.2_TEST", lines);
            Assert.Contains("Tracking Availability GPS %= 100.0", lines);
            Assert.Contains("Hz Error vs. PosAlongLine Max |m= 1.5", lines);
            Assert.DoesNotContain(lines, l => l.StartsWith("Score Specs"));
            string[][] rows = _rig.Rows("PDR_CSV/run1_PointToLineAnalysis.csv");
            Assert.Equal(61, rows.Length);
            // The fixes walk the route itself, so the cross-track error stays below a metre.
            int xTrack = Array.IndexOf(lines[Array.IndexOf(lines, "End Summary") + 1].Split(','), "xTrackError");
            Assert.All(rows, r => Assert.True(double.Parse(r[xTrack], CultureInfo.InvariantCulture) < 1.0));
            Assert.True(_rig.Has("PointtoLineSummary.html"));
        }

        [Fact]
        public void FileAnalysisWindowsTowWindowInMsLimitsTheScoredFixes()
        {
            // as the file analysis window's Spirent Truth branch hands on its Start/End TOW(ms)
            new P2LReport().PedestrianReport(Path.Combine(_rig.Dir, "run1.gps"), null, null, _points, 345610000, 345650000, 0);

            // 345610000 to 345650000 ms covers seconds 10 to 50 of the log, which is 41 fixes
            // counting both ends.
            Assert.Equal(41, _rig.Rows("PDR_CSV/run1_PointToLineAnalysis.csv").Length);
        }

        [Fact]
        public void CommandLineP2LPrintsSuccessOrWhatIsMissing()
        {
            Assert.Contains("Success", RunMain("-p2l", "-w=" + _rig.Dir, "-d=" + _points));
            Assert.True(_rig.Has("PDR_CSV/run1_PointToLineAnalysis.csv"));
            Assert.Contains("Usage: SolraRel -p2l", RunMain("-p2l", "-w=" + _rig.Dir));
            Assert.Contains("Cannot find directory", RunMain("-p2l", "-w=" + _rig.Dir + "_none", "-d=" + _points));
            Assert.Contains("Cannot find file", RunMain("-p2l", "-w=" + _rig.Dir, "-d=" + _points + ".none"));
            // The log is deleted last because every earlier call needs it.
            File.Delete(Path.Combine(_rig.Dir, "run1.gps"));
            Assert.Contains("Cannot find any .gps files", RunMain("-p2l", "-w=" + _rig.Dir, "-d=" + _points));
        }

        private static string RunMain(params string[] args)
        {
            // Main is non-public and static on clsMain, so it is found by reflection and invoked
            // with the arguments passed as a single string[].
            MethodInfo main = typeof(frmCompareWithRef).Assembly.GetType("SolraRel.GUI.General.clsMain").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // Console output is captured here and restored in finally, so a Main that throws still
            // leaves the console as it was.
            Console.SetOut(output);
            try
            {
                main.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void PointsFileGivesOneTimedSegmentPerPairOfPointsShiftedByTheUtcOffset()
        {
            // 18 s is added to each point's TOW: 345600 + 18 = 345618 and 345630 + 18 = 345648 for
            // the first segment.
            var segments = P2LReport.ReadPointsFile(_points, 18);

            Assert.Equal(2, segments.Count);
            Assert.Equal(345618, segments[0].StartTimeStamp);
            Assert.Equal(345648, segments[0].StopTimeStamp);
            // Three points give two segments, and the second starts where the first ends.
            Assert.Equal(segments[0].P2.Lat, segments[1].P1.Lat);
        }

        [Fact]
        public void CrossTrackIsTheDistanceToTheLineNotToItsEnds()
        {
            var segment = P2LReport.ReadPointsFile(_points, 0)[0];
            double along, cross;

            // 0.0001 degree of longitude east of the northbound line, half way along it.
            P2LReport.ProjectOnLine(segment, 37.4221825, -122.0840000, out along, out cross);

            // 0.0001° of longitude at 37.42° N is about 111320 × cos 37.42° × 0.0001 ≈ 8.8 m. The
            // test point's latitude is 0.0002025° past the first point, about 22.5 m along the
            // line.
            Assert.InRange(cross, 8.7, 8.9);
            Assert.InRange(along, 22, 23);
        }

        [Fact]
        public void ScoreSpecsGradeTheRunAndShortSpecListsAreIgnored()
        {
            // The specs file is written into the installed scripts folder before the report runs.
            File.WriteAllText(Path.Combine(_rig.Installed, "scripts", "TestSpecs.xml"),
                "<TestSpecs>" +
                "<ScoreSpec element=\"XTrackPosAccuracy\" item=\"Percentile_50\" values=\"1,0,5,10,20\"/>" +
                "<ScoreSpec element=\"XTrackPosAccuracy\" item=\"Max\" values=\"1,0,5\"/>" +
                "<PassFailCriteria values=\"1,2,3\"/></TestSpecs>");

            string[] lines = RunP2L();

            // The three PassFailCriteria values are printed with two decimals.
            Assert.Contains(lines, l => l.StartsWith("Score Specs(1.00,2.00,3.00) = "));
            // The five-value Percentile_50 spec grades the run, and its last three values appear
            // in the label. The three-value Max spec is dropped, so the Max line carries no spec
            // list.
            Assert.Contains(lines, l => l.StartsWith("Cross Track Error 50% |m (5.0,10.0,20.0)= "));
            Assert.Contains(lines, l => l.StartsWith("Cross Track Max |m= "));
        }
    }
}
