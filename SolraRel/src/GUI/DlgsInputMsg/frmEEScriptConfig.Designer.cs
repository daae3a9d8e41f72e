namespace SolraRel.GUI.DlgsInputMsg
{
    partial class frmEEScriptConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEEScriptConfig));
            this.label_dutNumber = new System.Windows.Forms.Label();
            this.button_next = new System.Windows.Forms.Button();
            this.button_prev = new System.Windows.Forms.Button();
            this.button_done = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.label_trackerPort = new System.Windows.Forms.Label();
            this.numericUpDown_trackerPort = new System.Windows.Forms.NumericUpDown();
            this.label_EEPort = new System.Windows.Forms.Label();
            this.numericUpDown_EEPort = new System.Windows.Forms.NumericUpDown();
            this.label_HostFile = new System.Windows.Forms.Label();
            this.textBox_hostFile = new System.Windows.Forms.TextBox();
            this.label_serverURL = new System.Windows.Forms.Label();
            this.comboBox_serverUrl = new System.Windows.Forms.ComboBox();
            this.groupBox_EEServer = new System.Windows.Forms.GroupBox();
            this.textBox_gloFolder = new System.Windows.Forms.TextBox();
            this.label_gloFolder = new System.Windows.Forms.Label();
            this.textBox_gpsFolder = new System.Windows.Forms.TextBox();
            this.textBox_GLOAuthCode = new System.Windows.Forms.TextBox();
            this.textBox_GPSAuthCode = new System.Windows.Forms.TextBox();
            this.numericUpDown_EEGLODate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_EEGPSDate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_serverPort = new System.Windows.Forms.NumericUpDown();
            this.label_expireDay = new System.Windows.Forms.Label();
            this.label_EELGODate = new System.Windows.Forms.Label();
            this.label_serverPort = new System.Windows.Forms.Label();
            this.label_GLOAuthCode = new System.Windows.Forms.Label();
            this.label_gpsFolder = new System.Windows.Forms.Label();
            this.label_GPSAuthCode = new System.Windows.Forms.Label();
            this.label_eeGPSdate = new System.Windows.Forms.Label();
            this.comboBox_eeExpDay = new System.Windows.Forms.ComboBox();
            this.label_configFile = new System.Windows.Forms.Label();
            this.textBox_configFile = new System.Windows.Forms.TextBox();
            this.button_browseHost = new System.Windows.Forms.Button();
            this.button_browseConfig = new System.Windows.Forms.Button();
            this.label_storage = new System.Windows.Forms.Label();
            this.comboBox_eeStorage = new System.Windows.Forms.ComboBox();
            this.label_downloadBaud = new System.Windows.Forms.Label();
            this.comboBox_eeDlBaud = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_trackerPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EEPort)).BeginInit();
            this.groupBox_EEServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EEGLODate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EEGPSDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_serverPort)).BeginInit();
            this.SuspendLayout();
            // 
            // label_dutNumber
            // 
            this.label_dutNumber.AutoSize = true;
            this.label_dutNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_dutNumber.Location = new System.Drawing.Point(280, 19);
            this.label_dutNumber.Name = "label_dutNumber";
            this.label_dutNumber.Size = new System.Drawing.Size(41, 13);
            this.label_dutNumber.TabIndex = 0;
            this.label_dutNumber.Text = "DUT: ";
            // 
            // button_next
            // 
            this.button_next.Location = new System.Drawing.Point(492, 45);
            this.button_next.Name = "button_next";
            this.button_next.Size = new System.Drawing.Size(75, 23);
            this.button_next.TabIndex = 1;
            this.button_next.Text = "Next >>";
            this.button_next.UseVisualStyleBackColor = true;
            this.button_next.Click += new System.EventHandler(this.button_next_Click);
            // 
            // button_prev
            // 
            this.button_prev.Location = new System.Drawing.Point(411, 45);
            this.button_prev.Name = "button_prev";
            this.button_prev.Size = new System.Drawing.Size(75, 23);
            this.button_prev.TabIndex = 1;
            this.button_prev.Text = "<< Prev";
            this.button_prev.UseVisualStyleBackColor = true;
            this.button_prev.Click += new System.EventHandler(this.button_prev_Click);
            // 
            // button_done
            // 
            this.button_done.Location = new System.Drawing.Point(411, 74);
            this.button_done.Name = "button_done";
            this.button_done.Size = new System.Drawing.Size(75, 23);
            this.button_done.TabIndex = 1;
            this.button_done.Text = "Done";
            this.button_done.UseVisualStyleBackColor = true;
            this.button_done.Click += new System.EventHandler(this.button_done_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(492, 74);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 1;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // label_trackerPort
            // 
            this.label_trackerPort.AutoSize = true;
            this.label_trackerPort.Location = new System.Drawing.Point(36, 56);
            this.label_trackerPort.Name = "label_trackerPort";
            this.label_trackerPort.Size = new System.Drawing.Size(69, 13);
            this.label_trackerPort.TabIndex = 2;
            this.label_trackerPort.Text = "Tracker Port:";
            // 
            // numericUpDown_trackerPort
            // 
            this.numericUpDown_trackerPort.Location = new System.Drawing.Point(116, 52);
            this.numericUpDown_trackerPort.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_trackerPort.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericUpDown_trackerPort.Name = "numericUpDown_trackerPort";
            this.numericUpDown_trackerPort.ReadOnly = true;
            this.numericUpDown_trackerPort.Size = new System.Drawing.Size(120, 20);
            this.numericUpDown_trackerPort.TabIndex = 3;
            // 
            // label_EEPort
            // 
            this.label_EEPort.AutoSize = true;
            this.label_EEPort.Location = new System.Drawing.Point(36, 76);
            this.label_EEPort.Name = "label_EEPort";
            this.label_EEPort.Size = new System.Drawing.Size(46, 13);
            this.label_EEPort.TabIndex = 2;
            this.label_EEPort.Text = "EE Port:";
            // 
            // numericUpDown_EEPort
            // 
            this.numericUpDown_EEPort.Location = new System.Drawing.Point(116, 72);
            this.numericUpDown_EEPort.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_EEPort.Name = "numericUpDown_EEPort";
            this.numericUpDown_EEPort.Size = new System.Drawing.Size(120, 20);
            this.numericUpDown_EEPort.TabIndex = 3;
            this.numericUpDown_EEPort.ValueChanged += new System.EventHandler(this.numericUpDown_EEPort_ValueChanged);
            // 
            // label_HostFile
            // 
            this.label_HostFile.AutoSize = true;
            this.label_HostFile.Location = new System.Drawing.Point(36, 124);
            this.label_HostFile.Name = "label_HostFile";
            this.label_HostFile.Size = new System.Drawing.Size(69, 13);
            this.label_HostFile.TabIndex = 2;
            this.label_HostFile.Text = "Host Dir/File:";
            // 
            // textBox_hostFile
            // 
            this.textBox_hostFile.Location = new System.Drawing.Point(116, 120);
            this.textBox_hostFile.Name = "textBox_hostFile";
            this.textBox_hostFile.Size = new System.Drawing.Size(405, 20);
            this.textBox_hostFile.TabIndex = 4;
            this.textBox_hostFile.TextChanged += new System.EventHandler(this.textBox_hostFile_TextChanged);
            // 
            // label_serverURL
            // 
            this.label_serverURL.AutoSize = true;
            this.label_serverURL.Location = new System.Drawing.Point(21, 31);
            this.label_serverURL.Name = "label_serverURL";
            this.label_serverURL.Size = new System.Drawing.Size(66, 13);
            this.label_serverURL.TabIndex = 5;
            this.label_serverURL.Text = "Server URL:";
            // 
            // comboBox_serverUrl
            // 
            this.comboBox_serverUrl.FormattingEnabled = true;
            this.comboBox_serverUrl.Location = new System.Drawing.Point(129, 27);
            this.comboBox_serverUrl.Name = "comboBox_serverUrl";
            this.comboBox_serverUrl.Size = new System.Drawing.Size(378, 21);
            this.comboBox_serverUrl.TabIndex = 6;
            this.comboBox_serverUrl.SelectedIndexChanged += new System.EventHandler(this.comboBox_serverUrl_SelectedIndexChanged);
            // 
            // groupBox_EEServer
            // 
            this.groupBox_EEServer.Controls.Add(this.textBox_gloFolder);
            this.groupBox_EEServer.Controls.Add(this.label_gloFolder);
            this.groupBox_EEServer.Controls.Add(this.textBox_gpsFolder);
            this.groupBox_EEServer.Controls.Add(this.textBox_GLOAuthCode);
            this.groupBox_EEServer.Controls.Add(this.textBox_GPSAuthCode);
            this.groupBox_EEServer.Controls.Add(this.numericUpDown_EEGLODate);
            this.groupBox_EEServer.Controls.Add(this.numericUpDown_EEGPSDate);
            this.groupBox_EEServer.Controls.Add(this.numericUpDown_serverPort);
            this.groupBox_EEServer.Controls.Add(this.label_expireDay);
            this.groupBox_EEServer.Controls.Add(this.label_EELGODate);
            this.groupBox_EEServer.Controls.Add(this.label_serverPort);
            this.groupBox_EEServer.Controls.Add(this.label_GLOAuthCode);
            this.groupBox_EEServer.Controls.Add(this.label_gpsFolder);
            this.groupBox_EEServer.Controls.Add(this.label_GPSAuthCode);
            this.groupBox_EEServer.Controls.Add(this.label_eeGPSdate);
            this.groupBox_EEServer.Controls.Add(this.comboBox_eeExpDay);
            this.groupBox_EEServer.Controls.Add(this.comboBox_serverUrl);
            this.groupBox_EEServer.Controls.Add(this.label_serverURL);
            this.groupBox_EEServer.Location = new System.Drawing.Point(39, 176);
            this.groupBox_EEServer.Name = "groupBox_EEServer";
            this.groupBox_EEServer.Size = new System.Drawing.Size(528, 191);
            this.groupBox_EEServer.TabIndex = 7;
            this.groupBox_EEServer.TabStop = false;
            this.groupBox_EEServer.Text = "EE Server";
            // 
            // textBox_gloFolder
            // 
            this.textBox_gloFolder.Location = new System.Drawing.Point(387, 147);
            this.textBox_gloFolder.Name = "textBox_gloFolder";
            this.textBox_gloFolder.Size = new System.Drawing.Size(120, 20);
            this.textBox_gloFolder.TabIndex = 11;
            this.textBox_gloFolder.Text = "glonass";
            this.textBox_gloFolder.TextChanged += new System.EventHandler(this.textBox_gloFolder_TextChanged);
            // 
            // label_gloFolder
            // 
            this.label_gloFolder.AutoSize = true;
            this.label_gloFolder.Location = new System.Drawing.Point(279, 151);
            this.label_gloFolder.Name = "label_gloFolder";
            this.label_gloFolder.Size = new System.Drawing.Size(64, 13);
            this.label_gloFolder.TabIndex = 10;
            this.label_gloFolder.Text = "GLO Folder:";
            // 
            // textBox_gpsFolder
            // 
            this.textBox_gpsFolder.Location = new System.Drawing.Point(129, 147);
            this.textBox_gpsFolder.Name = "textBox_gpsFolder";
            this.textBox_gpsFolder.Size = new System.Drawing.Size(120, 20);
            this.textBox_gpsFolder.TabIndex = 9;
            this.textBox_gpsFolder.Text = "gps";
            this.textBox_gpsFolder.TextChanged += new System.EventHandler(this.textBox_gpsFolder_TextChanged);
            // 
            // textBox_GLOAuthCode
            // 
            this.textBox_GLOAuthCode.Location = new System.Drawing.Point(129, 127);
            this.textBox_GLOAuthCode.Name = "textBox_GLOAuthCode";
            this.textBox_GLOAuthCode.Size = new System.Drawing.Size(378, 20);
            this.textBox_GLOAuthCode.TabIndex = 9;
            this.textBox_GLOAuthCode.TextChanged += new System.EventHandler(this.textBox_GLOAuthCode_TextChanged);
            // 
            // textBox_GPSAuthCode
            // 
            this.textBox_GPSAuthCode.Location = new System.Drawing.Point(129, 107);
            this.textBox_GPSAuthCode.Name = "textBox_GPSAuthCode";
            this.textBox_GPSAuthCode.Size = new System.Drawing.Size(378, 20);
            this.textBox_GPSAuthCode.TabIndex = 9;
            this.textBox_GPSAuthCode.TextChanged += new System.EventHandler(this.textBox_GPSAuthCode_TextChanged);
            // 
            // numericUpDown_EEGLODate
            // 
            this.numericUpDown_EEGLODate.Location = new System.Drawing.Point(129, 61);
            this.numericUpDown_EEGLODate.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_EEGLODate.Name = "numericUpDown_EEGLODate";
            this.numericUpDown_EEGLODate.Size = new System.Drawing.Size(120, 20);
            this.numericUpDown_EEGLODate.TabIndex = 8;
            this.numericUpDown_EEGLODate.ValueChanged += new System.EventHandler(this.numericUpDown_EEGLODate_ValueChanged);
            // 
            // numericUpDown_EEGPSDate
            // 
            this.numericUpDown_EEGPSDate.Location = new System.Drawing.Point(129, 81);
            this.numericUpDown_EEGPSDate.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_EEGPSDate.Name = "numericUpDown_EEGPSDate";
            this.numericUpDown_EEGPSDate.Size = new System.Drawing.Size(120, 20);
            this.numericUpDown_EEGPSDate.TabIndex = 8;
            this.numericUpDown_EEGPSDate.ValueChanged += new System.EventHandler(this.numericUpDown_EEGPSDate_ValueChanged);
            // 
            // numericUpDown_serverPort
            // 
            this.numericUpDown_serverPort.Location = new System.Drawing.Point(387, 61);
            this.numericUpDown_serverPort.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDown_serverPort.Name = "numericUpDown_serverPort";
            this.numericUpDown_serverPort.Size = new System.Drawing.Size(120, 20);
            this.numericUpDown_serverPort.TabIndex = 8;
            this.numericUpDown_serverPort.ValueChanged += new System.EventHandler(this.numericUpDown_serverPort_ValueChanged);
            // 
            // label_expireDay
            // 
            this.label_expireDay.AutoSize = true;
            this.label_expireDay.Location = new System.Drawing.Point(279, 84);
            this.label_expireDay.Name = "label_expireDay";
            this.label_expireDay.Size = new System.Drawing.Size(95, 13);
            this.label_expireDay.TabIndex = 7;
            this.label_expireDay.Text = "EE Expiration Day:";
            // 
            // label_EELGODate
            // 
            this.label_EELGODate.AutoSize = true;
            this.label_EELGODate.Location = new System.Drawing.Point(21, 65);
            this.label_EELGODate.Name = "label_EELGODate";
            this.label_EELGODate.Size = new System.Drawing.Size(75, 13);
            this.label_EELGODate.TabIndex = 7;
            this.label_EELGODate.Text = "GLO EE Date:";
            // 
            // label_serverPort
            // 
            this.label_serverPort.AutoSize = true;
            this.label_serverPort.Location = new System.Drawing.Point(279, 65);
            this.label_serverPort.Name = "label_serverPort";
            this.label_serverPort.Size = new System.Drawing.Size(63, 13);
            this.label_serverPort.TabIndex = 7;
            this.label_serverPort.Text = "Server Port:";
            // 
            // label_GLOAuthCode
            // 
            this.label_GLOAuthCode.AutoSize = true;
            this.label_GLOAuthCode.Location = new System.Drawing.Point(21, 131);
            this.label_GLOAuthCode.Name = "label_GLOAuthCode";
            this.label_GLOAuthCode.Size = new System.Drawing.Size(85, 13);
            this.label_GLOAuthCode.TabIndex = 7;
            this.label_GLOAuthCode.Text = "GLO Auth Code:";
            // 
            // label_gpsFolder
            // 
            this.label_gpsFolder.AutoSize = true;
            this.label_gpsFolder.Location = new System.Drawing.Point(21, 151);
            this.label_gpsFolder.Name = "label_gpsFolder";
            this.label_gpsFolder.Size = new System.Drawing.Size(64, 13);
            this.label_gpsFolder.TabIndex = 7;
            this.label_gpsFolder.Text = "GPS Folder:";
            // 
            // label_GPSAuthCode
            // 
            this.label_GPSAuthCode.AutoSize = true;
            this.label_GPSAuthCode.Location = new System.Drawing.Point(21, 111);
            this.label_GPSAuthCode.Name = "label_GPSAuthCode";
            this.label_GPSAuthCode.Size = new System.Drawing.Size(85, 13);
            this.label_GPSAuthCode.TabIndex = 7;
            this.label_GPSAuthCode.Text = "GPS Auth Code:";
            // 
            // label_eeGPSdate
            // 
            this.label_eeGPSdate.AutoSize = true;
            this.label_eeGPSdate.Location = new System.Drawing.Point(21, 88);
            this.label_eeGPSdate.Name = "label_eeGPSdate";
            this.label_eeGPSdate.Size = new System.Drawing.Size(75, 13);
            this.label_eeGPSdate.TabIndex = 7;
            this.label_eeGPSdate.Text = "GPS EE Date:";
            // 
            // comboBox_eeExpDay
            // 
            this.comboBox_eeExpDay.FormattingEnabled = true;
            this.comboBox_eeExpDay.Location = new System.Drawing.Point(387, 80);
            this.comboBox_eeExpDay.Name = "comboBox_eeExpDay";
            this.comboBox_eeExpDay.Size = new System.Drawing.Size(120, 21);
            this.comboBox_eeExpDay.TabIndex = 6;
            this.comboBox_eeExpDay.SelectedIndexChanged += new System.EventHandler(this.comboBox_eeExpDay_SelectedIndexChanged);
            // 
            // label_configFile
            // 
            this.label_configFile.AutoSize = true;
            this.label_configFile.Location = new System.Drawing.Point(36, 144);
            this.label_configFile.Name = "label_configFile";
            this.label_configFile.Size = new System.Drawing.Size(59, 13);
            this.label_configFile.TabIndex = 2;
            this.label_configFile.Text = "Config File:";
            // 
            // textBox_configFile
            // 
            this.textBox_configFile.Location = new System.Drawing.Point(116, 140);
            this.textBox_configFile.Name = "textBox_configFile";
            this.textBox_configFile.Size = new System.Drawing.Size(405, 20);
            this.textBox_configFile.TabIndex = 4;
            this.textBox_configFile.TextChanged += new System.EventHandler(this.textBox_configFile_TextChanged);
            // 
            // button_browseHost
            // 
            this.button_browseHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_browseHost.Location = new System.Drawing.Point(530, 120);
            this.button_browseHost.Name = "button_browseHost";
            this.button_browseHost.Size = new System.Drawing.Size(37, 20);
            this.button_browseHost.TabIndex = 8;
            this.button_browseHost.Text = "...";
            this.button_browseHost.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_browseHost.UseVisualStyleBackColor = true;
            this.button_browseHost.Click += new System.EventHandler(this.button_browseHost_Click);
            // 
            // button_browseConfig
            // 
            this.button_browseConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_browseConfig.Location = new System.Drawing.Point(530, 140);
            this.button_browseConfig.Name = "button_browseConfig";
            this.button_browseConfig.Size = new System.Drawing.Size(37, 20);
            this.button_browseConfig.TabIndex = 8;
            this.button_browseConfig.Text = "...";
            this.button_browseConfig.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_browseConfig.UseVisualStyleBackColor = true;
            this.button_browseConfig.Click += new System.EventHandler(this.button_browseConfig_Click);
            // 
            // label_storage
            // 
            this.label_storage.AutoSize = true;
            this.label_storage.Location = new System.Drawing.Point(249, 56);
            this.label_storage.Name = "label_storage";
            this.label_storage.Size = new System.Drawing.Size(64, 13);
            this.label_storage.TabIndex = 2;
            this.label_storage.Text = "EE Storage:";
            // 
            // comboBox_eeStorage
            // 
            this.comboBox_eeStorage.FormattingEnabled = true;
            this.comboBox_eeStorage.Location = new System.Drawing.Point(323, 51);
            this.comboBox_eeStorage.Name = "comboBox_eeStorage";
            this.comboBox_eeStorage.Size = new System.Drawing.Size(71, 21);
            this.comboBox_eeStorage.TabIndex = 9;
            this.comboBox_eeStorage.SelectedIndexChanged += new System.EventHandler(this.comboBox_eeStorage_SelectedIndexChanged);
            // 
            // label_downloadBaud
            // 
            this.label_downloadBaud.AutoSize = true;
            this.label_downloadBaud.Location = new System.Drawing.Point(249, 77);
            this.label_downloadBaud.Name = "label_downloadBaud";
            this.label_downloadBaud.Size = new System.Drawing.Size(52, 13);
            this.label_downloadBaud.TabIndex = 2;
            this.label_downloadBaud.Text = "DL Baud:";
            // 
            // comboBox_eeDlBaud
            // 
            this.comboBox_eeDlBaud.FormattingEnabled = true;
            this.comboBox_eeDlBaud.Location = new System.Drawing.Point(323, 72);
            this.comboBox_eeDlBaud.Name = "comboBox_eeDlBaud";
            this.comboBox_eeDlBaud.Size = new System.Drawing.Size(71, 21);
            this.comboBox_eeDlBaud.TabIndex = 9;
            this.comboBox_eeDlBaud.SelectedIndexChanged += new System.EventHandler(this.comboBox_eeDlBaud_SelectedIndexChanged);
            // 
            // frmEEScriptConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 389);
            this.Controls.Add(this.comboBox_eeDlBaud);
            this.Controls.Add(this.comboBox_eeStorage);
            this.Controls.Add(this.button_browseConfig);
            this.Controls.Add(this.button_browseHost);
            this.Controls.Add(this.groupBox_EEServer);
            this.Controls.Add(this.textBox_configFile);
            this.Controls.Add(this.textBox_hostFile);
            this.Controls.Add(this.label_configFile);
            this.Controls.Add(this.numericUpDown_EEPort);
            this.Controls.Add(this.label_downloadBaud);
            this.Controls.Add(this.label_HostFile);
            this.Controls.Add(this.label_storage);
            this.Controls.Add(this.label_EEPort);
            this.Controls.Add(this.numericUpDown_trackerPort);
            this.Controls.Add(this.label_trackerPort);
            this.Controls.Add(this.button_prev);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_done);
            this.Controls.Add(this.button_next);
            this.Controls.Add(this.label_dutNumber);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEEScriptConfig";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "EE Automation Config";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEEScriptConfig_FormClosing);
            this.Load += new System.EventHandler(this.frmEEScriptConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_trackerPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EEPort)).EndInit();
            this.groupBox_EEServer.ResumeLayout(false);
            this.groupBox_EEServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EEGLODate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EEGPSDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_serverPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_dutNumber;
        private System.Windows.Forms.Button button_next;
        private System.Windows.Forms.Button button_prev;
        private System.Windows.Forms.Button button_done;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Label label_trackerPort;
        private System.Windows.Forms.NumericUpDown numericUpDown_trackerPort;
        private System.Windows.Forms.Label label_EEPort;
        private System.Windows.Forms.NumericUpDown numericUpDown_EEPort;
        private System.Windows.Forms.Label label_HostFile;
        private System.Windows.Forms.TextBox textBox_hostFile;
        private System.Windows.Forms.Label label_serverURL;
        private System.Windows.Forms.ComboBox comboBox_serverUrl;
        private System.Windows.Forms.GroupBox groupBox_EEServer;
        private System.Windows.Forms.NumericUpDown numericUpDown_EEGPSDate;
        private System.Windows.Forms.Label label_expireDay;
        private System.Windows.Forms.Label label_eeGPSdate;
        private System.Windows.Forms.ComboBox comboBox_eeExpDay;
        private System.Windows.Forms.Label label_configFile;
        private System.Windows.Forms.TextBox textBox_configFile;
        private System.Windows.Forms.NumericUpDown numericUpDown_serverPort;
        private System.Windows.Forms.Label label_serverPort;
        private System.Windows.Forms.NumericUpDown numericUpDown_EEGLODate;
        private System.Windows.Forms.Label label_EELGODate;
        private System.Windows.Forms.Button button_browseHost;
        private System.Windows.Forms.Button button_browseConfig;
        private System.Windows.Forms.Label label_storage;
        private System.Windows.Forms.ComboBox comboBox_eeStorage;
        private System.Windows.Forms.TextBox textBox_GLOAuthCode;
        private System.Windows.Forms.TextBox textBox_GPSAuthCode;
        private System.Windows.Forms.Label label_GLOAuthCode;
        private System.Windows.Forms.Label label_GPSAuthCode;
        private System.Windows.Forms.Label label_downloadBaud;
        private System.Windows.Forms.ComboBox comboBox_eeDlBaud;
        private System.Windows.Forms.TextBox textBox_gloFolder;
        private System.Windows.Forms.Label label_gloFolder;
        private System.Windows.Forms.TextBox textBox_gpsFolder;
        private System.Windows.Forms.Label label_gpsFolder;
    }
}
