namespace SolraRel.GUI
{
    partial class frmSetWiFiAssistData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// form handle for the MDI child form
        /// </summary>
        private static frmSetWiFiAssistData m_SChildform;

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

        /// <summary>
        /// Get the one and only instance of the MDI Child form.
        /// </summary>
        /// <returns></returns>
        public static frmSetWiFiAssistData GetChildInstance()
        {

            if (m_SChildform == null || m_SChildform.IsDisposed)
            {
                m_SChildform = new frmSetWiFiAssistData();
            }

            return m_SChildform;

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetWiFiAssistData));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.filePathBrowserBtn = new System.Windows.Forms.Button();
            this.filePathLabel = new System.Windows.Forms.Label();
            this.filePathTxtBox = new System.Windows.Forms.TextBox();
            this.fileFormatLabel = new System.Windows.Forms.Label();
            this.fileFormatComboBox = new System.Windows.Forms.ComboBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.licenseKeyLabel = new System.Windows.Forms.Label();
            this.licenseKeyTxtBox = new System.Windows.Forms.TextBox();
            this.rxPortLabel = new System.Windows.Forms.Label();
            this.pollBtn = new System.Windows.Forms.Button();
            this.availablePortsComboBox = new System.Windows.Forms.ComboBox();
            this.queryAbortBtn = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.clearBtn = new System.Windows.Forms.Button();
            this.exportBtn = new System.Windows.Forms.Button();
            this.fromServerChkBox = new System.Windows.Forms.CheckBox();
            this.refPointGrpBox = new System.Windows.Forms.GroupBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.queryBtn = new System.Windows.Forms.Button();
            this.setBtn = new System.Windows.Forms.Button();
            this.seqNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndSeqNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.actionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scaleUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refLat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refLon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RefAlt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numAPsInSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bssid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.channel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.relativePower = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.relNorth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.relEast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uncertainty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.relativeAlt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.refPointGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.seqNo,
            this.EndSeqNo,
            this.actionType,
            this.scaleUnit,
            this.refLat,
            this.refLon,
            this.RefAlt,
            this.numAPsInSeq,
            this.bssid,
            this.channel,
            this.relativePower,
            this.relNorth,
            this.relEast,
            this.uncertainty,
            this.relativeAlt});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dataGridView1.Size = new System.Drawing.Size(594, 369);
            this.dataGridView1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.filePathBrowserBtn);
            this.splitContainer1.Panel1.Controls.Add(this.filePathLabel);
            this.splitContainer1.Panel1.Controls.Add(this.filePathTxtBox);
            this.splitContainer1.Panel1.Controls.Add(this.fileFormatLabel);
            this.splitContainer1.Panel1.Controls.Add(this.fileFormatComboBox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(894, 450);
            this.splitContainer1.SplitterDistance = 73;
            this.splitContainer1.TabIndex = 0;
            // 
            // filePathBrowserBtn
            // 
            this.filePathBrowserBtn.Location = new System.Drawing.Point(504, 22);
            this.filePathBrowserBtn.Name = "filePathBrowserBtn";
            this.filePathBrowserBtn.Size = new System.Drawing.Size(26, 23);
            this.filePathBrowserBtn.TabIndex = 32;
            this.filePathBrowserBtn.Text = "...";
            this.filePathBrowserBtn.UseVisualStyleBackColor = true;
            this.filePathBrowserBtn.Click += new System.EventHandler(this.filePathBrowserBtn_Click);
            // 
            // filePathLabel
            // 
            this.filePathLabel.AutoSize = true;
            this.filePathLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filePathLabel.Location = new System.Drawing.Point(26, 6);
            this.filePathLabel.Name = "filePathLabel";
            this.filePathLabel.Size = new System.Drawing.Size(57, 13);
            this.filePathLabel.TabIndex = 30;
            this.filePathLabel.Text = "File Path";
            // 
            // filePathTxtBox
            // 
            this.filePathTxtBox.Location = new System.Drawing.Point(26, 25);
            this.filePathTxtBox.Name = "filePathTxtBox";
            this.filePathTxtBox.Size = new System.Drawing.Size(465, 20);
            this.filePathTxtBox.TabIndex = 31;
            // 
            // fileFormatLabel
            // 
            this.fileFormatLabel.AutoSize = true;
            this.fileFormatLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileFormatLabel.Location = new System.Drawing.Point(545, 6);
            this.fileFormatLabel.Name = "fileFormatLabel";
            this.fileFormatLabel.Size = new System.Drawing.Size(45, 13);
            this.fileFormatLabel.TabIndex = 1;
            this.fileFormatLabel.Text = "Format";
            // 
            // fileFormatComboBox
            // 
            this.fileFormatComboBox.FormattingEnabled = true;
            this.fileFormatComboBox.Items.AddRange(new object[] {
            "Matlab Test Vector (CSV)",
            "SolraRel",
            "Navizon"});
            this.fileFormatComboBox.Location = new System.Drawing.Point(545, 24);
            this.fileFormatComboBox.Name = "fileFormatComboBox";
            this.fileFormatComboBox.Size = new System.Drawing.Size(148, 21);
            this.fileFormatComboBox.TabIndex = 0;
            this.fileFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.fileFormatComboBox_SelectedIndexChanged);
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.licenseKeyLabel);
            this.splitContainer2.Panel1.Controls.Add(this.licenseKeyTxtBox);
            this.splitContainer2.Panel1.Controls.Add(this.rxPortLabel);
            this.splitContainer2.Panel1.Controls.Add(this.pollBtn);
            this.splitContainer2.Panel1.Controls.Add(this.availablePortsComboBox);
            this.splitContainer2.Panel1.Controls.Add(this.queryAbortBtn);
            this.splitContainer2.Panel1.Controls.Add(this.progressBar1);
            this.splitContainer2.Panel1.Controls.Add(this.clearBtn);
            this.splitContainer2.Panel1.Controls.Add(this.exportBtn);
            this.splitContainer2.Panel1.Controls.Add(this.fromServerChkBox);
            this.splitContainer2.Panel1.Controls.Add(this.refPointGrpBox);
            this.splitContainer2.Panel1.Controls.Add(this.queryBtn);
            this.splitContainer2.Panel1.Controls.Add(this.setBtn);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer2.Size = new System.Drawing.Size(894, 373);
            this.splitContainer2.SplitterDistance = 292;
            this.splitContainer2.TabIndex = 1;
            // 
            // licenseKeyLabel
            // 
            this.licenseKeyLabel.AutoSize = true;
            this.licenseKeyLabel.Location = new System.Drawing.Point(26, 288);
            this.licenseKeyLabel.Name = "licenseKeyLabel";
            this.licenseKeyLabel.Size = new System.Drawing.Size(68, 13);
            this.licenseKeyLabel.TabIndex = 45;
            this.licenseKeyLabel.Text = "License Key:";
            // 
            // licenseKeyTxtBox
            // 
            this.licenseKeyTxtBox.Location = new System.Drawing.Point(26, 305);
            this.licenseKeyTxtBox.Name = "licenseKeyTxtBox";
            this.licenseKeyTxtBox.PasswordChar = '*';
            this.licenseKeyTxtBox.Size = new System.Drawing.Size(247, 20);
            this.licenseKeyTxtBox.TabIndex = 44;
            this.licenseKeyTxtBox.UseSystemPasswordChar = true;
            this.licenseKeyTxtBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.licenseKeyTxtBox_PreviewKeyDown);
            // 
            // rxPortLabel
            // 
            this.rxPortLabel.AutoSize = true;
            this.rxPortLabel.Location = new System.Drawing.Point(200, 6);
            this.rxPortLabel.Name = "rxPortLabel";
            this.rxPortLabel.Size = new System.Drawing.Size(44, 13);
            this.rxPortLabel.TabIndex = 43;
            this.rxPortLabel.Text = "RX Port";
            // 
            // pollBtn
            // 
            this.pollBtn.Location = new System.Drawing.Point(201, 91);
            this.pollBtn.Name = "pollBtn";
            this.pollBtn.Size = new System.Drawing.Size(75, 23);
            this.pollBtn.TabIndex = 42;
            this.pollBtn.Text = "Poll";
            this.pollBtn.UseVisualStyleBackColor = true;
            this.pollBtn.Click += new System.EventHandler(this.pollBtn_Click);
            // 
            // availablePortsComboBox
            // 
            this.availablePortsComboBox.FormattingEnabled = true;
            this.availablePortsComboBox.Location = new System.Drawing.Point(200, 24);
            this.availablePortsComboBox.Name = "availablePortsComboBox";
            this.availablePortsComboBox.Size = new System.Drawing.Size(76, 21);
            this.availablePortsComboBox.TabIndex = 41;
            // 
            // queryAbortBtn
            // 
            this.queryAbortBtn.Location = new System.Drawing.Point(22, 56);
            this.queryAbortBtn.Name = "queryAbortBtn";
            this.queryAbortBtn.Size = new System.Drawing.Size(75, 23);
            this.queryAbortBtn.TabIndex = 40;
            this.queryAbortBtn.Text = "Abort Load";
            this.queryAbortBtn.UseVisualStyleBackColor = true;
            this.queryAbortBtn.Click += new System.EventHandler(this.queryAbortBtn_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 350);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(288, 19);
            this.progressBar1.TabIndex = 39;
            // 
            // clearBtn
            // 
            this.clearBtn.Location = new System.Drawing.Point(105, 56);
            this.clearBtn.Name = "clearBtn";
            this.clearBtn.Size = new System.Drawing.Size(75, 23);
            this.clearBtn.TabIndex = 38;
            this.clearBtn.Text = "Clear";
            this.clearBtn.UseVisualStyleBackColor = true;
            this.clearBtn.Click += new System.EventHandler(this.clearBtn_Click);
            // 
            // exportBtn
            // 
            this.exportBtn.Location = new System.Drawing.Point(22, 91);
            this.exportBtn.Name = "exportBtn";
            this.exportBtn.Size = new System.Drawing.Size(75, 23);
            this.exportBtn.TabIndex = 37;
            this.exportBtn.Text = "Export ";
            this.exportBtn.UseVisualStyleBackColor = true;
            this.exportBtn.Click += new System.EventHandler(this.exportBtn_Click);
            // 
            // fromServerChkBox
            // 
            this.fromServerChkBox.AutoSize = true;
            this.fromServerChkBox.Location = new System.Drawing.Point(105, 26);
            this.fromServerChkBox.Name = "fromServerChkBox";
            this.fromServerChkBox.Size = new System.Drawing.Size(89, 17);
            this.fromServerChkBox.TabIndex = 36;
            this.fromServerChkBox.Text = "From Server?";
            this.fromServerChkBox.UseVisualStyleBackColor = true;
            // 
            // refPointGrpBox
            // 
            this.refPointGrpBox.Controls.Add(this.dataGridView2);
            this.refPointGrpBox.Location = new System.Drawing.Point(22, 125);
            this.refPointGrpBox.Name = "refPointGrpBox";
            this.refPointGrpBox.Size = new System.Drawing.Size(254, 132);
            this.refPointGrpBox.TabIndex = 35;
            this.refPointGrpBox.TabStop = false;
            this.refPointGrpBox.Text = "Ref Points (Navizon Only)";
            // 
            // dataGridView2
            // 
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.data});
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.Location = new System.Drawing.Point(3, 16);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dataGridView2.Size = new System.Drawing.Size(248, 113);
            this.dataGridView2.TabIndex = 0;
            // 
            // data
            // 
            this.data.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.data.HeaderText = "Value";
            this.data.Name = "data";
            // 
            // queryBtn
            // 
            this.queryBtn.Location = new System.Drawing.Point(22, 21);
            this.queryBtn.Name = "queryBtn";
            this.queryBtn.Size = new System.Drawing.Size(75, 23);
            this.queryBtn.TabIndex = 34;
            this.queryBtn.Text = "Load";
            this.queryBtn.UseVisualStyleBackColor = true;
            this.queryBtn.Click += new System.EventHandler(this.queryBtn_Click);
            // 
            // setBtn
            // 
            this.setBtn.Location = new System.Drawing.Point(201, 56);
            this.setBtn.Name = "setBtn";
            this.setBtn.Size = new System.Drawing.Size(75, 23);
            this.setBtn.TabIndex = 33;
            this.setBtn.Text = "Set";
            this.setBtn.UseVisualStyleBackColor = true;
            this.setBtn.Click += new System.EventHandler(this.setBtn_Click);
            // 
            // seqNo
            // 
            this.seqNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.seqNo.HeaderText = "SeqNo";
            this.seqNo.Name = "seqNo";
            // 
            // EndSeqNo
            // 
            this.EndSeqNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EndSeqNo.HeaderText = "End Seq No";
            this.EndSeqNo.Name = "EndSeqNo";
            // 
            // actionType
            // 
            this.actionType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.actionType.HeaderText = "Action Type";
            this.actionType.Name = "actionType";
            // 
            // scaleUnit
            // 
            this.scaleUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.scaleUnit.HeaderText = "Scale Unit";
            this.scaleUnit.Name = "scaleUnit";
            // 
            // refLat
            // 
            this.refLat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.refLat.HeaderText = "Ref Lat";
            this.refLat.Name = "refLat";
            // 
            // refLon
            // 
            this.refLon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.refLon.HeaderText = "Ref Lon";
            this.refLon.Name = "refLon";
            // 
            // RefAlt
            // 
            this.RefAlt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.RefAlt.HeaderText = "Ref Alt";
            this.RefAlt.Name = "RefAlt";
            // 
            // numAPsInSeq
            // 
            this.numAPsInSeq.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.numAPsInSeq.HeaderText = "# APs in Seq";
            this.numAPsInSeq.Name = "numAPsInSeq";
            // 
            // bssid
            // 
            this.bssid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.bssid.HeaderText = "BSSID";
            this.bssid.Name = "bssid";
            // 
            // channel
            // 
            this.channel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.channel.HeaderText = "Channel";
            this.channel.Name = "channel";
            // 
            // relativePower
            // 
            this.relativePower.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.relativePower.HeaderText = "Relative Power";
            this.relativePower.Name = "relativePower";
            // 
            // relNorth
            // 
            this.relNorth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.relNorth.HeaderText = "Relative North";
            this.relNorth.Name = "relNorth";
            // 
            // relEast
            // 
            this.relEast.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.relEast.HeaderText = "Relative East";
            this.relEast.Name = "relEast";
            // 
            // uncertainty
            // 
            this.uncertainty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.uncertainty.HeaderText = "Uncertainty";
            this.uncertainty.Name = "uncertainty";
            // 
            // relativeAlt
            // 
            this.relativeAlt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.relativeAlt.HeaderText = "Rel Alt";
            this.relativeAlt.Name = "relativeAlt";
            // 
            // frmSetWiFiAssistData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 450);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSetWiFiAssistData";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Set WiFi Assist Data";
            this.Load += new System.EventHandler(this.frmSetWiFiAssistData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.refPointGrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label fileFormatLabel;
        private System.Windows.Forms.ComboBox fileFormatComboBox;
        private System.Windows.Forms.Button filePathBrowserBtn;
        private System.Windows.Forms.Label filePathLabel;
        private System.Windows.Forms.TextBox filePathTxtBox;
        private System.Windows.Forms.Button setBtn;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox refPointGrpBox;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Button queryBtn;
        private System.Windows.Forms.CheckBox fromServerChkBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn data;
        private System.Windows.Forms.Button clearBtn;
        private System.Windows.Forms.Button exportBtn;
        private System.Windows.Forms.Button queryAbortBtn;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ComboBox availablePortsComboBox;
        private System.Windows.Forms.Button pollBtn;
        private System.Windows.Forms.Label rxPortLabel;
        private System.Windows.Forms.Label licenseKeyLabel;
        private System.Windows.Forms.TextBox licenseKeyTxtBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn seqNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndSeqNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn actionType;
        private System.Windows.Forms.DataGridViewTextBoxColumn scaleUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn refLat;
        private System.Windows.Forms.DataGridViewTextBoxColumn refLon;
        private System.Windows.Forms.DataGridViewTextBoxColumn RefAlt;
        private System.Windows.Forms.DataGridViewTextBoxColumn numAPsInSeq;
        private System.Windows.Forms.DataGridViewTextBoxColumn bssid;
        private System.Windows.Forms.DataGridViewTextBoxColumn channel;
        private System.Windows.Forms.DataGridViewTextBoxColumn relativePower;
        private System.Windows.Forms.DataGridViewTextBoxColumn relNorth;
        private System.Windows.Forms.DataGridViewTextBoxColumn relEast;
        private System.Windows.Forms.DataGridViewTextBoxColumn uncertainty;
        private System.Windows.Forms.DataGridViewTextBoxColumn relativeAlt;
    }
}
