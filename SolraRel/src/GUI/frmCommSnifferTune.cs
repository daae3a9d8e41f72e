/*
 * Provides a tool window that puts a receiver into one of three modes and then pushes a tuning
 * value, taken from a 0-60 trackbar, to this form's connection or, when the main window's
 * perform-on-all flag is set, to every open port. "Set Mode" parses a hex base address and runs
 * disableAutoTune, which resets the target, uses checkPokeValue to poll a monitor word at base+20,
 * pokes it and writes mode registers. It then sets _isInTuningStage, which gates every later
 * tuning send. Trackbar key release or "Set Tuning Value" goes through upateTuningValue to
 * setTuningVal. On close the form reports its name and bounds to the parent through its two
 * events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolraRel.General;
using SolraRel.Communication;
using SolraRel.Utilities;

namespace SolraRel.GUI
{
    public class frmCommSnifferTune : Form
    {
        /// <summary>
        /// Raised on close with this form's Name, and only when a connection was attached.
        /// </summary>
        public delegate void updateParentEventHandler(string titleString);
        public event updateParentEventHandler updateMainWindow;


        /// <summary>
        /// Raised on close with the form's Name and current bounds, always with false as the state
        /// flag.
        /// </summary>
        public delegate void UpdateWindowEventHandler(string titleString, int left, int top, int width, int height, bool state);
        public event UpdateWindowEventHandler UpdatePortManager;

        /// <summary>
        /// Connection used when perform-on-all is off; while null, Set Mode does nothing and
        /// closing raises no events.
        /// </summary>
        SolraRel.Communication.CommunicationManager comm = null;

        /// <summary>
        /// Bounds applied in Load; Top and Left are always applied, while a width or height of 0
        /// keeps the designer size.
        /// </summary>
        public int WinTop = 0;
        public int WinLeft = 0;
        public int WinWidth = 0;
        public int WinHeight = 0;

        /// <summary>
        /// Combo index captured at Set Mode and in setDefaultValues; -1 until then, and both
        /// disableAutoTune and setTuningVal switch on it.
        /// </summary>
        private int _modeSelect = -1;
        /// <summary>
        /// Parsed from the address box as hex; the monitor word lives at base+20 and a second flag
        /// word at base+68.
        /// </summary>
        private uint _kal_base_address = 0;
        /// <summary>
        /// Gate checked by upateTuningValue: cleared when disableAutoTune starts, set when it
        /// finishes, and set from checkBox_newConfig on load, on checkbox change and on mode
        /// change.
        /// </summary>
        private bool _isInTuningStage = false;
        /// <summary>
        /// Byte sent as the last field of the MEI command, indexed by _modeSelect 0-2; index 3 is
        /// used for mode 0 with Iridium checked, so mode 1 sends 0x16 and Iridium sends 0x24.
        /// </summary>
        private byte[] _CDAC_Value = { 0x96, 0x16, 0x5, 0x24 };

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_address;
        private System.Windows.Forms.TextBox textBox_kalAddress;
        private System.Windows.Forms.Label label_mode;
        private System.Windows.Forms.ComboBox comboBox_mode;
        private System.Windows.Forms.Button button_setMode;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.TrackBar trackBar_lnaValue;
        private System.Windows.Forms.CheckBox checkBox_isIridium;
        private System.Windows.Forms.GroupBox groupBox_lnaValue;
        private System.Windows.Forms.Button button_tunningValueSet;
        private System.Windows.Forms.CheckBox checkbox_userDefinedBaseAddr;
        private System.Windows.Forms.CheckBox checkBox_newConfig;

        public frmCommSnifferTune()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Binds the form to a connection and makes it an MDI child of the global main window.
        /// </summary>
        public frmCommSnifferTune(SolraRel.Communication.CommunicationManager mainComWin)
        {
            InitializeComponent();
            this.MdiParent = SolraRel.General.clsGlobal.g_objfrmMDIMain;
            comm = mainComWin;
        }

        /// <summary>
        /// A form built with the parameterless constructor has no connection and closes without
        /// notifying anyone.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (comm != null)
            {
                if (updateMainWindow != null)
                {
                    updateMainWindow(this.Name);
                }
                if (UpdatePortManager != null)
                {
                    UpdatePortManager(this.Name, this.Left, this.Top, this.Width, this.Height, false);
                }
            }
        }

        public SolraRel.Communication.CommunicationManager CommWindow
        {
            get { return comm; }
            set { comm = value; }
        }



        /// <summary>
        /// Setting SelectedIndex to 0 fires comboBox_mode_SelectedIndexChanged, which sets defaults
        /// and the gate; enableDisableCtlPerMethod then sets the gate again from
        /// checkBox_newConfig.
        /// </summary>
        private void frmCommSnifferTune_Load(object sender, EventArgs e)
        {

            this.Top = this.WinTop;
            this.Left = this.WinLeft;
            if (this.WinWidth != 0) this.Width = this.WinWidth;
            if (this.WinHeight != 0) this.Height = this.WinHeight;

            comboBox_mode.SelectedIndex = 0;
            toolStripStatusLabel1.Text = "Status: Ready";
            textBox_kalAddress.Enabled = false;
            enableDisableCtlPerMethod();
        }



        /// <summary>
        /// Peeks addr up to six times, 300 ms apart, on the calling UI thread, so it can block for
        /// about 1.8 s. It returns true once a reply echoes addr and carries the expected data. The
        /// reply must be written into PeekResponseString while this thread sleeps. It is cleared
        /// first so a stale reply is not matched.
        /// </summary>
        private bool checkPokeValue(ref SolraRel.Communication.CommunicationManager target, uint addr, uint data)
        {
            if (target == null) return false;
            target.PeekResponseString = string.Empty;


            bool bresult = false;
            int iCount = 0;
            try
            {

                while (iCount++ < 6)
                {
                    target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, addr, 0, 0));
                    System.Threading.Thread.Sleep(300);
                    if (!string.IsNullOrEmpty(target.PeekResponseString))
                    {
                        // After spaces are removed, characters 14-21 hold the address and 22-29
                        // the data, both hex. With base FFFEA560 and addr base+20, a reply whose
                        // slices read FFFEA574 and 00000003 passes a check for 3.
                        uint peek_address = Convert.ToUInt32(target.PeekResponseString.Replace(" ", "").Substring(14, 8), 16);
                        uint peek_data = Convert.ToUInt32(target.PeekResponseString.Replace(" ", "").Substring(22, 8), 16);
                        if (peek_address == addr)
                        {
                            if (peek_data == data)
                            {
                                bresult = true;
                                break;
                            }
                            else
                            {
                                // A matching address with other data shows that data in decimal
                                // and keeps polling.
                                this.toolStripStatusLabel1.Text = string.Format("Measurement state: {0}", peek_data);
                            }
                        }
                    }
                }
                if (!bresult)
                {
                    this.toolStripStatusLabel1.Text = string.Format("Timeout peek measurement");
                    return bresult;
                }
            }
            catch (Exception e)
            {
                // A reply too short for the slices, or one that is not hex, ends polling at once
                // with false.
                this.toolStripStatusLabel1.Text = string.Format("Error peek measurement: {0}", e.Message);
                return bresult;
            }

            return bresult;
        }
        /// <summary>
        /// Clears the gate first, so any failed step below leaves tuning blocked until Set Mode
        /// succeeds. Runs a hot reset and a 1 s wait, then sends a fixed raw message before the
        /// peek/poke sequence.
        /// </summary>
        private void disableAutoTune(ref SolraRel.Communication.CommunicationManager target)
        {
            _isInTuningStage = false;
            if (target == null) return;
            this.toolStripStatusLabel1.Text = string.Format("Poking to see if measurement started. Please wait...");
            target.RxCtrl.ResetCtrl.Reset("HOT");
            System.Threading.Thread.Sleep(1000);
            target.WriteData("A0A2000BDEA20000064002FF00010102C9B0B3");


            // The monitor word must read 3 before scanning can be stopped; otherwise an error box
            // is shown and the mode is not set.
            uint monitorAddr = _kal_base_address + 20;
            string sDebug = "";

            if (!checkPokeValue(ref target, monitorAddr, 3))
            {
                sDebug = "Check sniffer state failed!";
                System.Windows.Forms.MessageBox.Show(sDebug, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 0xFF is poked into the monitor word twice and then must read back as 0xFF.
            string theCommand = SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, monitorAddr, 0xFF, 1);
            target.WriteData(theCommand);
            target.WriteData(theCommand);
            if (!checkPokeValue(ref target, monitorAddr, 0xFF))
            {
                sDebug = "Disable scan failed!";
                System.Windows.Forms.MessageBox.Show(sDebug, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Writes 0 to the word at base+68, sent twice and not read back.
            uint tuneCDacFromScan = _kal_base_address + 68;
            theCommand = SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, tuneCDacFromScan, 0, 1);
            target.WriteData(theCommand);
            target.WriteData(theCommand);

            bool bWriteData = true;
            // Register 0x280250 gets mode number 1-3, then 0x280210 and/or 0x280214 get per-mode
            // values; ISM leaves 0x280210 alone. Any other index writes nothing here and also
            // skips the three all-ones writes below.
            switch (_modeSelect)
            {
                case 0://GSM low LNA
                    target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, 0x280250, 1, 1));//Mode 1
                    if (checkBox_isIridium.Checked)
                    {
                        target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, 0x280210, 0xD, 1));
                        target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, 0x280214, 0x48000, 1));
                    }
                    else
                    {
                        target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, 0x280210, 0xAF, 1));
                        target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, 0x280214, 0x277C000, 1));
                    }
                    break;
                case 1://GSM high LNA
                    target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, 0x280250, 2, 1));//Mode 2
                    target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, 0x280210, 0xD000, 1));
                    target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, 0x280214, 0x2C000, 1));
                    break;
                case 2://ISM LNA
                    target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, 0x280250, 3, 1));//Mode 3
                    target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, 0x280214, 0xA007, 1));
                    break;
                default:
                    bWriteData = false;
                    break;
            }

            if (bWriteData)
            {
                target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, 0x280240, 0xFFFFFFFF, 1));
                target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, 0x280244, 0xFFFFFFFF, 1));
                target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, 0x280248, 0xFFFFFFFF, 1));
            }
            // Resets the trackbar to the mode default before opening the gate, so the first value
            // sent matches the registers just written.
            setDefaultValues();
            this.toolStripStatusLabel1.Text = string.Format("Status: Ready");
            _isInTuningStage = true;
        }
        /// <summary>
        /// The base address is parsed even when the box is disabled, so the designer default
        /// FFFEA560 is used unless User Defined is checked and edited.
        /// </summary>
        private void button_set_Click(object sender, EventArgs e)
        {
            if (comm == null)
                return;
            if (comm.TrackerICCtrl == null)
                return;

            if (string.IsNullOrEmpty(textBox_kalAddress.Text)) return;

            try
            {
                // Bad hex or a value over 32 bits shows an error and returns, keeping the previous
                // base address.
                _kal_base_address = Convert.ToUInt32(textBox_kalAddress.Text, 16);
            }
            catch (Exception ex)
            {
                string sDebug = "Address: " + ex.Message;
                System.Windows.Forms.MessageBox.Show(sDebug, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            _modeSelect = comboBox_mode.SelectedIndex;

            // SetClsGlobalPerformOnAll refreshes the global flag. When the flag is set, every
            // PortManager with an open source device runs the sequence on its own connection, and
            // the flag is then cleared. _isInTuningStage is one field for all ports, so it ends
            // with the result of the last port processed.
            SolraRel.General.clsGlobal.g_objfrmMDIMain.SetClsGlobalPerformOnAll();
            if (SolraRel.General.clsGlobal.PerformOnAll)
            {
                foreach (string key in SolraRel.General.clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
                {
                    PortManager objPort = (PortManager)SolraRel.General.clsGlobal.g_objfrmMDIMain.PortManagerHash[key];
                    if (objPort != null)
                    {
                        if (objPort.comm.IsSourceDeviceOpen())
                        {
                            disableAutoTune(ref objPort.comm);
                        }
                    }
                }
                SolraRel.General.clsGlobal.PerformOnAll = false;
            }
            else
            {
                disableAutoTune(ref comm);
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Rereads the mode and picks the trackbar default: 13 for mode 1, 7 for mode 2, and for
        /// mode 0 13 with Iridium or 25 without. The Iridium box is shown only for mode 0, and the
        /// caption is refreshed because only the Scroll handler updates it otherwise.
        /// </summary>
        private void setDefaultValues()
        {
            _modeSelect = comboBox_mode.SelectedIndex;
            switch (_modeSelect)
            {
                case 1://GSM high LNA
                    trackBar_lnaValue.Value = 13;
                    checkBox_isIridium.Hide();
                    break;
                case 2://ISM LNA
                    trackBar_lnaValue.Value = 7;
                    checkBox_isIridium.Hide();
                    break;
                case 0://GSM low LNA
                default:
                    if (checkBox_isIridium.Checked)
                        trackBar_lnaValue.Value = 13;//Iridium = 0x0D
                    else
                        trackBar_lnaValue.Value = 25;//0x19
                    checkBox_isIridium.Show();
                    break;
            }
            groupBox_lnaValue.Text = "Tuning Values(0-60):" + this.trackBar_lnaValue.Value.ToString();
        }
        /// <summary>
        /// Unchecking Iridium can fire its own handler, so defaults may be set twice. The gate
        /// opens at once for the MEI path; with checkBox_newConfig checked it stays closed until
        /// Set Mode.
        /// </summary>
        private void comboBox_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkBox_isIridium.Checked = false;
            setDefaultValues();
            _isInTuningStage = checkBox_newConfig.Checked ? false : true;
        }

        private void checkBox_isIridium_CheckedChanged(object sender, EventArgs e)
        {
            setDefaultValues();
        }
        /// <summary>
        /// With checkBox_newConfig unchecked, one MEI message is built and sent. Otherwise a
        /// read-modify-write of one register is done. Exceptions are caught and shown in the status
        /// bar.
        /// </summary>
        private bool setTuningVal(ref SolraRel.Communication.CommunicationManager target)
        {
            if (target == null) return false;

            target.PeekResponseString = string.Empty;

            bool bresult = false;
            try
            {
                if (!checkBox_newConfig.Checked)
                {
                    int instCDAC = 0;
                    if (_modeSelect == 0 && checkBox_isIridium.Checked)
                        instCDAC = _CDAC_Value[3];
                    else
                        instCDAC = _CDAC_Value[_modeSelect];

                    // Fields are decimal, so mode 2 with value 7 gives "222,162,0,5,73,2,2,7,5",
                    // which the global protocol table converts to raw form.
                    string command_LNA = string.Format("222,162,0,5,73,2,{0},{1},{2}", _modeSelect, trackBar_lnaValue.Value, instCDAC);
                    string temp = SolraRel.General.clsGlobal.g_Protocols.ConvertFieldsToRaw(command_LNA, "Encapsulated MEI", "OSP");
                    target.WriteData(temp);
                }
                else
                {
                    // The table has 61 entries, one per trackbar position 0-60. The defaults line
                    // up with disableAutoTune: 25 maps to 0xAF, 13 to 0xD, and 7 to 0x7.
                    uint regAddr = 0x280210;
                    uint[] regAttenValue = {0x00000, 0x00001, 0x00002, 0x00003, 0x00004, 0x00005, 0x00006, 0x00007, 0x00008, 0x00009,
                                            0x0000A, 0x0000B, 0x0000C, 0x0000D, 0x0000E, 0x0000F, 0x0001F, 0x0002F, 0x0003F, 0x0004F,
                                            0x0005F, 0x0006F, 0x0007F, 0x0008F, 0x0009F, 0x000AF, 0x000BF, 0x000CF, 0x000DF, 0x000EF,
                                            0x000FF, 0x001EF, 0x001FF, 0x002EF, 0x002FF, 0x003EF, 0x003FF, 0x004EF, 0x004FF, 0x005EF,
                                            0x005FF, 0x006EF, 0x006FF, 0x007EF, 0x007FF, 0x008EF, 0x008FF, 0x009EF, 0x009FF, 0x00AEF,
                                            0x00AFF, 0x00BEF, 0x00BFF, 0x00CEF, 0x00CFF, 0x00DEF, 0x00DFF, 0x00EEF, 0x00EFF, 0x00FEF,
                                            0x00FFF};
                    uint reg = regAddr;
                    uint regValue = regAttenValue[trackBar_lnaValue.Value];
                    // Mode 2 uses 0x280214; all other modes use 0x280210.
                    switch (_modeSelect)
                    {
                        case 2:
                            reg = regAddr + 4;
                            break;
                    }

                    // Reads the current register and waits 400 ms. If there is no reply or the
                    // address does not match, nothing is written and no message is shown.
                    target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, reg, 0, 0));
                    System.Threading.Thread.Sleep(400);
                    if (!string.IsNullOrEmpty(target.PeekResponseString))
                    {
                        uint peek_address = Convert.ToUInt32(target.PeekResponseString.Replace(" ", "").Substring(14, 8), 16);
                        uint peek_data = Convert.ToUInt32(target.PeekResponseString.Replace(" ", "").Substring(22, 8), 16);
                        if (peek_address == reg)
                        {//Reset previous tuning value according to different mode.
                            // Mode 1 places the field in bits 12-23, so 13 gives 0xD000, the value
                            // disableAutoTune wrote. Other modes replace bits 0-11 and keep the
                            // rest of the register.
                            switch (_modeSelect)
                            {
                                case 1:
                                    {
                                        regValue = regValue << 12;
                                        regValue &= 0xFFF000;
                                        peek_data &= 0xFF000FFF;
                                        break;
                                    }
                                default:
                                    {
                                        regValue &= 0xFFF;
                                        peek_data &= 0xFFFFF000;
                                        break;
                                    }
                            }
                            uint newValue = peek_data | regValue;
                            // Writes the merged value, waits, then peeks again to refresh
                            // PeekResponseString; that reply is not checked here.
                            target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, reg, (uint)newValue, 1));
                            System.Threading.Thread.Sleep(400);
                            target.WriteData(SolraRel.Utilities.HelperFunctions.PeekPokeCommand(ref target, reg, 0, 0));
                        }
                    }
                }


            }
            catch (Exception e)
            {
                this.toolStripStatusLabel1.Text = string.Format("Error set measurement: {0}", e.Message);
                return bresult;
            }

            return bresult;
        }


        /// <summary>
        /// Sends the trackbar value only after the gate is open, either to every open port under
        /// perform-on-all (then clearing the flag) or to this form's connection.
        /// </summary>
        private void upateTuningValue()
        {
            groupBox_lnaValue.Text = "Tuning Values(0-60):" + this.trackBar_lnaValue.Value.ToString();
            if (_isInTuningStage)
            {
                SolraRel.General.clsGlobal.g_objfrmMDIMain.SetClsGlobalPerformOnAll();
                if (SolraRel.General.clsGlobal.PerformOnAll)
                {
                    foreach (string key in SolraRel.General.clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
                    {
                        PortManager objPort = (PortManager)SolraRel.General.clsGlobal.g_objfrmMDIMain.PortManagerHash[key];
                        if (objPort != null)
                        {
                            if (objPort.comm.IsSourceDeviceOpen())
                            {
                                setTuningVal(ref objPort.comm);
                            }
                        }
                    }
                    SolraRel.General.clsGlobal.PerformOnAll = false;
                }
                else
                {
                    setTuningVal(ref comm);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please set to desired mode before tuning!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sending happens on key release and on the button, not on Scroll, so dragging with the
        /// mouse only updates the caption.
        /// </summary>
        private void trackBar_lnaValue_KeyUp(object sender, KeyEventArgs e)
        {
            upateTuningValue();
        }

        private void trackBar_lnaValue_Scroll(object sender, EventArgs e)
        {
            groupBox_lnaValue.Text = "Tuning Values(0-60):" + "   " + this.trackBar_lnaValue.Value.ToString();
        }

        private void button_tuningValueSet_Click(object sender, EventArgs e)
        {
            upateTuningValue();
        }

        /// <summary>
        /// Only enables editing; button_set_Click parses the box whether or not this is checked.
        /// </summary>
        private void checkbox_userDefinedBaseAddr_CheckedChanged(object sender, EventArgs e)
        {
            if (checkbox_userDefinedBaseAddr.Checked)
                textBox_kalAddress.Enabled = true;
            else
                textBox_kalAddress.Enabled = false;
        }
        /// <summary>
        /// Checked shows the address controls, enables Set Mode and closes the gate until Set Mode
        /// runs. Unchecked hides them, disables Set Mode and opens the gate for the MEI path.
        /// </summary>
        private void enableDisableCtlPerMethod()
        {
            _isInTuningStage = !checkBox_newConfig.Checked;
            if (!checkBox_newConfig.Checked)
            {
                button_setMode.Enabled = false;
                label_address.Visible = false;
                textBox_kalAddress.Visible = false;
                checkbox_userDefinedBaseAddr.Visible = false;
            }
            else
            {
                button_setMode.Enabled = true;
                label_address.Visible = true;
                textBox_kalAddress.Visible = true;
                checkbox_userDefinedBaseAddr.Visible = true;
            }
        }

        private void checkBox_newConfig_CheckedChanged(object sender, EventArgs e)
        {
            enableDisableCtlPerMethod();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires handlers. The trackbar runs 0-60 with LargeChange 1, the
        /// mode combo lists three modes in the order the switches use, and the address box starts
        /// disabled with FFFEA560.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommSnifferTune));
            this.label_address = new System.Windows.Forms.Label();
            this.textBox_kalAddress = new System.Windows.Forms.TextBox();
            this.label_mode = new System.Windows.Forms.Label();
            this.comboBox_mode = new System.Windows.Forms.ComboBox();
            this.button_setMode = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.trackBar_lnaValue = new System.Windows.Forms.TrackBar();
            this.checkBox_isIridium = new System.Windows.Forms.CheckBox();
            this.groupBox_lnaValue = new System.Windows.Forms.GroupBox();
            this.button_tunningValueSet = new System.Windows.Forms.Button();
            this.checkbox_userDefinedBaseAddr = new System.Windows.Forms.CheckBox();
            this.checkBox_newConfig = new System.Windows.Forms.CheckBox();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_lnaValue)).BeginInit();
            this.groupBox_lnaValue.SuspendLayout();
            this.SuspendLayout();
            //
            // label_address
            //
            this.label_address.AutoSize = true;
            this.label_address.Location = new System.Drawing.Point(22, 29);
            this.label_address.Name = "label_address";
            this.label_address.Size = new System.Drawing.Size(117, 13);
            this.label_address.TabIndex = 0;
            this.label_address.Text = "Base Address(Hex):  0x";
            //
            // textBox_kalAddress
            //
            this.textBox_kalAddress.Enabled = false;
            this.textBox_kalAddress.Location = new System.Drawing.Point(143, 25);
            this.textBox_kalAddress.Name = "textBox_kalAddress";
            this.textBox_kalAddress.Size = new System.Drawing.Size(237, 20);
            this.textBox_kalAddress.TabIndex = 1;
            this.textBox_kalAddress.Text = "FFFEA560";
            //
            // label_mode
            //
            this.label_mode.AutoSize = true;
            this.label_mode.Location = new System.Drawing.Point(22, 49);
            this.label_mode.Name = "label_mode";
            this.label_mode.Size = new System.Drawing.Size(37, 13);
            this.label_mode.TabIndex = 2;
            this.label_mode.Text = "Mode:";
            //
            // comboBox_mode
            //
            this.comboBox_mode.FormattingEnabled = true;
            this.comboBox_mode.Items.AddRange(new object[] {
            "GSM LOW LNA",
            "GSM HIGH LNA",
            "ISM LNA"});
            this.comboBox_mode.Location = new System.Drawing.Point(143, 45);
            this.comboBox_mode.Name = "comboBox_mode";
            this.comboBox_mode.Size = new System.Drawing.Size(237, 21);
            this.comboBox_mode.TabIndex = 3;
            this.comboBox_mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_mode_SelectedIndexChanged);
            //
            // button_setMode
            //
            this.button_setMode.Location = new System.Drawing.Point(94, 174);
            this.button_setMode.Name = "button_setMode";
            this.button_setMode.Size = new System.Drawing.Size(75, 23);
            this.button_setMode.TabIndex = 4;
            this.button_setMode.Text = "Set Mode";
            this.button_setMode.UseVisualStyleBackColor = true;
            this.button_setMode.Click += new System.EventHandler(this.button_set_Click);
            //
            // button_cancel
            //
            this.button_cancel.Location = new System.Drawing.Point(323, 174);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 4;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 240);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(507, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "status...";
            //
            // toolStripStatusLabel1
            //
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(42, 17);
            this.toolStripStatusLabel1.Text = "Status:";
            //
            // trackBar_lnaValue
            //
            this.trackBar_lnaValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBar_lnaValue.LargeChange = 1;
            this.trackBar_lnaValue.Location = new System.Drawing.Point(3, 16);
            this.trackBar_lnaValue.Maximum = 60;
            this.trackBar_lnaValue.Name = "trackBar_lnaValue";
            this.trackBar_lnaValue.Size = new System.Drawing.Size(442, 50);
            this.trackBar_lnaValue.TabIndex = 6;
            this.trackBar_lnaValue.Scroll += new System.EventHandler(this.trackBar_lnaValue_Scroll);
            this.trackBar_lnaValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trackBar_lnaValue_KeyUp);
            //
            // checkBox_isIridium
            //
            this.checkBox_isIridium.AutoSize = true;
            this.checkBox_isIridium.Location = new System.Drawing.Point(396, 47);
            this.checkBox_isIridium.Name = "checkBox_isIridium";
            this.checkBox_isIridium.Size = new System.Drawing.Size(67, 17);
            this.checkBox_isIridium.TabIndex = 7;
            this.checkBox_isIridium.Text = "Is Iridium";
            this.checkBox_isIridium.UseVisualStyleBackColor = true;
            this.checkBox_isIridium.CheckedChanged += new System.EventHandler(this.checkBox_isIridium_CheckedChanged);
            //
            // groupBox_lnaValue
            //
            this.groupBox_lnaValue.Controls.Add(this.trackBar_lnaValue);
            this.groupBox_lnaValue.Location = new System.Drawing.Point(22, 88);
            this.groupBox_lnaValue.Name = "groupBox_lnaValue";
            this.groupBox_lnaValue.Size = new System.Drawing.Size(448, 69);
            this.groupBox_lnaValue.TabIndex = 8;
            this.groupBox_lnaValue.TabStop = false;
            this.groupBox_lnaValue.Text = "Tuning Values (0-60)";
            //
            // button_tunningValueSet
            //
            this.button_tunningValueSet.Location = new System.Drawing.Point(185, 174);
            this.button_tunningValueSet.Name = "button_tunningValueSet";
            this.button_tunningValueSet.Size = new System.Drawing.Size(122, 23);
            this.button_tunningValueSet.TabIndex = 9;
            this.button_tunningValueSet.Text = "Set Tuning Value";
            this.button_tunningValueSet.UseVisualStyleBackColor = true;
            this.button_tunningValueSet.Click += new System.EventHandler(this.button_tuningValueSet_Click);
            //
            // checkbox_userDefinedBaseAddr
            //
            this.checkbox_userDefinedBaseAddr.AutoSize = true;
            this.checkbox_userDefinedBaseAddr.Location = new System.Drawing.Point(396, 27);
            this.checkbox_userDefinedBaseAddr.Name = "checkbox_userDefinedBaseAddr";
            this.checkbox_userDefinedBaseAddr.Size = new System.Drawing.Size(88, 17);
            this.checkbox_userDefinedBaseAddr.TabIndex = 10;
            this.checkbox_userDefinedBaseAddr.Text = "User Defined";
            this.checkbox_userDefinedBaseAddr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkbox_userDefinedBaseAddr.UseVisualStyleBackColor = true;
            this.checkbox_userDefinedBaseAddr.CheckedChanged += new System.EventHandler(this.checkbox_userDefinedBaseAddr_CheckedChanged);
            //
            // checkBox_newConfig
            //
            this.checkBox_newConfig.AutoSize = true;
            this.checkBox_newConfig.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkBox_newConfig.Location = new System.Drawing.Point(0, 223);
            this.checkBox_newConfig.Name = "checkBox_newConfig";
            this.checkBox_newConfig.Size = new System.Drawing.Size(507, 17);
            this.checkBox_newConfig.TabIndex = 11;
            this.checkBox_newConfig.Text = "ROM P2.1 Code (Old Method) ";
            this.checkBox_newConfig.UseVisualStyleBackColor = true;
            this.checkBox_newConfig.CheckedChanged += new System.EventHandler(this.checkBox_newConfig_CheckedChanged);
            //
            // frmCommSnifferTune
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 262);
            this.Controls.Add(this.checkBox_newConfig);
            this.Controls.Add(this.checkbox_userDefinedBaseAddr);
            this.Controls.Add(this.button_tunningValueSet);
            this.Controls.Add(this.groupBox_lnaValue);
            this.Controls.Add(this.checkBox_isIridium);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_setMode);
            this.Controls.Add(this.comboBox_mode);
            this.Controls.Add(this.label_mode);
            this.Controls.Add(this.textBox_kalAddress);
            this.Controls.Add(this.label_address);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCommSnifferTune";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Tune Sniffer RF";
            this.Load += new System.EventHandler(this.frmCommSnifferTune_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_lnaValue)).EndInit();
            this.groupBox_lnaValue.ResumeLayout(false);
            this.groupBox_lnaValue.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
