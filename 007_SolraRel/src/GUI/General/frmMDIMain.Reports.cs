using System;
using System.IO;
using System.Windows.Forms;
using SolraRel.Data;
using SolraRel.General;
using SolraRel.Reporting;

namespace SolraRel.GUI.General
{
    /// <summary>
    /// The main window's report entries: each chooses a folder of logs and writes its report
    /// there. The reference position is unknown (-9999) unless the logs carry one.
    /// </summary>
    public partial class frmMDIMain
    {
        private const double UnknownPosition = clsGlobal.INVALID_NUMBER;

        partial void AddReportMenuItems()
        {
            AddMenuItem(reportsToolStripMenuItem, "TTFF Report...", delegate { RunReport("TTFF Report", delegate(string dir) { using (Report r = new TTFFReport(dir)) { r.DoReport(); } }); });
            AddMenuItem(reportsToolStripMenuItem, "TTFF Report V2...", delegate { RunReport("TTFF Report V2", delegate(string dir) { using (Report r = new TTFFReportV2(dir, PositionInLatLonAlt.GetInvalid())) { r.DoReport(); } }); });
            AddMenuItem(reportsToolStripMenuItem, "TTFF Aiding Report...", delegate { RunReport("TTFF Aiding Report", delegate(string dir) { using (Report r = new TTFFReportAiding(dir, PositionInLatLonAlt.GetInvalid())) { r.DoReport(); } }); });
            AddMenuItem(reportsToolStripMenuItem, "EE Reset Summary...", delegate { RunReport("EE Reset Summary", delegate(string dir) { using (Report r = new Report()) { r.Summary_EEReset(dir, PositionInLatLonAlt.GetInvalid()); } }); });
            AddMenuItem(reportsToolStripMenuItem, "PTF Report...", delegate { RunReport("PTF Report", delegate(string dir) { using (Report r = new PTFReport(dir)) { r.DoReport(); } }); });
            AddMenuItem(reportsToolStripMenuItem, "LTA Report...", delegate { RunReport("LTA Report", delegate(string dir) { using (Report r = new LTAReport(dir, UnknownPosition, UnknownPosition, UnknownPosition)) { r.DoReport(); } }); });
            AddMenuItem(reportsToolStripMenuItem, "Constellation Switch Report...", delegate { RunReport("Constellation Switch Report", delegate(string dir) { using (Report r = new ConstellationSwitchReport(dir, UnknownPosition, UnknownPosition, UnknownPosition)) { r.DoReport(); } }); });
            AddMenuItem(reportsToolStripMenuItem, "TP Mode Report...", delegate { RunReport("TP Mode Report", delegate(string dir) { using (Report r = new TPModeReport(dir, UnknownPosition, UnknownPosition, UnknownPosition)) { r.DoReport(); } }); });
            AddMenuItem(reportsToolStripMenuItem, "Almanac Report...", delegate { RunReport("Almanac Report", delegate(string dir) { using (Report r = new AlmanacReport(dir)) { r.DoReport(); } }); });
            AddMenuItem(reportsToolStripMenuItem, "APM Report...", delegate { RunReport("APM Report", delegate(string dir) { using (Report r = new Report()) { r.Summary_APM(dir, UnknownPosition, UnknownPosition, UnknownPosition); } }); });
            AddMenuItem(reportsToolStripMenuItem, "MPM Report...", delegate { RunReport("MPM Report", delegate(string dir) { using (Report r = new Report()) { r.Summary_MPM(dir); } }); });
            AddMenuItem(reportsToolStripMenuItem, "Auto SLL Report...", delegate { RunReport("Auto SLL Report", delegate(string dir) { using (Report r = new Report()) { r.Summary_AutoSLL(dir, UnknownPosition, UnknownPosition, UnknownPosition); } }); });
            AddMenuItem(reportsToolStripMenuItem, "Tracking Sensitivity Report...", delegate { RunReport("Tracking Sensitivity Report", delegate(string dir) { using (Report r = new Report()) { r.Summary_TrackingSens(dir, Path.GetFileName(dir)); } }); });
            AddMenuItem(reportsToolStripMenuItem, "Data Logger Status Report...", delegate { RunReport("Data Logger Status Report", delegate(string dir) { using (Report r = new Report()) { r.Summary_DataLoggerStatus(dir); } }); });
            AddMenuItem(reportsToolStripMenuItem, "Compare With Reference Summary...", delegate { RunReport("Compare With Reference Summary", delegate(string dir) { using (Report r = new Report()) { r.Summary_CompareWithRef(dir); } }); });
            AddMenuItem(reportsToolStripMenuItem, "Protocol Coverage Report...", delegate { RunReport("Protocol Coverage Report", delegate(string dir) { Report.CreateProtocolCoverageReport(dir); }); });
            AddMenuItem(reportsToolStripMenuItem, "Point to Line / Compare With Reference", delegate { ShowPortWindow(new frmCompareWithRef(), null); });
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
            Cursor = Cursors.WaitCursor;
            try
            {
                report(dlg.SelectedPath);
                MessageBox.Show(this, title + " written in " + dlg.SelectedPath, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, title + " failed: " + ex.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
