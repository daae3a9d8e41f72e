using System;
using System.Windows.Forms;
using SolraRel.Communication;

namespace SolraRel.GUI
{
    partial class frmChipPowerOnOffPatch
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChipPowerOnOffPatch));
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_OnOffPort = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_NumCycles = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_PeekCmd = new System.Windows.Forms.TextBox();
            this.button_Start = new System.Windows.Forms.Button();
            this.button_Abort = new System.Windows.Forms.Button();
            this.button_Exit = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_powerOnOffDirectory = new System.Windows.Forms.TextBox();
            this.button_DirOpen = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_DataCount = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(128, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "On/Off Port";
            // 
            // comboBox_OnOffPort
            // 
            this.comboBox_OnOffPort.FormattingEnabled = true;
            this.comboBox_OnOffPort.Location = new System.Drawing.Point(200, 20);
            this.comboBox_OnOffPort.Name = "comboBox_OnOffPort";
            this.comboBox_OnOffPort.Size = new System.Drawing.Size(76, 21);
            this.comboBox_OnOffPort.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(100, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Number of Cycles";
            // 
            // textBox_NumCycles
            // 
            this.textBox_NumCycles.Location = new System.Drawing.Point(200, 64);
            this.textBox_NumCycles.Name = "textBox_NumCycles";
            this.textBox_NumCycles.Size = new System.Drawing.Size(76, 20);
            this.textBox_NumCycles.TabIndex = 3;
            this.textBox_NumCycles.Text = "500";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(108, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Peek Command";
            // 
            // textBox_PeekCmd
            // 
            this.textBox_PeekCmd.Location = new System.Drawing.Point(200, 108);
            this.textBox_PeekCmd.Name = "textBox_PeekCmd";
            this.textBox_PeekCmd.Size = new System.Drawing.Size(76, 20);
            this.textBox_PeekCmd.TabIndex = 5;
            this.textBox_PeekCmd.Text = "600295D0";
            // 
            // button_Start
            // 
            this.button_Start.Location = new System.Drawing.Point(84, 252);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new System.Drawing.Size(75, 23);
            this.button_Start.TabIndex = 6;
            this.button_Start.Text = "&Start";
            this.button_Start.UseVisualStyleBackColor = true;
            this.button_Start.Click += new System.EventHandler(this.button_Start_Click);
            // 
            // button_Abort
            // 
            this.button_Abort.Location = new System.Drawing.Point(176, 252);
            this.button_Abort.Name = "button_Abort";
            this.button_Abort.Size = new System.Drawing.Size(75, 23);
            this.button_Abort.TabIndex = 7;
            this.button_Abort.Text = "&Abort";
            this.button_Abort.UseVisualStyleBackColor = true;
            this.button_Abort.Click += new System.EventHandler(this.button_Abort_Click);
            // 
            // button_Exit
            // 
            this.button_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Exit.Location = new System.Drawing.Point(268, 252);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size(75, 23);
            this.button_Exit.TabIndex = 8;
            this.button_Exit.Text = "E&xit";
            this.button_Exit.UseVisualStyleBackColor = true;
            this.button_Exit.Click += new System.EventHandler(this.button_Exit_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(52, 176);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Log Directory";
            // 
            // textBox_powerOnOffDirectory
            // 
            this.textBox_powerOnOffDirectory.Location = new System.Drawing.Point(52, 192);
            this.textBox_powerOnOffDirectory.Name = "textBox_powerOnOffDirectory";
            this.textBox_powerOnOffDirectory.Size = new System.Drawing.Size(292, 20);
            this.textBox_powerOnOffDirectory.TabIndex = 10;
            // 
            // button_DirOpen
            // 
            this.button_DirOpen.Location = new System.Drawing.Point(352, 190);
            this.button_DirOpen.Name = "button_DirOpen";
            this.button_DirOpen.Size = new System.Drawing.Size(24, 23);
            this.button_DirOpen.TabIndex = 11;
            this.button_DirOpen.Text = "&...";
            this.button_DirOpen.UseVisualStyleBackColor = true;
            this.button_DirOpen.Click += new System.EventHandler(this.button_DirOpen_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(278, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "0x";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(278, 136);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Data Count";
            // 
            // textBox_DataCount
            // 
            this.textBox_DataCount.Location = new System.Drawing.Point(200, 132);
            this.textBox_DataCount.Name = "textBox_DataCount";
            this.textBox_DataCount.Size = new System.Drawing.Size(76, 20);
            this.textBox_DataCount.TabIndex = 14;
            this.textBox_DataCount.Text = "12";
            // 
            // frmChipPowerOnOffPatch
            // 
            this.AcceptButton = this.button_Start;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Exit;
            this.ClientSize = new System.Drawing.Size(425, 314);
            this.Controls.Add(this.textBox_DataCount);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.button_DirOpen);
            this.Controls.Add(this.textBox_powerOnOffDirectory);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button_Exit);
            this.Controls.Add(this.button_Abort);
            this.Controls.Add(this.button_Start);
            this.Controls.Add(this.textBox_PeekCmd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_NumCycles);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox_OnOffPort);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChipPowerOnOffPatch";
            this.Text = "Power On/Off Patch";
            this.Load += new System.EventHandler(this.ChipPowerOnOffPatch_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_OnOffPort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_NumCycles;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_PeekCmd;
        private System.Windows.Forms.Button button_Start;
        private System.Windows.Forms.Button button_Abort;
        private System.Windows.Forms.Button button_Exit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_powerOnOffDirectory;
        private System.Windows.Forms.Button button_DirOpen;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_DataCount;
    }
}
