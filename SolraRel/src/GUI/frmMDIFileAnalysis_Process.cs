/*
 * Lists the .gps logs of a chosen folder, splits ticked logs into per-message text files and CSV
 * tables on a worker thread, and hands up to two ready logs to the plotting code.
 * updatefileDataGridView fills the grid from each log's _Summary.txt, and button_ProcessFile_Click
 * snapshots the ticked names, their grid rows and the reference settings before starting
 * processFile. createTextAndCSVFiles routes lines by message prefix, then runs one
 * processFiletoCSV method per message type, each decoding through a getMsg...FromHash method into
 * the shared PlotClass. Worker and UI thread share _abort and _processStatus, and every UI change
 * from the worker goes through a BeginInvoke helper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using System.IO;
//My Classes
using SolraRel.General;
using SolraRel.Utilities;
using SolraRel.MessageHandling;
using SolraRel.Analysis;
using SolraRel.Reporting;
using SolraRel.Data;
using SolraRel.Configuration;

namespace SolraRel.GUI
{
    /// <summary>
    /// Callers reach the form through GetChildInstance. OnClosed clears that instance, so the next
    /// call builds a fresh form that reloads its folder history and reference locations.
    /// </summary>
    public class frmMDIFileAnalysis_Process : System.Windows.Forms.Form
    {
        internal delegate void updateParentEventHandler(string str1, string str2);

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Instance handed out by GetChildInstance. It is null until the first call and is set back
        /// to null in OnClosed.
        /// </summary>
        private static frmMDIFileAnalysis_Process m_SChildform; //Singletone Child Form

        /// <summary>
        /// Prompt shown when USER_DEFINED is picked in the reference location list. It is created
        /// once per form, so every pick reuses the same dialog object.
        /// </summary>
        private CommonClassLibrary.frmCommonSimpleInput inputForm = new CommonClassLibrary.frmCommonSimpleInput("Enter Location Name:");
        /// <summary>
        /// Reference location store read from ReferenceLocation.xml. It supplies the names for the
        /// location list and the lat/lon/alt of a chosen name, and it saves a new default through
        /// SetDefaultReferencePosition. The constructor builds it, and
        /// updateDefautlReferenceLocationComboBox builds it again on Load.
        /// </summary>
        SolraRel.Reporting.NavigationAnalysisData nav_data;
        /// <summary>
        /// Reads and writes the PlotFolder keys Folder1 to Folder7 in GUI_value_init.xml under the
        /// installed directory. loadFolderInfo reads them on Load and saveNExit writes them on
        /// close.
        /// </summary>
        private Ini_GUI _plotGUI = new Ini_GUI(ConfigurationManager.AppSettings["InstalledDirectory"] + "\\Config\\GUI_value_init.xml");
        /// <summary>
        /// Recent folders as one string, each entry followed by a comma, oldest first and newest
        /// last, with at most seven entries. updateFolderInfo keeps that order and that cap, and
        /// saveNExit maps entry k to key Folder(k+1).
        /// </summary>
        private StringBuilder _folderBuilder = new StringBuilder();

        /// <summary>
        /// True from the start of a run until processFile leaves its loop or the user aborts. The
        /// Abort button acts only while it is set, and the Process button refuses to start while it
        /// is set.
        /// </summary>
        private bool _processStatus;
        /// <summary>
        /// Set on the UI thread by Abort, Exit and close, and polled by the worker between files
        /// and between input lines. A run therefore stops at its next check, not at once.
        /// </summary>
        private bool _abort;
        /// <summary>
        /// PlotClass of the file being processed. processFile makes a new one for every file, and
        /// its path fields name each intermediate text and CSV file that the conversion methods
        /// open.
        /// </summary>
        private PlotClass _plotting1;

        /// <summary>
        /// Folder copied from the directory box when a run starts. The worker keeps using this copy
        /// even if the user changes the box during the run.
        /// </summary>
        private string _dir = string.Empty;
        /// <summary>
        /// Number of entries in _folderBuilder. loadFolderInfo counts the folders found, and
        /// updateFolderInfo uses the count to trim the list to seven.
        /// </summary>
        private int _num_folders;
        /// <summary>
        /// Maps each ticked log to its grid row. It is sized to the grid before each run.
        /// </summary>
        private int[] _rowNumberProcess = new int[50];

        /// <summary>
        /// Managed id of the last worker thread, stored just before it starts.
        /// </summary>
        private int processThreadID;
        /// <summary>
        /// Last worker thread. button_ProcessFile_Click also checks whether it is alive, because an
        /// abort clears _processStatus while the thread may still be finishing its current step.
        /// </summary>
        private System.Threading.Thread _processThread;
        /// <summary>
        /// Names of the ticked files in grid order. Entry i pairs with _rowNumberProcess[i].
        /// </summary>
        private string[] _arr_filenames;
        /// <summary>
        /// Settings copied from the controls on the UI thread by updateTestParams before the worker
        /// starts. The worker and the decode methods use it for position errors, the summary file
        /// and the reference-file reports.
        /// </summary>
        private testParams _testParameters = new testParams();

        /// <summary>
        /// Tracked-satellite counts for one 67,16 group, one counter per constellation.
        /// getMsg6716DataFromHash_SVInTrackmsgH builds them up and copies them into the 6701
        /// navigation data only when the group's last message arrives.
        /// </summary>
        private int _numSvs_inTrack_GPS;
        private int _numSvs_inTrack_Glonass;
        private int _numSvs_inTrack_Sbas;
        private int _numSvs_inTrack_BDS;
        private int _numSvs_inTrack_GAL;

        private System.Windows.Forms.Button button_Browse;
        private System.Windows.Forms.Label autoTestFilePathLabel;
        private System.Windows.Forms.DataGridView dataGridView_Files;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectfile;
        private System.Windows.Forms.DataGridViewTextBoxColumn filename;
        private System.Windows.Forms.DataGridViewTextBoxColumn isreset;

        private System.Windows.Forms.DataGridViewTextBoxColumn ref_location_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn refinfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn numofbytes;
        private System.Windows.Forms.DataGridViewTextBoxColumn collectedusing;
        private System.Windows.Forms.DataGridViewTextBoxColumn readytoplot;
        private System.Windows.Forms.DataGridViewTextBoxColumn swVersion;

        private System.Windows.Forms.Button button_plotfile;
        private System.Windows.Forms.Button button_Refresh;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button button_ProcessFile;
        private System.Windows.Forms.DataGridViewCheckBoxColumn NavOverlay;
        private System.Windows.Forms.GroupBox groupBox_RefFile;
        private System.Windows.Forms.NumericUpDown numericUpDown_utcOffset;
        private System.Windows.Forms.Label utcLable;
        private System.Windows.Forms.NumericUpDown numericBox_endTow;
        private System.Windows.Forms.NumericUpDown numericBox_startTow;
        private System.Windows.Forms.Label endTOWLabel;
        private System.Windows.Forms.Label startTOWLabel;
        private System.Windows.Forms.Button button_RefFileBrowser;
        private System.Windows.Forms.TextBox textBox_RefFilePath;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.ComboBox comboBox_RefFileType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioBtn_DynamicLoc;
        private System.Windows.Forms.RadioButton radioBtn_StaticLoc;
        private System.Windows.Forms.GroupBox groupBox_RefLoc;
        private System.Windows.Forms.Button button_SetAsDefault;
        private System.Windows.Forms.TextBox textBox_RefLat;
        private System.Windows.Forms.Label frmLSMReportRefLatitudeLabel;
        private System.Windows.Forms.TextBox textBox_RefLon;
        private System.Windows.Forms.Label frmLSMReportLongitudeLabel;
        private System.Windows.Forms.TextBox textBox_RefAlt;
        private System.Windows.Forms.Label frmLSMReportRefAltitudeLabel;
        private System.Windows.Forms.ComboBox comboBox_RefLocation;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button_exit;
        private Label label_status;
        private Button button_Abort;
        private GroupBox groupBox3;
        private RadioButton radioButton_Continuous;
        private RadioButton radioButton_Reset;
        private ComboBox comboBox_Directory;

        /// <summary>
        /// Builds the controls, then loads the reference store. Folder history and the reference
        /// list are filled later, in the Load handler.
        /// </summary>
        public frmMDIFileAnalysis_Process()
        {
            InitializeComponent();
            nav_data = new SolraRel.Reporting.NavigationAnalysisData(ConfigurationManager.AppSettings["InstalledDirectory"] + "\\Protocols\\ReferenceLocation.xml");
        }

        /// <summary>
        /// Values read back from a _Summary.txt by readSummaryFile. A key missing from the file
        /// keeps the default given here; for example, a file without RESET_CHECKED shows NO in the
        /// grid.
        /// </summary>
        public class AnalysisSummary
        {
            public string SolraRel_Version = string.Empty;
            public string swVersion = string.Empty;
            public string isReset = "NO";
            public string RefLocationType = "STATIC";
            public string refLocation = "Default";
            public double refLat = 0;
            public double refLon = 0;
            public double refAlt = 0;
            public string refFileType = "IMU";
            public string refFilePath = string.Empty;
            public double start_tow = 0;
            public double end_tow = 0;
            public double utc_offset = 0;

            public uint numOfMsg41 = 0;
            public uint numOfMsg6701 = 0;
            public uint numOfMsg6716 = 0;
            public uint numOfMsg4 = 0;
            public uint numOfMsg69 = 0;
            public uint numOfMsg2 = 0;
            public double numOfBytes = 0;
            public AnalysisSummary()
            { }
        }

        /// <summary>
        /// Settings for one run. A field that updateTestParams could not reach keeps its previous
        /// value, which is the default given here if no earlier run set it.
        /// </summary>
        public class testParams
        {
            public string isReset = "NO";
            public string RefLocationType = "STATIC";
            public string refLocation = "Default";
            public double refLat = 0;
            public double refLon = 0;
            public double refAlt = 0;
            public string refFileType = "IMU";
            public string refFilePath = string.Empty;
            public double start_tow = 0;
            public double end_tow = 0;
            public double utc_offset = 0;
            public testParams()
            { }
        }

        /// <summary>
        /// Names the two reference file kinds. The worker switches on the combo text, 'IMU' or
        /// 'Spirent Truth', not on this enum.
        /// </summary>
        public enum RefFileType
        {
            IMU = 0,
            SPIRENT_TRUTH = 1,
        }

        public enum RefLocType
        {
            STATIC = 0,
            DYNAMIC = 1,
            NONE = 2,
        }

        /// <summary>
        /// Parses the key=value lines of the summary that sits next to a .gps log (run1.gps gives
        /// run1_Summary.txt) into summaryInfo. It returns false when the file is missing or any
        /// line fails. A value that cannot be converted, or a matched key without '=', throws. The
        /// exception is shown in a message box and summaryInfo is left partly filled.
        /// </summary>
        private bool readSummaryFile(string filepath, ref AnalysisSummary summaryInfo)
        {
            string fileSummaryPath = filepath.Replace(".gps", "_Summary.txt");

            if (!File.Exists(fileSummaryPath))
            {   // Summary file doesn't exist
                return false;
            }

            StreamReader m_sr = new StreamReader(fileSummaryPath);
            if (m_sr == null)
            {
                return false;
            }

            string oneLine = string.Empty;
            try
            {
                oneLine = m_sr.ReadLine();
                string[] lineInfo = new string[2];

                // Each line is split at '=', and only the text between the first and second '=' is
                // kept as the value. Lines whose key matches no branch, such as NUM_OF_PWR_MEAS,
                // are skipped.
                while (oneLine != null) //no reset line anymore
                {
                    lineInfo = oneLine.Split('=');
                    // Keys are matched by prefix, so the order of the branches matters.
                    // NUM_OF_MSG41 is tested before NUM_OF_MSG4, and REF_LOCATION_TYPE before
                    // REF_LOCATION, because the longer key also starts with the shorter one. A new
                    // key that is a prefix of another must be tested after it.
                    if (oneLine.StartsWith("SolraRel_VERSION"))
                    {
                        summaryInfo.SolraRel_Version = lineInfo[1];
                    }

                    else if (oneLine.StartsWith("SOFTWARE_VERSION"))
                    {
                        summaryInfo.swVersion = lineInfo[1];
                    }
                    else if (oneLine.StartsWith("RESET_CHECKED"))
                    {
                        summaryInfo.isReset = lineInfo[1];
                    }
                    else if (oneLine.StartsWith("NUM_OF_MSG41"))
                    {
                        summaryInfo.numOfMsg41 = Convert.ToUInt32(lineInfo[1]);
                    }
                    else if (oneLine.StartsWith("NUM_OF_MSG6701"))
                    {
                        summaryInfo.numOfMsg6701 = Convert.ToUInt32(lineInfo[1]);
                    }
                    else if (oneLine.StartsWith("NUM_OF_MSG6716"))
                    {
                        summaryInfo.numOfMsg6716 = Convert.ToUInt32(lineInfo[1]);
                    }
                    else if (oneLine.StartsWith("NUM_OF_MSG4"))
                    {
                        summaryInfo.numOfMsg4 = Convert.ToUInt32(lineInfo[1]);
                    }
                    else if (oneLine.StartsWith("NUM_OF_MSG69"))
                    {
                        summaryInfo.numOfMsg69 = Convert.ToUInt32(lineInfo[1]);
                    }
                    else if (oneLine.StartsWith("NUM_OF_MSG2"))
                    {
                        summaryInfo.numOfMsg2 = Convert.ToUInt32(lineInfo[1]);
                    }
                    else if (oneLine.StartsWith("REF_LOCATION_TYPE"))
                    {
                        summaryInfo.RefLocationType = lineInfo[1];
                    }
                    else if (oneLine.StartsWith("REF_LOCATION"))
                    {
                        summaryInfo.refLocation = lineInfo[1];
                    }
                    else if (oneLine.StartsWith("REF_LAT"))
                    {
                        summaryInfo.refLat = Convert.ToDouble(lineInfo[1]);
                    }
                    else if (oneLine.StartsWith("REF_LONG"))
                    {
                        summaryInfo.refLon = Convert.ToDouble(lineInfo[1]);
                    }
                    else if (oneLine.StartsWith("REF_ALT"))
                    {
                        summaryInfo.refAlt = Convert.ToDouble(lineInfo[1]);
                    }
                    else if (oneLine.StartsWith("REF_FILE_TYPE"))
                    {
                        summaryInfo.refFileType = lineInfo[1];
                    }
                    else if (oneLine.StartsWith("REF_FILE_PATH"))
                    {
                        summaryInfo.refFilePath = lineInfo[1];
                    }
                    else if (oneLine.StartsWith("START_TOW"))
                    {
                        summaryInfo.start_tow = Convert.ToDouble(lineInfo[1]);
                    }
                    else if (oneLine.StartsWith("END_TOW"))
                    {
                        summaryInfo.end_tow = Convert.ToDouble(lineInfo[1]);
                    }
                    else if (oneLine.StartsWith("UTC_OFFSET"))
                    {
                        summaryInfo.utc_offset = Convert.ToDouble(lineInfo[1]);
                    }
                    oneLine = m_sr.ReadLine();
                } //(oneLine != null)

                if (m_sr != null)
                { m_sr.Close(); }

                return true;
            }
            catch (Exception e)
            {
                if (m_sr != null)
                    m_sr.Close();
                MessageBox.Show("Exception reading Summary File: " + e.Message, "ERROR");
                return false;
            }

        }

        /// <summary>
        /// Lets the user pick a folder, puts it in the directory box and rebuilds the grid. Cancel
        /// leaves both unchanged. The folder joins the recent list only when Plot File is pressed.
        /// </summary>
        private void button_Browse_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog openDirDlg = new FolderBrowserDialog();

            if (openDirDlg.ShowDialog() != DialogResult.OK)
                return;

            string folder = openDirDlg.SelectedPath;
            comboBox_Directory.Text = folder;

            // updatefileDataGridView only adds rows while the grid has fewer rows than files, and
            // it writes row i for file i. The grid must be emptied first, or rows left from
            // another folder would keep their old values.
            dataGridView_Files.Rows.Clear();
            updatefileDataGridView(folder);
        }

        /// <summary>
        /// Fills one grid row per .gps file in dir, in the order GetFiles returns them. A missing
        /// folder, or one with no .gps files, leaves the grid as it is.
        /// </summary>
        private void updatefileDataGridView(string dir)
        {
            if (!System.IO.Directory.Exists(dir))
                return;
            DirectoryInfo dirInfo = new DirectoryInfo(dir);
            FileInfo[] gpsFiles = dirInfo.GetFiles("*.gps");

            int total_size = gpsFiles.Length;

            if (total_size == 0)
                return;

            double[] fileSize = new double[total_size];

            for (int i = 0; i < total_size; i++)
            {
                //Create dataGridView row for every file present in the directory
                if (dataGridView_Files.RowCount < total_size)
                {
                    // Setting the height on the row template gives each added row a height of 20
                    // pixels.
                    DataGridViewRow rowTemplate = dataGridView_Files.RowTemplate;
                    rowTemplate.Height = 20;
                    dataGridView_Files.Rows.Add();
                }

                try
                {
                    string tempInfo = string.Empty;
                    fileSize[i] = gpsFiles[i].Length;

                    AnalysisSummary summaryInfo = new AnalysisSummary();
                    bool isSummaryFileRead = readSummaryFile(gpsFiles[i].FullName, ref summaryInfo);

                    // Without a readable summary, only the name and size are shown, and the file
                    // is marked not ready even if CSV files exist beside it.
                    if (!isSummaryFileRead)
                    {
                        dataGridView_Files["filename", i].Value = gpsFiles[i].Name;
                        dataGridView_Files["numofbytes", i].Value = fileSize[i].ToString();
                        dataGridView_Files["readytoplot", i].Value = "NO";
                    }
                    else
                    {
                        dataGridView_Files["filename", i].Value = gpsFiles[i].Name;
                        dataGridView_Files["isreset", i].Value = summaryInfo.isReset;
                        dataGridView_Files["ref_location_type", i].Value = summaryInfo.RefLocationType;
                        // The reference column shows coordinates for a static run and the
                        // reference file for a dynamic one. Any other type leaves the cell empty.
                        // F6 prints six decimals, so 37.4 shows as 37.400000.
                        if (summaryInfo.RefLocationType == "STATIC")
                        {
                            tempInfo = string.Format("Lat:{0:F6}, Lon:{1:F6}, Alt:{2:F6}", summaryInfo.refLat, summaryInfo.refLon, summaryInfo.refAlt);
                            dataGridView_Files["refinfo", i].Value = tempInfo;
                        }
                        else if (summaryInfo.RefLocationType == "DYNAMIC")
                        {
                            tempInfo = string.Format("{0} file: {1}", summaryInfo.refFileType, summaryInfo.refFilePath);
                            dataGridView_Files["refinfo", i].Value = tempInfo;
                        }
                        dataGridView_Files["numofbytes", i].Value = fileSize[i].ToString();
                        dataGridView_Files["swVersion", i].Value = summaryInfo.swVersion;
                        dataGridView_Files["collectedusing", i].Value = summaryInfo.SolraRel_Version;
                        dataGridView_Files["readytoplot", i].Value = isFileReadyToPlot(gpsFiles[i].FullName) ? "YES" : "NO";
                    }


                    // Both check boxes start as CheckState.Unchecked. The Plot and Process
                    // handlers test Value.Equals(true), which only a box the user has ticked
                    // satisfies, so an untouched row counts as not selected.
                    dataGridView_Files["selectfile", i].Value = CheckState.Unchecked;
                    dataGridView_Files["NavOverlay", i].Value = CheckState.Unchecked;

                }
                catch (Exception err)
                {
                    // An error on one file is reported, and the loop goes on with the next file.
                    MessageBox.Show("Exception in updating dataGridView : " + err.Message, "ERROR");
                }
            }
        }

        /// <summary>
        /// Refreshes one row on the worker thread after its file was processed. Every cell write
        /// goes through setDataGridViewRow so that it runs on the UI thread. The name and byte
        /// count are not rewritten, and a missing summary leaves the row unchanged.
        /// </summary>
        private void updatefileDataGridView_inProcess(string filePath, int idxRow)
        {
            if (!File.Exists(filePath))
                return;

            FileInfo fileInfo = new FileInfo(filePath);
            long fileSize = fileInfo.Length;
            try
            {
                string tempInfo = string.Empty;
                AnalysisSummary summaryInfo = new AnalysisSummary();
                bool isSummaryFileRead = readSummaryFile(filePath, ref summaryInfo);
                if (isSummaryFileRead)
                {
                    setDataGridViewRow(dataGridView_Files, "isreset", idxRow, summaryInfo.isReset);
                    setDataGridViewRow(dataGridView_Files, "ref_location_type", idxRow, summaryInfo.RefLocationType);
                    if (summaryInfo.RefLocationType == "STATIC")
                    {
                        tempInfo = string.Format("Lat:{0:F6}, Lon:{1:F6}, Alt:{2:F6}", summaryInfo.refLat, summaryInfo.refLon, summaryInfo.refAlt);
                        setDataGridViewRow(dataGridView_Files, "refinfo", idxRow, tempInfo);
                    }
                    else if (summaryInfo.RefLocationType == "DYNAMIC")
                    {
                        tempInfo = string.Format("{0} file: {1}", summaryInfo.refFileType, summaryInfo.refFilePath);
                        setDataGridViewRow(dataGridView_Files, "refinfo", idxRow, tempInfo);
                    }
                    setDataGridViewRow(dataGridView_Files, "swVersion", idxRow, summaryInfo.swVersion);
                    setDataGridViewRow(dataGridView_Files, "collectedusing", idxRow, summaryInfo.SolraRel_Version);
                    setDataGridViewRow(dataGridView_Files, "readytoplot", idxRow, isFileReadyToPlot(fileInfo.FullName) ? "YES" : "NO");
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Exception in updating dataGridView : " + err.Message, "ERROR");
            }

        }

        /// <summary>
        /// Queues the cell write on the grid's UI thread and returns at once. Writes queued from
        /// the same thread run in the order they were queued. idxRow must still be a valid row when
        /// the queued write runs.
        /// </summary>
        private void setDataGridViewRow(DataGridView mydataGridView, string colName, int idxRow, string content)
        {
            mydataGridView.BeginInvoke(new EventHandler(delegate
            {
                mydataGridView[colName, idxRow].Value = content;
            }));
        }

        /// <summary>
        /// Gives true when at least one of the 69, 41 or 67_01 text files exists and at least one
        /// of the 69, 41 or 67_01 CSV files exists. The two need not belong to the same message, so
        /// a _41.txt with a _69.csv also counts as ready. A missing .gps file shows a message and
        /// gives false.
        /// </summary>
        private bool isFileReadyToPlot(string filePath)
        {
            try
            {
                if (!File.Exists(filePath))
                {
                    MessageBox.Show("File does not exist", "Error");
                    return false;
                }

                string summary_filePath = filePath.Replace(".gps", "_Summary.txt");
                string version_FilePath = filePath.Replace(".gps", "_Version.txt");

                string filePath_69 = filePath.Replace(".gps", "_69.txt");
                string filePath_41 = filePath.Replace(".gps", "_41.txt");
                string filePath_4 = filePath.Replace(".gps", "_4.txt");
                string filePath_2 = filePath.Replace(".gps", "_2.txt");
                string filePath_6701 = filePath.Replace(".gps", "_67_01.txt");
                string filePath_6716 = filePath.Replace(".gps", "_67_16.txt");

                string filePath_csv_41 = filePath.Replace(".gps", "_41.csv");
                string filePath_csv_6701 = filePath.Replace(".gps", "_67_01.csv");
                string filePath_csv_69 = filePath.Replace(".gps", "_69.csv");
                string filePath_csv_2 = filePath.Replace(".gps", "_2.csv");
                string filePath_csv_6701_multifixes = filePath.Replace(".gps", "_67_01_multifixes.csv");
                string filePath_csv_p2L = filePath.Replace(".gps", "_PointToLineAnalysis.csv");
                string filePath_csv_p2P = filePath.Replace(".gps", "_PointToPointAccuracy.csv");

                //check to make sure all intermediate files exists before plotting
                if ((File.Exists(filePath_69) || File.Exists(filePath_41) || File.Exists(filePath_6701)))
                {
                    if ((File.Exists(filePath_csv_69) || File.Exists(filePath_csv_41) || File.Exists(filePath_csv_6701)))
                    {
                        return true;
                    }

                }
                return false;

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "ERROR");
                return false;
            }
        }


        /// <summary>
        /// Records the folder in the directory box as the newest entry of the recent list. A folder
        /// that no longer exists is ignored.
        /// </summary>
        private void updateFolderInfo()
        {
            string folder = comboBox_Directory.Text;

            if (!System.IO.Directory.Exists(folder))
                return;

            string currentFolders = _folderBuilder.ToString();
            // A folder already in the list is moved to the end. For example, with 'A,B,C,' and
            // folder B, 'B,' is cut out and appended, giving 'A,C,B,'. The count does not change.
            if (currentFolders.Contains(folder))
            {
                int idx = currentFolders.IndexOf(folder);
                currentFolders = currentFolders.Remove(idx, (folder.Length + 1));//the 1 covers the , character in currentFolders
                currentFolders = currentFolders + folder + ",";

                _folderBuilder.Remove(0, _folderBuilder.Length);
                _folderBuilder.Append(currentFolders);
                return;
            }

            // A new folder is appended. When that makes eight entries, the first (oldest) entry,
            // up to and including its comma, is dropped, so the list stays at seven to match keys
            // Folder1 to Folder7.
            _folderBuilder = _folderBuilder.Append(folder + ",");

            _num_folders++;
            if (_num_folders > 7)
            {
                int idx = _folderBuilder.ToString().IndexOf(',');
                _folderBuilder = _folderBuilder.Remove(0, idx + 1);
                _num_folders--;
            }
        }


        /// <summary>
        /// Checks the ticked rows and hands the chosen log paths to the plotting code through
        /// clsGlobal, then closes the form. Every early exit except the two-file overlay check sets
        /// ContinueForPloting to false first.
        /// </summary>
        private void button_plotfile_Click(object sender, System.EventArgs e)
        {
            // The folder is recorded in the recent list before any check, so it is saved even when
            // plotting is refused.
            updateFolderInfo();

            string empty = string.Empty;
            string fileList = empty;
            string onSelectedFileList = empty;
            int i;

            for (i = 0; i < this.dataGridView_Files.RowCount; i++)
            {
                // Only rows whose Select, Nav Overlay and Ready cells all hold a value are
                // examined. A ticked row that is not ready stops the whole request at once, even
                // if ready rows were already collected.
                if (dataGridView_Files["selectfile", i].Value != null && dataGridView_Files["NavOverlay", i].Value != null && dataGridView_Files["readytoplot", i].Value != null)
                {
                    if (dataGridView_Files["selectfile", i].Value.Equals(true) && dataGridView_Files["readytoplot", i].Value.ToString() == "YES")
                    {
                        // fileList and onSelectedFileList grow in step, one entry per accepted
                        // row, so entry k of each refers to the same file.
                        fileList = fileList + dataGridView_Files["filename", i].Value + ",";
                        if (dataGridView_Files["NavOverlay", i].Value.Equals(true))
                        {
                            onSelectedFileList = onSelectedFileList + "YES,";//indicate nav Overlay for the checked file
                        }
                        else
                        {
                            onSelectedFileList = onSelectedFileList + "NO,";
                        }
                    }
                    else if (dataGridView_Files["selectfile", i].Value.Equals(true) && dataGridView_Files["readytoplot", i].Value.ToString() == "NO")
                    {
                        MessageBox.Show("Cannot plot --" + dataGridView_Files["filename", i].Value.ToString() + " ready to plot status is NO\n" +
                            "Please check if any of the selected files has not been processed or either of the messages 67, 41 and 69 are present", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        clsGlobal.ContinueForPloting = false;
                        return;
                    }
                }
            }
            fileList = fileList.TrimEnd(',');
            onSelectedFileList = onSelectedFileList.TrimEnd(',');
            if (fileList == empty)
            {
                MessageBox.Show("No file selected", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                clsGlobal.ContinueForPloting = false;
                return;
            }
            string[] filesList = fileList.Split(',');
            int file_num = filesList.Length;
            // At most two files are allowed: one alone, or a primary plus an overlay.
            if (file_num > 2)
            {
                MessageBox.Show("Max number of files selected couldn't be > 2", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsGlobal.ContinueForPloting = false;
                return;
            }
            //>> add File1forplotting as primary file if it file_num=1
            //>> add File1forplotting as primary and File2forplotting as secondary file (plot-on-top)
            string file1ForPlotting = string.Empty;
            string file2ForPlotting = string.Empty;
            string dir = comboBox_Directory.Text;

            // A single file is always the primary, whatever its Nav Overlay box says, and the
            // secondary path is cleared.
            if (file_num == 1)
            {
                file1ForPlotting = dir + "\\" + filesList[0];
                clsGlobal.File1forPloting = file1ForPlotting;
                clsGlobal.File2forPloting = string.Empty;
            }
            else if (file_num == 2)
            {
                // With two files, exactly one must have Nav Overlay ticked. The unticked file
                // becomes File1 (primary) and the ticked one File2. For example, if A is ticked as
                // overlay and B is not, then File1 = B and File2 = A.
                string[] onSelectedFlagList = onSelectedFileList.Split(',');

                if (onSelectedFlagList[0] == onSelectedFlagList[1])
                {
                    MessageBox.Show("Must have one primary file and one secondary file.\nPlease check Nav Overlay for any one file to select it as secondary file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (onSelectedFlagList[0] == "NO")
                {
                    file1ForPlotting = dir + "\\" + filesList[0];
                    file2ForPlotting = dir + "\\" + filesList[1];
                }
                else
                {
                    file1ForPlotting = dir + "\\" + filesList[1];
                    file2ForPlotting = dir + "\\" + filesList[0];
                }
                clsGlobal.File1forPloting = file1ForPlotting;
                clsGlobal.File2forPloting = file2ForPlotting;
            }

            // Set only after both paths are stored, so a reader that sees true also finds the
            // paths it needs.
            clsGlobal.ContinueForPloting = true;
            this.Close();
        }

        /// <summary>
        /// Both the Refresh button and a pick from the directory list rebuild the grid from the
        /// folder shown in the box.
        /// </summary>
        void button_Refresh_Click(object sender, System.EventArgs e)
        {
            refresh_GridView();
        }
        void comboBox_Directory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            refresh_GridView();
        }

        /// <summary>
        /// Does nothing for a folder that does not exist, which leaves the old rows in place.
        /// Otherwise it clears the grid and refills it.
        /// </summary>
        private void refresh_GridView()
        {
            string folder = comboBox_Directory.Text;
            if (!System.IO.Directory.Exists(folder))
                return;

            dataGridView_Files.Rows.Clear();
            updatefileDataGridView(folder);
        }


        private void dataGridView_Files_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowindex = e.RowIndex;
            int colindex = e.ColumnIndex;
        }

        private void radioBtn_DynamicLoc_CheckedChanged(object sender, EventArgs e)
        {
            updateRefLocationGUIPerChoice();
        }

        private void radioBtn_StaticLoc_CheckedChanged(object sender, EventArgs e)
        {
            updateRefLocationGUIPerChoice();
        }

        /// <summary>
        /// Static enables the reference position inputs and disables the reference file inputs;
        /// Dynamic does the reverse. With neither button checked, nothing changes. Both radio
        /// handlers call it, so one switch may run it twice, but each call reads the current
        /// Checked values and gives the same result.
        /// </summary>
        private void updateRefLocationGUIPerChoice()
        {
            if (radioBtn_StaticLoc.Checked)
            {
                groupBox_RefLoc.Enabled = true;
                textBox_RefLat.Enabled = true;
                textBox_RefLon.Enabled = true;
                textBox_RefAlt.Enabled = true;

                groupBox_RefFile.Enabled = false;
                comboBox_RefFileType.Enabled = false;
                textBox_RefFilePath.Enabled = false;
            }
            else if (radioBtn_DynamicLoc.Checked)
            {
                groupBox_RefFile.Enabled = true;
                comboBox_RefFileType.Enabled = true;
                textBox_RefFilePath.Enabled = true;

                groupBox_RefLoc.Enabled = false;
                textBox_RefLat.Enabled = false;
                textBox_RefLon.Enabled = false;
                textBox_RefAlt.Enabled = false;
            }
        }

        /// <summary>
        /// USER_DEFINED opens the name prompt, and any other name fills the lat/lon/alt boxes from
        /// the reference store. Any error, including having no selected item, ends in the same
        /// error message.
        /// </summary>
        private void comboBox_RefLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBox_RefLocation.SelectedItem.ToString() == "USER_DEFINED")
                {
                    inputForm.UpdateType = "UPDATE_REF_NAME";
                    inputForm.ShowDialog();
                }
                else
                {
                    updateReferencePositionTextBox();
                }
            }
            catch
            {
                MessageBox.Show("Error Updating Reference Location", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Looks up the location by the text shown in the list, not by the selected index. It
        /// writes the three values into the boxes in the current culture's number format.
        /// </summary>
        private void updateReferencePositionTextBox()
        {
            PositionInLatLonAlt refPosition = nav_data.GetReferencePosition(comboBox_RefLocation.Text);
            textBox_RefLat.Text = refPosition.latitude.ToString();
            textBox_RefLon.Text = refPosition.longitude.ToString();
            textBox_RefAlt.Text = refPosition.altitude.ToString();
        }

        /// <summary>
        /// Saves the shown name and the three box texts as the default reference, passing the texts
        /// as typed. USER_DEFINED is never saved. Any exception is swallowed, so a failed save
        /// shows no message.
        /// </summary>
        private void button_SetAsDefault_Click(object sender, EventArgs e)
        {
            if (comboBox_RefLocation.Text == "USER_DEFINED")
                return;

            try
            {
                nav_data.SetDefaultReferencePosition(comboBox_RefLocation.Text, textBox_RefLat.Text, textBox_RefLon.Text, textBox_RefAlt.Text, false);//no need to update GUI, as we already have the latest position in GUI

            }
            catch
            {
            }
        }

        private void button_RefFileBrowser_Click(object sender, EventArgs e)
        {
            FileBrowser(this.textBox_RefFilePath, "Select Ref gps file...");
        }

        /// <summary>
        /// Opens a file dialog and, on OK, writes the chosen path into the given box through
        /// SetTextBoxText. The second argument becomes the dialog's InitialDirectory.
        /// RestoreDirectory puts the process's current directory back after the dialog closes.
        /// </summary>
        public void FileBrowser(System.Windows.Forms.TextBox anything, string initialDir)
        {
            OpenFileDialog openfiledialog1 = new OpenFileDialog();

            openfiledialog1.Title = "File Locator";
            openfiledialog1.InitialDirectory = initialDir;

            openfiledialog1.Filter = "All files (*.*)|*.*";

            openfiledialog1.RestoreDirectory = true;

            if (openfiledialog1.ShowDialog() == DialogResult.OK)
            {
                SetTextBoxText(anything, openfiledialog1.FileName);
            }
        }

        /// <summary>
        /// Queues the text change on the box's UI thread and returns at once, so it can be called
        /// from any thread.
        /// </summary>
        public void SetTextBoxText(System.Windows.Forms.TextBox anything, string text)
        {
            anything.BeginInvoke(new EventHandler(delegate
            {
                anything.Text = text;
            }));
        }

        /// <summary>
        /// Copies the control values into _testParameters on the UI thread. The assignments run in
        /// order, and the first failing conversion ends the copy. For example, a latitude of 'abc'
        /// leaves isReset, RefLocationType and refLocation updated, while refLat and every later
        /// field keep their previous values.
        /// </summary>
        private void updateTestParams()
        {
            try
            {
                _testParameters.isReset = radioButton_Reset.Checked ? "YES" : "NO";
                // Any value other than STATIC is written to the summary as DYNAMIC by
                // writeRefLocationInfoToSummaryFile.
                _testParameters.RefLocationType = radioBtn_StaticLoc.Checked ? "STATIC" : "NO";
                _testParameters.refLocation = comboBox_RefLocation.Text;
                _testParameters.refLat = Convert.ToDouble(textBox_RefLat.Text);
                _testParameters.refLon = Convert.ToDouble(textBox_RefLon.Text);
                _testParameters.refAlt = Convert.ToDouble(textBox_RefAlt.Text);
                _testParameters.refFileType = comboBox_RefFileType.Text;
                _testParameters.refFilePath = textBox_RefFilePath.Text;
                _testParameters.start_tow = (double)numericBox_startTow.Value;
                _testParameters.end_tow = (double)numericBox_endTow.Value;
                _testParameters.utc_offset = (double)numericUpDown_utcOffset.Value;
            }
            catch
            {
                return;//use default value in _testParameters if the textbox value is not proper
            }

        }
        /// <summary>
        /// Collects the ticked rows, snapshots folder, names and settings, then starts processFile
        /// on a background thread. The UI stays responsive while the worker reports through the
        /// BeginInvoke helpers.
        /// </summary>
        private void button_ProcessFile_Click(object sender, EventArgs e)
        {
            // A run counts as active while the flag is set or the last thread is still alive,
            // because an abort clears the flag before the worker has stopped.
            if (_processStatus || (_processThread != null && _processThread.IsAlive))
            {//processing in progress
                MessageBox.Show("Process in progress. Please wait or cancel current job!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The abort flag is cleared only once no earlier run is still active.
            _abort = false;

            string empty = string.Empty;
            string fileList = empty;

            //Record the row index for those checked boxes
            _rowNumberProcess = new int[dataGridView_Files.RowCount];
            // Next free slot in _rowNumberProcess. After the loop it equals the number of ticked
            // rows.
            int rowForfilename = 0;
            for (int i = 0; i < dataGridView_Files.RowCount; i++)
            {
                if (dataGridView_Files["selectfile", i].Value != null && dataGridView_Files["selectfile", i].Value.Equals(true))
                {
                    // A row counts as ticked only when its value equals true. Names are joined
                    // with commas and split again below, so a file name that contains a comma
                    // would become two entries.
                    fileList = fileList + dataGridView_Files["filename", i].Value + ",";

                    _rowNumberProcess[rowForfilename] = i;
                    rowForfilename = rowForfilename + 1;

                    // The array holds one entry per grid row, so the index only wraps after the
                    // last row.
                    if (rowForfilename >= _rowNumberProcess.Length)
                        rowForfilename = 0;
                }
            }
            fileList = fileList.TrimEnd(',');
            if (fileList == empty)
            {
                MessageBox.Show("No file selected", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }


            // The names and _rowNumberProcess were filled in the same pass, so name i belongs to
            // grid row _rowNumberProcess[i].
            _arr_filenames = fileList.Split(',');
            _dir = comboBox_Directory.Text;
            // Settings are read here, on the UI thread, before the worker exists. The worker only
            // reads this copy.
            updateTestParams();

            try
            {
                _processStatus = true;
                // Clears the status label left by any earlier run.
                UpdateUIStatus(string.Empty);
                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.processFile));
                processThreadID = thread.ManagedThreadId;
                _processThread = thread;
                // The thread runs in the background, so an unfinished run does not keep the
                // process alive once its foreground threads end.
                thread.IsBackground = true;
                thread.Start();

            }
            catch (Exception err)
            {
                MessageBox.Show("Error: " + err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Worker body. For each selected name it checks the abort flag and shows progress. For a
        /// file that still exists, it builds a fresh PlotClass, writes the intermediate and CSV
        /// files, queues a refresh of the file's grid row and calls Init. Files that no longer
        /// exist are skipped without a message. _processStatus is cleared when the loop ends,
        /// whether normally or by abort.
        /// </summary>
        private void processFile()
        {
            // Number formatting and parsing on this thread follow clsGlobal.MyCulture rather than
            // the machine default.
            System.Threading.Thread.CurrentThread.CurrentCulture = clsGlobal.MyCulture;

            StringBuilder exceptionErrors = new StringBuilder();
            int num_files = _arr_filenames.Length;
            for (int i = 0; i < num_files; i++)
            {
                // This check runs only between files. Inside a file, createTextAndCSVFiles polls
                // the flag once per input line.
                if (_abort)
                {
                    UpdateUIStatus("Status: Aborted");
                    break;
                }

                //update status bar
                UpdateUIStatus(string.Format("Status: Processing file: {0} of {1}, please wait...", (i + 1), num_files));

                string filePath = _dir + "\\" + _arr_filenames[i];
                if (System.IO.File.Exists(filePath))
                {
                    // The directory and log path are set before processing, because
                    // createTextAndCSVFiles opens the log through _currentFile.
                    _plotting1 = new PlotClass();
                    _plotting1._currentDir = _dir;
                    _plotting1._currentFile = filePath;
                    prrocessSingleFile(filePath, i, num_files);
                    // The row index comes from _rowNumberProcess, which matches name i to its grid
                    // row even when unticked rows lie between ticked ones.
                    updatefileDataGridView_inProcess(filePath, _rowNumberProcess[i]);
                    _plotting1.Init();
                }
            }
            _processStatus = false;
        }

        /// <summary>
        /// Passes through to createTextAndCSVFiles with the shared _plotting1. filePath is not used
        /// here, because _plotting1 already holds it.
        /// </summary>
        private void prrocessSingleFile(string filePath, int idxfile, int numFiles)
        {
            createTextAndCSVFiles(ref this._plotting1, idxfile, numFiles);
        }

        /// <summary>
        /// Works in two passes per log. The first reads the .gps file line by line, copies each
        /// recognised message into its own text file, counts messages and writes the version lines
        /// of the summary. The second turns those text files into CSV tables, chosen by message
        /// count and by the Reset/Continuous test type, and for a dynamic reference runs the
        /// point-to-point or pedestrian report. Empty text files are deleted in between, which is
        /// what isFileReadyToPlot later checks.
        /// </summary>
        private void createTextAndCSVFiles(ref PlotClass myplotclass, int idx, int numfiles)
        {
            // Every output is opened, and any file from an earlier run overwritten, before reading
            // starts. The summary writer stays open after the finally block so that the counts can
            // be appended to it.
            StreamReader fs = new StreamReader(myplotclass._currentFile);

            StreamWriter fs41 = new StreamWriter(myplotclass._filePath_41);
            StreamWriter fs69 = new StreamWriter(myplotclass._filePath_69);
            StreamWriter fs4 = new StreamWriter(myplotclass._filePath_4);
            StreamWriter fs2 = new StreamWriter(myplotclass._filePath_2);
            StreamWriter fs6701 = new StreamWriter(myplotclass._filePath_6701);
            StreamWriter fs6716 = new StreamWriter(myplotclass._filePath_6716);
            StreamWriter fsPowerMeasurement = new StreamWriter(myplotclass._filePath_PowerMeasurement);
            StreamWriter fsVersion = new StreamWriter(myplotclass._filePath_SWVersion);
            StreamWriter fs_summary = new StreamWriter(myplotclass._filePath_Summary);

            bool isVersionCollected = false;
            bool isSolraRelVersionCollected = false;
            int num_41 = 0;
            int num_69 = 0;
            int num_4 = 0;
            int num_2 = 0;
            int num_6701 = 0;
            int num_6716 = 0;
            int num_PowerUsageLines = 0;
            double bytes_processed = 0;
            int line_counter = 0;
            var fileInfo = new FileInfo(myplotclass._currentFile);
            double totalbytes = fileInfo.Length;
            // res and mid hold the two AGC values written into the 'GPS AGC' and 'GLO AGC' columns
            // of 4 rows; res16 and mid16 do the same for 67,16 rows. They start as n/a and return
            // to n/a after each row they are attached to, so a value is used for one row only.
            string res = "n/a";
            string mid = "n/a";
            string res16 = "n/a";
            string mid16 = "n/a";

            UpdateUIStatus(string.Format("Status: Processing file: {0} of {1}, Extracting msgs...", (idx + 1), numfiles));
            try
            {
                // The 4 and 67,16 headers get two extra columns, because their rows are written
                // with the two AGC values appended.
                string msg4_Header = clsGlobal.g_Protocols.GetMsgDefinitionHeader(4, -1, "SSB") + ",GPS AGC,GLO AGC";
                string msg67_16_Header = clsGlobal.g_Protocols.GetMsgDefinitionHeader(67, 16, "SSB") + ",GPS AGC,GLO AGC";

                fs69.WriteLine(clsGlobal.g_Protocols.GetMsgDefinitionHeader(69, 1, "OSP"));
                fs41.WriteLine(clsGlobal.g_Protocols.GetMsgDefinitionHeader(41, -1, "SSB"));
                fs4.WriteLine(msg4_Header);

                fs2.WriteLine(clsGlobal.g_Protocols.GetMsgDefinitionHeader(2, -1, "SSB"));

                fs6701.WriteLine(clsGlobal.g_Protocols.GetMsgDefinitionHeader(67, 1, "SSB"));
                fs6716.WriteLine(msg67_16_Header);

                String userLine = string.Empty;

                while (!fs.EndOfStream)
                {
                    if (_abort)
                        break;

                    // Branches are tested in order, and each line goes to the first match only.
                    // The prefixes include the comma, so '4,' does not catch '41,' lines and
                    // '67,1,' does not catch '67,16,' lines.
                    userLine = fs.ReadLine();
                    // Progress is estimated from characters, counting line length plus 2 for the
                    // line ending. For example, after 5,000 counted bytes of a 20,000-byte file
                    // the bar shows 25. The cap at 100 covers an estimate that runs past the real
                    // size.
                    bytes_processed = bytes_processed + userLine.Length + 2;
                    line_counter++;
                    //update progress bar every 100 lines
                    if (line_counter > 100)
                    {
                        // Reached once more than 100 lines have been read since the last update,
                        // so the UI thread gets one progress update per 101 lines.
                        int percent_complete = (int)((double)bytes_processed / totalbytes * 100.0);
                        if (percent_complete > 100)
                            percent_complete = 100;
                        UpdateUIProgress(percent_complete);
                        line_counter = 0;
                    }
                    // A reset marker is copied into the 69, 41 and 67_01 files, because the
                    // reset-test converters split those files into reset cycles on this line.
                    if (userLine.StartsWith("Reset: Restart receiver with init data control"))
                    {
                        fs69.WriteLine(userLine);
                        fs41.WriteLine(userLine);
                        fs6701.WriteLine(userLine);

                    }//Reset Restart

                    else if (userLine.StartsWith("41,"))
                    {
                        // 41 lines also go to the power file, where
                        // processFileToCSV_PowerMeasurement uses them as time stamps for the
                        // current samples that come before them.
                        fs41.WriteLine(userLine);
                        fsPowerMeasurement.WriteLine(userLine);
                        num_41++;

                    }//msg41

                    else if (userLine.StartsWith("225,6,"))
                    {
                        // 225,6 lines carry the TTFF values. They go to both the 41 and 67_01
                        // files because both reset-test converters read them.
                        fs41.WriteLine(userLine);
                        fs6701.WriteLine(userLine);

                    }//msg225.6
                    else if (userLine.StartsWith("69,1,"))
                    {
                        fs69.WriteLine(userLine);
                        num_69++;

                    }//mesg69,1

                    else if (userLine.StartsWith("225,7,"))
                    {
                        // 225,7 lines carry the TTFF and aiding values that the 69 converters
                        // read.
                        fs69.WriteLine(userLine);
                    }//msg225.7

                    else if (userLine.StartsWith("4,"))
                    {
                        num_4++;
                        // Each 4 row gets the AGC values seen since the previous 4 row, and then
                        // they reset. For example, gains 12 (AGC_0) and 15 (AGC_1) before a 4 line
                        // give 'line,12,15', and a second 4 line right after gives 'line,n/a,n/a'.
                        fs4.WriteLine(string.Format("{0},{1},{2}", userLine, res, mid));
                        res = "n/a";
                        mid = "n/a";
                    }
                    else if (userLine.StartsWith("2,"))
                    {
                        fs2.WriteLine(userLine);
                        num_2++;
                    }
                    else if (userLine.StartsWith("67,1,"))
                    {
                        fs6701.WriteLine(userLine);
                        num_6701++;

                    }
                    else if (userLine.StartsWith("67,16,"))
                    {
                        // 67,16 lines also go to the 67_01 file, because the 67_01 converters read
                        // the tracking counts from them there.
                        fs6701.WriteLine(userLine);
                        num_6716++;
                        fs6716.WriteLine(string.Format("{0},{1},{2}", userLine, res16, mid16));
                        res16 = "n/a";
                        mid16 = "n/a";
                    }
                    else if (userLine.StartsWith("91,3,"))
                    {//process the user id line
                        // A 91,3 line overwrites both AGC pairs with its fields 2 and 3, counted
                        // from 0. This feeds both the 4 and the 67,16 rows.
                        int idx_resets = 2;
                        int idx_other = 3;
                        string[] lineInfo = userLine.Split(',');
                        res = lineInfo[idx_resets];
                        res16 = lineInfo[idx_resets];
                        mid = lineInfo[idx_other];
                        mid16 = lineInfo[idx_other];
                    }
                    else if (userLine.StartsWith("68,225,") && userLine.Contains("gain"))
                    {
                        // AGC_0 fills the first appended value and AGC_1 the second. In the else
                        // branch only the local gets n/a, so res and mid keep what they had.
                        string gain = null;
                        if (userLine.Contains("AGC_0"))
                        {//Channel AGC0
                            HelperFunctions.ExtractValuesAGC(userLine, ref gain);
                            res = gain;
                            res16 = gain;
                        }
                        else if (userLine.Contains("AGC_1"))
                        {//Channel AGC1
                            HelperFunctions.ExtractValuesAGC(userLine, ref gain);
                            mid = gain;
                            mid16 = gain;
                        }
                        else
                        {
                            gain = "n/a";
                        }
                    }
                    else if (userLine.Contains("### Current Measure"))
                    {
                        fsPowerMeasurement.WriteLine(userLine);
                        num_PowerUsageLines++;
                    }
                    else if (!isVersionCollected && (userLine.Contains("SW Version") || userLine.Contains("GSD") || userLine.Contains("MIVOMEX_HOST")))
                    {
                        // The first pass turns every character outside the apostrophe-to-tilde
                        // range into a space, which covers tabs, '#' and anything outside ASCII.
                        // The second pass does the same to '<', '=' and '>'. For example,
                        // '<GSD=4.1>' becomes 'GSD 4.1'. With no '=' left, the SOFTWARE_VERSION
                        // value stays in one piece when readSummaryFile splits the line at '='.
                        string cleanLine = System.Text.RegularExpressions.Regex.Replace(userLine, @"[^\u0027-\u007E]", " ");
                        cleanLine = System.Text.RegularExpressions.Regex.Replace(cleanLine, @"[\u003C-\u003E]", " ");//delete symbols < and >
                        cleanLine = cleanLine.Trim();
                        fsVersion.WriteLine(cleanLine);//Write the whole software version to file

                        myplotclass._currentFile_version = getSoftwareVersion(cleanLine);
                        fs_summary.WriteLine("SOFTWARE_VERSION=" + myplotclass._currentFile_version);
                        isVersionCollected = true;
                        continue;
                    }
                    else if (!isSolraRelVersionCollected && userLine.Contains("SolraRel Version"))
                    {
                        // Keeps everything after the first 18 characters of the line. A matching
                        // line shorter than 18 characters throws, and the catch then ends the
                        // first pass.
                        string version = userLine.Substring(18);
                        fs_summary.WriteLine("SolraRel_VERSION=" + version);
                        isSolraRelVersionCollected = true;
                    }
                }
            }
            catch (Exception err)
            {
                // An error here is shown and ends the first pass, but the counts gathered so far
                // are still written and the second pass still runs.
                MessageBox.Show("Exception in creating csv file: " + err.ToString());
            }

            finally
            {
                // The input and the text outputs are closed here so that the text files are
                // complete before the converters reopen them.
                fs.Dispose();
                fs41.Dispose();
                fs69.Dispose();
                fs4.Dispose();
                fs2.Dispose();
                fs6701.Dispose();
                fs6716.Dispose();
                fsPowerMeasurement.Dispose();
                fsVersion.Dispose();
            }

            // RESET_CHECKED follows the Reset Test radio button.
            if (radioButton_Reset.Checked)
                fs_summary.WriteLine("RESET_CHECKED=YES");
            else
                fs_summary.WriteLine("RESET_CHECKED=NO");

            fs_summary.WriteLine("NUM_OF_MSG41=" + num_41.ToString());
            fs_summary.WriteLine("NUM_OF_MSG6701=" + num_6701.ToString());
            fs_summary.WriteLine("NUM_OF_MSG6716=" + num_6716.ToString());
            fs_summary.WriteLine("NUM_OF_MSG4=" + num_4.ToString());
            fs_summary.WriteLine("NUM_OF_MSG69=" + num_69.ToString());
            fs_summary.WriteLine("NUM_OF_MSG2=" + num_2.ToString());
            // NUM_OF_PWR_MEAS is written to the summary, but readSummaryFile has no branch that
            // reads it.
            fs_summary.WriteLine("NUM_OF_PWR_MEAS=" + num_PowerUsageLines);
            writeRefLocationInfoToSummaryFile(fs_summary);

            fs_summary.Dispose();

            // A text file with no messages is deleted, so a text file that still exists holds at
            // least one message. isFileReadyToPlot relies on this.
            if (num_41 == 0)
                File.Delete(myplotclass._filePath_41);

            if (num_69 == 0)
                File.Delete(myplotclass._filePath_69);

            if (num_4 == 0)
                File.Delete(myplotclass._filePath_4);

            if (num_2 == 0)
                File.Delete(myplotclass._filePath_2);

            if (num_6701 == 0)
                File.Delete(myplotclass._filePath_6701);

            if (num_6716 == 0)
                File.Delete(myplotclass._filePath_6716);

            if (num_PowerUsageLines == 0)
                File.Delete(myplotclass._filePath_PowerMeasurement);

            UpdateUIStatus(string.Format("Status: Processing file: {0} of {1}, Creating CSV files...", idx + 1, numfiles));
            // The bar restarts at 0 for the CSV stage, then jumps to fixed marks (15, 25, 50, 75
            // or 100) as each converter finishes. A converter that is skipped leaves out its mark.
            UpdateUIProgress(0);//reset progress bar

            try
            {
                // The power converter runs only when measurement lines were found, since the file
                // has been deleted otherwise.
                if (num_PowerUsageLines > 0)
                {
                    UpdateUIProgress(15);
                    processFileToCSV_PowerMeasurement(myplotclass._filePath_PowerMeasurement, myplotclass, num_PowerUsageLines);
                }

                if (num_2 > 0)
                {
                    processFiletoCSV_2_Allmsgs(myplotclass._currentFile, ref myplotclass);
                    UpdateUIProgress(25);
                }

                // A reset test produces one row per reset cycle, using the first good fix only. A
                // continuous test produces one row per valid fix. Each converter runs only when
                // its text file was kept.
                if (radioButton_Reset.Checked) // reset test
                {
                    if (num_69 > 0)
                    {
                        processFiletoCSV_69(myplotclass._currentFile, ref myplotclass);
                        UpdateUIProgress(50);
                    }

                    if(num_41 > 0)
                    {
                        processFiletoCSV_41(myplotclass._currentFile, ref myplotclass);
                        UpdateUIProgress(75);
                    }

                    if (num_6701 > 0)
                    {
                        processFiletoCSV_67_1(myplotclass._currentFile, ref myplotclass);
                        // The multi-fix table is built from the same 67_01 text file, with up to
                        // 15 fixes per reset cycle.
                        processFiletoCSV_67_1_MultiFixes(myplotclass._currentFile, ref myplotclass);
                        UpdateUIProgress(100);
                    }
                }
                else//continuous
                {
                    if (num_69 > 0)
                    {
                        processFiletoCSV_69_NoReset(myplotclass._currentFile, ref myplotclass);
                        UpdateUIProgress(25);
                    }

                    if (num_41 > 0)
                    {
                        processFiletoCSV_41_NoReset(myplotclass._currentFile, ref myplotclass);
                        UpdateUIProgress(50);
                    }

                    if(num_6701 > 0)
                    {
                        processFiletoCSV_67_1_NoReset(myplotclass._currentFile, ref myplotclass);
                        UpdateUIProgress(100);
                    }
                }

                // Reference-file reports run only for a dynamic reference. The type string must
                // equal a combo item exactly, 'IMU' or 'Spirent Truth', or no report is made.
                if (this.radioBtn_DynamicLoc.Checked)
                {
                    new SolraRel.Reporting.Report();
                    switch (_testParameters.refFileType)
                    {
                        case "IMU":
                            try
                            {
                                UpdateUIStatus(string.Format("Status: Processing file: {0} of {1}, Point To Point Analysis ...", (idx + 1), numfiles));
                                // The report is written into the folder that holds the log.
                                string outputFilePath = new FileInfo(myplotclass._currentFile).DirectoryName;
                                List<double> l_start_tow_list = new List<double>();
                                // P2PReport takes lists of start and end times. Here each list
                                // holds one entry, taken from the settings.
                                l_start_tow_list.Add(_testParameters.start_tow);
                                List<double> l_end_tow_list = new List<double>();
                                l_end_tow_list.Add(_testParameters.end_tow);
                                P2PReport report = new P2PReport(outputFilePath, new string[1] { myplotclass._currentFile }, _testParameters.refFilePath, 0, l_start_tow_list, l_end_tow_list, false, 0, 1.0, 1, 60.0, 500.0);
                                report.CalculateAndCreateCSV();

                            }
                            catch (Exception samErr)
                            {
                                MessageBox.Show("Error generate Point to Point CSV File\n" + samErr.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            break;

                        case "Spirent Truth":
                            try
                            {
                                UpdateUIStatus(string.Format("Status: Processing file: {0} of {1}, Pedestrian Test Analysis ...", (idx + 1), numfiles));
                                SolraRel.Reporting.P2LReport spirentAnalysisClass = new SolraRel.Reporting.P2LReport();
                                // The UTC offset is cut to an integer on the way in, so 3.0
                                // becomes 3.
                                spirentAnalysisClass.PedestrianReport(myplotclass._currentFile, null, null, _testParameters.refFilePath, _testParameters.start_tow, _testParameters.end_tow, (int)_testParameters.utc_offset);
                            }
                            catch (Exception completeErr)
                            {
                                MessageBox.Show("Error generate Point to Line CSV File\n" + completeErr.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            // Invoke blocks this worker until the UI thread has reset the cursor.
                            this.Invoke(new System.EventHandler((o, e) =>
                                { this.Cursor = Cursors.Default; }));
                            break;
                        default:
                            break;
                    }
                }

            }//try
            catch (Exception generalErr)
            {
                MessageBox.Show("Exception in generating cvs files" + generalErr, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            UpdateUIStatus("File Processed");
        }

        /// <summary>
        /// Appends the reference settings as key=value lines that readSummaryFile reads back. The
        /// type is STATIC, or DYNAMIC for any other value. TOW values get three decimals and the
        /// UTC offset none, so 12.5 becomes '12.500' and an offset of 3.6 becomes '4'.
        /// </summary>
        private void writeRefLocationInfoToSummaryFile(StreamWriter summary_Lines)
        {
            if (_testParameters.RefLocationType == "STATIC")
            {
                summary_Lines.WriteLine("REF_LOCATION_TYPE=STATIC");
            }
            else
            {
                summary_Lines.WriteLine("REF_LOCATION_TYPE=DYNAMIC");
            }

            summary_Lines.WriteLine("REF_LOCATION=" + _testParameters.refLocation);
            summary_Lines.WriteLine("REF_LAT=" + _testParameters.refLat.ToString());
            summary_Lines.WriteLine("REF_LONG=" + _testParameters.refLon.ToString());
            summary_Lines.WriteLine("REF_ALT=" + _testParameters.refAlt.ToString());
            summary_Lines.WriteLine("REF_FILE_TYPE=" + _testParameters.refFileType);
            summary_Lines.WriteLine("REF_FILE_PATH=" + _testParameters.refFilePath);
            summary_Lines.WriteLine("START_TOW=" + _testParameters.start_tow.ToString("F3"));
            summary_Lines.WriteLine("END_TOW=" + _testParameters.end_tow.ToString("F3"));
            summary_Lines.WriteLine("UTC_OFFSET=" + _testParameters.utc_offset.ToString("F0"));
        }

        /// <summary>
        /// Deletes one file and reports an IOException in a message box. Other exception types are
        /// not caught here.
        /// </summary>
        private void deletefile(string myfilepath)
        {
            try
            {
                File.Delete(myfilepath);
            }
            catch (IOException iox)
            {
                MessageBox.Show("Failed deleting file: " + iox.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When a line holds more than one marker, GSD wins over MIVOMEX_HOST, which wins over "SW
        /// Version:". The text from the marker to the end of the line is kept.
        /// </summary>
        private string getSoftwareVersion(string versionLine)
        {
            // Keeps the text from the first marker to the end of the line, strips trailing '#' and
            // then trailing spaces, and turns '=' into '_'. For example, 'build GSD 4.1 ##' gives
            // 'GSD 4.1'. A line that matched only 'SW Version' without the colon gives the fixed
            // fallback text.
            string version = "Unknown";
            if (versionLine.Contains("GSD"))
            {
                int idx = versionLine.IndexOf("GSD");
                version = versionLine.Substring(idx, versionLine.Length - idx);
                version = version.TrimEnd('#');
                version = version.TrimEnd(' ');
                version = version.Replace("=", "_");

            }
            else if (versionLine.Contains("MIVOMEX_HOST"))
            {
                int idx = versionLine.IndexOf("MIVOMEX_HOST");
                version = versionLine.Substring(idx, versionLine.Length - idx);
                version = version.TrimEnd('#');
                version = version.TrimEnd(' ');
                version = version.Replace("=", "_");
            }
            else if (versionLine.Contains("SW Version:"))
            {
                int idx = versionLine.IndexOf("SW Version:");
                version = versionLine.Substring(idx, versionLine.Length - idx);
                version = version.TrimEnd('#');
                version = version.TrimEnd(' ');
                version = version.Replace("=", "_");

            }
            else
            {
                version = "Special SV Version - Check";
            }

            return version;
        }

        /// <summary>
        /// Asks for confirmation only while a run is active. Otherwise the click does nothing.
        /// </summary>
        private void button_Abort_Click(object sender, EventArgs e)
        {
            if (_processStatus)
            {
                fileprocessAbort();
            }
        }

        /// <summary>
        /// On Yes, sets the abort flag and clears the run flag at once. The worker stops at its
        /// next check: per line while splitting the log, and per file in processFile. The remaining
        /// steps for the current file, including its CSV conversion, still run.
        /// </summary>
        private void fileprocessAbort()
        {
            DialogResult dlgResult = DialogResult.None;
            dlgResult = MessageBox.Show("Abort file processing?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dlgResult == DialogResult.Yes)
            {
                _abort = true;
                _processStatus = false;
            }
        }

        /// <summary>
        /// Handles the EXIT button. It stops any run at its next check, tells the caller not to
        /// plot, and closes the form; OnClosed then saves the folder list.
        /// </summary>
        private void button_cancel_Click(object sender, System.EventArgs e)
        {
            _abort = true;
            _processStatus = false;
            clsGlobal.ContinueForPloting = false;
            base.Close();
        }

        /// <summary>
        /// Runs however the form closes. It signals the worker to stop, saves the recent folders,
        /// and clears the shared instance so that GetChildInstance makes a new form next time.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            _abort = true;
            _processStatus = false;
            saveNExit();
            m_SChildform = null;

            base.OnClosed(e);
        }


        /// <summary>
        /// Builds the continuous-test 41 table: every 41 line whose solution-valid field is above
        /// zero becomes one row, decoded through getMsg41DataFromHash. fileFullName is only checked
        /// for existence, and the data come from the 41 text file. No 225,6 lines are read here, so
        /// the TTFF columns repeat whatever the 41 navigation data last held.
        /// </summary>
        private void processFiletoCSV_41_NoReset(string fileFullName, ref PlotClass myplotclass)
        { //Process first fix messages 225.6 and 41 only
            if (!File.Exists(fileFullName))
            {
                MessageBox.Show("File does not exist", "Error");
                return;
            }
            StreamReader fs = new StreamReader(myplotclass._filePath_41);
            StreamWriter fscsv = new StreamWriter(myplotclass._csvfilePath_41);
            if (fs == null) { return; } // if file doesn't exist
            if (fscsv == null) { return; }//if message processed to get csv formatted file
            string readline = string.Empty;
            string writeline = string.Empty;
            string headerline = string.Empty;
            fscsv.WriteLine("Time,Meas Lat,Meas Lon,Meas Alt,Meas Heading,2D Accuracy,Altitude Error,TTFF Reset,TTFF Aided,TTFF First Nav,SVs in Fix,Avg CNO");
            try
            {
                headerline = fs.ReadLine();

                while (headerline != null)
                {

                    if (headerline.StartsWith("41,"))
                    {
                        // Spaces are removed before splitting, so field 2 is the solution-valid
                        // value, and the hash decode gets the same compacted line.
                        headerline = headerline.Replace(" ", "");
                        string[] lineinfo = headerline.Split(',');
                        UInt16 msg41_length = Convert.ToUInt16(lineinfo[1]);
                        UInt16 msg41_sol_valid_flag = Convert.ToUInt16(lineinfo[2]); //sol valid flag = 0 in indoors, 1 outside

                        if (msg41_sol_valid_flag > 0)
                        { //Process it for the CSV tail because we have wait for Solution valid flag to become 1
                            Hashtable messageFields_41 = clsGlobal.g_Protocols.ConvertCSVToHash(41, -1, "SSB", headerline);
                            getMsg41DataFromHash(messageFields_41, ref myplotclass);
                            writeline = string.Format(clsGlobal.MyCulture, "{0},{1:F6},{2:F6},{3:F6},{4:F6},{5:F3},{6:F3},{7:F1},{8:F1},{9:F1},{10},{11}",
                                myplotclass._navAnaData_41.TOW, myplotclass._navAnaData_41.FirstFixMeasLat, myplotclass._navAnaData_41.FirstFixMeasLon,
                                myplotclass._navAnaData_41.FirstFixMeasAlt, myplotclass._navAnaData_41.MeasHeading, myplotclass._navAnaData_41.Nav2DPositionError, myplotclass._navAnaData_41.FirstFixVerticalPositionError,
                                myplotclass._navAnaData_41.TTFFData.TTFFReset, myplotclass._navAnaData_41.TTFFData.TTFFAided, myplotclass._navAnaData_41.TTFFData.TTFFFirstNav, myplotclass._navAnaData_41.NumSVsInFix, myplotclass._navAnaData_41.CNoValueString);
                            fscsv.WriteLine(writeline);

                        }
                    }

                    headerline = fs.ReadLine();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Exception in creating csv file: " + err.ToString());
                if (fscsv != null) { fscsv.Close(); }
                if (fs != null) { fs.Close(); }
            }
            if (fscsv != null) { fscsv.Close(); }
            if (fs != null) { fs.Close(); }
            return;
        } //end of processFiletoCSV_41_NoReset

        /// <summary>
        /// Writes one row per 2 line: the time, then five mode fields unpacked from the Mode 1
        /// byte. A key missing from a line keeps the value from the previous line.
        /// </summary>
        private void processFiletoCSV_2_Allmsgs(string fileFullName, ref PlotClass myplotclass)
        { //Process all 2* messages
            if (!File.Exists(fileFullName))
            {
                MessageBox.Show("File does not exist", "Error");
                return;
            }
            StreamReader fs = new StreamReader(myplotclass._filePath_2);
            StreamWriter fscsv = new StreamWriter(myplotclass._csvfilePath_2);
            if (fs == null) { return; } // if file doesn't exist
            if (fscsv == null) { return; }//if message processed to get csv formatted file
            string readline = string.Empty;
            string writeline = string.Empty;
            string headerline = string.Empty;
            fscsv.WriteLine("Time, Pmode, TPMode, ALTMode, DOP-Mask, DGPS");
            byte tmp_NAVMode = 0;
            byte tmp_pmode = 0;
            byte tmp_TP_mode = 0;
            byte tmp_ALT_mode = 0;
            byte tmp_DOPMask_mode = 0;
            byte tmp_RBDGPS_mode = 0;
            double tmp_time = 0;
            try
            {
                headerline = fs.ReadLine();
                while (headerline != null)
                {
                    if (headerline.StartsWith("2,"))
                    {
                        headerline = headerline.Replace(" ", "");
                        Hashtable messageFields_2 = clsGlobal.g_Protocols.ConvertCSVToHash(2, -1, "SSB", headerline);

                        if (messageFields_2.ContainsKey("Mode 1"))
                        {
                            tmp_NAVMode = Convert.ToByte(((OutputMsg)messageFields_2["Mode 1"]).decodeValue);

                        }

                        if (messageFields_2.ContainsKey("GPS TOW"))
                        {
                            // GPS TOW is divided by 100, so 34560000 gives 345600.
                            tmp_time = Convert.ToDouble(((OutputMsg)messageFields_2["GPS TOW"]).decodeValue) / 100.0;

                        }
                        // Bits 0 to 2 give pmode, bit 3 TP, bits 4 and 5 ALT, bit 6 the DOP mask
                        // and bit 7 DGPS. For example, Mode 1 = 0xA4 gives pmode 4, TP 0, ALT 2,
                        // DOP mask 0 and DGPS 1.
                        tmp_pmode = (byte)(tmp_NAVMode & 0x07);
                        tmp_TP_mode = (byte)(tmp_NAVMode & 0x08);
                        tmp_TP_mode >>= 3;
                        tmp_ALT_mode = (byte)(tmp_NAVMode & 0x30);
                        tmp_ALT_mode >>= 4;
                        tmp_DOPMask_mode = (byte)(tmp_NAVMode & 0x40);
                        tmp_DOPMask_mode >>= 6;
                        tmp_RBDGPS_mode = (byte)(tmp_NAVMode & 0x80);
                        tmp_RBDGPS_mode >>= 7;
                        writeline = string.Format(clsGlobal.MyCulture, "{0},{1},{2},{3},{4},{5}", tmp_time, tmp_pmode, tmp_TP_mode, tmp_ALT_mode, tmp_DOPMask_mode,
                        tmp_RBDGPS_mode);
                        fscsv.WriteLine(writeline);
                    }
                    headerline = fs.ReadLine();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Exception in creating csv file: " + err.ToString());
                if (fscsv != null) { fscsv.Close(); }
                if (fs != null) { fs.Close(); }
            }
            if (fscsv != null) { fscsv.Close(); }
            if (fs != null) { fs.Close(); }
            return;
        }

        /// <summary>
        /// Groups the current-measurement lines that fall between two 41 lines and stamps them with
        /// the time of the closing 41 fix. A group is written only when the closing fix is valid,
        /// but it is cleared either way, so samples before an invalid fix are dropped.
        /// </summary>
        private void processFileToCSV_PowerMeasurement(string filePath, PlotClass myplotclass, int powerUsageDataAmount)
        {
            var powerUsageData = new List<PowerUsageCsvFields>();

            string line = string.Empty;
            // More than 1,000,000 measurement lines switches the output to one averaged row per
            // fix instead of one row per sample.
            bool aggregateFlag = powerUsageDataAmount > 1000000;

            using (var inputStream = new StreamReader(filePath))
            {
                using (var outputStream = new StreamWriter(myplotclass._csvfilePath_PowerMeasurement))
                {
                    outputStream.WriteLine(new PowerUsageCsvFields().CaptionString());
                    while (!inputStream.EndOfStream)
                    {
                        line = inputStream.ReadLine();
                        if (line.StartsWith("41,"))
                        {
                            var fixData = FixData.CreateFromGPSLine41(line);
                            if (powerUsageData.Count > 0 && fixData.IsValid)
                            {
                                if (aggregateFlag)
                                {
                                    PowerUsagePerSecondProcessingWithAggregation(outputStream, powerUsageData, fixData);
                                }
                                else
                                {
                                    PowerUsagePerSecondProcessing(outputStream, powerUsageData, fixData);
                                }
                            }
                            // Clearing here also drops samples that came before the first 41 line
                            // or before an invalid fix.
                            powerUsageData.Clear();
                        }
                        else if (line.Contains("Current Measure"))
                        {
                            var measuredFields = PowerMeasurementData.CreateFromGPSLine(line);
                            powerUsageData.Add(PowerUsageCsvFields.CreateFrom(measuredFields));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Spreads the n samples of a group evenly over the second that ends at the fix. For
        /// example, with 4 samples and a fix at TOW 100, the rows get 99.25, 99.5, 99.75 and 100.0.
        /// </summary>
        private void PowerUsagePerSecondProcessing(StreamWriter outputStream, List<PowerUsageCsvFields> powerUsageData, FixData currentFix)
        {
            int usageCount = powerUsageData.Count;
            for (int index = 0; index < usageCount; index++)
            {
                // The last sample (index n-1) gets the fix time exactly, and each earlier one is
                // 1/n second before the next.
                powerUsageData[index].Tow.Value = currentFix.TOW - (1.0 / usageCount * (usageCount - index - 1));
                outputStream.WriteLine(powerUsageData[index].ToString());
            }
        }

        /// <summary>
        /// Writes one row per fix holding the mean of each channel over the group, stamped with the
        /// fix time.
        /// </summary>
        private void PowerUsagePerSecondProcessingWithAggregation(StreamWriter outputStream, List<PowerUsageCsvFields> powerUsageData, FixData currentFix)
        {
            var collector = new PowerUsageCsvFields();
            collector.CollectStats(powerUsageData);

            PowerUsageCsvFields fields = new PowerUsageCsvFields();
            fields.VAUX.Value = collector.VAUX.Stats.Stats_Mean();
            fields.VMAIN.Value = collector.VMAIN.Stats.Stats_Mean();
            fields.VIO.Value = collector.VIO.Stats.Stats_Mean();
            fields.VMEMS_IO.Value = collector.VMEMS_IO.Stats.Stats_Mean();
            fields.VMEMS_ANA.Value = collector.VMEMS_ANA.Stats.Stats_Mean();
            fields.VACC_3V3.Value = collector.VACC_3V3.Stats.Stats_Mean();
            fields.VBIU_IO.Value = collector.VBIU_IO.Stats.Stats_Mean();
            fields.CAL.Value = collector.CAL.Stats.Stats_Mean();
            fields.Tow.Value = currentFix.TOW;
            outputStream.WriteLine(fields.ToString());
        }

        /// <summary>
        /// Numbers up to 15 valid 67,1 fixes in each reset cycle and writes their position, errors
        /// and satellite count. It reads the 67_01 text file; fileFullName chooses the marker and
        /// is checked for existence.
        /// </summary>
        private void processFiletoCSV_67_1_MultiFixes(string fileFullName, ref PlotClass myplotclass)
        { //Process first 15 fixes after first fix
            if (!File.Exists(fileFullName))
            {
                MessageBox.Show("File does not exist", "Error");
                return;
            }
            StreamReader fs = new StreamReader(myplotclass._filePath_6701);
            StreamWriter fscsv = new StreamWriter(myplotclass._csvfilePath_6701_multifixes);

            string readline = string.Empty;
            // Files whose name contains CGEE use a different reset marker. Lines before the first
            // marker are skipped, and a file with no marker yields an empty CSV without even a
            // header.
            string testType = "Reset: Restart receiver with init data control";
            if (fileFullName.Contains("CGEE"))
            {
                testType = "####### Reset Number";
            }

            try
            {
                readline = fs.ReadLine();
                while (readline != null && !readline.Contains(testType))
                {
                    readline = fs.ReadLine();
                }
            }
            catch (Exception err)
            {
                if (clsGlobal.ScriptDone)
                    MessageBox.Show("Exception in creating csv file: " + err.ToString());
                if (fs != null) { fs.Close(); }
                if (fscsv != null) { fscsv.Close(); }
                return;
            }

            if (readline == null)
            {
                if (fs != null) { fs.Close(); }
                if (fscsv != null) { fscsv.Close(); }
                return;
            }

            string writeline = string.Empty;
            string headerline = string.Empty;
            fscsv.WriteLine("NthFix, Time, Meas Lat, Meas Lon, Meas Alt, 2D Accuracy, Altitude Error, Num SVs in Fix");

            // fix_count restarts at 1 at every marker, so each cycle adds at most 15 valid fixes,
            // numbered 1 to 15.
            int fix_count = 1;
            try
            {
                readline = fs.ReadLine();
                while (readline != null)
                {
                    if (readline.StartsWith("67,1,") && fix_count <= 15)
                    {
                        readline = readline.Replace(" ", "");
                        string[] lineinfo = readline.Split(',');
                        UInt16 msg67_length = Convert.ToUInt16(lineinfo[2]);
                        UInt16 msg67_NavValid = Convert.ToUInt16(lineinfo[3]);

                        // The low three bits of the validity field give the fix type, and zero
                        // means no fix. For example, 0x0A gives 2 and is written, while 0x08 gives
                        // 0 and is skipped.
                        byte NavTyp = (byte)(msg67_NavValid & 0x07);
                        if (NavTyp > 0)
                        { //Process it for the CSV tail because we have wait for Solution valid flag to become 1
                            Hashtable messageFields_67_1 = clsGlobal.g_Protocols.ConvertCSVToHash(67, 1, "SSB", readline);
                            getMsg6701DataFromHash_MultiFixes(messageFields_67_1, ref myplotclass);
                            writeline = string.Format(clsGlobal.MyCulture, "{0},{1},{2:F6},{3:F6},{4:F6},{5:F3},{6:F3},{7}",
                                fix_count, myplotclass._navAnaData_6701_MultiFixes.TOW, myplotclass._navAnaData_6701_MultiFixes.FirstFixMeasLat, myplotclass._navAnaData_6701_MultiFixes.FirstFixMeasLon,
                                myplotclass._navAnaData_6701_MultiFixes.FirstFixMeasAlt, myplotclass._navAnaData_6701_MultiFixes.Nav2DPositionError, myplotclass._navAnaData_6701_MultiFixes.FirstFixVerticalPositionError, myplotclass._navAnaData_6701_MultiFixes.NumSVsInFix);

                            fscsv.WriteLine(writeline);
                            fix_count = fix_count + 1;
                        }

                    }

                    // The marker test runs after the 67,1 test, so the first fix after a marker is
                    // numbered 1.
                    if (readline.StartsWith(testType))
                        fix_count = 1;

                    readline = fs.ReadLine();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Exception in creating csv file: " + err.ToString());
                if (fscsv != null) { fscsv.Close(); }
                if (fs != null) { fs.Close(); }
            }
            if (fscsv != null) { fscsv.Close(); }
            if (fs != null) { fs.Close(); }
            return;
        }//end of processFiletoCSV_67_1_MultiFixes

        /// <summary>
        /// Builds the reset-test 67_01 table, one row per reset cycle. Within a cycle it keeps the
        /// first 225,6 (TTFF), the first complete 67,16 group (tracking counts) and the first valid
        /// 67,1 after that 225,6. The row is written at the next reset marker, and the last cycle
        /// is written after the loop.
        /// </summary>
        private void processFiletoCSV_67_1(string fileFullName, ref PlotClass myplotclass)
        {
            if (!File.Exists(fileFullName))
            {
                MessageBox.Show("File does not exist", "Error");
                return;
            }
            StreamReader fs = new StreamReader(myplotclass._filePath_6701);
            StreamWriter fscsv = new StreamWriter(myplotclass._csvfilePath_6701);

            Msg6701CsvFields fields = new Msg6701CsvFields();

            if (fs == null) { return; } // if file doesn't exist
            if (fscsv == null) { return; }//if message processed to get csv formatted file
            // Flags for the current cycle. Each part is decoded once, and the three flags are
            // cleared together when a row is written.
            bool isMsg225_6_read = false;
            bool isMsg67_1_read = false;
            bool isMsg67_16_read = false;
            string readline = string.Empty;
            string writeline = string.Empty;
            string headerline = string.Empty;
            fscsv.WriteLine(fields.CaptionString());
            try
            {
                readline = fs.ReadLine();
                while (readline != null)
                {
                    if (readline.StartsWith("Reset: Restart receiver with init data control"))
                    {
                        // If a cycle ends without a valid fix, nothing is written and the flags
                        // stay set. That cycle's 225,6 and tracking counts then carry into the
                        // next cycle, and the next cycle's 225,6 is not decoded.
                        if (isMsg67_1_read) // we will process only for first "good" fix
                        {
                            if (isMsg225_6_read)//only if we have seen msg 225.6
                            {
                                fields.ReadFromNavData(myplotclass._navAnaData_6701);
                                fscsv.WriteLine(fields.ToString());
                                isMsg67_1_read = false;
                                isMsg225_6_read = false;
                                isMsg67_16_read = false;
                            }
                        }
                    }//end of Reset: Restart receiver with init data control.

                    if (readline.StartsWith("225,6"))
                    {
                        readline = readline.Replace(" ", "");
                        // Only the first 225,6 of a cycle is decoded.
                        if (!isMsg225_6_read)
                        {
                            Hashtable messageFields_225_6 = clsGlobal.g_Protocols.ConvertCSVToHash(225, 6, "SSB", readline);
                            getMsg225_6DataFromHash_for6701(messageFields_225_6, ref myplotclass);
                            isMsg225_6_read = true;
                        }
                    }//end of msg225,6

                    if (readline.StartsWith("67,1,"))
                    {
                        readline = readline.Replace(" ", "");
                        string[] lineinfo = readline.Split(',');
                        UInt16 msg67_length = Convert.ToUInt16(lineinfo[2]);
                        UInt16 msg67_NavValid = Convert.ToUInt16(lineinfo[3]);

                        byte NavTyp = (byte)(msg67_NavValid & 0x07);
                        // The first valid fix after the cycle's 225,6 is kept, and later 67,1
                        // lines in the same cycle are ignored. processMessage67_01 adds the
                        // per-constellation in-fix counts taken from the raw line.
                        if (!isMsg67_1_read)
                        {
                            if (isMsg225_6_read && (NavTyp > 0))
                            { //Process it for the CSV tail because we have wait for Solution valid flag to become 1
                                Hashtable messageFields_67_1 = clsGlobal.g_Protocols.ConvertCSVToHash(67, 1, "SSB", readline);
                                getMsg6701DataFromHash(messageFields_67_1, ref myplotclass);
                                isMsg67_1_read = true;
                                processMessage67_01(readline, ref myplotclass);
                            }
                        }
                    }//end of msh67_1

                    if (readline.StartsWith("67,16,"))
                    {
                        readline = readline.Replace(" ", "");
                        // Tracking counts are gathered only after the cycle's 225,6, and they stop
                        // once one complete 67,16 group has been seen.
                        if (!isMsg67_16_read)
                        {
                            if (isMsg225_6_read)
                            { //Process it for the CSV tail because we have wait for Solution valid flag to become 1
                                Hashtable messageFields_67_16 = clsGlobal.g_Protocols.ConvertCSVToHash(67, 16, "SSB", readline);
                                isMsg67_16_read = getMsg6716DataFromHash_SVInTrackmsgH(messageFields_67_16, ref myplotclass);
                            }
                        }

                    }//end of msh67_16

                    readline = fs.ReadLine();
                }

                //to handle no reset case (25.210 only test)                
                if (isMsg67_1_read) // we will process only for first "good" fix
                {
                    // The last cycle has no closing marker, so its row is written here, with the
                    // same conditions as at a marker.
                    if (isMsg225_6_read) //only if we have seen msg 225.6
                    {
                        fields.ReadFromNavData(myplotclass._navAnaData_6701);
                        fscsv.WriteLine(fields.ToString());

                    }
                }

            }
            catch (Exception err)
            {
                MessageBox.Show("Exception in creating csv file: " + err.ToString());
                if (fscsv != null) { fscsv.Close(); }
                if (fs != null) { fs.Close(); }
            }
            if (fscsv != null) { fscsv.Close(); }
            if (fs != null) { fs.Close(); }
            return;
        } //end of processFiletoCSV_67_1

        /// <summary>
        /// Builds the continuous-test 67_01 table: one row per valid 67,1 fix, with the tracking
        /// counts from the last complete 67,16 group seen before it.
        /// </summary>
        private void processFiletoCSV_67_1_NoReset(string fileFullName, ref PlotClass myplotclass)
        {
            if (!File.Exists(fileFullName))
            {
                MessageBox.Show("File does not exist", "Error");
                return;
            }
            StreamReader fs = new StreamReader(myplotclass._filePath_6701);
            StreamWriter fscsv = new StreamWriter(myplotclass._csvfilePath_6701);

            Msg6701CsvFields fields = new Msg6701CsvFields();

            if (fs == null) { return; } // if file doesn't exist
            if (fscsv == null) { return; }//if message processed to get csv formatted file
            string readline = string.Empty;
            string writeline = string.Empty;
            string headerline = string.Empty;
            fscsv.WriteLine(fields.CaptionString());
            try
            {
                bool isMsg67_16_read = false;
                readline = fs.ReadLine();
                while (readline != null)
                {
                    if (readline.StartsWith("67,16,"))
                    {
                        readline = readline.Replace(" ", "");
                        if (!isMsg67_16_read)
                        {
                            Hashtable messageFields_67_16 = clsGlobal.g_Protocols.ConvertCSVToHash(67, 16, "SSB", readline);
                            isMsg67_16_read = getMsg6716DataFromHash_SVInTrackmsgH(messageFields_67_16, ref myplotclass);
                        }
                    }//end of msh67_16

                    if (readline.StartsWith("67,1,"))
                    {
                        readline = readline.Replace(" ", "");
                        string[] lineinfo = readline.Split(',');
                        UInt16 msg67_length = Convert.ToUInt16(lineinfo[2]);
                        UInt16 msg67_NavValid = Convert.ToUInt16(lineinfo[3]);

                        byte NavTyp = (byte)(msg67_NavValid & 0x07);
                        if (NavTyp > 0)
                        { //Process it for the CSV tail because we have wait for Solution valid flag to become 1
                            Hashtable messageFields_67_1 = clsGlobal.g_Protocols.ConvertCSVToHash(67, 1, "SSB", readline);
                            getMsg6701DataFromHash(messageFields_67_1, ref myplotclass);
                            processMessage67_01(readline, ref myplotclass);
                            fields.ReadFromNavData(myplotclass._navAnaData_6701);
                            fscsv.WriteLine(fields.ToString());
                        }
                        // Clearing the flag after every 67,1 lets the next 67,16 group be counted
                        // for the next fix.
                        isMsg67_16_read = false;
                    }//end of msg67_1

                    readline = fs.ReadLine();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Exception in creating csv file: " + err.ToString());
                if (fscsv != null) { fscsv.Close(); }
                if (fs != null) { fs.Close(); }
            }
            if (fscsv != null) { fscsv.Close(); }
            if (fs != null) { fs.Close(); }
            return;
        } //end of processFiletoCSV_67_1_NoReset

        /// <summary>
        /// Adds one 67,16 message to the running tracking counts. It returns true when this message
        /// is the last of its group, and only then copies the counts into the 6701 navigation data.
        /// </summary>
        private bool getMsg6716DataFromHash_SVInTrackmsgH(Hashtable msgH, ref PlotClass myplotclass)
        {
            bool ret = false;
            int totalNumSV = 0;
            int sv_index = 0;

            string fldstr = "Message Information";

            if (msgH.ContainsKey(fldstr))
            {
                byte tmp = Convert.ToByte(((OutputMsg)msgH[fldstr]).decodeValue);
                // The high nibble is the group size and the low nibble this message's index. For
                // example, 0x21 means message 1 of 2 and 0x22 message 2 of 2, which returns true.
                // Without the field, both are 0 and the result is true.
                totalNumSV = 0x0F & (tmp >> 4);
                sv_index = tmp & 0x0F;
            }

            if (sv_index == totalNumSV)
            {
                ret = true;
            }
            if (sv_index == 1)
            {
                // The counters are zeroed whenever this is index 1 of a group. Every later
                // message adds to them, which is why they are fields and not locals.
                _numSvs_inTrack_GPS = 0;
                _numSvs_inTrack_Glonass = 0;
                _numSvs_inTrack_Sbas = 0;
                _numSvs_inTrack_BDS = 0;
                _numSvs_inTrack_GAL = 0;
            }

            // Each message covers 15 channels, named SV1 to SV15 within the message. For index 2,
            // idx runs from 16 to 30 and cur_index from 1 to 15. The loop stops early once idx
            // passes clsGlobal.MAX_CHAN_MSG67.
            for (int idx = (sv_index - 1) * 15 + 1, skip_count = 0; idx <= clsGlobal.MAX_CHAN_MSG67 && skip_count < 15; idx++, skip_count++)
            { // In first message count, not successive fix - need to count one after the other
                int cur_index = idx - (sv_index - 1) * 15;
                string svStr = "SV" + cur_index.ToString();
                string status = "Status " + svStr;
                string z = "Elev " + svStr;
                string h = "Azimuth " + svStr;
                string svInfo = "SV Info " + svStr;
                string gpsAGC = "Average C/No " + svStr;

                UInt32 svUseState = 0;
                if (msgH.ContainsKey(status))
                {
                    svUseState = Convert.ToUInt16(((OutputMsg)msgH[status]).decodeValue);
                    // Only bit 0 of the status word is kept, and a satellite is counted only when
                    // it is 1.
                    svUseState = svUseState & 0x0001;
                }

                ushort sourceType = 0;
                if (msgH.ContainsKey(svInfo))
                {
                    sourceType = Convert.ToUInt16(((OutputMsg)msgH[svInfo]).decodeValue);
                    // The top three bits of SV Info choose the counter: 0x0000 the GPS counter,
                    // 0x2000 Sbas, 0x4000 Glonass, 0x6000 GAL and 0x8000 BDS. Other values are not
                    // counted.
                    if ((sourceType & 0xE000) == 0x0000)
                    {
                        if (svUseState == 1)
                            _numSvs_inTrack_GPS++;
                    }
                    else if ((sourceType & 0xE000) == 0x2000)
                    {
                        if (svUseState == 1)
                            _numSvs_inTrack_Sbas++;
                    }
                    else if ((sourceType & 0xE000) == 0x4000)
                    {
                        if (svUseState == 1)
                            _numSvs_inTrack_Glonass++;
                    }
                    else if ((sourceType & 0xE000) == 0x6000)
                    {
                        if (svUseState == 1)
                            _numSvs_inTrack_GAL++;
                    }
                    else if ((sourceType & 0xE000) == 0x8000)
                    {
                        if (svUseState == 1)
                            _numSvs_inTrack_BDS++;
                    }

                }
            }

            // The counts reach the navigation data only when the group is complete.
            if (ret)
            {
                myplotclass._navAnaData_6701.NumSVsInTrack_GPS = _numSvs_inTrack_GPS;
                myplotclass._navAnaData_6701.NumSVsInTrack_Glonass = _numSvs_inTrack_Glonass;
                myplotclass._navAnaData_6701.NumSVsInTrack_SBAS = _numSvs_inTrack_Sbas;
                myplotclass._navAnaData_6701.NumSVsInTrack_BDS = _numSvs_inTrack_BDS;
                myplotclass._navAnaData_6701.NumSVsInTrack_GAL = _numSvs_inTrack_GAL;
            }

            return ret;
        }

        /// <summary>
        /// Fills the 6701 in-fix counts per constellation from the raw 67,1 line. A null or empty
        /// line leaves them unchanged.
        /// </summary>
        private void processMessage67_01(string rs_msg67_01, ref PlotClass myplotclass)
        {
            if (string.IsNullOrEmpty(rs_msg67_01))
                return;

            SatellitesInFixData data = SatellitesInFixData.GetDataFromMsg6701(rs_msg67_01);

            myplotclass._navAnaData_6701.NumGPSSVsInFix_Msg67 = data.GpsCount();
            myplotclass._navAnaData_6701.NumSVsInFix_Glonass = data.GlonassCount();
            myplotclass._navAnaData_6701.NumSVsInFix_SBAS = data.SbasCount();
            myplotclass._navAnaData_6701.NumGeoBDSSVsInFix = data.BdsGeoCount();
            // BDS IGSO and MEO satellites share one count, and BDS GEO satellites have their own.
            myplotclass._navAnaData_6701.NumMeoIgsoBDSSVsInFix = data.BdsIgsoCount() + data.BdsMeoCount();
            myplotclass._navAnaData_6701.NumGALSVsInFix = data.GalCount();
        }

        /// <summary>
        /// Builds the reset-test 69 table, one row per reset cycle. It skips to the first reset
        /// marker, then within each cycle keeps the first 225,7 and the first good 69,1 after it,
        /// and writes at the next marker. The last cycle is written after the loop only when both
        /// were seen.
        /// </summary>
        private void processFiletoCSV_69(string fileFullName, ref PlotClass myplotclass)
        {
            if (!File.Exists(fileFullName))
            {
                MessageBox.Show("File does not exist", "Error");
                return;
            }
            StreamReader fs = new StreamReader(myplotclass._filePath_69);
            StreamWriter fscsv = new StreamWriter(myplotclass._csvfilePath_69);
            if (fs == null) { return; } // if file doesn't exist
            if (fscsv == null) { return; }//if message processed to get csv formatted file
            string readline = string.Empty;
            fscsv.WriteLine("Time,TTFF Reset,Meas Lat,Meas Lon,Meas Alt,TTFF Aided,TTFF First Nav,Avg CNO,SVs in Fix");
            try
            {
                readline = fs.ReadLine();
                // Lines before the first reset marker are skipped. If no marker exists, the CSV
                // keeps only its header.
                while (readline != null && !readline.Contains("Reset: Restart receiver with init data control"))
                {
                    readline = fs.ReadLine();
                }
            }
            catch (Exception err)
            {
                if (clsGlobal.ScriptDone)
                    MessageBox.Show("Exception in reading  msg 69 file: " + err.ToString());
                if (fs != null) { fs.Close(); }
            }
            if (readline == null)
            {
                if (fscsv != null) { fscsv.Close(); }
                return;
            }
            string writeline = string.Empty;
            string headerline = string.Empty;
            bool isLine225_7_read = false;
            bool isLine69_1_read = false;
            try
            {
                readline = fs.ReadLine();
                while (readline != null)
                {
                    if (readline.StartsWith("Reset: Restart receiver with init data control"))
                    {
                        // A row is written at a marker when either a good 69,1 or a 225,7 was
                        // seen. With only a 225,7, the position columns hold whatever the 69
                        // navigation data last contained.
                        if ((isLine69_1_read || isLine225_7_read))
                        {
                            writeline = string.Format(clsGlobal.MyCulture, "{0},{1:F1},{2:F6},{3:F6},{4:F6},{5:F1},{6:F1},{7:F1},{8}",
                                myplotclass._navAnaData_69.TOW, myplotclass._navAnaData_69.TTFFData.TTFFReset, myplotclass._navAnaData_69.FirstFixMeasLat, myplotclass._navAnaData_69.FirstFixMeasLon,
                                myplotclass._navAnaData_69.FirstFixMeasAlt, myplotclass._navAnaData_69.TTFFData.TTFFAided, myplotclass._navAnaData_69.TTFFData.TTFFFirstNav, myplotclass._navAnaData_69.CNoValueString, myplotclass._navAnaData_69.NumSVsInFix);
                            fscsv.WriteLine(writeline);
                            isLine69_1_read = false;
                            isLine225_7_read = false;
                        }
                    }
                    if (readline.StartsWith("225,7"))
                    {
                        readline = readline.Replace(" ", "");
                        if (!isLine225_7_read)
                        {
                            Hashtable messageFields_225_7 = clsGlobal.g_Protocols.ConvertCSVToHash(225, 7, "SSB", readline);
                            getMsg225_7DataFromHash(messageFields_225_7, ref myplotclass);
                            isLine225_7_read = true;
                        }
                    }//end of msg225,7
                    if (readline.StartsWith("69,1"))
                    {
                        readline = readline.Replace(" ", "");
                        string[] lineinfo = readline.Split(',');
                        // After spaces are removed, field 3 is the result flag and field 4 the
                        // error status. A fix counts only when the flag is above zero and the
                        // status is zero.
                        byte POSResultsFlag = Convert.ToByte(lineinfo[3]);
                        byte posErrorStatus = Convert.ToByte(lineinfo[4]);
                        double msg69GpsTow = Convert.ToDouble(lineinfo[8]); // gps_second

                        if (!isLine69_1_read)
                        {
                            if (isLine225_7_read && (POSResultsFlag > 0) && (posErrorStatus == 0))
                            { //Process it for the CSV tail because we have wait for Solution valid flag to become 1
                                Hashtable messageFields_69_1 = clsGlobal.g_Protocols.ConvertCSVToHash(69, 1, "OSP", readline);
                                getMsg69_1DataFromHash(messageFields_69_1, ref myplotclass);
                                isLine69_1_read = true;
                            }
                        }

                    }//end of msh69,1
                    readline = fs.ReadLine();
                }
                //to handle no reset case (25.210 only test)
                if (isLine69_1_read)
                {
                    if (isLine225_7_read)
                    {
                        writeline = string.Format(clsGlobal.MyCulture, "{0},{1:F1},{2:F6},{3:F6},{4:F6},{5:F1},{6:F1},{7:F1},{8}",
                            myplotclass._navAnaData_69.TOW, myplotclass._navAnaData_69.TTFFData.TTFFReset, myplotclass._navAnaData_69.FirstFixMeasLat, myplotclass._navAnaData_69.FirstFixMeasLon,
                            myplotclass._navAnaData_69.FirstFixMeasAlt, myplotclass._navAnaData_69.TTFFData.TTFFAided, myplotclass._navAnaData_69.TTFFData.TTFFFirstNav, myplotclass._navAnaData_69.CNoValueString, myplotclass._navAnaData_69.NumSVsInFix);
                        fscsv.WriteLine(writeline);
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Exception in creating csv file: " + err.ToString());
                if (fscsv != null) { fscsv.Close(); }
                if (fs != null) { fs.Close(); }
            }
            if (fscsv != null) { fscsv.Close(); }
            if (fs != null) { fs.Close(); }
            return;
        } //end of processFiletoCSV_69

        /// <summary>
        /// Builds the continuous-test 69 table: every 69,1 line is decoded, and those that
        /// getMsg69_1DataFromHash marks valid become rows. The TTFF columns keep whatever the 69
        /// data last held, since no 225,7 is read here.
        /// </summary>
        private void processFiletoCSV_69_NoReset(string fileFullName, ref PlotClass myplotclass)
        { //Process first fix messages 225.7 and 69 only
            if (!File.Exists(fileFullName))
            {
                MessageBox.Show("File does not exist", "Error");
                return;
            }
            StreamReader fs = new StreamReader(myplotclass._filePath_69);
            StreamWriter fscsv = new StreamWriter(myplotclass._csvfilePath_69);
            if (fs == null) { return; } // if file doesn't exist
            if (fscsv == null) { return; }//if message processed to get csv formatted file
            string readline = string.Empty;
            string writeline = string.Empty;
            string headerline = string.Empty;
            fscsv.WriteLine("Time,TTFF Reset,Meas Lat,Meas Lon,Meas Alt,TTFF Aided,TTFF First Nav,Avg CNO,SVs in Fix");
            try
            {
                readline = fs.ReadLine();
                while (readline != null)
                {
                    if (readline.StartsWith("69,1"))
                    {
                        readline = readline.Replace(" ", "");
                        Hashtable messageFields_69_1 = clsGlobal.g_Protocols.ConvertCSVToHash(69, 1, "OSP", readline);
                        getMsg69_1DataFromHash(messageFields_69_1, ref myplotclass);

                        // Valid is set only when the result flag is 1 and the error status 0.
                        if (myplotclass._navAnaData_69.Valid)
                        { //Process it for the CSV tail because we have wait for Solution valid flag to become 1
                            writeline = string.Format(clsGlobal.MyCulture, "{0},{1:F1},{2:F6},{3:F6},{4:F6},{5:F1},{6:F1},{7:F1},{8}",
                                myplotclass._navAnaData_69.TOW, myplotclass._navAnaData_69.TTFFData.TTFFReset, myplotclass._navAnaData_69.FirstFixMeasLat, myplotclass._navAnaData_69.FirstFixMeasLon,
                                myplotclass._navAnaData_69.FirstFixMeasAlt, myplotclass._navAnaData_69.TTFFData.TTFFAided, myplotclass._navAnaData_69.TTFFData.TTFFFirstNav, myplotclass._navAnaData_69.CNoValueString, myplotclass._navAnaData_69.NumSVsInFix);

                            fscsv.WriteLine(writeline);
                        }
                    }

                    readline = fs.ReadLine();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Exception in creating csv file: " + err.ToString());
                if (fscsv != null) { fscsv.Close(); }
                if (fs != null) { fs.Close(); }
            }
            if (fscsv != null) { fscsv.Close(); }
            if (fs != null) { fs.Close(); }
            return;
        } //end of processFiletoCSV_69_NoReset

        /// <summary>
        /// Builds the reset-test 41 table. It skips to the first reset marker, then keeps the first
        /// 225,6 and the first valid 41 after it in each cycle, and writes the row at the next
        /// marker. The last cycle is written after the loop.
        /// </summary>
        private void processFiletoCSV_41(string fileFullName, ref PlotClass myplotclass)
        {//Process first fix messages 225.6 and 41 only
            if (!File.Exists(fileFullName))
            {
                MessageBox.Show("File does not exist", "Error");
                return;
            }
            StreamReader fs = new StreamReader(myplotclass._filePath_41);
            StreamWriter fscsv = new StreamWriter(myplotclass._csvfilePath_41);
            if (fs == null) { return; } // if file doesn't exist
            if (fscsv == null) { return; }//if message processed to get csv formatted file
            bool isMsg225_6_read = false;
            bool isMsg41_read = false;
            string readline = string.Empty;
            string writeline = string.Empty;
            string headerline = string.Empty;
            double msg41GpsTow = 0;
            fscsv.WriteLine("Time, Meas Lat, Meas Lon, Meas Alt, Meas Heading, 2D Accuracy, Altitude Error, TTFF Reset,TTFF Aided,TTFF First Nav,SVs in Fix,Avg CNO");
            try
            {
                readline = fs.ReadLine();
                // Lines before the first reset marker are skipped. If no marker exists, the CSV
                // keeps only its header.
                while (readline != null && !readline.Contains("Reset: Restart receiver with init data control"))
                {

                    readline = fs.ReadLine();
                }
            }
            catch (Exception err)
            {
                if (clsGlobal.ScriptDone)
                    MessageBox.Show("Exception in reading  msg 41 file: " + err.ToString());
                if (fs != null) { fs.Close(); }
            }
            if (readline == null)
            {
                if (fscsv != null) { fscsv.Close(); }
                return;
            }
            try
            {
                readline = fs.ReadLine();
                while (readline != null)
                {
                    if (readline.StartsWith("Reset: Restart receiver with init data control"))
                    {
                        // A row needs both parts; their flags are cleared only after a row is
                        // written.
                        if ((isMsg41_read && isMsg225_6_read))
                        {
                            writeline = string.Format(clsGlobal.MyCulture, "{0},{1:F6},{2:F6},{3:F6},{4:F6},{5:F3},{6:F3},{7:F1},{8:F1},{9:F1},{10},{11}",
                                myplotclass._navAnaData_41.TOW, myplotclass._navAnaData_41.FirstFixMeasLat, myplotclass._navAnaData_41.FirstFixMeasLon,
                                myplotclass._navAnaData_41.FirstFixMeasAlt, myplotclass._navAnaData_41.MeasHeading, myplotclass._navAnaData_41.Nav2DPositionError, myplotclass._navAnaData_41.FirstFixVerticalPositionError,
                                myplotclass._navAnaData_41.TTFFData.TTFFReset, myplotclass._navAnaData_41.TTFFData.TTFFAided, myplotclass._navAnaData_41.TTFFData.TTFFFirstNav, myplotclass._navAnaData_41.NumSVsInFix, myplotclass._navAnaData_41.CNoValueString);

                            fscsv.WriteLine(writeline);
                            isMsg41_read = false;
                            isMsg225_6_read = false;
                        }
                        else if (msg41GpsTow > 0)
                        { // To Process no valid fix with NaN to avoid missing seconds
                            // A cycle without a good fix still gets a row, holding the time of the
                            // last 41 line and -9999 in every other column. No such row is written
                            // before any 41 line has been seen.
                            writeline = string.Format(clsGlobal.MyCulture, "{0},{1:F6},{2:F6},{3:F6},{4:F6},{5:F3},{6:F3},{7:F1},{8:F1},{9:F1},{10},{11}",
                                msg41GpsTow, -9999, -9999,
                                -9999, -9999, -9999, -9999,
                                -9999, -9999, -9999, -9999, -9999);

                            fscsv.WriteLine(writeline);

                        }
                    }
                    if (readline.StartsWith("225,6"))
                    {
                        readline = readline.Replace(" ", "");
                        if (!isMsg225_6_read)
                        {
                            Hashtable messageFields_225_6 = clsGlobal.g_Protocols.ConvertCSVToHash(225, 6, "SSB", readline);
                            getMsg225_6DataFromHash(messageFields_225_6, ref myplotclass);
                            isMsg225_6_read = true;
                        }
                    }//end of msg225,6

                    if (readline.StartsWith("41,"))
                    {
                        readline = readline.Replace(" ", "");
                        string[] lineinfo = readline.Split(',');
                        UInt16 msg41_length = Convert.ToUInt16(lineinfo[1]);
                        UInt16 msg41_sol_valid_flag = Convert.ToUInt16(lineinfo[2]); //sol valid flag = 0 in indoors, 1 outside
                        // Field 4, after spaces are removed, is kept as the time of the last 41
                        // line for the placeholder row.
                        msg41GpsTow = Convert.ToDouble(lineinfo[4]); // gps_second

                        if (!isMsg41_read)
                        {
                            if (isMsg225_6_read && msg41_sol_valid_flag > 0)
                            { //Process it for the CSV tail because we have wait for Solution valid flag to become 1
                                Hashtable messageFields_41 = clsGlobal.g_Protocols.ConvertCSVToHash(41, -1, "SSB", readline);
                                getMsg41DataFromHash(messageFields_41, ref myplotclass);
                                isMsg41_read = true;
                            }
                        }

                    }// end of msg41

                    readline = fs.ReadLine();
                }
                //to handle no reset case (25.210 only test)
                if (isMsg41_read)
                {
                    if (isMsg225_6_read)
                    {
                        writeline = string.Format(clsGlobal.MyCulture, "{0},{1:F6},{2:F6},{3:F6},{4:F6},{5:F3},{6:F3},{7:F1},{8:F1},{9:F1},{10},{11}",
                            myplotclass._navAnaData_41.TOW, myplotclass._navAnaData_41.FirstFixMeasLat, myplotclass._navAnaData_41.FirstFixMeasLon,
                            myplotclass._navAnaData_41.FirstFixMeasAlt, myplotclass._navAnaData_41.MeasHeading, myplotclass._navAnaData_41.Nav2DPositionError, myplotclass._navAnaData_41.FirstFixVerticalPositionError,
                            myplotclass._navAnaData_41.TTFFData.TTFFReset, myplotclass._navAnaData_41.TTFFData.TTFFAided, myplotclass._navAnaData_41.TTFFData.TTFFFirstNav, myplotclass._navAnaData_41.NumSVsInFix, myplotclass._navAnaData_41.CNoValueString);
                        fscsv.WriteLine(writeline);

                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Exception in creating csv file: " + err.ToString());
                if (fscsv != null) { fscsv.Close(); }
                if (fs != null) { fs.Close(); }
            }
            if (fscsv != null) { fscsv.Close(); }
            if (fs != null) { fs.Close(); }
            return;
        } //end of processFiletoCSV_41

        /// <summary>
        /// Copies the three TTFF values into the 41 data, dividing each by 10, so 325 gives 32.5. A
        /// missing key leaves that value unchanged.
        /// </summary>
        private void getMsg225_6DataFromHash(Hashtable msgH, ref PlotClass myplotclass)
        {
            if (msgH.ContainsKey("TTFF since reset"))
            {
                myplotclass._navAnaData_41.TTFFData.TTFFReset = Convert.ToDouble(((OutputMsg)msgH["TTFF since reset"]).decodeValue) / 10.0;
            }

            if (msgH.ContainsKey("TTFF since all aiding received"))
            {
                myplotclass._navAnaData_41.TTFFData.TTFFAided = Convert.ToDouble(((OutputMsg)msgH["TTFF since all aiding received"]).decodeValue) / 10.0;
            }

            if (msgH.ContainsKey("TTFF first nav since reset"))
            {
                myplotclass._navAnaData_41.TTFFData.TTFFFirstNav = Convert.ToDouble(((OutputMsg)msgH["TTFF first nav since reset"]).decodeValue) / 10.0;
            }
        }

        /// <summary>
        /// Decodes one 69,1 message into the 69 navigation data and, for a valid fix, also into the
        /// 69 plot data. Position fields are scaled from their raw integers, and satellite count,
        /// average C/No and in-fix count are filled only for a valid fix.
        /// </summary>
        private void getMsg69_1DataFromHash(Hashtable msgH, ref PlotClass myplotclass)
        {
            byte rs_PosResultFlag = 0;
            // The error status defaults to 1, so a message without POSITION_ERROR_STATUS is never
            // valid.
            byte rs_PosErrorStatus = 1;
            int numSVsUsed = 0;
            byte[] SV_PRN_number = new byte[16];
            int[] sv_C_No = new int[16];
            byte[] inv_Weight = new byte[16];

            // Position fields are reset to -9999 on every call, so an invalid fix leaves -9999 in
            // them. TOW, C/No and the satellite count are not reset.
            myplotclass._navAnaData_69.MeasLat = -9999;
            myplotclass._navAnaData_69.MeasLon = -9999;
            myplotclass._navAnaData_69.MeasAlt = -9999;
            myplotclass._navAnaData_69.Nav2DPositionError = -9999;
            myplotclass._navAnaData_69.FirstFixMeasLat = -9999;
            myplotclass._navAnaData_69.FirstFixMeasLon = -9999;
            myplotclass._navAnaData_69.FirstFixMeasAlt = -9999;

            if (msgH.ContainsKey("POS_RESULTS_FLAG"))
            {
                rs_PosResultFlag = Convert.ToByte(((OutputMsg)msgH["POS_RESULTS_FLAG"]).decodeValue);
            }

            if (msgH.ContainsKey("POSITION_ERROR_STATUS"))
            {
                rs_PosErrorStatus = Convert.ToByte(((OutputMsg)msgH["POSITION_ERROR_STATUS"]).decodeValue);
            }

            myplotclass._navAnaData_69.Valid = false;
            if ((rs_PosResultFlag == 1) && (rs_PosErrorStatus == 0))
            {
                myplotclass._navAnaData_69.Valid = true;
            }

            if (msgH.ContainsKey("POS_TYPE"))
            {
                byte pos_type = Convert.ToByte(((OutputMsg)msgH["POS_TYPE"]).decodeValue);
            }

            if (msgH.ContainsKey("MEAS_GPS_SECONDS"))
            {
                // Milliseconds to seconds: 345600000 gives 345600.
                myplotclass._navAnaData_69.TOW = Convert.ToDouble(((OutputMsg)msgH["MEAS_GPS_SECONDS"]).decodeValue) / 1000.0;
            }

            if (msgH.ContainsKey("MEAS_LAT") && myplotclass._navAnaData_69.Valid)
            {
                // Latitude scales by 180/2^32, so a raw 1073741824 (2^30) gives 45.0 degrees.
                myplotclass._navAnaData_69.MeasLat = Convert.ToDouble(((OutputMsg)msgH["MEAS_LAT"]).decodeValue) * 180.0 / 4294967296.0;
                myplotclass._navAnaData_69.FirstFixMeasLat = myplotclass._navAnaData_69.MeasLat;
                myplotclass._dataPlot_69.InsertLat(myplotclass._navAnaData_69.MeasLat);
            }

            if (msgH.ContainsKey("MEAS_LONG") && myplotclass._navAnaData_69.Valid)
            {
                // Longitude scales by 360/2^32, so a raw 2^30 gives 90.0 degrees.
                myplotclass._navAnaData_69.MeasLon = Convert.ToDouble(((OutputMsg)msgH["MEAS_LONG"]).decodeValue) * 360.0 / 4294967296.0;
                myplotclass._navAnaData_69.FirstFixMeasLon = myplotclass._navAnaData_69.MeasLon;
                myplotclass._dataPlot_69.InsertLon(myplotclass._navAnaData_69.MeasLon);
            }

            if (msgH.ContainsKey("HEIGHT") && myplotclass._navAnaData_69.Valid)
            {
                // Height is raw times 0.1 minus 500, so a raw 6000 gives 100.0.
                myplotclass._navAnaData_69.MeasAlt = ((Convert.ToDouble(((OutputMsg)msgH["HEIGHT"]).decodeValue) * 0.1) - 500.0);
                myplotclass._navAnaData_69.FirstFixMeasAlt = myplotclass._navAnaData_69.MeasAlt;
                myplotclass._dataPlot_69.InsertAlt(myplotclass._navAnaData_69.MeasAlt);
                myplotclass._dataPlot_69.InsertNavTech(NavTechnology.Normal); //msg69 dows not support NavTech
            }

            // For a valid fix, C/No is averaged over the reported satellites, and a satellite
            // counts as in the fix when its inverse weight is not zero.
            if (myplotclass._navAnaData_69.Valid)
            {
                if (msgH.ContainsKey("NB_SV"))
                {
                    numSVsUsed = Convert.ToInt32(((OutputMsg)msgH["NB_SV"]).decodeValue);
                }

                if (numSVsUsed > 16)
                    numSVsUsed = 16; // Cap number of SV for this message since msg 69 supports Max of 16 channels

                double aveCNo = 0;
                int numInFix = 0;
                for (int idx = 0; idx < numSVsUsed; idx++)
                {
                    string SVPRNfld = "SV_PRN no" + (idx + 1).ToString();
                    string SVCNoFld = "C_NO no" + (idx + 1).ToString();
                    string InvWFld = "INV_WEIGHTS no" + (idx + 1).ToString();

                    if (msgH.ContainsKey(SVPRNfld))
                    {
                        SV_PRN_number[idx] = Convert.ToByte(((OutputMsg)msgH[SVPRNfld]).decodeValue);
                    }

                    if (msgH.ContainsKey(SVCNoFld))
                    {
                        sv_C_No[idx] = Convert.ToInt32(((OutputMsg)msgH[SVCNoFld]).decodeValue);
                        aveCNo += sv_C_No[idx];
                    }

                    if (msgH.ContainsKey(InvWFld))
                    {
                        inv_Weight[idx] = Convert.ToByte(((OutputMsg)msgH[InvWFld]).decodeValue);

                        // For example, inverse weights 3, 0 and 5 give 2 satellites in the fix.
                        if (inv_Weight[idx] != 0)
                            numInFix++;
                    }

                }//end of numSVsUsed <= 16
                // The average divides by the reported count, so C/No 40, 42 and 44 give '42.0'.
                // With a count of 0 it is 0/0, which formats as NaN.
                myplotclass._navAnaData_69.CNoValueString = string.Format("{0:F1}", aveCNo / numSVsUsed);
                myplotclass._navAnaData_69.NumSVsInFix = numInFix;
            }

        } //end of getMsg69_1DataFromHash

        /// <summary>
        /// Decodes one 41 message. Every output starts at -9999, and only a valid position fix
        /// overwrites the position, heading and error fields.
        /// </summary>
        private void getMsg41DataFromHash(Hashtable msgH, ref PlotClass myplotclass)
        {
            myplotclass._navAnaData_41.Valid = false;
            myplotclass._navAnaData_41.MeasLat = -9999;
            myplotclass._navAnaData_41.MeasLon = -9999;
            myplotclass._navAnaData_41.MeasAlt = -9999;
            myplotclass._navAnaData_41.Nav2DPositionError = -9999;//2D error to be calculated later
            myplotclass._navAnaData_41.FirstFix2DPositionError = -9999;
            myplotclass._navAnaData_41.NavVerticalPositionError = -9999;
            myplotclass._navAnaData_41.FirstFixVerticalPositionError = -9999;
            myplotclass._navAnaData_41.MeasHeading = -9999;

            if (msgH.ContainsKey("NAV Type"))
            {
                myplotclass._navAnaData_41.NavType = Convert.ToUInt16(((OutputMsg)msgH["NAV Type"]).decodeValue);
                // Only the low three bits decide validity; for example, NAV Type 0x0104 gives 4
                // and the fix is valid.
                int NavTyp = myplotclass._navAnaData_41.NavType & 0x0007;

                if (NavTyp > 0)
                {
                    myplotclass._navAnaData_41.Valid = true;
                }
            }

            if (msgH.ContainsKey("TOW"))
            {
                // Milliseconds to seconds, so 345600000 gives 345600. The first-fix TOW is set for
                // every message, valid or not.
                myplotclass._navAnaData_41.TOW = Convert.ToDouble(((OutputMsg)msgH["TOW"]).decodeValue) / 1000.0;
                myplotclass._navAnaData_41.FirstFixTOW = myplotclass._navAnaData_41.TOW;
            }

            if (msgH.ContainsKey("Latitude") && myplotclass._navAnaData_41.Valid)
            {
                // Degrees times 10^7, so a raw 374000000 gives 37.4.
                myplotclass._navAnaData_41.MeasLat = Convert.ToDouble(((OutputMsg)msgH["Latitude"]).decodeValue) / 10000000.0;
                myplotclass._navAnaData_41.FirstFixMeasLat = myplotclass._navAnaData_41.MeasLat;
                myplotclass._dataPlot_41.InsertLat(myplotclass._navAnaData_41.MeasLat);
            }

            if (msgH.ContainsKey("Longitude") && myplotclass._navAnaData_41.Valid)
            {
                myplotclass._navAnaData_41.MeasLon = Convert.ToDouble(((OutputMsg)msgH["Longitude"]).decodeValue) / 10000000.0;
                myplotclass._navAnaData_41.FirstFixMeasLon = myplotclass._navAnaData_41.MeasLon;
                myplotclass._dataPlot_41.InsertLon(myplotclass._navAnaData_41.MeasLon);
            }

            if (msgH.ContainsKey("Altitude from Ellipsoid") && myplotclass._navAnaData_41.Valid)
            {
                // Centimetres to metres: 12345 gives 123.45.
                myplotclass._navAnaData_41.MeasAlt = Convert.ToDouble(((OutputMsg)msgH["Altitude from Ellipsoid"]).decodeValue) / 100.0;
                myplotclass._navAnaData_41.FirstFixMeasAlt = myplotclass._navAnaData_41.MeasAlt;
                myplotclass._dataPlot_41.InsertAlt(myplotclass._navAnaData_41.MeasAlt);
            }

            if (msgH.ContainsKey("Course Over Ground (COG True)") && myplotclass._navAnaData_41.Valid)
            {
                // Hundredths of a degree, so a raw 9000 gives 90.0.
                myplotclass._navAnaData_41.MeasHeading = Convert.ToDouble(((OutputMsg)msgH["Course Over Ground (COG True)"]).decodeValue) / 100.0;
                myplotclass._dataPlot_41.InsertNavTech(NavTechnology.Normal);
            }

            if (msgH.ContainsKey("Number of SVs in Fix"))
            {
                // An invalid fix reports 0 satellites even when the message lists some.
                if (myplotclass._navAnaData_41.Valid)
                    myplotclass._navAnaData_41.NumSVsInFix = Convert.ToInt32(((OutputMsg)msgH["Number of SVs in Fix"]).decodeValue);
                else
                    myplotclass._navAnaData_41.NumSVsInFix = 0;
            }

            if (myplotclass._navAnaData_41.Valid)
            {//calculate position error
                // Errors are measured against the reference from _testParameters. The reference
                // must therefore be set before the run, because changing the boxes later does not
                // affect a running worker.
                PositionErrorCalc calculator = new PositionErrorCalc();
                calculator.GetPositionErrorsInMeter(
                                                    myplotclass._navAnaData_41.MeasLat,
                                                    myplotclass._navAnaData_41.MeasLon,
                                                    myplotclass._navAnaData_41.MeasAlt,
                                                    _testParameters.refLat,
                                                    _testParameters.refLon,
                                                    _testParameters.refAlt);
                myplotclass._navAnaData_41.Nav2DPositionError = calculator.HorizontalError;
                myplotclass._navAnaData_41.FirstFix2DPositionError = calculator.HorizontalError;
                myplotclass._navAnaData_41.NavVerticalPositionError = calculator.VerticalErrorInMeter;
                myplotclass._navAnaData_41.FirstFixVerticalPositionError = calculator.VerticalErrorInMeter;
            }
            return;
        }// end of getMsg41_DataFromHash

        /// <summary>
        /// Works like getMsg6701DataFromHash but fills the separate multi-fix record, adds nothing
        /// to the plot data and leaves the heading alone. Values are used as decoded, without
        /// scaling.
        /// </summary>
        private void getMsg6701DataFromHash_MultiFixes(Hashtable msgH, ref PlotClass myplotclass)
        { //Process first 15 fixes after first fix
            myplotclass._navAnaData_6701_MultiFixes.Valid = false;
            myplotclass._navAnaData_6701_MultiFixes.MeasLat = -9999;
            myplotclass._navAnaData_6701_MultiFixes.MeasLon = -9999;
            myplotclass._navAnaData_6701_MultiFixes.MeasAlt = -9999;
            myplotclass._navAnaData_6701_MultiFixes.Nav2DPositionError = -9999;//2D error to be calculated later
            myplotclass._navAnaData_6701_MultiFixes.FirstFixVerticalPositionError = -9999;  //Not measured
            myplotclass._navAnaData_6701_MultiFixes.NavVerticalPositionError = -9999;

            if (msgH.ContainsKey("Solution Information"))
            {
                UInt32 dop_and_sol_status = Convert.ToUInt32(((OutputMsg)msgH["Solution Information"]).decodeValue);
                myplotclass._navAnaData_6701_MultiFixes.NavType = (byte)(dop_and_sol_status & 0x0007);

                if (myplotclass._navAnaData_6701_MultiFixes.NavType > 0)
                {
                    myplotclass._navAnaData_6701_MultiFixes.Valid = true;
                }

            }

            if (msgH.ContainsKey("TOW"))
            {
                // TOW is used as decoded, with no division, unlike the 41 and 69 decoders.
                myplotclass._navAnaData_6701_MultiFixes.TOW = Convert.ToDouble(((OutputMsg)msgH["TOW"]).decodeValue);
            }

            if (msgH.ContainsKey("Latitude") && myplotclass._navAnaData_6701_MultiFixes.Valid)
            {
                myplotclass._navAnaData_6701_MultiFixes.MeasLat = Convert.ToDouble(((OutputMsg)msgH["Latitude"]).decodeValue);
                myplotclass._navAnaData_6701_MultiFixes.FirstFixMeasLat = myplotclass._navAnaData_6701_MultiFixes.MeasLat;
            }

            if (msgH.ContainsKey("Longitude") && myplotclass._navAnaData_6701_MultiFixes.Valid)
            {
                myplotclass._navAnaData_6701_MultiFixes.MeasLon = Convert.ToDouble(((OutputMsg)msgH["Longitude"]).decodeValue);
                myplotclass._navAnaData_6701_MultiFixes.FirstFixMeasLon = myplotclass._navAnaData_6701_MultiFixes.MeasLon;
            }

            if (msgH.ContainsKey("Altitude from Ellipsoid") && myplotclass._navAnaData_6701_MultiFixes.Valid)
            {
                myplotclass._navAnaData_6701_MultiFixes.MeasAlt = Convert.ToDouble(((OutputMsg)msgH["Altitude from Ellipsoid"]).decodeValue);
                myplotclass._navAnaData_6701_MultiFixes.FirstFixMeasAlt = myplotclass._navAnaData_6701_MultiFixes.MeasAlt;
            }

            if (msgH.ContainsKey("SV Count (number of SVs used in solution)"))
            {
                if (myplotclass._navAnaData_6701_MultiFixes.Valid)
                    myplotclass._navAnaData_6701_MultiFixes.NumSVsInFix = Convert.ToInt32(((OutputMsg)msgH["SV Count (number of SVs used in solution)"]).decodeValue);
                else
                    myplotclass._navAnaData_6701_MultiFixes.NumSVsInFix = 0;
            }

            if (myplotclass._navAnaData_6701_MultiFixes.Valid)
            {//calculate position error
                PositionErrorCalc calculator = new PositionErrorCalc();
                calculator.GetPositionErrorsInMeter(
                                                    myplotclass._navAnaData_6701_MultiFixes.MeasLat,
                                                    myplotclass._navAnaData_6701_MultiFixes.MeasLon,
                                                    myplotclass._navAnaData_6701_MultiFixes.MeasAlt,
                                                    _testParameters.refLat,
                                                    _testParameters.refLon,
                                                    _testParameters.refAlt);
                myplotclass._navAnaData_6701_MultiFixes.Nav2DPositionError = calculator.HorizontalError;
                myplotclass._navAnaData_6701_MultiFixes.FirstFixVerticalPositionError = calculator.VerticalErrorInMeter;
                myplotclass._navAnaData_6701_MultiFixes.NavVerticalPositionError = calculator.VerticalErrorInMeter;
            }
            return;
        }// end of getMsg6701DataFromHash_MultiFixes

        /// <summary>
        /// Decodes one 67,1 message into the 6701 navigation data. TOW, latitude, longitude and
        /// altitude are used as decoded without scaling. Each valid fix also adds lat, lon and alt
        /// to the 6701 plot data and gets its errors computed against the reference from
        /// _testParameters.
        /// </summary>
        private void getMsg6701DataFromHash(Hashtable msgH, ref PlotClass myplotclass)
        {
            myplotclass._navAnaData_6701.Valid = false;
            myplotclass._navAnaData_6701.MeasLat = -9999;
            myplotclass._navAnaData_6701.MeasLon = -9999;
            myplotclass._navAnaData_6701.MeasAlt = -9999;
            myplotclass._navAnaData_6701.Nav2DPositionError = -9999;//2D error to be calculated later
            myplotclass._navAnaData_6701.FirstFixVerticalPositionError = -9999;  //Not measured
            myplotclass._navAnaData_6701.NavVerticalPositionError = -9999;
            myplotclass._navAnaData_6701.MeasHeading = -9999;

            if (msgH.ContainsKey("Solution Information"))
            {
                UInt32 dop_and_sol_status = Convert.ToUInt32(((OutputMsg)msgH["Solution Information"]).decodeValue);
                myplotclass._navAnaData_6701.NavType = (byte)(dop_and_sol_status & 0x0007);

                if (myplotclass._navAnaData_6701.NavType > 0)
                {
                    myplotclass._navAnaData_6701.Valid = true;
                }

            }

            if (msgH.ContainsKey("TOW"))
            {
                myplotclass._navAnaData_6701.TOW = Convert.ToDouble(((OutputMsg)msgH["TOW"]).decodeValue);
            }

            if (msgH.ContainsKey("Latitude") && myplotclass._navAnaData_6701.Valid)
            {
                myplotclass._navAnaData_6701.MeasLat = Convert.ToDouble(((OutputMsg)msgH["Latitude"]).decodeValue);
                myplotclass._navAnaData_6701.FirstFixMeasLat = myplotclass._navAnaData_6701.MeasLat;
                myplotclass._dataPlot_6701.InsertLat(myplotclass._navAnaData_6701.MeasLat);
            }

            if (msgH.ContainsKey("Longitude") && myplotclass._navAnaData_6701.Valid)
            {
                myplotclass._navAnaData_6701.MeasLon = Convert.ToDouble(((OutputMsg)msgH["Longitude"]).decodeValue);
                myplotclass._navAnaData_6701.FirstFixMeasLon = myplotclass._navAnaData_6701.MeasLon;
                myplotclass._dataPlot_6701.InsertLon(myplotclass._navAnaData_6701.MeasLon);
            }

            if (msgH.ContainsKey("Altitude from Ellipsoid") && myplotclass._navAnaData_6701.Valid)
            {
                myplotclass._navAnaData_6701.MeasAlt = Convert.ToDouble(((OutputMsg)msgH["Altitude from Ellipsoid"]).decodeValue);
                myplotclass._navAnaData_6701.FirstFixMeasAlt = myplotclass._navAnaData_6701.MeasAlt;
                myplotclass._dataPlot_6701.InsertAlt(myplotclass._navAnaData_6701.MeasAlt);
            }

            if (msgH.ContainsKey("Course Over Ground (COG True)") && myplotclass._navAnaData_6701.Valid)
            {
                // Heading is the only scaled field here, so a raw 9000 gives 90.0.
                myplotclass._navAnaData_6701.MeasHeading = Convert.ToDouble(((OutputMsg)msgH["Course Over Ground (COG True)"]).decodeValue) / 100.0;
                myplotclass._dataPlot_6701.InsertNavTech(NavTechnology.Normal);
            }

            if (msgH.ContainsKey("SV Count (number of SVs used in solution)"))
            {
                if (myplotclass._navAnaData_6701.Valid)
                    myplotclass._navAnaData_6701.NumSVsInFix = Convert.ToInt32(((OutputMsg)msgH["SV Count (number of SVs used in solution)"]).decodeValue);
                else
                    myplotclass._navAnaData_6701.NumSVsInFix = 0;
            }

            if (myplotclass._navAnaData_6701.Valid)
            {//calculate position error
                PositionErrorCalc calculator = new PositionErrorCalc();
                calculator.GetPositionErrorsInMeter(
                                                    myplotclass._navAnaData_6701.MeasLat,
                                                    myplotclass._navAnaData_6701.MeasLon,
                                                    myplotclass._navAnaData_6701.MeasAlt,
                                                    _testParameters.refLat,
                                                    _testParameters.refLon,
                                                    _testParameters.refAlt);
                myplotclass._navAnaData_6701.Nav2DPositionError = calculator.HorizontalError;
                myplotclass._navAnaData_6701.FirstFixVerticalPositionError = calculator.VerticalErrorInMeter;
                myplotclass._navAnaData_6701.NavVerticalPositionError = calculator.VerticalErrorInMeter;
            }

            return;
        }// end of getMsg6701DataFromHash

        /// <summary>
        /// Same as getMsg225_6DataFromHash, but writes the TTFF values into the 6701 data.
        /// </summary>
        private void getMsg225_6DataFromHash_for6701(Hashtable msgH, ref PlotClass myplotclass)
        {
            if (msgH.ContainsKey("TTFF since reset"))
            {
                myplotclass._navAnaData_6701.TTFFData.TTFFReset = Convert.ToDouble(((OutputMsg)msgH["TTFF since reset"]).decodeValue) / 10.0;
            }

            if (msgH.ContainsKey("TTFF since all aiding received"))
            {
                myplotclass._navAnaData_6701.TTFFData.TTFFAided = Convert.ToDouble(((OutputMsg)msgH["TTFF since all aiding received"]).decodeValue) / 10.0;
            }

            if (msgH.ContainsKey("TTFF first nav since reset"))
            {
                myplotclass._navAnaData_6701.TTFFData.TTFFFirstNav = Convert.ToDouble(((OutputMsg)msgH["TTFF first nav since reset"]).decodeValue) / 10.0;
            }
        }

        /// <summary>
        /// Copies the TTFF and aiding values of a 225,7 message into the 69 data. Bit 0 of
        /// Reserved1 selects the precise or the coarse decoding for the time uncertainty and the
        /// time aiding error.
        /// </summary>
        private void getMsg225_7DataFromHash(Hashtable msgH, ref PlotClass myplotclass)
        {
            int tworeservedcheck = 0;
            if (msgH.ContainsKey("TTFF since reset"))
            {
                myplotclass._navAnaData_69.TTFFData.TTFFReset = Convert.ToDouble(((OutputMsg)msgH["TTFF since reset"]).decodeValue) / 10.0;
            }

            if (msgH.ContainsKey("TTFF since all aiding received"))
            {
                myplotclass._navAnaData_69.TTFFData.TTFFAided = Convert.ToDouble(((OutputMsg)msgH["TTFF since all aiding received"]).decodeValue) / 10.0;
            }

            if (msgH.ContainsKey("TTFF first nav since reset"))
            {
                myplotclass._navAnaData_69.TTFFData.TTFFFirstNav = Convert.ToDouble(((OutputMsg)msgH["TTFF first nav since reset"]).decodeValue) / 10.0;
            }

            if (msgH.ContainsKey("Reserved1"))
            {
                byte reserved1 = Convert.ToByte(((OutputMsg)msgH["Reserved1"]).decodeValue);
                //GPSLite sets  maskBitPTTBits = 1, Feb 2008; maskBitPTTBits = 0 before. 0 - time not aided, 1 - time aided
                myplotclass._navAnaData_69.TTFFData.AidingFlags = reserved1.ToString();
                // Only bit 0 matters, so Reserved1 = 3 selects precise and Reserved1 = 2 coarse.
                // Without the field, coarse is used.
                if ((reserved1 & 0x01) == 1)
                {
                    tworeservedcheck = 1;
                }
                else
                {
                    tworeservedcheck = 0;
                }
            }

            if (msgH.ContainsKey("Time Uncertainty"))
            {
                if (tworeservedcheck == 1)
                {
                    myplotclass._navAnaData_69.TTFFData.TimeUncer = DecodePreciseTTaccuracy(Convert.ToByte(((OutputMsg)msgH["Time Uncertainty"]).decodeValue));
                }
                else
                {
                    myplotclass._navAnaData_69.TTFFData.TimeUncer = DecodeCoarseTTaccuracy(Convert.ToByte(((OutputMsg)msgH["Time Uncertainty"]).decodeValue));
                }
            }

            if (msgH.ContainsKey("Frequency Uncertainty"))
            {
                myplotclass._navAnaData_69.TTFFData.FreqUncer = DecodeFTR_Acc(Convert.ToByte(((OutputMsg)msgH["Frequency Uncertainty"]).decodeValue));
            }

            if (msgH.ContainsKey("Time Aiding Error"))
            {
                double anError = Convert.ToDouble(((OutputMsg)msgH["Time Aiding Error"]).decodeValue);
                // In precise mode the error is scaled by 0.001, so 1500 gives '1.500000'. In
                // coarse mode it is printed as decoded.
                if (tworeservedcheck == 1)
                {
                    //This field is used by msg 69. So both precise and coarse(in SGEE) have to be converted to seconds
                    myplotclass._navAnaData_69.TTFFData.TimeErr = string.Format(clsGlobal.MyCulture, "{0:F6}", anError * 0.001);
                }
                else
                {
                    myplotclass._navAnaData_69.TTFFData.TimeErr = string.Format(clsGlobal.MyCulture, "{0:F6}", anError);
                }

            }

            if (msgH.ContainsKey("Frequency Aiding Error"))
            {
                double aFerr = Convert.ToDouble(((OutputMsg)msgH["Frequency Aiding Error"]).decodeValue);
                // The frequency error is always scaled by 0.001, so 2500 gives '2.500000'.
                myplotclass._navAnaData_69.TTFFData.FreqErr = string.Format(clsGlobal.MyCulture, "{0:F6}", aFerr * 0.001);
            }
        }

        /// <summary>
        /// Maps a time uncertainty byte to text: four codes have fixed range texts, and the rest
        /// are computed from the byte's two nibbles.
        /// </summary>
        private string DecodePreciseTTaccuracy(byte TimeUncert)
        {
            int unsignedChar1, unsignedChar2;
            string ret_val = string.Empty;
            byte localUnit8 = TimeUncert;
            switch (localUnit8)
            {
                case 0:
                    ret_val = "Acc<0.000125";
                    break;
                case 1:
                    ret_val = "0.000125<Acc<0.0001328125";
                    break;
                case 254:
                    ret_val = "7.424<Acc<7.680";
                    break;
                case 255:
                    ret_val = "Acc>7.679";
                    break;
                default:
                    // The high nibble e and the low nibble m give 0.125 x (1 + m/16) x 2^e x
                    // 0.001. For example, 0x21 gives 0.125 x 1.0625 x 4 x 0.001 = 0.00053125,
                    // printed as '0.001'.
                    unsignedChar1 = (int)(TimeUncert >> 4);
                    unsignedChar2 = (int)(TimeUncert & (0xf)); //16-1
                    ret_val = string.Format(clsGlobal.MyCulture, "{0:F3}", (0.125 * (1 + (unsignedChar2 / 16.0)) * (1 << unsignedChar1) * 0.001));

                    break;
            }

            return ret_val;
        }

        /// <summary>
        /// Same layout as the precise decoder, with a base of 1 instead of 0.125 x 0.001.
        /// </summary>
        private string DecodeCoarseTTaccuracy(byte TimeUncert)
        {
            int unsignedChar1, unsignedChar2;
            string ret_val = string.Empty;
            byte localUnit8 = TimeUncert;
            switch (localUnit8)
            {
                case 0:
                    ret_val = "Acc<1.0";
                    break;
                case 1:
                    ret_val = "1.0<Acc<1.0624";
                    break;
                case 254:
                    ret_val = "59391<Acc<61440.0";
                    break;
                case 255:
                    ret_val = "Acc>61439";
                    break;
                default:
                    // The value is cut to an integer before formatting, so 0x21 gives (int)(1.0625
                    // x 4) = 4, printed as '4.000'.
                    unsignedChar1 = (int)(TimeUncert >> 4);
                    unsignedChar2 = (int)(TimeUncert & (0xf)); //16-1
                    ret_val = string.Format(clsGlobal.MyCulture, "{0:F3}", (int)(1.0 * (1 + (unsignedChar2 / 16.0)) * (1 << unsignedChar1)));

                    break;
            }

            return ret_val;
        }

        /// <summary>
        /// Maps a frequency uncertainty byte to text: codes 0, 254 and 255 have fixed texts, and
        /// the rest use the same nibble formula as the time decoders.
        /// </summary>
        private string DecodeFTR_Acc(byte FreqAcc)
        {
            byte unsignedChar1, unsignedChar2;
            double tmpValue;
            string ret_val = string.Empty;
            unsignedChar1 = (byte)(FreqAcc >> 4);
            unsignedChar2 = (byte)(FreqAcc & (0xf)); //16-1

            if (FreqAcc == 0)
                return "Acc<0.00390625";
            if (FreqAcc == 254)
                return "232<Acc<240";
            if (FreqAcc == 255)
                return "Acc>=240";
            // For example, 0x21 gives 0.00390625 x 4 x 1.0625 = 0.0166015625, printed as '0.017'.
            tmpValue = (float)(0.00390625 * (1 << unsignedChar1) * (1 + (unsignedChar2 / 16.0)));
            ret_val = string.Format(clsGlobal.MyCulture, "{0:F3}", tmpValue);

            return ret_val;
        }

        /// <summary>
        /// Fills the folder history first, then forces the static reference mode, then loads the
        /// reference list, which also fills the position boxes.
        /// </summary>
        private void frmMDIFileAnalysis_Process_Load(object sender, EventArgs e)
        {
            loadFolderInfo();
            radioBtn_StaticLoc.Checked = true;
            radioBtn_DynamicLoc.Checked = false;
            updateRefLocationGUIPerChoice();
            updateDefautlReferenceLocationComboBox();
        }

        /// <summary>
        /// Reads keys Folder1 to Folder7 and keeps only the folders that exist. The list items are
        /// added newest first (Folder7 down to Folder1), while _folderBuilder is built oldest
        /// first, so both show the same order in reverse.
        /// </summary>
        private void loadFolderInfo()
        {
            string DefaultIniValue = _plotGUI.LoadControlDataFromFile("PlotFolder", "Folder1");
            string Folder2 = _plotGUI.LoadControlDataFromFile("PlotFolder", "Folder2");
            string Folder3 = _plotGUI.LoadControlDataFromFile("PlotFolder", "Folder3");
            string Folder4 = _plotGUI.LoadControlDataFromFile("PlotFolder", "Folder4");
            string Folder5 = _plotGUI.LoadControlDataFromFile("PlotFolder", "Folder5");
            string Folder6 = _plotGUI.LoadControlDataFromFile("PlotFolder", "Folder6");
            string Folder7 = _plotGUI.LoadControlDataFromFile("PlotFolder", "Folder7");

            _num_folders = 0;

            if (System.IO.Directory.Exists(Folder7))
            {
                comboBox_Directory.Items.Add(Folder7);
                _num_folders++;
            }

            if (System.IO.Directory.Exists(Folder6))
            {
                comboBox_Directory.Items.Add(Folder6);
                _num_folders++;
            }

            if (System.IO.Directory.Exists(Folder5))
            {
                comboBox_Directory.Items.Add(Folder5);
                _num_folders++;
            }

            if (System.IO.Directory.Exists(Folder4))
            {
                comboBox_Directory.Items.Add(Folder4);
                _num_folders++;
            }

            if (System.IO.Directory.Exists(Folder3))
            {
                comboBox_Directory.Items.Add(Folder3);
                _num_folders++;
            }

            if (System.IO.Directory.Exists(Folder2))
            {
                comboBox_Directory.Items.Add(Folder2);
                _num_folders++;
            }

            if (System.IO.Directory.Exists(DefaultIniValue))
            {
                comboBox_Directory.Items.Add(DefaultIniValue);
                _num_folders++;
            }


            // _folderBuilder follows the key order, so Folder1 becomes the oldest entry and
            // saveNExit writes it back to Folder1.
            if (System.IO.Directory.Exists(DefaultIniValue))
            {
                _folderBuilder.Append(DefaultIniValue + ",");
            }

            if (System.IO.Directory.Exists(Folder2))
            {
                _folderBuilder.Append(Folder2 + ",");
            }

            if (System.IO.Directory.Exists(Folder3))
            {
                _folderBuilder.Append(Folder3 + ",");
            }

            if (System.IO.Directory.Exists(Folder4))
            {
                _folderBuilder.Append(Folder4 + ",");
            }

            if (System.IO.Directory.Exists(Folder5))
            {
                _folderBuilder.Append(Folder5 + ",");
            }

            if (System.IO.Directory.Exists(Folder6))
            {
                _folderBuilder.Append(Folder6 + ",");
            }

            if (System.IO.Directory.Exists(Folder7))
            {
                _folderBuilder.Append(Folder7 + ",");
            }

            // The box shows the last, newest entry. With no stored folder it stays empty.
            if (_num_folders > 0)
            {
                string dir = _folderBuilder.ToString();
                dir = dir.TrimEnd(',');
                string[] folder_list = dir.Split(',');
                comboBox_Directory.Text = folder_list[folder_list.Length - 1];
            }
        }

        /// <summary>
        /// Reloads the reference store, lists its location names followed by USER_DEFINED, shows
        /// the stored default name (or 'Default' when none is stored) and fills the position boxes
        /// for it.
        /// </summary>
        private void updateDefautlReferenceLocationComboBox()
        {
            nav_data = new SolraRel.Reporting.NavigationAnalysisData(ConfigurationManager.AppSettings["InstalledDirectory"] + "\\Protocols\\ReferenceLocation.xml");

            // Clearing first keeps names from doubling if the list is filled again.
            if (comboBox_RefLocation.Items.Count != 0)
            {
                comboBox_RefLocation.Items.Clear();
            }

            ArrayList validRefLoc = new ArrayList();
            validRefLoc = nav_data.GetReferenceLocationName();
            for (int i = 0; i < validRefLoc.Count; i++)
            {
                comboBox_RefLocation.Items.Add(validRefLoc[i]);
            }
            comboBox_RefLocation.Items.Add("USER_DEFINED");

            // An empty stored name falls back to 'Default', and that name is then looked up like
            // any other.
            if (nav_data.RefLocationName == "")
            {
                nav_data.RefLocationName = "Default";
            }
            comboBox_RefLocation.Text = nav_data.RefLocationName;
            updateReferencePositionTextBox();
        }

        /// <summary>
        /// Writes entry k of the recent list to key Folder(k+1). Keys beyond the list length are
        /// not written, so with three entries Folder4 to Folder7 keep whatever the file held. An
        /// empty list still writes an empty Folder1, because splitting an empty string gives one
        /// empty entry.
        /// </summary>
        private void saveNExit()
        {
            string folders = _folderBuilder.ToString();
            folders = folders.TrimEnd(',');
            string[] folder_list = folders.Split(',');
            int num_folders = folder_list.Length;
            if (num_folders >= 1)
            {
                _plotGUI.SaveControlDataToFile("PlotFolder", "Folder1", folder_list[0]);
            }
            if (num_folders >= 2)
            {
                _plotGUI.SaveControlDataToFile("PlotFolder", "Folder2", folder_list[1]);
            }
            if (num_folders >= 3)
            {
                _plotGUI.SaveControlDataToFile("PlotFolder", "Folder3", folder_list[2]);
            }
            if (num_folders >= 4)
            {
                _plotGUI.SaveControlDataToFile("PlotFolder", "Folder4", folder_list[3]);
            }
            if (num_folders >= 5)
            {
                _plotGUI.SaveControlDataToFile("PlotFolder", "Folder5", folder_list[4]);
            }
            if (num_folders >= 6)
            {
                _plotGUI.SaveControlDataToFile("PlotFolder", "Folder6", folder_list[5]);
            }
            if (num_folders >= 7)
            {
                _plotGUI.SaveControlDataToFile("PlotFolder", "Folder7", folder_list[6]);
            }
        }

        private void button_SelectNone_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Queues the progress change on the UI thread and returns at once. The value must stay
        /// between 0 and 100, the bar's default range, which the percent cap in
        /// createTextAndCSVFiles keeps.
        /// </summary>
        private void UpdateUIProgress(int progress)
        {
            progressBar1.BeginInvoke(new EventHandler(delegate
            {
                progressBar1.Value = progress;
            }));
        }

        /// <summary>
        /// Queues the status text on the UI thread and returns at once, so the worker does not wait
        /// for the label to repaint.
        /// </summary>
        private void UpdateUIStatus(string status)
        {
            label_status.BeginInvoke(new EventHandler(delegate
            {
                this.label_status.Text = status;
            }));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the form on first use and returns the same instance until OnClosed clears it.
        /// </summary>
        public static frmMDIFileAnalysis_Process GetChildInstance()
        {
            if (m_SChildform == null)
            {
                m_SChildform = new frmMDIFileAnalysis_Process();
            }
            return m_SChildform;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMDIFileAnalysis_Process));
            this.button_Browse = new System.Windows.Forms.Button();
            this.autoTestFilePathLabel = new System.Windows.Forms.Label();
            this.dataGridView_Files = new System.Windows.Forms.DataGridView();
            this.selectfile = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.filename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isreset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ref_location_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refinfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numofbytes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.collectedusing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.readytoplot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.swVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NavOverlay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.button_plotfile = new System.Windows.Forms.Button();
            this.button_Refresh = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button_ProcessFile = new System.Windows.Forms.Button();
            this.groupBox_RefFile = new System.Windows.Forms.GroupBox();
            this.numericUpDown_utcOffset = new System.Windows.Forms.NumericUpDown();
            this.utcLable = new System.Windows.Forms.Label();
            this.numericBox_endTow = new System.Windows.Forms.NumericUpDown();
            this.numericBox_startTow = new System.Windows.Forms.NumericUpDown();
            this.endTOWLabel = new System.Windows.Forms.Label();
            this.startTOWLabel = new System.Windows.Forms.Label();
            this.button_RefFileBrowser = new System.Windows.Forms.Button();
            this.textBox_RefFilePath = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.comboBox_RefFileType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioBtn_DynamicLoc = new System.Windows.Forms.RadioButton();
            this.radioBtn_StaticLoc = new System.Windows.Forms.RadioButton();
            this.groupBox_RefLoc = new System.Windows.Forms.GroupBox();
            this.button_SetAsDefault = new System.Windows.Forms.Button();
            this.textBox_RefLat = new System.Windows.Forms.TextBox();
            this.frmLSMReportRefLatitudeLabel = new System.Windows.Forms.Label();
            this.textBox_RefLon = new System.Windows.Forms.TextBox();
            this.frmLSMReportLongitudeLabel = new System.Windows.Forms.Label();
            this.textBox_RefAlt = new System.Windows.Forms.TextBox();
            this.frmLSMReportRefAltitudeLabel = new System.Windows.Forms.Label();
            this.comboBox_RefLocation = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_exit = new System.Windows.Forms.Button();
            this.label_status = new System.Windows.Forms.Label();
            this.button_Abort = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton_Continuous = new System.Windows.Forms.RadioButton();
            this.radioButton_Reset = new System.Windows.Forms.RadioButton();
            this.comboBox_Directory = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Files)).BeginInit();
            this.groupBox_RefFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_utcOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericBox_endTow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericBox_startTow)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox_RefLoc.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Browse
            // 
            this.button_Browse.Location = new System.Drawing.Point(1107, 44);
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.Size = new System.Drawing.Size(26, 23);
            this.button_Browse.TabIndex = 29;
            this.button_Browse.UseVisualStyleBackColor = true;
            this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
            // 
            // autoTestFilePathLabel
            // 
            this.autoTestFilePathLabel.AutoSize = true;
            this.autoTestFilePathLabel.Location = new System.Drawing.Point(45, 49);
            this.autoTestFilePathLabel.Name = "autoTestFilePathLabel";
            this.autoTestFilePathLabel.Size = new System.Drawing.Size(68, 13);
            this.autoTestFilePathLabel.TabIndex = 27;
            this.autoTestFilePathLabel.Text = "File Directory";
            // 
            // dataGridView_Files
            // 
            this.dataGridView_Files.AllowUserToAddRows = false;
            this.dataGridView_Files.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.dataGridView_Files.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Files.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectfile,
            this.filename,
            this.isreset,
            this.ref_location_type,
            this.refinfo,
            this.numofbytes,
            this.collectedusing,
            this.readytoplot,
            this.swVersion,
            this.NavOverlay});
            this.dataGridView_Files.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.dataGridView_Files.Location = new System.Drawing.Point(48, 113);
            this.dataGridView_Files.Name = "dataGridView_Files";
            this.dataGridView_Files.Size = new System.Drawing.Size(1124, 221);
            this.dataGridView_Files.TabIndex = 30;
            this.dataGridView_Files.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Files_CellContentClick);
            // 
            // selectfile
            // 
            this.selectfile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.selectfile.HeaderText = "Select";
            this.selectfile.Name = "selectfile";
            // 
            // filename
            // 
            this.filename.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.filename.HeaderText = "File Name";
            this.filename.Name = "filename";
            // 
            // isreset
            // 
            this.isreset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.isreset.HeaderText = "Reset?";
            this.isreset.Name = "isreset";
            this.isreset.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.isreset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ref_location_type
            // 
            this.ref_location_type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ref_location_type.HeaderText = "Ref Location Type";
            this.ref_location_type.Name = "ref_location_type";
            this.ref_location_type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ref_location_type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // refinfo
            // 
            this.refinfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.refinfo.HeaderText = "Ref Info";
            this.refinfo.Name = "refinfo";
            this.refinfo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.refinfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // numofbytes
            // 
            this.numofbytes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.numofbytes.HeaderText = "Num Bytes";
            this.numofbytes.Name = "numofbytes";
            // 
            // collectedusing
            // 
            this.collectedusing.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.collectedusing.HeaderText = "Collected Using";
            this.collectedusing.Name = "collectedusing";
            // 
            // readytoplot
            // 
            this.readytoplot.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.readytoplot.HeaderText = "Ready To Plot?";
            this.readytoplot.Name = "readytoplot";
            this.readytoplot.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.readytoplot.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // swVersion
            // 
            this.swVersion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.swVersion.HeaderText = "SW Version";
            this.swVersion.Name = "swVersion";
            // 
            // NavOverlay
            // 
            this.NavOverlay.HeaderText = "Nav Overlay?";
            this.NavOverlay.Name = "NavOverlay";
            this.NavOverlay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.NavOverlay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // button_plotfile
            // 
            this.button_plotfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_plotfile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.button_plotfile.Location = new System.Drawing.Point(1062, 413);
            this.button_plotfile.Name = "button_plotfile";
            this.button_plotfile.Size = new System.Drawing.Size(98, 23);
            this.button_plotfile.TabIndex = 31;
            this.button_plotfile.Text = "Plot File";
            this.button_plotfile.UseVisualStyleBackColor = true;
            this.button_plotfile.Click += new System.EventHandler(this.button_plotfile_Click);
            // 
            // button_Refresh
            // 
            this.button_Refresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Refresh.ForeColor = System.Drawing.Color.DarkCyan;
            this.button_Refresh.Location = new System.Drawing.Point(1058, 82);
            this.button_Refresh.Name = "button_Refresh";
            this.button_Refresh.Size = new System.Drawing.Size(75, 25);
            this.button_Refresh.TabIndex = 32;
            this.button_Refresh.Text = "Refresh";
            this.button_Refresh.UseVisualStyleBackColor = true;
            this.button_Refresh.Click += new System.EventHandler(this.button_Refresh_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(489, 582);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(671, 23);
            this.progressBar1.TabIndex = 33;
            // 
            // button_ProcessFile
            // 
            this.button_ProcessFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_ProcessFile.ForeColor = System.Drawing.Color.Blue;
            this.button_ProcessFile.Location = new System.Drawing.Point(1062, 372);
            this.button_ProcessFile.Name = "button_ProcessFile";
            this.button_ProcessFile.Size = new System.Drawing.Size(98, 23);
            this.button_ProcessFile.TabIndex = 34;
            this.button_ProcessFile.Text = "Process File(s)";
            this.button_ProcessFile.UseVisualStyleBackColor = true;
            this.button_ProcessFile.Click += new System.EventHandler(this.button_ProcessFile_Click);
            // 
            // groupBox_RefFile
            // 
            this.groupBox_RefFile.Controls.Add(this.numericUpDown_utcOffset);
            this.groupBox_RefFile.Controls.Add(this.utcLable);
            this.groupBox_RefFile.Controls.Add(this.numericBox_endTow);
            this.groupBox_RefFile.Controls.Add(this.numericBox_startTow);
            this.groupBox_RefFile.Controls.Add(this.endTOWLabel);
            this.groupBox_RefFile.Controls.Add(this.startTOWLabel);
            this.groupBox_RefFile.Controls.Add(this.button_RefFileBrowser);
            this.groupBox_RefFile.Controls.Add(this.textBox_RefFilePath);
            this.groupBox_RefFile.Controls.Add(this.label66);
            this.groupBox_RefFile.Controls.Add(this.label110);
            this.groupBox_RefFile.Controls.Add(this.comboBox_RefFileType);
            this.groupBox_RefFile.Location = new System.Drawing.Point(204, 49);
            this.groupBox_RefFile.Name = "groupBox_RefFile";
            this.groupBox_RefFile.Size = new System.Drawing.Size(210, 180);
            this.groupBox_RefFile.TabIndex = 47;
            this.groupBox_RefFile.TabStop = false;
            this.groupBox_RefFile.Text = "Reference file";
            // 
            // numericUpDown_utcOffset
            // 
            this.numericUpDown_utcOffset.Location = new System.Drawing.Point(92, 156);
            this.numericUpDown_utcOffset.Maximum = new decimal(new int[] {
            0,
            1,
            0,
            0});
            this.numericUpDown_utcOffset.Name = "numericUpDown_utcOffset";
            this.numericUpDown_utcOffset.Size = new System.Drawing.Size(80, 20);
            this.numericUpDown_utcOffset.TabIndex = 49;
            // 
            // utcLable
            // 
            this.utcLable.AutoSize = true;
            this.utcLable.Location = new System.Drawing.Point(11, 158);
            this.utcLable.Name = "utcLable";
            this.utcLable.Size = new System.Drawing.Size(63, 13);
            this.utcLable.TabIndex = 48;
            this.utcLable.Text = "UTC Offset:";
            // 
            // numericBox_endTow
            // 
            this.numericBox_endTow.Location = new System.Drawing.Point(92, 129);
            this.numericBox_endTow.Maximum = new decimal(new int[] {
            0,
            1,
            0,
            0});
            this.numericBox_endTow.Name = "numericBox_endTow";
            this.numericBox_endTow.Size = new System.Drawing.Size(80, 20);
            this.numericBox_endTow.TabIndex = 47;
            // 
            // numericBox_startTow
            // 
            this.numericBox_startTow.Location = new System.Drawing.Point(92, 104);
            this.numericBox_startTow.Maximum = new decimal(new int[] {
            0,
            1,
            0,
            0});
            this.numericBox_startTow.Name = "numericBox_startTow";
            this.numericBox_startTow.Size = new System.Drawing.Size(80, 20);
            this.numericBox_startTow.TabIndex = 46;
            // 
            // endTOWLabel
            // 
            this.endTOWLabel.AutoSize = true;
            this.endTOWLabel.Location = new System.Drawing.Point(-2, 133);
            this.endTOWLabel.Name = "endTOWLabel";
            this.endTOWLabel.Size = new System.Drawing.Size(77, 13);
            this.endTOWLabel.TabIndex = 44;
            this.endTOWLabel.Text = "End TOW(ms):";
            // 
            // startTOWLabel
            // 
            this.startTOWLabel.AutoSize = true;
            this.startTOWLabel.Location = new System.Drawing.Point(-2, 111);
            this.startTOWLabel.Name = "startTOWLabel";
            this.startTOWLabel.Size = new System.Drawing.Size(80, 13);
            this.startTOWLabel.TabIndex = 45;
            this.startTOWLabel.Text = "Start TOW(ms):";
            // 
            // button_RefFileBrowser
            // 
            this.button_RefFileBrowser.Location = new System.Drawing.Point(179, 70);
            this.button_RefFileBrowser.Name = "button_RefFileBrowser";
            this.button_RefFileBrowser.Size = new System.Drawing.Size(25, 24);
            this.button_RefFileBrowser.TabIndex = 40;
            this.button_RefFileBrowser.Text = "...";
            this.button_RefFileBrowser.UseVisualStyleBackColor = true;
            this.button_RefFileBrowser.Click += new System.EventHandler(this.button_RefFileBrowser_Click);
            // 
            // textBox_RefFilePath
            // 
            this.textBox_RefFilePath.Location = new System.Drawing.Point(6, 73);
            this.textBox_RefFilePath.Name = "textBox_RefFilePath";
            this.textBox_RefFilePath.Size = new System.Drawing.Size(167, 20);
            this.textBox_RefFilePath.TabIndex = 43;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(28, 57);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(104, 13);
            this.label66.TabIndex = 39;
            this.label66.Text = "Reference File Path:";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(28, 15);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(34, 13);
            this.label110.TabIndex = 42;
            this.label110.Text = "Type:";
            // 
            // comboBox_RefFileType
            // 
            this.comboBox_RefFileType.FormattingEnabled = true;
            this.comboBox_RefFileType.Items.AddRange(new object[] {
            "IMU",
            "Spirent Truth"});
            this.comboBox_RefFileType.Location = new System.Drawing.Point(5, 31);
            this.comboBox_RefFileType.Name = "comboBox_RefFileType";
            this.comboBox_RefFileType.Size = new System.Drawing.Size(167, 21);
            this.comboBox_RefFileType.TabIndex = 41;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioBtn_DynamicLoc);
            this.groupBox1.Controls.Add(this.radioBtn_StaticLoc);
            this.groupBox1.Location = new System.Drawing.Point(9, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(405, 37);
            this.groupBox1.TabIndex = 46;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Location Type";
            // 
            // radioBtn_DynamicLoc
            // 
            this.radioBtn_DynamicLoc.AutoSize = true;
            this.radioBtn_DynamicLoc.Location = new System.Drawing.Point(200, 14);
            this.radioBtn_DynamicLoc.Name = "radioBtn_DynamicLoc";
            this.radioBtn_DynamicLoc.Size = new System.Drawing.Size(66, 17);
            this.radioBtn_DynamicLoc.TabIndex = 36;
            this.radioBtn_DynamicLoc.Text = "Dynamic";
            this.radioBtn_DynamicLoc.UseVisualStyleBackColor = true;
            this.radioBtn_DynamicLoc.CheckedChanged += new System.EventHandler(this.radioBtn_DynamicLoc_CheckedChanged);
            // 
            // radioBtn_StaticLoc
            // 
            this.radioBtn_StaticLoc.AutoSize = true;
            this.radioBtn_StaticLoc.Checked = true;
            this.radioBtn_StaticLoc.Location = new System.Drawing.Point(6, 16);
            this.radioBtn_StaticLoc.Name = "radioBtn_StaticLoc";
            this.radioBtn_StaticLoc.Size = new System.Drawing.Size(52, 17);
            this.radioBtn_StaticLoc.TabIndex = 36;
            this.radioBtn_StaticLoc.TabStop = true;
            this.radioBtn_StaticLoc.Text = "Static";
            this.radioBtn_StaticLoc.UseVisualStyleBackColor = true;
            this.radioBtn_StaticLoc.CheckedChanged += new System.EventHandler(this.radioBtn_StaticLoc_CheckedChanged);
            // 
            // groupBox_RefLoc
            // 
            this.groupBox_RefLoc.Controls.Add(this.button_SetAsDefault);
            this.groupBox_RefLoc.Controls.Add(this.textBox_RefLat);
            this.groupBox_RefLoc.Controls.Add(this.frmLSMReportRefLatitudeLabel);
            this.groupBox_RefLoc.Controls.Add(this.textBox_RefLon);
            this.groupBox_RefLoc.Controls.Add(this.frmLSMReportLongitudeLabel);
            this.groupBox_RefLoc.Controls.Add(this.textBox_RefAlt);
            this.groupBox_RefLoc.Controls.Add(this.frmLSMReportRefAltitudeLabel);
            this.groupBox_RefLoc.Controls.Add(this.comboBox_RefLocation);
            this.groupBox_RefLoc.Location = new System.Drawing.Point(9, 49);
            this.groupBox_RefLoc.Name = "groupBox_RefLoc";
            this.groupBox_RefLoc.Size = new System.Drawing.Size(189, 180);
            this.groupBox_RefLoc.TabIndex = 45;
            this.groupBox_RefLoc.TabStop = false;
            this.groupBox_RefLoc.Text = "Reference Location";
            // 
            // button_SetAsDefault
            // 
            this.button_SetAsDefault.Location = new System.Drawing.Point(45, 138);
            this.button_SetAsDefault.Name = "button_SetAsDefault";
            this.button_SetAsDefault.Size = new System.Drawing.Size(103, 23);
            this.button_SetAsDefault.TabIndex = 17;
            this.button_SetAsDefault.Text = "Set as Default";
            this.button_SetAsDefault.UseVisualStyleBackColor = true;
            this.button_SetAsDefault.Click += new System.EventHandler(this.button_SetAsDefault_Click);
            // 
            // textBox_RefLat
            // 
            this.textBox_RefLat.Location = new System.Drawing.Point(99, 57);
            this.textBox_RefLat.Name = "textBox_RefLat";
            this.textBox_RefLat.Size = new System.Drawing.Size(68, 20);
            this.textBox_RefLat.TabIndex = 10;
            this.textBox_RefLat.Text = "-2682834";
            // 
            // frmLSMReportRefLatitudeLabel
            // 
            this.frmLSMReportRefLatitudeLabel.AutoSize = true;
            this.frmLSMReportRefLatitudeLabel.Location = new System.Drawing.Point(26, 61);
            this.frmLSMReportRefLatitudeLabel.Name = "frmLSMReportRefLatitudeLabel";
            this.frmLSMReportRefLatitudeLabel.Size = new System.Drawing.Size(48, 13);
            this.frmLSMReportRefLatitudeLabel.TabIndex = 11;
            this.frmLSMReportRefLatitudeLabel.Text = "Latitude:";
            // 
            // textBox_RefLon
            // 
            this.textBox_RefLon.Location = new System.Drawing.Point(99, 83);
            this.textBox_RefLon.Name = "textBox_RefLon";
            this.textBox_RefLon.Size = new System.Drawing.Size(68, 20);
            this.textBox_RefLon.TabIndex = 12;
            this.textBox_RefLon.Text = "-4307681";
            // 
            // frmLSMReportLongitudeLabel
            // 
            this.frmLSMReportLongitudeLabel.AutoSize = true;
            this.frmLSMReportLongitudeLabel.Location = new System.Drawing.Point(26, 87);
            this.frmLSMReportLongitudeLabel.Name = "frmLSMReportLongitudeLabel";
            this.frmLSMReportLongitudeLabel.Size = new System.Drawing.Size(57, 13);
            this.frmLSMReportLongitudeLabel.TabIndex = 13;
            this.frmLSMReportLongitudeLabel.Text = "Longitude:";
            // 
            // textBox_RefAlt
            // 
            this.textBox_RefAlt.Location = new System.Drawing.Point(99, 112);
            this.textBox_RefAlt.Name = "textBox_RefAlt";
            this.textBox_RefAlt.Size = new System.Drawing.Size(68, 20);
            this.textBox_RefAlt.TabIndex = 14;
            this.textBox_RefAlt.Text = "3850571";
            // 
            // frmLSMReportRefAltitudeLabel
            // 
            this.frmLSMReportRefAltitudeLabel.AutoSize = true;
            this.frmLSMReportRefAltitudeLabel.Location = new System.Drawing.Point(26, 116);
            this.frmLSMReportRefAltitudeLabel.Name = "frmLSMReportRefAltitudeLabel";
            this.frmLSMReportRefAltitudeLabel.Size = new System.Drawing.Size(45, 13);
            this.frmLSMReportRefAltitudeLabel.TabIndex = 15;
            this.frmLSMReportRefAltitudeLabel.Text = "Altitude:";
            // 
            // comboBox_RefLocation
            // 
            this.comboBox_RefLocation.FormattingEnabled = true;
            this.comboBox_RefLocation.Location = new System.Drawing.Point(25, 29);
            this.comboBox_RefLocation.Name = "comboBox_RefLocation";
            this.comboBox_RefLocation.Size = new System.Drawing.Size(142, 21);
            this.comboBox_RefLocation.TabIndex = 0;
            this.comboBox_RefLocation.SelectedIndexChanged += new System.EventHandler(this.comboBox_RefLocation_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox_RefLoc);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.groupBox_RefFile);
            this.groupBox2.Location = new System.Drawing.Point(48, 375);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(420, 240);
            this.groupBox2.TabIndex = 48;
            this.groupBox2.TabStop = false;
            // 
            // button_exit
            // 
            this.button_exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_exit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button_exit.Location = new System.Drawing.Point(1062, 494);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(98, 23);
            this.button_exit.TabIndex = 49;
            this.button_exit.Text = "EXIT";
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // label_status
            // 
            this.label_status.ForeColor = System.Drawing.Color.Blue;
            this.label_status.Location = new System.Drawing.Point(489, 530);
            this.label_status.Name = "label_status";
            this.label_status.Size = new System.Drawing.Size(671, 39);
            this.label_status.TabIndex = 50;
            // 
            // button_Abort
            // 
            this.button_Abort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Abort.ForeColor = System.Drawing.Color.Maroon;
            this.button_Abort.Location = new System.Drawing.Point(1062, 454);
            this.button_Abort.Name = "button_Abort";
            this.button_Abort.Size = new System.Drawing.Size(98, 23);
            this.button_Abort.TabIndex = 51;
            this.button_Abort.Text = "ABORT";
            this.button_Abort.UseVisualStyleBackColor = true;
            this.button_Abort.Click += new System.EventHandler(this.button_Abort_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton_Continuous);
            this.groupBox3.Controls.Add(this.radioButton_Reset);
            this.groupBox3.Location = new System.Drawing.Point(48, 339);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(420, 37);
            this.groupBox3.TabIndex = 53;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Test type";
            // 
            // radioButton_Continuous
            // 
            this.radioButton_Continuous.AutoSize = true;
            this.radioButton_Continuous.Checked = true;
            this.radioButton_Continuous.Location = new System.Drawing.Point(209, 19);
            this.radioButton_Continuous.Name = "radioButton_Continuous";
            this.radioButton_Continuous.Size = new System.Drawing.Size(102, 17);
            this.radioButton_Continuous.TabIndex = 1;
            this.radioButton_Continuous.TabStop = true;
            this.radioButton_Continuous.Text = "Continuous Test";
            this.radioButton_Continuous.UseVisualStyleBackColor = true;
            // 
            // radioButton_Reset
            // 
            this.radioButton_Reset.AutoSize = true;
            this.radioButton_Reset.Location = new System.Drawing.Point(15, 19);
            this.radioButton_Reset.Name = "radioButton_Reset";
            this.radioButton_Reset.Size = new System.Drawing.Size(77, 17);
            this.radioButton_Reset.TabIndex = 0;
            this.radioButton_Reset.Text = "Reset Test";
            this.radioButton_Reset.UseVisualStyleBackColor = true;
            // 
            // comboBox_Directory
            // 
            this.comboBox_Directory.FormattingEnabled = true;
            this.comboBox_Directory.Location = new System.Drawing.Point(131, 46);
            this.comboBox_Directory.Name = "comboBox_Directory";
            this.comboBox_Directory.Size = new System.Drawing.Size(970, 21);
            this.comboBox_Directory.TabIndex = 54;
            this.comboBox_Directory.SelectedIndexChanged += new System.EventHandler(this.comboBox_Directory_SelectedIndexChanged);
            // 
            // frmMDIFileAnalysis_Process
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1176, 618);
            this.Controls.Add(this.comboBox_Directory);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button_Abort);
            this.Controls.Add(this.label_status);
            this.Controls.Add(this.button_exit);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button_ProcessFile);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button_Refresh);
            this.Controls.Add(this.button_plotfile);
            this.Controls.Add(this.dataGridView_Files);
            this.Controls.Add(this.button_Browse);
            this.Controls.Add(this.autoTestFilePathLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMDIFileAnalysis_Process";
            this.Text = "Process File for Plotting";
            this.Load += new System.EventHandler(this.frmMDIFileAnalysis_Process_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Files)).EndInit();
            this.groupBox_RefFile.ResumeLayout(false);
            this.groupBox_RefFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_utcOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericBox_endTow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericBox_startTow)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_RefLoc.ResumeLayout(false);
            this.groupBox_RefLoc.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Structure For Message Output
        /// <summary>
        /// Report Field for Msg67_1 for CSV file
        /// </summary>
        public class Msg6701CsvFields : ReportFields
        {
            /// <summary>
            /// Each public field holds one value of a 67_01 CSV row. ReadFromNavData fills them,
            /// and GetFields lists them.
            /// </summary>
            public DoubleReportField TOW = new DoubleReportField("Time", "");
            public MeasLatReportField MeasLat = new MeasLatReportField();
            public MeasLonReportField MeasLon = new MeasLonReportField();
            public MeasAltReportField MeasAlt = new MeasAltReportField();
            public DoubleReportField MeasHeading = new DoubleReportField("Meas Heading", "F6");
            public PositionError2DReportField Position2DError = new PositionError2DReportField();
            public DoubleReportField VerticalPositionError = new DoubleReportField("Altitude Error", "F3");
            public TTFFResetReportField TTFFReset = new TTFFResetReportField();
            public TTFFAidedReportField TTFFAided = new TTFFAidedReportField();
            public TTFFFirstNavReportField TTFFFirstNav = new TTFFFirstNavReportField();
            public NumSVsInFixReportField NumSVsInFix = new NumSVsInFixReportField();
            public NumGPSInFixReportField NumGPSInFix = new NumGPSInFixReportField();
            public NumGlonassInFixReportField NumGLOInFix = new NumGlonassInFixReportField();
            public NumSBASInFixReportField NumSBASInFix = new NumSBASInFixReportField();
            public NumBDSInFixReportField NumBDSInFix = new NumBDSInFixReportField();
            public NumGALInFixReportField NumGALInFix = new NumGALInFixReportField();
            public StringReportField CNo = new StringReportField("Avg CNO");
            public NumGPSInTrackReportField NumGPSInTrack = new NumGPSInTrackReportField();
            public NumGlonassInTrackReportField NumGLOInTrack = new NumGlonassInTrackReportField();
            public NumSBASInTrackReportField NumSBASInTrack = new NumSBASInTrackReportField();
            public NumBDSInTrackReportField NumBDSInTrack = new NumBDSInTrackReportField();
            public NumGALInTrackReportField NumGALInTrack = new NumGALInTrackReportField();

            /// <summary>
            /// Returns the fields in the order listed, TOW first. Every field declared above
            /// appears once.
            /// </summary>
            protected override ReportField[] GetFields()
            {
                return new ReportField[]
                {
                        TOW,
                        MeasLat,
                        MeasLon,
                        MeasAlt,
                        MeasHeading,
                        Position2DError,
                        VerticalPositionError,
                        TTFFReset,
                        TTFFAided,
                        TTFFFirstNav,
                        NumSVsInFix,
                        NumGPSInFix,
                        NumGLOInFix,
                        NumSBASInFix,
                        NumBDSInFix,
                        NumGALInFix,
                        CNo,
                        NumGPSInTrack,
                        NumGLOInTrack,
                        NumSBASInTrack,
                        NumBDSInTrack,
                        NumGALInTrack
                };
            }

            /// <summary>
            /// Copies one fix from the navigation data. It takes the first-fix lat, lon, alt and
            /// vertical error but the current heading and 2D error. getMsg6701DataFromHash sets
            /// both kinds from the same valid fix, so for the rows written here they describe one
            /// fix.
            /// </summary>
            public void ReadFromNavData(NavigationAnalysisData data)
            {
                TOW.Value = data.TOW;
                MeasLat.Value = data.FirstFixMeasLat;
                MeasLon.Value = data.FirstFixMeasLon;
                MeasAlt.Value = data.FirstFixMeasAlt;
                MeasHeading.Value = data.MeasHeading;
                Position2DError.Value = data.Nav2DPositionError;
                VerticalPositionError.Value = data.FirstFixVerticalPositionError;
                TTFFReset.Value = data.TTFFData.TTFFReset;
                TTFFAided.Value = data.TTFFData.TTFFAided;
                TTFFFirstNav.Value = data.TTFFData.TTFFFirstNav;
                NumSVsInFix.Value = data.NumSVsInFix;
                NumGPSInFix.Value = data.NumGPSSVsInFix_Msg67;
                NumGLOInFix.Value = data.NumSVsInFix_Glonass;
                NumSBASInFix.Value = data.NumSVsInFix_SBAS;
                NumBDSInFix.Value = data.NumBDSSVsInFix;
                NumGALInFix.Value = data.NumGALSVsInFix;
                CNo.Value = data.CNoValueString;
                NumGPSInTrack.Value = data.NumSVsInTrack_GPS;
                NumGLOInTrack.Value = data.NumSVsInTrack_Glonass;
                NumSBASInTrack.Value = data.NumSVsInTrack_SBAS;
                NumBDSInTrack.Value = data.NumSVsInTrack_BDS;
                NumGALInTrack.Value = data.NumSVsInTrack_GAL;
            }
        }
        #endregion
    }
}
