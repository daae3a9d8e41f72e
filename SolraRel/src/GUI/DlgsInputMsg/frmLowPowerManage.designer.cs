namespace SolraRel.GUI.DlgsInputMsg
{
    partial class frmLowPowerManage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLowPowerManage));
            this.frmLowPowerManageGroupBox = new System.Windows.Forms.GroupBox();
            this.qualityOfPosCboBox = new System.Windows.Forms.ComboBox();
            this.updateRateCboBox = new System.Windows.Forms.ComboBox();
            this.qualityOfPosLbl = new System.Windows.Forms.Label();
            this.updateRateLbl = new System.Windows.Forms.Label();
            this.inputB02Lbl = new System.Windows.Forms.Label();
            this.frmLowPowerAdvCancelBtn = new System.Windows.Forms.Button();
            this.frmLowPowerOkBtn = new System.Windows.Forms.Button();
            this.frmLowPowerAdvanceBtn = new System.Windows.Forms.Button();
            this.frmLowPowerManageGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // frmLowPowerManageGroupBox
            // 
            this.frmLowPowerManageGroupBox.Controls.Add(this.qualityOfPosCboBox);
            this.frmLowPowerManageGroupBox.Controls.Add(this.updateRateCboBox);
            this.frmLowPowerManageGroupBox.Controls.Add(this.qualityOfPosLbl);
            this.frmLowPowerManageGroupBox.Controls.Add(this.updateRateLbl);
            this.frmLowPowerManageGroupBox.Controls.Add(this.inputB02Lbl);
            this.frmLowPowerManageGroupBox.Location = new System.Drawing.Point(24, 13);
            this.frmLowPowerManageGroupBox.Name = "frmLowPowerManageGroupBox";
            this.frmLowPowerManageGroupBox.Size = new System.Drawing.Size(299, 155);
            this.frmLowPowerManageGroupBox.TabIndex = 16;
            this.frmLowPowerManageGroupBox.TabStop = false;
            this.frmLowPowerManageGroupBox.Text = "Power Management";
            // 
            // qualityOfPosCboBox
            // 
            this.qualityOfPosCboBox.FormattingEnabled = true;
            this.qualityOfPosCboBox.Items.AddRange(new object[] {
            "None",
            "Low",
            "Medium",
            "High"});
            this.qualityOfPosCboBox.Location = new System.Drawing.Point(149, 114);
            this.qualityOfPosCboBox.Name = "qualityOfPosCboBox";
            this.qualityOfPosCboBox.Size = new System.Drawing.Size(84, 21);
            this.qualityOfPosCboBox.TabIndex = 15;
            // 
            // updateRateCboBox
            // 
            this.updateRateCboBox.FormattingEnabled = true;
            this.updateRateCboBox.Items.AddRange(new object[] {
            "10Hz",
            "5Hz",
            "1Hz",
            "1sec",
            "2sec",
            "3sec",
            "6sec",
            "30sec",
            "60sec"});
            this.updateRateCboBox.Location = new System.Drawing.Point(149, 77);
            this.updateRateCboBox.Name = "updateRateCboBox";
            this.updateRateCboBox.Size = new System.Drawing.Size(84, 21);
            this.updateRateCboBox.TabIndex = 14;
            // 
            // qualityOfPosLbl
            // 
            this.qualityOfPosLbl.AutoSize = true;
            this.qualityOfPosLbl.Location = new System.Drawing.Point(22, 117);
            this.qualityOfPosLbl.Name = "qualityOfPosLbl";
            this.qualityOfPosLbl.Size = new System.Drawing.Size(121, 13);
            this.qualityOfPosLbl.TabIndex = 13;
            this.qualityOfPosLbl.Text = "Power Reduction Level:";
            // 
            // updateRateLbl
            // 
            this.updateRateLbl.AutoSize = true;
            this.updateRateLbl.Location = new System.Drawing.Point(22, 80);
            this.updateRateLbl.Name = "updateRateLbl";
            this.updateRateLbl.Size = new System.Drawing.Size(71, 13);
            this.updateRateLbl.TabIndex = 12;
            this.updateRateLbl.Text = "Update Rate:";
            // 
            // inputB02Lbl
            // 
            this.inputB02Lbl.AutoSize = true;
            this.inputB02Lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputB02Lbl.Location = new System.Drawing.Point(25, 27);
            this.inputB02Lbl.Name = "inputB02Lbl";
            this.inputB02Lbl.Size = new System.Drawing.Size(239, 30);
            this.inputB02Lbl.TabIndex = 11;
            this.inputB02Lbl.Text = "Please provide the following information or\nClick on Advance button to continue" +
                ":";
            // 
            // frmLowPowerAdvCancelBtn
            // 
            this.frmLowPowerAdvCancelBtn.Location = new System.Drawing.Point(237, 177);
            this.frmLowPowerAdvCancelBtn.Name = "frmLowPowerAdvCancelBtn";
            this.frmLowPowerAdvCancelBtn.Size = new System.Drawing.Size(86, 23);
            this.frmLowPowerAdvCancelBtn.TabIndex = 18;
            this.frmLowPowerAdvCancelBtn.Text = "C&ancel";
            this.frmLowPowerAdvCancelBtn.UseVisualStyleBackColor = true;
            this.frmLowPowerAdvCancelBtn.Click += new System.EventHandler(this.frmLowPowerAdvCancelBtn_Click);
            // 
            // frmLowPowerOkBtn
            // 
            this.frmLowPowerOkBtn.Location = new System.Drawing.Point(134, 177);
            this.frmLowPowerOkBtn.Name = "frmLowPowerOkBtn";
            this.frmLowPowerOkBtn.Size = new System.Drawing.Size(86, 23);
            this.frmLowPowerOkBtn.TabIndex = 17;
            this.frmLowPowerOkBtn.Text = "O&K";
            this.frmLowPowerOkBtn.UseVisualStyleBackColor = true;
            this.frmLowPowerOkBtn.Click += new System.EventHandler(this.frmLowPowerOkBtn_Click);
            // 
            // frmLowPowerAdvanceBtn
            // 
            this.frmLowPowerAdvanceBtn.Location = new System.Drawing.Point(34, 177);
            this.frmLowPowerAdvanceBtn.Name = "frmLowPowerAdvanceBtn";
            this.frmLowPowerAdvanceBtn.Size = new System.Drawing.Size(86, 23);
            this.frmLowPowerAdvanceBtn.TabIndex = 16;
            this.frmLowPowerAdvanceBtn.Text = "&Advanced";
            this.frmLowPowerAdvanceBtn.UseVisualStyleBackColor = true;
            this.frmLowPowerAdvanceBtn.Click += new System.EventHandler(this.frmLowPowerAdvanceBtn_Click);
            // 
            // frmLowPowerManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 216);
            this.Controls.Add(this.frmLowPowerManageGroupBox);
            this.Controls.Add(this.frmLowPowerAdvanceBtn);
            this.Controls.Add(this.frmLowPowerAdvCancelBtn);
            this.Controls.Add(this.frmLowPowerOkBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLowPowerManage";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Power Mode";
            this.Load += new System.EventHandler(this.frmLowPowerManage_Load);
            this.frmLowPowerManageGroupBox.ResumeLayout(false);
            this.frmLowPowerManageGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox frmLowPowerManageGroupBox;
        private System.Windows.Forms.ComboBox qualityOfPosCboBox;
        private System.Windows.Forms.ComboBox updateRateCboBox;
        private System.Windows.Forms.Label qualityOfPosLbl;
        private System.Windows.Forms.Label updateRateLbl;
        private System.Windows.Forms.Label inputB02Lbl;
        private System.Windows.Forms.Button frmLowPowerAdvCancelBtn;
        private System.Windows.Forms.Button frmLowPowerOkBtn;
        private System.Windows.Forms.Button frmLowPowerAdvanceBtn;
        private SolraRel.Communication.CommunicationManager comm;
        private CommonClassLibrary.CommonClass.DeviceVersion _manageType;

    }
}
