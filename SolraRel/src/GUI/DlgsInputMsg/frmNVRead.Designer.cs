namespace SolraRel.GUI.DlgsInputMsg
{
    partial class frmNVRead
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNVRead));
            this.ReadButton = new System.Windows.Forms.Button();
            this.P2LRefFileBrowser = new System.Windows.Forms.Button();
            this.NVSettingsDirFileVal = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.WriteButton = new System.Windows.Forms.Button();
            this.AdbSyncButton = new System.Windows.Forms.Button();
            this.OfflineButton = new System.Windows.Forms.Button();
            this.ResetButton = new System.Windows.Forms.Button();
            this.NVReadstatusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.NVdataGridView = new System.Windows.Forms.DataGridView();
            this.NV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueConfig = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HexValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.NVReadstatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NVdataGridView)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(376, 54);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(54, 23);
            this.ReadButton.TabIndex = 47;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = true;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // P2LRefFileBrowser
            // 
            this.P2LRefFileBrowser.Location = new System.Drawing.Point(739, 14);
            this.P2LRefFileBrowser.Name = "P2LRefFileBrowser";
            this.P2LRefFileBrowser.Size = new System.Drawing.Size(10, 24);
            this.P2LRefFileBrowser.TabIndex = 46;
            this.P2LRefFileBrowser.Text = "...";
            this.P2LRefFileBrowser.UseVisualStyleBackColor = true;
            // 
            // NVSettingsDirFileVal
            // 
            this.NVSettingsDirFileVal.Location = new System.Drawing.Point(133, 34);
            this.NVSettingsDirFileVal.Name = "NVSettingsDirFileVal";
            this.NVSettingsDirFileVal.Size = new System.Drawing.Size(316, 20);
            this.NVSettingsDirFileVal.TabIndex = 45;
            // 
            // BrowseButton
            // 
            this.BrowseButton.Location = new System.Drawing.Point(448, 25);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(54, 23);
            this.BrowseButton.TabIndex = 41;
            this.BrowseButton.Text = "Browse";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "NV Settings Config";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.OfflineButton);
            this.groupBox1.Controls.Add(this.WriteButton);
            this.groupBox1.Controls.Add(this.AdbSyncButton);
            this.groupBox1.Controls.Add(this.ReadButton);
            this.groupBox1.Controls.Add(this.BrowseButton);
            this.groupBox1.Controls.Add(this.ResetButton);
            this.groupBox1.Location = new System.Drawing.Point(7, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(514, 93);
            this.groupBox1.TabIndex = 48;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "NV File";
            // 
            // WriteButton
            // 
            this.WriteButton.Location = new System.Drawing.Point(447, 54);
            this.WriteButton.Name = "WriteButton";
            this.WriteButton.Size = new System.Drawing.Size(54, 23);
            this.WriteButton.TabIndex = 38;
            this.WriteButton.Text = "Write";
            this.WriteButton.UseVisualStyleBackColor = true;
            this.WriteButton.Click += new System.EventHandler(this.WriteButton_Click);
            // 
            // AdbSyncButton
            // 
            this.AdbSyncButton.Location = new System.Drawing.Point(126, 54);
            this.AdbSyncButton.Name = "AdbSyncButton";
            this.AdbSyncButton.Size = new System.Drawing.Size(91, 23);
            this.AdbSyncButton.TabIndex = 7;
            this.AdbSyncButton.Text = "Adb Shell Sync";
            this.AdbSyncButton.UseVisualStyleBackColor = true;
            this.AdbSyncButton.Click += new System.EventHandler(this.AdbSyncButton_Click);
            // 
            // OfflineButton
            // 
            this.OfflineButton.Location = new System.Drawing.Point(234, 54);
            this.OfflineButton.Name = "OfflineButton";
            this.OfflineButton.Size = new System.Drawing.Size(54, 23);
            this.OfflineButton.TabIndex = 6;
            this.OfflineButton.Text = "Offline";
            this.OfflineButton.UseVisualStyleBackColor = true;
            this.OfflineButton.Click += new System.EventHandler(this.OfflineButton_Click);
            // 
            // ResetButton
            // 
            this.ResetButton.Location = new System.Drawing.Point(305, 54);
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Size = new System.Drawing.Size(54, 23);
            this.ResetButton.TabIndex = 5;
            this.ResetButton.Text = "Reset";
            this.ResetButton.UseVisualStyleBackColor = true;
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // NVReadstatusStrip
            // 
            this.NVReadstatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.NVReadstatusStrip.Location = new System.Drawing.Point(0, 391);
            this.NVReadstatusStrip.Name = "NVReadstatusStrip";
            this.NVReadstatusStrip.Size = new System.Drawing.Size(539, 22);
            this.NVReadstatusStrip.TabIndex = 49;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(422, 17);
            this.toolStripStatusLabel1.Spring = true;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // NVdataGridView
            // 
            this.NVdataGridView.AllowUserToAddRows = false;
            this.NVdataGridView.AllowUserToDeleteRows = false;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.NVdataGridView.ColumnHeadersDefaultCellStyle = headerStyle;
            this.NVdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.NVdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NV,
            this.ValueConfig,
            this.HexValue,
            this.ValueDevice,
            this.Status});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.NVdataGridView.DefaultCellStyle = cellStyle;
            this.NVdataGridView.Location = new System.Drawing.Point(14, 19);
            this.NVdataGridView.Name = "NVdataGridView";
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.NVdataGridView.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.NVdataGridView.Size = new System.Drawing.Size(486, 263);
            this.NVdataGridView.TabIndex = 50;
            // 
            // NV
            // 
            this.NV.Frozen = true;
            this.NV.HeaderText = "NV";
            this.NV.Name = "NV";
            this.NV.ReadOnly = true;
            // 
            // ValueConfig
            // 
            this.ValueConfig.HeaderText = "Value in Config";
            this.ValueConfig.Name = "ValueConfig";
            this.ValueConfig.ReadOnly = true;
            this.ValueConfig.Width = 90;
            // 
            // HexValue
            // 
            this.HexValue.HeaderText = "Hex Value";
            this.HexValue.Name = "HexValue";
            this.HexValue.ReadOnly = true;
            this.HexValue.Width = 90;
            // 
            // ValueDevice
            // 
            this.ValueDevice.HeaderText = "Value from Device";
            this.ValueDevice.Name = "ValueDevice";
            this.ValueDevice.ReadOnly = true;
            this.ValueDevice.Width = 90;
            // 
            // Status
            // 
            this.Status.FalseValue = "X";
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.ThreeState = true;
            this.Status.TrueValue = "Y";
            this.Status.Width = 70;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.NVdataGridView);
            this.groupBox2.Location = new System.Drawing.Point(9, 100);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(512, 288);
            this.groupBox2.TabIndex = 51;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "NV values read from device";
            // 
            // frmNVRead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 413);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.NVReadstatusStrip);
            this.Controls.Add(this.P2LRefFileBrowser);
            this.Controls.Add(this.NVSettingsDirFileVal);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmNVRead";
            this.Text = "NV Settings";
            this.Load += new System.EventHandler(this.frmNVRead_Load);
            this.groupBox1.ResumeLayout(false);
            this.NVReadstatusStrip.ResumeLayout(false);
            this.NVReadstatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NVdataGridView)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button ReadButton;
        private System.Windows.Forms.Button P2LRefFileBrowser;
        private System.Windows.Forms.TextBox NVSettingsDirFileVal;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.StatusStrip NVReadstatusStrip;
        private System.Windows.Forms.DataGridView NVdataGridView;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.DataGridViewTextBoxColumn NV;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueConfig;
        private System.Windows.Forms.DataGridViewTextBoxColumn HexValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueDevice;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Status;
        private System.Windows.Forms.Button AdbSyncButton;
        private System.Windows.Forms.Button OfflineButton;
        private System.Windows.Forms.Button ResetButton;
        private System.Windows.Forms.Button WriteButton;
    }
}
