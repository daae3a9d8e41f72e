/*
 * Fills the Reports menu, where nearly every entry hands RunReport a title and a delegate that
 * builds a report object, runs it on the chosen folder and disposes it. RunReport runs that
 * delegate synchronously on the UI thread under a wait cursor and shows either success or the
 * exception message. Specs loads the limits many reports need, DefaultReferencePosition supplies
 * the reference position, and AskValues collects extra parameters before the folder is chosen, so
 * those parameters are captured by the delegate. The test-mode summaries and the message sequence
 * check have their own methods that gather inputs first and then call RunReport.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolraRel.Data;
using SolraRel.General;
using SolraRel.Reporting;

namespace SolraRel.GUI.General
{
    /// <summary>
    /// The main window's report entries: each chooses a folder of logs and writes its report
    /// there. The reference position is the default one of Protocols\ReferenceLocation.xml.
    /// </summary>
    public partial class frmMDIMain
    {
        /// <summary>
        /// Called by the other part of this partial class; each lambda captures only its own
        /// constants, so the entries do not depend on one another.
        /// </summary>
        partial void AddReportMenuItems()
        {
            // This first TTFF entry calls DoReport, while the other TTFF entries call
            // DoReportFromGps on a TTFFReport or a subclass.
            AddMenuItem(reportsToolStripMenuItem, "TTFF Report (.gp2/.txt logs)...", delegate { RunReport("TTFF Report", delegate(string dir) { using (Report r = Specs(new TTFFReport(dir, DefaultReferencePosition()))) { r.DoReport(); } }); });
            AddMenuItem(reportsToolStripMenuItem, "TTFF Report (.gps logs)...", delegate { RunReport("TTFF Report", delegate(string dir) { using (TTFFReport r = Specs(new TTFFReport(dir, DefaultReferencePosition()))) { r.DoReportFromGps(); } }); });
            AddMenuItem(reportsToolStripMenuItem, "TTFF Report V2...", delegate { RunReport("TTFF Report V2", delegate(string dir) { using (TTFFReport r = Specs(new TTFFReportV2(dir, DefaultReferencePosition()))) { r.DoReportFromGps(); } }); });
            AddMenuItem(reportsToolStripMenuItem, "TTFF Aiding Report...", delegate { RunReport("TTFF Aiding Report", delegate(string dir) { using (TTFFReport r = Specs(new TTFFReportAiding(dir, DefaultReferencePosition()))) { r.DoReportFromGps(); } }); });
            AddMenuItem(reportsToolStripMenuItem, "EE Reset Summary...", delegate { RunReport("EE Reset Summary", delegate(string dir) { using (Report r = Specs(new Report())) { r.Summary_EEReset(dir, DefaultReferencePosition()); } }); });
            AddMenuItem(reportsToolStripMenuItem, "E911 Summary...", delegate { RunReport("E911 Summary", delegate(string dir) { using (Report r = Specs(new Report())) { r.E911_Summary(dir); } }); });
            AddMenuItem(reportsToolStripMenuItem, "CW Summary...", delegate { RunReport("CW Summary", delegate(string dir) { using (Report r = Specs(new Report())) { r.CW_Summary(dir); } }); });
            // PTFReport takes the reference position as separate latitude, longitude and altitude
            // values plus a fixed "Unknown" label.
            AddMenuItem(reportsToolStripMenuItem, "PTF Report...", delegate { RunReport("PTF Report", delegate(string dir) { PositionInLatLonAlt p = DefaultReferencePosition(); using (Report r = Specs(new PTFReport(dir, p.latitude, p.longitude, p.altitude, "Unknown"))) { r.DoReport(); } }); });
            // The LTA, Constellation Switch and TP Mode reports are not passed through Specs, so
            // the limits Specs sets are not applied to them.
            AddMenuItem(reportsToolStripMenuItem, "LTA Report...", delegate { RunReport("LTA Report", delegate(string dir) { PositionInLatLonAlt p = DefaultReferencePosition(); using (Report r = new LTAReport(dir, p.latitude, p.longitude, p.altitude)) { r.DoReport(); } }); });
            AddMenuItem(reportsToolStripMenuItem, "Constellation Switch Report...", delegate { RunReport("Constellation Switch Report", delegate(string dir) { PositionInLatLonAlt p = DefaultReferencePosition(); using (Report r = new ConstellationSwitchReport(dir, p.latitude, p.longitude, p.altitude)) { r.DoReport(); } }); });
            AddMenuItem(reportsToolStripMenuItem, "TP Mode Report...", delegate { RunReport("TP Mode Report", delegate(string dir) { PositionInLatLonAlt p = DefaultReferencePosition(); using (Report r = new TPModeReport(dir, p.latitude, p.longitude, p.altitude)) { r.DoReport(); } }); });
            AddMenuItem(reportsToolStripMenuItem, "Almanac Report...", delegate { RunReport("Almanac Report", delegate(string dir) { using (Report r = new AlmanacReport(dir)) { r.DoReport(); } }); });
            // r.LimitVal is read after Specs has run, so the APM summary receives "60".
            AddMenuItem(reportsToolStripMenuItem, "APM Report...", delegate { RunReport("APM Report", delegate(string dir) { PositionInLatLonAlt p = DefaultReferencePosition(); using (Report r = Specs(new Report())) { r.Summary_APM(dir, p.latitude, p.longitude, p.altitude, r.LimitVal); } }); });
            AddMenuItem(reportsToolStripMenuItem, "MPM Report...", delegate { RunReport("MPM Report", delegate(string dir) { using (Report r = new Report()) { r.Summary_MPM(dir); } }); });
            AddMenuItem(reportsToolStripMenuItem, "Auto SLL Report...", delegate { RunReport("Auto SLL Report", delegate(string dir) { PositionInLatLonAlt p = DefaultReferencePosition(); using (Report r = new Report()) { r.Summary_AutoSLL(dir, p.latitude, p.longitude, p.altitude); } }); });
            AddMenuItem(reportsToolStripMenuItem, "Tracking Sensitivity Report...", delegate { RunReport("Tracking Sensitivity Report", delegate(string dir) { using (Report r = new Report()) { r.Summary_TrackingSens(dir, "Tracking Sensitivity"); } }); });

            ToolStripMenuItem testModes = AddMenuItem(reportsToolStripMenuItem, "Test Mode Summary", null);
            foreach (string testMode in new string[] { "TM4", "TM6", "TM7", "TM8", "TM9" })
            {
                // A copy is taken so each lambda holds its own mode; with older C# compilers a
                // foreach variable is shared by all iterations and every entry would run "TM9".
                string mode = testMode;
                AddMenuItem(testModes, mode + "...", delegate { RunTestModeReport(mode, false); });
            }
            // Only TM4 and TM6 have the GLONASS/BDS variant, which RunTestModeReport picks when
            // gloOrBds is true.
            AddMenuItem(testModes, "TM4 GLONASS/BDS...", delegate { RunTestModeReport("TM4", true); });
            AddMenuItem(testModes, "TM6 GLONASS/BDS...", delegate { RunTestModeReport("TM6", true); });

            AddMenuItem(reportsToolStripMenuItem, "Data Logger Clear Report...", delegate
            {
                // Both the default and the dialog's edits live in this array, which the report
                // delegate reads after AskValues returns.
                string[] values = { "0" };
                if (AskValues("Data Logger Clear Report", new string[] { "Logging duration (s)" }, values))
                {
                    // int.Parse runs inside RunReport, so a duration that is not a whole number
                    // throws FormatException there and is shown as a failed report, after the
                    // folder has already been chosen.
                    RunReport("Data Logger Clear Report", delegate(string dir) { using (Report r = new Report()) { r.Summary_DataLoggerClear(dir, int.Parse(values[0])); } });
                }
            });
            AddMenuItem(reportsToolStripMenuItem, "Data Logger Status Report...", delegate { RunReport("Data Logger Status Report", delegate(string dir) { using (Report r = new Report()) { r.Summary_DataLoggerStatus(dir); } }); });
            AddMenuItem(reportsToolStripMenuItem, "Message Sequences Report...", delegate { RunMessageSequencesReport(); });
            AddMenuItem(reportsToolStripMenuItem, "SDO Report...", delegate { RunReport("SDO Report", delegate(string dir) { using (Report r = new Report()) { r.ConvertCSVToSDOFormat(dir); } }); });
            AddMenuItem(reportsToolStripMenuItem, "Repeated Patch Report...", delegate { RunReport("Repeated Patch Report", delegate(string dir) { using (Report r = new Report()) { r.PatchReport(dir, string.Empty); } }); });
            AddMenuItem(reportsToolStripMenuItem, "Compare With Reference Summary...", delegate { RunReport("Compare With Reference Summary", delegate(string dir) { using (Report r = new Report()) { r.Summary_CompareWithRef(dir); } }); });

            ToolStripMenuItem coverage = AddMenuItem(reportsToolStripMenuItem, "Protocol Coverage", null);
            // Each Report static method that takes a folder path is passed as the Action<string>
            // directly, with no report object built here.
            AddMenuItem(coverage, "OSP...", delegate { RunReport("Protocol Coverage Report", Report.CreateProtocolCoverageReport); });
            AddMenuItem(coverage, "NMEA...", delegate { RunReport("Protocol Coverage Report NMEA", Report.CreateProtocolCoverageReportNMEA); });
            AddMenuItem(coverage, "Folder Tree...", delegate { RunReport("Protocol Coverage Report", Report.CreateDirectoryProtocolCoverageReport); });
            AddMenuItem(coverage, "Folder Tree V2...", delegate { RunReport("Protocol Coverage Report V2", Report.CreateProtocolCoverageReportV2); });
            AddMenuItem(coverage, "Totals Only (from existing XML)...", delegate { RunReport("Protocol Coverage Totals", Report.ResumeCreationOfDirectoryProtocolCoverageReport); });

            AddMenuItem(reportsToolStripMenuItem, "High Level Report...", delegate { RunReport("High Level Report", delegate(string dir) { Report.HighLevelReportGen(dir, "High Level Report"); }); });
            // Opens a window instead of asking for a folder, so it does not go through RunReport.
            AddMenuItem(reportsToolStripMenuItem, "Point to Line / Compare With Reference", delegate { ShowPortWindow(new frmCompareWithRef(), null); });
        }

        /// <summary>
        /// The limits the reports read, which nothing else sets here: the percentiles Report
        /// takes when it has none (50, 67, 95), a 60 s TTFF limit, a 120 s TTFF timeout and a 50 m
        /// horizontal error limit.
        /// </summary>
        private static T Specs<T>(T report) where T : Report
        {
            // These strings are assigned before the caller runs the report, so the report works
            // with these values.
            report.Percentile = "50,67,95";
            report.TTFFLimit = "60";
            report.LimitVal = "60";
            report.TimeoutVal = "120";
            report.HrErrLimit = "50";
            return report;
        }

        /// <summary>
        /// The default reference location of Protocols\ReferenceLocation.xml; invalid (-9999)
        /// when the file names none.
        /// </summary>
        private static PositionInLatLonAlt DefaultReferencePosition()
        {
            using (Report report = new Report())
            {
                // A throwaway Report is built only to reach its NavReportObject; the using block
                // disposes it once the position is read.
                return report.NavReportObject.GetReferencePosition(report.NavReportObject.RefLocationName);
            }
        }

        /// <summary>
        /// The test-mode summaries take the power unit ("dbm" converts C/N0 to dBm) and the SV
        /// number for TM4 and TM6; for TM7 and TM8 the test (CW) frequency and the frequency offset.
        /// </summary>
        private void RunTestModeReport(string testMode, bool gloOrBds)
        {
            // Only TM7 and TM8 are treated as CW tests; every other mode gets the power-unit and
            // SV-number prompts.
            bool cw = testMode == "TM7" || testMode == "TM8";
            // Defaults shown in the dialog: for TM7 or TM8 "1575.42" and "0", otherwise "dbhz" and
            // "0". Left unchanged for TM7 they give Summary_TestMode(dir, "TM7", "1575.42", 0).
            string[] values = { cw ? "1575.42" : "dbhz", "0" };
            if (!AskValues(testMode + " Summary", cw ? new string[] { "Test (CW) frequency (MHz)", "Frequency offset (Hz)" } : new string[] { "Power unit (dbm, dbhz)", "Reference (SV number, frequency offset)" }, values))
            {
                return;
            }
            RunReport(testMode + " Summary", delegate(string dir)
            {
                using (Report r = Specs(new Report()))
                {
                    if (gloOrBds)
                    {
                        // values[1] must be an integer for either mode; a frequency offset such as
                        // "12.5" makes int.Parse throw, and RunReport reports the failure.
                        r.Summary_TestModeGloOrBDS(dir, testMode, values[0], int.Parse(values[1]));
                    }
                    else
                    {
                        r.Summary_TestMode(dir, testMode, values[0], int.Parse(values[1]));
                    }
                }
            });
        }

        /// <summary>
        /// The message sequence check takes its sequences from a file of
        /// Protocols\Protocol_Coverage\Sequences.
        /// </summary>
        private void RunMessageSequencesReport()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Message sequences";
            dlg.Filter = "Sequence files (*.xml)|*.xml";
            // Only opens the dialog in this folder; the user may still pick a file elsewhere.
            dlg.InitialDirectory = Path.Combine(Path.Combine(Path.Combine(clsGlobal.InstalledDirectory, "Protocols"), "Protocol_Coverage"), "Sequences");
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // Only the file name is passed on, not its folder; the report gets it both with and
            // without its extension.
            string sequences = Path.GetFileName(dlg.FileName);
            RunReport("Message Sequences Report", delegate(string dir) { using (Report r = new Report()) { r.Summary_PMS(dir, Path.GetFileNameWithoutExtension(sequences), sequences, "OSP", false); } });
        }

        /// <summary>
        /// A small dialog with one text box per name, filled from values; values holds the
        /// entries after OK.
        /// </summary>
        private bool AskValues(string title, string[] names, string[] values)
        {
            using (Form dlg = new Form())
            {
                dlg.Text = title;
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.MaximizeBox = false;
                dlg.MinimizeBox = false;
                dlg.StartPosition = FormStartPosition.CenterParent;
                // Each field takes 30 px with 50 px left for the buttons, so two names give a 400
                // x 110 client area and buttons at y 78.
                dlg.ClientSize = new Size(400, 50 + 30 * names.Length);
                TextBox[] boxes = new TextBox[names.Length];
                for (int i = 0; i < names.Length; i++)
                {
                    // Labels sit 3 px below their text boxes (15 against 12) so their text lines
                    // up with the box text.
                    dlg.Controls.Add(new Label() { Text = names[i], Location = new Point(12, 15 + 30 * i), Size = new Size(230, 20) });
                    // values must have at least as many entries as names, since each box is filled
                    // from values[i].
                    boxes[i] = new TextBox() { Text = values[i], Location = new Point(250, 12 + 30 * i), Size = new Size(138, 20) };
                    dlg.Controls.Add(boxes[i]);
                }
                Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(232, dlg.ClientSize.Height - 32) };
                Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(313, dlg.ClientSize.Height - 32) };
                dlg.Controls.Add(ok);
                dlg.Controls.Add(cancel);
                // Enter confirms and Esc cancels without clicking the buttons.
                dlg.AcceptButton = ok;
                dlg.CancelButton = cancel;
                // On Cancel the method returns before the copy loop, so values keeps its defaults.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                for (int i = 0; i < boxes.Length; i++)
                {
                    // Entries are trimmed, so " 30 " reaches int.Parse as "30".
                    values[i] = boxes[i].Text.Trim();
                }
                return true;
            }
        }

        /// <summary>
        /// Chooses the folder of logs and runs the report on it.
        /// </summary>
        private void RunReport(string title, Action<string> report)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = title + ": folder of logs";
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The report runs on the UI thread, so the window does not respond until it finishes;
            // the wait cursor marks that time.
            Cursor = Cursors.WaitCursor;
            try
            {
                // The delegate receives the chosen folder and writes its output there, so the
                // success message names that same folder.
                report(dlg.SelectedPath);
                MessageBox.Show(this, title + " written in " + dlg.SelectedPath, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Every exception is caught and shown, not rethrown, so one failed report leaves
                // the menu usable for the next.
                MessageBox.Show(this, title + " failed: " + ex.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Restored in finally so the wait cursor clears after a failure too.
                Cursor = Cursors.Default;
            }
        }
    }
}
