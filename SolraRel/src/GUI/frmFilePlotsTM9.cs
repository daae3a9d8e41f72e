/*
 * Captures IQ data from a single connected receiver and turns a captured file into a chart, a JPEG
 * image and a CSV report for the TM9a or TM9b test. A capture starts when startProcess or
 * startProcessTSX finds exactly one open receiver port and stores its CommunicationManager in
 * comm. It then creates the binary file that comm's IQ writer fields point to, arms comm's
 * data-log timer and sends a CW controller config message. OnIQDataLogTimerOutEvent closes that
 * file and resets the form if the timer elapses. Plot runs one of four processing routines, chosen
 * by test type and sampling rate, and only on success draws, saves and reports from the result
 * fields that createFileCSV reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Windows.Forms.DataVisualization.Charting;
using SolraRel.General;
using SolraRel.Communication;

namespace SolraRel.GUI
{
    public partial class frmFilePlotsTM9 : System.Windows.Forms.Form
    {

        //variables for FFT computation
        private const int FFT_FORWARD = -1;
        private const int FFT_BACKWARD = 1;
        //number of captures
        private uint _numCaptures;
        //capture size in samples
        private uint _captureSize;
        //Array to store the frequency axis
        private double[] _arr_freq_axis_Hz;
        //Array to store Hanning window coefficients
        private double[] _arr_Hanning_Window;
        
        /// <summary>
        /// Power spectral density in dB per RBW, kept as a two-dimensional array.
        /// </summary>
        private double[,] _power_spectrum_density_dB_per_RBW_2DArr;
        //array to store center frequency of spurs that go above threshold in Hz
        private double[] _list_of_spurs_above_threshold_Hz;
        //array to store power of spurs that go above threshold in dBc units
        private double[] _list_of_spurs_above_threshold_dBc;
        //array to store power of spurs that go above threshold in dBm units
        private double[] _list_of_spurs_above_threshold_dBm;

        /// <summary>
        /// TM9b spur results. createFileCSV reports a TM9b spur's level above the noise floor by
        /// subtracting _noise_Floor_dBm_TM9b from its dBm value.
        /// </summary>
        private double[] _list_of_spurs_above_threshold_Hz_TM9b;
        private double[] _list_of_spurs_above_threshold_dBc_TM9b;
        private double[] _list_of_spurs_above_threshold_dBm_TM9b;
        private double[] _true_power_spectrum_density_dBm_per_RBW;
        private double[] _true_power_spectrum_density_dBm_per_RBW_TM9b;
        /// <summary>
        /// createFileCSV sizes its spur table by the length of the displayed spur lists and uses
        /// the same index into the dBm and dBc arrays. Those arrays must therefore be at least as
        /// long as the matching displayed list.
        /// </summary>
        private double[] _Displayed_freq_axis_Hz;
        private double[] _DisPlayed_list_of_spurs_above_threshold_Hz;
        private double[] _DisPlayed_list_of_spurs_above_threshold_Hz_TM9b;

        /// <summary>
        /// Reference tone inputs for TM9a. startProcessTSX sets them straight from its arguments,
        /// and the CSV prints the offset in kHz by dividing by 1000.
        /// </summary>
        private double _reference_tone_power_dBm;
        private double _reference_tone_offset_Hz;
        private double _cno_at_baseband_dB_Hz;
        private double _system_Equivalent_Noise_dB;
        private double _noise_Floor_dBm;
        private double _noise_Floor_dBm_TM9b;
        private double _noise_Floor_dBm_Hz;
        private double _noise_Floor_dBm_Hz_TM9b;
        private double _assumedSEN_dB;
        private double _highest_peak_dB;
        private double _detected_ref_tone_freq_Hz;
        private double _frequency_error_Hz;
        private double _frequency_error_ppm;
        /// <summary>
        /// Spur threshold in dB above the noise floor. The CSV threshold line adds it to the noise
        /// floor in dBm, so a -120 dBm floor with 10 dB gives -110 dBm.
        /// </summary>
        private double _SpurDetectThreshold_dB_above_NFloor;
        /// <summary>
        /// Sampling rate in Hz, written to the CSV in MHz with six decimals.
        /// </summary>
        private double _freq_sampling_Hz;
        private double _freq_res_Hz;

        //IQ data file
        private string _IQDatafilePath = string.Empty;
        private string _filepath_tm9_Report = string.Empty;

        /// <summary>
        /// startProcessTSX always sets this to FreqPlans.GPS.
        /// </summary>
        private FreqPlans _currentFreqPlan;

        //number of spurs to report
        private uint _NumberOfSpursToReport = 10;
     

        private double[,] power_Spectrum_Density_Watt_Hz_2Darr;

        /// <summary>
        /// Set by the parameterised constructor, and replaced by startProcess or startProcessTSX
        /// with the single open port they find. The timer handler uses it to close the capture
        /// file.
        /// </summary>
        private SolraRel.Communication.CommunicationManager comm;
        
        /// <summary>
        /// True after an Auto Detect On request succeeds. While it is true, startProcess refuses
        /// both a second Auto Detect On and any normal-mode capture.
        /// </summary>
        private bool _IsIQAutoDetectOn = false;
        /// <summary>
        /// Set only when an Auto Detect Off request passes validation, and cleared by the other
        /// requests.
        /// </summary>
        private bool _isAutoDetectOffSelected = false;
        /// <summary>
        /// Set when the save dialog in startProcess is cancelled, and cleared when a path is
        /// chosen.
        /// </summary>
        private bool _isIQdataCollectionCancelled = false;
        /// <summary>
        /// Path of the binary file created for the current capture. SendTestMode fills it first
        /// with "prefix=svType_suffix" before startProcess turns it into a real path.
        /// </summary>
        private string _filePath_IQ = string.Empty;

        private System.ComponentModel.IContainer components;
        private static frmFilePlotsTM9 m_SChildform;
        private System.Windows.Forms.Button button_Plot;
        private System.Windows.Forms.ComboBox comboBox_CaptureSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_FilePath;
        private System.Windows.Forms.ToolStripButton toolStripButton_Browse;
        private System.Windows.Forms.ToolStripButton toolStripButton_Plot;
        private System.Windows.Forms.ToolStripButton toolStripButton_clearGraph;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_Min;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_Max;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_Ymin;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_Ymax;
        private System.Windows.Forms.ToolStripButton toolStripButton_Refresh;
        private System.Windows.Forms.ComboBox comboBox_numCaptures;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TextBox textBox_RefToneFreqOffset;
        private System.Windows.Forms.TextBox textBox_RefTonePow;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_NumSpursToReport;
        private System.Windows.Forms.TextBox textBox_SpurDet_dB;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button button_Report;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBox_FreqError_ppm;
        private System.Windows.Forms.TextBox textBox_FreqResolution_Hz;
        private System.Windows.Forms.TextBox textBox_FreqError_Hz;
        private System.Windows.Forms.TextBox textBox_DetectedRefToneFreqkHz;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button button_exit;
        private System.Windows.Forms.Button button_viewReport;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView spurViewGrid;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_TM9Help;
        private System.Windows.Forms.TextBox textBox_noiseFloor;
        private System.Windows.Forms.TextBox textBox_SEN;
        private System.Windows.Forms.TextBox textBox_cno;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_AssumedSEN;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox_TM9a_input;
        private System.Windows.Forms.RadioButton radioButton_TM9B;
        private System.Windows.Forms.RadioButton radioButton_TM9A;
        private System.Windows.Forms.GroupBox groupBox_TM9a_Output;
        private System.Windows.Forms.GroupBox groupBox_TM9b_Input;
        private System.Windows.Forms.GroupBox groupBox_TM9b_Output;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBox_noiseFloor_TM9b;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBox_FreqResolution_Hz_TM9b;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox_TM9a_orb;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox groupBox_CommonInputs;
        private System.Windows.Forms.GroupBox groupBox_samplingFreq;
        private System.Windows.Forms.RadioButton radioButton_8fo;
        private System.Windows.Forms.RadioButton radioButton_2fo;
        private System.Windows.Forms.ComboBox comboBox_DataCollectionType;
        private System.Windows.Forms.Label label_collectionStatus;
        private System.Windows.Forms.Button button_startCollection;
        private System.Windows.Forms.Label label_datacoll;
        private System.Windows.Forms.Button button_outFileLink;
        /// <summary>
        /// Handed to comm as its IQ status panel for interactive captures only.
        /// </summary>
        private SolraRel.Utilities.MyPanel Panel_IQDataCollStatus;
        private System.Windows.Forms.Label label_TM9_Status;
        private System.Windows.Forms.GroupBox groupBox_FrequencyPlan;
        private System.Windows.Forms.RadioButton radioButton_GLO_5t_FreqPlan;
        private System.Windows.Forms.RadioButton radioButton_GLO_5xp_FreqPlan;
        private System.Windows.Forms.RadioButton radioButton_GPS_FreqPlan;
        private System.Windows.Forms.RadioButton radioButton_NoSpectrumShift;
        private System.Windows.Forms.RadioButton radioButton_BDS_FreqPlan;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// The chart that saveGraphToFile writes out as a JPEG.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart TM9Chart;

        /// <summary>
        /// Chains to the parameterless constructor first, so the controls and collection-type list
        /// exist before comm is stored.
        /// </summary>
        public frmFilePlotsTM9(SolraRel.Communication.CommunicationManager parentComm)
            : this()
        {
            comm = parentComm;
        }

        /// <summary>
        /// Fills the collection-type list after the controls are built, because setCollectType and
        /// startProcess read comboBox_DataCollectionType.
        /// </summary>
        public frmFilePlotsTM9()
        {
            InitializeComponent();
            FillDataCollectionTypes();
        }

        /// <summary>
        /// Automated-test constructor. Setting _autoTest makes startProcess build the file name
        /// from its argument and skip the save dialog and status updates. The timer handler also
        /// skips its UI resets. comm is left unset here until startProcess finds an open port.
        /// </summary>
        public frmFilePlotsTM9(bool test)
        {
            InitializeComponentAuto();
            FillDataCollectionTypes();
            _autoTest = test;
        }

        private bool _autoTest;


        /// <summary>
        /// Builds "prefix=svType_suffix", selects the matching collection type and starts a
        /// capture. With prefix "out", svType "GPS" and suffix "x-2fo-1", the string is
        /// "out=GPS_x-2fo-1". In auto-test mode startProcess turns it into
        /// "out_&lt;RxName&gt;_&lt;PortName&gt;_GPS_x-2fo-1.bin".
        /// </summary>
        public bool SendTestMode(string prefix, string svType, string suffix)
        {
            _filePath_IQ = string.Format("{0}={1}_{2}", prefix, svType, suffix);
            setCollectType(svType, suffix);
            bool rtn = startProcess(_filePath_IQ);
            return rtn;
        }

        /// <summary>
        /// Maps a satellite type and a '-'-separated suffix to a CW_CONFIG. Field 1 gives the
        /// sampling choice ("2fo", "8fo", or "0" for Auto Detect Off), and field 2 the buffer count
        /// ("1", "10" or "100"). Only svType is upper-cased, so the suffix fields must match in
        /// exact case.
        /// </summary>
        private void setCollectType(string svType, string suffix)
        {
            CW_CONFIG f = null;

            string[] sfxs = suffix.Split(new char[] { '-' });
            svType = svType.ToUpper();

            // GPSAUTODETMODE is checked before the suffix is indexed, so it needs no suffix
            // fields. Any other svType needs at least two fields, and three unless field 1 is "0".
            if (svType == "GPSAUTODETMODE") f = CW_CONFIG.GPS_Auto_Detect_Mode_On;
            else if (sfxs[1] == "0") f = CW_CONFIG.GPS_Auto_Detect_Mode_Off;

            else if (svType == "GPS" && sfxs[1] == "2fo" && sfxs[2] == "1") f = CW_CONFIG.GPS_2fo_IQ_Buffer_1;
            else if (svType == "GPS" && sfxs[1] == "2fo" && sfxs[2] == "10") f = CW_CONFIG.GPS_2fo_IQ_Buffer_10;
            else if (svType == "GPS" && sfxs[1] == "2fo" && sfxs[2] == "100") f = CW_CONFIG.GPS_2fo_IQ_Buffer_16Kb;
            else if (svType == "GPS" && sfxs[1] == "8fo" && sfxs[2] == "1") f = CW_CONFIG.GPS_8fo_IQ_Buffer_1;
            else if (svType == "GPS" && sfxs[1] == "8fo" && sfxs[2] == "10") f = CW_CONFIG.GPS_8fo_IQ_Buffer_10;
            else if (svType == "GPS" && sfxs[1] == "8fo" && sfxs[2] == "100") f = CW_CONFIG.GPS_8fo_IQ_Buffer_16Kb;

            else if (svType == "GLO" && sfxs[1] == "8fo" && sfxs[2] == "1") f = CW_CONFIG.GLONASS_BDS_8fo_IQ_Buffer_1;
            else if (svType == "GLO" && sfxs[1] == "8fo" && sfxs[2] == "10") f = CW_CONFIG.GLONASS_BDS_8fo_IQ_Buffer_10;
            else if (svType == "GLO" && sfxs[1] == "8fo" && sfxs[2] == "100") f = CW_CONFIG.GLONASS_BDS_8fo_IQ_Buffer_16Kb;

            // When nothing matches, f is still null, so the selection is cleared and startProcess
            // returns false without sending anything.
            comboBox_DataCollectionType.SelectedItem = f;
        }

        private void frmFilePlotsTM9_LoadAuto(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// Constructor for a replayed file. paramValues holds: [0] test "TM9a"/"TM9b", [1]
        /// "2fo"/"8fo", [2] captures, [3] capture size, [4] spur threshold in dB, [5] spurs to
        /// report, then reference power, offset and assumed SEN. Unrecognised values in [0] or [1]
        /// leave the radio buttons as they are.
        /// </summary>
        public frmFilePlotsTM9(string fname, string[] paramValues)
        {
            InitializeComponentAuto();
            FillDataCollectionTypes();
            if (paramValues[0] == "TM9a")
            {
                radioButton_TM9A.Checked = true;
                radioButton_TM9B.Checked = false;
            }
            else if (paramValues[0] == "TM9b")
            {
                radioButton_TM9A.Checked = false;
                radioButton_TM9B.Checked = true;
            }

            if (paramValues[1] == "2fo")
            {
                radioButton_2fo.Checked = true;
                radioButton_8fo.Checked = false;
            }
            else if ( paramValues[1] == "8fo")
            {
                radioButton_2fo.Checked = false;
                radioButton_8fo.Checked = true;
            }

            // At least six entries are needed. Only lengths 9 and 10 fill the reference and SEN
            // boxes.
            int num_of_Elements = paramValues.Length;
            comboBox_numCaptures.Text = paramValues[2];
            comboBox_CaptureSize.Text = paramValues[3];
            textBox_SpurDet_dB.Text = paramValues[4];
            textBox_NumSpursToReport.Text = paramValues[5];
            if (num_of_Elements == 9)
            {
                textBox_RefTonePow.Text = paramValues[6];
                textBox_RefToneFreqOffset.Text = paramValues[7];
                textBox_AssumedSEN.Text = paramValues[num_of_Elements - 1];
            }
            else if (num_of_Elements == 10)
            {
                textBox_RefTonePow.Text = "-" + paramValues[7];
                textBox_RefToneFreqOffset.Text = paramValues[8];
                textBox_AssumedSEN.Text = paramValues[num_of_Elements - 1];
            }
            toolStripTextBox_FilePath.Text = fname;
            loadDisplayColumnHeader();
            enableDisableControlsBasedOnSamplingFrequency();
        }

        public void CreateCharts(string paneTitle)
        {
        }

        /// <summary>
        /// Joins directory and name with a backslash and writes the chart as JPEG whatever
        /// extension the name has.
        /// </summary>
        private void saveGraphToFile(string directory, string imageFilename)
        {
            string filepath = directory + "\\" + imageFilename;

            {
                Bitmap bm = new Bitmap(1, 1);
                using (Graphics g = Graphics.FromImage(bm))
                {
                    this.TM9Chart.SaveImage(filepath, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
        }

        private void refreshGraph()
        {
        }
        
        /// <summary>
        /// Picks a processing routine: TM9b if its radio button is checked, otherwise TM9a, and 2fo
        /// if checked, otherwise 8fo. The chart, image and CSV steps read the fields those routines
        /// fill, so a false result stops here.
        /// </summary>
        public void Plot(string directory, string filename)
        {
            bool res = false;
            if (radioButton_TM9B.Checked)
            {
                if (radioButton_2fo.Checked)
                    res = IQ_Proc_TM9b_2fo();
                else
                    res = IQ_Proc_TM9b_8fo();
            }
            else
            {
                if (radioButton_2fo.Checked)
                    res = IQ_Proc_TM9a_2fo();
                else
                    res = IQ_Proc_TM9a_8fo();

            }
            if (!res)
            {
                return;
            }

            createChart(_numCaptures, _captureSize);
            refreshGraph();
            saveGraphToFile(directory, filename);
            createFileCSV(filename);
        }
        /// <summary>
        /// Writes the report next to the IQ file named in the toolbar, replacing ".bin" with
        /// ".csv". The lines are key = value summaries, then "End Summary", then a spur table with
        /// a header row. Any exception is shown in a message box.
        /// </summary>
        private void createFileCSV(string filename)
        {
            try
            {
                _IQDatafilePath = toolStripTextBox_FilePath.Text;
                StreamWriter s = new System.IO.StreamWriter(_IQDatafilePath.Replace(".bin", ".csv"));

                if (s == null)
                {
                    return;
                }

                bool IsTestName_TM9A = radioButton_TM9A.Checked;
                string testName = IsTestName_TM9A ? "TM9a" : "TM9b";

                // filename must have at least four '_'-separated parts. The DUT ID joins parts 2
                // and 3, so "a_b_c_d.jpg" gives "c_d.jpg".
                string[] splstr = filename.Split('_');

                string ss = "_";
                string mtime = splstr[2] + ss + splstr[3];

                // The image path logged here comes from the IQ file name, not from the filename
                // argument that saveGraphToFile used.
                string imageFilename = _IQDatafilePath.Replace(".bin", ".jpg");
                s.WriteLine("Image file = {0}", imageFilename);
                s.WriteLine("DUT ID = {0}", mtime);
                s.WriteLine("IQ data file = {0}", _IQDatafilePath);
                s.WriteLine("Test name = {0}", testName);
                s.WriteLine("Number of captures = {0:d}", _numCaptures);
                // Integer division of the uint sample count, so 32768 prints as 32.
                s.WriteLine("Capture size (kSamples) = {0:d}", _captureSize / 1024);
                s.WriteLine("Sampling frequency (MHz) = {0:F6}", _freq_sampling_Hz / 1e6);
                if (IsTestName_TM9A)
                {
                    s.WriteLine("Reference power level (dBm) = {0:F1}", _reference_tone_power_dBm);
                    s.WriteLine("Reference freq. offset (kHz) = {0:F3}", _reference_tone_offset_Hz / 1000);
                }
                else
                {
                    s.WriteLine("Assumed receiver S.E.N (dBm) = {0:F1}", _assumedSEN_dB);
                }
                if (IsTestName_TM9A)
                {
                    s.WriteLine("C/No (dB-Hz) = {0:F1}", _cno_at_baseband_dB_Hz);
                    s.WriteLine("System equivalent noise (dB) = {0:F1}", _system_Equivalent_Noise_dB);
                    s.WriteLine("Spur threshold (dBm) = {0:F1}", _noise_Floor_dBm + _SpurDetectThreshold_dB_above_NFloor);
                    s.WriteLine("Noise floor (dBm-Hz) = {0:F1}", _noise_Floor_dBm_Hz);
                    s.WriteLine("Noise floor (dBm) = {0:F1}", _noise_Floor_dBm);
                    s.WriteLine("Frequency of the detected ref. (KHz) = {0:F3}", _detected_ref_tone_freq_Hz / 1000);
                    s.WriteLine("Frequency error (Hz) = {0:F1}", _frequency_error_Hz);
                    s.WriteLine("Frequency error (ppm) = {0:F3}", _frequency_error_ppm);
                }
                else
                {
                    s.WriteLine("Noise floor (dBm-Hz) = {0:F1}", _noise_Floor_dBm_Hz_TM9b);
                    s.WriteLine("Noise floor (dBm) = {0:F1}", _noise_Floor_dBm_TM9b);
                    s.WriteLine("Spur Threshold (dBm) = {0:F1}", _noise_Floor_dBm_TM9b + _SpurDetectThreshold_dB_above_NFloor);
                }
                s.WriteLine("Freq resolution (Hz) = {0:F1}", _freq_res_Hz);
                s.WriteLine("End Summary");
                if (IsTestName_TM9A)
                {
                    s.WriteLine("Spur,Frequency(kHz),Power(dBm),Power(dB w.r.t. Reference Tone)");
                    // Spur numbers start at 1, and frequencies are written in kHz with three
                    // decimals.
                    int num_of_spurs_found = _DisPlayed_list_of_spurs_above_threshold_Hz.Length;
                    for (int i = 0; i < num_of_spurs_found; i++)
                    {
                        s.WriteLine(string.Format("{0:d},{1:F3},{2:F1},{3:F1}",
                            (i + 1), _DisPlayed_list_of_spurs_above_threshold_Hz[i] / 1000,
                            _list_of_spurs_above_threshold_dBm[i], _list_of_spurs_above_threshold_dBc[i]));
                    }
                }
                else
                {
                    s.WriteLine("Spur,Frequency(kHz),Power(dBm),Power(dB above noise floor)");
                    int num_of_Spurs_Reported_TM9b = _DisPlayed_list_of_spurs_above_threshold_Hz_TM9b.Length;
                    for (int i = 0; i < num_of_Spurs_Reported_TM9b; i++)
                    {
                        // The last column is the dBm level minus the TM9b noise floor, so -100 dBm
                        // over a -120 dBm floor prints 20.0.
                        s.WriteLine(string.Format("{0:d},{1:F3},{2:F1},{3:F1}",
                            (i + 1), _DisPlayed_list_of_spurs_above_threshold_Hz_TM9b[i] / 1000,
                            _list_of_spurs_above_threshold_dBm_TM9b[i],
                            _list_of_spurs_above_threshold_dBm_TM9b[i] - _noise_Floor_dBm_TM9b));
                    }
                }
                if (s != null)
                {
                    s.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error create csv files" + ex.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts a capture with fixed settings: GPS plan, 8 captures of 32768 samples and one
        /// expected buffer. It writes to the given path with no dialog and arms a 30 s timer before
        /// sending the CW config message. It returns true once the message is written.
        /// </summary>
        public bool startProcessTSX(string IQfilename_partial, double reference_tone_offset_Hz, double reference_tone_power_dBm)
        {
            int numOfPort = 0;
            byte CW_CFG_Param = 0x92;
            bool rtn = false;
            // Counts every open port except the playback port, and each one found overwrites comm.
            // Exactly one port is accepted.
            foreach (string key in SolraRel.General.clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
            {
                if (key == SolraRel.General.clsGlobal.FilePlayBackPortName)
                    continue;
                PortManager pm = (PortManager)SolraRel.General.clsGlobal.g_objfrmMDIMain.PortManagerHash[key];

                if (pm != null)
                {
                    if (pm.comm.IsSourceDeviceOpen() == true)
                    {
                        comm = pm.comm;
                        numOfPort++;
                    }
                }
            }
            if (numOfPort == 0)
            {
                MessageBox.Show("No receiver is connected", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return rtn;
            }
            if (numOfPort > 1)
            {
                MessageBox.Show("Only one port is supported, please disconnect other ports", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return rtn;
            }

            try
            {
                _filePath_IQ = IQfilename_partial;
                toolStripTextBox_FilePath.Text = IQfilename_partial;
                _reference_tone_offset_Hz = reference_tone_offset_Hz;
                _reference_tone_power_dBm = reference_tone_power_dBm;

                _currentFreqPlan = FreqPlans.GPS;
                _captureSize = 32768;
                _numCaptures = 8;
                // Resets comm's buffer and sequence counters so the new file starts from the first
                // buffer.
                comm.IQNumBuffersExpected_TM9ByCWCFG = 1;
                comm.IQNumBufferRcvd_TM9ByCWCFG = 0;
                comm.IQdataMsgSeqNum = 0;
                _isIQdataCollectionCancelled = false;

                comm.IQFileStream_TM9ByCWCFG = File.Create(_filePath_IQ);
                comm.IQBinaryWriter_TM9ByCWCFG = new BinaryWriter(comm.IQFileStream_TM9ByCWCFG);
                comm.IQdatalogTimeout_TM9ByCWCFG = true;
                // When the timer elapses, OnIQDataLogTimerOutEvent marks the timeout, stops the
                // timer and closes the file.
                comm.IQDataLogTimer_TM9ByCWCFG.Elapsed += new System.Timers.ElapsedEventHandler(OnIQDataLogTimerOutEvent);
                comm.IQDataLogTimer_TM9ByCWCFG.Interval = 30000;
                comm.IQDataLogTimer_TM9ByCWCFG.Enabled = true;
                comm.IQDataLogTimer_TM9ByCWCFG.Start();

                // Message fields are id 220, a 1, and the config byte written in decimal, so 0x92
                // becomes "146". ConvertFieldsToRaw encodes them as an OSP "CW Controller
                // Input_CONFIG" message.
                string CWC_cmd_fields = "220,1," + CW_CFG_Param.ToString();
                string raw = SolraRel.General.clsGlobal.g_Protocols.ConvertFieldsToRaw(CWC_cmd_fields, "CW Controller Input_CONFIG", "OSP");
                comm.WriteData(raw);
                rtn = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception in IQ data collection TM9ByCWCfg:" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return rtn;
        }

        /// <summary>
        /// Starts the capture selected in comboBox_DataCollectionType. It returns false if there is
        /// no single open port, no selection, a refused auto-detect request, a cancelled save
        /// dialog or an exception. Each early return inside the try also skips the status updates
        /// at the end.
        /// </summary>
        private bool startProcess(string IQfilename_partial)
        {
            int numOfPort = 0;
            bool rtn = false;
            foreach (string key in SolraRel.General.clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
            {
                if (key == SolraRel.General.clsGlobal.FilePlayBackPortName)
                    continue;
                PortManager pm = (PortManager)SolraRel.General.clsGlobal.g_objfrmMDIMain.PortManagerHash[key];

                if (pm != null)
                {
                    if (pm.comm.IsSourceDeviceOpen() == true)
                    {
                        comm = pm.comm;
                        numOfPort++;
                    }
                }
            }
            if (numOfPort == 0)
            {
                MessageBox.Show("No receiver is connected", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return rtn;
            }
            if (numOfPort > 1)
            {
                MessageBox.Show("Only one port is supported, please disconnect other ports", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return rtn;
            }

            CW_CONFIG CWConfig = null;
            byte buffersExpected = 0;
            try {
                                
                CWConfig = comboBox_DataCollectionType.SelectedItem as CW_CONFIG;
                if (CWConfig == null) return rtn;

                byte CW_CFG_Param = CWConfig.CW_Config;

                if (_autoTest == false)
                {
                    // Interactive runs ignore the argument and use the config's own base name.
                    IQfilename_partial = CWConfig.IQfilename_partial;
                }
                // comm's expected count is updated before the auto-detect checks, so it changes
                // even when the request is then refused.
                comm.IQNumBuffersExpected_TM9ByCWCFG = CWConfig.BuffersExpected;
                buffersExpected = CWConfig.BuffersExpected;
                if (_IsIQAutoDetectOn)
                {
                    if (CWConfig == CW_CONFIG.GPS_Auto_Detect_Mode_On)
                    {
                        MessageBox.Show("Auto Detection already on.", "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return rtn;
                    }
                    if (CW_CONFIG.IsNormalMode(CWConfig))
                    {
                        MessageBox.Show("Command not allowed while Auto Detect Mode is On", "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return rtn;
                    }
                }
                 
                // Auto Detect Off only sends the command. Every other config resets the counters
                // and creates a new output file.
                if (CWConfig != CW_CONFIG.GPS_Auto_Detect_Mode_Off)
                {
                    comm.IQNumBufferRcvd_TM9ByCWCFG = 0;
                    comm.IQdataMsgSeqNum = 0;
                    if (_autoTest == true)
                    {
                        // The argument must contain '=' in auto-test mode. Text before it is the
                        // path prefix, and text after it ends the name, with the receiver and port
                        // names placed between.
                        string[] fname = IQfilename_partial.Split(new char[] { '=' });

                        _filePath_IQ = String.Format("{0}_{1}_{2}_{3}.bin", fname[0].Trim(), comm.RxName, comm.PortName,fname[1].Trim());
                    }
                    else
                    {
                        comm.DisplayPanelIQStatus_TM9ByCWCFG = Panel_IQDataCollStatus;
                        //get the absolute time and append to the default filename

                        string timestamp = DateTime.Now.ToString("MMddyyyy_HHmmss");
                        string IQfilename = IQfilename_partial + "_" + timestamp;
                        SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                        saveFileDialog1.CreatePrompt = true;
                        saveFileDialog1.OverwritePrompt = true;
                        saveFileDialog1.DefaultExt = "bin";
                        saveFileDialog1.FileName = IQfilename;
                        saveFileDialog1.Filter = "Binary files (*.bin)|*.bin";
                        DialogResult result = saveFileDialog1.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            _filePath_IQ = saveFileDialog1.FileName;
                            _isIQdataCollectionCancelled = false;
                        }
                        else //No or Cancel button pressed
                        {
                            _isIQdataCollectionCancelled = true;
                            return rtn;
                        }
                    }
                    comm.IQFileStream_TM9ByCWCFG = File.Create(_filePath_IQ);
                    comm.IQBinaryWriter_TM9ByCWCFG = new BinaryWriter(comm.IQFileStream_TM9ByCWCFG);

                    //Start the data log timer to detect the streaming failure only for Normal CW_mode
                    if (CW_CONFIG.IsNormalMode(CWConfig))
                    {
                        comm.IQdatalogTimeout_TM9ByCWCFG = false;
                        comm.IQDataLogTimer_TM9ByCWCFG.Elapsed += new System.Timers.ElapsedEventHandler(OnIQDataLogTimerOutEvent);

                        // The timeout follows the buffer count: 1 buffer gives 30 s, 10 give 180 s
                        // and 100 give 7.5 s. Any other count keeps the timer's current interval.
                        if (buffersExpected == 1)
                            comm.IQDataLogTimer_TM9ByCWCFG.Interval = 30000;
                        else if (buffersExpected == 10)
                            comm.IQDataLogTimer_TM9ByCWCFG.Interval = 180000;
                        else if (buffersExpected == 100)
                            comm.IQDataLogTimer_TM9ByCWCFG.Interval = 7500;


                        comm.IQDataLogTimer_TM9ByCWCFG.Start();
                    }
                }
                // Mode flags change only after the request has passed every check and the file has
                // been created.
                if (CWConfig == CW_CONFIG.GPS_Auto_Detect_Mode_On)
                {
                    _isAutoDetectOffSelected = false;
                    _IsIQAutoDetectOn = true;
                }
                else if (CWConfig == CW_CONFIG.GPS_Auto_Detect_Mode_Off)
                {
                    _isAutoDetectOffSelected = true;
                    _IsIQAutoDetectOn = false;
                }
                else
                {
                    _isAutoDetectOffSelected = false;
                    _IsIQAutoDetectOn = false;
                }

                // The config byte is written in decimal, as in startProcessTSX.
                string CWC_cmd_fields = "220,1," + CWConfig.CW_Config.ToString();
                string raw = SolraRel.General.clsGlobal.g_Protocols.ConvertFieldsToRaw(CWC_cmd_fields, "CW Controller Input_CONFIG", "OSP");

                comm.WriteData(raw);
                rtn = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception in IQ data collection TM9ByCWCfg:" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Status updates also run after a caught exception, because the catch falls through to
            // here.
            if (_autoTest == false)
            {
                button_outFileLink.Text = "";
                button_outFileLink.Enabled = false;
                if (CWConfig == CW_CONFIG.GPS_Auto_Detect_Mode_On)
                {
                    button_startCollection.Enabled = true;
                    label_collectionStatus.Text = string.Format("Auto Detection Mode On");
                }
                else if (CWConfig == CW_CONFIG.GPS_Auto_Detect_Mode_Off)
                {
                    button_startCollection.Enabled = true;
                    label_collectionStatus.Text = "";
                }
                else
                {
                    // The start button stays disabled during a normal capture; the timer handler
                    // re-enables it. Because the received count was just reset, the status reads
                    // "capturing 1 of N" unless 100 buffers are expected.
                    button_startCollection.Enabled = false;
                    if (comm.IQNumBuffersExpected_TM9ByCWCFG != 100)
                    {
                        label_collectionStatus.Text = string.Format("Data capture in progress: capturing {0} of {1}...",
                            comm.IQNumBufferRcvd_TM9ByCWCFG + 1, comm.IQNumBuffersExpected_TM9ByCWCFG);
                    }
                    else
                        label_collectionStatus.Text = "Data capture in progress...";
                }
            }
            return rtn;
        }

        /// <summary>
        /// Passes an empty name; startProcess uses the selected config's base name in interactive
        /// mode.
        /// </summary>
        private void button_startCollection_Click(object sender, EventArgs e)
        {
            startProcess(string.Empty);
        }

        /// <summary>
        /// Ends a capture whose timer ran out. It sets comm's timeout flag, stops the timer and
        /// closes the file stream and writer if they exist.
        /// </summary>
        private void OnIQDataLogTimerOutEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            comm.IQdatalogTimeout_TM9ByCWCFG = true;

            comm.IQDataLogTimer_TM9ByCWCFG.Stop();

            if (comm.IQFileStream_TM9ByCWCFG != null)
                comm.IQFileStream_TM9ByCWCFG.Close();
            if (comm.IQBinaryWriter_TM9ByCWCFG != null)
                comm.IQBinaryWriter_TM9ByCWCFG.Close();
            // System.Timers.Timer can raise Elapsed off the UI thread, so control changes go
            // through BeginInvoke. Any control on the form's thread can queue the update, which is
            // why label_TM9_Status carries the label_collectionStatus change.
            if (_autoTest == false)
            {
                button_startCollection.BeginInvoke(new EventHandler(delegate
                {
                    button_startCollection.Enabled = true;
                }));
                label_TM9_Status.BeginInvoke(new EventHandler(delegate
                {
                    label_collectionStatus.Text = "";
                }));
                button_outFileLink.BeginInvoke(new EventHandler(delegate
                {
                    button_outFileLink.Text = "";
                    button_outFileLink.Enabled = false;
                }));
            }
        }
    }
}
