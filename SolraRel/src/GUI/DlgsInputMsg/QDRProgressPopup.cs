/*
 * A small Windows Forms dialog with a read-only status text box, a progress bar and a Cancel
 * button, shown while a QDR port connection is attempted. Cancel asks for Yes/No confirmation and
 * then asks the assigned communication manager to cancel the QXDM connect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommunicationManager = SolraRel.Communication.CommunicationManager;

namespace SolraRel.GUI.DlgsInputMsg
{
    public class QDRProgressPopup : Form
    {
        /// <summary>
        /// Cancel does nothing until this is set, because the click handler skips everything while
        /// it is null.
        /// </summary>
        public CommunicationManager comm;
        private IContainer components;
        public TextBox QDRProgressTextBox;
        public ProgressBar QDRProgressBar;
        private Button CancelButton;

        public QDRProgressPopup()
        {
            InitializeComponent();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            if (comm != null)
            {
                if (MessageBox.Show("Trying to connect the QDR port. Do you really want to cancel ?", "Cancel QXDM Connect", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    comm.CancelQXDMConnect();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QDRProgressPopup));
            QDRProgressTextBox = new TextBox();
            QDRProgressBar = new ProgressBar();
            CancelButton = new Button();
            SuspendLayout();

            QDRProgressTextBox.Location = new Point(52, 21);
            QDRProgressTextBox.Name = "QDRProgressTextBox";
            QDRProgressTextBox.ReadOnly = true;
            QDRProgressTextBox.Size = new Size(160, 20);
            QDRProgressTextBox.TabIndex = 23;

            QDRProgressBar.Location = new Point(38, 54);
            QDRProgressBar.MarqueeAnimationSpeed = 25;
            QDRProgressBar.Name = "QDRProgressBar";
            QDRProgressBar.Size = new Size(270, 23);
            QDRProgressBar.Style = ProgressBarStyle.Continuous;
            QDRProgressBar.TabIndex = 25;

            CancelButton.Location = new Point(233, 19);
            CancelButton.Name = "CancelButton";
            CancelButton.Size = new Size(75, 23);
            CancelButton.TabIndex = 26;
            CancelButton.Text = "Cancel";
            CancelButton.UseVisualStyleBackColor = true;
            CancelButton.Click += new EventHandler(CancelButton_Click);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(320, 99);
            Controls.Add(CancelButton);
            Controls.Add(QDRProgressBar);
            Controls.Add(QDRProgressTextBox);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "QDRProgressPopup";
            Text = "Connect to Port..";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
