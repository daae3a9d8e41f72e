namespace SolraRel.GUI.Communication
{
    partial class frmCommSettingMKTG
    {
        private System.Collections.Hashtable USBModPortToOrgPortHash = new System.Collections.Hashtable();
        private string SPIPortNum = string.Empty;
        private FTD2XX_NET.FTDI myFtdiDevice = new FTD2XX_NET.FTDI();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommSettingMKTG));
            this.frmCommSettingsOkBtn = new System.Windows.Forms.Button();
            this.frmCommSettingsCancelBtn = new System.Windows.Forms.Button();
            this.autoBaudChkBox = new System.Windows.Forms.CheckBox();
            this.frmCommOpenProtocolsLabel = new System.Windows.Forms.Label();
            this.cboBaud = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboProtocols = new System.Windows.Forms.ComboBox();
            this.toolTip_numSens = new System.Windows.Forms.ToolTip(this.components);
            this.cboPort = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.checkBox_isDRRx = new System.Windows.Forms.CheckBox();
            this.frmCommSettingsConTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.hostAppSPIRadioBtn = new System.Windows.Forms.RadioButton();
            this.hostAppRS232RadioBtn = new System.Windows.Forms.RadioButton();
            this.COMDeviceTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_Protocols = new System.Windows.Forms.ComboBox();
            this.comboBox_BaudRate = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SPI_SerialNum_marketing = new System.Windows.Forms.Label();
            this.SPI_DetectBtn = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.SPI_DelayTxtBox_marketing = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.SPI_ModeComboBox_marketing = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBox_spiBitRate_marketing = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.SPI_LengthTxtBox_marketing = new System.Windows.Forms.TextBox();
            this.frmCommSettingsConTypeGrpBox.SuspendLayout();
            this.COMDeviceTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // frmCommSettingsOkBtn
            // 
            this.frmCommSettingsOkBtn.Location = new System.Drawing.Point(119, 268);
            this.frmCommSettingsOkBtn.Name = "frmCommSettingsOkBtn";
            this.frmCommSettingsOkBtn.Size = new System.Drawing.Size(75, 23);
            this.frmCommSettingsOkBtn.TabIndex = 0;
            this.frmCommSettingsOkBtn.Text = "&OK";
            this.frmCommSettingsOkBtn.UseVisualStyleBackColor = true;
            this.frmCommSettingsOkBtn.Click += new System.EventHandler(this.frmCommSettingsOkBtn_Click);
            // 
            // frmCommSettingsCancelBtn
            // 
            this.frmCommSettingsCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.frmCommSettingsCancelBtn.Location = new System.Drawing.Point(209, 268);
            this.frmCommSettingsCancelBtn.Name = "frmCommSettingsCancelBtn";
            this.frmCommSettingsCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.frmCommSettingsCancelBtn.TabIndex = 1;
            this.frmCommSettingsCancelBtn.Text = "&Cancel";
            this.frmCommSettingsCancelBtn.UseVisualStyleBackColor = true;
            this.frmCommSettingsCancelBtn.Click += new System.EventHandler(this.frmCommSettingsCancelBtn_Click);
            // 
            // autoBaudChkBox
            // 
            this.autoBaudChkBox.AutoSize = true;
            this.autoBaudChkBox.Location = new System.Drawing.Point(233, 79);
            this.autoBaudChkBox.Name = "autoBaudChkBox";
            this.autoBaudChkBox.Size = new System.Drawing.Size(83, 17);
            this.autoBaudChkBox.TabIndex = 3;
            this.autoBaudChkBox.Text = "Auto Detect";
            this.autoBaudChkBox.UseVisualStyleBackColor = true;
            this.autoBaudChkBox.CheckedChanged += new System.EventHandler(this.autoBaudChkBox_CheckedChanged);
            // 
            // frmCommOpenProtocolsLabel
            // 
            this.frmCommOpenProtocolsLabel.AutoSize = true;
            this.frmCommOpenProtocolsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.frmCommOpenProtocolsLabel.Location = new System.Drawing.Point(13, 133);
            this.frmCommOpenProtocolsLabel.Name = "frmCommOpenProtocolsLabel";
            this.frmCommOpenProtocolsLabel.Size = new System.Drawing.Size(54, 13);
            this.frmCommOpenProtocolsLabel.TabIndex = 20;
            this.frmCommOpenProtocolsLabel.Text = "Protocols:";
            // 
            // cboBaud
            // 
            this.cboBaud.FormattingEnabled = true;
            this.cboBaud.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600",
            "1228800"});
            this.cboBaud.Location = new System.Drawing.Point(74, 75);
            this.cboBaud.Name = "cboBaud";
            this.cboBaud.Size = new System.Drawing.Size(139, 21);
            this.cboBaud.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Baud Rate:";
            // 
            // cboProtocols
            // 
            this.cboProtocols.FormattingEnabled = true;
            this.cboProtocols.Location = new System.Drawing.Point(74, 130);
            this.cboProtocols.Name = "cboProtocols";
            this.cboProtocols.Size = new System.Drawing.Size(139, 21);
            this.cboProtocols.TabIndex = 2;
            this.cboProtocols.SelectedIndexChanged += new System.EventHandler(this.cboProtocols_SelectedIndexChanged);
            // 
            // cboPort
            // 
            this.cboPort.FormattingEnabled = true;
            this.cboPort.Location = new System.Drawing.Point(74, 16);
            this.cboPort.Name = "cboPort";
            this.cboPort.Size = new System.Drawing.Size(139, 21);
            this.cboPort.TabIndex = 0;
            this.cboPort.SelectedIndexChanged += new System.EventHandler(this.cboPort_SelectedIndexChanged);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(13, 24);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(53, 13);
            this.Label1.TabIndex = 15;
            this.Label1.Text = "Receiver:";
            // 
            // checkBox_isDRRx
            // 
            this.checkBox_isDRRx.AutoSize = true;
            this.checkBox_isDRRx.Location = new System.Drawing.Point(233, 134);
            this.checkBox_isDRRx.Name = "checkBox_isDRRx";
            this.checkBox_isDRRx.Size = new System.Drawing.Size(88, 17);
            this.checkBox_isDRRx.TabIndex = 6;
            this.checkBox_isDRRx.Text = "DR Receiver";
            this.checkBox_isDRRx.UseVisualStyleBackColor = true;
            // 
            // frmCommSettingsConTypeGrpBox
            // 
            this.frmCommSettingsConTypeGrpBox.Controls.Add(this.hostAppSPIRadioBtn);
            this.frmCommSettingsConTypeGrpBox.Controls.Add(this.hostAppRS232RadioBtn);
            this.frmCommSettingsConTypeGrpBox.Location = new System.Drawing.Point(12, 12);
            this.frmCommSettingsConTypeGrpBox.Name = "frmCommSettingsConTypeGrpBox";
            this.frmCommSettingsConTypeGrpBox.Size = new System.Drawing.Size(386, 47);
            this.frmCommSettingsConTypeGrpBox.TabIndex = 21;
            this.frmCommSettingsConTypeGrpBox.TabStop = false;
            this.frmCommSettingsConTypeGrpBox.Text = "Physical Connection";
            // 
            // hostAppSPIRadioBtn
            // 
            this.hostAppSPIRadioBtn.AutoSize = true;
            this.hostAppSPIRadioBtn.Location = new System.Drawing.Point(121, 15);
            this.hostAppSPIRadioBtn.Name = "hostAppSPIRadioBtn";
            this.hostAppSPIRadioBtn.Size = new System.Drawing.Size(42, 17);
            this.hostAppSPIRadioBtn.TabIndex = 3;
            this.hostAppSPIRadioBtn.TabStop = true;
            this.hostAppSPIRadioBtn.Text = "SPI";
            this.hostAppSPIRadioBtn.UseVisualStyleBackColor = true;
            this.hostAppSPIRadioBtn.CheckedChanged += new System.EventHandler(this.hostAppSPIRadioBtn_CheckedChanged);
            // 
            // hostAppRS232RadioBtn
            // 
            this.hostAppRS232RadioBtn.AutoSize = true;
            this.hostAppRS232RadioBtn.Checked = true;
            this.hostAppRS232RadioBtn.Location = new System.Drawing.Point(17, 15);
            this.hostAppRS232RadioBtn.Name = "hostAppRS232RadioBtn";
            this.hostAppRS232RadioBtn.Size = new System.Drawing.Size(85, 17);
            this.hostAppRS232RadioBtn.TabIndex = 0;
            this.hostAppRS232RadioBtn.TabStop = true;
            this.hostAppRS232RadioBtn.Text = "RS232/USB";
            this.hostAppRS232RadioBtn.UseVisualStyleBackColor = true;
            this.hostAppRS232RadioBtn.CheckedChanged += new System.EventHandler(this.hostAppRS232RadioBtn_CheckedChanged);
            // 
            // COMDeviceTabControl
            // 
            this.COMDeviceTabControl.Controls.Add(this.tabPage1);
            this.COMDeviceTabControl.Controls.Add(this.tabPage2);
            this.COMDeviceTabControl.Location = new System.Drawing.Point(12, 65);
            this.COMDeviceTabControl.Name = "COMDeviceTabControl";
            this.COMDeviceTabControl.SelectedIndex = 0;
            this.COMDeviceTabControl.Size = new System.Drawing.Size(386, 197);
            this.COMDeviceTabControl.TabIndex = 22;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.frmCommOpenProtocolsLabel);
            this.tabPage1.Controls.Add(this.autoBaudChkBox);
            this.tabPage1.Controls.Add(this.cboProtocols);
            this.tabPage1.Controls.Add(this.checkBox_isDRRx);
            this.tabPage1.Controls.Add(this.cboPort);
            this.tabPage1.Controls.Add(this.Label1);
            this.tabPage1.Controls.Add(this.cboBaud);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(378, 171);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "RS232";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.comboBox_Protocols);
            this.tabPage2.Controls.Add(this.comboBox_BaudRate);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.SPI_SerialNum_marketing);
            this.tabPage2.Controls.Add(this.SPI_DetectBtn);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.SPI_DelayTxtBox_marketing);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.SPI_ModeComboBox_marketing);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.comboBox_spiBitRate_marketing);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Controls.Add(this.label24);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.SPI_LengthTxtBox_marketing);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(378, 171);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "SPI";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 62;
            this.label3.Text = "Protocols:";
            // 
            // comboBox_Protocols
            // 
            this.comboBox_Protocols.FormattingEnabled = true;
            this.comboBox_Protocols.Location = new System.Drawing.Point(67, 111);
            this.comboBox_Protocols.Name = "comboBox_Protocols";
            this.comboBox_Protocols.Size = new System.Drawing.Size(139, 21);
            this.comboBox_Protocols.TabIndex = 60;
            // 
            // comboBox_BaudRate
            // 
            this.comboBox_BaudRate.FormattingEnabled = true;
            this.comboBox_BaudRate.Items.AddRange(new object[] {
            "115200"});
            this.comboBox_BaudRate.Location = new System.Drawing.Point(67, 88);
            this.comboBox_BaudRate.Name = "comboBox_BaudRate";
            this.comboBox_BaudRate.Size = new System.Drawing.Size(139, 21);
            this.comboBox_BaudRate.TabIndex = 59;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 61;
            this.label4.Text = "Baud Rate:";
            // 
            // SPI_SerialNum_marketing
            // 
            this.SPI_SerialNum_marketing.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SPI_SerialNum_marketing.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.SPI_SerialNum_marketing.Location = new System.Drawing.Point(3, 151);
            this.SPI_SerialNum_marketing.Name = "SPI_SerialNum_marketing";
            this.SPI_SerialNum_marketing.Size = new System.Drawing.Size(372, 17);
            this.SPI_SerialNum_marketing.TabIndex = 58;
            this.SPI_SerialNum_marketing.Text = "Serial Number";
            // 
            // SPI_DetectBtn
            // 
            this.SPI_DetectBtn.Location = new System.Drawing.Point(261, 109);
            this.SPI_DetectBtn.Name = "SPI_DetectBtn";
            this.SPI_DetectBtn.Size = new System.Drawing.Size(79, 23);
            this.SPI_DetectBtn.TabIndex = 57;
            this.SPI_DetectBtn.Text = "Detect";
            this.SPI_DetectBtn.UseVisualStyleBackColor = true;
            this.SPI_DetectBtn.Click += new System.EventHandler(this.SPI_DetectBtn_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(355, 43);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(20, 13);
            this.label22.TabIndex = 56;
            this.label22.Text = "ms";
            // 
            // SPI_DelayTxtBox_marketing
            // 
            this.SPI_DelayTxtBox_marketing.Location = new System.Drawing.Point(261, 39);
            this.SPI_DelayTxtBox_marketing.Name = "SPI_DelayTxtBox_marketing";
            this.SPI_DelayTxtBox_marketing.Size = new System.Drawing.Size(83, 20);
            this.SPI_DelayTxtBox_marketing.TabIndex = 53;
            this.SPI_DelayTxtBox_marketing.Text = "0";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(201, 43);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(37, 13);
            this.label21.TabIndex = 55;
            this.label21.Text = "Delay:";
            // 
            // SPI_ModeComboBox_marketing
            // 
            this.SPI_ModeComboBox_marketing.FormattingEnabled = true;
            this.SPI_ModeComboBox_marketing.Items.AddRange(new object[] {
            "Mode 1",
            "Mode 3 (CCK Only)"});
            this.SPI_ModeComboBox_marketing.Location = new System.Drawing.Point(261, 18);
            this.SPI_ModeComboBox_marketing.Name = "SPI_ModeComboBox_marketing";
            this.SPI_ModeComboBox_marketing.Size = new System.Drawing.Size(83, 21);
            this.SPI_ModeComboBox_marketing.TabIndex = 52;
            this.SPI_ModeComboBox_marketing.Text = "Mode 1";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(201, 22);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(37, 13);
            this.label20.TabIndex = 54;
            this.label20.Text = "Mode:";
            // 
            // comboBox_spiBitRate_marketing
            // 
            this.comboBox_spiBitRate_marketing.FormattingEnabled = true;
            this.comboBox_spiBitRate_marketing.Items.AddRange(new object[] {
            "125",
            "250",
            "500",
            "1000",
            "2000",
            "4000",
            "6000"});
            this.comboBox_spiBitRate_marketing.Location = new System.Drawing.Point(67, 19);
            this.comboBox_spiBitRate_marketing.Name = "comboBox_spiBitRate_marketing";
            this.comboBox_spiBitRate_marketing.Size = new System.Drawing.Size(83, 21);
            this.comboBox_spiBitRate_marketing.TabIndex = 51;
            this.comboBox_spiBitRate_marketing.Text = "4000";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(7, 22);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(48, 13);
            this.label26.TabIndex = 50;
            this.label26.Text = "Bit Rate:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(161, 22);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(26, 13);
            this.label25.TabIndex = 49;
            this.label25.Text = "kHz";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(7, 46);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(43, 13);
            this.label24.TabIndex = 48;
            this.label24.Text = "Length:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(161, 46);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(32, 13);
            this.label23.TabIndex = 47;
            this.label23.Text = "bytes";
            // 
            // SPI_LengthTxtBox_marketing
            // 
            this.SPI_LengthTxtBox_marketing.Location = new System.Drawing.Point(67, 42);
            this.SPI_LengthTxtBox_marketing.Name = "SPI_LengthTxtBox_marketing";
            this.SPI_LengthTxtBox_marketing.Size = new System.Drawing.Size(83, 20);
            this.SPI_LengthTxtBox_marketing.TabIndex = 46;
            this.SPI_LengthTxtBox_marketing.Text = "1000";
            // 
            // frmCommSettingMKTG
            // 
            this.AcceptButton = this.frmCommSettingsOkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.CancelButton = this.frmCommSettingsCancelBtn;
            this.ClientSize = new System.Drawing.Size(407, 302);
            this.Controls.Add(this.frmCommSettingsConTypeGrpBox);
            this.Controls.Add(this.frmCommSettingsCancelBtn);
            this.Controls.Add(this.frmCommSettingsOkBtn);
            this.Controls.Add(this.COMDeviceTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCommSettingMKTG";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connection Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCommSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmCommSettings_Load);
            this.frmCommSettingsConTypeGrpBox.ResumeLayout(false);
            this.frmCommSettingsConTypeGrpBox.PerformLayout();
            this.COMDeviceTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button frmCommSettingsOkBtn;
        private System.Windows.Forms.Button frmCommSettingsCancelBtn;
        private System.Windows.Forms.ComboBox cboBaud;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label frmCommOpenProtocolsLabel;
        private System.Windows.Forms.ComboBox cboProtocols;
        private System.Windows.Forms.CheckBox autoBaudChkBox;
        private System.Windows.Forms.ToolTip toolTip_numSens;
        private System.Windows.Forms.ComboBox cboPort;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.CheckBox checkBox_isDRRx;
        private System.Windows.Forms.GroupBox frmCommSettingsConTypeGrpBox;
        private System.Windows.Forms.RadioButton hostAppSPIRadioBtn;
        private System.Windows.Forms.RadioButton hostAppRS232RadioBtn;
        private System.Windows.Forms.TabControl COMDeviceTabControl;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ComboBox comboBox_spiBitRate_marketing;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox SPI_LengthTxtBox_marketing;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox SPI_DelayTxtBox_marketing;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox SPI_ModeComboBox_marketing;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button SPI_DetectBtn;
        private System.Windows.Forms.Label SPI_SerialNum_marketing;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_Protocols;
        private System.Windows.Forms.ComboBox comboBox_BaudRate;
        private System.Windows.Forms.Label label4;
    }
}
