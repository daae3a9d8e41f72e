/*
 * Adds the Tools menu entries that open the log analysis and test-mode plot windows, and a File
 * Conversion submenu whose entries each turn a chosen log into other formats. Every conversion
 * goes through ConvertFile, which asks for the input file, shows the status-bar progress bar and
 * runs one of the static Convert methods on a background thread with the file path and the bar's
 * ProgressBar control. Three of the converters write their outputs next to the input under names
 * built by Beside; the KML and PAR converters are given only the path. When the worker ends, the
 * bar is hidden and the outcome is reported on the UI thread.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SolraRel.General;
using SolraRel.Communication;
using SolraRel.GUI.DlgsInputMsg;
using SolraRel.Conversion;

namespace SolraRel.GUI.General
{
    /// <summary>
    /// The main window's entries for the log file windows, the test-mode plots and the file
    /// conversions (each conversion writes its output beside the chosen file).
    /// </summary>
    public partial class frmMDIMain
    {
        /// <summary>
        /// Created once in AddFileMenuItems and shared: ConvertFile and NewPatchShell both reset it
        /// to 0, show it and hide it when their work ends.
        /// </summary>
        private ToolStripProgressBar _conversionProgress;

        /// <summary>
        /// Called by the other part of this partial class to fill the Tools menu; it must run
        /// before ConvertFile or NewPatchShell, because it creates _conversionProgress.
        /// </summary>
        partial void AddFileMenuItems()
        {
            AddMenuItem(toolsToolStripMenuItem, "File Analysis", delegate { new frmMDIFileAnalysis().Show(this); });
            AddMenuItem(toolsToolStripMenuItem, "Test Mode 7 Plots", delegate { ShowPortWindow(frmFilePlotsTM7.GetChildInstance(), null); });
            // The TM8 and TM9 windows are built from the communication manager of the port that
            // OpenForPort supplies, while the other entries pass null as ShowPortWindow's second
            // argument.
            AddMenuItem(toolsToolStripMenuItem, "Test Mode 8 Plots", delegate { OpenForPort(delegate(PortManager p) { return frmFilePlotsTM8.GetChildInstance(p.comm, false); }); });
            AddMenuItem(toolsToolStripMenuItem, "Test Mode 9 Plots", delegate { OpenForPort(delegate(PortManager p) { return new frmFilePlotsTM9(p.comm); }); });
            AddMenuItem(toolsToolStripMenuItem, "Offline Scoring Report", delegate { ShowPortWindow(new frmProcessQDR(), null); });
            AddMenuItem(toolsToolStripMenuItem, "CGT Tool", delegate { ShowPortWindow(frmFileConversion_CGTTool.GetChildInstance(), null); });

            // A null handler makes this item only a parent for the conversion entries below.
            ToolStripMenuItem conversions = AddMenuItem(toolsToolStripMenuItem, "File Conversion", null);
            AddMenuItem(conversions, "GP2 to GPS...", delegate { ConvertFile("GP2 logs (*.gp2)|*.gp2|All files (*.*)|*.*", ConvertGP2ToGPS); });
            AddMenuItem(conversions, "Binary to GPS/GP2...", delegate { ConvertFile("Binary logs (*.bin)|*.bin|All files (*.*)|*.*", ConvertBinToGPS); });
            AddMenuItem(conversions, "GPS to KML...", delegate { ConvertFile("GPS logs (*.gps)|*.gps|All files (*.*)|*.*", ConvertGPSToKML); });
            AddMenuItem(conversions, "GPS to Sensor Data...", delegate { ConvertFile("GPS logs (*.gps)|*.gps|All files (*.*)|*.*", ConvertGPSToSensorData); });
            AddMenuItem(conversions, "PAR to SEQ...", delegate { ConvertFile("PAR files (*.par)|*.par", ConvertParToSeq); });

            // Added hidden, so it takes no room in the status strip until a conversion or patch
            // shows it.
            _conversionProgress = new ToolStripProgressBar();
            _conversionProgress.Visible = false;
            statusStripMain.Items.Add(_conversionProgress);
        }

        /// <summary>
        /// Chooses a file and converts it on a worker thread; the status bar shows the progress.
        /// </summary>
        private void ConvertFile(string filter, Action<string, ProgressBar> conversion)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = filter;
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            string file = dlg.FileName;
            // Read here on the UI thread, so the worker gets the hosted control without touching
            // _conversionProgress itself.
            ProgressBar progress = _conversionProgress.ProgressBar;
            _conversionProgress.Value = 0;
            _conversionProgress.Visible = true;
            Thread worker = new Thread(delegate()
            {
                // A new thread does not take the UI thread's culture, so this makes number and
                // date formatting in the converters follow clsGlobal.MyCulture.
                Thread.CurrentThread.CurrentCulture = clsGlobal.MyCulture;
                string result;
                try
                {
                    conversion(file, progress);
                    result = "Converted " + file;
                }
                catch (Exception ex)
                {
                    // Any exception ends only this conversion: it is turned into the message text
                    // instead of escaping the thread.
                    result = "Conversion of " + file + " failed: " + ex.Message;
                }
                // Windows Forms controls may be touched only on the thread that made them, so
                // hiding the bar and showing the message are posted back to the UI thread.
                BeginInvoke(new Action(delegate
                {
                    _conversionProgress.Visible = false;
                    MessageBox.Show(this, result, "File Conversion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }));
            });
            // As a background thread, a running conversion does not keep the process alive after
            // the main window closes.
            worker.IsBackground = true;
            worker.Start();
        }

        private static string Beside(string file, string suffix)
        {
            // For example "D:\logs\run.gp2" with ".gps" gives "D:\logs\run.gps"; an existing file
            // of that name is overwritten by the StreamWriter that opens it.
            return Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + suffix);
        }

        /// <summary>
        /// Passed to the GP2 and binary converters as their callback; it always answers false.
        /// </summary>
        private static bool NotAborted()
        {
            return false;
        }

        private static void ConvertGP2ToGPS(string file, ProgressBar progress)
        {
            // Each conversion makes its own CommunicationManager rather than using a port's; the
            // converter receives it by ref.
            CommunicationManager comm = new CommunicationManager(false);
            // 69,1 and 7 lines are formatted by the receiver object SetupRxCtrl makes.
            comm.MessageProtocol = "OSP";
            comm.SetupRxCtrl();
            using (StreamReader reader = new StreamReader(file))
            using (StreamWriter gps = new StreamWriter(Beside(file, ".gps")))
            {
                // The input's length in bytes is handed over together with the progress bar.
                new GP2ToGPS().DoConversion(reader, gps, new FileInfo(file).Length, progress, ref comm, false, NotAborted);
            }
        }

        private static void ConvertBinToGPS(string file, ProgressBar progress)
        {
            CommunicationManager comm = new CommunicationManager(false);
            using (FileStream input = new FileStream(file, FileMode.Open, FileAccess.Read))
            using (StreamWriter gps = new StreamWriter(Beside(file, ".gps")))
            using (StreamWriter gp2 = new StreamWriter(Beside(file, ".gp2")))
            {
                // The using blocks close the input and both outputs even when the conversion
                // throws, before ConvertFile reports the failure.
                new BinToGPS_GP2().DoConversion(input, gps, gp2, progress, new FileInfo(file).Length, false, ref comm, NotAborted);
            }
        }

        private static void ConvertGPSToKML(string file, ProgressBar progress)
        {
            CommunicationManager comm = new CommunicationManager(false);
            new GPS2KMLConverter(comm, file).ConvertToKML(true, false, KMLColorShades.Shade1);
        }

        private static void ConvertGPSToSensorData(string file, ProgressBar progress)
        {
            using (StreamReader reader = new StreamReader(file))
            using (StreamWriter sensor32770 = new StreamWriter(Beside(file, "_sensor32770.csv")))
            using (StreamWriter sensor32769 = new StreamWriter(Beside(file, "_sensor32769.csv")))
            using (StreamWriter sensor32771 = new StreamWriter(Beside(file, "_sensor32771.csv")))
            using (StreamWriter sensor32772 = new StreamWriter(Beside(file, "_sensor32772.csv")))
            {
                // One CSV per sensor number is written beside the input; the writers are passed in
                // the order the converter's parameters take them, which is not numeric order.
                new GPS2SensorData().DoConversion(reader, new FileInfo(file).Length, progress, sensor32770, sensor32769, sensor32771, sensor32772);
            }
        }

        private static void ConvertParToSeq(string file, ProgressBar progress)
        {
            CommunicationManager comm = new CommunicationManager(false);
            // The converter gets only the input path, so where its output goes is decided inside
            // Par2SeqConverter.
            new Par2SeqConverter().DoConversion(ref comm, file, progress);
        }
    }
}
