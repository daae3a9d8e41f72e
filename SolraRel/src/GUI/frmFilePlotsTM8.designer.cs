namespace SolraRel.GUI
{
    partial class frmFilePlotsTM8
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label logPathLabel;
        private System.Windows.Forms.Button browserButton;
        private System.Windows.Forms.TextBox fileNameTxtBox;
        private System.Windows.Forms.Label plotOptLabel;
        private System.Windows.Forms.Label logDurLabel;
        private System.Windows.Forms.NumericUpDown logDurNumericUpDown;
        private System.Windows.Forms.Label durUnitLabel;
        private System.Windows.Forms.ComboBox plotOptCombox;
        private System.Windows.Forms.Button plotButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button stopButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFilePlotsTM8));
            this.logPathLabel = new System.Windows.Forms.Label();
            this.browserButton = new System.Windows.Forms.Button();
            this.fileNameTxtBox = new System.Windows.Forms.TextBox();
            this.plotOptLabel = new System.Windows.Forms.Label();
            this.logDurLabel = new System.Windows.Forms.Label();
            this.logDurNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.durUnitLabel = new System.Windows.Forms.Label();
            this.plotOptCombox = new System.Windows.Forms.ComboBox();
            this.plotButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.logDurNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // logPathLabel
            // 
            this.logPathLabel.AutoSize = true;
            this.logPathLabel.Location = new System.Drawing.Point(28, 28);
            this.logPathLabel.Name = "logPathLabel";
            this.logPathLabel.Size = new System.Drawing.Size(68, 13);
            this.logPathLabel.TabIndex = 0;
            this.logPathLabel.Text = "Test Log File";
            // 
            // browserButton
            // 
            this.browserButton.Location = new System.Drawing.Point(465, 47);
            this.browserButton.Name = "browserButton";
            this.browserButton.Size = new System.Drawing.Size(26, 22);
            this.browserButton.TabIndex = 1;
            this.browserButton.Text = "&....";
            this.browserButton.UseVisualStyleBackColor = true;
            this.browserButton.Click += new System.EventHandler(this.browserButton_Click);
            // 
            // fileNameTxtBox
            // 
            this.fileNameTxtBox.Location = new System.Drawing.Point(31, 48);
            this.fileNameTxtBox.Name = "fileNameTxtBox";
            this.fileNameTxtBox.Size = new System.Drawing.Size(428, 20);
            this.fileNameTxtBox.TabIndex = 2;
            // 
            // plotOptLabel
            // 
            this.plotOptLabel.AutoSize = true;
            this.plotOptLabel.Location = new System.Drawing.Point(28, 92);
            this.plotOptLabel.Name = "plotOptLabel";
            this.plotOptLabel.Size = new System.Drawing.Size(64, 13);
            this.plotOptLabel.TabIndex = 3;
            this.plotOptLabel.Text = "Plot Options";
            // 
            // logDurLabel
            // 
            this.logDurLabel.AutoSize = true;
            this.logDurLabel.Location = new System.Drawing.Point(188, 93);
            this.logDurLabel.Name = "logDurLabel";
            this.logDurLabel.Size = new System.Drawing.Size(68, 13);
            this.logDurLabel.TabIndex = 4;
            this.logDurLabel.Text = "Log Duration";
            // 
            // logDurNumericUpDown
            // 
            this.logDurNumericUpDown.Location = new System.Drawing.Point(192, 116);
            this.logDurNumericUpDown.Name = "logDurNumericUpDown";
            this.logDurNumericUpDown.Size = new System.Drawing.Size(95, 20);
            this.logDurNumericUpDown.TabIndex = 5;
            // 
            // durUnitLabel
            // 
            this.durUnitLabel.AutoSize = true;
            this.durUnitLabel.Location = new System.Drawing.Point(291, 118);
            this.durUnitLabel.Name = "durUnitLabel";
            this.durUnitLabel.Size = new System.Drawing.Size(44, 13);
            this.durUnitLabel.TabIndex = 6;
            this.durUnitLabel.Text = "Minutes";
            // 
            // plotOptCombox
            // 
            this.plotOptCombox.FormattingEnabled = true;
            this.plotOptCombox.Items.AddRange(new object[] {
            "Jitter",
            "Doppler",
            "CNO",
            "RTC",
            "AGC"});
            this.plotOptCombox.Location = new System.Drawing.Point(31, 113);
            this.plotOptCombox.Name = "plotOptCombox";
            this.plotOptCombox.Size = new System.Drawing.Size(103, 21);
            this.plotOptCombox.TabIndex = 7;
            // 
            // plotButton
            // 
            this.plotButton.Location = new System.Drawing.Point(31, 162);
            this.plotButton.Name = "plotButton";
            this.plotButton.Size = new System.Drawing.Size(103, 23);
            this.plotButton.TabIndex = 8;
            this.plotButton.Text = "Plot Data";
            this.plotButton.UseVisualStyleBackColor = true;
            this.plotButton.Click += new System.EventHandler(this.plotButton_Click);
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(191, 164);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(96, 23);
            this.startButton.TabIndex = 9;
            this.startButton.Text = "Start Logging";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(350, 166);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(109, 23);
            this.stopButton.TabIndex = 10;
            this.stopButton.Text = "Stop Logging";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // frmFilePlotsTM8
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 224);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.plotButton);
            this.Controls.Add(this.plotOptCombox);
            this.Controls.Add(this.durUnitLabel);
            this.Controls.Add(this.logDurNumericUpDown);
            this.Controls.Add(this.logDurLabel);
            this.Controls.Add(this.plotOptLabel);
            this.Controls.Add(this.fileNameTxtBox);
            this.Controls.Add(this.browserButton);
            this.Controls.Add(this.logPathLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFilePlotsTM8";
            this.Text = "frmFilePlotsTM8";
            this.Load += new System.EventHandler(this.frmFilePlotsTM8_Load);
            ((System.ComponentModel.ISupportInitialize)(this.logDurNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
