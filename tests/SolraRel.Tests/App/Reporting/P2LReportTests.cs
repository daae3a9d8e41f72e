using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using SolraRel.General;
using SolraRel.GUI;
using SolraRel.Reporting;
using Xunit;

namespace SolraRel.Tests.App.Reporting
{
    /// <summary>
    /// The -p2l job on a folder built here: one .gps log of 61 fixes walking an L-shaped route at
    /// 1.5 m/s, and the route's three points.
    /// </summary>
    public class P2LReportTests : IDisposable
    {
        private readonly string _dir;
        private readonly string _points;

        public P2LReportTests()
        {
            _dir = Path.Combine(Path.GetTempPath(), "p2l_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            clsGlobal.ShowExceptionErr = false;
            clsGlobal.InstalledDirectory = _dir;

            StringBuilder gps = new StringBuilder("SW Version: GSD5xp_5.5.2_TEST\n");
            for (int s = 0; s <= 60; s++)
            {
                long lat = 374219800 + 135 * Math.Min(s, 30);
                long lon = -1220841000 + 170 * Math.Max(0, s - 30);
                gps.AppendFormat(CultureInfo.InvariantCulture,
                    "41,0,6,2190,{0},2021,12,15,23,59,{1},0,{2},{3},1500,1200,21,150,{4},0,0,0,500,800,0,0,0,0,0,0,0,0,0,8,8,0\n",
                    (345600 + s) * 1000L, (s % 60) * 1000, lat, lon, s <= 30 ? 0 : 9000);
            }
            File.WriteAllText(Path.Combine(_dir, "run1.gps"), gps.ToString());
            _points = Path.Combine(_dir, "points.csv");
            File.WriteAllText(_points, "TOW_s,lat_deg,lon_deg,alt_m\n345600,37.4219800,-122.0841000,15.0\n345630,37.4260300,-122.0841000,15.0\n345660,37.4260300,-122.0790000,15.0\n");
        }

        public void Dispose()
        {
            try { Directory.Delete(_dir, true); } catch { }
        }

        private string[] RunP2L(P2LReport report)
        {
            string[] gpsFiles = Directory.GetFiles(_dir, "*.gps");
            Assert.Equal(1, frmCompareWithRef.DoCreateP2LReport(report, _dir, gpsFiles, _points, 0, 0, 0, null, null));
            string csv = Path.Combine(_dir, "PDR_CSV", "run1_PointToLineAnalysis.csv");
            Assert.True(File.Exists(csv));
            return File.ReadAllLines(csv);
        }

        [Fact]
        public void FolderOfGpsLogsGivesPointToLineCsvWithOneRowPerFix()
        {
            string[] lines = RunP2L(new P2LReport());

            Assert.Contains("SW Version= GSD5xp_5.5.2_TEST", lines);
            int end = Array.IndexOf(lines, "End Summary");
            Assert.True(end > 0);
            string[] rows = lines.Skip(end + 2).Where(l => l.Length > 0).ToArray();
            Assert.Equal(61, rows.Length);
            // The fixes walk the route itself, so the cross-track error stays below a metre.
            string[] captions = lines[end + 1].Split(',');
            int xTrack = Array.IndexOf(captions, "xTrackError");
            Assert.All(rows, r => Assert.True(double.Parse(r.Split(',')[xTrack], CultureInfo.InvariantCulture) < 1.0));
            Assert.True(File.Exists(Path.Combine(_dir, "PointtoLineSummary.xml")));
        }

        [Fact]
        public void PointsFileGivesOneTimedSegmentPerPairOfPoints()
        {
            var segments = P2LReport.ReadPointsFile(_points, 18);

            Assert.Equal(2, segments.Count);
            Assert.Equal(345618, segments[0].StartTimeStamp);
            Assert.Equal(345648, segments[0].StopTimeStamp);
            Assert.Equal(segments[0].P2.Lat, segments[1].P1.Lat);
        }

        [Fact]
        public void CrossTrackIsTheDistanceToTheLineNotToItsEnds()
        {
            var segment = P2LReport.ReadPointsFile(_points, 0)[0];
            double along, cross;

            // 0.0001 degree of longitude east of the northbound line, half way along it.
            P2LReport.ProjectOnLine(segment, 37.4240050, -122.0840000, out along, out cross);

            Assert.InRange(cross, 8.7, 8.9);
            Assert.InRange(along, 224, 226);
        }

        [Fact]
        public void ScoreSpecsGradeTheRunAndShortSpecListsAreIgnored()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "scripts"));
            File.WriteAllText(Path.Combine(_dir, "scripts", "TestSpecs.xml"),
                "<TestSpecs>" +
                "<ScoreSpec element=\"XTrackPosAccuracy\" item=\"Percentile_50\" values=\"1,0,5,10,20\"/>" +
                "<ScoreSpec element=\"XTrackPosAccuracy\" item=\"Max\" values=\"1,0,5\"/>" +
                "<PassFailCriteria values=\"1,2,3\"/></TestSpecs>");

            string[] lines = RunP2L(new P2LReport());

            Assert.Contains(lines, l => l.StartsWith("Score Specs(1.00,2.00,3.00) = "));
            Assert.Contains(lines, l => l.StartsWith("Cross Track Error 50% |m (5.0,10.0,20.0)= "));
            Assert.Contains(lines, l => l.StartsWith("Cross Track Max |m= "));
        }

        [Fact]
        public void WithoutSpecFileNoScoreIsWritten()
        {
            string[] lines = RunP2L(new P2LReport());

            Assert.DoesNotContain(lines, l => l.StartsWith("Score Specs"));
            Assert.Contains(lines, l => l.StartsWith("Cross Track Error 50% |m= "));
        }
    }
}
