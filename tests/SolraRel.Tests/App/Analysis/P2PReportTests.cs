using System.Collections.Generic;
using System.IO;
using SolraRel.General;
using SolraRel.MessageHandling;
using SolraRel.Reporting;
using Xunit;

namespace SolraRel.Tests.App.Analysis
{
    public class P2PReportTests
    {
        /// <summary>
        /// A message 41 line with only the TOW (ms) and the latitude (1e-7 degree) varied. The 8
        /// near the end is the SVs-in-fix count that the report copies to column 17.
        /// </summary>
        private static string Line41(long tow, long lat)
        {
            return "41,0,6,2190," + tow + ",2021,12,15,23,59,42000,0," + lat + ",-1220841000,1500,1200,21,150,0,0,0,0,500,800,0,0,0,0,0,0,0,0,0,8,7,0";
        }

        [Fact]
        public void ProcessorLogsOfTheResultFolderAreComparedWithTheReferenceFixOfTheSameTime()
        {
            // The report decodes through this global protocol set, so it must be set before the
            // report is built.
            clsGlobal.g_Protocols = new MsgFactory(MsgFactoryTests.ProtocolFile());
            // as Offline Scoring Report lays it out: the processor's log in the result folder,
            // IMU.gps in the folder of the .dlf
            string logDir = Path.Combine(Path.GetTempPath(), "P2PReportTests");
            // This is a fixed folder under the temp path, reused from run to run. CreateDirectory
            // accepts an existing folder, and WriteAllLines overwrites the files.
            string dir = Path.Combine(logDir, "Offline_result");
            Directory.CreateDirectory(dir);
            List<string> log = new List<string> { "SW Version: GSD5xp_5.5.2_TEST" };
            List<string> truth = new List<string>();
            // There are 21 fixes one second apart, 345600 to 345620 s. Both sides move north by
            // the same 135 per step, so the error stays constant.
            for (int i = 0; i <= 20; i++)
            {
                // the log is 100 x 1e-7 degree (1.1 m) north of the reference
                log.Add(Line41(345600000 + i * 1000, 374219800 + i * 135 + 100));
                truth.Add(Line41(345600000 + i * 1000, 374219800 + i * 135));
            }
            File.WriteAllLines(Path.Combine(dir, "run1.gps"), log);
            File.WriteAllLines(Path.Combine(logDir, "IMU.gps"), truth);

            // The window is 345600000-345615000 ms. After the 5 s pull-in, the compared fixes are
            // 345605 to 345615 s, 11 samples.
            new P2PReport(dir, Path.Combine(logDir, "IMU.gps"), "IMU", "345600000-345615000;", false, 0, 1.0, 1, 5, 500).DoReport();

            string[] lines = File.ReadAllLines(Path.Combine(dir, "P2P_CSV", "run1_PointToPointAccuracy.csv"));
            List<string> summary = new List<string>(lines);
            int end = summary.IndexOf("End Summary");
            // The first data row sits two lines after "End Summary".
            string[] firstRow = lines[end + 2].Split(',');
            Assert.Contains("SW Version = GSD5xp_5.5.2_TEST", summary);
            Assert.Contains("Samples = 11", summary);
            // The 100 x 1e-7 degree offset is 1e-5 degree of latitude, about 1.11 m, at every
            // sample.
            Assert.Contains("Horizontal Error 95% (m) = 1.11", summary);
            // The summary is a fixed number of lines. Adding or dropping a summary line moves "End
            // Summary".
            Assert.Equal(38, end - 1);
            Assert.Equal("345605.000", firstRow[0]);
            Assert.Equal("Msg 41", firstRow[1]);
            Assert.Equal("1.11", firstRow[10]);
            Assert.Equal("8", firstRow[17]);
        }

        [Fact]
        public void FileAnalysisWindowsTowWindowInMsLimitsTheComparedFixes()
        {
            clsGlobal.g_Protocols = new MsgFactory(MsgFactoryTests.ProtocolFile());
            string dir = Path.Combine(Path.GetTempPath(), "P2PReportTests", "FileAnalysis");
            Directory.CreateDirectory(dir);
            List<string> log = new List<string>();
            List<string> truth = new List<string>();
            // The log runs past both ends of the window, so only the window and the pull-in limit
            // the count.
            for (long tow = 581418000; tow <= 581517000; tow += 1000)
            {
                log.Add(Line41(tow, 374219900));
                truth.Add(Line41(tow, 374219800));
            }
            File.WriteAllLines(Path.Combine(dir, "walk.gps"), log);
            File.WriteAllLines(Path.Combine(dir, "IMU.gps"), truth);

            // as the file analysis window hands on its Start/End TOW(ms), with the IMU reference
            new P2PReport(dir, new string[1] { Path.Combine(dir, "walk.gps") }, Path.Combine(dir, "IMU.gps"), 0, new List<double> { 581420000 },
                new List<double> { 581500000 }, false, 0, 1.0, 1, 60.0, 500.0).CalculateAndCreateCSV();

            // the fixes 581480-581500 s, after the 60 s pull-in from the window's start
            Assert.Contains("Samples = 21", File.ReadAllLines(Path.Combine(dir, "P2P_CSV", "walk_PointToPointAccuracy.csv")));
        }
    }
}
