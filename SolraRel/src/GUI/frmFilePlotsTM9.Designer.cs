using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SolraRel.GUI
{
    /// <summary>
    /// Designer part of the TM9 window. The interactive and the auto-test constructors build the
    /// same controls; only the Load handler differs.
    /// </summary>
    public partial class frmFilePlotsTM9
    {
        private void InitializeComponent()
        {
            initializeControls(new EventHandler(this.frmFilePlotsTM9_Load));
        }

        private void InitializeComponentAuto()
        {
            initializeControls(new EventHandler(this.frmFilePlotsTM9_LoadAuto));
        }

        private void initializeControls(EventHandler loadHandler)
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripTextBox_FilePath = new ToolStripTextBox();
            this.toolStripButton_Browse = new ToolStripButton();
            this.toolStripButton_Plot = new ToolStripButton();
            this.toolStripButton_clearGraph = new ToolStripButton();
            this.toolStripLabel3 = new ToolStripLabel();
            this.toolStripTextBox_Min = new ToolStripTextBox();
            this.toolStripLabel4 = new ToolStripLabel();
            this.toolStripTextBox_Max = new ToolStripTextBox();
            this.toolStripLabel5 = new ToolStripLabel();
            this.toolStripTextBox_Ymin = new ToolStripTextBox();
            this.toolStripLabel6 = new ToolStripLabel();
            this.toolStripTextBox_Ymax = new ToolStripTextBox();
            this.toolStripButton_Refresh = new ToolStripButton();
            this.toolStripButton_TM9Help = new ToolStripButton();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer3 = new SplitContainer();
            this.TM9Chart = new Chart();
            this.spurViewGrid = new DataGridView();
            this.toolTip1 = new ToolTip(this.components);
            this.groupBox2 = new GroupBox();
            this.radioButton_TM9A = new RadioButton();
            this.radioButton_TM9B = new RadioButton();
            this.groupBox_samplingFreq = new GroupBox();
            this.radioButton_2fo = new RadioButton();
            this.radioButton_8fo = new RadioButton();
            this.groupBox_FrequencyPlan = new GroupBox();
            this.radioButton_GPS_FreqPlan = new RadioButton();
            this.radioButton_GLO_5t_FreqPlan = new RadioButton();
            this.radioButton_GLO_5xp_FreqPlan = new RadioButton();
            this.radioButton_BDS_FreqPlan = new RadioButton();
            this.radioButton_NoSpectrumShift = new RadioButton();
            this.groupBox_CommonInputs = new GroupBox();
            this.comboBox_CaptureSize = new ComboBox();
            this.comboBox_numCaptures = new ComboBox();
            this.groupBox_TM9a_input = new GroupBox();
            this.groupBox_TM9b_Input = new GroupBox();
            this.groupBox_TM9a_Output = new GroupBox();
            this.groupBox_TM9b_Output = new GroupBox();
            this.groupBox1 = new GroupBox();
            this.comboBox_DataCollectionType = new ComboBox();
            this.button_startCollection = new Button();
            this.Panel_IQDataCollStatus = new SolraRel.Utilities.MyPanel();
            this.label_collectionStatus = new Label();
            this.button_outFileLink = new Button();
            this.label_TM9_Status = new Label();
            this.label_datacoll = new Label();
            this.button_Plot = new Button();
            this.button_Report = new Button();
            this.button_viewReport = new Button();
            this.button_exit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.TM9Chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spurViewGrid)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1: IQ data file, plot limits
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripLabel1, this.toolStripTextBox_FilePath, this.toolStripButton_Browse,
                this.toolStripButton_Plot, this.toolStripButton_clearGraph, new ToolStripSeparator(),
                this.toolStripLabel3, this.toolStripTextBox_Min, this.toolStripLabel4, this.toolStripTextBox_Max,
                this.toolStripLabel5, this.toolStripTextBox_Ymin, this.toolStripLabel6, this.toolStripTextBox_Ymax,
                this.toolStripButton_Refresh, new ToolStripSeparator(), this.toolStripButton_TM9Help});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "IQ Data File:";
            this.toolStripTextBox_FilePath.Name = "toolStripTextBox_FilePath";
            this.toolStripTextBox_FilePath.Size = new Size(300, 25);
            this.toolStripButton_Browse.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Browse.Name = "toolStripButton_Browse";
            this.toolStripButton_Browse.Text = "Browse";
            this.toolStripButton_Browse.Click += new EventHandler(this.toolStripButton_Browse_Click);
            this.toolStripButton_Plot.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Plot.Name = "toolStripButton_Plot";
            this.toolStripButton_Plot.Text = "Plot";
            this.toolStripButton_Plot.Visible = false;
            this.toolStripButton_Plot.Click += new EventHandler(this.toolStripButton_Plot_Click);
            this.toolStripButton_clearGraph.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton_clearGraph.Name = "toolStripButton_clearGraph";
            this.toolStripButton_clearGraph.Text = "Clear";
            this.toolStripButton_clearGraph.Click += new EventHandler(this.toolStripButton_clearGraph_Click);
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Text = "X Min (kHz)";
            this.toolStripTextBox_Min.Name = "toolStripTextBox_Min";
            this.toolStripTextBox_Min.Size = new Size(50, 25);
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Text = "X Max";
            this.toolStripTextBox_Max.Name = "toolStripTextBox_Max";
            this.toolStripTextBox_Max.Size = new Size(50, 25);
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Text = "Y Min (dBm)";
            this.toolStripTextBox_Ymin.Name = "toolStripTextBox_Ymin";
            this.toolStripTextBox_Ymin.Size = new Size(50, 25);
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Text = "Y Max";
            this.toolStripTextBox_Ymax.Name = "toolStripTextBox_Ymax";
            this.toolStripTextBox_Ymax.Size = new Size(50, 25);
            this.toolStripButton_Refresh.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Refresh.Name = "toolStripButton_Refresh";
            this.toolStripButton_Refresh.Text = "Refresh";
            this.toolStripButton_Refresh.Click += new EventHandler(this.toolStripButton_Refresh_Click);
            this.toolStripButton_TM9Help.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton_TM9Help.Name = "toolStripButton_TM9Help";
            this.toolStripButton_TM9Help.Text = "Help";
            this.toolStripButton_TM9Help.Click += new EventHandler(this.buttonTM9Help_Click);
            // 
            // splitContainer1: settings and results on the left, spectrum and spur list on the right
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new Size(1200, 775);
            this.splitContainer1.SplitterDistance = 390;
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox_samplingFreq);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox_FrequencyPlan);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox_CommonInputs);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox_TM9a_input);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox_TM9b_Input);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox_TM9a_Output);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox_TM9b_Output);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.button_Plot);
            this.splitContainer1.Panel1.Controls.Add(this.button_Report);
            this.splitContainer1.Panel1.Controls.Add(this.button_viewReport);
            this.splitContainer1.Panel1.Controls.Add(this.button_exit);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = Orientation.Horizontal;
            this.splitContainer3.Size = new Size(806, 775);
            this.splitContainer3.SplitterDistance = 540;
            this.splitContainer3.Panel1.Controls.Add(this.TM9Chart);
            this.splitContainer3.Panel2.Controls.Add(this.spurViewGrid);
            // 
            // groupBox2: test mode
            // 
            this.groupBox2.Location = new Point(5, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(120, 65);
            this.groupBox2.Text = "Test";
            initRadioButton(this.groupBox2, this.radioButton_TM9A, "radioButton_TM9A", "TM9a", 10, 18, this.radioButton_TM9A_CheckedChanged);
            initRadioButton(this.groupBox2, this.radioButton_TM9B, "radioButton_TM9B", "TM9b", 10, 40, this.radioButton_TM9B_CheckedChanged);
            this.radioButton_TM9A.Checked = true;
            // 
            // groupBox_samplingFreq
            // 
            this.groupBox_samplingFreq.Location = new Point(130, 3);
            this.groupBox_samplingFreq.Name = "groupBox_samplingFreq";
            this.groupBox_samplingFreq.Size = new Size(120, 65);
            this.groupBox_samplingFreq.Text = "Sampling Freq.";
            initRadioButton(this.groupBox_samplingFreq, this.radioButton_2fo, "radioButton_2fo", "2fo", 10, 18, this.radioButton_2fo_CheckedChanged);
            initRadioButton(this.groupBox_samplingFreq, this.radioButton_8fo, "radioButton_8fo", "8fo", 10, 40, null);
            this.radioButton_2fo.Checked = true;
            // 
            // groupBox_FrequencyPlan
            // 
            this.groupBox_FrequencyPlan.Location = new Point(255, 3);
            this.groupBox_FrequencyPlan.Name = "groupBox_FrequencyPlan";
            this.groupBox_FrequencyPlan.Size = new Size(125, 120);
            this.groupBox_FrequencyPlan.Text = "Frequency Plan";
            initRadioButton(this.groupBox_FrequencyPlan, this.radioButton_GPS_FreqPlan, "radioButton_GPS_FreqPlan", "GPS", 10, 16, this.radioButton_GPS_FreqPlan_CheckedChanged);
            initRadioButton(this.groupBox_FrequencyPlan, this.radioButton_GLO_5t_FreqPlan, "radioButton_GLO_5t_FreqPlan", "GLONASS 5t", 10, 36, this.radioButton_GLO_5t_FreqPlan_CheckedChanged);
            initRadioButton(this.groupBox_FrequencyPlan, this.radioButton_GLO_5xp_FreqPlan, "radioButton_GLO_5xp_FreqPlan", "GLONASS 5xp", 10, 56, this.radioButton_GLO_5xp_FreqPlan_CheckedChanged);
            initRadioButton(this.groupBox_FrequencyPlan, this.radioButton_BDS_FreqPlan, "radioButton_BDS_FreqPlan", "BDS", 10, 76, this.radioButton_BDS_FreqPlan_CheckedChanged);
            initRadioButton(this.groupBox_FrequencyPlan, this.radioButton_NoSpectrumShift, "radioButton_NoSpectrumShift", "No Shift", 10, 96, this.radioButton_NoSpectrumShift_CheckedChanged);
            this.radioButton_GPS_FreqPlan.Checked = true;
            // 
            // groupBox_CommonInputs
            // 
            this.groupBox_CommonInputs.Location = new Point(5, 72);
            this.groupBox_CommonInputs.Name = "groupBox_CommonInputs";
            this.groupBox_CommonInputs.Size = new Size(245, 112);
            this.groupBox_CommonInputs.Text = "Inputs";
            this.label1 = newLabel(this.groupBox_CommonInputs, "label1", "Capture size (x1024)", 8, 20);
            this.label1.MouseHover += new EventHandler(this.captureSizeLabel_MouseHover);
            this.comboBox_CaptureSize.Items.AddRange(new object[] { "1", "2", "4", "8", "16", "32", "64" });
            this.comboBox_CaptureSize.Location = new Point(165, 16);
            this.comboBox_CaptureSize.Name = "comboBox_CaptureSize";
            this.comboBox_CaptureSize.Size = new Size(70, 21);
            this.comboBox_CaptureSize.Text = "16";
            this.groupBox_CommonInputs.Controls.Add(this.comboBox_CaptureSize);
            this.label2 = newLabel(this.groupBox_CommonInputs, "label2", "Number of captures", 8, 44);
            this.comboBox_numCaptures.Items.AddRange(new object[] { "1", "10", "100" });
            this.comboBox_numCaptures.Location = new Point(165, 40);
            this.comboBox_numCaptures.Name = "comboBox_numCaptures";
            this.comboBox_numCaptures.Size = new Size(70, 21);
            this.comboBox_numCaptures.Text = "1";
            this.groupBox_CommonInputs.Controls.Add(this.comboBox_numCaptures);
            this.label7 = newLabel(this.groupBox_CommonInputs, "label7", "Spur threshold (dB above floor)", 8, 68);
            this.textBox_SpurDet_dB = newTextBox(this.groupBox_CommonInputs, "textBox_SpurDet_dB", "10", 165, 64, false);
            this.label8 = newLabel(this.groupBox_CommonInputs, "label8", "Spurs to report", 8, 90);
            this.textBox_NumSpursToReport = newTextBox(this.groupBox_CommonInputs, "textBox_NumSpursToReport", "10", 165, 86, false);
            // 
            // groupBox_TM9a_input: the reference tone
            // 
            this.groupBox_TM9a_input.Location = new Point(5, 188);
            this.groupBox_TM9a_input.Name = "groupBox_TM9a_input";
            this.groupBox_TM9a_input.Size = new Size(245, 65);
            this.groupBox_TM9a_input.Text = "TM9a Inputs";
            this.label4 = newLabel(this.groupBox_TM9a_input, "label4", "Ref. tone power (dBm)", 8, 20);
            this.textBox_RefTonePow = newTextBox(this.groupBox_TM9a_input, "textBox_RefTonePow", "-120", 165, 16, false);
            this.label5 = newLabel(this.groupBox_TM9a_input, "label5", "Ref. tone offset (kHz)", 8, 42);
            this.textBox_RefToneFreqOffset = newTextBox(this.groupBox_TM9a_input, "textBox_RefToneFreqOffset", "100", 165, 38, false);
            // 
            // groupBox_TM9b_Input: the assumed receiver noise
            // 
            this.groupBox_TM9b_Input.Location = new Point(255, 128);
            this.groupBox_TM9b_Input.Name = "groupBox_TM9b_Input";
            this.groupBox_TM9b_Input.Size = new Size(125, 65);
            this.groupBox_TM9b_Input.Text = "TM9b Inputs";
            this.label18 = newLabel(this.groupBox_TM9b_Input, "label18", "Assumed SEN (dB)", 6, 18);
            this.textBox_AssumedSEN = newTextBox(this.groupBox_TM9b_Input, "textBox_AssumedSEN", "2", 8, 36, false);
            // 
            // groupBox_TM9a_Output: results of the reference tone analysis
            // 
            this.groupBox_TM9a_Output.Location = new Point(5, 257);
            this.groupBox_TM9a_Output.Name = "groupBox_TM9a_Output";
            this.groupBox_TM9a_Output.Size = new Size(375, 110);
            this.groupBox_TM9a_Output.Text = "TM9a Results";
            this.label9 = newLabel(this.groupBox_TM9a_Output, "label9", "Detected ref. tone (kHz)", 8, 20);
            this.textBox_DetectedRefToneFreqkHz = newTextBox(this.groupBox_TM9a_Output, "textBox_DetectedRefToneFreqkHz", "", 140, 16, true);
            this.label10 = newLabel(this.groupBox_TM9a_Output, "label10", "Freq. error (Hz)", 8, 42);
            this.textBox_FreqError_Hz = newTextBox(this.groupBox_TM9a_Output, "textBox_FreqError_Hz", "", 140, 38, true);
            this.label11 = newLabel(this.groupBox_TM9a_Output, "label11", "Freq. error (ppm)", 8, 64);
            this.textBox_FreqError_ppm = newTextBox(this.groupBox_TM9a_Output, "textBox_FreqError_ppm", "", 140, 60, true);
            this.label12 = newLabel(this.groupBox_TM9a_Output, "label12", "Freq. resolution (Hz)", 8, 86);
            this.textBox_FreqResolution_Hz = newTextBox(this.groupBox_TM9a_Output, "textBox_FreqResolution_Hz", "", 140, 82, true);
            this.label13 = newLabel(this.groupBox_TM9a_Output, "label13", "C/No (dB-Hz)", 220, 20);
            this.textBox_cno = newTextBox(this.groupBox_TM9a_Output, "textBox_cno", "", 300, 16, true);
            this.label14 = newLabel(this.groupBox_TM9a_Output, "label14", "SEN (dB)", 220, 42);
            this.textBox_SEN = newTextBox(this.groupBox_TM9a_Output, "textBox_SEN", "", 300, 38, true);
            this.label15 = newLabel(this.groupBox_TM9a_Output, "label15", "Floor (dBm)", 220, 64);
            this.textBox_noiseFloor = newTextBox(this.groupBox_TM9a_Output, "textBox_noiseFloor", "", 300, 60, true);
            // 
            // groupBox_TM9b_Output
            // 
            this.groupBox_TM9b_Output.Location = new Point(5, 371);
            this.groupBox_TM9b_Output.Name = "groupBox_TM9b_Output";
            this.groupBox_TM9b_Output.Size = new Size(375, 65);
            this.groupBox_TM9b_Output.Text = "TM9b Results";
            this.label26 = newLabel(this.groupBox_TM9b_Output, "label26", "Noise floor (dBm)", 8, 20);
            this.textBox_noiseFloor_TM9b = newTextBox(this.groupBox_TM9b_Output, "textBox_noiseFloor_TM9b", "", 140, 16, true);
            this.label27 = newLabel(this.groupBox_TM9b_Output, "label27", "Freq. resolution (Hz)", 8, 42);
            this.textBox_FreqResolution_Hz_TM9b = newTextBox(this.groupBox_TM9b_Output, "textBox_FreqResolution_Hz_TM9b", "", 140, 38, true);
            // 
            // groupBox1: IQ data collection from the receiver
            // 
            this.groupBox1.Location = new Point(5, 440);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(375, 130);
            this.groupBox1.Text = "IQ Data Collection";
            this.label_datacoll = newLabel(this.groupBox1, "label_datacoll", "CW config", 8, 22);
            this.comboBox_DataCollectionType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_DataCollectionType.Location = new Point(75, 18);
            this.comboBox_DataCollectionType.Name = "comboBox_DataCollectionType";
            this.comboBox_DataCollectionType.Size = new Size(210, 21);
            this.groupBox1.Controls.Add(this.comboBox_DataCollectionType);
            this.button_startCollection.Location = new Point(292, 17);
            this.button_startCollection.Name = "button_startCollection";
            this.button_startCollection.Size = new Size(75, 23);
            this.button_startCollection.Text = "Start";
            this.button_startCollection.UseVisualStyleBackColor = true;
            this.button_startCollection.Click += new EventHandler(this.button_startCollection_Click);
            this.groupBox1.Controls.Add(this.button_startCollection);
            this.Panel_IQDataCollStatus.Location = new Point(8, 45);
            this.Panel_IQDataCollStatus.Name = "Panel_IQDataCollStatus";
            this.Panel_IQDataCollStatus.Size = new Size(360, 60);
            this.Panel_IQDataCollStatus.Paint += new PaintEventHandler(this.Panel_IQDataCollStatus_Paint);
            this.groupBox1.Controls.Add(this.Panel_IQDataCollStatus);
            this.label_collectionStatus = newLabel(this.Panel_IQDataCollStatus, "label_collectionStatus", "", 0, 4);
            this.button_outFileLink.Location = new Point(0, 26);
            this.button_outFileLink.Name = "button_outFileLink";
            this.button_outFileLink.Size = new Size(358, 23);
            this.button_outFileLink.TextAlign = ContentAlignment.MiddleLeft;
            this.button_outFileLink.UseVisualStyleBackColor = true;
            this.button_outFileLink.Click += new EventHandler(this.button_outFileLink_Click);
            this.Panel_IQDataCollStatus.Controls.Add(this.button_outFileLink);
            this.label_TM9_Status = newLabel(this.groupBox1, "label_TM9_Status", "", 8, 108);
            // 
            // buttons
            // 
            initButton(this.button_Plot, "button_Plot", "Plot", 5, 576, this.button_Plot_Click);
            initButton(this.button_Report, "button_Report", "Report", 98, 576, this.button_Report_Click);
            initButton(this.button_viewReport, "button_viewReport", "View Report", 191, 576, this.button_viewReport_Click_1);
            initButton(this.button_exit, "button_exit", "Exit", 284, 576, this.button_exit_Click);
            // 
            // TM9Chart: spectrum, noise floor, spur threshold, spurs and the reference tone
            // 
            ChartArea chartArea = new ChartArea("ChartArea1");
            this.TM9Chart.ChartAreas.Add(chartArea);
            this.TM9Chart.Legends.Add(new Legend("Legend1"));
            this.TM9Chart.Dock = DockStyle.Fill;
            this.TM9Chart.Name = "TM9Chart";
            this.TM9Chart.Titles.Add(new Title("Baseband Spectrum"));
            for (int i = 0; i < 5; i++)
            {
                Series series = new Series("Series" + (i + 1));
                series.ChartArea = "ChartArea1";
                series.Legend = "Legend1";
                series.ChartType = SeriesChartType.FastLine;
                this.TM9Chart.Series.Add(series);
            }
            this.TM9Chart.Paint += new PaintEventHandler(this.TM9Window_Paint);
            // 
            // spurViewGrid
            // 
            this.spurViewGrid.AllowUserToAddRows = false;
            this.spurViewGrid.AllowUserToDeleteRows = false;
            this.spurViewGrid.Dock = DockStyle.Fill;
            this.spurViewGrid.Name = "spurViewGrid";
            this.spurViewGrid.ReadOnly = true;
            // 
            // frmFilePlotsTM9
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1200, 800);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmFilePlotsTM9";
            this.Text = "TM9 Plots";
            this.Load += loadHandler;
            ((System.ComponentModel.ISupportInitialize)(this.TM9Chart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spurViewGrid)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static void initRadioButton(Control parent, RadioButton radioButton, string name, string text, int x, int y, EventHandler checkedChanged)
        {
            radioButton.AutoSize = true;
            radioButton.Location = new Point(x, y);
            radioButton.Name = name;
            radioButton.Text = text;
            radioButton.UseVisualStyleBackColor = true;
            if (checkedChanged != null)
                radioButton.CheckedChanged += checkedChanged;
            parent.Controls.Add(radioButton);
        }

        private void initButton(Button button, string name, string text, int x, int y, EventHandler click)
        {
            button.Location = new Point(x, y);
            button.Name = name;
            button.Size = new Size(88, 23);
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            button.Click += click;
            this.splitContainer1.Panel1.Controls.Add(button);
        }

        private static Label newLabel(Control parent, string name, string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Name = name;
            label.Text = text;
            parent.Controls.Add(label);
            return label;
        }

        private static TextBox newTextBox(Control parent, string name, string text, int x, int y, bool readOnly)
        {
            TextBox textBox = new TextBox();
            textBox.Location = new Point(x, y);
            textBox.Name = name;
            textBox.ReadOnly = readOnly;
            textBox.Size = new Size(70, 20);
            textBox.Text = text;
            parent.Controls.Add(textBox);
            return textBox;
        }
    }
}
