/*
 * Builds the dialog's controls: a white panel holding a heading, an image and the tip label, plus
 * the show-tips checkbox and the Next and Close buttons. The Close button is the form's
 * AcceptButton, and the Closing event triggers the save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace SolraRel
{
    public partial class SolraRelTipsForm
    {
        private IContainer components;
        private Panel TipPanel;
        private Label YouKnowLabel;
        private PictureBox pictureBox1;
        private Label Tip;
        private CheckBox ShowTipcheckBox;
        private Button Closebutton;
        private Button Nextbutton;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolraRelTipsForm));
            this.TipPanel = new System.Windows.Forms.Panel();
            this.YouKnowLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Tip = new System.Windows.Forms.Label();
            this.ShowTipcheckBox = new System.Windows.Forms.CheckBox();
            this.Closebutton = new System.Windows.Forms.Button();
            this.Nextbutton = new System.Windows.Forms.Button();
            this.TipPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // TipPanel
            // 
            this.TipPanel.BackColor = System.Drawing.Color.White;
            this.TipPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TipPanel.Controls.Add(this.YouKnowLabel);
            this.TipPanel.Controls.Add(this.pictureBox1);
            this.TipPanel.Controls.Add(this.Tip);
            this.TipPanel.Location = new System.Drawing.Point(12, 8);
            this.TipPanel.Name = "TipPanel";
            this.TipPanel.Size = new System.Drawing.Size(360, 244);
            this.TipPanel.TabIndex = 4;
            // 
            // YouKnowLabel
            // 
            this.YouKnowLabel.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YouKnowLabel.Location = new System.Drawing.Point(104, 25);
            this.YouKnowLabel.Name = "YouKnowLabel";
            this.YouKnowLabel.Size = new System.Drawing.Size(256, 42);
            this.YouKnowLabel.TabIndex = 1;
            this.YouKnowLabel.Text = "Did You Know the Feature...";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(16, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(67, 104);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // Tip
            // 
            this.Tip.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Tip.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tip.ForeColor = System.Drawing.SystemColors.Highlight;
            this.Tip.Location = new System.Drawing.Point(48, 125);
            this.Tip.Name = "Tip";
            this.Tip.Size = new System.Drawing.Size(288, 104);
            this.Tip.TabIndex = 2;
            this.Tip.Text = "Could not read tips file...";
            // 
            // ShowTipcheckBox
            // 
            this.ShowTipcheckBox.AutoSize = true;
            this.ShowTipcheckBox.Checked = true;
            this.ShowTipcheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ShowTipcheckBox.Location = new System.Drawing.Point(12, 263);
            this.ShowTipcheckBox.Name = "ShowTipcheckBox";
            this.ShowTipcheckBox.Size = new System.Drawing.Size(79, 17);
            this.ShowTipcheckBox.TabIndex = 5;
            this.ShowTipcheckBox.Text = "Show Tips ";
            this.ShowTipcheckBox.UseVisualStyleBackColor = true;
            // 
            // Closebutton
            // 
            this.Closebutton.Location = new System.Drawing.Point(299, 263);
            this.Closebutton.Name = "Closebutton";
            this.Closebutton.Size = new System.Drawing.Size(75, 23);
            this.Closebutton.TabIndex = 6;
            this.Closebutton.Text = "Close";
            this.Closebutton.UseVisualStyleBackColor = true;
            this.Closebutton.Click += new System.EventHandler(this.Closebutton_Click);
            // 
            // Nextbutton
            // 
            this.Nextbutton.Image = global::SolraRel.Properties.Resources.FormRunHS;
            this.Nextbutton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Nextbutton.Location = new System.Drawing.Point(218, 263);
            this.Nextbutton.Name = "Nextbutton";
            this.Nextbutton.Size = new System.Drawing.Size(75, 23);
            this.Nextbutton.TabIndex = 7;
            this.Nextbutton.Text = "Next";
            this.Nextbutton.UseVisualStyleBackColor = true;
            this.Nextbutton.Click += new System.EventHandler(this.Nextbutton_Click);
            // 
            // SolraRelTipsForm
            // 
            this.AcceptButton = this.Closebutton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(384, 292);
            this.Controls.Add(this.Nextbutton);
            this.Controls.Add(this.Closebutton);
            this.Controls.Add(this.ShowTipcheckBox);
            this.Controls.Add(this.TipPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SolraRelTipsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SolraRel Tips / Features";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SolraRelTipsForm_Closing);
            this.TipPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
