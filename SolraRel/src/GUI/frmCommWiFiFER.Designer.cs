namespace SolraRel.GUI
{
    partial class frmCommWiFiFER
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommWiFiFER));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.button_export = new System.Windows.Forms.Button();
            this.checkBox_autoStartStop = new System.Windows.Forms.CheckBox();
            this.checkBox_newConfig = new System.Windows.Forms.CheckBox();
            this.label_totalIgnoreCnt = new System.Windows.Forms.Label();
            this.label_totalMeas = new System.Windows.Forms.Label();
            this.label_totalFrmRx = new System.Windows.Forms.Label();
            this.label_fer_accum = new System.Windows.Forms.Label();
            this.label_fer_n_meas = new System.Windows.Forms.Label();
            this.label_rssi_n_meas = new System.Windows.Forms.Label();
            this.label_bssid = new System.Windows.Forms.Label();
            this.label_totalExpetedFrame = new System.Windows.Forms.Label();
            this.label_num_meas = new System.Windows.Forms.Label();
            this.label_rssi_accum = new System.Windows.Forms.Label();
            this.button_exit = new System.Windows.Forms.Button();
            this.button_pause = new System.Windows.Forms.Button();
            this.button_reset = new System.Windows.Forms.Button();
            this.textBox_totalIgnoreCnt = new System.Windows.Forms.TextBox();
            this.textBox_totalMeas = new System.Windows.Forms.TextBox();
            this.textBox_totalFrmRx = new System.Windows.Forms.TextBox();
            this.button_config = new System.Windows.Forms.Button();
            this.textBox_fer_accum = new System.Windows.Forms.TextBox();
            this.textBox_rssi_accum = new System.Windows.Forms.TextBox();
            this.textBox_fer_n_meas = new System.Windows.Forms.TextBox();
            this.textBox_beaconInterval = new System.Windows.Forms.TextBox();
            this.textBox_beaconLength = new System.Windows.Forms.TextBox();
            this.textBox_bssid = new System.Windows.Forms.TextBox();
            this.textBox_rssi_n_meas = new System.Windows.Forms.TextBox();
            this.textBox_measChans = new System.Windows.Forms.TextBox();
            this.numericUpDown_numChans = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_numScans = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_totalExpectedFrame = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_numMeas = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_scanDwellTime = new System.Windows.Forms.NumericUpDown();
            this.label_measChans = new System.Windows.Forms.Label();
            this.label_numChans = new System.Windows.Forms.Label();
            this.label_numScans = new System.Windows.Forms.Label();
            this.label_beaconInterval = new System.Windows.Forms.Label();
            this.label_beaconLength = new System.Windows.Forms.Label();
            this.label_scanDwellTime = new System.Windows.Forms.Label();
            this.WifiFERChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.saveFileDialog_csv = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_numChans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_numScans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_totalExpectedFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_numMeas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scanDwellTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WifiFERChart)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.button_export);
            this.splitContainer1.Panel1.Controls.Add(this.checkBox_autoStartStop);
            this.splitContainer1.Panel1.Controls.Add(this.checkBox_newConfig);
            this.splitContainer1.Panel1.Controls.Add(this.label_totalIgnoreCnt);
            this.splitContainer1.Panel1.Controls.Add(this.label_totalMeas);
            this.splitContainer1.Panel1.Controls.Add(this.label_totalFrmRx);
            this.splitContainer1.Panel1.Controls.Add(this.label_fer_accum);
            this.splitContainer1.Panel1.Controls.Add(this.label_fer_n_meas);
            this.splitContainer1.Panel1.Controls.Add(this.label_rssi_n_meas);
            this.splitContainer1.Panel1.Controls.Add(this.label_bssid);
            this.splitContainer1.Panel1.Controls.Add(this.label_totalExpetedFrame);
            this.splitContainer1.Panel1.Controls.Add(this.label_num_meas);
            this.splitContainer1.Panel1.Controls.Add(this.label_rssi_accum);
            this.splitContainer1.Panel1.Controls.Add(this.button_exit);
            this.splitContainer1.Panel1.Controls.Add(this.button_pause);
            this.splitContainer1.Panel1.Controls.Add(this.button_reset);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_totalIgnoreCnt);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_totalMeas);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_totalFrmRx);
            this.splitContainer1.Panel1.Controls.Add(this.button_config);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_fer_accum);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_rssi_accum);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_fer_n_meas);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_beaconInterval);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_beaconLength);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_bssid);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_rssi_n_meas);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_measChans);
            this.splitContainer1.Panel1.Controls.Add(this.numericUpDown_numChans);
            this.splitContainer1.Panel1.Controls.Add(this.numericUpDown_numScans);
            this.splitContainer1.Panel1.Controls.Add(this.numericUpDown_totalExpectedFrame);
            this.splitContainer1.Panel1.Controls.Add(this.numericUpDown_numMeas);
            this.splitContainer1.Panel1.Controls.Add(this.numericUpDown_scanDwellTime);
            this.splitContainer1.Panel1.Controls.Add(this.label_measChans);
            this.splitContainer1.Panel1.Controls.Add(this.label_numChans);
            this.splitContainer1.Panel1.Controls.Add(this.label_numScans);
            this.splitContainer1.Panel1.Controls.Add(this.label_beaconInterval);
            this.splitContainer1.Panel1.Controls.Add(this.label_beaconLength);
            this.splitContainer1.Panel1.Controls.Add(this.label_scanDwellTime);
            this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.WifiFERChart);
            this.splitContainer1.Size = new System.Drawing.Size(776, 480);
            this.splitContainer1.SplitterDistance = 307;
            this.splitContainer1.TabIndex = 0;
            // 
            // button_export
            // 
            this.button_export.Location = new System.Drawing.Point(208, 450);
            this.button_export.Name = "button_export";
            this.button_export.Size = new System.Drawing.Size(75, 23);
            this.button_export.TabIndex = 11;
            this.button_export.Text = "Export";
            this.button_export.UseVisualStyleBackColor = true;
            this.button_export.Click += new System.EventHandler(this.button_export_Click);
            // 
            // checkBox_autoStartStop
            // 
            this.checkBox_autoStartStop.AutoSize = true;
            this.checkBox_autoStartStop.Location = new System.Drawing.Point(151, 125);
            this.checkBox_autoStartStop.Name = "checkBox_autoStartStop";
            this.checkBox_autoStartStop.Size = new System.Drawing.Size(100, 17);
            this.checkBox_autoStartStop.TabIndex = 10;
            this.checkBox_autoStartStop.Text = "Auto Start/Stop";
            this.checkBox_autoStartStop.UseVisualStyleBackColor = true;
            // 
            // checkBox_newConfig
            // 
            this.checkBox_newConfig.AutoSize = true;
            this.checkBox_newConfig.Location = new System.Drawing.Point(24, 454);
            this.checkBox_newConfig.Name = "checkBox_newConfig";
            this.checkBox_newConfig.Size = new System.Drawing.Size(168, 17);
            this.checkBox_newConfig.TabIndex = 9;
            this.checkBox_newConfig.Text = "ROM P2.1 Code (Old Method)";
            this.checkBox_newConfig.UseVisualStyleBackColor = true;
            this.checkBox_newConfig.CheckedChanged += new System.EventHandler(this.checkBox_newConfig_CheckedChanged);
            // 
            // label_totalIgnoreCnt
            // 
            this.label_totalIgnoreCnt.AutoSize = true;
            this.label_totalIgnoreCnt.Location = new System.Drawing.Point(20, 330);
            this.label_totalIgnoreCnt.Name = "label_totalIgnoreCnt";
            this.label_totalIgnoreCnt.Size = new System.Drawing.Size(119, 13);
            this.label_totalIgnoreCnt.TabIndex = 8;
            this.label_totalIgnoreCnt.Text = "Total Mismatch Frames:";
            // 
            // label_totalMeas
            // 
            this.label_totalMeas.AutoSize = true;
            this.label_totalMeas.Location = new System.Drawing.Point(21, 310);
            this.label_totalMeas.Name = "label_totalMeas";
            this.label_totalMeas.Size = new System.Drawing.Size(66, 13);
            this.label_totalMeas.TabIndex = 8;
            this.label_totalMeas.Text = "Total Meas: ";
            // 
            // label_totalFrmRx
            // 
            this.label_totalFrmRx.AutoSize = true;
            this.label_totalFrmRx.Location = new System.Drawing.Point(20, 350);
            this.label_totalFrmRx.Name = "label_totalFrmRx";
            this.label_totalFrmRx.Size = new System.Drawing.Size(85, 13);
            this.label_totalFrmRx.TabIndex = 8;
            this.label_totalFrmRx.Text = "Total Frame Rx: ";
            // 
            // label_fer_accum
            // 
            this.label_fer_accum.AutoSize = true;
            this.label_fer_accum.Location = new System.Drawing.Point(20, 390);
            this.label_fer_accum.Name = "label_fer_accum";
            this.label_fer_accum.Size = new System.Drawing.Size(84, 13);
            this.label_fer_accum.TabIndex = 8;
            this.label_fer_accum.Text = "Accum FER(%): ";
            // 
            // label_fer_n_meas
            // 
            this.label_fer_n_meas.AutoSize = true;
            this.label_fer_n_meas.Location = new System.Drawing.Point(20, 290);
            this.label_fer_n_meas.Name = "label_fer_n_meas";
            this.label_fer_n_meas.Size = new System.Drawing.Size(104, 13);
            this.label_fer_n_meas.TabIndex = 8;
            this.label_fer_n_meas.Text = "FER(%)/Num Meas: ";
            // 
            // label_rssi_n_meas
            // 
            this.label_rssi_n_meas.AutoSize = true;
            this.label_rssi_n_meas.Location = new System.Drawing.Point(20, 270);
            this.label_rssi_n_meas.Name = "label_rssi_n_meas";
            this.label_rssi_n_meas.Size = new System.Drawing.Size(121, 13);
            this.label_rssi_n_meas.TabIndex = 8;
            this.label_rssi_n_meas.Text = "RSSI(dBm)/Num Meas: ";
            // 
            // label_bssid
            // 
            this.label_bssid.AutoSize = true;
            this.label_bssid.Location = new System.Drawing.Point(20, 199);
            this.label_bssid.Name = "label_bssid";
            this.label_bssid.Size = new System.Drawing.Size(83, 13);
            this.label_bssid.TabIndex = 8;
            this.label_bssid.Text = "Monitor BSSID: ";
            // 
            // label_totalExpetedFrame
            // 
            this.label_totalExpetedFrame.AutoSize = true;
            this.label_totalExpetedFrame.Location = new System.Drawing.Point(20, 244);
            this.label_totalExpetedFrame.Name = "label_totalExpetedFrame";
            this.label_totalExpetedFrame.Size = new System.Drawing.Size(119, 13);
            this.label_totalExpetedFrame.TabIndex = 8;
            this.label_totalExpetedFrame.Text = "Total Expected Frames:";
            // 
            // label_num_meas
            // 
            this.label_num_meas.AutoSize = true;
            this.label_num_meas.Location = new System.Drawing.Point(20, 224);
            this.label_num_meas.Name = "label_num_meas";
            this.label_num_meas.Size = new System.Drawing.Size(64, 13);
            this.label_num_meas.TabIndex = 8;
            this.label_num_meas.Text = "Num Meas: ";
            // 
            // label_rssi_accum
            // 
            this.label_rssi_accum.AutoSize = true;
            this.label_rssi_accum.Location = new System.Drawing.Point(20, 370);
            this.label_rssi_accum.Name = "label_rssi_accum";
            this.label_rssi_accum.Size = new System.Drawing.Size(98, 13);
            this.label_rssi_accum.TabIndex = 8;
            this.label_rssi_accum.Text = "Accum RSSI(dBm):";
            // 
            // button_exit
            // 
            this.button_exit.Location = new System.Drawing.Point(208, 425);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(75, 23);
            this.button_exit.TabIndex = 7;
            this.button_exit.Text = "Exit";
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // button_pause
            // 
            this.button_pause.Location = new System.Drawing.Point(116, 425);
            this.button_pause.Name = "button_pause";
            this.button_pause.Size = new System.Drawing.Size(75, 23);
            this.button_pause.TabIndex = 7;
            this.button_pause.Text = "Pause";
            this.button_pause.UseVisualStyleBackColor = true;
            this.button_pause.Click += new System.EventHandler(this.button_pause_Click);
            // 
            // button_reset
            // 
            this.button_reset.Location = new System.Drawing.Point(24, 425);
            this.button_reset.Name = "button_reset";
            this.button_reset.Size = new System.Drawing.Size(75, 23);
            this.button_reset.TabIndex = 7;
            this.button_reset.Text = "Reset";
            this.button_reset.UseVisualStyleBackColor = true;
            this.button_reset.Click += new System.EventHandler(this.button_reset_Click);
            // 
            // textBox_totalIgnoreCnt
            // 
            this.textBox_totalIgnoreCnt.Location = new System.Drawing.Point(148, 326);
            this.textBox_totalIgnoreCnt.Name = "textBox_totalIgnoreCnt";
            this.textBox_totalIgnoreCnt.ReadOnly = true;
            this.textBox_totalIgnoreCnt.Size = new System.Drawing.Size(131, 20);
            this.textBox_totalIgnoreCnt.TabIndex = 6;
            // 
            // textBox_totalMeas
            // 
            this.textBox_totalMeas.Location = new System.Drawing.Point(148, 306);
            this.textBox_totalMeas.Name = "textBox_totalMeas";
            this.textBox_totalMeas.ReadOnly = true;
            this.textBox_totalMeas.Size = new System.Drawing.Size(131, 20);
            this.textBox_totalMeas.TabIndex = 6;
            // 
            // textBox_totalFrmRx
            // 
            this.textBox_totalFrmRx.Location = new System.Drawing.Point(148, 346);
            this.textBox_totalFrmRx.Name = "textBox_totalFrmRx";
            this.textBox_totalFrmRx.ReadOnly = true;
            this.textBox_totalFrmRx.Size = new System.Drawing.Size(131, 20);
            this.textBox_totalFrmRx.TabIndex = 6;
            // 
            // button_config
            // 
            this.button_config.Location = new System.Drawing.Point(20, 125);
            this.button_config.Name = "button_config";
            this.button_config.Size = new System.Drawing.Size(75, 23);
            this.button_config.TabIndex = 7;
            this.button_config.Text = "Configure";
            this.button_config.UseVisualStyleBackColor = true;
            this.button_config.Click += new System.EventHandler(this.button_config_Click);
            // 
            // textBox_fer_accum
            // 
            this.textBox_fer_accum.Location = new System.Drawing.Point(148, 386);
            this.textBox_fer_accum.Name = "textBox_fer_accum";
            this.textBox_fer_accum.ReadOnly = true;
            this.textBox_fer_accum.Size = new System.Drawing.Size(131, 20);
            this.textBox_fer_accum.TabIndex = 6;
            // 
            // textBox_rssi_accum
            // 
            this.textBox_rssi_accum.Location = new System.Drawing.Point(148, 366);
            this.textBox_rssi_accum.Name = "textBox_rssi_accum";
            this.textBox_rssi_accum.ReadOnly = true;
            this.textBox_rssi_accum.Size = new System.Drawing.Size(131, 20);
            this.textBox_rssi_accum.TabIndex = 6;
            // 
            // textBox_fer_n_meas
            // 
            this.textBox_fer_n_meas.Location = new System.Drawing.Point(148, 286);
            this.textBox_fer_n_meas.Name = "textBox_fer_n_meas";
            this.textBox_fer_n_meas.ReadOnly = true;
            this.textBox_fer_n_meas.Size = new System.Drawing.Size(131, 20);
            this.textBox_fer_n_meas.TabIndex = 6;
            // 
            // textBox_beaconInterval
            // 
            this.textBox_beaconInterval.Location = new System.Drawing.Point(148, 176);
            this.textBox_beaconInterval.Name = "textBox_beaconInterval";
            this.textBox_beaconInterval.Size = new System.Drawing.Size(131, 20);
            this.textBox_beaconInterval.TabIndex = 6;
            // 
            // textBox_beaconLength
            // 
            this.textBox_beaconLength.Location = new System.Drawing.Point(148, 156);
            this.textBox_beaconLength.Name = "textBox_beaconLength";
            this.textBox_beaconLength.Size = new System.Drawing.Size(131, 20);
            this.textBox_beaconLength.TabIndex = 6;
            // 
            // textBox_bssid
            // 
            this.textBox_bssid.Location = new System.Drawing.Point(148, 195);
            this.textBox_bssid.Name = "textBox_bssid";
            this.textBox_bssid.Size = new System.Drawing.Size(131, 20);
            this.textBox_bssid.TabIndex = 6;
            this.textBox_bssid.Text = "e0:46:9a:3d:1e:d7";
            // 
            // textBox_rssi_n_meas
            // 
            this.textBox_rssi_n_meas.Location = new System.Drawing.Point(148, 266);
            this.textBox_rssi_n_meas.Name = "textBox_rssi_n_meas";
            this.textBox_rssi_n_meas.ReadOnly = true;
            this.textBox_rssi_n_meas.Size = new System.Drawing.Size(131, 20);
            this.textBox_rssi_n_meas.TabIndex = 6;
            // 
            // textBox_measChans
            // 
            this.textBox_measChans.Location = new System.Drawing.Point(208, 95);
            this.textBox_measChans.Name = "textBox_measChans";
            this.textBox_measChans.Size = new System.Drawing.Size(71, 20);
            this.textBox_measChans.TabIndex = 6;
            // 
            // numericUpDown_numChans
            // 
            this.numericUpDown_numChans.Location = new System.Drawing.Point(208, 75);
            this.numericUpDown_numChans.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown_numChans.Name = "numericUpDown_numChans";
            this.numericUpDown_numChans.Size = new System.Drawing.Size(71, 20);
            this.numericUpDown_numChans.TabIndex = 5;
            // 
            // numericUpDown_numScans
            // 
            this.numericUpDown_numScans.Location = new System.Drawing.Point(208, 55);
            this.numericUpDown_numScans.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown_numScans.Name = "numericUpDown_numScans";
            this.numericUpDown_numScans.Size = new System.Drawing.Size(71, 20);
            this.numericUpDown_numScans.TabIndex = 5;
            // 
            // numericUpDown_totalExpectedFrame
            // 
            this.numericUpDown_totalExpectedFrame.Location = new System.Drawing.Point(148, 240);
            this.numericUpDown_totalExpectedFrame.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown_totalExpectedFrame.Name = "numericUpDown_totalExpectedFrame";
            this.numericUpDown_totalExpectedFrame.Size = new System.Drawing.Size(131, 20);
            this.numericUpDown_totalExpectedFrame.TabIndex = 4;
            // 
            // numericUpDown_numMeas
            // 
            this.numericUpDown_numMeas.Location = new System.Drawing.Point(148, 220);
            this.numericUpDown_numMeas.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown_numMeas.Name = "numericUpDown_numMeas";
            this.numericUpDown_numMeas.Size = new System.Drawing.Size(131, 20);
            this.numericUpDown_numMeas.TabIndex = 4;
            // 
            // numericUpDown_scanDwellTime
            // 
            this.numericUpDown_scanDwellTime.Location = new System.Drawing.Point(208, 35);
            this.numericUpDown_scanDwellTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_scanDwellTime.Name = "numericUpDown_scanDwellTime";
            this.numericUpDown_scanDwellTime.Size = new System.Drawing.Size(71, 20);
            this.numericUpDown_scanDwellTime.TabIndex = 4;
            // 
            // label_measChans
            // 
            this.label_measChans.AutoSize = true;
            this.label_measChans.Location = new System.Drawing.Point(20, 99);
            this.label_measChans.Name = "label_measChans";
            this.label_measChans.Size = new System.Drawing.Size(69, 13);
            this.label_measChans.TabIndex = 3;
            this.label_measChans.Text = "Meas Chans:";
            // 
            // label_numChans
            // 
            this.label_numChans.AutoSize = true;
            this.label_numChans.Location = new System.Drawing.Point(20, 79);
            this.label_numChans.Name = "label_numChans";
            this.label_numChans.Size = new System.Drawing.Size(65, 13);
            this.label_numChans.TabIndex = 2;
            this.label_numChans.Text = "Num Chans:";
            // 
            // label_numScans
            // 
            this.label_numScans.AutoSize = true;
            this.label_numScans.Location = new System.Drawing.Point(20, 59);
            this.label_numScans.Name = "label_numScans";
            this.label_numScans.Size = new System.Drawing.Size(65, 13);
            this.label_numScans.TabIndex = 1;
            this.label_numScans.Text = "Num Scans:";
            // 
            // label_beaconInterval
            // 
            this.label_beaconInterval.AutoSize = true;
            this.label_beaconInterval.Location = new System.Drawing.Point(20, 179);
            this.label_beaconInterval.Name = "label_beaconInterval";
            this.label_beaconInterval.Size = new System.Drawing.Size(107, 13);
            this.label_beaconInterval.TabIndex = 0;
            this.label_beaconInterval.Text = "Beacon Interval (ms):";
            // 
            // label_beaconLength
            // 
            this.label_beaconLength.AutoSize = true;
            this.label_beaconLength.Location = new System.Drawing.Point(20, 159);
            this.label_beaconLength.Name = "label_beaconLength";
            this.label_beaconLength.Size = new System.Drawing.Size(105, 13);
            this.label_beaconLength.TabIndex = 0;
            this.label_beaconLength.Text = "Beacon Length (ms):";
            // 
            // label_scanDwellTime
            // 
            this.label_scanDwellTime.AutoSize = true;
            this.label_scanDwellTime.Location = new System.Drawing.Point(20, 39);
            this.label_scanDwellTime.Name = "label_scanDwellTime";
            this.label_scanDwellTime.Size = new System.Drawing.Size(115, 13);
            this.label_scanDwellTime.TabIndex = 0;
            this.label_scanDwellTime.Text = "ScanDwellTime(10ms):";
            // 
            // WifiFERChart
            // 
            this.WifiFERChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(223)))), ((int)(((byte)(193)))));
            this.WifiFERChart.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            this.WifiFERChart.BorderlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(64)))), ((int)(((byte)(1)))));
            this.WifiFERChart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.WifiFERChart.BorderlineWidth = 2;
            this.WifiFERChart.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
            chartArea3.Area3DStyle.Inclination = 40;
            chartArea3.Area3DStyle.IsClustered = true;
            chartArea3.Area3DStyle.IsRightAngleAxes = false;
            chartArea3.Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.Realistic;
            chartArea3.Area3DStyle.Perspective = 9;
            chartArea3.Area3DStyle.Rotation = 25;
            chartArea3.Area3DStyle.WallWidth = 3;
            chartArea3.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea3.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea3.AxisX.Title = "Sample";
            chartArea3.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea3.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea3.AxisY.Title = "FER";
            chartArea3.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea3.BackColor = System.Drawing.Color.OldLace;
            chartArea3.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea3.BackSecondaryColor = System.Drawing.Color.White;
            chartArea3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea3.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea3.Name = "Default";
            chartArea3.ShadowColor = System.Drawing.Color.Transparent;
            this.WifiFERChart.ChartAreas.Add(chartArea3);
            this.WifiFERChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend3.Alignment = System.Drawing.StringAlignment.Center;
            legend3.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend3.Name = "FERLegend";
            this.WifiFERChart.Legends.Add(legend3);
            this.WifiFERChart.Location = new System.Drawing.Point(0, 0);
            this.WifiFERChart.Name = "WifiFERChart";
            series7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            series7.ChartArea = "Default";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.Color = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(65)))), ((int)(((byte)(140)))), ((int)(((byte)(240)))));
            series7.Legend = "FERLegend";
            series7.MarkerSize = 4;
            series7.Name = "FER";
            series7.ShadowColor = System.Drawing.Color.Black;
            series7.ShadowOffset = 2;
            series7.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series7.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            series8.ChartArea = "Default";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series8.Color = System.Drawing.Color.Red;
            series8.Legend = "FERLegend";
            series8.Name = "RSSI";
            series8.ShadowColor = System.Drawing.Color.Black;
            series8.ShadowOffset = 2;
            series8.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series8.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series8.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.WifiFERChart.Series.Add(series7);
            this.WifiFERChart.Series.Add(series8);
            this.WifiFERChart.Size = new System.Drawing.Size(465, 480);
            this.WifiFERChart.TabIndex = 27;
            title3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title3.Name = "Title1";
            title3.Text = "FER/RSSI";
            this.WifiFERChart.Titles.Add(title3);
            // 
            // saveFileDialog_csv
            // 
            this.saveFileDialog_csv.DefaultExt = "csv";
            this.saveFileDialog_csv.Filter = "All Files (*.*)|*.*";
            // 
            // frmCommWiFiFER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 480);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCommWiFiFER";
            this.Text = "FER WiFi";
            this.Load += new System.EventHandler(this.frmCommWiFiFER_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_numChans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_numScans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_totalExpectedFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_numMeas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scanDwellTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WifiFERChart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox textBox_measChans;
        private System.Windows.Forms.NumericUpDown numericUpDown_numChans;
        private System.Windows.Forms.NumericUpDown numericUpDown_numScans;
        private System.Windows.Forms.NumericUpDown numericUpDown_scanDwellTime;
        private System.Windows.Forms.Label label_measChans;
        private System.Windows.Forms.Label label_numChans;
        private System.Windows.Forms.Label label_numScans;
        private System.Windows.Forms.Label label_scanDwellTime;

        private System.Windows.Forms.Label label_fer_accum;
        private System.Windows.Forms.Label label_fer_n_meas;
        private System.Windows.Forms.Label label_rssi_n_meas;
        private System.Windows.Forms.Label label_num_meas;
        private System.Windows.Forms.Label label_rssi_accum;
        private System.Windows.Forms.Button button_reset;
        private System.Windows.Forms.Button button_config;
        private System.Windows.Forms.TextBox textBox_fer_accum;
        private System.Windows.Forms.TextBox textBox_rssi_accum;
        private System.Windows.Forms.TextBox textBox_fer_n_meas;
        private System.Windows.Forms.TextBox textBox_rssi_n_meas;

        private System.Windows.Forms.NumericUpDown numericUpDown_numMeas;
        private System.Windows.Forms.Label label_bssid;
        private System.Windows.Forms.TextBox textBox_bssid;
        private System.Windows.Forms.Button button_exit;
        private System.Windows.Forms.Label label_beaconInterval;
        private System.Windows.Forms.Label label_beaconLength;
        private System.Windows.Forms.TextBox textBox_beaconInterval;
        private System.Windows.Forms.TextBox textBox_beaconLength;
        private System.Windows.Forms.Label label_totalFrmRx;
        private System.Windows.Forms.TextBox textBox_totalFrmRx;
        private System.Windows.Forms.Label label_totalMeas;
        private System.Windows.Forms.TextBox textBox_totalMeas;
        private System.Windows.Forms.Label label_totalIgnoreCnt;
        private System.Windows.Forms.TextBox textBox_totalIgnoreCnt;
        private System.Windows.Forms.Button button_pause;
        private System.Windows.Forms.CheckBox checkBox_newConfig;
        private System.Windows.Forms.CheckBox checkBox_autoStartStop;
        private System.Windows.Forms.Button button_export;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_csv;
        private System.Windows.Forms.Label label_totalExpetedFrame;
        private System.Windows.Forms.NumericUpDown numericUpDown_totalExpectedFrame;
        private System.Windows.Forms.DataVisualization.Charting.Chart WifiFERChart;
    }
}
