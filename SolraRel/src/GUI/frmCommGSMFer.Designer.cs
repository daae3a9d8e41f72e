namespace SolraRel.GUI
{
    partial class frmCommGSMFer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommGSMFer));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.numericUpDown_powerOffset = new System.Windows.Forms.NumericUpDown();
            this.label_powerOffset = new System.Windows.Forms.Label();
            this.label_MonitorArfcn = new System.Windows.Forms.Label();
            this.comboBox_gsmConfig = new System.Windows.Forms.ComboBox();
            this.label_gsmTech = new System.Windows.Forms.Label();
            this.label_totalFrmRx = new System.Windows.Forms.Label();
            this.label_fer_accum = new System.Windows.Forms.Label();
            this.label_fer_n_meas = new System.Windows.Forms.Label();
            this.label_rssi_n_meas = new System.Windows.Forms.Label();
            this.label_num_meas = new System.Windows.Forms.Label();
            this.label_rssi_accum = new System.Windows.Forms.Label();
            this.button_exit = new System.Windows.Forms.Button();
            this.button_reset = new System.Windows.Forms.Button();
            this.textBox_totalFrmRx = new System.Windows.Forms.TextBox();
            this.textBox_fer_accum = new System.Windows.Forms.TextBox();
            this.textBox_rssi_accum = new System.Windows.Forms.TextBox();
            this.textBox_fer_n_meas = new System.Windows.Forms.TextBox();
            this.textBox_rssi_n_meas = new System.Windows.Forms.TextBox();
            this.numericUpDown_numMeas = new System.Windows.Forms.NumericUpDown();
            this.button_config = new System.Windows.Forms.Button();
            this.textBox_measArfcns = new System.Windows.Forms.TextBox();
            this.numericUpDown_monitorArfcn = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_numArfcns = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_mode = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gsmBand = new System.Windows.Forms.NumericUpDown();
            this.label_measArfcns = new System.Windows.Forms.Label();
            this.label_numArfcns = new System.Windows.Forms.Label();
            this.label_mode = new System.Windows.Forms.Label();
            this.label_gsmBand = new System.Windows.Forms.Label();
            this.GSMFERChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_powerOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_numMeas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_monitorArfcn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_numArfcns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gsmBand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GSMFERChart)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.numericUpDown_powerOffset);
            this.splitContainer1.Panel1.Controls.Add(this.label_powerOffset);
            this.splitContainer1.Panel1.Controls.Add(this.label_MonitorArfcn);
            this.splitContainer1.Panel1.Controls.Add(this.comboBox_gsmConfig);
            this.splitContainer1.Panel1.Controls.Add(this.label_gsmTech);
            this.splitContainer1.Panel1.Controls.Add(this.label_totalFrmRx);
            this.splitContainer1.Panel1.Controls.Add(this.label_fer_accum);
            this.splitContainer1.Panel1.Controls.Add(this.label_fer_n_meas);
            this.splitContainer1.Panel1.Controls.Add(this.label_rssi_n_meas);
            this.splitContainer1.Panel1.Controls.Add(this.label_num_meas);
            this.splitContainer1.Panel1.Controls.Add(this.label_rssi_accum);
            this.splitContainer1.Panel1.Controls.Add(this.button_exit);
            this.splitContainer1.Panel1.Controls.Add(this.button_reset);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_totalFrmRx);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_fer_accum);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_rssi_accum);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_fer_n_meas);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_rssi_n_meas);
            this.splitContainer1.Panel1.Controls.Add(this.numericUpDown_numMeas);
            this.splitContainer1.Panel1.Controls.Add(this.button_config);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_measArfcns);
            this.splitContainer1.Panel1.Controls.Add(this.numericUpDown_monitorArfcn);
            this.splitContainer1.Panel1.Controls.Add(this.numericUpDown_numArfcns);
            this.splitContainer1.Panel1.Controls.Add(this.numericUpDown_mode);
            this.splitContainer1.Panel1.Controls.Add(this.numericUpDown_gsmBand);
            this.splitContainer1.Panel1.Controls.Add(this.label_measArfcns);
            this.splitContainer1.Panel1.Controls.Add(this.label_numArfcns);
            this.splitContainer1.Panel1.Controls.Add(this.label_mode);
            this.splitContainer1.Panel1.Controls.Add(this.label_gsmBand);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.GSMFERChart);
            this.splitContainer1.Size = new System.Drawing.Size(708, 411);
            this.splitContainer1.SplitterDistance = 305;
            this.splitContainer1.TabIndex = 0;
            // 
            // numericUpDown_powerOffset
            // 
            this.numericUpDown_powerOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_powerOffset.Location = new System.Drawing.Point(154, 187);
            this.numericUpDown_powerOffset.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.numericUpDown_powerOffset.Name = "numericUpDown_powerOffset";
            this.numericUpDown_powerOffset.Size = new System.Drawing.Size(131, 20);
            this.numericUpDown_powerOffset.TabIndex = 35;
            // 
            // label_powerOffset
            // 
            this.label_powerOffset.AutoSize = true;
            this.label_powerOffset.Location = new System.Drawing.Point(22, 191);
            this.label_powerOffset.Name = "label_powerOffset";
            this.label_powerOffset.Size = new System.Drawing.Size(71, 13);
            this.label_powerOffset.TabIndex = 34;
            this.label_powerOffset.Text = "Power Offset:";
            // 
            // label_MonitorArfcn
            // 
            this.label_MonitorArfcn.AutoSize = true;
            this.label_MonitorArfcn.Location = new System.Drawing.Point(22, 171);
            this.label_MonitorArfcn.Name = "label_MonitorArfcn";
            this.label_MonitorArfcn.Size = new System.Drawing.Size(73, 13);
            this.label_MonitorArfcn.TabIndex = 33;
            this.label_MonitorArfcn.Text = "Monitor Arfcn:";
            // 
            // comboBox_gsmConfig
            // 
            this.comboBox_gsmConfig.FormattingEnabled = true;
            this.comboBox_gsmConfig.Items.AddRange(new object[] {
            "eOTD",
            "Cellular FFA/FTA"});
            this.comboBox_gsmConfig.Location = new System.Drawing.Point(154, 101);
            this.comboBox_gsmConfig.Name = "comboBox_gsmConfig";
            this.comboBox_gsmConfig.Size = new System.Drawing.Size(131, 21);
            this.comboBox_gsmConfig.TabIndex = 32;
            // 
            // label_gsmTech
            // 
            this.label_gsmTech.AutoSize = true;
            this.label_gsmTech.Location = new System.Drawing.Point(22, 105);
            this.label_gsmTech.Name = "label_gsmTech";
            this.label_gsmTech.Size = new System.Drawing.Size(99, 13);
            this.label_gsmTech.TabIndex = 31;
            this.label_gsmTech.Text = "GSM Configuration:";
            // 
            // label_totalFrmRx
            // 
            this.label_totalFrmRx.AutoSize = true;
            this.label_totalFrmRx.Location = new System.Drawing.Point(19, 336);
            this.label_totalFrmRx.Name = "label_totalFrmRx";
            this.label_totalFrmRx.Size = new System.Drawing.Size(85, 13);
            this.label_totalFrmRx.TabIndex = 27;
            this.label_totalFrmRx.Text = "Total Frame Rx: ";
            // 
            // label_fer_accum
            // 
            this.label_fer_accum.AutoSize = true;
            this.label_fer_accum.Location = new System.Drawing.Point(19, 316);
            this.label_fer_accum.Name = "label_fer_accum";
            this.label_fer_accum.Size = new System.Drawing.Size(84, 13);
            this.label_fer_accum.TabIndex = 26;
            this.label_fer_accum.Text = "Accum FER(%): ";
            // 
            // label_fer_n_meas
            // 
            this.label_fer_n_meas.AutoSize = true;
            this.label_fer_n_meas.Location = new System.Drawing.Point(19, 266);
            this.label_fer_n_meas.Name = "label_fer_n_meas";
            this.label_fer_n_meas.Size = new System.Drawing.Size(104, 13);
            this.label_fer_n_meas.TabIndex = 25;
            this.label_fer_n_meas.Text = "FER(%)/Num Meas: ";
            // 
            // label_rssi_n_meas
            // 
            this.label_rssi_n_meas.AutoSize = true;
            this.label_rssi_n_meas.Location = new System.Drawing.Point(19, 246);
            this.label_rssi_n_meas.Name = "label_rssi_n_meas";
            this.label_rssi_n_meas.Size = new System.Drawing.Size(121, 13);
            this.label_rssi_n_meas.TabIndex = 30;
            this.label_rssi_n_meas.Text = "RSSI(dBm)/Num Meas: ";
            // 
            // label_num_meas
            // 
            this.label_num_meas.AutoSize = true;
            this.label_num_meas.Location = new System.Drawing.Point(19, 226);
            this.label_num_meas.Name = "label_num_meas";
            this.label_num_meas.Size = new System.Drawing.Size(64, 13);
            this.label_num_meas.TabIndex = 29;
            this.label_num_meas.Text = "Num Meas: ";
            // 
            // label_rssi_accum
            // 
            this.label_rssi_accum.AutoSize = true;
            this.label_rssi_accum.Location = new System.Drawing.Point(19, 296);
            this.label_rssi_accum.Name = "label_rssi_accum";
            this.label_rssi_accum.Size = new System.Drawing.Size(98, 13);
            this.label_rssi_accum.TabIndex = 28;
            this.label_rssi_accum.Text = "Accum RSSI(dBm):";
            // 
            // button_exit
            // 
            this.button_exit.Location = new System.Drawing.Point(154, 369);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(75, 23);
            this.button_exit.TabIndex = 24;
            this.button_exit.Text = "Exit";
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // button_reset
            // 
            this.button_reset.Location = new System.Drawing.Point(22, 369);
            this.button_reset.Name = "button_reset";
            this.button_reset.Size = new System.Drawing.Size(75, 23);
            this.button_reset.TabIndex = 23;
            this.button_reset.Text = "Reset";
            this.button_reset.UseVisualStyleBackColor = true;
            this.button_reset.Click += new System.EventHandler(this.button_reset_Click);
            // 
            // textBox_totalFrmRx
            // 
            this.textBox_totalFrmRx.Location = new System.Drawing.Point(154, 332);
            this.textBox_totalFrmRx.Name = "textBox_totalFrmRx";
            this.textBox_totalFrmRx.ReadOnly = true;
            this.textBox_totalFrmRx.Size = new System.Drawing.Size(131, 20);
            this.textBox_totalFrmRx.TabIndex = 19;
            // 
            // textBox_fer_accum
            // 
            this.textBox_fer_accum.Location = new System.Drawing.Point(154, 312);
            this.textBox_fer_accum.Name = "textBox_fer_accum";
            this.textBox_fer_accum.ReadOnly = true;
            this.textBox_fer_accum.Size = new System.Drawing.Size(131, 20);
            this.textBox_fer_accum.TabIndex = 18;
            // 
            // textBox_rssi_accum
            // 
            this.textBox_rssi_accum.Location = new System.Drawing.Point(154, 292);
            this.textBox_rssi_accum.Name = "textBox_rssi_accum";
            this.textBox_rssi_accum.ReadOnly = true;
            this.textBox_rssi_accum.Size = new System.Drawing.Size(131, 20);
            this.textBox_rssi_accum.TabIndex = 20;
            // 
            // textBox_fer_n_meas
            // 
            this.textBox_fer_n_meas.Location = new System.Drawing.Point(154, 262);
            this.textBox_fer_n_meas.Name = "textBox_fer_n_meas";
            this.textBox_fer_n_meas.ReadOnly = true;
            this.textBox_fer_n_meas.Size = new System.Drawing.Size(131, 20);
            this.textBox_fer_n_meas.TabIndex = 22;
            // 
            // textBox_rssi_n_meas
            // 
            this.textBox_rssi_n_meas.Location = new System.Drawing.Point(154, 242);
            this.textBox_rssi_n_meas.Name = "textBox_rssi_n_meas";
            this.textBox_rssi_n_meas.ReadOnly = true;
            this.textBox_rssi_n_meas.Size = new System.Drawing.Size(131, 20);
            this.textBox_rssi_n_meas.TabIndex = 21;
            // 
            // numericUpDown_numMeas
            // 
            this.numericUpDown_numMeas.Location = new System.Drawing.Point(154, 222);
            this.numericUpDown_numMeas.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_numMeas.Name = "numericUpDown_numMeas";
            this.numericUpDown_numMeas.Size = new System.Drawing.Size(131, 20);
            this.numericUpDown_numMeas.TabIndex = 17;
            // 
            // button_config
            // 
            this.button_config.Location = new System.Drawing.Point(22, 138);
            this.button_config.Name = "button_config";
            this.button_config.Size = new System.Drawing.Size(75, 23);
            this.button_config.TabIndex = 16;
            this.button_config.Text = "Configure";
            this.button_config.UseVisualStyleBackColor = true;
            this.button_config.Click += new System.EventHandler(this.button_config_Click);
            // 
            // textBox_measArfcns
            // 
            this.textBox_measArfcns.Location = new System.Drawing.Point(154, 75);
            this.textBox_measArfcns.Name = "textBox_measArfcns";
            this.textBox_measArfcns.Size = new System.Drawing.Size(131, 20);
            this.textBox_measArfcns.TabIndex = 15;
            // 
            // numericUpDown_monitorArfcn
            // 
            this.numericUpDown_monitorArfcn.Location = new System.Drawing.Point(154, 167);
            this.numericUpDown_monitorArfcn.Maximum = new decimal(new int[] {
            33578,
            0,
            0,
            0});
            this.numericUpDown_monitorArfcn.Name = "numericUpDown_monitorArfcn";
            this.numericUpDown_monitorArfcn.Size = new System.Drawing.Size(131, 20);
            this.numericUpDown_monitorArfcn.TabIndex = 13;
            // 
            // numericUpDown_numArfcns
            // 
            this.numericUpDown_numArfcns.Location = new System.Drawing.Point(154, 55);
            this.numericUpDown_numArfcns.Name = "numericUpDown_numArfcns";
            this.numericUpDown_numArfcns.Size = new System.Drawing.Size(131, 20);
            this.numericUpDown_numArfcns.TabIndex = 13;
            // 
            // numericUpDown_mode
            // 
            this.numericUpDown_mode.Location = new System.Drawing.Point(154, 35);
            this.numericUpDown_mode.Name = "numericUpDown_mode";
            this.numericUpDown_mode.Size = new System.Drawing.Size(131, 20);
            this.numericUpDown_mode.TabIndex = 14;
            // 
            // numericUpDown_gsmBand
            // 
            this.numericUpDown_gsmBand.Location = new System.Drawing.Point(154, 15);
            this.numericUpDown_gsmBand.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_gsmBand.Name = "numericUpDown_gsmBand";
            this.numericUpDown_gsmBand.Size = new System.Drawing.Size(131, 20);
            this.numericUpDown_gsmBand.TabIndex = 12;
            // 
            // label_measArfcns
            // 
            this.label_measArfcns.AutoSize = true;
            this.label_measArfcns.Location = new System.Drawing.Point(22, 79);
            this.label_measArfcns.Name = "label_measArfcns";
            this.label_measArfcns.Size = new System.Drawing.Size(82, 13);
            this.label_measArfcns.TabIndex = 11;
            this.label_measArfcns.Text = "Meas ARFCNS:";
            // 
            // label_numArfcns
            // 
            this.label_numArfcns.AutoSize = true;
            this.label_numArfcns.Location = new System.Drawing.Point(22, 59);
            this.label_numArfcns.Name = "label_numArfcns";
            this.label_numArfcns.Size = new System.Drawing.Size(78, 13);
            this.label_numArfcns.TabIndex = 10;
            this.label_numArfcns.Text = "Num ARFCNS:";
            // 
            // label_mode
            // 
            this.label_mode.AutoSize = true;
            this.label_mode.Location = new System.Drawing.Point(22, 39);
            this.label_mode.Name = "label_mode";
            this.label_mode.Size = new System.Drawing.Size(37, 13);
            this.label_mode.TabIndex = 9;
            this.label_mode.Text = "Mode:";
            // 
            // label_gsmBand
            // 
            this.label_gsmBand.AutoSize = true;
            this.label_gsmBand.Location = new System.Drawing.Point(22, 19);
            this.label_gsmBand.Name = "label_gsmBand";
            this.label_gsmBand.Size = new System.Drawing.Size(62, 13);
            this.label_gsmBand.TabIndex = 8;
            this.label_gsmBand.Text = "GSM Band:";
            // 
            // GSMFERChart
            // 
            this.GSMFERChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(223)))), ((int)(((byte)(193)))));
            this.GSMFERChart.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            this.GSMFERChart.BorderlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(64)))), ((int)(((byte)(1)))));
            this.GSMFERChart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.GSMFERChart.BorderlineWidth = 2;
            this.GSMFERChart.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
            chartArea2.Area3DStyle.Inclination = 40;
            chartArea2.Area3DStyle.IsClustered = true;
            chartArea2.Area3DStyle.IsRightAngleAxes = false;
            chartArea2.Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.Realistic;
            chartArea2.Area3DStyle.Perspective = 9;
            chartArea2.Area3DStyle.Rotation = 25;
            chartArea2.Area3DStyle.WallWidth = 3;
            chartArea2.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea2.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.AxisX.Title = "Sample";
            chartArea2.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea2.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.AxisY.Title = "FER";
            chartArea2.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea2.BackColor = System.Drawing.Color.OldLace;
            chartArea2.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea2.BackSecondaryColor = System.Drawing.Color.White;
            chartArea2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea2.Name = "Default";
            chartArea2.ShadowColor = System.Drawing.Color.Transparent;
            this.GSMFERChart.ChartAreas.Add(chartArea2);
            this.GSMFERChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Alignment = System.Drawing.StringAlignment.Center;
            legend2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend2.Name = "FERLegend";
            this.GSMFERChart.Legends.Add(legend2);
            this.GSMFERChart.Location = new System.Drawing.Point(0, 0);
            this.GSMFERChart.Name = "GSMFERChart";
            series2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(65)))), ((int)(((byte)(140)))), ((int)(((byte)(240)))));
            series2.Legend = "FERLegend";
            series2.MarkerSize = 4;
            series2.Name = "FER";
            series2.ShadowColor = System.Drawing.Color.Black;
            series2.ShadowOffset = 2;
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Red;
            series3.Legend = "FERLegend";
            series3.Name = "RSSI";
            series3.ShadowColor = System.Drawing.Color.Black;
            series3.ShadowOffset = 2;
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series3.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series3.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.GSMFERChart.Series.Add(series2);
            this.GSMFERChart.Series.Add(series3);
            this.GSMFERChart.Size = new System.Drawing.Size(399, 411);
            this.GSMFERChart.TabIndex = 28;
            title2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title2.Name = "Title1";
            title2.Text = "GSM FER/RSSI";
            this.GSMFERChart.Titles.Add(title2);
            // 
            // frmCommGSMFer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 411);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCommGSMFer";
            this.Text = "frmCommGSMFer";
            this.Load += new System.EventHandler(this.frmCommGSMFer_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_powerOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_numMeas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_monitorArfcn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_numArfcns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gsmBand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GSMFERChart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button button_config;
        private System.Windows.Forms.TextBox textBox_measArfcns;
        private System.Windows.Forms.NumericUpDown numericUpDown_numArfcns;
        private System.Windows.Forms.NumericUpDown numericUpDown_mode;
        private System.Windows.Forms.NumericUpDown numericUpDown_gsmBand;
        private System.Windows.Forms.Label label_measArfcns;
        private System.Windows.Forms.Label label_numArfcns;
        private System.Windows.Forms.Label label_mode;
        private System.Windows.Forms.Label label_gsmBand;
        private System.Windows.Forms.Label label_totalFrmRx;
        private System.Windows.Forms.Label label_fer_accum;
        private System.Windows.Forms.Label label_fer_n_meas;
        private System.Windows.Forms.Label label_rssi_n_meas;
        private System.Windows.Forms.Label label_num_meas;
        private System.Windows.Forms.Label label_rssi_accum;
        private System.Windows.Forms.Button button_exit;
        private System.Windows.Forms.Button button_reset;
        private System.Windows.Forms.TextBox textBox_totalFrmRx;
        private System.Windows.Forms.TextBox textBox_fer_accum;
        private System.Windows.Forms.TextBox textBox_rssi_accum;
        private System.Windows.Forms.TextBox textBox_fer_n_meas;
        private System.Windows.Forms.TextBox textBox_rssi_n_meas;
        private System.Windows.Forms.NumericUpDown numericUpDown_numMeas;
        private System.Windows.Forms.ComboBox comboBox_gsmConfig;
        private System.Windows.Forms.Label label_gsmTech;
        private System.Windows.Forms.Label label_MonitorArfcn;
        private System.Windows.Forms.NumericUpDown numericUpDown_monitorArfcn;
        private System.Windows.Forms.NumericUpDown numericUpDown_powerOffset;
        private System.Windows.Forms.Label label_powerOffset;
        private System.Windows.Forms.DataVisualization.Charting.Chart GSMFERChart;
        public System.Windows.Forms.Panel FERDataPanel;
        public System.Windows.Forms.Panel FERPlotPanel;

    }
}
