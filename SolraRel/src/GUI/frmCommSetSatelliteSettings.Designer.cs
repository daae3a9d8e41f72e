namespace SolraRel.GUI
{
    partial class frmCommSetSatelliteSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommSetSatelliteSettings));
            this.groupBox_GlobalNavigation = new System.Windows.Forms.GroupBox();
            this.radioButton_GPS_BDS2 = new System.Windows.Forms.RadioButton();
            this.radioButton_GPS_GLONASS = new System.Windows.Forms.RadioButton();
            this.radioButton_GPS = new System.Windows.Forms.RadioButton();
            this.groupBox_RegionalNavigation = new System.Windows.Forms.GroupBox();
            this.checkBox_QZSS = new System.Windows.Forms.CheckBox();
            this.groupBox_Augmentation = new System.Windows.Forms.GroupBox();
            this.checkBox_SBAS = new System.Windows.Forms.CheckBox();
            this.button_Send = new System.Windows.Forms.Button();
            this.button_Exit = new System.Windows.Forms.Button();
            this.groupBox_GlobalNavigation.SuspendLayout();
            this.groupBox_RegionalNavigation.SuspendLayout();
            this.groupBox_Augmentation.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_GlobalNavigation
            // 
            this.groupBox_GlobalNavigation.Controls.Add(this.radioButton_GPS_BDS2);
            this.groupBox_GlobalNavigation.Controls.Add(this.radioButton_GPS_GLONASS);
            this.groupBox_GlobalNavigation.Controls.Add(this.radioButton_GPS);
            this.groupBox_GlobalNavigation.Location = new System.Drawing.Point(12, 12);
            this.groupBox_GlobalNavigation.Name = "groupBox_GlobalNavigation";
            this.groupBox_GlobalNavigation.Size = new System.Drawing.Size(242, 87);
            this.groupBox_GlobalNavigation.TabIndex = 0;
            this.groupBox_GlobalNavigation.TabStop = false;
            this.groupBox_GlobalNavigation.Text = "Global navigation systems:";
            // 
            // radioButton_GPS_BDS2
            // 
            this.radioButton_GPS_BDS2.AutoSize = true;
            this.radioButton_GPS_BDS2.Location = new System.Drawing.Point(6, 65);
            this.radioButton_GPS_BDS2.Name = "radioButton_GPS_BDS2";
            this.radioButton_GPS_BDS2.Size = new System.Drawing.Size(90, 17);
            this.radioButton_GPS_BDS2.TabIndex = 3;
            this.radioButton_GPS_BDS2.TabStop = true;
            this.radioButton_GPS_BDS2.Text = "GPS + BDS-II";
            this.radioButton_GPS_BDS2.UseVisualStyleBackColor = true;
            // 
            // radioButton_GPS_GLONASS
            // 
            this.radioButton_GPS_GLONASS.AutoSize = true;
            this.radioButton_GPS_GLONASS.Location = new System.Drawing.Point(6, 42);
            this.radioButton_GPS_GLONASS.Name = "radioButton_GPS_GLONASS";
            this.radioButton_GPS_GLONASS.Size = new System.Drawing.Size(110, 17);
            this.radioButton_GPS_GLONASS.TabIndex = 2;
            this.radioButton_GPS_GLONASS.TabStop = true;
            this.radioButton_GPS_GLONASS.Text = "GPS + GLONASS";
            this.radioButton_GPS_GLONASS.UseVisualStyleBackColor = true;
            // 
            // radioButton_GPS
            // 
            this.radioButton_GPS.AutoSize = true;
            this.radioButton_GPS.Location = new System.Drawing.Point(6, 19);
            this.radioButton_GPS.Name = "radioButton_GPS";
            this.radioButton_GPS.Size = new System.Drawing.Size(47, 17);
            this.radioButton_GPS.TabIndex = 1;
            this.radioButton_GPS.TabStop = true;
            this.radioButton_GPS.Text = "GPS";
            this.radioButton_GPS.UseVisualStyleBackColor = true;
            // 
            // groupBox_RegionalNavigation
            // 
            this.groupBox_RegionalNavigation.Controls.Add(this.checkBox_QZSS);
            this.groupBox_RegionalNavigation.Location = new System.Drawing.Point(12, 105);
            this.groupBox_RegionalNavigation.Name = "groupBox_RegionalNavigation";
            this.groupBox_RegionalNavigation.Size = new System.Drawing.Size(242, 40);
            this.groupBox_RegionalNavigation.TabIndex = 0;
            this.groupBox_RegionalNavigation.TabStop = false;
            this.groupBox_RegionalNavigation.Text = "Regional navigation system:";
            // 
            // checkBox_QZSS
            // 
            this.checkBox_QZSS.AutoSize = true;
            this.checkBox_QZSS.Location = new System.Drawing.Point(6, 19);
            this.checkBox_QZSS.Name = "checkBox_QZSS";
            this.checkBox_QZSS.Size = new System.Drawing.Size(55, 17);
            this.checkBox_QZSS.TabIndex = 4;
            this.checkBox_QZSS.Text = "QZSS";
            this.checkBox_QZSS.UseVisualStyleBackColor = true;
            // 
            // groupBox_Augmentation
            // 
            this.groupBox_Augmentation.Controls.Add(this.checkBox_SBAS);
            this.groupBox_Augmentation.Location = new System.Drawing.Point(12, 151);
            this.groupBox_Augmentation.Name = "groupBox_Augmentation";
            this.groupBox_Augmentation.Size = new System.Drawing.Size(242, 39);
            this.groupBox_Augmentation.TabIndex = 0;
            this.groupBox_Augmentation.TabStop = false;
            this.groupBox_Augmentation.Text = "Augmentation:";
            // 
            // checkBox_SBAS
            // 
            this.checkBox_SBAS.AutoSize = true;
            this.checkBox_SBAS.Location = new System.Drawing.Point(6, 19);
            this.checkBox_SBAS.Name = "checkBox_SBAS";
            this.checkBox_SBAS.Size = new System.Drawing.Size(216, 17);
            this.checkBox_SBAS.TabIndex = 5;
            this.checkBox_SBAS.Text = "SBAS(WAAS, EGNOS, MSAS, GAGAN)";
            this.checkBox_SBAS.UseVisualStyleBackColor = true;
            // 
            // button_Send
            // 
            this.button_Send.Location = new System.Drawing.Point(50, 199);
            this.button_Send.Name = "button_Send";
            this.button_Send.Size = new System.Drawing.Size(75, 23);
            this.button_Send.TabIndex = 6;
            this.button_Send.Text = "Send";
            this.button_Send.UseVisualStyleBackColor = true;
            this.button_Send.Click += new System.EventHandler(this.button_Send_Click);
            // 
            // button_Exit
            // 
            this.button_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Exit.Location = new System.Drawing.Point(143, 199);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size(75, 23);
            this.button_Exit.TabIndex = 7;
            this.button_Exit.Text = "Exit";
            this.button_Exit.UseVisualStyleBackColor = true;
            // 
            // frmCommSetSatelliteSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Exit;
            this.ClientSize = new System.Drawing.Size(266, 234);
            this.Controls.Add(this.button_Exit);
            this.Controls.Add(this.button_Send);
            this.Controls.Add(this.groupBox_Augmentation);
            this.Controls.Add(this.groupBox_RegionalNavigation);
            this.Controls.Add(this.groupBox_GlobalNavigation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCommSetSatelliteSettings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Set Satellite settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCommSetSatelliteSettings_FormClosing);
            this.groupBox_GlobalNavigation.ResumeLayout(false);
            this.groupBox_GlobalNavigation.PerformLayout();
            this.groupBox_RegionalNavigation.ResumeLayout(false);
            this.groupBox_RegionalNavigation.PerformLayout();
            this.groupBox_Augmentation.ResumeLayout(false);
            this.groupBox_Augmentation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_GlobalNavigation;
        private System.Windows.Forms.RadioButton radioButton_GPS_BDS2;
        private System.Windows.Forms.RadioButton radioButton_GPS_GLONASS;
        private System.Windows.Forms.RadioButton radioButton_GPS;
        private System.Windows.Forms.GroupBox groupBox_RegionalNavigation;
        private System.Windows.Forms.CheckBox checkBox_QZSS;
        private System.Windows.Forms.GroupBox groupBox_Augmentation;
        private System.Windows.Forms.CheckBox checkBox_SBAS;
        private System.Windows.Forms.Button button_Send;
        private System.Windows.Forms.Button button_Exit;
    }
}
