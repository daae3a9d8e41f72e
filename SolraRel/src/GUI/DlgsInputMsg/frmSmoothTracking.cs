/*
 * A dialog that edits a five-bit smooth tracking mask for one communication port or for all of
 * them. On load it reads the mask from the manager's navigation parameters, shows it in binary and
 * selects the matching list rows. Each selection change rebuilds the mask from the selected row
 * indices. Set stores the mask in the manager as a pending value and calls
 * PollNavigationParameters on its RxCtrl, once per open port when the global perform-on-all flag
 * is on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolraRel.General;
using SolraRel.GUI;
using SolraRel.Communication;

namespace SolraRel.GUI.DlgsInputMsg
{
    public class frmSmoothTracking : System.Windows.Forms.Form
    {
        private SolraRel.Communication.CommunicationManager comm;
        /// <summary>
        /// Mask shared by Load, the selection handler and Set; Set sends whatever value it last
        /// held.
        /// </summary>
        private ushort smoothTrack;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox listBox_smoothTracking;
        private System.Windows.Forms.Label label_currentSettings;
        private System.Windows.Forms.TextBox textBox_currentSettings;
        private System.Windows.Forms.Button button_set;
        private System.Windows.Forms.Button button_cancel;

        /// <summary>
        /// This constructor leaves comm null, so Load skips setup and Set on a single port does
        /// nothing, since the handler returns on a null target.
        /// </summary>
        public frmSmoothTracking()
        {
            InitializeComponent();
        }

        public frmSmoothTracking(SolraRel.Communication.CommunicationManager commMgr)
        {
            InitializeComponent();
            comm = commMgr;
        }

        #region "Event handlers"

        private void listBox_smoothTracking_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ushort mode = 0;
            foreach (int i in listBox_smoothTracking.SelectedIndices)
            {
                // Row i sets bit i; rows 0 and 2 give 1 | 4 = 5, shown as "101".
                mode |= (ushort)(Math.Pow(2, i));
            }
            textBox_currentSettings.Text = Convert.ToString(mode, 2);
            smoothTrack = (ushort)mode;
        }

        #endregion

        private void setSmoothTrackingModeHandler(ref SolraRel.Communication.CommunicationManager target)
        {
            if (target == null)
                return;
            try
            {
                // Update Smooth Tracking Status
                target.SmoothTrackModeToSet = (byte)smoothTrack;
                // The value is stored before the pending flag is raised. Exceptions are swallowed,
                // so a failure on one port does not stop the loop over the others.
                target.SmoothTrackPendingSet = true;
                target.RxCtrl.PollNavigationParameters();
            }
            catch { }
        }
  
        private void frmSmoothTracking_Load(object sender, System.EventArgs e)
        {
            if (comm != null)
            {
                if (SolraRel.General.clsGlobal.PerformOnAll)
                    this.Text += " All";
                else
                    this.Text = this.Text + " " + comm.PortName;
                smoothTrack = comm.NavigationParamrters.TrackSmoothMode;
                textBox_currentSettings.Text = Convert.ToString(smoothTrack, 2);
                listBox_smoothTracking.SelectedIndices.Clear();
                // Bits 0 to 4 map to the five list rows, in the order they were added.
                for (int i = 0; i < 5; i++)
                {
                    if ((smoothTrack & (ushort)(Math.Pow(2, i))) != 0)
                    {
                        listBox_smoothTracking.SelectedIndices.Add(i);
                    }
                }
            }
        }

        private void button_set_Click(object sender, System.EventArgs e)
        {
            if (SolraRel.General.clsGlobal.PerformOnAll)
            {
                SolraRel.General.PortManager pm_tmp = null;
                foreach (string portname in SolraRel.General.clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
                {
                    // The playback port and any port whose source device is not open are skipped.
                    if (portname != SolraRel.General.clsGlobal.FilePlayBackPortName)
                    {
                        pm_tmp = (SolraRel.General.PortManager)(SolraRel.General.clsGlobal.g_objfrmMDIMain.PortManagerHash[portname]);
                        if (pm_tmp != null && pm_tmp.comm.IsSourceDeviceOpen())
                        {
                            this.setSmoothTrackingModeHandler(ref pm_tmp.comm);
                        }
                    }
                }
            }
            else
            {
                this.setSmoothTrackingModeHandler(ref this.comm);
            }
        }

        private void button_cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSmoothTracking));
            this.listBox_smoothTracking = new System.Windows.Forms.ListBox();
            this.label_currentSettings = new System.Windows.Forms.Label();
            this.textBox_currentSettings = new System.Windows.Forms.TextBox();
            this.button_set = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox_smoothTracking
            // 
            this.listBox_smoothTracking.FormattingEnabled = true;
            this.listBox_smoothTracking.Items.AddRange(new object[] {
            "Enable Smooth Track",
            "Use Smooth Measurements",
            "Disable Soft Tracks",
            "Limit Acq For Alms Prior To Navigation",
            "Limit Acq For Alms Post Navigation"});
            this.listBox_smoothTracking.Location = new System.Drawing.Point(33, 55);
            this.listBox_smoothTracking.Name = "listBox_smoothTracking";
            this.listBox_smoothTracking.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBox_smoothTracking.Size = new System.Drawing.Size(229, 82);
            this.listBox_smoothTracking.TabIndex = 9;
            this.listBox_smoothTracking.SelectedIndexChanged += new System.EventHandler(this.listBox_smoothTracking_SelectedIndexChanged);
            // 
            // label_currentSettings
            // 
            this.label_currentSettings.AutoSize = true;
            this.label_currentSettings.Location = new System.Drawing.Point(31, 25);
            this.label_currentSettings.Name = "label_currentSettings";
            this.label_currentSettings.Size = new System.Drawing.Size(138, 13);
            this.label_currentSettings.TabIndex = 10;
            this.label_currentSettings.Text = "Current Settings Mask (Bin):";
            // 
            // textBox_currentSettings
            // 
            this.textBox_currentSettings.Location = new System.Drawing.Point(185, 21);
            this.textBox_currentSettings.Name = "textBox_currentSettings";
            this.textBox_currentSettings.Size = new System.Drawing.Size(77, 20);
            this.textBox_currentSettings.TabIndex = 11;
            // 
            // button_set
            // 
            this.button_set.Location = new System.Drawing.Point(47, 157);
            this.button_set.Name = "button_set";
            this.button_set.Size = new System.Drawing.Size(75, 23);
            this.button_set.TabIndex = 12;
            this.button_set.Text = "Set";
            this.button_set.UseVisualStyleBackColor = true;
            this.button_set.Click += new System.EventHandler(this.button_set_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(143, 157);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 12;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // frmSmoothTracking
            // 
            this.AcceptButton = this.button_set;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(292, 197);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_set);
            this.Controls.Add(this.textBox_currentSettings);
            this.Controls.Add(this.label_currentSettings);
            this.Controls.Add(this.listBox_smoothTracking);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSmoothTracking";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Smooth Tracking";
            this.Load += new System.EventHandler(this.frmSmoothTracking_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
