/*
 * Asks for a receiver or chip name. On Continue it stores the name in the shared
 * CommunicationManager's RxName and closes with DialogResult.Yes; Stop or Escape close it with
 * Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using SolraRel.Communication;

namespace SolraRel.GUI
{
    public class frmPowerOnOffVal : System.Windows.Forms.Form
    {

        #region MivoMex Design Controls
            private System.Windows.Forms.Label label1;
            private System.Windows.Forms.TextBox textBox_RxName;
            private System.Windows.Forms.Button button_Cont;
            private System.Windows.Forms.Button button_Stop;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// CommunicationManager
        /// </summary>
        private CommunicationManager commMgr;
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPowerOnOffVal));
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_RxName = new System.Windows.Forms.TextBox();
            this.button_Cont = new System.Windows.Forms.Button();
            this.button_Stop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(51, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rx/Chip Name/Number";
            // 
            // textBox_RxName
            // 
            this.textBox_RxName.Location = new System.Drawing.Point(176, 24);
            this.textBox_RxName.Name = "textBox_RxName";
            this.textBox_RxName.Size = new System.Drawing.Size(100, 20);
            this.textBox_RxName.TabIndex = 1;
            // 
            // button_Cont
            // 
            this.button_Cont.Location = new System.Drawing.Point(78, 76);
            this.button_Cont.Name = "button_Cont";
            this.button_Cont.Size = new System.Drawing.Size(75, 23);
            this.button_Cont.TabIndex = 2;
            this.button_Cont.Text = "&Continue";
            this.button_Cont.UseVisualStyleBackColor = true;
            this.button_Cont.Click += new System.EventHandler(this.button_Cont_Click);
            // 
            // button_Stop
            // 
            this.button_Stop.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Stop.Location = new System.Drawing.Point(190, 76);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(75, 23);
            this.button_Stop.TabIndex = 3;
            this.button_Stop.Text = "&Stop";
            this.button_Stop.UseVisualStyleBackColor = true;
            this.button_Stop.Click += new System.EventHandler(this.button_Stop_Click);
            // 
            // frmPowerOnOffVal
            // 
            this.AcceptButton = this.button_Cont;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Stop;
            this.ClientSize = new System.Drawing.Size(342, 130);
            this.Controls.Add(this.button_Stop);
            this.Controls.Add(this.button_Cont);
            this.Controls.Add(this.textBox_RxName);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPowerOnOffVal";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Power On/Off (Cont.)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Keeps the caller's manager; it is not checked until Continue is clicked.
        /// </summary>
        public frmPowerOnOffVal(ref CommunicationManager target)
        {
            InitializeComponent();
            commMgr = target;
        }


        /// <summary>
        /// With no manager or no open source device the click is ignored and the form stays open.
        /// An empty name is refused and focus returns to the box.
        /// </summary>
        private void button_Cont_Click(object sender, System.EventArgs e)
        {
            if (commMgr == null)
                return;
            if (!commMgr.IsSourceDeviceOpen())
                return;
            if (textBox_RxName.Text == string.Empty)
            {

                MessageBox.Show(string.Format("Rx/Chip Name/Number has not been entered!", textBox_RxName.Text), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox_RxName.Focus();
                return;
            }
            // The result is set before the form closes, so a caller of ShowDialog reads Yes.
            this.DialogResult = DialogResult.Yes;
            commMgr.RxName = textBox_RxName.Text;
            this.Close();
        }

        private void button_Stop_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

    }
}
