/*
 * Tests the reset summary of TTFFReport by writing reset CSVs into a fresh ReportRig temp folder
 * and calling Summary_Reset_Automotive through a small subclass. The test then loads the single
 * site element from the XML summary it writes and reads fields by name. Each test class instance
 * owns one ReportRig, and Dispose removes it again.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SolraRel.Reporting;
using Xunit;

namespace SolraRel.Tests.App.Reporting
{
    /// <summary>
    /// The TTFF summary rules on reset CSVs built here, read by column the way TTFFReport.DoReport
    /// asks for them (reference 14-16, position 11-13, TTFF 3, C/N0 from 22).
    /// </summary>
    [Collection("clsGlobal")]
    public class TTFFSummaryTests : IDisposable
    {
        /// <summary>
        /// Subclass that lets a test call Summary_Reset_Automotive with fixed column indexes; the
        /// same folder goes to the base constructor and to the summary call.
        /// </summary>
        private class SummaryReport : TTFFReport
        {
            public SummaryReport(string dir) : base(dir) { }
            public void Summarise(string dir, bool bias) { Summary_Reset_Automotive(dir, 14, 15, 16, 11, 12, 13, 3, 22, bias); }
        }

        private readonly ReportRig _rig = new ReportRig();

        public void Dispose()
        {
            _rig.Dispose();
        }

        /// <summary>
        /// Builds a 40-column row of zeros with the reference fixed at 37.42198, -122.0841, 15. A
        /// measured lat of 37.42208 lies 0.0001 degree north, about 11.1 m away. A lat of -9999
        /// with TTFF 0 stands for a reset with no fix.
        /// </summary>
        private static string Row(int reset, double ttff, double lat)
        {
            string[] a = Enumerable.Repeat("0", 40).ToArray();
            a[1] = reset.ToString(); a[2] = "COLD"; a[3] = ttff.ToString();
            a[11] = lat.ToString(); a[12] = "-122.0841"; a[13] = "15";
            a[14] = "37.4219800"; a[15] = "-122.0841"; a[16] = "15";
            a[22] = "40"; a[23] = "38";
            return string.Join(",", a);
        }

        private XElement Site(string file)
        {
            return XDocument.Load(Path.Combine(_rig.Dir, file)).Descendants("site").Single();
        }

        private static string Field(XElement site, string name)
        {
            return site.Elements("field").First(f => (string)f.Attribute("name") == name).Attribute("value").Value;
        }

        [Fact]
        public void TtffAtOrAboveTheLimitOrNotPositiveIsAMiss()
        {
            // TTFFs 10, 60, 0 and 59.9 against a limit of 60: 60 is not below the limit and 0 is
            // not positive, so 2 of 4 resets miss and yield is 50.0.
            File.WriteAllLines(Path.Combine(_rig.Dir, "rx1.csv"), new[] {
                "SW Version= GSD5t_1.0", "DUT ID = DUT7", "End Summary", "captions",
                Row(1, 10, 37.42198), Row(2, 60, 37.42198), Row(3, 0, -9999), Row(4, 59.9, 37.42208) });
            SummaryReport report = new SummaryReport(_rig.Dir) { TTFFLimit = "60", LimitVal = "60", TimeoutVal = "120", Percentile = "50,95" };

            report.Summarise(_rig.Dir, false);

            XElement site = Site("summary_reset.xml");
            Assert.Equal("4", Field(site, "Number of Resets"));
            Assert.Equal("2", Field(site, "Number of Misses"));
            Assert.Equal("50.0", Field(site, "Yield"));
            // Only the two rows with a fix have a 2-D error: 0 m and about 11 m.
            Assert.InRange(double.Parse(Field(site, "Max 2-D Error(m)")), 11.0, 11.3);
        }

        [Fact]
        public void PositionBiasSummaryReadsOnlyTheBiasFiles()
        {
            string[] header = { "SW Version= GSD5t_1.0", "End Summary", "captions" };
            // The plain CSV holds one reset and the _PositionBias CSV holds two. A count of 2 with
            // bias set, and no summary_reset.xml, shows that only the bias file was read.
            File.WriteAllLines(Path.Combine(_rig.Dir, "rx1.csv"), header.Concat(new[] { Row(1, 10, 37.42198) }));
            File.WriteAllLines(Path.Combine(_rig.Dir, "rx1_PositionBias.csv"), header.Concat(new[] { Row(1, 20, 37.42198), Row(2, 30, 37.42198) }));
            SummaryReport report = new SummaryReport(_rig.Dir) { TimeoutVal = "120", Percentile = "50" };

            report.Summarise(_rig.Dir, true);

            Assert.Equal("2", Field(Site("summary_reset_PositionBias.xml"), "Number of Resets"));
            Assert.False(File.Exists(Path.Combine(_rig.Dir, "summary_reset.xml")));
        }
    }
}
