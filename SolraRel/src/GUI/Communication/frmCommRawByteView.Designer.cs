namespace SolraRel.GUI.Communication
{
    partial class frmCommRawByteView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommRawByteView));
            this.toolStripRawView = new System.Windows.Forms.ToolStrip();
            this.btn_pause = new System.Windows.Forms.ToolStripButton();
            this.rtbDisplay = new CommonClassLibrary.CommonClass.MyRichTextBox();
            this.toolStripRawView.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripRawView
            // 
            this.toolStripRawView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_pause});
            this.toolStripRawView.Location = new System.Drawing.Point(0, 0);
            this.toolStripRawView.Name = "toolStripRawView";
            this.toolStripRawView.Size = new System.Drawing.Size(292, 25);
            this.toolStripRawView.TabIndex = 3;
            this.toolStripRawView.Text = "Response View Tools";
            // 
            // btn_pause
            // 
            this.btn_pause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_pause.Image = global::SolraRel.Properties.Resources.Pause;
            this.btn_pause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_pause.Name = "btn_pause";
            this.btn_pause.Size = new System.Drawing.Size(23, 22);
            this.btn_pause.Text = "Pause";
            this.btn_pause.Click += new System.EventHandler(this.btn_pause_Click);
            // 
            // rtbDisplay
            // 
            this.rtbDisplay.BackColor = System.Drawing.SystemColors.Window;
            this.rtbDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbDisplay.Location = new System.Drawing.Point(0, 25);
            this.rtbDisplay.Name = "rtbDisplay";
            this.rtbDisplay.ReadOnly = true;
            this.rtbDisplay.Size = new System.Drawing.Size(292, 248);
            this.rtbDisplay.TabIndex = 4;
            this.rtbDisplay.Text = "";
            this.rtbDisplay.DoubleClick += new System.EventHandler(this.rtbDisplay_DoubleClick);
            // 
            // frmCommRawByteView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.rtbDisplay);
            this.Controls.Add(this.toolStripRawView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCommRawByteView";
            this.Text = "Raw Byte View";
            this.Load += new System.EventHandler(this.frmCommRawView_Load);
            this.ResizeEnd += new System.EventHandler(this.frmCommRawView_Resize);
            this.LocationChanged += new System.EventHandler(this.frmCommRawView_LocationChanged);
            this.toolStripRawView.ResumeLayout(false);
            this.toolStripRawView.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripRawView;
        private System.Windows.Forms.ToolStripButton btn_pause;
        private CommonClassLibrary.CommonClass.MyRichTextBox rtbDisplay;
    }
}
