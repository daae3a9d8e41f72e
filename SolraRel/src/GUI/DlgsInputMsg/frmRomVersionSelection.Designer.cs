namespace SolraRel.GUI.DlgsInputMsg
{
    partial class frmRomVersionSelection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRomVersionSelection));
            this.label_baseAddr = new System.Windows.Forms.Label();
            this.textBox_baseAddr = new System.Windows.Forms.TextBox();
            this.comboBox_romVersion = new System.Windows.Forms.ComboBox();
            this.label_romVersion = new System.Windows.Forms.Label();
            this.button_query = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_baseAddr
            // 
            this.label_baseAddr.AutoSize = true;
            this.label_baseAddr.Location = new System.Drawing.Point(28, 29);
            this.label_baseAddr.Name = "label_baseAddr";
            this.label_baseAddr.Size = new System.Drawing.Size(107, 13);
            this.label_baseAddr.TabIndex = 0;
            this.label_baseAddr.Text = "Base Address:       0x";
            // 
            // textBox_baseAddr
            // 
            this.textBox_baseAddr.Location = new System.Drawing.Point(141, 25);
            this.textBox_baseAddr.Name = "textBox_baseAddr";
            this.textBox_baseAddr.Size = new System.Drawing.Size(100, 20);
            this.textBox_baseAddr.TabIndex = 1;
            this.textBox_baseAddr.Text = "80040000";
            // 
            // comboBox_romVersion
            // 
            this.comboBox_romVersion.FormattingEnabled = true;
            this.comboBox_romVersion.Location = new System.Drawing.Point(141, 45);
            this.comboBox_romVersion.Name = "comboBox_romVersion";
            this.comboBox_romVersion.Size = new System.Drawing.Size(100, 21);
            this.comboBox_romVersion.TabIndex = 2;
            // 
            // label_romVersion
            // 
            this.label_romVersion.AutoSize = true;
            this.label_romVersion.Location = new System.Drawing.Point(28, 49);
            this.label_romVersion.Name = "label_romVersion";
            this.label_romVersion.Size = new System.Drawing.Size(70, 13);
            this.label_romVersion.TabIndex = 0;
            this.label_romVersion.Text = "ROM Version";
            // 
            // button_query
            // 
            this.button_query.Location = new System.Drawing.Point(48, 89);
            this.button_query.Name = "button_query";
            this.button_query.Size = new System.Drawing.Size(75, 23);
            this.button_query.TabIndex = 3;
            this.button_query.Text = "Ok";
            this.button_query.UseVisualStyleBackColor = true;
            this.button_query.Click += new System.EventHandler(this.button_query_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(141, 89);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 3;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // frmRomVersionSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(269, 137);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_query);
            this.Controls.Add(this.comboBox_romVersion);
            this.Controls.Add(this.textBox_baseAddr);
            this.Controls.Add(this.label_romVersion);
            this.Controls.Add(this.label_baseAddr);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRomVersionSelection";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "ROM Version Selection";
            this.Load += new System.EventHandler(this.frmRomVersionSelection_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_baseAddr;
        private System.Windows.Forms.TextBox textBox_baseAddr;
        private System.Windows.Forms.ComboBox comboBox_romVersion;
        private System.Windows.Forms.Label label_romVersion;
        private System.Windows.Forms.Button button_query;
        private System.Windows.Forms.Button button_cancel;
    }
}
