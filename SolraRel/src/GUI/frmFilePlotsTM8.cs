/*
 * Records TM8 log files from open receivers for a set number of minutes and then charts them, or
 * charts one existing log the user picks; _autoFlag chooses the mode. In recording mode,
 * startButton_Click gathers the open communication managers into _mComList. writeTM8LogFiles then
 * opens one .gps writer per manager and sends each a fixed command string. A one-shot timer later
 * calls closeFiles and then plotData. Plotting reads each log through retrieveSamplesToPlot and
 * opens one frmCDFPlots window per file, while GetChildInstance and OnClosed keep a single
 * instance of the form alive.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using SolraRel.General;
using SolraRel.Communication;
using SolraRel.Analysis;

namespace SolraRel.GUI
{
    public partial class frmFilePlotsTM8 : Form
    {
        /// <summary>
        /// These values are plotOptCombox indices and follow the designer's item order: Jitter,
        /// Doppler, CNO, RTC, AGC.
        /// </summary>
        private const int JITTER = 0;
        private const int DOPPLER = 1;
        private const int CNO = 2;
        private const int RTC = 3;
        private const int AGC = 4;

        /// <summary>
        /// True selects recording mode (directory, duration, start/stop); false selects plotting a
        /// single chosen file. setVisible and plotData both branch on it.
        /// </summary>
        private bool _autoFlag;
        private CommunicationManager comm;
        public int WinTop, WinLeft, WinWidth, WinHeight;
        /// <summary>
        /// Holds the single form instance handed out by GetChildInstance; OnClosed resets it so the
        /// next call builds a new form.
        /// </summary>
        private static frmFilePlotsTM8 m_SChildform;
        /// <summary>
        /// Paths of the log files opened by the current recording run. In recording mode plotData
        /// walks this list instead of the text box.
        /// </summary>
        private List<string> _fNames = new List<string>();
        /// <summary>
        /// Managers that received a writer and the command string. closeFiles iterates this list to
        /// close their writers and send the closing string.
        /// </summary>
        private List<CommunicationManager> _mComList = new List<CommunicationManager>();
        /// <summary>
        /// One-shot timer that ends a recording run after the chosen number of minutes.
        /// </summary>
        private System.Timers.Timer _setMessageRateTimer = new System.Timers.Timer();

        public frmFilePlotsTM8(bool state)
        {
            InitializeComponent();
            this._autoFlag = state;
            MdiParent = clsGlobal.g_objfrmMDIMain;
        }

        public frmFilePlotsTM8(CommunicationManager parentComm, bool state)
        {
            InitializeComponent();
            comm = parentComm;
            _autoFlag = state;
            MdiParent = clsGlobal.g_objfrmMDIMain;
        }

        public CommunicationManager CommWindow
        {
            get { return comm; }
            // Setting the manager also retitles the form as the device name followed by ": TM8".
            set { comm = value; this.Text = comm.sourceDeviceName + ": TM8"; }
        }

        #region override event

        public delegate void updateParentEventHandler(string titleString);
        public delegate void UpdateWindowEventHandler(string titleString, int left, int top, int width, int height, bool state);
        public event UpdateWindowEventHandler UpdatePortManager;

        /// <summary>
        /// Clearing m_SChildform first lets GetChildInstance create a fresh form later. closeFiles
        /// runs only while the timer is still enabled, that is, while a recording run is in
        /// progress.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            m_SChildform = null;
            if (_setMessageRateTimer.Enabled)
                closeFiles();
            _mComList.Clear();
            _mComList = null;
            _fNames.Clear();
            _fNames = null;
            _setMessageRateTimer.Dispose();
        }

        #endregion

        #region windows event handlers

        private void frmFilePlotsTM8_Load(object sender, EventArgs e)
        {
            // Shows the mode-specific controls, then selects index 0 (Jitter) so a plot option is
            // selected from the start.
            setVisible();
            plotOptCombox.SelectedText = "Jitter";
            plotOptCombox.SelectedIndex = JITTER;
        }

        private void browserButton_Click(object sender, EventArgs e)
        {
            fileNameTxtBox.Text = openExistFile();
            if (fileNameTxtBox.Text == string.Empty)
            {
                MessageBox.Show("No file selected", "Error");
                return;
            }
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            // In recording mode this button asks for the output directory rather than a file, and
            // the chosen folder path is stored in the text box.
            fileNameTxtBox.Text = openDirectory();
            if (fileNameTxtBox.Text == string.Empty)
            {
                MessageBox.Show("No directory selected", "Error");
                return;
            }

            if (logDurNumericUpDown.Value <= 0)
            {
                MessageBox.Show("Duration should be larger than 0", "Error");
                return;
            }
            
            // Start and plot stay hidden while logging; closeFiles shows them again.
            startButton.Visible = false;
            plotButton.Visible = false;

            _fNames.Clear();
            _mComList.Clear();
            // When PerformOnAll is set, every port except the file-playback port whose device is
            // open is logged. Otherwise only this form's own manager is logged. If no device is
            // open, both lists stay empty and the timer still fires once.
            if (clsGlobal.PerformOnAll == true)
            {
                foreach (string key in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
                {
                    if (key == clsGlobal.FilePlayBackPortName)
                        continue;
                    PortManager portMan = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[key];
                    if (portMan != null && portMan.comm != null && portMan.comm.IsSourceDeviceOpen())
                    {
                        _mComList.Add(portMan.comm);
                    }
                }
            }
            else
            {
                if (comm != null && comm.IsSourceDeviceOpen())
                {
                    _mComList.Add(comm);
                }
            }
            // _mComList must be filled before this call so that the catch in writeTM8LogFiles can
            // close any writers it already opened.
            writeTM8LogFiles(fileNameTxtBox.Text);

            double durInterval = Convert.ToDouble(logDurNumericUpDown.Value.ToString());
            // Converts minutes to milliseconds, e.g. 5 minutes gives 5 × 60 × 1000 = 300000 ms.
            _setMessageRateTimer.Interval = durInterval * 60.0 * 1000.0;
            // Detaching before attaching keeps one handler even after repeated starts, so the
            // elapsed work runs only once per run.
            _setMessageRateTimer.Elapsed -= new System.Timers.ElapsedEventHandler(timerElapsed);
            _setMessageRateTimer.Elapsed += new System.Timers.ElapsedEventHandler(timerElapsed);
            _setMessageRateTimer.Enabled = true;
            // With AutoReset false the timer fires once and then turns itself off, which OnClosed
            // reads as "no run in progress".
            _setMessageRateTimer.AutoReset = false;
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            closeFiles();
        }

        private void plotButton_Click(object sender, EventArgs e)
        {
            if (fileNameTxtBox.Text == string.Empty)
            {
                MessageBox.Show("No directory or file  specified", "Error");
                return;
            }
            plotData();
        }

        #endregion


        #region public functions

        /// <summary>
        /// Returns the existing form if there is one, so the state argument only takes effect when
        /// a new form is created.
        /// </summary>
        public static frmFilePlotsTM8 GetChildInstance(bool state)
        {
            if (m_SChildform == null)
            {
                m_SChildform = new frmFilePlotsTM8(state);
            }
            return m_SChildform;
        }

        /// <summary>
        /// If an instance already exists, both parentComm and state are ignored and that instance
        /// is returned unchanged.
        /// </summary>
        public static frmFilePlotsTM8 GetChildInstance(CommunicationManager parentComm, bool state)
        {
            if (m_SChildform == null)
            {
                m_SChildform = new frmFilePlotsTM8(parentComm, state);
            }
            return m_SChildform;
        }

        #endregion
        #region private methods
        /// <summary>
        /// Produces one chart per file. In recording mode it charts each path in _fNames; otherwise
        /// it charts the single file in the text box. Files that are missing or fail to parse give
        /// null and are skipped.
        /// </summary>
        void plotData()
        {
            String tempStr = string.Empty;
            string filename = fileNameTxtBox.Text;
			int tempIdx = 0;

            Stats myStats;
            if (_autoFlag)
            {
                if (filename != string.Empty)
                {
                    foreach (string f in _fNames)
                    {
                        myStats = retrieveSamplesToPlot(f);
                        if (myStats != null)
                        {
							//Convert file path to file name
							tempIdx = f.LastIndexOf("\\");
                            // Strips the folder and the extension: for D:\logs\TM8LogT_COM3.gps
                            // the result is TM8LogT_COM3. Removing ".gps" leaves earlier positions
                            // unchanged, so tempIdx still applies.
                            tempStr = f.Replace(".gps", string.Empty).Substring(tempIdx + 1);
                            // The text after the last underscore is the device name, so COM3.gps
                            // becomes the chart header "COM3: TM8". A device name that itself
                            // contains an underscore keeps only its last part.
                            int index = f.LastIndexOf("_");
                            string subStr = f.Substring(index + 1);
                            plotDatatoCharts(myStats, tempStr, subStr.Replace(".gps", ": TM8"));
                        }
                    }
                }
            }
            else
            {
                if (filename != string.Empty)
                {
                    myStats = retrieveSamplesToPlot(filename);
                    if (myStats != null)
                    {
                        //Convert file path to file name
                        tempIdx = filename.LastIndexOf("\\");
                        // tempStr is still empty at this point, so this removes ".gps" just as the
                        // recording branch does.
                        tempStr = filename.Replace(".gps", tempStr).Substring(tempIdx + 1);
                        plotDatatoCharts(myStats, tempStr);
                    }
                }
            }
        }

        /// <summary>
        /// Chart for a single chosen file. The "CDF" in the new window's default caption is
        /// replaced by "TM8" plus the option, and the chart title holds both the option and the
        /// file name.
        /// </summary>
        void plotDatatoCharts(Stats myStats, string title)
        {
            string plotOption = getPlotOption();            
            frmCDFPlots newCDFChild = new frmCDFPlots();            
            string tmpStr = newCDFChild.Text.Replace("CDF", "TM8 " + plotOption);
            string yAxisTitle = "Data Points";
            int scaleFactor = getDataScale();
            newCDFChild.MdiParent = MdiParent;
            newCDFChild.Text = tmpStr;
            newCDFChild.Show();
            newCDFChild.PlotDataToChart(myStats, myStats.Samples, scaleFactor, string.Format("{0}\r\nFile: {1}",plotOption, title), plotOption, yAxisTitle, plotOption, Color.Blue);
        }

        /// <summary>
        /// Chart for a logged file. The caption uses the device header, and the title is only the
        /// file name.
        /// </summary>
        void plotDatatoCharts(Stats myStats, string title, string header)
        {
            string plotOption = getPlotOption();
            frmCDFPlots newCDFChild = new frmCDFPlots();
            string tmpStr = newCDFChild.Text.Replace("CDF", header + " " + plotOption);
            string yAxisTitle = "Data Points";
            int scaleFactor = getDataScale();
            newCDFChild.MdiParent = MdiParent;
            newCDFChild.Text = tmpStr;
            newCDFChild.Show();
            newCDFChild.PlotDataToChart(myStats, myStats.Samples, scaleFactor, title, plotOption, yAxisTitle, plotOption, Color.Blue);
        }

        /// <summary>
        /// Read log file and retrieve TM8 data to be plotted
        /// </summary>
        /// <param name="filename"></param>
        /// <return>myStats</return>
        Stats retrieveSamplesToPlot(string filename)
        {
            // Returns null when the file does not exist or reading fails. Otherwise it returns the
            // collected samples, possibly with none inserted.
            Stats myStats = new Stats();

            if (!File.Exists(filename))
            {
                myStats = null;
            }
            else
            {
                try
                {
                    using (StreamReader ioStream = new StreamReader(filename))
                    {
                    string line = string.Empty;
                    double tmp = 0.0;

                    //Plot option index is the column in log file where the data can be found
                    int dataIdx = getDataPosition();
                    while ((line = ioStream.ReadLine()) != null)
                    {
                        if (line == string.Empty)
                            continue;

                        string[] parts = line.Split(',');
                        // Only lines whose first two comma-separated fields are 63 and 8 are used.
                        // All other lines are ignored.
                        if (parts[0] == "63" && parts[1] == "8")
                        {
                            tmp = Convert.ToDouble(parts[dataIdx]);
                            //-9999 is a invalid number to skip
                            if (Math.Abs(tmp - (-9999.0)) > 1e-06)
                            {
                                myStats.InsertSample(tmp);
                            }
                        }
                    }
                    }
                }
                catch (Exception e)
                {
                    // Any read, split or parse error discards everything collected so far for this
                    // file, and the caller then skips it.
                    MessageBox.Show("Error Retrieved data: " + e.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    myStats.Dispose();
                    myStats = null;
                }
            }
            return myStats;
        }

        string getPlotOption()
        {
            String tempStr = string.Empty;

            if (plotOptCombox.Text.Contains("Jitter"))
            {
                // Only Jitter gets a unit suffix appended. The result is used for the caption, the
                // chart title and both axis labels.
                tempStr = string.Format("{0} (0.01 deg/sqr Hz)", plotOptCombox.Text);
            }
            else
            {
                tempStr = plotOptCombox.Text;
            }
            return tempStr;
        }

        int getDataPosition()
        {
            // The table is the identity, so the chosen columns are 4, 2, 3, 5 and 7 for Jitter,
            // Doppler, CNO, RTC and AGC.
            int[] indexTable = { 0, 1, 2, 3, 4, 5, 6, 7 };
            int opt = -1;
            int index = -1;

            // The selection is read through Invoke, so the read happens on the form's thread
            // whichever thread calls. On the form's own thread Invoke runs the delegate directly.
            Invoke(new EventHandler(delegate
            {
                opt = plotOptCombox.SelectedIndex;
            }));

            switch (opt)
            {
                case (JITTER):
                    index = indexTable[4];
                    break;
                case (DOPPLER):
                    index = indexTable[2];
                    break;
                case (CNO):
                    index = indexTable[3];
                    break;
                case (RTC):
                    index = indexTable[5];
                    break;
                case (AGC):
                    index = indexTable[7];
                    break;
            }
            // Stays -1 when no option is selected.
            return index;
        }

        /// <summary>
        /// Returns the scale factor passed to PlotDataToChart for each option, or -1 when nothing
        /// is selected.
        /// </summary>
        int getDataScale()
        {
            int selectedOpt = plotOptCombox.SelectedIndex;
            int dataScale = -1;

            switch (selectedOpt)
            {
                case JITTER:
                    dataScale = 4;
                    break;
                case DOPPLER:
                    dataScale = 9;
                    break;
                case CNO:
                    dataScale = 3;
                    break;
                case RTC:
                    dataScale = 4;
                    break;
                case AGC:
                    dataScale = 1;
                    break;
                default:
                    break;
            }
            return dataScale;
        }

        void setVisible()
        {
            if (_autoFlag == true)
            {
                logDurLabel.Visible = true;
                logDurNumericUpDown.Visible = true;
                durUnitLabel.Visible = true;

                startButton.Visible = true;
                stopButton.Visible = true;
                plotButton.Visible = false;
                browserButton.Visible = false;
            }
            else
            {
                logDurLabel.Visible = false;
                logDurNumericUpDown.Visible = false;
                durUnitLabel.Visible = false;

                startButton.Visible = false;
                stopButton.Visible = false;
                plotButton.Visible = true;
                browserButton.Visible = true;
            }
        }

        /// <summary>
        /// Runs on a timer thread, not the form's thread. closeFiles marshals its own control
        /// updates, and plotData is invoked on the form's thread because it reads controls and
        /// creates child windows.
        /// </summary>
        void timerElapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            closeFiles();
            Invoke(new System.EventHandler(delegate
            {
                plotData();
            }));
        }

        /// <summary>
        /// Returns an empty string when the dialog is cancelled, which the caller reports as no
        /// file selected.
        /// </summary>
        string openExistFile()
        {
            string fileName = string.Empty;

            OpenFileDialog myOpenFileDialog = new OpenFileDialog();
            myOpenFileDialog.DefaultExt = "gps";
            myOpenFileDialog.Filter = "gps files (*.gps)|*.gps|All files (*.*)|*.*";
            DialogResult result = myOpenFileDialog.ShowDialog();
            if (result != DialogResult.OK)
                return fileName;

            fileName = myOpenFileDialog.FileName;
            return fileName;
        }

        /// <summary>
        /// Returns an empty string on cancel, which stops startButton_Click before anything is
        /// opened.
        /// </summary>
        string openDirectory()
        {
            FolderBrowserDialog fDialog = new FolderBrowserDialog();
            string specifiedPath = string.Empty;

            if (fDialog.ShowDialog() != DialogResult.OK)
                return specifiedPath;

            specifiedPath = fDialog.SelectedPath;
            return specifiedPath;
        }

        void writeTM8LogFiles(string path)
        {
            string filename = string.Empty;
            try
            {
                string strInit = "A0A2 0008 96 1E58 0001 0000 00 010D B0B3";

                //Set Start of TM8
                string strtmp = string.Format("{0:MMddyyyy_hhmmsstt}", DateTime.Now);
                if (clsGlobal.PerformOnAll == true)
                {
                    foreach (string key in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
                    {
                        if (key == clsGlobal.FilePlayBackPortName)
                            continue;

                        PortManager portMan = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[key];
                        if (portMan != null && portMan.comm != null && portMan.comm.IsSourceDeviceOpen())
                        {
                            // The file name joins the folder, "TM8Log", the timestamp, an
                            // underscore and the device name; plotData later splits on that last
                            // underscore.
                            filename = path + "\\TM8Log" + strtmp + "_" + portMan.comm.sourceDeviceName + ".gps";
                            // The writer is stored on the manager itself, and closeFiles later
                            // closes it and clears the field.
                            portMan.comm.fWriterTM8 = new StreamWriter(filename);
                            portMan.comm.WriteData(strInit);
                            _fNames.Add(filename);
                        }
                    }
                }
                else
                {
                    if (comm != null && comm.IsSourceDeviceOpen())
                    {
                        filename = path + "\\TM8Log" + strtmp + "_" + comm.sourceDeviceName + ".gps";
                        comm.fWriterTM8 = new StreamWriter(filename);
                        comm.WriteData(strInit);
                        _fNames.Add(filename);
                    }
                }
            }
            catch (Exception e)
            {
                // If opening a writer or sending fails, every manager in _mComList is closed out.
                // Files opened before the failure stay in _fNames.
                closeFiles();
                MessageBox.Show("Encountered Errors:\n" + e, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        void closeFiles()
        {
            // Sent to each listed manager even if it has no writer, after that manager's file is
            // closed.
            string strInit = "A0A2 0008 96 0000 0000 0000 00 0096 B0B3";

            // The loop variable hides the comm field, so only managers collected for this run are
            // touched.
            foreach (CommunicationManager comm in _mComList)
            {
                if (comm.fWriterTM8 != null)
                {
                    comm.fWriterTM8.Close();
                    comm.fWriterTM8 = null;
                }
                comm.WriteData(strInit);
            }

            // Stop also covers a manual Stop click made before the timer fires, so a stopped run
            // does not plot later.
            _setMessageRateTimer.Stop();

            // Invoke puts the button changes on the form's thread, because this method is also
            // reached from the timer thread.
            this.Invoke(new System.EventHandler(delegate
            {
                plotButton.Visible = true;
                startButton.Visible = true;
            }));
        }

        #endregion
    }
}
