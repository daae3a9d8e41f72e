namespace SolraRel.GUI
{
    partial class frmCommSnifferTrace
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommSnifferTrace));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button_loadDefault = new System.Windows.Forms.Button();
            this.button_loadConfigFile = new System.Windows.Forms.Button();
            this.button_browseConfigFile = new System.Windows.Forms.Button();
            this.textBox_configFilePath = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.checkBox_includeRawData = new System.Windows.Forms.CheckBox();
            this.button_loadDictFile = new System.Windows.Forms.Button();
            this.button_browseDictFile = new System.Windows.Forms.Button();
            this.textBox_dictionaryFilePath = new System.Windows.Forms.TextBox();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_set = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.dataGridView1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(995, 416);
            this.splitContainer1.SplitterDistance = 284;
            this.splitContainer1.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(995, 284);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentDoubleClick);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer2.Panel2.Controls.Add(this.button_cancel);
            this.splitContainer2.Panel2.Controls.Add(this.button_set);
            this.splitContainer2.Size = new System.Drawing.Size(995, 128);
            this.splitContainer2.SplitterDistance = 737;
            this.splitContainer2.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(737, 128);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.button_loadDefault);
            this.tabPage1.Controls.Add(this.button_loadConfigFile);
            this.tabPage1.Controls.Add(this.button_browseConfigFile);
            this.tabPage1.Controls.Add(this.textBox_configFilePath);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(729, 102);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Config File";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // button_loadDefault
            // 
            this.button_loadDefault.Location = new System.Drawing.Point(215, 58);
            this.button_loadDefault.Name = "button_loadDefault";
            this.button_loadDefault.Size = new System.Drawing.Size(75, 23);
            this.button_loadDefault.TabIndex = 2;
            this.button_loadDefault.Text = "Default";
            this.button_loadDefault.UseVisualStyleBackColor = true;
            this.button_loadDefault.Click += new System.EventHandler(this.button_loadDefault_Click);
            // 
            // button_loadConfigFile
            // 
            this.button_loadConfigFile.Location = new System.Drawing.Point(439, 58);
            this.button_loadConfigFile.Name = "button_loadConfigFile";
            this.button_loadConfigFile.Size = new System.Drawing.Size(75, 23);
            this.button_loadConfigFile.TabIndex = 2;
            this.button_loadConfigFile.Text = "Load";
            this.button_loadConfigFile.UseVisualStyleBackColor = true;
            this.button_loadConfigFile.Click += new System.EventHandler(this.button_loadConfigFile_Click);
            // 
            // button_browseConfigFile
            // 
            this.button_browseConfigFile.Location = new System.Drawing.Point(327, 58);
            this.button_browseConfigFile.Name = "button_browseConfigFile";
            this.button_browseConfigFile.Size = new System.Drawing.Size(75, 23);
            this.button_browseConfigFile.TabIndex = 1;
            this.button_browseConfigFile.Text = "Browse";
            this.button_browseConfigFile.UseVisualStyleBackColor = true;
            this.button_browseConfigFile.Click += new System.EventHandler(this.button_browseConfigFile_Click);
            // 
            // textBox_configFilePath
            // 
            this.textBox_configFilePath.Location = new System.Drawing.Point(35, 22);
            this.textBox_configFilePath.Name = "textBox_configFilePath";
            this.textBox_configFilePath.Size = new System.Drawing.Size(659, 20);
            this.textBox_configFilePath.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.checkBox_includeRawData);
            this.tabPage2.Controls.Add(this.button_loadDictFile);
            this.tabPage2.Controls.Add(this.button_browseDictFile);
            this.tabPage2.Controls.Add(this.textBox_dictionaryFilePath);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(729, 102);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Dictionary File";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // checkBox_includeRawData
            // 
            this.checkBox_includeRawData.AutoSize = true;
            this.checkBox_includeRawData.Location = new System.Drawing.Point(41, 63);
            this.checkBox_includeRawData.Name = "checkBox_includeRawData";
            this.checkBox_includeRawData.Size = new System.Drawing.Size(112, 17);
            this.checkBox_includeRawData.TabIndex = 2;
            this.checkBox_includeRawData.Text = "Include Raw Data";
            this.checkBox_includeRawData.UseVisualStyleBackColor = true;
            // 
            // button_loadDictFile
            // 
            this.button_loadDictFile.Location = new System.Drawing.Point(387, 60);
            this.button_loadDictFile.Name = "button_loadDictFile";
            this.button_loadDictFile.Size = new System.Drawing.Size(75, 23);
            this.button_loadDictFile.TabIndex = 1;
            this.button_loadDictFile.Text = "Load";
            this.button_loadDictFile.UseVisualStyleBackColor = true;
            this.button_loadDictFile.Click += new System.EventHandler(this.button_loadDictFile_Click);
            // 
            // button_browseDictFile
            // 
            this.button_browseDictFile.Location = new System.Drawing.Point(267, 60);
            this.button_browseDictFile.Name = "button_browseDictFile";
            this.button_browseDictFile.Size = new System.Drawing.Size(75, 23);
            this.button_browseDictFile.TabIndex = 1;
            this.button_browseDictFile.Text = "Browse";
            this.button_browseDictFile.UseVisualStyleBackColor = true;
            this.button_browseDictFile.Click += new System.EventHandler(this.button_browseDictFile_Click);
            // 
            // textBox_dictionaryFilePath
            // 
            this.textBox_dictionaryFilePath.Location = new System.Drawing.Point(41, 20);
            this.textBox_dictionaryFilePath.Name = "textBox_dictionaryFilePath";
            this.textBox_dictionaryFilePath.Size = new System.Drawing.Size(646, 20);
            this.textBox_dictionaryFilePath.TabIndex = 0;
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(96, 69);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 0;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // button_set
            // 
            this.button_set.Location = new System.Drawing.Point(96, 31);
            this.button_set.Name = "button_set";
            this.button_set.Size = new System.Drawing.Size(75, 23);
            this.button_set.TabIndex = 0;
            this.button_set.Text = "Set";
            this.button_set.UseVisualStyleBackColor = true;
            this.button_set.Click += new System.EventHandler(this.SetButton_Click);
            // 
            // frmCommSnifferTrace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(995, 416);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCommSnifferTrace";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmCommSnifferTrace";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCommSnifferTrace_FormClosing);
            this.Load += new System.EventHandler(this.frmCommSnifferTrace_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button button_loadConfigFile;
        private System.Windows.Forms.Button button_browseConfigFile;
        private System.Windows.Forms.TextBox textBox_configFilePath;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button button_loadDictFile;
        private System.Windows.Forms.Button button_browseDictFile;
        private System.Windows.Forms.TextBox textBox_dictionaryFilePath;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_set;
        private System.Windows.Forms.Button button_loadDefault;
        private System.Windows.Forms.CheckBox checkBox_includeRawData;
    }
}
