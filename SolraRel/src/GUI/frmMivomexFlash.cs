/*
 * Shows a modal dialog that flashes a firmware image file to a receiver over a chosen serial port.
 * ShowForm lists the ports, preselects the caller's port by matching COM names, and opens the
 * dialog. Update checks the file, locks the inputs and starts a MivomexFlashShell with the file,
 * port number, baud rate and erase mode. Progress comes back through OnProgressEvent, which moves
 * the bar, sets the label and shows one result message. Closing while the shell is unfinished asks
 * for confirmation and kills it, and the shell is disposed once the form has closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Diagnostics;

using SolraRel.General;
using SolraRel.Classes;
using System.Collections.Generic;

namespace SolraRel.GUI
{
    /// <summary>
    /// Dialog window for firmware update
    /// </summary>
    public class frmMivomexFlash : Form
    {

        private System.ComponentModel.IContainer components;
        private Button btnFileName;
        private TextBox editFileName;
        private ProgressBar progressBar;
        private Label label1;
        private Label lbUpdate;
        private Button btnOk;
        private Button btnCancel;
        private ComboBox cbPort;
        private Label lblUpdatePortRx;
        private ToolTip toolTip1;
        private Label label2;
        private Label lbDranebex;
        private GroupBox groupBox1;
        private RadioButton Rad_UpdateSegments;
        private RadioButton Rad_EraseChip;
        private ComboBox BaudRate;
        private Label label3;

        /// <summary>
        /// Null until Update is pressed; FormClosing checks it and FormClosed disposes it and
        /// resets it to null.
        /// </summary>
        private MivomexFlashShell _process = null;
        /// <summary>
        /// Holds the caller's value from ShowForm until btnOk_Click replaces it with the combo box
        /// selection.
        /// </summary>
        private string _boudRate;
        
        /// <summary>
        /// Passed as the second argument of RunToolAsync. ShowForm checks the whole-chip option,
        /// and its handler sets this to false before the dialog opens.
        /// </summary>
        bool isSegmentUpdate = true;
        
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMivomexFlash));
            this.btnFileName = new Button();
            this.editFileName = new TextBox();
            this.progressBar = new ProgressBar();
            this.label1 = new Label();
            this.lbUpdate = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.cbPort = new ComboBox();
            this.lblUpdatePortRx = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.label2 = new Label();
            this.lbDranebex = new Label();
            this.groupBox1 = new GroupBox();
            this.Rad_UpdateSegments = new RadioButton();
            this.Rad_EraseChip = new RadioButton();
            this.BaudRate = new ComboBox();
            this.label3 = new Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFileName
            // 
            this.btnFileName.Location = new System.Drawing.Point(457, 55);
            this.btnFileName.Name = "btnFileName";
            this.btnFileName.Size = new System.Drawing.Size(26, 23);
            this.btnFileName.TabIndex = 1;
            this.btnFileName.Text = ".&..";
            this.toolTip1.SetToolTip(this.btnFileName, "Browse");
            this.btnFileName.UseVisualStyleBackColor = true;
            this.btnFileName.Click += new System.EventHandler(this.btnFileName_Click);
            // 
            // editFileName
            // 
            this.editFileName.Location = new System.Drawing.Point(8, 58);
            this.editFileName.Name = "editFileName";
            this.editFileName.Size = new System.Drawing.Size(442, 20);
            this.editFileName.TabIndex = 0;
            //
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(8, 172);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(474, 23);
            this.progressBar.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(8, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Select update file:";
            this.toolTip1.SetToolTip(this.label1, "Download the latest \r\nupdate for your EVK\r\nfrom firmware-downloads.example");
            // 
            // lbUpdate
            // 
            this.lbUpdate.Location = new System.Drawing.Point(8, 156);
            this.lbUpdate.Name = "lbUpdate";
            this.lbUpdate.Size = new System.Drawing.Size(474, 13);
            this.lbUpdate.TabIndex = 7;
            this.lbUpdate.Text = "Progress";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(326, 201);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "&Update";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(408, 201);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbPort
            // 
            this.cbPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPort.Enabled = false;
            this.cbPort.FormattingEnabled = true;
            this.cbPort.Location = new System.Drawing.Point(358, 83);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(124, 21);
            this.cbPort.TabIndex = 2;
            // 
            // lblUpdatePortRx
            // 
            this.lblUpdatePortRx.AutoSize = true;
            this.lblUpdatePortRx.Location = new System.Drawing.Point(210, 91);
            this.lblUpdatePortRx.Name = "lblUpdatePortRx";
            this.lblUpdatePortRx.Size = new System.Drawing.Size(130, 13);
            this.lblUpdatePortRx.TabIndex = 11;
            this.lblUpdatePortRx.Text = "Port of receiver to update:";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 100;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(8, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(210, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Firmware updates can be downloaded from";
            //lbDranebex
            this.lbDranebex.AutoSize = true;
            this.lbDranebex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbDranebex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDranebex.ForeColor = System.Drawing.Color.Blue;
            this.lbDranebex.Location = new System.Drawing.Point(224, 14);
            this.lbDranebex.Name = "lbDranebex";
            this.lbDranebex.Size = new System.Drawing.Size(106, 13);
            this.lbDranebex.TabIndex = 15;
            this.lbDranebex.Text = "www.firmware-downloads.example";
            this.lbDranebex.Click += new System.EventHandler(this.lbDranebex_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Rad_UpdateSegments);
            this.groupBox1.Controls.Add(this.Rad_EraseChip);
            this.groupBox1.Location = new System.Drawing.Point(8, 83);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(181, 70);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Erase Options";
            // 
            // Rad_UpdateSegments
            // 
            this.Rad_UpdateSegments.AutoSize = true;
            this.Rad_UpdateSegments.Location = new System.Drawing.Point(7, 44);
            this.Rad_UpdateSegments.Name = "Rad_UpdateSegments";
            this.Rad_UpdateSegments.Size = new System.Drawing.Size(116, 17);
            this.Rad_UpdateSegments.TabIndex = 1;
            this.Rad_UpdateSegments.TabStop = true;
            this.Rad_UpdateSegments.Text = "Erase firmware only";
            this.Rad_UpdateSegments.UseVisualStyleBackColor = true;
            this.Rad_UpdateSegments.CheckedChanged += new System.EventHandler(this.Rad_UpdateSegments_CheckedChanged);
            // 
            // Rad_EraseChip
            // 
            this.Rad_EraseChip.AutoSize = true;
            this.Rad_EraseChip.Location = new System.Drawing.Point(7, 20);
            this.Rad_EraseChip.Name = "Rad_EraseChip";
            this.Rad_EraseChip.Size = new System.Drawing.Size(106, 17);
            this.Rad_EraseChip.TabIndex = 0;
            this.Rad_EraseChip.TabStop = true;
            this.Rad_EraseChip.Text = "Erase whole chip";
            this.Rad_EraseChip.UseVisualStyleBackColor = true;
            this.Rad_EraseChip.CheckedChanged += new System.EventHandler(this.Rad_EraseChip_CheckedChanged);
            // BaudRate
            this.BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudRate.FormattingEnabled = true;
            this.BaudRate.Items.AddRange(new object[] {"115200",
            "921600" });
            this.BaudRate.Location = new System.Drawing.Point(358, 132);
            this.BaudRate.Name = "BaudRate";
            this.BaudRate.Size = new System.Drawing.Size(121, 21);
            this.BaudRate.TabIndex = 17;
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(251, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Select Baudrate :";
            // 
            // frmMivomexFlash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 235);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.BaudRate);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbDranebex);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblUpdatePortRx);
            this.Controls.Add(this.cbPort);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lbUpdate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnFileName);
            this.Controls.Add(this.editFileName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMivomexFlash";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update Firmware";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMivomexFlash_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMivomexFlash_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            
        }
        #endregion
        
        /// <summary>
        /// Set by the first Success or Failure report and never cleared in this class, so each
        /// dialog instance shows at most one result message box.
        /// </summary>
        private bool isFlaggedMessage;

        /// <summary>
        /// Private, so instances are only made through ShowForm, which fills the port list before
        /// showing the form.
        /// </summary>
        private frmMivomexFlash()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Shows frmMivomexFlash modal dialog window for flashing firmware image.
        /// </summary>
        /// <param name="mdiParent">Parent MDI window.</param>
        /// <param name="defaultPort">Com port of selected device.</param>
        public static void ShowForm(Form mdiParent, string defaultPort, string boudRate)
        {
            // With no ports the dialog is never created, because an empty cbPort could not have an
            // index selected.
            string[] ports = Common.Utils.GetComPortList();
            if (ports.Length == 0)
            {
                MessageBox.Show(mdiParent, "Cannot find any connected receivers.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            frmMivomexFlash form = new frmMivomexFlash();
            form.Owner = mdiParent;
            form._boudRate = boudRate;        
            form.cbPort.Items.AddRange(ports);
            form.cbPort.SelectedIndex = 0; //setting default first value in com port list to avoid ArgumentOutOfRangeException.
            // IndexOf finds "921600" at index 1 of the two items, so the faster rate is the
            // default.
            form.BaudRate.SelectedIndex = form.BaudRate.Items.IndexOf("921600");
            // With a single port, index 0 is already the only choice. Otherwise both strings are
            // reduced to their COM name, e.g. a default "Receiver (COM7)" selects the entry "COM7
            // ...". If nothing matches, the first port stays selected.
            if (!string.IsNullOrEmpty(defaultPort) && ports.Length > 1)
            {
                for (int i = 0; i < ports.Length; i++)
                {
                    string tmpPort = Regex.Match(ports[i], @"COM\d+").Value;
                    string tmpDefPort = Regex.Match(defaultPort, @"COM\d+").Value;
                    if (tmpPort == tmpDefPort)
                    {
                        form.cbPort.SelectedIndex = i;
                        break;
                    }
                }
            }
            // The port picker is hidden, but its selection is still what btnOk_Click sends, so
            // these users flash the default or first port.
            if (clsGlobal.IsAllMarketingUser())
            {
                form.cbPort.Visible = false;
                form.cbPort.Enabled = false;
                form.lblUpdatePortRx.Visible = false;
            }

            form.Rad_EraseChip.Checked = true;

            form.Text = "Update " + defaultPort + " Firmware";
            
            form.ShowDialog();
            form.Close();
        }
        
        /// <summary>
        /// Setting DialogResult on a modal form closes it, which runs FormClosing and its interrupt
        /// prompt.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// ProgressBar.Value throws if progressPersent falls outside the bar's range, which is 0 to
        /// 100 by default. Results other than Success and Failure only update the bar and the
        /// label.
        /// </summary>
        private void OnProgressEvent(string text, int progressPersent, MivomexFlashShell.SummaryResult summaryResult)
        {
            progressBar.Value = progressPersent;
            switch (summaryResult)
            {
                case MivomexFlashShell.SummaryResult.Success:
                    btnCancel.Text = "Close";
                    if (!isFlaggedMessage)
                    {
                        isFlaggedMessage = true;
                        MessageBox.Show(this, "Your receiver has been successfully updated.", "Success",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;

                case MivomexFlashShell.SummaryResult.Failure:
                    // Re-enabling the inputs after a failure lets the user change settings and
                    // press Update again.
                    btnOk.Enabled = true;
                    cbPort.Enabled = true;
                    editFileName.Enabled = true;
                    if (!isFlaggedMessage)
                    {
                        isFlaggedMessage = true;
                        MessageBox.Show(this, "The receiver update failed." +"\n"+text, "Failure",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
            }
            lbUpdate.Text = text;
        }

        void btnOk_Click(object sender, EventArgs e)
        {            
            if (DialogResult.No == MessageBox.Show("Continue with firmware update?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            if (string.IsNullOrEmpty(editFileName.Text))
            {
                MessageBox.Show(this, "Please select flash image file.", "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (!File.Exists(editFileName.Text))
            {
                MessageBox.Show(this, "Cannot find file " + editFileName.Text + ".", "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string fileName = editFileName.Text;
            string port = cbPort.Text;
            // Keeps only the first run of digits, so "COM12" is passed to the shell as "12".
            port = Regex.Match(port, @"\d+").Value;
            // The inputs stay locked while the shell runs, and only a Failure report unlocks them.
            btnOk.Enabled = false;
            cbPort.Enabled = false;
            editFileName.Enabled = false;
            _boudRate = BaudRate.Text;
            // A new shell is made on every press, and only the latest one is kept in _process.
            _process = new MivomexFlashShell(this, fileName, port, _boudRate);
            _process.OnProgress += OnProgressEvent;
            _process.RunToolAsync(true,isSegmentUpdate);
        }

        void btnFileName_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "All flash image files (*.s;*.bin;*.hex;*.axf)|*.s;*.bin;*.hex;*.axf";
                dialog.Title = "Select flash image file";
                dialog.FileName = this.editFileName.Text;

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {                    
                    this.editFileName.Text = dialog.FileName;                    
                }
            }
        }

        void frmMivomexFlash_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only while a started shell is neither disposed nor finished.
            if (_process != null && !_process.IsDisposed() && !_process.IsFinished())
            {                
                if (DialogResult.Cancel == MessageBox.Show(this, "Update process is not completed.\r\nAre you sure you want to interrupt it?",
                    "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    // Answering Cancel keeps the dialog open and leaves the update running.
                    e.Cancel = true;
                    return;
                }
                // Finished is checked again because the update may have ended while the question
                // box was open.
                if (!_process.IsFinished())
                {
                    _process.Kill();
                }
            }
        }

        void frmMivomexFlash_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposal runs after any kill in FormClosing, so the shell is released on every way
            // of closing.
            if (_process != null)
            {
                _process.Dispose();
                _process = null;
            }
        }

        private void lbDranebex_Click(object sender, EventArgs e)
        {
            //Takes the default browser selected from the user machine and opens the hyperlink in it.
            Process.Start("http://www.firmware-downloads.example");
        }

        /// <summary>
        /// Choosing whole-chip erase clears the segment flag that btnOk_Click passes to
        /// RunToolAsync.
        /// </summary>
        private void Rad_EraseChip_CheckedChanged(object sender, EventArgs e)
        {
            isSegmentUpdate = false;
        }

        /// <summary>
        /// Choosing firmware-only erase sets the flag back to true for the next Update.
        /// </summary>
        private void Rad_UpdateSegments_CheckedChanged(object sender, EventArgs e)
        {
            isSegmentUpdate = true;
        }
    }
}
