/*
 * An MDI child window that opens a serial port through a shared BlackWidowPortHandler and switches
 * RF and relay by driving the port's RTS and DTR lines. On load it lists the system serial ports,
 * minus those held by the main window's port manager (except the playback port), and restores the
 * connected state if the handler already holds a port. Connect_Click opens or closes the port. The
 * two checkbox handlers flip the local and handler flags together, so each flag must stay in step
 * with its checkbox. BlackWidowHandler has to be set before Load, since Load reads it.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SolraRel.Classes;
using SolraRel.General;

#endregion Using Directives

namespace SolraRel.GUI
{
    #region FrmBlackWidowConnect

    public class FrmBlackWidowConnect : Form
    {
        /// <summary>
        /// True once a port is opened here or found open on load. It gates both checkbox handlers.
        /// </summary>
        private bool IsBlackDuckConnected;

        #region Members

        /// <summary>
        /// Set by the caller. It carries the port and the RF and relay flags across openings of
        /// this window.
        /// </summary>
        public BlackWidowPortHandler BlackWidowHandler;
        /// <summary>
        /// Mirrors the handler's RF flag. It is true while the RF box is checked, so each
        /// CheckedChanged flips it along with the RTS line.
        /// </summary>
        private bool BlackWidowSetRFOn;
        /// <summary>
        /// Mirrors the handler's relay flag. It is true while the relay box is unchecked after
        /// connecting, and false while it is checked.
        /// </summary>
        private bool BlackWidowSetRelayOn;
        /// <summary>
        /// Tracks the button caption, which is separate from the port state: it becomes true even
        /// when OpenPort fails.
        /// </summary>
        private bool IsButtonModeConnected;

        /// <summary>
        /// A one-shot flag that stops the relay handler from driving DTR when Load checks the box.
        /// </summary>
        private bool IsWindowStartingforFirstTime;

        #endregion Members

        private IContainer components = null;
        private Label label1;
        private ComboBox BlackWidowPortList;
        private Button Connect;
        private CheckBox RFOnOffChkBox;
        private CheckBox RelayOnOffChkBox;

        private string BlackWidowPort = string.Empty;

        #region Constructor

        public FrmBlackWidowConnect()
        {
            InitializeComponent();
            // Load also goes through this global main form to reach PortManagerHash.
            MdiParent = clsGlobal.g_objfrmMDIMain;
        }

        #endregion Constructor

        #region FrmBlackWidowConnect_Load

        private void FrmBlackWidowConnect_Load(object sender, EventArgs e)
        {
            try
            {
                string[] allAvailablePorts = SerialPort.GetPortNames();
                if (allAvailablePorts == null || allAvailablePorts.Length == 0)
                {
                    MessageBox.Show("No Serial ports available !", "Black widow connect", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
                else
                {
                    var BlackWidowAvailablePorts = allAvailablePorts.ToList();
                    string currentActivePortName;

                    // Drops ports already in use. For example, a key whose first run of digits is
                    // 12 removes COM12 from the list.
                    foreach (string blackWidowActivePort in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
                    {
                        if (blackWidowActivePort != clsGlobal.FilePlayBackPortName)
                        {
                            currentActivePortName = "COM" + Regex.Match(blackWidowActivePort, @"\d+").Value;
                            if (allAvailablePorts.Contains(currentActivePortName))
                            {
                                BlackWidowAvailablePorts.Remove(currentActivePortName);
                            }
                        }
                    }
                    BlackWidowPortList.Items.AddRange(BlackWidowAvailablePorts.ToArray());

                    // An existing port in the handler means this window is reopening over a live
                    // connection.
                    if (!(BlackWidowHandler.CurrentBlackWidowPort == string.Empty))
                    {
                        BlackWidowPortList.SelectedText = BlackWidowHandler.CurrentBlackWidowPort;
                        Connect.Text = "Disconnect";
                        IsButtonModeConnected = true;
                        IsBlackDuckConnected = true;
                        // The boxes are disabled while their state is restored, but setting
                        // Checked still raises CheckedChanged. IsBlackDuckConnected is already
                        // true, so those events take the connected branch.
                        RFOnOffChkBox.Enabled = false;
                        RelayOnOffChkBox.Enabled = false;
                        // The local RF flag starts false, so checking the box here runs DisableRTS
                        // again and sets both flags true.
                        if (BlackWidowHandler.BlackWidowHndlrSetRFOn)
                            RFOnOffChkBox.Checked = true;
                        // A false relay flag means the box should show checked. The one-shot flag
                        // lets the event clear itself without touching DTR, and the local flag
                        // stays false to match.
                        if (!BlackWidowHandler.BlackWidowSetHndlrRelayOn)
                        {
                            IsWindowStartingforFirstTime = true;
                            RelayOnOffChkBox.Checked = true;
                        }
                        else
                        {
                            BlackWidowSetRelayOn = true;
                        }
                        RFOnOffChkBox.Enabled = true;
                        RelayOnOffChkBox.Enabled = true;
                    }
                    else
                    {
                        // With no live connection the boxes stay disabled until Connect succeeds.
                        if (BlackWidowPortList.Items.Count > 0)
                            BlackWidowPortList.SelectedIndex = 0;
                        RFOnOffChkBox.Enabled = false;
                        RelayOnOffChkBox.Enabled = false;
                    }
                }
            } // try
            catch (IOException)
            {
            }
            catch (Exception)
            {
            }
        }

        #endregion FrmBlackWidowConnect_Load

        #region Connect_Click

        private void Connect_Click(object sender, EventArgs e)
        {
            if (!IsButtonModeConnected)
            {
                BlackWidowPort = BlackWidowPortList.Text;
                if (IsBlackDuckConnected == false)
                {
                    // After a successful open the relay flag is set true to match the unchecked
                    // relay box. If RF was checked beforehand, RTS is driven low to match it.
                    if (BlackWidowHandler.OpenPort(BlackWidowPort))
                    {
                        BlackWidowSetRelayOn = true;
                        BlackWidowHandler.BlackWidowSetHndlrRelayOn = true;
                        IsBlackDuckConnected = true;
                        RFOnOffChkBox.Enabled = true;
                        RelayOnOffChkBox.Enabled = true;
                        if (RFOnOffChkBox.CheckState == CheckState.Checked)
                        {
                            BlackWidowHandler.DisableRTS();
                            BlackWidowSetRFOn = true;
                            BlackWidowHandler.BlackWidowHndlrSetRFOn = true;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Black Widow is already connected");
                }
                // The caption switches to Disconnect whether or not OpenPort returned true.
                Connect.Text = "Disconnect";
                IsButtonModeConnected = true; // This flag is used for button-mode
            }
            else
            {
                if (BlackWidowHandler.ClosePort())
                {
                    // Presetting the flag to true means the event raised by checking the box takes
                    // the EnableRTS branch. Both flags end false while the box shows checked.
                    if ((RFOnOffChkBox.CheckState == CheckState.Unchecked) && !BlackWidowSetRFOn)
                    {
                        BlackWidowSetRFOn = true;
                        BlackWidowHandler.BlackWidowHndlrSetRFOn = true;
                        RFOnOffChkBox.Checked = true;
                    }
                    // This runs before IsBlackDuckConnected is cleared, so any event it raises
                    // takes the connected branch. The assignments that follow then overwrite the
                    // flags to false.
                    RelayOnOffChkBox.Checked = false;
                    BlackWidowSetRelayOn = false;
                    BlackWidowHandler.BlackWidowSetHndlrRelayOn = false;
                    IsBlackDuckConnected = false;
                    RFOnOffChkBox.Enabled = false;
                    RelayOnOffChkBox.Enabled = false;
                }
                Connect.Text = "Connect";
                IsButtonModeConnected = false; // This flag is used for button-mode
            }
        }

        #endregion Connect_Click

        #region RfOnOffChkBox_CheckedChanged

        /// <summary>
        /// The handler does not read Checked. It flips RTS by the stored flag: with the flag false
        /// it calls DisableRTS and sets the flag true, and with it true it calls EnableRTS and
        /// clears it.
        /// </summary>
        private void RFOnOffChkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (IsBlackDuckConnected)
            {
                // BlackWidowSetRFOn == true, indicates RF On
                if (BlackWidowSetRFOn)
                {
                    BlackWidowHandler.EnableRTS();
                    BlackWidowSetRFOn = false;
                    BlackWidowHandler.BlackWidowHndlrSetRFOn = false;
                }
                else
                {
                    BlackWidowHandler.DisableRTS();
                    BlackWidowSetRFOn = true;
                    BlackWidowHandler.BlackWidowHndlrSetRFOn = true;
                }
            }
            else
            {
                BlackWidowSetRFOn = false;
                BlackWidowHandler.BlackWidowHndlrSetRFOn = false;
                // If the box was checked, this raises CheckedChanged again, which passes through
                // this same branch.
                RFOnOffChkBox.Checked = false;
                MessageBox.Show("Please connect to Black Widow and perform this operation");
            }
        }

        #endregion RfOnOffChkBox_CheckedChanged

        #region RelayOnOffChkBox_CheckedChanged

        /// <summary>
        /// The relay works the same way: with the flag true it calls EnableDTR and clears the flag,
        /// and with it false it calls DisableDTR and sets it.
        /// </summary>
        private void RelayOnOffChkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (IsBlackDuckConnected)
            {
                // Skip toggling the relay when the checkbox is set while the window loads
                if (!IsWindowStartingforFirstTime)
                {
                    if (BlackWidowSetRelayOn)
                    {
                        BlackWidowHandler.EnableDTR();
                        BlackWidowSetRelayOn = false;
                        BlackWidowHandler.BlackWidowSetHndlrRelayOn = false;
                    }
                    else
                    {
                        BlackWidowHandler.DisableDTR();
                        BlackWidowSetRelayOn = true;
                        BlackWidowHandler.BlackWidowSetHndlrRelayOn = true;
                    }
                }
                else
                {
                    IsWindowStartingforFirstTime = false;
                }
            }
            else
            {
                BlackWidowSetRelayOn = false;
                BlackWidowHandler.BlackWidowSetHndlrRelayOn = false;
                // Unchecking re-enters this handler, so both flags and the box end off while
                // disconnected.
                RelayOnOffChkBox.Checked = false;
                MessageBox.Show("Please connect to Black Widow and perform this operation");
            }
        }

        #endregion RelayOnOffChkBox_CheckedChanged

        #region Helper Functions

        #region DisposeDispose

        /// <summary>
        /// Releases the designer container's components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion DisposeDispose

        #region InitializeComponent

        // ReSharper disable InconsistentNaming
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (FrmBlackWidowConnect));
            this.label1 = new System.Windows.Forms.Label();
            this.BlackWidowPortList = new System.Windows.Forms.ComboBox();
            this.Connect = new System.Windows.Forms.Button();
            this.RFOnOffChkBox = new System.Windows.Forms.CheckBox();
            this.RelayOnOffChkBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Port List";
            // 
            // BlackWidowPortList
            // 
            this.BlackWidowPortList.FormattingEnabled = true;
            this.BlackWidowPortList.Location = new System.Drawing.Point(123, 32);
            this.BlackWidowPortList.Name = "BlackWidowPortList";
            this.BlackWidowPortList.Size = new System.Drawing.Size(121, 21);
            this.BlackWidowPortList.TabIndex = 3;
            // 
            // Connect
            // 
            this.Connect.Location = new System.Drawing.Point(278, 30);
            this.Connect.Name = "Connect";
            this.Connect.Size = new System.Drawing.Size(75, 23);
            this.Connect.TabIndex = 4;
            this.Connect.Text = "Connect";
            this.Connect.UseVisualStyleBackColor = true;
            this.Connect.Click += new System.EventHandler(this.Connect_Click);
            // 
            // RFOnOffChkBox
            // 
            this.RFOnOffChkBox.AutoSize = true;
            this.RFOnOffChkBox.Location = new System.Drawing.Point(52, 87);
            this.RFOnOffChkBox.Name = "RFOnOffChkBox";
            this.RFOnOffChkBox.Size = new System.Drawing.Size(82, 17);
            this.RFOnOffChkBox.TabIndex = 6;
            this.RFOnOffChkBox.Text = "RF (On/Off)";
            this.RFOnOffChkBox.UseVisualStyleBackColor = true;
            this.RFOnOffChkBox.CheckedChanged += new System.EventHandler(this.RFOnOffChkBox_CheckedChanged);
            // 
            // RelayOnOffChkBox
            // 
            this.RelayOnOffChkBox.AutoSize = true;
            this.RelayOnOffChkBox.Location = new System.Drawing.Point(203, 87);
            this.RelayOnOffChkBox.Name = "RelayOnOffChkBox";
            this.RelayOnOffChkBox.Size = new System.Drawing.Size(95, 17);
            this.RelayOnOffChkBox.TabIndex = 7;
            this.RelayOnOffChkBox.Text = "Relay (On/Off)";
            this.RelayOnOffChkBox.UseVisualStyleBackColor = true;
            this.RelayOnOffChkBox.CheckedChanged += new System.EventHandler(this.RelayOnOffChkBox_CheckedChanged);
            // 
            // FrmBlackWidowConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 144);
            this.Controls.Add(this.RelayOnOffChkBox);
            this.Controls.Add(this.RFOnOffChkBox);
            this.Controls.Add(this.Connect);
            this.Controls.Add(this.BlackWidowPortList);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Name = "FrmBlackWidowConnect";
            this.Text = "Black Widow Controller";
            this.Load += new System.EventHandler(this.FrmBlackWidowConnect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion InitializeComponent

        #endregion Helper Functions
    }

    #endregion FrmBlackWidowConnect
}
