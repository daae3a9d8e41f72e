/*
 * A dialog that takes a folder of .gps logs, a points file, a TOW window and a GPS-UTC offset,
 * checks them, then writes a KML and a point-to-line report for every log. Run_Click checks its
 * inputs in order and stops at the first failure with a message box. During the work it disables
 * Run and shows the wait cursor, then restores both in a finally block, even when something
 * throws. The work sits in two static methods that take plain arguments, so they can run without
 * the form. A log that fails is written to the console and skipped, so the rest still run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.Conversion;
using SolraRel.General;
using SolraRel.Reporting;

namespace SolraRel.GUI
{
    /// <summary>
    /// Compares the fixes of a folder of .gps logs with a reference route (a points file): the
    /// point-to-line report (PDR_CSV\*_PointToLineAnalysis.csv and PointtoLineSummary.html) and
    /// a KML of each log. Used by the main window and by the -p2l command line.
    /// </summary>
    public class frmCompareWithRef : Form
    {
        private TextBox txtDir;
        private TextBox txtPoints;
        private TextBox txtStartTow;
        private TextBox txtEndTow;
        private TextBox txtUtcOffset;
        private Button btnRun;
        private ProgressBar progress;
        private Label lblStatus;

        public frmCompareWithRef()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Input rows start at y = 12 and are spaced 30 pixels apart; the progress bar and status
        /// label sit below the last row.
        /// </summary>
        private void InitializeComponent()
        {
            Text = "Compare With Reference (Point To Line)";
            ClientSize = new Size(520, 230);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;

            txtDir = AddRow("Log folder (*.gps)", 12, true, BrowseDir_Click);
            txtPoints = AddRow("Points file (time,lat,lon,alt)", 42, true, BrowsePoints_Click);
            txtStartTow = AddRow("Start TOW (0 = open)", 72, false, null);
            txtEndTow = AddRow("End TOW (0 = open)", 102, false, null);
            txtUtcOffset = AddRow("GPS-UTC offset of the points (s)", 132, false, null);
            txtStartTow.Text = "0";
            txtEndTow.Text = "0";
            txtUtcOffset.Text = "0";

            btnRun = new Button() { Text = "Run", Location = new Point(420, 165), Size = new Size(88, 26) };
            btnRun.Click += Run_Click;
            Controls.Add(btnRun);
            progress = new ProgressBar() { Location = new Point(12, 168), Size = new Size(396, 20) };
            Controls.Add(progress);
            lblStatus = new Label() { Location = new Point(12, 200), Size = new Size(496, 20) };
            Controls.Add(lblStatus);
        }

        /// <summary>
        /// Browse rows get a 260-pixel box and a "..." button wired to onBrowse; other rows get a
        /// 100-pixel box, and onBrowse is not used.
        /// </summary>
        private TextBox AddRow(string caption, int top, bool browse, EventHandler onBrowse)
        {
            Controls.Add(new Label() { Text = caption, Location = new Point(12, top + 3), Size = new Size(190, 20) });
            TextBox box = new TextBox() { Location = new Point(205, top), Size = new Size(browse ? 260 : 100, 20) };
            Controls.Add(box);
            if (browse)
            {
                Button b = new Button() { Text = "...", Location = new Point(470, top - 1), Size = new Size(38, 22) };
                b.Click += onBrowse;
                Controls.Add(b);
            }
            return box;
        }

        private void BrowseDir_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // Opens the folder dialog at the folder already typed, if any.
                dlg.SelectedPath = txtDir.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtDir.Text = dlg.SelectedPath;
                }
            }
        }

        private void BrowsePoints_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Points file (*.csv)|*.csv|All files (*.*)|*.*";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtPoints.Text = dlg.FileName;
                }
            }
        }

        private void Run_Click(object sender, EventArgs e)
        {
            double startTow, endTow;
            int utcOffset;
            if (!Directory.Exists(txtDir.Text))
            {
                MessageBox.Show("Cannot find directory " + txtDir.Text, "Compare With Reference");
                return;
            }
            if (!File.Exists(txtPoints.Text))
            {
                MessageBox.Show("Cannot find file " + txtPoints.Text, "Compare With Reference");
                return;
            }
            // Parsing uses the current culture; the TOW values may have decimals, but the offset
            // must be a whole number of seconds.
            if (!double.TryParse(txtStartTow.Text, out startTow) || !double.TryParse(txtEndTow.Text, out endTow) ||
                !int.TryParse(txtUtcOffset.Text, out utcOffset))
            {
                MessageBox.Show("Start TOW, End TOW and the offset must be numbers", "Compare With Reference");
                return;
            }
            // Searches only the folder itself, not its subfolders.
            string[] gpsFiles = Directory.GetFiles(txtDir.Text, "*.gps");
            if (gpsFiles.Length == 0)
            {
                MessageBox.Show("Cannot find any .gps files in directory " + txtDir.Text, "Compare With Reference");
                return;
            }

            btnRun.Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                // KML comes first; GenerateKML catches its own errors, so the report still runs
                // when a conversion fails.
                GenerateKML(gpsFiles, startTow, endTow);
                int done = DoCreateP2LReport(new P2LReport(), txtDir.Text, gpsFiles, txtPoints.Text, startTow, endTow, utcOffset, progress, lblStatus);
                // Reports the count that succeeded against the total, for example "3 of 5 files
                // reported in <folder>\PDR_CSV".
                lblStatus.Text = string.Format("{0} of {1} files reported in {2}", done, gpsFiles.Length, Path.Combine(txtDir.Text, "PDR_CSV"));
            }
            finally
            {
                Cursor = Cursors.Default;
                btnRun.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the message 41 KML (and the 67,1 one) beside each .gps, limited to the TOW window
        /// (0 leaves an end open). A log that cannot be converted is reported and skipped.
        /// </summary>
        public static void GenerateKML(string[] gpsFiles, double startTow, double endTow)
        {
            // One CommunicationManager is shared by all conversions and disposed in finally; if
            // creating it throws, the outer catch logs the error and no KML is written.
            CommunicationManager comm = null;
            try
            {
                comm = new CommunicationManager(false);
                foreach (string gps in gpsFiles)
                {
                    try
                    {
                        GPS2KMLConverter converter = new GPS2KMLConverter(comm, gps);
                        converter.StartTOW = startTow;
                        converter.EndTOW = endTow;
                        converter.ConvertToKML(true, false, KMLColorShades.Shade1);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("KML not written for {0}: {1}", gps, ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("KML not written: " + ex.Message);
            }
            finally
            {
                if (comm != null)
                {
                    comm.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs the point-to-line report of every .gps in gpsFiles against pointsFile, then the
        /// folder summary (dir\PointtoLineSummary.xml/.html). Returns the number of logs reported,
        /// 0 when none could be.
        /// </summary>
        public static int DoCreateP2LReport(P2LReport report, string dir, string[] gpsFiles, string pointsFile,
            double startTow, double endTow, int utcOffset, ProgressBar progress, Label status)
        {
            // Progress is optional; the bar's range is set to the number of logs.
            if (progress != null)
            {
                progress.Minimum = 0;
                progress.Maximum = gpsFiles.Length;
                progress.Value = 0;
            }
            int done = 0;
            foreach (string gps in gpsFiles)
            {
                try
                {
                    // The TOW window is converted from seconds to milliseconds (345600 becomes
                    // 345600000), and 0 stays 0, so an open end stays open.
                    if (report.PedestrianReport(gps, progress, status, pointsFile, startTow * 1000, endTow * 1000, utcOffset))
                    {
                        // Only a true return is counted; a false return is neither counted nor
                        // logged.
                        done++;
                        Console.WriteLine("Point to line report written for " + gps);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Point to line report failed for {0}: {1}", gps, ex.Message);
                }
            }
            // The summary is written only when at least one log was reported, so a run where every
            // log failed writes no summary.
            if (done > 0)
            {
                report.WritePointToLineSummary(dir);
            }
            return done;
        }
    }
}
