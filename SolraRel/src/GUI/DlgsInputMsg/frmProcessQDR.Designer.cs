using System.Windows.Forms;
namespace SolraRel.GUI.DlgsInputMsg
{
    partial class frmProcessQDR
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProcessQDR));
            this.RefPath2 = new System.Windows.Forms.Label();
            this.ExeFileBrowser = new System.Windows.Forms.Button();
            this.ExeDirVal = new System.Windows.Forms.TextBox();
            this.BtnProcess = new System.Windows.Forms.Button();
            this.CompareWithRefDirBrowser = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.InputDirVal = new System.Windows.Forms.TextBox();
            this.BtnConsolidate = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonGPS = new System.Windows.Forms.RadioButton();
            this.radioButtonDLF = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.towRangetxtBox = new System.Windows.Forms.TextBox();
            this.startTOWLabel = new System.Windows.Forms.Label();
            this.startTowNumericBox = new System.Windows.Forms.NumericUpDown();
            this.endTOWLabel = new System.Windows.Forms.Label();
            this.endTowNumericBox = new System.Windows.Forms.NumericUpDown();
            this.addTowButtton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startTowNumericBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endTowNumericBox)).BeginInit();
            this.SuspendLayout();
            // 
            // RefPath2
            // 
            this.RefPath2.AutoSize = true;
            this.RefPath2.Location = new System.Drawing.Point(16, 108);
            this.RefPath2.Name = "RefPath2";
            this.RefPath2.Size = new System.Drawing.Size(72, 13);
            this.RefPath2.TabIndex = 42;
            this.RefPath2.Text = "Exe File Path:";
            // 
            // ExeFileBrowser
            // 
            this.ExeFileBrowser.Location = new System.Drawing.Point(737, 103);
            this.ExeFileBrowser.Name = "ExeFileBrowser";
            this.ExeFileBrowser.Size = new System.Drawing.Size(25, 24);
            this.ExeFileBrowser.TabIndex = 41;
            this.ExeFileBrowser.Text = "...";
            this.ExeFileBrowser.UseVisualStyleBackColor = true;
            this.ExeFileBrowser.Click += new System.EventHandler(this.ExeFileBrowser_Click);
            // 
            // ExeDirVal
            // 
            this.ExeDirVal.Location = new System.Drawing.Point(122, 105);
            this.ExeDirVal.Name = "ExeDirVal";
            this.ExeDirVal.Size = new System.Drawing.Size(599, 20);
            this.ExeDirVal.TabIndex = 40;
            // 
            // BtnProcess
            // 
            this.BtnProcess.Location = new System.Drawing.Point(600, 180);
            this.BtnProcess.Name = "BtnProcess";
            this.BtnProcess.Size = new System.Drawing.Size(66, 23);
            this.BtnProcess.TabIndex = 39;
            this.BtnProcess.Text = "&Process";
            this.BtnProcess.UseVisualStyleBackColor = true;
            this.BtnProcess.Click += new System.EventHandler(this.BtnProcess_Click);
            // 
            // CompareWithRefDirBrowser
            // 
            this.CompareWithRefDirBrowser.Location = new System.Drawing.Point(737, 135);
            this.CompareWithRefDirBrowser.Name = "CompareWithRefDirBrowser";
            this.CompareWithRefDirBrowser.Size = new System.Drawing.Size(25, 24);
            this.CompareWithRefDirBrowser.TabIndex = 38;
            this.CompareWithRefDirBrowser.Text = "...";
            this.CompareWithRefDirBrowser.UseVisualStyleBackColor = true;
            this.CompareWithRefDirBrowser.Click += new System.EventHandler(this.CompareWithRefDirBrowser_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Input Directory:";
            // 
            // InputDirVal
            // 
            this.InputDirVal.Location = new System.Drawing.Point(122, 138);
            this.InputDirVal.Name = "InputDirVal";
            this.InputDirVal.Size = new System.Drawing.Size(599, 20);
            this.InputDirVal.TabIndex = 43;
            // 
            // BtnConsolidate
            // 
            this.BtnConsolidate.Location = new System.Drawing.Point(681, 180);
            this.BtnConsolidate.Name = "BtnConsolidate";
            this.BtnConsolidate.Size = new System.Drawing.Size(81, 23);
            this.BtnConsolidate.TabIndex = 44;
            this.BtnConsolidate.Text = "&Consolidate";
            this.BtnConsolidate.UseVisualStyleBackColor = true;
            this.BtnConsolidate.Click += new System.EventHandler(this.BtnConsolidate_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.RefPath2);
            this.groupBox1.Controls.Add(this.BtnConsolidate);
            this.groupBox1.Controls.Add(this.InputDirVal);
            this.groupBox1.Controls.Add(this.ExeFileBrowser);
            this.groupBox1.Controls.Add(this.ExeDirVal);
            this.groupBox1.Controls.Add(this.BtnProcess);
            this.groupBox1.Controls.Add(this.CompareWithRefDirBrowser);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(786, 219);
            this.groupBox1.TabIndex = 49;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Offline Process";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonGPS);
            this.groupBox2.Controls.Add(this.radioButtonDLF);
            this.groupBox2.Location = new System.Drawing.Point(6, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(292, 33);
            this.groupBox2.TabIndex = 51;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "File Type";
            // 
            // radioButtonGPS
            // 
            this.radioButtonGPS.AutoSize = true;
            this.radioButtonGPS.Location = new System.Drawing.Point(215, 10);
            this.radioButtonGPS.Name = "radioButtonGPS";
            this.radioButtonGPS.Size = new System.Drawing.Size(47, 17);
            this.radioButtonGPS.TabIndex = 50;
            this.radioButtonGPS.Text = "GPS";
            this.radioButtonGPS.UseVisualStyleBackColor = true;
            // 
            // radioButtonDLF
            // 
            this.radioButtonDLF.AutoSize = true;
            this.radioButtonDLF.Checked = true;
            this.radioButtonDLF.Location = new System.Drawing.Point(99, 11);
            this.radioButtonDLF.Name = "radioButtonDLF";
            this.radioButtonDLF.Size = new System.Drawing.Size(45, 17);
            this.radioButtonDLF.TabIndex = 49;
            this.radioButtonDLF.TabStop = true;
            this.radioButtonDLF.Text = "DLF";
            this.radioButtonDLF.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.addTowButtton);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.towRangetxtBox);
            this.groupBox3.Controls.Add(this.startTOWLabel);
            this.groupBox3.Controls.Add(this.startTowNumericBox);
            this.groupBox3.Controls.Add(this.endTOWLabel);
            this.groupBox3.Controls.Add(this.endTowNumericBox);
            this.groupBox3.Location = new System.Drawing.Point(329, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(433, 77);
            this.groupBox3.TabIndex = 52;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "TOW";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 40;
            this.label4.Text = "TOW Ranges:";
            // 
            // towRangetxtBox
            // 
            this.towRangetxtBox.Enabled = false;
            this.towRangetxtBox.Location = new System.Drawing.Point(92, 48);
            this.towRangetxtBox.Name = "towRangetxtBox";
            this.towRangetxtBox.Size = new System.Drawing.Size(306, 20);
            this.towRangetxtBox.TabIndex = 36;
            this.towRangetxtBox.Text = "0-0;";

            // 
            // startTOWLabel
            // 
            this.startTOWLabel.AutoSize = true;
            this.startTOWLabel.Location = new System.Drawing.Point(6, 21);
            this.startTOWLabel.Name = "startTOWLabel";
            this.startTOWLabel.Size = new System.Drawing.Size(80, 13);
            this.startTOWLabel.TabIndex = 16;
            this.startTOWLabel.Text = "Start TOW(ms):";
            // 
            // startTowNumericBox
            // 
            this.startTowNumericBox.Location = new System.Drawing.Point(92, 19);
            this.startTowNumericBox.Maximum = new decimal(new int[] {
            0,
            1,
            0,
            0});
            this.startTowNumericBox.Name = "startTowNumericBox";
            this.startTowNumericBox.Size = new System.Drawing.Size(80, 20);
            this.startTowNumericBox.TabIndex = 17;
            // 
            // endTOWLabel
            // 
            this.endTOWLabel.AutoSize = true;
            this.endTOWLabel.Location = new System.Drawing.Point(178, 21);
            this.endTOWLabel.Name = "endTOWLabel";
            this.endTOWLabel.Size = new System.Drawing.Size(77, 13);
            this.endTOWLabel.TabIndex = 16;
            this.endTOWLabel.Text = "End TOW(ms):";
            // 
            // endTowNumericBox
            // 
            this.endTowNumericBox.Location = new System.Drawing.Point(257, 19);
            this.endTowNumericBox.Maximum = new decimal(new int[] {
            0,
            1,
            0,
            0});
            this.endTowNumericBox.Name = "endTowNumericBox";
            this.endTowNumericBox.Size = new System.Drawing.Size(80, 20);
            this.endTowNumericBox.TabIndex = 17;
            // 
            // addTowButtton
            // 
            this.addTowButtton.Location = new System.Drawing.Point(352, 19);
            this.addTowButtton.Name = "addTowButtton";
            this.addTowButtton.Size = new System.Drawing.Size(46, 20);
            this.addTowButtton.TabIndex = 41;
            this.addTowButtton.Text = "&Add";
            this.addTowButtton.UseVisualStyleBackColor = false;
            this.addTowButtton.Click += new System.EventHandler(this.addTowButtton_Click);
            // 
            // frmProcessQDR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 241);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmProcessQDR";
            this.Text = "Offline Scoring Report";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startTowNumericBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endTowNumericBox)).EndInit();
            this.ResumeLayout(false);
            
        }     

        #endregion

        private System.Windows.Forms.Label RefPath2;
        private System.Windows.Forms.Button ExeFileBrowser;
        private System.Windows.Forms.TextBox ExeDirVal;
        private System.Windows.Forms.Button BtnProcess;
        private System.Windows.Forms.Button CompareWithRefDirBrowser;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox InputDirVal;
        private System.Windows.Forms.Button BtnConsolidate;
        private GroupBox groupBox1;
        private RadioButton radioButtonGPS;
        private RadioButton radioButtonDLF;
        private GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox towRangetxtBox;
        private System.Windows.Forms.Label startTOWLabel;
        private System.Windows.Forms.NumericUpDown startTowNumericBox;
        private System.Windows.Forms.Label endTOWLabel;
        private System.Windows.Forms.NumericUpDown endTowNumericBox;
        private System.Windows.Forms.Button addTowButtton;
    }
}
