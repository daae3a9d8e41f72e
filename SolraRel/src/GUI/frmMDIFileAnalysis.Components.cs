/*
 * Builds the file analysis window: a toolbar, a bottom status bar, a left panel of choices and
 * nested split containers holding the charts, the satellite stats grid and a web browser. It also
 * wires their events to handlers in the other parts of the class. InitializeComponent suspends
 * layout and begins chart and grid initialisation first, then configures everything, then ends
 * initialisation and resumes layout. Three static helpers create repeated radio buttons,
 * percentile boxes and colour buttons and add each one to its parent, while initChart sets up a
 * chart the caller already created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SolraRel.GUI
{
    /// <summary>
    /// Designer part of the file analysis window: the controls the other parts of the class use,
    /// their layout and their event wiring.
    /// </summary>
    public partial class frmMDIFileAnalysis
    {
        /// <summary>
        /// The location map's context menu is created with this container as its owner.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // Read state shared between the reader thread and the display code.
        private bool _isNavCDFOn = false;
        private bool _isOverlayCDFOn = false;
        private double _percent_Progress = 0;
        private int readDataThreadID;

        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton_chooseFile;
        private ToolStripButton toolStripButton_Refresh;
        private ToolStripButton toolStripButton_ClearGraph;
        private ToolStripButton toolStripButton_Map;
        private ToolStripButton toolStripButton_StreetView;
        private ToolStripButton toolStripButton_Track;
        private ToolStripMenuItem setRadiusToolStripMenuItem;
        private Panel panel_Status;
        private Label label_ProgressStatus;
        private ProgressBar progressBar1;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer5;
        private SplitContainer splitContainerMain;
        private Chart NavAccuracyVsTimeChart;
        private Chart PowerMeasurementChart;
        private Chart SVTracked1;
        private Chart SVTracked2;
        private DataGridView _SatelliteStatsDataGridView;
        private WebBrowser webBrowser1;
        private Label label_2DAccuracyInfo;
        private Label label_VersionString;
        private Label label_AvgCNOStats;
        private Label label_FilterTo;
        private Label label_NavPlotColor;
        private Label label_SVs;
        private RichTextBox richTextBox_CnoStats;
        private Button button_Refresh;
        private Button button_Refresh_SVCNO;
        private Button button_SV1;
        private GroupBox groupBox_DisplayMode;
        private GroupBox groupBox_Msg;
        private GroupBox groupBox_NavPlot;
        private GroupBox groupBox_NavCDF;
        private GroupBox groupBox_OverlayCDF;
        private RadioButton radioButton_Nav;
        private RadioButton radioButton_AvgCNO;
        private RadioButton radioButton_SVTraj;
        private RadioButton radioButton_SVTracked;
        private RadioButton radioButton_SVStats;
        private RadioButton radioButton_LocMap;
        private RadioButton radioButton_GoogleMap;
        private RadioButton radioButton_PowerMeasurement;
        private RadioButton radioButton_Msg41;
        private RadioButton radioButton_Msg69;
        private RadioButton radioButton_Msg67_1;
        private RadioButton radioButton_Msg2;
        private RadioButton radioButton_2DErr;
        private RadioButton radioButton_VerticalErr;
        private RadioButton radioButton_Heading;
        private RadioButton radioButton_VelocityErr;
        private RadioButton radioButton_HeadingError;
        private RadioButton radioButton_NavCDFON;
        private RadioButton radioButton_NavCDFOFF;
        private RadioButton radioButton_OverlayCDFOn;
        private RadioButton radioButton_OverlayCDFOff;
        private ComboBox comboBox_NavPlotColor;
        private ComboBox comboBox_NavCDF1;
        private ComboBox comboBox_NavCDF2;
        private ComboBox comboBox_NavCDF3;
        private ComboBox comboBox_OverlayCDF1;
        private ComboBox comboBox_OverlayCDF2;
        private ComboBox comboBox_OverlayCDF3;
        private TabPage tabPage_NavColor;
        private TabPage tabPage_cnoColor;
        private TabPage tabPage_Overlay;
        private TabPage tabPage_PowMeasure;
        private TabPage tabPage_SVColor;
        private TableLayoutPanel tableLayoutPanel_Msgs;
        private TableLayoutPanel tableLayoutPanel_NumSVs;
        private TableLayoutPanel tableLayoutPanel_CNO;
        private FlowLayoutPanel flowLayoutPanel_SVColor;
        private ListBox listBox_OverlayType;
        private ListBox listBox_PowerMeasure;
        private ColorDialog colorDialog1;

        /// <summary>
        /// splitContainer3 is added to the form before the status panel and toolbar, so as the
        /// Fill-docked control it gets only the space those two leave. The multi-fix combo boxes
        /// each hold the strings "0" to "15", which is 16 items. The nav plot radio buttons are
        /// given no handler, so changing them triggers no code directly.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton_chooseFile = new ToolStripButton();
            this.toolStripButton_Refresh = new ToolStripButton();
            this.toolStripButton_ClearGraph = new ToolStripButton();
            this.toolStripButton_Map = new ToolStripButton();
            this.toolStripButton_StreetView = new ToolStripButton();
            this.toolStripButton_Track = new ToolStripButton();
            this.toolStripLabel_FilePath = new ToolStripLabel();
            this.contextMenuStrip_LocationMapRightClick = new ContextMenuStrip(this.components);
            this.setRadiusToolStripMenuItem = new ToolStripMenuItem();
            this.panel_Status = new Panel();
            this.label_ProgressStatus = new Label();
            this.progressBar1 = new ProgressBar();
            this.splitContainer3 = new SplitContainer();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.splitContainer4 = new SplitContainer();
            this.splitContainer5 = new SplitContainer();
            this.splitContainerMain = new SplitContainer();
            this.NavAccuracyVsTimeChart = new Chart();
            this.OverlayChart = new Chart();
            this.PowerMeasurementChart = new Chart();
            this.SVTracked1 = new Chart();
            this.SVTracked2 = new Chart();
            this._SatelliteStatsDataGridView = new DataGridView();
            this.webBrowser1 = new WebBrowser();
            this.label_2DAccuracyInfo = new Label();
            this.label_VersionString = new Label();
            this.label_AvgCNOStats = new Label();
            this.label_FilterTo = new Label();
            this.label_NavPlotColor = new Label();
            this.label_SVs = new Label();
            this.richTextBox_CnoStats = new RichTextBox();
            this.button_Refresh = new Button();
            this.button_Refresh_SVCNO = new Button();
            this.groupBox_DisplayMode = new GroupBox();
            this.groupBox_Msg = new GroupBox();
            this.groupBox_NavPlot = new GroupBox();
            this.groupBox_NavCDF = new GroupBox();
            this.groupBox_OverlayCDF = new GroupBox();
            this.checkBox_PlotWithSeqNum = new CheckBox();
            this.checkBox_ApplyFilter = new CheckBox();
            this.comboBox_filterFrom = new ComboBox();
            this.comboBox_filterTo = new ComboBox();
            this.comboBox_NavPlotColor = new ComboBox();
            this.tabControl1 = new TabControl();
            this.tabPage_NavColor = new TabPage();
            this.tabPage_cnoColor = new TabPage();
            this.tabPage_Overlay = new TabPage();
            this.tabPage_PowMeasure = new TabPage();
            this.tabPage_SVColor = new TabPage();
            this.tableLayoutPanel_Msgs = new TableLayoutPanel();
            this.tableLayoutPanel_NumSVs = new TableLayoutPanel();
            this.tableLayoutPanel_CNO = new TableLayoutPanel();
            this.flowLayoutPanel_SVColor = new FlowLayoutPanel();
            this.listBox_OverlayType = new ListBox();
            this.listBox_SVs = new ListBox();
            this.listBox_PowerMeasure = new ListBox();
            this.colorDialog1 = new ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.NavAccuracyVsTimeChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverlayChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PowerMeasurementChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SVTracked1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SVTracked2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._SatelliteStatsDataGridView)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton_chooseFile,
                this.toolStripButton_Refresh,
                this.toolStripButton_ClearGraph,
                new ToolStripSeparator(),
                this.toolStripButton_Map,
                this.toolStripButton_StreetView,
                this.toolStripButton_Track,
                new ToolStripSeparator(),
                this.toolStripLabel_FilePath});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            this.toolStripButton_chooseFile.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton_chooseFile.Name = "toolStripButton_chooseFile";
            this.toolStripButton_chooseFile.Text = "Choose File";
            this.toolStripButton_chooseFile.Click += new EventHandler(this.toolStripButton_chooseFile_Click);
            this.toolStripButton_Refresh.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Refresh.Name = "toolStripButton_Refresh";
            this.toolStripButton_Refresh.Text = "Refresh";
            this.toolStripButton_Refresh.Click += new EventHandler(this.toolStripButton_Refresh_Click);
            this.toolStripButton_ClearGraph.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ClearGraph.Name = "toolStripButton_ClearGraph";
            this.toolStripButton_ClearGraph.Text = "Clear Graph";
            this.toolStripButton_ClearGraph.Click += new EventHandler(this.toolStripButton_ClearGraph_Click);
            this.toolStripButton_Map.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Map.Name = "toolStripButton_Map";
            this.toolStripButton_Map.Text = "Map";
            this.toolStripButton_Map.Click += new EventHandler(this.toolStripButton_Map_Click);
            this.toolStripButton_StreetView.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton_StreetView.Name = "toolStripButton_StreetView";
            this.toolStripButton_StreetView.Text = "Street View";
            this.toolStripButton_StreetView.Click += new EventHandler(this.toolStripButton_StreetView_Click);
            this.toolStripButton_Track.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Track.Name = "toolStripButton_Track";
            this.toolStripButton_Track.Text = "Track";
            this.toolStripButton_Track.Click += new EventHandler(this.toolStripButton_Track_Click);
            this.toolStripLabel_FilePath.Name = "toolStripLabel_FilePath";
            this.toolStripLabel_FilePath.Text = "No file";
            // 
            // contextMenuStrip_LocationMapRightClick
            // 
            this.contextMenuStrip_LocationMapRightClick.Items.AddRange(new ToolStripItem[] { this.setRadiusToolStripMenuItem });
            this.contextMenuStrip_LocationMapRightClick.Name = "contextMenuStrip_LocationMapRightClick";
            this.setRadiusToolStripMenuItem.Name = "setRadiusToolStripMenuItem";
            this.setRadiusToolStripMenuItem.Text = "Set Radius";
            this.setRadiusToolStripMenuItem.Click += new EventHandler(this.setRadiusToolStripMenuItem_Click);
            // 
            // panel_Status
            // 
            this.panel_Status.Controls.Add(this.label_ProgressStatus);
            this.panel_Status.Controls.Add(this.progressBar1);
            this.panel_Status.Dock = DockStyle.Bottom;
            this.panel_Status.Name = "panel_Status";
            this.panel_Status.Size = new Size(1200, 24);
            this.label_ProgressStatus.Dock = DockStyle.Fill;
            this.label_ProgressStatus.Name = "label_ProgressStatus";
            this.label_ProgressStatus.TextAlign = ContentAlignment.MiddleLeft;
            this.progressBar1.Dock = DockStyle.Right;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(250, 24);
            // 
            // splitContainer3: the choices on the left, the plots on the right
            // 
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.FixedPanel = FixedPanel.Panel1;
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Size = new Size(1200, 751);
            this.splitContainer3.SplitterDistance = 320;
            this.splitContainer3.Panel1.AutoScroll = true;
            this.splitContainer3.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer3.Panel1.Controls.Add(this.button_Refresh);
            this.splitContainer3.Panel1.Controls.Add(this.comboBox_filterTo);
            this.splitContainer3.Panel1.Controls.Add(this.label_FilterTo);
            this.splitContainer3.Panel1.Controls.Add(this.comboBox_filterFrom);
            this.splitContainer3.Panel1.Controls.Add(this.checkBox_ApplyFilter);
            this.splitContainer3.Panel1.Controls.Add(this.checkBox_PlotWithSeqNum);
            this.splitContainer3.Panel1.Controls.Add(this.groupBox_Msg);
            this.splitContainer3.Panel1.Controls.Add(this.groupBox_DisplayMode);
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer1);
            // 
            // groupBox_DisplayMode
            // 
            this.groupBox_DisplayMode.Location = new Point(5, 3);
            this.groupBox_DisplayMode.Name = "groupBox_DisplayMode";
            this.groupBox_DisplayMode.Size = new Size(305, 100);
            this.groupBox_DisplayMode.Text = "Display";
            this.radioButton_Nav = newRadioButton(this.groupBox_DisplayMode, "radioButton_Nav", "Nav Accuracy", 8, 18, this.radioButton_Nav_CheckedChanged);
            this.radioButton_AvgCNO = newRadioButton(this.groupBox_DisplayMode, "radioButton_AvgCNO", "Avg C/N0", 8, 38, this.radioButton_AvgCNO_CheckedChanged);
            this.radioButton_SVTraj = newRadioButton(this.groupBox_DisplayMode, "radioButton_SVTraj", "SV Trajectory", 8, 58, this.radioButton_SVTraj_CheckedChanged);
            this.radioButton_SVTracked = newRadioButton(this.groupBox_DisplayMode, "radioButton_SVTracked", "SVs Tracked", 8, 78, this.radioButton_SVTracked_CheckedChanged);
            this.radioButton_SVStats = newRadioButton(this.groupBox_DisplayMode, "radioButton_SVStats", "SV Stats", 155, 18, this.radioButton_SVStats_CheckedChanged);
            this.radioButton_LocMap = newRadioButton(this.groupBox_DisplayMode, "radioButton_LocMap", "Location Map", 155, 38, this.radioButton_LocMap_CheckedChanged);
            this.radioButton_GoogleMap = newRadioButton(this.groupBox_DisplayMode, "radioButton_GoogleMap", "Google Map", 155, 58, this.radioButton_GoogleMap_CheckedChanged);
            this.radioButton_PowerMeasurement = newRadioButton(this.groupBox_DisplayMode, "radioButton_PowerMeasurement", "Power Usage", 155, 78, this.radioButton_PowerMeasurement_CheckedChanged);
            // 
            // groupBox_Msg
            // 
            this.groupBox_Msg.Location = new Point(5, 106);
            this.groupBox_Msg.Name = "groupBox_Msg";
            this.groupBox_Msg.Size = new Size(305, 60);
            this.groupBox_Msg.Text = "Message";
            this.radioButton_Msg41 = newRadioButton(this.groupBox_Msg, "radioButton_Msg41", "MID 41", 8, 18, this.radioButton_Msg4_CheckedChanged);
            this.radioButton_Msg69 = newRadioButton(this.groupBox_Msg, "radioButton_Msg69", "MID 69,1", 155, 18, this.radioButton_Msg69_CheckedChanged);
            this.radioButton_Msg67_1 = newRadioButton(this.groupBox_Msg, "radioButton_Msg67_1", "MID 67,1", 8, 38, this.radioButton_Msg67_CheckedChanged);
            this.radioButton_Msg2 = newRadioButton(this.groupBox_Msg, "radioButton_Msg2", "MID 2", 155, 38, this.radioButton_Msg2_CheckedChanged);
            // 
            // checkBox_PlotWithSeqNum, multi-fix filter, Replot
            // 
            this.checkBox_PlotWithSeqNum.AutoSize = true;
            this.checkBox_PlotWithSeqNum.Location = new Point(10, 170);
            this.checkBox_PlotWithSeqNum.Name = "checkBox_PlotWithSeqNum";
            this.checkBox_PlotWithSeqNum.Text = "Plot by sequence number";
            this.checkBox_PlotWithSeqNum.CheckedChanged += new EventHandler(this.checkBox_PlotWithSeqNum_CheckedChanged);
            this.checkBox_ApplyFilter.AutoSize = true;
            this.checkBox_ApplyFilter.Location = new Point(10, 195);
            this.checkBox_ApplyFilter.Name = "checkBox_ApplyFilter";
            this.checkBox_ApplyFilter.Text = "Multi-fix from";
            this.comboBox_filterFrom.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_filterFrom.Location = new Point(120, 193);
            this.comboBox_filterFrom.Name = "comboBox_filterFrom";
            this.comboBox_filterFrom.Size = new Size(50, 21);
            this.label_FilterTo.AutoSize = true;
            this.label_FilterTo.Location = new Point(176, 197);
            this.label_FilterTo.Name = "label_FilterTo";
            this.label_FilterTo.Text = "to";
            this.comboBox_filterTo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_filterTo.Location = new Point(196, 193);
            this.comboBox_filterTo.Name = "comboBox_filterTo";
            this.comboBox_filterTo.Size = new Size(50, 21);
            for (int seq = 0; seq <= 15; seq++)
            {
                this.comboBox_filterFrom.Items.Add(seq.ToString());
                this.comboBox_filterTo.Items.Add(seq.ToString());
            }
            this.button_Refresh.Location = new Point(10, 220);
            this.button_Refresh.Name = "button_Refresh";
            this.button_Refresh.Size = new Size(75, 23);
            this.button_Refresh.Text = "Replot";
            this.button_Refresh.UseVisualStyleBackColor = true;
            this.button_Refresh.Click += new EventHandler(this.button_Refresh_Click);
            // 
            // tabControl1: index 0 nav colours, 1 C/N0 colours, 2 overlay and SV list, 3 power, 4 SV colours
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage_NavColor);
            this.tabControl1.Controls.Add(this.tabPage_cnoColor);
            this.tabControl1.Controls.Add(this.tabPage_Overlay);
            this.tabControl1.Controls.Add(this.tabPage_PowMeasure);
            this.tabControl1.Controls.Add(this.tabPage_SVColor);
            this.tabControl1.Location = new Point(5, 250);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(310, 495);
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage_NavColor
            // 
            this.tabPage_NavColor.Name = "tabPage_NavColor";
            this.tabPage_NavColor.Text = "Nav";
            this.tabPage_NavColor.UseVisualStyleBackColor = true;
            this.tabPage_NavColor.Controls.Add(this.groupBox_NavPlot);
            this.tabPage_NavColor.Controls.Add(this.groupBox_NavCDF);
            this.tabPage_NavColor.Controls.Add(this.label_NavPlotColor);
            this.tabPage_NavColor.Controls.Add(this.comboBox_NavPlotColor);
            this.tabPage_NavColor.Controls.Add(this.tableLayoutPanel_Msgs);
            this.tabPage_NavColor.Controls.Add(this.tableLayoutPanel_NumSVs);
            this.groupBox_NavPlot.Location = new Point(3, 3);
            this.groupBox_NavPlot.Name = "groupBox_NavPlot";
            this.groupBox_NavPlot.Size = new Size(292, 80);
            this.groupBox_NavPlot.Text = "Nav Plot";
            this.radioButton_2DErr = newRadioButton(this.groupBox_NavPlot, "radioButton_2DErr", "Horizontal Error", 8, 16, null);
            this.radioButton_2DErr.Checked = true;
            this.radioButton_VerticalErr = newRadioButton(this.groupBox_NavPlot, "radioButton_VerticalErr", "Vertical Error", 8, 36, null);
            this.radioButton_Heading = newRadioButton(this.groupBox_NavPlot, "radioButton_Heading", "Heading", 8, 56, null);
            this.radioButton_VelocityErr = newRadioButton(this.groupBox_NavPlot, "radioButton_VelocityErr", "Velocity Error", 150, 16, null);
            this.radioButton_HeadingError = newRadioButton(this.groupBox_NavPlot, "radioButton_HeadingError", "Heading Error", 150, 36, null);
            this.groupBox_NavCDF.Location = new Point(3, 86);
            this.groupBox_NavCDF.Name = "groupBox_NavCDF";
            this.groupBox_NavCDF.Size = new Size(292, 70);
            this.groupBox_NavCDF.Text = "Nav CDF (percentiles)";
            this.radioButton_NavCDFON = newRadioButton(this.groupBox_NavCDF, "radioButton_NavCDFON", "On", 8, 18, this.radioButton_CDFON_CheckedChanged);
            this.radioButton_NavCDFOFF = newRadioButton(this.groupBox_NavCDF, "radioButton_NavCDFOFF", "Off", 8, 40, this.radioButton_CDFOFF_CheckedChanged);
            this.comboBox_NavCDF1 = newPercentileComboBox(this.groupBox_NavCDF, "comboBox_NavCDF1", 80);
            this.comboBox_NavCDF2 = newPercentileComboBox(this.groupBox_NavCDF, "comboBox_NavCDF2", 150);
            this.comboBox_NavCDF3 = newPercentileComboBox(this.groupBox_NavCDF, "comboBox_NavCDF3", 220);
            this.label_NavPlotColor.AutoSize = true;
            this.label_NavPlotColor.Location = new Point(6, 165);
            this.label_NavPlotColor.Name = "label_NavPlotColor";
            this.label_NavPlotColor.Text = "Colour by";
            this.comboBox_NavPlotColor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_NavPlotColor.Items.AddRange(new object[] { "Message Type", "Num of SVs in Fix" });
            this.comboBox_NavPlotColor.Location = new Point(70, 161);
            this.comboBox_NavPlotColor.Name = "comboBox_NavPlotColor";
            this.comboBox_NavPlotColor.Size = new Size(150, 21);
            this.comboBox_NavPlotColor.SelectedIndexChanged += new EventHandler(this.comboBox_NavPlotColor_SelectedIndexChanged);
            // 
            // tableLayoutPanel_Msgs and tableLayoutPanel_NumSVs share one place; only one is shown
            // 
            this.tableLayoutPanel_Msgs.ColumnCount = 2;
            this.tableLayoutPanel_Msgs.Location = new Point(3, 190);
            this.tableLayoutPanel_Msgs.Name = "tableLayoutPanel_Msgs";
            this.tableLayoutPanel_Msgs.Size = new Size(292, 70);
            this.button_msg2 = newColorButton(this.tableLayoutPanel_Msgs, "button_msg2", "SSB(002)", this.button_msg2_Click);
            this.button_msg41 = newColorButton(this.tableLayoutPanel_Msgs, "button_msg41", "SSB(041)", this.button_msg41_Click);
            this.button_msg67 = newColorButton(this.tableLayoutPanel_Msgs, "button_msg67", "OSP(067)", this.button_msg67_Click);
            this.button_msg69 = newColorButton(this.tableLayoutPanel_Msgs, "button_msg69", "OSP(069)", this.button_msg69_Click);
            this.tableLayoutPanel_NumSVs.ColumnCount = 2;
            this.tableLayoutPanel_NumSVs.Location = new Point(3, 190);
            this.tableLayoutPanel_NumSVs.Name = "tableLayoutPanel_NumSVs";
            this.tableLayoutPanel_NumSVs.Size = new Size(292, 230);
            this.btn1 = newColorButton(this.tableLayoutPanel_NumSVs, "btn1", "0 SV", this.btn1_Click);
            this.btn2 = newColorButton(this.tableLayoutPanel_NumSVs, "btn2", "1 SV", this.btn2_Click);
            this.btn3 = newColorButton(this.tableLayoutPanel_NumSVs, "btn3", "2 SVs", this.btn3_Click);
            this.btn4 = newColorButton(this.tableLayoutPanel_NumSVs, "btn4", "3 SVs", this.btn4_Click);
            this.btn5 = newColorButton(this.tableLayoutPanel_NumSVs, "btn5", "4 SVs", this.btn5_Click);
            this.btn6 = newColorButton(this.tableLayoutPanel_NumSVs, "btn6", "5 SVs", this.btn6_Click);
            this.btn7 = newColorButton(this.tableLayoutPanel_NumSVs, "btn7", "6 SVs", this.btn7_Click);
            this.btn8 = newColorButton(this.tableLayoutPanel_NumSVs, "btn8", "7 SVs", this.btn8_Click);
            this.btn9 = newColorButton(this.tableLayoutPanel_NumSVs, "btn9", "8 SVs", this.btn9_Click);
            this.btn10 = newColorButton(this.tableLayoutPanel_NumSVs, "btn10", "9 SVs", this.btn10_Click);
            this.btn11 = newColorButton(this.tableLayoutPanel_NumSVs, "btn11", "10 SVs", this.btn11_Click);
            this.btn12 = newColorButton(this.tableLayoutPanel_NumSVs, "btn12", "11 SVs", this.btn12_Click);
            this.btn13 = newColorButton(this.tableLayoutPanel_NumSVs, "btn13", "12 SVs", this.btn13_Click);
            this.btn14 = newColorButton(this.tableLayoutPanel_NumSVs, "btn14", ">= 13 SVs", this.btn14_Click);
            // 
            // tabPage_cnoColor
            // 
            this.tabPage_cnoColor.Name = "tabPage_cnoColor";
            this.tabPage_cnoColor.Text = "C/N0";
            this.tabPage_cnoColor.UseVisualStyleBackColor = true;
            this.tabPage_cnoColor.Controls.Add(this.tableLayoutPanel_CNO);
            this.tabPage_cnoColor.Controls.Add(this.label_AvgCNOStats);
            this.tabPage_cnoColor.Controls.Add(this.button_Refresh_SVCNO);
            this.tabPage_cnoColor.Controls.Add(this.richTextBox_CnoStats);
            this.tableLayoutPanel_CNO.ColumnCount = 3;
            this.tableLayoutPanel_CNO.Location = new Point(3, 3);
            this.tableLayoutPanel_CNO.Name = "tableLayoutPanel_CNO";
            this.tableLayoutPanel_CNO.Size = new Size(292, 250);
            this.button_0To0 = newColorButton(this.tableLayoutPanel_CNO, "button_0To0", "0", this.button_0To0_Click);
            this.button_0To8 = newColorButton(this.tableLayoutPanel_CNO, "button_0To8", "0-8", this.button_0To8_Click);
            this.button_8To10 = newColorButton(this.tableLayoutPanel_CNO, "button_8To10", "8-10", this.button_8To10_Click);
            this.button_10To12 = newColorButton(this.tableLayoutPanel_CNO, "button_10To12", "10-12", this.button_10To12_Click);
            this.button_12To14 = newColorButton(this.tableLayoutPanel_CNO, "button_12To14", "12-14", this.button_12To14_Click);
            this.button_14To16 = newColorButton(this.tableLayoutPanel_CNO, "button_14To16", "14-16", this.button_14To16_Click);
            this.button_16To18 = newColorButton(this.tableLayoutPanel_CNO, "button_16To18", "16-18", this.button_16To18_Click);
            this.button_18To20 = newColorButton(this.tableLayoutPanel_CNO, "button_18To20", "18-20", this.button_18To20_Click);
            this.button_20To22 = newColorButton(this.tableLayoutPanel_CNO, "button_20To22", "20-22", this.button_20To22_Click);
            this.button_22To24 = newColorButton(this.tableLayoutPanel_CNO, "button_22To24", "22-24", this.button_22To24_Click);
            this.button_24To26 = newColorButton(this.tableLayoutPanel_CNO, "button_24To26", "24-26", this.button_24To26_Click);
            this.button_26To28 = newColorButton(this.tableLayoutPanel_CNO, "button_26To28", "26-28", this.button_26To28_Click);
            this.button_28To30 = newColorButton(this.tableLayoutPanel_CNO, "button_28To30", "28-30", this.button_28To30_Click);
            this.button_30To32 = newColorButton(this.tableLayoutPanel_CNO, "button_30To32", "30-32", this.button_30To32_Click);
            this.button_32To34 = newColorButton(this.tableLayoutPanel_CNO, "button_32To34", "32-34", this.button_32To34_Click);
            this.button_34To36 = newColorButton(this.tableLayoutPanel_CNO, "button_34To36", "34-36", this.button_34To36_Click);
            this.button_36To38 = newColorButton(this.tableLayoutPanel_CNO, "button_36To38", "36-38", this.button_36To38_Click);
            this.button_38To40 = newColorButton(this.tableLayoutPanel_CNO, "button_38To40", "38-40", this.button_38To40_Click);
            this.button_40To42 = newColorButton(this.tableLayoutPanel_CNO, "button_40To42", "40-42", this.button_40To42_Click);
            this.button_42To44 = newColorButton(this.tableLayoutPanel_CNO, "button_42To44", "42-44", this.button_42To44_Click);
            this.button_44To46 = newColorButton(this.tableLayoutPanel_CNO, "button_44To46", "44-46", this.button_44To46_Click);
            this.button_46To48 = newColorButton(this.tableLayoutPanel_CNO, "button_46To48", "46-48", this.button_46To48_Click);
            this.button_48To50 = newColorButton(this.tableLayoutPanel_CNO, "button_48To50", "48-50", this.button_48To50_Click);
            this.button_50To = newColorButton(this.tableLayoutPanel_CNO, "button_50To", "> 50", this.button_50To_Click);
            this.label_AvgCNOStats.AutoSize = true;
            this.label_AvgCNOStats.Location = new Point(6, 262);
            this.label_AvgCNOStats.Name = "label_AvgCNOStats";
            this.label_AvgCNOStats.Text = "SV C/N0 Stats";
            this.label_AvgCNOStats.Visible = false;
            this.button_Refresh_SVCNO.Location = new Point(200, 257);
            this.button_Refresh_SVCNO.Name = "button_Refresh_SVCNO";
            this.button_Refresh_SVCNO.Size = new Size(75, 23);
            this.button_Refresh_SVCNO.Text = "Refresh";
            this.button_Refresh_SVCNO.UseVisualStyleBackColor = true;
            this.button_Refresh_SVCNO.Visible = false;
            this.button_Refresh_SVCNO.Click += new EventHandler(this.button_Refresh_SVCNO_Click);
            this.richTextBox_CnoStats.Location = new Point(3, 285);
            this.richTextBox_CnoStats.Name = "richTextBox_CnoStats";
            this.richTextBox_CnoStats.ReadOnly = true;
            this.richTextBox_CnoStats.Size = new Size(292, 175);
            this.richTextBox_CnoStats.Visible = false;
            // 
            // tabPage_Overlay: overlay type, overlay CDF and the SV list
            // 
            this.tabPage_Overlay.Name = "tabPage_Overlay";
            this.tabPage_Overlay.Text = "Overlay";
            this.tabPage_Overlay.UseVisualStyleBackColor = true;
            this.tabPage_Overlay.Controls.Add(this.listBox_OverlayType);
            this.tabPage_Overlay.Controls.Add(this.groupBox_OverlayCDF);
            this.tabPage_Overlay.Controls.Add(this.label_SVs);
            this.tabPage_Overlay.Controls.Add(this.listBox_SVs);
            this.listBox_OverlayType.Items.AddRange(new object[] { "TTFF", "SV in Fix", "SV in Fix and SV in Track", "Nav Mode", "SV CNO" });
            this.listBox_OverlayType.Location = new Point(3, 3);
            this.listBox_OverlayType.Name = "listBox_OverlayType";
            this.listBox_OverlayType.Size = new Size(292, 70);
            this.listBox_OverlayType.SelectedIndexChanged += new EventHandler(this.listBox_OverlayType_SelectedIndexChanged);
            this.groupBox_OverlayCDF.Location = new Point(3, 78);
            this.groupBox_OverlayCDF.Name = "groupBox_OverlayCDF";
            this.groupBox_OverlayCDF.Size = new Size(292, 70);
            this.groupBox_OverlayCDF.Text = "Overlay CDF (percentiles)";
            this.radioButton_OverlayCDFOn = newRadioButton(this.groupBox_OverlayCDF, "radioButton_OverlayCDFOn", "On", 8, 18, this.radioButton_OverlayCDFOn_CheckedChanged);
            this.radioButton_OverlayCDFOff = newRadioButton(this.groupBox_OverlayCDF, "radioButton_OverlayCDFOff", "Off", 8, 40, this.radioButton_OverlayCDFOff_CheckedChanged);
            this.comboBox_OverlayCDF1 = newPercentileComboBox(this.groupBox_OverlayCDF, "comboBox_OverlayCDF1", 80);
            this.comboBox_OverlayCDF2 = newPercentileComboBox(this.groupBox_OverlayCDF, "comboBox_OverlayCDF2", 150);
            this.comboBox_OverlayCDF3 = newPercentileComboBox(this.groupBox_OverlayCDF, "comboBox_OverlayCDF3", 220);
            this.label_SVs.AutoSize = true;
            this.label_SVs.Location = new Point(6, 155);
            this.label_SVs.Name = "label_SVs";
            this.label_SVs.Text = "SVs (SV CNO overlay)";
            this.listBox_SVs.Location = new Point(3, 172);
            this.listBox_SVs.Name = "listBox_SVs";
            this.listBox_SVs.SelectionMode = SelectionMode.MultiSimple;
            this.listBox_SVs.Size = new Size(292, 290);
            this.listBox_SVs.MouseClick += new MouseEventHandler(this.listBox_SVs_MouseClick);
            // 
            // tabPage_PowMeasure
            // 
            this.tabPage_PowMeasure.Name = "tabPage_PowMeasure";
            this.tabPage_PowMeasure.Text = "Power";
            this.tabPage_PowMeasure.UseVisualStyleBackColor = true;
            this.tabPage_PowMeasure.Controls.Add(this.listBox_PowerMeasure);
            this.listBox_PowerMeasure.Dock = DockStyle.Fill;
            this.listBox_PowerMeasure.Name = "listBox_PowerMeasure";
            this.listBox_PowerMeasure.SelectionMode = SelectionMode.MultiSimple;
            // 
            // tabPage_SVColor: one colour button per GPS, GLONASS and SBAS satellite
            // 
            this.tabPage_SVColor.Name = "tabPage_SVColor";
            this.tabPage_SVColor.Text = "SV Colour";
            this.tabPage_SVColor.UseVisualStyleBackColor = true;
            this.tabPage_SVColor.Controls.Add(this.flowLayoutPanel_SVColor);
            this.flowLayoutPanel_SVColor.AutoScroll = true;
            this.flowLayoutPanel_SVColor.Dock = DockStyle.Fill;
            this.flowLayoutPanel_SVColor.Name = "flowLayoutPanel_SVColor";
            this.button_SV1 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV1", "SV1", this.button_SV1_Click);
            this.button_SV2 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV2", "SV2", this.button_SV2_Click);
            this.button_SV3 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV3", "SV3", this.button_SV3_Click);
            this.button_SV4 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV4", "SV4", this.button_SV4_Click);
            this.button_SV5 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV5", "SV5", this.button_SV5_Click);
            this.button_SV6 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV6", "SV6", this.button_SV6_Click);
            this.button_SV7 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV7", "SV7", this.button_SV7_Click);
            this.button_SV8 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV8", "SV8", this.button_SV8_Click);
            this.button_SV9 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV9", "SV9", this.button_SV9_Click);
            this.button_SV10 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV10", "SV10", this.button_SV10_Click);
            this.button_SV11 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV11", "SV11", this.button_SV11_Click);
            this.button_SV12 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV12", "SV12", this.button_SV12_Click);
            this.button_SV13 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV13", "SV13", this.button_SV13_Click);
            this.button_SV14 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV14", "SV14", this.button_SV14_Click);
            this.button_SV15 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV15", "SV15", this.button_SV15_Click);
            this.button_SV16 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV16", "SV16", this.button_SV16_Click);
            this.button_SV17 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV17", "SV17", this.button_SV17_Click);
            this.button_SV18 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV18", "SV18", this.button_SV18_Click);
            this.button_SV19 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV19", "SV19", this.button_SV19_Click);
            this.button_SV20 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV20", "SV20", this.button_SV20_Click);
            this.button_SV21 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV21", "SV21", this.button_SV21_Click);
            this.button_SV22 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV22", "SV22", this.button_SV22_Click);
            this.button_SV23 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV23", "SV23", this.button_SV23_Click);
            this.button_SV24 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV24", "SV24", this.button_SV24_Click);
            this.button_SV25 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV25", "SV25", this.button_SV25_Click);
            this.button_SV26 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV26", "SV26", this.button_SV26_Click);
            this.button_SV27 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV27", "SV27", this.button_SV27_Click);
            this.button_SV28 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV28", "SV28", this.button_SV28_Click);
            this.button_SV29 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV29", "SV29", this.button_SV29_Click);
            this.button_SV30 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV30", "SV30", this.button_SV30_Click);
            this.button_SV31 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV31", "SV31", this.button_SV31_Click);
            this.button_SV32 = newColorButton(this.flowLayoutPanel_SVColor, "button_SV32", "SV32", this.button_SV32_Click);
            this.button_GLO1 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO1", "GLO1", this.button_GLO1_Click);
            this.button_GLO2 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO2", "GLO2", this.button_GLO2_Click);
            this.button_GLO3 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO3", "GLO3", this.button_GLO3_Click);
            this.button_GLO4 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO4", "GLO4", this.button_GLO4_Click);
            this.button_GLO5 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO5", "GLO5", this.button_GLO5_Click);
            this.button_GLO6 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO6", "GLO6", this.button_GLO6_Click);
            this.button_GLO7 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO7", "GLO7", this.button_GLO7_Click);
            this.button_GLO8 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO8", "GLO8", this.button_GLO8_Click);
            this.button_GLO9 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO9", "GLO9", this.button_GLO9_Click);
            this.button_GLO10 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO10", "GLO10", this.button_GLO10_Click);
            this.button_GLO11 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO11", "GLO11", this.button_GLO11_Click);
            this.button_GLO12 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO12", "GLO12", this.button_GLO12_Click);
            this.button_GLO13 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO13", "GLO13", this.button_GLO13_Click);
            this.button_GLO14 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO14", "GLO14", this.button_GLO14_Click);
            this.button_GLO15 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO15", "GLO15", this.button_GLO15_Click);
            this.button_GLO16 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO16", "GLO16", this.button_GLO16_Click);
            this.button_GLO17 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO17", "GLO17", this.button_GLO17_Click);
            this.button_GLO18 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO18", "GLO18", this.button_GLO18_Click);
            this.button_GLO19 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO19", "GLO19", this.button_GLO19_Click);
            this.button_GLO20 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO20", "GLO20", this.button_GLO20_Click);
            this.button_GLO21 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO21", "GLO21", this.button_GLO21_Click);
            this.button_GLO22 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO22", "GLO22", this.button_GLO22_Click);
            this.button_GLO23 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO23", "GLO23", this.button_GLO23_Click);
            this.button_GLO24 = newColorButton(this.flowLayoutPanel_SVColor, "button_GLO24", "GLO24", this.button_GLO24_Click);
            this.button_SBAS122 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS122", "SBAS122", this.button_SBAS122_Click);
            this.button_SBAS123 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS123", "SBAS123", this.button_SBAS123_Click);
            this.button_SBAS124 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS124", "SBAS124", this.button_SBAS124_Click);
            this.button_SBAS125 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS125", "SBAS125", this.button_SBAS125_Click);
            this.button_SBAS126 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS126", "SBAS126", this.button_SBAS126_Click);
            this.button_SBAS127 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS127", "SBAS127", this.button_SBAS127_Click);
            this.button_SBAS128 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS128", "SBAS128", this.button_SBAS128_Click);
            this.button_SBAS129 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS129", "SBAS129", this.button_SBAS129_Click);
            this.button_SBAS130 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS130", "SBAS130", this.button_SBAS130_Click);
            this.button_SBAS131 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS131", "SBAS131", this.button_SBAS131_Click);
            this.button_SBAS132 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS132", "SBAS132", this.button_SBAS132_Click);
            this.button_SBAS133 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS133", "SBAS133", this.button_SBAS133_Click);
            this.button_SBAS134 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS134", "SBAS134", this.button_SBAS134_Click);
            this.button_SBAS135 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS135", "SBAS135", this.button_SBAS135_Click);
            this.button_SBAS136 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS136", "SBAS136", this.button_SBAS136_Click);
            this.button_SBAS137 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS137", "SBAS137", this.button_SBAS137_Click);
            this.button_SBAS138 = newColorButton(this.flowLayoutPanel_SVColor, "button_SBAS138", "SBAS138", this.button_SBAS138_Click);
            // 
            // splitContainer1: version text above, the display surface below (its Panel2 paints
            // the C/N0 sky plot when every view control is hidden)
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.SplitterDistance = 36;
            this.splitContainer1.Panel1.Controls.Add(this.label_VersionString);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer1.Panel2.Controls.Add(this.PowerMeasurementChart);
            this.splitContainer1.Panel2.Controls.Add(this._SatelliteStatsDataGridView);
            this.splitContainer1.Panel2.Paint += new PaintEventHandler(this.SplitContainer1Panel2_Paint);
            this.label_VersionString.Dock = DockStyle.Fill;
            this.label_VersionString.Name = "label_VersionString";
            this.label_VersionString.Text = "SW Version";
            // 
            // splitContainer5: nav and overlay charts on the left, their statistics on the right
            // 
            this.splitContainer5.Dock = DockStyle.Fill;
            this.splitContainer5.FixedPanel = FixedPanel.Panel2;
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Size = new Size(876, 600);
            this.splitContainer5.SplitterDistance = 650;
            this.splitContainer5.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer5.Panel2.Controls.Add(this.label_2DAccuracyInfo);
            this.label_2DAccuracyInfo.Dock = DockStyle.Fill;
            this.label_2DAccuracyInfo.Name = "label_2DAccuracyInfo";
            // 
            // splitContainer2: Panel1 holds the charts and is the drawing surface of the SV
            // trajectory and location map views
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel2Collapsed = true;
            this.splitContainer2.Panel1.Controls.Add(this.splitContainerMain);
            this.splitContainer2.Panel1.Paint += new PaintEventHandler(this.Splitcontainer2Panel1_Paint);
            this.splitContainer2.Panel1.MouseClick += new MouseEventHandler(this.SplitContainer2Panel1_MouseClick);
            // 
            // splitContainerMain: nav accuracy chart above, overlay chart below
            // 
            this.splitContainerMain.Dock = DockStyle.Fill;
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = Orientation.Horizontal;
            this.splitContainerMain.Size = new Size(650, 600);
            this.splitContainerMain.SplitterDistance = 300;
            this.splitContainerMain.Panel1.Controls.Add(this.NavAccuracyVsTimeChart);
            this.splitContainerMain.Panel2.Controls.Add(this.OverlayChart);
            initChart(this.NavAccuracyVsTimeChart, "NavAccuracyVsTimeChart", "ChartArea1", "Nav Accuracy Vs Time", SeriesChartType.Line, "Series1", "overlay");
            initChart(this.OverlayChart, "OverlayChart", "ChartArea1", "Overlay", SeriesChartType.Point, "Series1");
            // 
            // splitContainer4: GPS SVs tracked above, other constellations below
            // 
            this.splitContainer4.Dock = DockStyle.Fill;
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = Orientation.Horizontal;
            this.splitContainer4.Size = new Size(876, 500);
            this.splitContainer4.SplitterDistance = 250;
            this.splitContainer4.Panel1.Controls.Add(this.SVTracked1);
            this.splitContainer4.Panel2.Controls.Add(this.SVTracked2);
            // The callouts of the tracked charts clip to the chart area named "Default".
            initChart(this.SVTracked1, "SVTracked1", "Default", "GPS SVs Tracked Vs Time", SeriesChartType.Point, "Series1");
            initChart(this.SVTracked2, "SVTracked2", "Default", "GLO/SBAS/QZSS SVs Tracked Vs Time", SeriesChartType.Point, "Series1");
            // 
            // PowerMeasurementChart: one series per rail, looked up by name
            // 
            initChart(this.PowerMeasurementChart, "PowerMeasurementChart", "ChartArea1", "Power Usage VS Time", SeriesChartType.Line,
                "VAUX", "VMAIN", "VIO", "VMEMS_IO", "VMEMS_ANA", "VACC_3V3", "VBIU_IO", "CAL");
            this.PowerMeasurementChart.Legends.Add(new Legend("Legend1"));
            // 
            // _SatelliteStatsDataGridView
            // 
            this._SatelliteStatsDataGridView.AllowUserToAddRows = false;
            this._SatelliteStatsDataGridView.AllowUserToDeleteRows = false;
            this._SatelliteStatsDataGridView.Columns.Add("SatelliteIDColumn", "SV");
            this._SatelliteStatsDataGridView.Columns.Add("AvgCNoColumn", "Avg C/N0");
            this._SatelliteStatsDataGridView.Columns.Add("StdDevColumn", "Std Dev");
            this._SatelliteStatsDataGridView.Columns.Add("MaxCNoColumn", "Max C/N0");
            this._SatelliteStatsDataGridView.Columns.Add("MinCNoColumn", "Min C/N0");
            this._SatelliteStatsDataGridView.Columns.Add("RangeColumn", "Range");
            this._SatelliteStatsDataGridView.Columns.Add("DataPointsColumn", "Data Points");
            this._SatelliteStatsDataGridView.Columns.Add("RejectedColumn", "Rejected");
            this._SatelliteStatsDataGridView.Dock = DockStyle.Bottom;
            this._SatelliteStatsDataGridView.Name = "_SatelliteStatsDataGridView";
            this._SatelliteStatsDataGridView.ReadOnly = true;
            this._SatelliteStatsDataGridView.Size = new Size(876, 220);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            // 
            // frmMDIFileAnalysis
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1200, 800);
            this.Controls.Add(this.splitContainer3);
            this.Controls.Add(this.panel_Status);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmMDIFileAnalysis";
            this.Text = "File Analysis";
            this.Load += new EventHandler(this.frmMDIFileAnalysis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NavAccuracyVsTimeChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OverlayChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PowerMeasurementChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SVTracked1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SVTracked2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._SatelliteStatsDataGridView)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// RadioButtons sharing a parent are mutually exclusive, so the parent passed in decides
        /// which group a button belongs to.
        /// </summary>
        private static RadioButton newRadioButton(Control parent, string name, string text, int x, int y, EventHandler checkedChanged)
        {
            RadioButton radioButton = new RadioButton();
            radioButton.AutoSize = true;
            radioButton.Location = new Point(x, y);
            radioButton.Name = name;
            radioButton.Text = text;
            radioButton.UseVisualStyleBackColor = true;
            // A null handler leaves the button with no CheckedChanged subscriber, as happens for
            // the nav plot choices.
            if (checkedChanged != null)
                radioButton.CheckedChanged += checkedChanged;
            parent.Controls.Add(radioButton);
            return radioButton;
        }

        /// <summary>
        /// Every box sits at y = 28 inside its group, and only x differs, at 80, 150 and 220. The
        /// default DropDown style lets the user type a value that is not in the list.
        /// </summary>
        private static ComboBox newPercentileComboBox(Control parent, string name, int x)
        {
            ComboBox comboBox = new ComboBox();
            // The values are kept in the order given, not sorted numerically, so index 3 is "68"
            // even though it is smaller than "95" at index 2.
            comboBox.Items.AddRange(new object[] { "50", "67", "95", "68", "90", "99" });
            comboBox.Location = new Point(x, 28);
            comboBox.Name = name;
            comboBox.Size = new Size(60, 21);
            parent.Controls.Add(comboBox);
            return comboBox;
        }

        /// <summary>
        /// A legend button: its back colour is the colour of what its text names, and a click
        /// lets the user pick another.
        /// </summary>
        private static Button newColorButton(Control parent, string name, string text, EventHandler click)
        {
            // No location is set here: the table and flow panels place each button in the next
            // free cell in the order it was added. In the three-column C/N0 table, "0", "0-8" and
            // "8-10" fill the first row.
            Button button = new Button();
            button.Name = name;
            button.Size = new Size(88, 23);
            button.Text = text;
            button.Click += click;
            parent.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Both axes are set not to start at zero, so each axis range follows the data. The nav
        /// accuracy chart gets two line series, "Series1" and "overlay", both in the same area.
        /// </summary>
        private static void initChart(Chart chart, string name, string chartAreaName, string title, SeriesChartType chartType, params string[] seriesNames)
        {
            ChartArea chartArea = new ChartArea(chartAreaName);
            chartArea.AxisX.IsStartedFromZero = false;
            chartArea.AxisY.IsStartedFromZero = false;
            chart.ChartAreas.Add(chartArea);
            chart.Dock = DockStyle.Fill;
            chart.Name = name;
            chart.Titles.Add(new Title(title));
            foreach (string seriesName in seriesNames)
            {
                Series series = new Series(seriesName);
                // Series are bound to their area by name, which is why the same chartAreaName is
                // used for the area and for every series.
                series.ChartArea = chartAreaName;
                series.ChartType = chartType;
                chart.Series.Add(series);
            }
        }
    }
}
