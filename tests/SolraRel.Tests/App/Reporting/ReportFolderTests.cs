using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using SolraRel.GUI.General;
using SolraRel.Reporting;
using Xunit;

namespace SolraRel.Tests.App.Reporting
{
    /// <summary>
    /// Reports of the Reports menu run on a small log folder made here, as the main window runs them.
    /// </summary>
    [Collection("clsGlobal")]
    public class ReportFolderTests : IDisposable
    {
        private readonly ReportRig _rig = new ReportRig();

        public void Dispose()
        {
            _rig.Dispose();
        }

        [Fact]
        public void ProtocolCoverageV2CountsTheFramesOfAGp2Log()
        {
            string frame = ReportRig.Gp2("10:00:00.000", ReportRig.Line41(345602000, 374219800, -1220841000));
            _rig.Write("sub/rx1.gp2", frame, frame.Replace(" B0 B3", ""));

            Report.CreateProtocolCoverageReportV2(_rig.Dir);

            XElement msg41 = XDocument.Load(Path.Combine(_rig.Dir, "LogFileHeader_ProtocolCoverageSummary.xml")).Descendants("field")
                .Single(f => ((string)f.Attribute("name")).StartsWith("41 "));
            Assert.Equal("2", (string)msg41.Attribute("value"));
            Assert.Equal("1", (string)msg41.Attribute("criteria"));
        }

        [Fact]
        public void DataLoggerStatusPairsEachCommandWithItsReplyFromTheFirstLine()
        {
            _rig.Write("dl1_COM4_flash-5-10-0-1-3.gps", "SW Version: GSD5xp_5.5.2",
                "12/15/2021 10:00:00.000\t(1)\t$PSRF121,1,5,10,0,1,3*2C", "$PSRF192,1,5,10,0,1,3*2D");

            new Report().Summary_DataLoggerStatus(_rig.Dir);

            string[][] rows = _rig.Rows("dataLoggerCmdStatus_CSV/dl1_COM4_flash-5-10-0-1-3_DataLoggerClear.csv");
            Assert.Equal("$PSRF121,1,1,5,5,10,10,0,0,1,1,5,10,0,1,3", string.Join(",", rows.Single()));
        }

        [Fact]
        public void TestMode7SummaryAsksForTheCwFrequencyItReports()
        {
            frmMDIMain main = new frmMDIMain();
            string[] asked = null;
            Timer timer = new Timer() { Interval = 50 };
            timer.Tick += delegate
            {
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "TM7 Summary");
                if (dlg != null)
                {
                    timer.Stop();
                    asked = dlg.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                    dlg.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();

            typeof(frmMDIMain).GetMethod("RunTestModeReport", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { "TM7", false });
            main.Dispose();

            Assert.Equal(new[] { "Test (CW) frequency (MHz)", "Frequency offset (Hz)" }, asked);
        }
    }
}
