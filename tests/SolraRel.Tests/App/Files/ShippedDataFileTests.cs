/*
 * Runs the program's file-reading jobs on the data files it ships. Each test copies the shipped
 * file it needs into clsGlobal.InstalledDirectory, writes a small input into its own temporary
 * folder, runs the job, and then checks the output file or the window's private controls. The
 * constructor sets up clsGlobal and the shipped protocols before any test body runs, and Dispose
 * removes the folder afterwards. The tests share static clsGlobal state, so the class belongs to
 * the "clsGlobal" xUnit collection, and members of that collection do not run in parallel with one
 * another.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using SolraRel.GUI;
using SolraRel.General;
using SolraRel.Reporting;
using SolraRel.Tests.App.Communication;
using SolraRel.Utilities;
using Xunit;

namespace SolraRel.Tests.App.Files
{
    /// <summary>
    /// The jobs that read a data file shipped with the program, run on that file.
    /// </summary>
    [Collection("clsGlobal")]
    public class ShippedDataFileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder named with a
        /// fresh GUID.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "solrarel-data-" + Guid.NewGuid().ToString("N"));

        public ShippedDataFileTests()
        {
            // An IOException from Initialize is swallowed, so the protocol setup and folder
            // creation below still run.
            try
            {
                clsGlobal.Initialize();
            }
            catch (IOException)
            {
            }
            CommTestData.UseShippedProtocols();
            clsGlobal.ShowExceptionErr = false;
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // The recursive delete also removes everything the job wrote into the folder.
            Directory.Delete(_dir, true);
        }

        private static T Field<T>(object form, string name)
        {
            // Reads a private instance field by name. A wrong name makes GetField return null, and
            // the call then throws NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Puts the shipped file (a path under SolraRel) in the installed folder, where the
        /// report tests may have removed the Protocol_Coverage folder.
        /// </summary>
        private static void Install(params string[] path)
        {
            // The shipped tree's root is two folder levels above the file that
            // MsgFactoryTests.ProtocolFile returns. The same path segments are appended to that
            // root and to the installed folder.
            string shipped = Path.Combine(new[] { Path.GetDirectoryName(Path.GetDirectoryName(SolraRel.Tests.App.Analysis.MsgFactoryTests.ProtocolFile())) }.Concat(path).ToArray());
            string installed = Path.Combine(new[] { clsGlobal.InstalledDirectory }.Concat(path).ToArray());
            // The target folder is recreated first because a report test may have deleted it. Copy
            // overwrites any copy left by an earlier test.
            Directory.CreateDirectory(Path.GetDirectoryName(installed));
            File.Copy(shipped, installed, true);
        }

        private static string Nmea(string body)
        {
            // The checksum is taken over the text from '$' on, so Nmea("GPGLL,...") gives
            // "$GPGLL,...*" followed by the two checksum characters.
            return "$" + body + "*" + HelperFunctions.GetNMEAChecksum("$" + body);
        }

        [Fact]
        public void ReceiverSettingsWindowListsTheShippedProfiles()
        {
            Install("CGTProfiles", "default_cck.cfg");
            using (frmReceiverUpdateSettings window = new frmReceiverUpdateSettings())
            {
                // The list holds the profile's name without its .cfg extension.
                Assert.Contains("default_cck", Field<ListBox>(window, "listProfiles").Items.Cast<object>().Select(p => p.ToString()));
            }
        }

        [Fact]
        public void NmeaCoverageCountsEachSentenceAndItsFaultsByTheShippedRules()
        {
            Install("Protocols", "Protocol_Coverage", "ProtocolsValNMEA.xml");
            // The first GPGGA line has the full field count. The second drops its two trailing
            // empty fields, which the summary counts as its one field-count fault.
            File.WriteAllLines(Path.Combine(_dir, "run.nmea"), new[]
            {
                Nmea("GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,"),
                Nmea("GPGGA,123520,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M"),
                // Valid data (A) with no fix (N).
                Nmea("GPGLL,4807.038,N,01131.000,E,123521,A,N"),
                "$GPGSA,A,3,01,02,03,,,,,,,,,,2.0,1.0,1.7*00",
            });

            // Reads the logs in _dir and writes ProtocolCoverageSummaryNMEA.xml into the same
            // folder.
            Report.CreateProtocolCoverageReportNMEA(_dir);

            XDocument summary = XDocument.Load(Path.Combine(_dir, "ProtocolCoverageSummaryNMEA.xml"));
            // Each call finds the midID_subID element with that name and returns its total
            // attribute followed by the value attribute of each child in document order, so each
            // array below starts with the total.
            Func<string, string[]> counts = mid => summary.Descendants("midID_subID").Single(m => (string)m.Attribute("name") == mid).Elements()
                .Select(e => (string)e.Attribute("value")).Prepend((string)summary.Descendants("midID_subID").Single(m => (string)m.Attribute("name") == mid).Attribute("total")).ToArray();
            // Total, checksum, field count and format faults.
            Assert.Equal(new[] { "2", "0", "1", "0" }, counts("GPGGA"));
            // The GPGLL line has a computed checksum, so its one fault is the format fault.
            Assert.Equal(new[] { "1", "0", "0", "1" }, counts("GPGLL"));
            // The GPGSA line carries a fixed "*00" instead of a computed checksum, which gives its
            // checksum fault.
            Assert.Equal(new[] { "1", "1", "0", "0" }, counts("GPGSA"));
            // A sentence type missing from the log still appears in the summary, with every count
            // zero.
            Assert.Equal(new[] { "0", "0", "0", "0" }, counts("GPRMC"));
        }

        [Fact]
        public void MessageSequencesReportChecksTheShippedSequence()
        {
            Install("Protocols", "Protocol_Coverage", "Sequences", "OSPMessageSequences.xml");
            // Byte 4 of each frame is the message ID. 0x84 is 132 and 0xA6 is 166, the two
            // commands named in the checks below.
            File.WriteAllLines(Path.Combine(_dir, "seq_COM3.gps"), new[]
            {
                "SW Version: GSD5xp_5.5.2",
                "12/15/2021 10:00:00.000\t(1)\tA0 A2 00 02 84 00 00 84 B0 B3",
                "SW Version: GSD5xp_5.5.2",
                "12/15/2021 10:00:01.000\t(1)\tA0 A2 00 08 A6 00 29 01 00 00 00 00 00 D0 B0 B3",
                "11,166",
            });

            new Report().Summary_PMS(_dir, "Sequence", "OSPMessageSequences.xml", "OSP", false);

            XDocument xml = XDocument.Load(Path.Combine(_dir, "ProtocolInputMessageSequencingVerification.xml"));
            // Returns the value of the first field element with that name. First throws if the
            // report has no such field.
            Func<string, string> result = name => xml.Descendants("field").First(f => (string)f.Attribute("name") == name).Attribute("value").Value;
            Assert.Equal("Pass", result("Response to Msg 132 (Poll Software Version) Command 0"));
            Assert.Equal("Pass", result("Ack/Nack to Msg 166 (Set Message Rate) Command 1"));
        }

        [Fact]
        public void TestMode7PlotTakesTheSpursOfMessage63_7()
        {
            Install("Config", "TM7Plot.xml");
            string log = Path.Combine(_dir, "tm7.gps");
            // Test status, then frequency (Hz) and C/N0 (dB-Hz) of four spurs; two are found.
            File.WriteAllLines(log, new[] { "63,7,1,1575430000,35.5,1575400000,28,0,0,0,0" });

            using (frmFilePlotsTM7 window = new frmFilePlotsTM7())
            {
                window.Show();
                // The log's path goes into the directory box, and clicking Plot writes a .csv with
                // the log's name next to the log.
                Field<ToolStripTextBox>(window, "toolStripTextBox_Dir").Text = log;
                Field<ToolStripButton>(window, "toolStripButton_Plot").PerformClick();
            }

            // Each CSV row holds the offset in kHz, the C/N0 and the frequency. Both expected
            // offsets measure the spurs from 1575420000 Hz, for example (1575430000 - 1575420000)
            // / 1000 = 10.0000. The zero spurs give no rows.
            Assert.Equal(new[] { "10.0000,35.5,1575430000.0", "-20.0000,28.0,1575400000.0" }, File.ReadAllLines(Path.ChangeExtension(log, ".csv")));
        }

        [Fact]
        public void TestMode7SpurCountsFallUnderTheBarsTheirOffsetsLieIn()
        {
            Install("Config", "TM7Plot.xml");
            string log = Path.Combine(_dir, "tm7bars.gps");
            // Spurs at -20 kHz and +5 kHz: the 30 kHz bars start at -30 and 0.
            File.WriteAllLines(log, new[] { "63,7,1,1575400000,35.5,1575425000,28,0,0,0,0" });

            using (frmFilePlotsTM7 window = new frmFilePlotsTM7())
            {
                window.Show();
                Field<ToolStripTextBox>(window, "toolStripTextBox_Dir").Text = log;
                Field<ToolStripButton>(window, "toolStripButton_Plot").PerformClick();

                System.Windows.Forms.DataVisualization.Charting.DataPointCollection bars = Field<System.Windows.Forms.DataVisualization.Charting.Chart>(window, "Spurschart").Series[0].Points;
                // Only bars that hold a spur appear, one point per occupied bar, and here each has
                // a count of 1.
                Assert.Equal(new[] { -30.0, 0.0 }, bars.Select(p => p.XValue));
                Assert.Equal(new[] { 1.0, 1.0 }, bars.Select(p => p.YValues[0]));
            }
        }
    }
}
