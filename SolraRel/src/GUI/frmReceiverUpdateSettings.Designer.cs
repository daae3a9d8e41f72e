namespace SolraRel.GUI
{
    partial class frmReceiverUpdateSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReceiverUpdateSettings));
            this.btnNext = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.pageControl1 = new SolraRel.Controls.PageControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDeleteProfile = new System.Windows.Forms.Button();
            this.btnNewSettings = new System.Windows.Forms.Button();
            this.btnEditSettings = new System.Windows.Forms.Button();
            this.listProfiles = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lbFrom = new System.Windows.Forms.Label();
            this.lbDranebex = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSelectImage = new System.Windows.Forms.Button();
            this.tbImage = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rbDifferent = new System.Windows.Forms.RadioButton();
            this.rbCurrent = new System.Windows.Forms.RadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lbWholeProgress = new System.Windows.Forms.Label();
            this.lbUpdate = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lbPage3Header = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnSelectDestImage = new System.Windows.Forms.Button();
            this.DestinationImage = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btnSelectSourceImage = new System.Windows.Forms.Button();
            this.SourceImage = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pageControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(365, 299);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 10;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(9, 285);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(512, 7);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(447, 299);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(284, 299);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(75, 23);
            this.btnPrev.TabIndex = 9;
            this.btnPrev.Text = "< Back";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Visible = false;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // pageControl1
            // 
            this.pageControl1.Controls.Add(this.tabPage2);
            this.pageControl1.Controls.Add(this.tabPage1);
            this.pageControl1.Controls.Add(this.tabPage3);
            this.pageControl1.Controls.Add(this.tabPage4);
            this.pageControl1.Controls.Add(this.tabPage5);
            this.pageControl1.Location = new System.Drawing.Point(9, 12);
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.SelectedIndex = 0;
            this.pageControl1.Size = new System.Drawing.Size(515, 266);
            this.pageControl1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.btnDeleteProfile);
            this.tabPage2.Controls.Add(this.btnNewSettings);
            this.tabPage2.Controls.Add(this.btnEditSettings);
            this.tabPage2.Controls.Add(this.listProfiles);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(8);
            this.tabPage2.Size = new System.Drawing.Size(507, 240);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 191);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(485, 41);
            this.label3.TabIndex = 4;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // btnDeleteProfile
            // 
            this.btnDeleteProfile.Location = new System.Drawing.Point(385, 91);
            this.btnDeleteProfile.Name = "btnDeleteProfile";
            this.btnDeleteProfile.Size = new System.Drawing.Size(111, 23);
            this.btnDeleteProfile.TabIndex = 3;
            this.btnDeleteProfile.Text = "Delete Profile...";
            this.btnDeleteProfile.UseVisualStyleBackColor = true;
            this.btnDeleteProfile.Click += new System.EventHandler(this.btnDeleteProfile_Click);
            // 
            // btnNewSettings
            // 
            this.btnNewSettings.Location = new System.Drawing.Point(385, 62);
            this.btnNewSettings.Name = "btnNewSettings";
            this.btnNewSettings.Size = new System.Drawing.Size(111, 23);
            this.btnNewSettings.TabIndex = 2;
            this.btnNewSettings.Text = "New Profile...";
            this.btnNewSettings.UseVisualStyleBackColor = true;
            this.btnNewSettings.Click += new System.EventHandler(this.btnEditSettings_Click);
            // 
            // btnEditSettings
            // 
            this.btnEditSettings.Location = new System.Drawing.Point(385, 33);
            this.btnEditSettings.Name = "btnEditSettings";
            this.btnEditSettings.Size = new System.Drawing.Size(111, 23);
            this.btnEditSettings.TabIndex = 1;
            this.btnEditSettings.Text = "Edit Settings...";
            this.btnEditSettings.UseVisualStyleBackColor = true;
            this.btnEditSettings.Click += new System.EventHandler(this.btnEditSettings_Click);
            // 
            // listProfiles
            // 
            this.listProfiles.FormattingEnabled = true;
            this.listProfiles.Location = new System.Drawing.Point(11, 33);
            this.listProfiles.Name = "listProfiles";
            this.listProfiles.Size = new System.Drawing.Size(368, 147);
            this.listProfiles.TabIndex = 0;
            this.listProfiles.DoubleClick += new System.EventHandler(this.btnEditSettings_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(178, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Pick a profile to update the receiver.";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lbFrom);
            this.tabPage1.Controls.Add(this.lbDranebex);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.btnSelectImage);
            this.tabPage1.Controls.Add(this.tbImage);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.rbDifferent);
            this.tabPage1.Controls.Add(this.rbCurrent);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(8);
            this.tabPage1.Size = new System.Drawing.Size(507, 240);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lbFrom
            // 
            this.lbFrom.AutoSize = true;
            this.lbFrom.Location = new System.Drawing.Point(12, 209);
            this.lbFrom.Name = "lbFrom";
            this.lbFrom.Size = new System.Drawing.Size(158, 13);
            this.lbFrom.TabIndex = 10;
            this.lbFrom.Text = "or to an image downloaded from";
            // 
            // lbDranebex
            // 
            this.lbDranebex.AutoSize = true;
            this.lbDranebex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbDranebex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDranebex.ForeColor = System.Drawing.Color.Blue;
            this.lbDranebex.Location = new System.Drawing.Point(180, 209);
            this.lbDranebex.Name = "lbDranebex";
            this.lbDranebex.Size = new System.Drawing.Size(106, 13);
            this.lbDranebex.TabIndex = 9;
            this.lbDranebex.Text = "www.receiver-support.example";
            this.lbDranebex.Click += new System.EventHandler(this.lbDranebex_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 191);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(485, 14);
            this.label4.TabIndex = 8;
            this.label4.Text = "Information: The CCK settings can be applied to the existing firmware in the receiver";
            // 
            // btnSelectImage
            // 
            this.btnSelectImage.Location = new System.Drawing.Point(460, 82);
            this.btnSelectImage.Name = "btnSelectImage";
            this.btnSelectImage.Size = new System.Drawing.Size(34, 23);
            this.btnSelectImage.TabIndex = 7;
            this.btnSelectImage.Text = "...";
            this.btnSelectImage.UseVisualStyleBackColor = true;
            this.btnSelectImage.Click += new System.EventHandler(this.btnSelectImage_Click);
            // 
            // tbImage
            // 
            this.tbImage.Location = new System.Drawing.Point(38, 84);
            this.tbImage.Name = "tbImage";
            this.tbImage.Size = new System.Drawing.Size(409, 20);
            this.tbImage.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Pick a firmware image";
            // 
            // rbDifferent
            // 
            this.rbDifferent.AutoSize = true;
            this.rbDifferent.Location = new System.Drawing.Point(13, 57);
            this.rbDifferent.Name = "rbDifferent";
            this.rbDifferent.Size = new System.Drawing.Size(116, 17);
            this.rbDifferent.TabIndex = 5;
            this.rbDifferent.Text = "Use different image";
            this.rbDifferent.UseVisualStyleBackColor = true;
            this.rbDifferent.Click += new System.EventHandler(this.rbCurrent_Click);
            // 
            // rbCurrent
            // 
            this.rbCurrent.AutoSize = true;
            this.rbCurrent.Checked = true;
            this.rbCurrent.Location = new System.Drawing.Point(13, 30);
            this.rbCurrent.Name = "rbCurrent";
            this.rbCurrent.Size = new System.Drawing.Size(199, 17);
            this.rbCurrent.TabIndex = 4;
            this.rbCurrent.TabStop = true;
            this.rbCurrent.Text = "Use the current image in the receiver";
            this.rbCurrent.UseVisualStyleBackColor = true;
            this.rbCurrent.Click += new System.EventHandler(this.rbCurrent_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lbWholeProgress);
            this.tabPage3.Controls.Add(this.lbUpdate);
            this.tabPage3.Controls.Add(this.progressBar);
            this.tabPage3.Controls.Add(this.lbPage3Header);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(8);
            this.tabPage3.Size = new System.Drawing.Size(507, 240);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lbWholeProgress
            // 
            this.lbWholeProgress.Location = new System.Drawing.Point(16, 60);
            this.lbWholeProgress.Name = "lbWholeProgress";
            this.lbWholeProgress.Size = new System.Drawing.Size(474, 13);
            this.lbWholeProgress.TabIndex = 10;
            this.lbWholeProgress.Text = "Progress";
            // 
            // lbUpdate
            // 
            this.lbUpdate.Location = new System.Drawing.Point(16, 100);
            this.lbUpdate.Name = "lbUpdate";
            this.lbUpdate.Size = new System.Drawing.Size(474, 13);
            this.lbUpdate.TabIndex = 9;
            this.lbUpdate.Text = "Progress";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(16, 117);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(474, 23);
            this.progressBar.TabIndex = 8;
            // 
            // lbPage3Header
            // 
            this.lbPage3Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbPage3Header.Location = new System.Drawing.Point(8, 8);
            this.lbPage3Header.Name = "lbPage3Header";
            this.lbPage3Header.Size = new System.Drawing.Size(491, 34);
            this.lbPage3Header.TabIndex = 4;
            this.lbPage3Header.Text = "profile will be used to update the settings of receiver firmware image. This can take several minutes.";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.btnSelectDestImage);
            this.tabPage4.Controls.Add(this.DestinationImage);
            this.tabPage4.Controls.Add(this.label5);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(507, 240);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // btnSelectDestImage
            // 
            this.btnSelectDestImage.Location = new System.Drawing.Point(430, 31);
            this.btnSelectDestImage.Name = "btnSelectDestImage";
            this.btnSelectDestImage.Size = new System.Drawing.Size(34, 23);
            this.btnSelectDestImage.TabIndex = 12;
            this.btnSelectDestImage.Text = "...";
            this.btnSelectDestImage.UseVisualStyleBackColor = true;
            // 
            // DestinationImage
            // 
            this.DestinationImage.Location = new System.Drawing.Point(8, 33);
            this.DestinationImage.Name = "DestinationImage";
            this.DestinationImage.Size = new System.Drawing.Size(409, 20);
            this.DestinationImage.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(3, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(188, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Pick a location to save firmware image";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.btnSelectSourceImage);
            this.tabPage5.Controls.Add(this.SourceImage);
            this.tabPage5.Controls.Add(this.label6);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(507, 240);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // btnSelectSourceImage
            // 
            this.btnSelectSourceImage.Location = new System.Drawing.Point(428, 40);
            this.btnSelectSourceImage.Name = "btnSelectSourceImage";
            this.btnSelectSourceImage.Size = new System.Drawing.Size(34, 23);
            this.btnSelectSourceImage.TabIndex = 10;
            this.btnSelectSourceImage.Text = "...";
            this.btnSelectSourceImage.UseVisualStyleBackColor = true;
            this.btnSelectSourceImage.Click += new System.EventHandler(this.btnSelectSourceImage_Click);
            // 
            // SourceImage
            // 
            this.SourceImage.Location = new System.Drawing.Point(6, 42);
            this.SourceImage.Name = "SourceImage";
            this.SourceImage.Size = new System.Drawing.Size(409, 20);
            this.SourceImage.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(3, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(160, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Pick a firmware image to Update";
            // 
            // frmReceiverUpdateSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 330);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.pageControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReceiverUpdateSettings";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Text = "Update Receiver Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReceiverUpdateSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmReceiverUpdateSettings_Load);
            this.pageControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SolraRel.Controls.PageControl pageControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.RadioButton rbDifferent;
        private System.Windows.Forms.RadioButton rbCurrent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSelectImage;
        private System.Windows.Forms.TextBox tbImage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ListBox listProfiles;
        private System.Windows.Forms.Button btnNewSettings;
        private System.Windows.Forms.Button btnEditSettings;
        private System.Windows.Forms.Label lbPage3Header;
        private System.Windows.Forms.Label lbUpdate;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btnDeleteProfile;
        private System.Windows.Forms.Label lbWholeProgress;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbDranebex;
        private System.Windows.Forms.Label lbFrom;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button btnSelectDestImage;
        private System.Windows.Forms.TextBox DestinationImage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button btnSelectSourceImage;
        private System.Windows.Forms.TextBox SourceImage;
        private System.Windows.Forms.Label label6;
    }
}
