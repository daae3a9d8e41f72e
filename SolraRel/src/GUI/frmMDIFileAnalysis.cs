/*
 * Loads one or two result files into two PlotClass holders and draws navigation-accuracy,
 * SV-tracked and power-usage charts from them. plotDataFromFiles resets both holders and starts a
 * background thread running getPlotDataFromFiles. The UI thread then polls the shared fields
 * _status_progress and _percent_Progress until that thread ends, and calls plotDataFromMemory to
 * draw from the filled holders. The chart that is drawn depends on _msgtoPlot and on checkboxes,
 * radio buttons and combo boxes whose defaults the Load handler sets. The side-label text comes
 * from Stats objects, using percentiles held in fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using System.Speech.Synthesis;
using System.IO.Ports;
using System.Configuration;
using SolraRel.General;

namespace SolraRel.GUI
{
    public partial class frmMDIFileAnalysis : Form
    {
        #region Member variables

        /// <summary>
        /// These three values are passed to GetPercentile for the 2D error block in
        /// getTextTodisplay, and are also printed there as the percentile labels.
        /// </summary>
        private double _navPercentile1 = 50; 
        private double _navPercentile2 = 67;
        private double _navPercentile3 = 95;
        /// <summary>
        /// Percentiles for the overlay statistics; they appear only in the TTFF block, which is
        /// written when the data is not multi-fix and _plotting1._isReset is set.
        /// </summary>
        private double _overlayPercentile1 = 50;
        private double _overlayPercentile2 = 67;
        private double _overlayPercentile3 = 95;
        private OverLayType _overlayType = OverLayType.NONE;
        private CommonClassLibrary.frmCommonSimpleInput inputForm = new CommonClassLibrary.frmCommonSimpleInput("Enter Location Name:");
        /// <summary>
        /// Path of Colors.xml under the InstalledDirectory app setting; the constructor loads this
        /// file into m_XMLDocument.
        /// </summary>
        private string m_XmlFile = ConfigurationManager.AppSettings["InstalledDirectory"] + @"\Config\Colors.xml";
        /// <summary>
        /// The worker thread writes this through updateProgressStatus, and the polling loop in
        /// plotDataFromFiles copies it into label_ProgressStatus.
        /// </summary>
        private string _status_progress = String.Empty;

        /// <summary>
        /// _plotting1 holds the first file's data, which drives every chart; _plotting2 holds the
        /// second file's data, which is passed only as the overlay in the nav charts.
        /// </summary>
        PlotClass _plotting1 = new PlotClass();
        PlotClass _plotting2 = new PlotClass();

        private double _LocationMapRadius = 5;

        #endregion

        #region constructors
        public frmMDIFileAnalysis()
        {
            // Designer controls are created before Colors.xml is loaded; any load or parse error
            // is rethrown, so the form is not constructed.
            InitializeComponent();
            try
            {
                m_XMLDocument = new System.Xml.XmlDocument();
                m_XMLDocument.Load(m_XmlFile);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Methods
        private void getAnalysisInfo_fromSummaryFile(ref PlotClass myplotclass)
        {
            string filename = myplotclass._filePath_Summary;
            // When no summary file exists, the holder's fields stay as Init left them.
            if (!System.IO.File.Exists(filename)) return;
            StreamReader sr = new StreamReader(filename);
            if (sr == null) return;
            string line = String.Empty;
            try
            {
                line = sr.ReadLine();
                
                string[] tokens = new string[2];
                while (line != null)
                {
                    tokens = line.Split('=');
                    if (line.StartsWith("SOFTWARE_VERSION"))
                        myplotclass._currentFile_version = tokens[1];
                    else if (line.StartsWith("RESET_CHECKED"))
                    {
                        // Only the exact text YES sets the reset flag; any other value clears it.
                        myplotclass._isReset = tokens[1] == "YES" ? true : false;
                    }
                    else if (line.StartsWith("REF_FILE_TYPE"))
                    {
                        // The two analysis flags are set as an exclusive pair; a REF_FILE_TYPE
                        // value other than IMU or Spirent Truth leaves both flags unchanged.
                        if (tokens[1] == "IMU")
                        {
                            myplotclass._isPointToPointAnalysis = true;
                            myplotclass._isPedestrianAnalysis = false;
                        }
                        else if (tokens[1] == "Spirent Truth")
                        {
                            myplotclass._isPedestrianAnalysis = true;
                            myplotclass._isPointToPointAnalysis = false;
                        }
                    }
                    else if (line.StartsWith("REF_LOCATION_TYPE"))
                        myplotclass._refLocType = tokens[1];
                    else if (line.StartsWith("REF_LAT"))
                        myplotclass._ref_lat = Convert.ToDouble(tokens[1]);
                    else if (line.StartsWith("REF_LONG"))
                        myplotclass._ref_lon = Convert.ToDouble(tokens[1]);
                    else if (line.StartsWith("REF_ALT"))
                        myplotclass._ref_alt = Convert.ToDouble(tokens[1]);

                    line = sr.ReadLine();
                }
                if (sr != null)
                    sr.Close();
            }
            catch (Exception e2)
            {
                if (sr != null)
                    sr.Close();
                MessageBox.Show("Exception reading Summary File: " + e2.Message, "ERROR");
            }
        }

        /// <summary>
        /// Only the first line of the version file is read and passed to getSoftwareVersion. A
        /// missing file or an empty file leaves _currentFile_version unchanged, and read errors are
        /// swallowed.
        /// </summary>
        private void getSWVersionFromFile(ref PlotClass myplotclass)
        {
            if (!System.IO.File.Exists(myplotclass._filePath_SWVersion)) return;
            StreamReader sr = new StreamReader(myplotclass._filePath_SWVersion);
            if (sr == null) return;
            string line = "Version Unknown";
            try
            {
                line = sr.ReadLine();

                if (line != null)
                    myplotclass._currentFile_version = getSoftwareVersion(line);
            }
            catch (Exception)
            {
                if (sr != null)
                    sr.Close();
            }
            if (sr != null)
                sr.Close();
        }

        #endregion

        #region GUI event handlers

        private void toolStripButton_Refresh_Click(object sender, EventArgs e)
        {
            // Redraws from the data already held in memory; the files are not read again.
            plotDataFromMemory();
        }

        /// <summary>
        /// Full reload path: clear, reset both holders, read on a worker thread, then draw. Init
        /// runs first so data from the previous load doesn't mix with the new files.
        /// </summary>
        private void plotDataFromFiles()
        {
            clearZedGraphs();

            if (_plotting1 != null)
                _plotting1.Init();
            if (_plotting2 != null)
                _plotting2.Init();

            // The filter indices are captured here on the UI thread, because the worker reads
            // _filter_from and _filter_to when it builds the multi-fix data.
            _filter_from = comboBox_filterFrom.SelectedIndex;
            _filter_to = comboBox_filterTo.SelectedIndex;

            updateGUIforMsgTypes();

            label_ProgressStatus.Text = "Reading plot data from files, please wait...";
            // _processStatus stays true until drawing has finished at the end of this method.
            _processStatus = true;   // read data thread is still processing

            Thread readDataThread = new Thread(new ThreadStart(getPlotDataFromFiles));
            readDataThreadID = readDataThread.ManagedThreadId;
            readDataThread.IsBackground = true;
            readDataThread.Start();
            // The UI thread stays in this loop while the worker runs, copying progress into the
            // controls every 50 ms and calling Refresh to repaint. Delegates the worker posts with
            // BeginInvoke are queued and run only after this method returns to the message loop.
            while (readDataThread.IsAlive)
            {
                label_ProgressStatus.Text = _status_progress;
                // The cast truncates the value, so 42.7 shows as 42. The value must stay within
                // the bar's Minimum and Maximum, or setting it throws.
                progressBar1.Value = (int)_percent_Progress;
                this.Refresh();
                Thread.Sleep(50);
            }
            label_ProgressStatus.Text = "";
            progressBar1.Value = 100;
            this.Refresh();

            // Drawing happens only after the worker has finished, so plotData reads fully
            // populated holders.
            plotDataFromMemory();
            this.Refresh();
            _processStatus = false;
        }

        /// <summary>
        /// Runs on the worker thread; the two fields are plain writes that the UI polling loop
        /// reads, with no lock.
        /// </summary>
        private void updateProgressStatus(string status, double percentage)
        {
            _status_progress =status;
            _percent_Progress = percentage;
        }

        /// <summary>
        /// _currentFile is set only when file 1 exists; otherwise the message availability update
        /// is skipped as well.
        /// </summary>
        private void updateGUIforMsgTypes()
        {
            if (!File.Exists(clsGlobal.File1forPloting)) return;
            _plotting1._currentFile = clsGlobal.File1forPloting;

            updateMsgStatusPerAvailability();
        }

        private void getPlotDataFromFiles()
        {
            Thread.CurrentThread.CurrentCulture = clsGlobal.MyCulture;
            try
            {
                #region file 1

                if (!File.Exists(clsGlobal.File1forPloting)) return;

                // A false result from the check stops both files from loading; the holders keep
                // whatever Init left in them.
                if (!checkTextAndCSVFiles_new(ref _plotting1, clsGlobal.File1forPloting))
                    return;


                getAnalysisInfo_fromSummaryFile(ref _plotting1);
                // Controls belong to the UI thread, so the label text is set through BeginInvoke
                // rather than assigned directly from this thread.
                label_VersionString.BeginInvoke(new System.EventHandler(delegate
                {
                    label_VersionString.Text = _plotting1._currentFile_version;
                }));

                updateProgressStatus("Reading plot data from files, please wait...", 0);

                this.BeginInvoke(new System.EventHandler(delegate
                {
                    this.Refresh();
                }));

                // Each reader fills its own part of the holder, such as the message-specific nav
                // data, the SV-tracked data and the multi-fix data that uses the filter range
                // captured earlier.
                getPlotData_69_1_225_7(ref _plotting1);
                getPlotData_41_225_6(ref _plotting1);
                getPlotData_6701_225_6(ref _plotting1);
                getPlotData_msg4(ref _plotting1);
                getPlotData_msg6716(ref _plotting1);
                getPlotData_2(ref _plotting1);
                getPlotData_6701_multifixes(ref _plotting1, _filter_from, _filter_to);
                getPlotData_PowerMeasurement(_plotting1);

                // Dynamic data is read only when the summary file chose point-to-point or
                // pedestrian mode.
                if (_plotting1._isPointToPointAnalysis || _plotting1._isPedestrianAnalysis)
                {
                    getPlotData_Dynamic(ref _plotting1);
                }

                #endregion

                #region file 2

                // File 2 runs the same readers as file 1 except getPlotData_2 and
                // getPlotData_PowerMeasurement.
                if (!File.Exists(clsGlobal.File2forPloting)) return;
                
                if (!checkTextAndCSVFiles_new(ref _plotting2, clsGlobal.File2forPloting))
                    return;

                getAnalysisInfo_fromSummaryFile(ref _plotting2);
                label_VersionString.BeginInvoke(new System.EventHandler(delegate
                {
                    // The label then shows both versions on two lines, file 1's first.
                    label_VersionString.Text = _plotting1._currentFile_version + "\n" +
                                           _plotting2._currentFile_version;
                }));
                getPlotData_69_1_225_7(ref _plotting2);
                getPlotData_41_225_6(ref _plotting2);
                getPlotData_6701_225_6(ref _plotting2);
                getPlotData_msg4(ref _plotting2);
                getPlotData_msg6716(ref _plotting2);
                getPlotData_6701_multifixes(ref _plotting2, _filter_from, _filter_to);

                if (_plotting2._isPointToPointAnalysis || _plotting2._isPedestrianAnalysis)
                {
                    getPlotData_Dynamic(ref _plotting2);
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Any exception stops the reading of both files; holders keep the data filled up
                // to that point, and plotDataFromFiles still draws them.
                MessageBox.Show("Exception in generating cvs files" + ex, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void plotDataFromMemory()
        {
            clearZedGraphs();
            plotData();
        }

        /// <summary>
        /// Draws the power chart, then chooses the nav and SV data by _msgtoPlot; any other value
        /// of _msgtoPlot draws only the power chart. The nav chart needs file 1 to have
        /// DataList_svinfix samples, and file 2's matching data is always passed as the overlay.
        /// Msg69 and Msg41 use _dataPlot_4 with true for createSVStatsGraph, while Msg6701 uses
        /// _dataPlot_6716 with false.
        /// </summary>
        private void plotData()
        {
            CreateChartPowerUsage();

            if (_msgtoPlot == MsgToPlot.Msg69)
            {
                if (_plotting1._navPlotData_69.DataList_svinfix.Count > 0)
                {
                    createChart_Nav_and_Overlay(_plotting1._navPlotData_69, _plotting2._navPlotData_69);
                }
                if (_plotting1._dataPlot_4.GetNumSamplesTrackVsTimePlot()> 0)
                {
                    createchart_SVTrackedvsTime(_plotting1._dataPlot_4);
                    createSVStatsGraph(_plotting1._dataPlot_4, true);
                }
            }
            else if (_msgtoPlot == MsgToPlot.Msg41)
            {
                if (_plotting1._navPlotData_41.DataList_svinfix.Count > 0)
                {
                    createChart_Nav_and_Overlay(_plotting1._navPlotData_41, _plotting2._navPlotData_41);
                }
                if (_plotting1._dataPlot_4.GetNumSamplesTrackVsTimePlot() > 0)
                {
                    createchart_SVTrackedvsTime(_plotting1._dataPlot_4);
                    createSVStatsGraph(_plotting1._dataPlot_4, true);
                }
            }  
            else if (_msgtoPlot == MsgToPlot.Msg6701)
            {
                // With the filter off, Msg6701 draws the single-fix data and the tracked charts.
                // With the filter on, it draws the multi-fix data without checking its count and
                // with no tracked charts.
                if (!checkBox_ApplyFilter.Checked)
                {
                    if (_plotting1._navPlotData_6701.DataList_svinfix.Count > 0)
                    {
                        createChart_Nav_and_Overlay(_plotting1._navPlotData_6701, _plotting2._navPlotData_6701);
                    }
                    if (_plotting1._dataPlot_6716.GetNumSamplesTrackVsTimePlot() > 0)
                    {
                        createchart_SVTrackedvsTime(_plotting1._dataPlot_6716);
                        createSVStatsGraph(_plotting1._dataPlot_6716, false);
                    }
                }
                else
                {
                    createChart_Nav_and_Overlay(_plotting1._navPlotData_6701_multiFixes, _plotting2._navPlotData_6701_multiFixes);
                }
            }
            
            // The panels are repainted so the charts that were just bound become visible.
            splitContainerMain.Panel1.Refresh();
            splitContainerMain.Panel2.Refresh();
            splitContainer1.Panel2.Refresh();
        }

        /// <summary>
        /// Each selected list item must be a PlotItem, and its data is bound to the series named by
        /// its PlotName; a name that has no series in PowerMeasurementChart makes the indexer
        /// throw. With nothing selected, only the titles are set.
        /// </summary>
        private void CreateChartPowerUsage()
        {
            int numberSelections = listBox_PowerMeasure.SelectedItems.Count;
            var colors = GetColors();
            for (int i = 0; i < numberSelections; ++i)
            {
                PlotData plotData = ((PlotItem)listBox_PowerMeasure.SelectedItems[i]).Data;
                Color clr = colors[listBox_PowerMeasure.SelectedIndices[i] % colors.Length];
                PowerMeasurementChart.Series[plotData.PlotName].Points.DataBindXY(plotData.XData, new[] { plotData.YData });
            }
            PowerMeasurementChart.Titles[0].Text = "Power Usage VS Time";
            PowerMeasurementChart.ChartAreas[0].AxisX.Title = "Time of Week(Sec.)";
            PowerMeasurementChart.ChartAreas[0].AxisY.Title = "Current Measure(mA)";
        }

        /// <summary>
        /// Only the containers are repainted here; no series points are removed, so earlier data
        /// stays until the series are bound again.
        /// </summary>
        private void clearZedGraphs()
        {
            splitContainerMain.Refresh();
            splitContainer4.Refresh();
        }

        #region comboBox - Color Code
        private void comboBox_NavPlotColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateNavcolorPage();
        }

        /// <summary>
        /// Index 0 shows the message-type legend and index 1 shows the SV-count legend; any other
        /// index leaves both panels as they are.
        /// </summary>
        private void updateNavcolorPage()
        {
            if (comboBox_NavPlotColor.SelectedIndex == 0)  // msg type
            {
                tableLayoutPanel_NumSVs.Visible = false;
                tableLayoutPanel_Msgs.Visible = true;
            }
            else if (comboBox_NavPlotColor.SelectedIndex == 1)   // num of SVs
            {
                tableLayoutPanel_NumSVs.Visible = true;
                tableLayoutPanel_Msgs.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// The defaults are applied in order, because each update call reads the controls that were
        /// just set. For example, updateMsgtoPlottype runs after the radio buttons, so Msg41 is the
        /// starting message type.
        /// </summary>
        private void frmMDIFileAnalysis_Load(object sender, EventArgs e)
        {
            comboBox_NavPlotColor.SelectedIndex = 1;  // default is num of satellites in fix
            updateNavcolorPage();

            radioButton_NavCDFOFF.Checked = true;
            updateNavCDFStatus();

            radioButton_OverlayCDFOff.Checked = true;
            updateOverlayCDFStatus();

            comboBox_NavCDF1.SelectedIndex = 0;
            comboBox_NavCDF2.SelectedIndex = 1;
            comboBox_NavCDF3.SelectedIndex = 2;
            // Runs after the combo indices 0, 1 and 2 are selected, so the percentile values are
            // read from those defaults.
            updateNavCDFPercentileValues();

            comboBox_OverlayCDF1.SelectedIndex = 0;
            comboBox_OverlayCDF2.SelectedIndex = 1;
            comboBox_OverlayCDF3.SelectedIndex = 2;
            updateOverlayCDFPercentileValues();

            radioButton_Msg69.Checked = false;
            radioButton_Msg41.Checked = true;
            radioButton_Msg67_1.Checked = false;
            radioButton_Msg2.Checked = false;

            updateMsgtoPlottype();


            setSVinFixBtnsColor();
            setProtocolBtnsColor();
            setCNOBtnsColor();
            
            tabControl1.SelectedIndex = 0;

            listBox_OverlayType.SelectedIndex = 1;
            // The checkbox is cleared first, so _isPlotBySequenceNum always starts as false and
            // plots use time of week on X.
            checkBox_PlotWithSeqNum.Checked = false;
            if (checkBox_PlotWithSeqNum.Checked)
                _isPlotBySequenceNum = true;
            else
                _isPlotBySequenceNum = false;
            listBox_SVs.Items.Clear();

            // PerformClick runs the Nav radio button's click handler as if the user had clicked
            // it.
            radioButton_Nav.PerformClick();
            toolStripButton_ClearGraph.Enabled = true;
            toolStripButton_Track.Enabled = false;
            toolStripButton_StreetView.Enabled = false;
            toolStripButton_Map.Enabled = false;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer4.Dock = DockStyle.Fill;
            splitContainer5.Dock = DockStyle.Fill;
            splitContainerMain.Dock = DockStyle.Fill;

            webBrowser1.Dock = DockStyle.Fill;
            
            PowerMeasurementChart.Dock = DockStyle.Fill;
            // The power chart fills its panel but starts hidden.
            PowerMeasurementChart.Visible = false;

        }

        /// <summary>
        /// Velocity error can be chosen only in point-to-point mode; get_YAxisData_for_NavPlot and
        /// get_title_for_NavPlot check the same flag.
        /// </summary>
        private void UpdateVelocityRadioButtonStatus()
        {
            if (_plotting1._isPointToPointAnalysis)
                radioButton_VelocityErr.Enabled = true;
            else
                radioButton_VelocityErr.Enabled = false;
        }

        /// <summary>
        /// Heading error follows the same point-to-point rule as velocity error.
        /// </summary>
        private void UpdateHeadingErrorRadioButtonStatus()
        {
            if (_plotting1._isPointToPointAnalysis)
                radioButton_HeadingError.Enabled = true;
            else
                radioButton_HeadingError.Enabled = false;
        }

        /// <summary>
        /// Heading is the opposite case: it is disabled in pedestrian mode and enabled otherwise.
        /// </summary>
        private void UpdateHeadingRadioButtonStatus()
        {
            if (_plotting1._isPedestrianAnalysis)
                radioButton_Heading.Enabled = false;
            else
                radioButton_Heading.Enabled = true;
        }

        private void toolStripButton_SwitchView_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region plotting

        /// <summary>
        /// Builds the side-label text. It contains the sample count, then the reference position
        /// when it is static, then the 2D error statistics, then TTFF statistics from the overlay
        /// when the data is not multi-fix and a reset was recorded. The reference position always
        /// comes from _plotting1, whichever data set is passed. Overlay statistics stay at zero
        /// when the data is multi-fix or the overlay is null.
        /// </summary>
        private string getTextTodisplay(SolraRel.Analysis.Stats plotdata_nav, SolraRel.Analysis.Stats plotdata_overlay, bool isRefLocStatic, bool isMultiFixes)
        {
            string mytext = String.Empty;
            int mycount = plotdata_nav.Samples; 
            double mynav_min = plotdata_nav.Stats_Min();
            double mynav_max = plotdata_nav.Stats_Max();
            double mynav_mean = plotdata_nav.Stats_Mean();
            double mynav_percentile01 = plotdata_nav.GetPercentile(_navPercentile1, 1000);
            double mynav_percentile2 = plotdata_nav.GetPercentile(_navPercentile2, 1000);
            double mynav_percentile3 = plotdata_nav.GetPercentile(_navPercentile3, 1000);

            double myoverlay_min = 0;
            double myoverlay_max = 0;
            double myoverlay_mean = 0;
            double myoverlay_percentile01 = 0;
            double myoverlay_percentile2 = 0;
            double myoverlay_percentile3 = 0;

            if (!isMultiFixes && plotdata_overlay != null)
            {
                myoverlay_min = plotdata_overlay.Stats_Min();
                myoverlay_max = plotdata_overlay.Stats_Max();
                myoverlay_mean = plotdata_overlay.Stats_Mean();
                myoverlay_percentile01 = plotdata_overlay.GetPercentile(_overlayPercentile1, 1000);
                myoverlay_percentile2 = plotdata_overlay.GetPercentile(_overlayPercentile2, 1000);
                myoverlay_percentile3 = plotdata_overlay.GetPercentile(_overlayPercentile3, 1000);
            }

            double myReflat = 0.0;
            double myReflon = 0.0;
            double myRefalt = 0.0;
            try
            {
                myReflat = _plotting1._ref_lat;
                myReflon = _plotting1._ref_lon;
                myRefalt = _plotting1._ref_alt;
            }
            catch (Exception e1)
            {
                MessageBox.Show("create nav chart - Get Ref location " + e1.ToString());
                return string.Empty;
            }

            mytext += string.Format("Number of Samples: {0}\n\n", mycount);
            if (isRefLocStatic)
            {
                mytext += string.Format("Ref. Lat.: {0:F6} deg\nRef. Lon.: {1:F6} deg\nRef. Height: {2:F1} m\n\n",
                myReflat, myReflon, myRefalt);
            }
            // Max is printed before Min; the percentile labels show the configured percentile
            // values with no decimals, so 67 prints as %67.
            mytext += string.Format("2D Error(m):\n\nMax.: {0:F1}\nMin.: {1:F1}\n Avg.: {2:F1}\n%{3:F0} Percentile: {4:F2}\n%{5:F0} Percentile: {6:F2}\n%{7:F0} Percentile: {8:F2}\n\n\n",
                    mynav_max, mynav_min, mynav_mean, _navPercentile1, mynav_percentile01, _navPercentile2, mynav_percentile2, _navPercentile3, mynav_percentile3
                );

            if (!isMultiFixes && _plotting1._isReset)
            {
                mytext += string.Format("TTFF(Sec.):\n\nMax.: {0:F1}\nMin.: {1:F1}\n Avg.: {2:F1}\n%{3:F0}Percentile: {4:F2}\n%{5:F0} Percentile: {6:F2}\n%{7:F0} Percentile: {8:F2}",
                        myoverlay_max, myoverlay_min, myoverlay_mean, _overlayPercentile1, myoverlay_percentile01, _overlayPercentile2, myoverlay_percentile2, _overlayPercentile3, myoverlay_percentile3
                    );
            }

            return mytext;
        }

        /// <summary>
        /// Uses the fixed percentiles 50, 68 and 95, not the configurable nav and overlay fields,
        /// and prefixes the block with svinfo.
        /// </summary>
        private string getTextTodisplay_CNOStats(string svinfo, SolraRel.Analysis.Stats stats)
        {
            string mytext = string.Empty;
            double mynav_min = stats.Stats_Min();
            double mynav_max = stats.Stats_Max();
            double mynav_mean = stats.Stats_Mean();
            double mynav_percentile01 = stats.GetPercentile(50, 1000);
            double mynav_percentile2 = stats.GetPercentile(68, 1000);
            double mynav_percentile3 = stats.GetPercentile(95, 1000);

            mytext += string.Format("{0} CNO:\n\nMax.: {1:F1}\nMin.: {2:F1}\nAvg.: {3:F1}\n%{4:F0} Percentile: {5:F2}\n%{6:F0} Percentile: {7:F2}\n%{8:F0} Percentile: {9:F2}\n\n\n",
                    svinfo, mynav_max, mynav_min, mynav_mean, 50, mynav_percentile01, 68, mynav_percentile2, 95, mynav_percentile3
                );
            return mytext;
        }

        /// <summary>
        /// Draws the time or sequence chart for the first data set, and the overlay when
        /// _addSecondNavPlot is set and the second set has 2D error samples. Y values come from
        /// get_YAxisData_for_NavPlot for the checked quantity. Color mode 0 binds one series in the
        /// protocol color; color mode 1 colors each point by its SV count.
        /// </summary>
        private void plot_Nav(string mytext, NavPlotData navplotdata, NavPlotData navplotdata2)
        {
            int dataCount_NavPlot1 = navplotdata.DataList_tow.Count;
            int i = 0;

            //create a simplestat for display
            SolraRel.Analysis.Stats mysimplestat = new SolraRel.Analysis.Stats();
            for (i = 0; i < dataCount_NavPlot1; i++)
            {
                mysimplestat.InsertSample(navplotdata.DataList_tow[i]);
            }
           
            double mymin_2d = mysimplestat.Stats_Min();

            // Sequence X values are 1-based: three samples give 1, 2, 3.
            double[] x_Axis_sequence = new double[dataCount_NavPlot1];
            for (i = 0; i < dataCount_NavPlot1; i++)
                x_Axis_sequence[i] = i+1;                

            // The overlay's point count is taken from its 2D error list, and the same count sizes
            // its Y array.
            int dataCount_NavPlot2 = navplotdata2.DataList_2DErr.Count;
            double[] x_Axis_sequence_2 = new double[dataCount_NavPlot2];
            for (i = 0; i < dataCount_NavPlot2; i++)
                x_Axis_sequence_2[i] = i + 1;

            bool ShowOverlay = false;
            if (_addSecondNavPlot && navplotdata2.DataList_2DErr.Count > 0)
                ShowOverlay = true;

            label_2DAccuracyInfo.Text = mytext;

            if (_isPlotBySequenceNum)
                NavAccuracyVsTimeChart.ChartAreas[0].AxisX.Title = "Sequence Number";
            else
                NavAccuracyVsTimeChart.ChartAreas[0].AxisX.Title = "Time of Week(Sec.)";

            double[] arr_YAxis = new double[dataCount_NavPlot1];
            get_title_for_NavPlot();
            get_YAxisData_for_NavPlot(dataCount_NavPlot1, navplotdata, ref arr_YAxis);
            double[] arr_YAxis_2 = new double[dataCount_NavPlot2];
            get_YAxisData_for_NavPlot(dataCount_NavPlot2, navplotdata2, ref arr_YAxis_2);

            if (comboBox_NavPlotColor.SelectedIndex == 0)  
            //msg mode coloring, only one series, msgid is different, color is different
            {
                Color color2 = getCurrentProtocolColor();

                if (_isPlotBySequenceNum)
                {
                    NavAccuracyVsTimeChart.Series[0].Points.DataBindXY(x_Axis_sequence, new[] { arr_YAxis });
                    NavAccuracyVsTimeChart.Series[0].Color = color2;
                }
                else
                {
                    NavAccuracyVsTimeChart.Series[0].Points.DataBindXY(navplotdata.DataList_tow.ToArray(), new[] { arr_YAxis });
                    NavAccuracyVsTimeChart.Series[0].Color = color2;
                }

                //second plot
                if (ShowOverlay)
                {
                    if (_isPlotBySequenceNum)
                    {
                        NavAccuracyVsTimeChart.Series["overlay"].Points.DataBindXY(x_Axis_sequence_2, new[] { arr_YAxis_2 });
                        NavAccuracyVsTimeChart.Series["overlay"].Color = Color.Chocolate;
                    }
                    else
                    {
                        NavAccuracyVsTimeChart.Series["overlay"].Points.DataBindXY(navplotdata2.DataList_tow.ToArray(), new[] { arr_YAxis_2 });
                        NavAccuracyVsTimeChart.Series["overlay"].Color = Color.Chocolate;
                    }
                }
                // The overlay's chart type is set here even when ShowOverlay is false and nothing
                // is bound.
                NavAccuracyVsTimeChart.Series["overlay"].ChartType = SeriesChartType.Line;
            }
            else if (comboBox_NavPlotColor.SelectedIndex == 1)  
            // numofSVs, 0 being red, 1-13 colors are different
            {
                #region get colors
                // One color per sample, looked up by SV count clamped to the range 0 to 13; for
                // example, 17 SVs uses colorLegend[13] and -1 uses colorLegend[0]. This means
                // getSVinFixColor must return at least 14 colors.
                Color[] NavPlotColors = new Color[dataCount_NavPlot1];

                Color[] colorLegend = getSVinFixColor();
                int svnuminfix = 0;

                for (i = 0; i < dataCount_NavPlot1; i++)
                {
                    svnuminfix = navplotdata.DataList_svinfix[i];
                    if (svnuminfix < 0) svnuminfix = 0;
                    if (svnuminfix > 13) svnuminfix = 13;
                    NavPlotColors[i] = colorLegend[svnuminfix];
                }

                #endregion

                #region option for plot by color
                List<double> tmpx = new List<double>();
                List<double> tmpy = new List<double>();

                //group data based on color, to reduce number of series data
                Color tmpcolor = NavPlotColors[0];
                int sequenceNum = 0;
                // Series 0 is cleared first because runs are appended to it and don't replace its
                // points.
                NavAccuracyVsTimeChart.Series[0].Points.Clear();
                // Consecutive points of the same colour are gathered into one run; when the colour
                // changes, the run so far is added to series 0 in its colour and a new run starts
                // with the current point.
                for (i = 0; i < dataCount_NavPlot1; i++)
                {
                    if (tmpcolor == NavPlotColors[i])
                    {
                        if (_isPlotBySequenceNum)
                            tmpx.Add(sequenceNum++);
                        else
                            tmpx.Add(navplotdata.DataList_tow[i]);
                        tmpy.Add(arr_YAxis[i]);
                    }
                    else
                    {
                        // Every run is appended to series 0 with its own point colour, so all
                        // runs remain shown.
                        addColouredRun(NavAccuracyVsTimeChart.Series[0], tmpx, tmpy, tmpcolor);
                        // The series color is overwritten by each run, so after the loop it holds
                        // the last run's color, while each point keeps its own color.
                        NavAccuracyVsTimeChart.Series[0].Color = tmpcolor;

                        tmpx.Clear();
                        tmpy.Clear();
                        tmpcolor = NavPlotColors[i];
                        if (_isPlotBySequenceNum)
                            tmpx.Add(sequenceNum++);
                        else
                            tmpx.Add(navplotdata.DataList_tow[i]);
                        tmpy.Add(arr_YAxis[i]);
                    }
                }
                // The last run is added only here, after the loop. For example, colors A, A, B
                // flush the A run at i = 2, and the B run is flushed here.
                addColouredRun(NavAccuracyVsTimeChart.Series[0], tmpx, tmpy, tmpcolor);
                NavAccuracyVsTimeChart.Series[0].Color = tmpcolor;
                NavAccuracyVsTimeChart.Series[0].ChartType = SeriesChartType.Line;

                //second plot
                if (ShowOverlay)
                {
                    if (_isPlotBySequenceNum)
                    {
                        // In color mode 1 the overlay is drawn in black, not chocolate.
                        NavAccuracyVsTimeChart.Series["overlay"].Points.DataBindXY(x_Axis_sequence_2, new[] { arr_YAxis_2 });
                        NavAccuracyVsTimeChart.Series["overlay"].Color = Color.Black;
                    }
                    else
                    {
                        NavAccuracyVsTimeChart.Series["overlay"].Points.DataBindXY(navplotdata2.DataList_tow.ToArray(), new[] { arr_YAxis_2 });
                        NavAccuracyVsTimeChart.Series["overlay"].Color = Color.Black;    
                    }                
                }
                #endregion
            }
        }

        /// <summary>
        /// Checks the radio buttons in the same order as get_YAxisData_for_NavPlot, so the title
        /// always matches the data. When no listed option applies, the title is empty.
        /// </summary>
        private void get_title_for_NavPlot()
        {
            if (radioButton_2DErr.Checked)
                NavAccuracyVsTimeChart.ChartAreas[0].AxisY.Title = "Horizontal Error (m)";
            else if (radioButton_VerticalErr.Checked)
                NavAccuracyVsTimeChart.ChartAreas[0].AxisY.Title = "Vertical Error (m)";
            else if (radioButton_Heading.Checked)
                NavAccuracyVsTimeChart.ChartAreas[0].AxisY.Title = "Heading (Degree)";
            else if (_plotting1._isPointToPointAnalysis && radioButton_VelocityErr.Checked)
                NavAccuracyVsTimeChart.ChartAreas[0].AxisY.Title = "Velocity Error (m/s)";
            else if (_plotting1._isPointToPointAnalysis && radioButton_HeadingError.Checked)
                NavAccuracyVsTimeChart.ChartAreas[0].AxisY.Title = "Heading Error (Degree)";
            else
                NavAccuracyVsTimeChart.ChartAreas[0].AxisY.Title = String.Empty;            
        }
        
        /// <summary>
        /// Copies the list for the checked quantity into arr_YAxis, which must hold at least
        /// datacount entries. Velocity and heading error are copied only when their list length
        /// equals datacount; otherwise, or when no option applies, the array keeps its zeros. Both
        /// options depend on _plotting1's mode, even when the second data set is passed.
        /// </summary>
        private void get_YAxisData_for_NavPlot(int datacount, NavPlotData navplotdata, ref double[] arr_YAxis)
        {
            int i = 0;
            if (radioButton_2DErr.Checked)
            {
                for (i = 0; i < datacount; i++)
                    arr_YAxis[i] = navplotdata.DataList_2DErr[i];
            }
            else if (radioButton_VerticalErr.Checked)
            {
                for (i = 0; i < datacount; i++)
                    arr_YAxis[i] = navplotdata.DataList_VerticalErr[i];
            }
            else if (radioButton_Heading.Checked)
            {
                for (i = 0; i < datacount; i++)
                    arr_YAxis[i] = navplotdata.DataList_Heading[i];
            }
            else if (_plotting1._isPointToPointAnalysis && radioButton_VelocityErr.Checked)
            {
                if (navplotdata.DataList_VelocityErr.Count == datacount)
                {
                    for (i = 0; i < datacount; i++)
                        arr_YAxis[i] = navplotdata.DataList_VelocityErr[i];
                }
            }
            else if (_plotting1._isPointToPointAnalysis && radioButton_HeadingError.Checked)
            {
                if (navplotdata.DataList_HeadingErr.Count == datacount)
                {
                    for (i = 0; i < datacount; i++)
                        arr_YAxis[i] = navplotdata.DataList_HeadingErr[i];
                }
            }
        }

        
        /// <summary>
        /// Nothing is drawn when updateNavCDFPercentileValues returns false. Otherwise the titles,
        /// the label and series 0 are replaced with the CDF curve in black.
        /// </summary>
        private void plot_nav_CDF(string myText, double[] CDF_XArray, double[] CDF_YArray)
        {
            if (!updateNavCDFPercentileValues())
                return;

            NavAccuracyVsTimeChart.Titles[0].Text = "Nav Accuracy CDF Curve";
            NavAccuracyVsTimeChart.ChartAreas[0].AxisX.Title = "Horizontal Variation (m)";
            NavAccuracyVsTimeChart.ChartAreas[0].AxisY.Title = "CDF";
            label_2DAccuracyInfo.Text = myText;
            NavAccuracyVsTimeChart.Series[0].Points.DataBindXY(CDF_XArray, new[] { CDF_YArray });
            NavAccuracyVsTimeChart.Series[0].Color = Color.Black;
        }
        #endregion
    }
}
