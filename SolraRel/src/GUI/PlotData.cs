/*
 * Holds the working state for plotting and analysing a recorded .gps log. NavPlotData and NavMode
 * keep values as separate lists, one per quantity. PlotClass derives the name of every output and
 * CSV file from _currentFile, and bundles analysis results, plot series and reference settings for
 * several record kinds. Init returns the analysis, plot and file state to empty. It leaves the
 * reference-position settings, the analysis-mode flags and _msg2ModePlot untouched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.MessageHandling;
using SolraRel.Reporting;
using SolraRel.Data;
using SolraRel.Analysis;


namespace SolraRel.GUI
{
    /// <summary>
    /// The lists are created at construction. clearData empties them but keeps the same list
    /// objects, so any reference held elsewhere sees the cleared contents.
    /// </summary>
    public class NavPlotData
    {
        public List<double> DataList_tow = new List<double>();
        public List<double> DataList_2DErr = new List<double>();
        public List<double> DataList_VelocityErr = new List<double>();
        public List<double> DataList_VerticalErr = new List<double>();
        public List<double> DataList_HeadingErr = new List<double>();
        public List<double> DataList_Heading = new List<double>();
        public List<double> DataList_lat = new List<double>();
        public List<double> DataList_lon = new List<double>();
        public List<int> DataList_svinfix = new List<int>();
        public List<int> DataList_svinfix_GPS = new List<int>();
        public List<int> DataList_svinfix_Glonass = new List<int>();
        public List<int> DataList_svinfix_Sbas = new List<int>();
        public List<int> DataList_svinfix_BDS = new List<int>();
        public List<int> DataList_svinfix_GAL = new List<int>();
        public List<double> DataList_ttff = new List<double>();

        public List<int> DataList_svinTrack_GPS = new List<int>();
        public List<int> DataList_svinTrack_Glonass = new List<int>();
        public List<int> DataList_svinTrack_Sbas = new List<int>();
        public List<int> DataList_svinTrack_BDS = new List<int>();
        public List<int> DataList_svinTrack_GAL = new List<int>();

        /// <summary>
        /// Each list is null-checked, so a list that was set to null is skipped rather than
        /// throwing.
        /// </summary>
        public void clearData()
        {
            if (DataList_VelocityErr != null) {DataList_VelocityErr.Clear();}
            if (DataList_VerticalErr != null) {DataList_VerticalErr.Clear();}
            if (DataList_HeadingErr != null) {DataList_HeadingErr.Clear();}
            if (DataList_Heading != null) {DataList_Heading.Clear();}
            
            if (DataList_tow != null) {DataList_tow.Clear();}
            if (DataList_2DErr != null) {DataList_2DErr.Clear();}
            if (DataList_lat != null) {DataList_lat.Clear();}
            if (DataList_lon != null) {DataList_lon.Clear();}

            if (DataList_svinfix != null) {DataList_svinfix.Clear();}
            if (DataList_svinfix_GPS != null) {DataList_svinfix_GPS.Clear();}
            if (DataList_svinfix_Glonass != null) {DataList_svinfix_Glonass.Clear();}
            if (DataList_svinfix_Sbas != null) {DataList_svinfix_Sbas.Clear();}
            if (DataList_svinfix_BDS != null) {DataList_svinfix_BDS.Clear();}
            if (DataList_svinfix_GAL != null) { DataList_svinfix_GAL.Clear(); }

            if (DataList_ttff != null) { DataList_ttff.Clear(); }

            if (DataList_svinTrack_GPS != null) { DataList_svinTrack_GPS.Clear(); }
            if (DataList_svinTrack_Glonass != null) { DataList_svinTrack_Glonass.Clear(); }
            if (DataList_svinTrack_Sbas != null) { DataList_svinTrack_Sbas.Clear(); }
            if (DataList_svinTrack_BDS != null) { DataList_svinTrack_BDS.Clear(); }
            if (DataList_svinTrack_GAL != null) { DataList_svinTrack_GAL.Clear(); }
        }
    }

    public class NavMode
    {
        public List<double> DataList_msg2_tow = new List<double>();
        public List<byte> DataList_msg2_PMode = new List<byte>();
        public List<byte> DataList_msg2_TPMode = new List<byte>();
        public List<byte> DataList_msg2_AltMode = new List<byte>();
        public List<byte> DataList_msg2_DopMask = new List<byte>();
        public List<byte> DataList_msg2_DGPS = new List<byte>();


        /// <summary>
        /// Unlike NavPlotData.clearData, this has no null checks, so every list must still be set
        /// when it is called.
        /// </summary>
        public void clearData()
        {
            DataList_msg2_tow.Clear();
            DataList_msg2_PMode.Clear();
            DataList_msg2_TPMode.Clear();
            DataList_msg2_AltMode.Clear();
            DataList_msg2_DopMask.Clear();
            DataList_msg2_DGPS.Clear();
        }
    }

    public class PlotClass
    {
        /// <summary>
        /// Each path below comes from string.Replace on _currentFile, which is case-sensitive and
        /// swaps every occurrence of ".gps", not only the extension. For example, logs/run1.gps
        /// gives logs/run1_Summary.txt. A name without ".gps" comes back unchanged, and an empty
        /// _currentFile gives an empty string.
        /// </summary>
        public string _filePath_Summary
        {
            get { return _currentFile.Replace(".gps", "_Summary.txt"); }
        }

        public string _filePath_SWVersion
        {
            get { return _currentFile.Replace(".gps", "_Version.txt"); }
        }

        public string _filePath_69
        {
            get { return _currentFile.Replace(".gps", "_69.txt"); }
        }

        public string _filePath_41
        {
            get { return _currentFile.Replace(".gps", "_41.txt"); }
        }

        public string _filePath_4
        {
            get { return _currentFile.Replace(".gps", "_4.txt"); }
        }

        public string _filePath_2
        {
            get { return _currentFile.Replace(".gps", "_2.txt"); }
        }
        /// <summary>
        /// The 6701 and 6716 suffixes insert an underscore, as in run1_67_01.txt and
        /// run1_67_16.txt.
        /// </summary>
        public string _filePath_6701
        {
            get { return _currentFile.Replace(".gps", "_67_01.txt"); }
        }

        public string _filePath_6716
        {
            get { return _currentFile.Replace(".gps", "_67_16.txt"); }
        }

        public string _filePath_PowerMeasurement
        {
            get { return _currentFile.Replace(".gps", "_power_measurement.txt"); }
        }

        public string _csvfilePath_2
        {
            get { return _currentFile.Replace(".gps", "_2.csv"); }
        }

        public string _csvfilePath_69
        {
            get { return _currentFile.Replace(".gps", "_69.csv"); }
        }

        public string _csvfilePath_41
        {
            get { return _currentFile.Replace(".gps", "_41.csv"); }
        }

        public string _csvfilePath_6701
        {
            get { return _currentFile.Replace(".gps", "_67_01.csv"); }
        }

        public string _csvfilePath_PowerMeasurement
        {
            get { return _currentFile.Replace(".gps", "_power_measurement.csv"); }
        }

        /// <summary>
        /// Only the file name is rewritten, and the result is placed in a P2P_CSV folder beside the
        /// log. For example, logs/run1.gps gives logs/P2P_CSV/run1_PointToPointAccuracy.csv. The
        /// folder is not created here.
        /// </summary>
        public string _csvfilPath_PToPAnalysis
        {
            get
            {
                string fileName = System.IO.Path.GetFileName(_currentFile).Replace(".gps", "_PointToPointAccuracy.csv");
                return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(_currentFile), "P2P_CSV", fileName);
            }
        }

        /// <summary>
        /// Follows the same scheme as the point-to-point path, under a PDR_CSV folder.
        /// </summary>
        public string _csvfilPath_PToLineAnalysis
        {
            get
            {
                string fileName = System.IO.Path.GetFileName(_currentFile).Replace(".gps", "_PointToLineAnalysis.csv");
                return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(_currentFile), "PDR_CSV", fileName);
            }
        }

        public string _csvfilePath_6701_multifixes
        {
            get { return _currentFile.Replace(".gps", "_67_01_multifixes.csv"); }
        }

        /// <summary>
        /// Created in the constructor; Init clears this object but never replaces it.
        /// </summary>
        public DataForPlotting _dataPlot_4 { get;  set; }

        /// <summary>
        /// Starts at 95, and Init restores 95.
        /// </summary>
        public double _overlayPercentile3 = 95;
        /// <summary>
        /// Null until Init runs. Each call to Init assigns a fresh empty list instead of clearing
        /// the old one.
        /// </summary>
        public List<PowerUsageCsvFields> _powerMeasurementData; 

        public NavigationAnalysisData _navAnaData_69 = new NavigationAnalysisData();
        public NavigationAnalysisData _navAnaData_41 = new NavigationAnalysisData();
        public NavigationAnalysisData _navAnaData_6701 = new NavigationAnalysisData();

        public DataForPlotting _dataPlot_69 = new DataForPlotting();
        public DataForPlotting _dataPlot_41 = new DataForPlotting();
        public DataForPlotting _dataPlot_6701 = new DataForPlotting();
        public DataForPlotting _dataPlot_6716 = new DataForPlotting();

        public NavPlotData _navPlotData_69 = new NavPlotData();
        public NavPlotData _navPlotData_41 = new NavPlotData();
        public NavPlotData _navPlotData_6701 = new NavPlotData();
        public NavPlotData _navPlotData_2 = new NavPlotData();
        public NavPlotData _navPlotData_6701_multiFixes = new NavPlotData();

        public bool _isPointToPointAnalysis;
        public bool _isPedestrianAnalysis;
        public NavigationAnalysisData _navAnaData_6701_MultiFixes = new NavigationAnalysisData();

        public string _currentDir = string.Empty;
        /// <summary>
        /// Every path property above reads this value, so they track whichever log is currently
        /// set.
        /// </summary>
        public string _currentFile = string.Empty;
        /// <summary>
        /// Init restores this same text.
        /// </summary>
        public string _currentFile_version = "Version Unknown";
        /// <summary>
        /// The reference type and position are not reset by Init, so they survive it.
        /// </summary>
        public string _refLocType = "STATIC";
        public bool _isReset;
        public double _ref_lat;
        public double _ref_lon;
        public double _ref_alt;

        public NavMode _msg2ModePlot = new NavMode();

        public PlotClass()
        {
            _dataPlot_4 = new DataForPlotting();
        }     

        /// <summary>
        /// Reuses every container: analysis data is reinitialized and plot lists and series are
        /// cleared in place. The file fields go back to their defaults, so the path properties
        /// yield empty strings until _currentFile is set again.
        /// </summary>
        public void Init()
        {
            _navAnaData_69.initialize();
            _navAnaData_41.initialize();
            _navAnaData_6701.initialize();
            _navAnaData_6701_MultiFixes.initialize();

            _navPlotData_69.clearData();
            _navPlotData_41.clearData();
            _navPlotData_6701.clearData();
            _navPlotData_2.clearData();
            _navPlotData_6701_multiFixes.clearData();

            _dataPlot_69.Clear();
            _dataPlot_41.Clear();
            _dataPlot_6701.Clear();
            _dataPlot_4.Clear();
            _dataPlot_6716.Clear();

            _overlayPercentile3 = 95;

            _currentDir = string.Empty;
            _currentFile = string.Empty;
            _currentFile_version = "Version Unknown";

            _powerMeasurementData = new List<PowerUsageCsvFields>(); 
        }
    }
}
