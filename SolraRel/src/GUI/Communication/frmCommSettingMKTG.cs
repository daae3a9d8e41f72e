/*
 * Collects connection settings for a receiver link over either a serial/USB COM port or an SPI
 * adapter and writes them into the shared CommunicationManager. Assigning CommWindow in the
 * constructor fills the protocol lists and binds the RS232 combo boxes to the manager. Load then
 * applies defaults, shows the tab for the manager's current input mode, and scans FTDI USB
 * converters and Plug-and-Play devices to relabel and prune the port list. The radio buttons swap
 * the visible tab by removing pages and re-adding them from a backup list filled at Load. OK
 * pushes the RS232 or SPI setup into the manager, and FormClosing copies the chosen combo values
 * into it once more.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonClassLibrary;
using CommonUtilsClassLibrary;
using System.Resources;
using System.Management;
using CommMgrClassLibrary;
using SolraRel.Communication;
using SolraRel.General;

namespace SolraRel.GUI.Communication
{
    public partial class frmCommSettingMKTG : System.Windows.Forms.Form
    {
        /// <summary>
        /// Backing field for CommWindow. It stays null until the constructor assigns the property,
        /// and most handlers below dereference it without a check.
        /// </summary>
        private SolraRel.Communication.CommunicationManager comm;
        public CommMgrClassLibrary.CommMgrClass CMC;

        /// <summary>
        /// Holds both designer tab pages in their original order (index 0 is the RS232 page, index
        /// 1 the SPI page). Load fills it so that pages removed from the tab control can be added
        /// back later; setHostAppRS232Enable and setHostAppSPIEnable index into it directly.
        /// </summary>
        private System.Collections.ArrayList _backupTabPages = new System.Collections.ArrayList();
        /// <summary>
        /// Read by FormClosing, which cancels the close while this is true. Load and a completed
        /// FormClosing both reset it to false.
        /// </summary>
        private bool _errorDetected;

        #region //Constructor//

        /// <summary>
        /// InitializeComponent must run before CommWindow is assigned, because the property setter
        /// fills and binds combo boxes that the designer code creates.
        /// </summary>
        public frmCommSettingMKTG(ref SolraRel.Communication.CommunicationManager parentCommWindow)
        {
            CommonUtilsClass cuc = new CommonUtilsClass();
            InitializeComponent();
            CommWindow = parentCommWindow;

            checkBox_isDRRx.Visible = false;
            // Whenever parentCommWindow was non-null, comm is non-null here, because the setter
            // has just stored it.
            if (comm != null)
                comm.RxCurrentTransmissionType = SolraRel.Communication.CommunicationManager.TransmissionType.GPS;
        }
        #endregion

        #region //Properties//
        /// <summary>
        /// Each assignment appends to the protocol lists and adds new data bindings. A second
        /// assignment would therefore duplicate list items and try to bind the same combo property
        /// a second time, which WinForms rejects with an exception.
        /// </summary>
        public SolraRel.Communication.CommunicationManager CommWindow
        {
            get { return comm; }
            set
            {
                comm = value;

                LoadProtocolList();

                // Two-way links between each combo's SelectedItem and the manager's BaudRate,
                // PortName and MessageProtocol properties. Only the port binding enables
                // formatting.
                cboBaud.DataBindings.Add("SelectedItem", comm, "BaudRate");
                cboPort.DataBindings.Add("SelectedItem", comm, "PortName", true);
                cboProtocols.DataBindings.Add("SelectedItem", comm, "MessageProtocol");
            }
        }
       #endregion

        /// <summary>
        /// Copies the protocol names from the global registry into both protocol combos, skipping
        /// the names excluded below. It does not clear either list first.
        /// </summary>
        private void LoadProtocolList()
        {
            if (comm != null)
            {
                ArrayList prtcls = new ArrayList();
                prtcls = clsGlobal.g_Protocols.GetProtocols();
                for (int i = 0; i < prtcls.Count; i++)
                {
                    // The six names matched here are offered on neither tab.
                    if (prtcls[i].ToString() == "LPL" || prtcls[i].ToString() == "F" || prtcls[i].ToString() == "AI3" || prtcls[i].ToString() == "MEI" || prtcls[i].ToString() == "OSP_SS4" || prtcls[i].ToString() == "SSB")
                        continue;
                    else
                    {
                        cboProtocols.Items.Add(prtcls[i].ToString());
                        comboBox_Protocols.Items.Add(prtcls[i].ToString());
                    }
                }

                // HDLC is added only to the RS232 list, after all the registry names. The SPI
                // protocol list never contains it.
                cboProtocols.Items.Add("HDLC");
            }
        }

        /// <summary>
        /// Returns false when the port list is empty. In that case setting SelectedIndex to 0
        /// throws ArgumentOutOfRangeException, so the catch adds a blank entry to give the combo
        /// something to select. Load then stops before the rest of its setup.
        /// </summary>
        private bool SetDefaults()
        {
            try
            {
                cboPort.SelectedIndex = 0;
            }
            catch
            {
                cboPort.Items.Add(string.Empty);
                cboPort.SelectedIndex = 0;
                return false;
            }
            // SelectedText replaces only the highlighted part of the editable text. The following
            // Text assignment then sets the whole box to the manager's baud rate.
            cboBaud.SelectedText = comm.BaudRate;
            cboBaud.Text = comm.BaudRate;
            cboProtocols.Text = comm.MessageProtocol;

            return true;
        }

        /// <summary>
        /// Fills the port combo through the static helper on CommunicationManager. It must run
        /// before SetDefaults, which selects index 0 of that list.
        /// </summary>
        private void LoadValues()
        {
            if (comm != null)
            {
                CommunicationManager.SetPortNameValues(cboPort);
            }
        }

        /// <summary>
        /// Sets GPS unconditionally, so it overwrites whatever type
        /// cboProtocols_SelectedIndexChanged chose for the selected protocol.
        /// </summary>
        private void UpdateRxTransmissionType()
        {
            comm.RxCurrentTransmissionType = SolraRel.Communication.CommunicationManager.TransmissionType.GPS;

        }

        /// <summary>
        /// Clears the display-name-to-port map built by initUSB. The map is created at field
        /// initialisation, so it is non-null unless reassigned.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (USBModPortToOrgPortHash != null)
            {
                USBModPortToOrgPortHash.Clear();
            }
            base.OnClosed(e);
        }

        #region //Events//
        /// <summary>
        /// The designer also gives this button DialogResult.Cancel and makes it the form's
        /// CancelButton, so Escape reaches the same close path.
        /// </summary>
        private void frmCommSettingsCancelBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// When the transmission type is HDLC on RS232, this only updates the main window's status
        /// label; SetupRS232Comm is skipped and FormClosing copies the port and protocol instead.
        /// On every other path the chosen setup is applied, the type is forced to GPS, and several
        /// main-window menu items are hidden.
        /// </summary>
        private void frmCommSettingsOkBtn_Click(object sender, EventArgs e)
        {         
            // Supplies a fixed receiver name when the manager has none, so later code always sees
            // a non-empty name.
            if ((string.IsNullOrEmpty(comm.RxName)))
                comm.RxName = "MivoMex_EVK";

            // Returns without closing, so the user can still pick a port. SPI mode skips this
            // check because it has no COM port.
            if ((string.IsNullOrEmpty(cboPort.Text)) && (hostAppRS232RadioBtn.Checked))
            {
                MessageBox.Show("Error: No COM detected!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            comm.IsReceiverTypeDR = checkBox_isDRRx.Checked;
            comm.IsAutoDetectBaud = autoBaudChkBox.Checked;

            // The Contains check avoids reassigning the label once the notice is already present.
            if ((CommunicationManager.TransmissionType.HDLC == comm.RxCurrentTransmissionType) && (hostAppRS232RadioBtn.Checked))
            {
                if (!(clsGlobal.g_objfrmMDIMain.toolStripStatusLabelQDR.Text.Contains("Receiver menu operations are different for QDR!")))
                    clsGlobal.g_objfrmMDIMain.toolStripStatusLabelQDR.Text = "           " + "Receiver menu operations are different for QDR!";
            }
            else
            {
                if (hostAppRS232RadioBtn.Checked)
                {
                    SetupRS232Comm();

                }
                else if (hostAppSPIRadioBtn.Checked)
                {
                    SetupSPIComm();
                }
                else
                {
                    MessageBox.Show("Warning: No DeviceMode Selected!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Runs after either setup path, so every non-HDLC OK leaves the receive type as
                // GPS and the status label empty.
                UpdateRxTransmissionType();
                clsGlobal.g_objfrmMDIMain.toolStripStatusLabelQDR.Text = string.Empty;
                clsGlobal.g_objfrmMDIMain.SaveAsISFtoolStripMenuItem.Visible = false;
                clsGlobal.g_objfrmMDIMain.LoadDMCtoolStripMenuItem.Visible = false;
                clsGlobal.g_objfrmMDIMain.enableOEMDREMessagesToolStripMenuItem.Visible = false;
                clsGlobal.g_objfrmMDIMain.ADBLogtoolStripMenuItem.Visible = false;
                clsGlobal.g_objfrmMDIMain.ADBStoptoolStripMenuItem.Visible = false;
                clsGlobal.g_objfrmMDIMain.NVReadToolStripMenuItem.Visible = false;
            }

            //Initialize the Nav and SV measurements
            comm.whichSvMsgToShow = CommunicationManager.svmsgToShow.Msg67_allSVs;
            // Reset on every path through OK, the HDLC branch included.
            comm.whichSvMsgToShow_SVMap = CommunicationManager.svmsgToShow.Msg67_allSVs;
            comm.whichNavMsgToShow = CommunicationManager.navmsgToShow.Msg67;

            // RxCtrl is null until a receiver controller exists, so the version poll is sent only
            // when one is present.
            if (comm.RxCtrl != null)
            {

                comm.RxCtrl.PollSWVersion();
            }
            // Close raises FormClosing, which writes the combo values into the manager again after
            // the setup above.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Display entries produced by initUSB read as "COMn description serial". The map turns
        /// them back into the bare "COMn" name, and the serial number is looked up in the 4232H
        /// table first, then the 2232 table. Plain entries are used as typed.
        /// </summary>
        private void SetupRS232Comm()
        {
            CommonUtilsClass cuc = new CommonUtilsClass();
            if (comm != null)
            {
                try
                {
                    cuc.viewPause = false;
                    comm.BaudRate = cboBaud.Text;
                    if (USBModPortToOrgPortHash.ContainsKey(cboPort.Text))
                    {
                        comm.PortName = USBModPortToOrgPortHash[cboPort.Text].ToString();
                        comm.MainPortName = USBModPortToOrgPortHash[cboPort.Text].ToString();
                        if (comm.USBPortNameToSerialNoHash.ContainsKey(comm.PortName))
                            comm.SerialNum = comm.USBPortNameToSerialNoHash[comm.PortName].ToString();
                        else if (comm.USBPortNameToSerialNoHashB01.ContainsKey(comm.PortName))
                            comm.SerialNum = comm.USBPortNameToSerialNoHashB01[comm.PortName].ToString();
                    }
                    else
                    {
                        comm.PortName = cboPort.Text;
                        comm.MainPortName = cboPort.Text;
                    }

                    // SelectedItem is null when no list item is selected. The resulting exception
                    // is caught below, keeping the values already assigned. InputDeviceMode and
                    // the GPS type are still set after the catch.
                    comm.MessageProtocol = cboProtocols.SelectedItem.ToString();
                    comm.RxType = CommunicationManager.ReceiverType.SLC;
                    clsGlobal.ToSwitchProtocol = cboProtocols.SelectedItem.ToString();
                    clsGlobal.ToSwitchBaudRate = cboBaud.SelectedItem.ToString();
                }
                catch (Exception excp)
                {
                    MessageBox.Show(excp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                comm.InputDeviceMode = CommonClassLibrary.CommonClass.InputDeviceModes.COMPort;
                UpdateRxTransmissionType();
            }
        }

        /// <summary>
        /// The Aardvark work mode and SPIApp input mode are set before the try block, so they stay
        /// in force even when a later conversion fails.
        /// </summary>
        private void SetupSPIComm()
        {
            comm.CMC.HostAppAardvark.AadvarkWorkMode = CommMgrClassLibrary.CommMgrClass.Aardvark.AadvarkCommMode.SPI_Targetboard;
            comm.InputDeviceMode = CommonClassLibrary.CommonClass.InputDeviceModes.SPIApp;
            try
            {
                // SPIPortNum stays empty until SPI_DetectBtn_Click succeeds. Converting an empty
                // string throws FormatException, which is why OK stays disabled in SPI mode until
                // Detect has run.
                comm.CMC.HostAppAardvark.SPIDevicePortNum = Convert.ToInt32(SPIPortNum);
                comm.PortName = "SPI" + comm.CMC.HostAppAardvark.SPIDevicePortNum.ToString();
                comm.RxType = CommunicationManager.ReceiverType.SLC;
                comm.RxTransType = CommunicationManager.TransmissionType.GPS;
                comm.CMC.HostAppAardvark.SPI_BitOrder = CommMgrClassLibrary.CommMgrClass.Aardvark.SPIBitOrder.MSB;
                // Splits on whitespace and takes the second word, so "Mode 1" gives "1" and "Mode
                // 3 (CCK Only)" gives "3". Text with no space throws IndexOutOfRangeException,
                // which is caught below.
                string modeString = SPI_ModeComboBox_marketing.Text.Split()[1];
                comm.CMC.HostAppAardvark.SPI_Mode = Convert.ToInt32(modeString);
                comm.CMC.HostAppAardvark.SPI_Delay = Convert.ToInt32(SPI_DelayTxtBox_marketing.Text);
                // The value is taken in kHz, matching the label beside the combo; for example
                // "1000" becomes 1000.
                comm.CMC.HostAppAardvark.SPI_BitRate = Convert.ToInt32(comboBox_spiBitRate_marketing.Text);
                comm.CMC.HostAppAardvark.SPI_Length = Convert.ToInt32(SPI_LengthTxtBox_marketing.Text);
                // Odd lengths are rounded up so the buffer holds whole two-byte pairs: a length of
                // 1001 becomes 1002, which the loop fills as 501 pairs.
                if (comm.CMC.HostAppAardvark.SPI_Length % 2 != 0)
                    comm.CMC.HostAppAardvark.SPI_Length++;
                comm.CMC.HostAppAardvark.SPI_Clock = new byte[comm.CMC.HostAppAardvark.SPI_Length];
                // Writes the same two bytes into each pair. The i + 1 bound keeps both writes
                // inside the array.
                for (int i = 0; i + 1 < comm.CMC.HostAppAardvark.SPI_Length; i += 2)
                {
                    comm.CMC.HostAppAardvark.SPI_Clock[i] = 0xA7;
                    comm.CMC.HostAppAardvark.SPI_Clock[i + 1] = 0xB4;
                }
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// A port caption containing the vendor text checked below forces HDLC whatever protocol is
        /// chosen. Otherwise NMEA maps to Text, OSP to GPS and HDLC to HDLC, and any other name
        /// leaves the current type unchanged.
        /// </summary>
        private void cboProtocols_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strPort = cboPort.Text.ToUpper();

            if (strPort.Contains("QUALCOMM"))
            {
                comm.RxCurrentTransmissionType = SolraRel.Communication.CommunicationManager.TransmissionType.HDLC;
                return;
            }
            switch (cboProtocols.SelectedItem.ToString())
            {
                case "NMEA":
                    comm.RxCurrentTransmissionType = SolraRel.Communication.CommunicationManager.TransmissionType.Text;
                    break;
                case "OSP":
                    comm.RxCurrentTransmissionType = SolraRel.Communication.CommunicationManager.TransmissionType.GPS;
                    break;
                case "HDLC":
                    comm.RxCurrentTransmissionType = SolraRel.Communication.CommunicationManager.TransmissionType.HDLC;
                    break;
            }
        }

        /// <summary>
        /// Runs on every close, Cancel and Escape included, so the manager's baud, port and
        /// protocol are overwritten from the visible controls either way. Exceptions are only
        /// written to the console, so they never stop the close.
        /// </summary>
        private void frmCommSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_errorDetected)
                    e.Cancel = true;

                if (comm.InputDeviceMode == CommonClassLibrary.CommonClass.InputDeviceModes.COMPort)
                {
                    
                        comm.BaudRate = cboBaud.SelectedItem.ToString();
                        // Maps a display entry back to its bare port name in the same way as
                        // SetupRS232Comm, but leaves MainPortName alone.
                        if (USBModPortToOrgPortHash != null && USBModPortToOrgPortHash.ContainsKey(cboPort.Text))
                            comm.PortName = USBModPortToOrgPortHash[cboPort.Text].ToString();
                        else
                            comm.PortName = cboPort.Text;

                        // Keeps "HDLC" as the protocol whenever the transmission type is HDLC,
                        // even if the combo shows something else.
                        if (CommunicationManager.TransmissionType.HDLC == comm.RxCurrentTransmissionType)
                            comm.MessageProtocol = "HDLC";
                        else
                            comm.MessageProtocol = cboProtocols.Text;
                    
                }
                else if (comm.InputDeviceMode == CommonClassLibrary.CommonClass.InputDeviceModes.SPIApp)
                {
                    // After an SPI OK, this replaces the "SPIn" port name set by SetupSPIComm with
                    // the bare detected number, for example "0".
                    comm.BaudRate = comboBox_BaudRate.SelectedItem.ToString();
                    comm.PortName = SPIPortNum;
                    comm.MessageProtocol = comboBox_Protocols.SelectedItem.ToString();
                }
                _errorDetected = false;
            }
            catch (Exception error)
            {
                String errmsg;
                errmsg = "Error: frmCommSetting: frmCommSetting_FormClosing() - " + error.ToString();
                Console.WriteLine(errmsg);

            }
        }


        /// <summary>
        /// Order matters here. Tab pages are backed up first, ports are listed and defaults
        /// applied, the saved global choices are restored, the tab for the current input mode is
        /// selected, and finally the USB scan relabels the port list.
        /// </summary>
        private void frmCommSettings_Load(object sender, EventArgs e)
        {
            _errorDetected = false;
            // Captures the pages while both are still attached, before any radio handler removes
            // one.
            foreach (TabPage tp in this.COMDeviceTabControl.TabPages)
                _backupTabPages.Add(tp);

            if (comm == null) return;
            LoadValues();
            // An empty port list ends Load here, so the USB scan, the tab selection and the
            // transmission-type resets below are all skipped.
            if (SetDefaults() == false) return;

            cboProtocols.Enabled = true;
            // Added 9600 and 460800 to baud rate selection box
            cboBaud.SelectedIndex = 5;
            // Index 5 in the designer's baud list is "115200".
            cboBaud.Text = cboBaud.Items[cboBaud.SelectedIndex].ToString();


            // LoadProtocolList already skips this name; Remove does nothing when the item is
            // absent.
            cboProtocols.Items.Remove("SSB");

            if (autoBaudChkBox.Checked)
                cboBaud.Enabled = false;
            else
                cboBaud.Enabled = true;

            // Restores the protocol and baud that the last RS232 OK stored in globals, on both
            // tabs, overriding the defaults just set.
            cboProtocols.Text = clsGlobal.ToSwitchProtocol;
            comboBox_Protocols.Text = clsGlobal.ToSwitchProtocol;
            cboBaud.Text = clsGlobal.ToSwitchBaudRate;
            comboBox_BaudRate.Text = clsGlobal.ToSwitchBaudRate;
            autoBaudChkBox.Visible = true;
            autoBaudChkBox.Enabled = true;


            // Restores the manager's auto-baud flag. Its CheckedChanged handler then enables or
            // disables the baud combo to match.
            autoBaudChkBox.Checked = comm.IsAutoDetectBaud;

            comm.ProductFamily = CommonClassLibrary.CommonClass.ProductType.SolraRel;

            // Each opening of the dialog resets the receive and transmit types to Text and the
            // receiver type to SLC.
            comm.RxTransType = SolraRel.Communication.CommunicationManager.TransmissionType.Text;
            comm.TxCurrentTransmissionType = SolraRel.Communication.CommunicationManager.TransmissionType.Text;
            comm.RxType = SolraRel.Communication.CommunicationManager.ReceiverType.SLC;
            
            if (comm.DefaultTCXOFreq == string.Empty)
                comm.DefaultTCXOFreq = "16369000"; // default TXCO frequency for Komodo

            // The branch follows the manager's current input mode. A mode that is neither COM port
            // nor SPI just shows the RS232 tab and leaves the radio buttons alone.
            if (comm.InputDeviceMode == CommonClassLibrary.CommonClass.InputDeviceModes.COMPort)
            {
                // The RS232 radio is already checked by the designer, so this raises no
                // CheckedChanged event. That is why setHostAppRS232Enable is called explicitly
                // below.
                hostAppRS232RadioBtn.Checked = true;
                
                    comm.MessageProtocol = cboProtocols.Text;
                    comm.BaudRate = cboBaud.Text;

                frmCommSettingsOkBtn.Enabled = true;
                setHostAppRS232Enable();
            }
            else if (comm.InputDeviceMode == CommonClassLibrary.CommonClass.InputDeviceModes.SPIApp)
            {
                hostAppSPIRadioBtn.Checked = true;
                comm.MessageProtocol = comboBox_Protocols.Text;
                comm.BaudRate = comboBox_BaudRate.Text;
                // SPI needs a successful Detect before OK is usable.
                frmCommSettingsOkBtn.Enabled = false;
                setHostAppSPIEnable();
            }
            else
            {
                addRemoveTabpage(true, 0, ((TabPage)_backupTabPages[0]).Name);
                addRemoveTabpage(false, 1, ((TabPage)_backupTabPages[1]).Name);
                COMDeviceTabControl.SelectTab(((TabPage)_backupTabPages[0]).Name);
            }

            // verify if USB USed has any other USB driver loaded
              initUSB();
          

        }

        /// <summary>
        /// Enumerates FTDI devices, records each one's COM port with its "description serial" text
        /// in the manager's 4232H or 2232 table, and builds the display-name-to-port map. It
        /// returns false only when the device count cannot be read; otherwise it relabels the port
        /// combo and returns true.
        /// </summary>
        private Boolean initUSB()
        {
            bool bUSBConverter = false;
            UInt32 numDevices = 0;
            FTD2XX_NET.FTDI.FT_STATUS ftstatus = FTD2XX_NET.FTDI.FT_STATUS.FT_OK;

            // Determine the number of FTDI devices connected to the machine
            ftstatus = myFtdiDevice.GetNumberOfDevices(ref numDevices);

            // Check status
            if (ftstatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
            {
                MessageBox.Show(string.Format("Failed to get number of USB devices (error {0})", ftstatus.ToString()));
                return bUSBConverter;
            }
            else
            {
                // The device-info array is sized from the count reported just above.
                FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE[numDevices];
                // Populate our device list
                ftstatus = myFtdiDevice.GetDeviceList(ftdiDeviceList);
                if (ftstatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                {
                    string modPortName = string.Empty;
                    StringBuilder usbSerialNum = new StringBuilder();
                    USBModPortToOrgPortHash.Clear();
                    for (uint i = 0; i < numDevices; i++)
                    {
                        // Opening can fail, for example when another process holds the device. The
                        // device then gets no mapping, but Close still runs.
                        ftstatus = myFtdiDevice.OpenByIndex((uint)i);
                        string tmpSerStr = ftdiDeviceList[i].SerialNumber;
                        string usbType = ftdiDeviceList[i].Type.ToString();
                        string tmpDes = ftdiDeviceList[i].Description;
                       
                        // Keeps only the first run of word characters, so a raw serial such as
                        // "AB12C x" becomes "AB12C".
                        if (tmpSerStr != null)
                            tmpSerStr = Regex.Match(tmpSerStr, @"\w+").Value;

                        // Combined with the port name this forms the display key, for example
                        // "COM7 description serial", which SetupRS232Comm and FormClosing map back
                        // to "COM7".
                        string SerNDes = string.Format("{0} {1}", tmpDes, tmpSerStr);

                        if (ftstatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                        {
                            string devicePortName = string.Empty;
                            myFtdiDevice.GetCOMPort(out devicePortName);
                            if (!string.IsNullOrEmpty(devicePortName))
                            {
                                if (usbType.Contains("4232H"))
                                {
                                    // Both branches end with the serial text stored for the port.
                                    // A new port is added and a known one is overwritten.
                                    if (!comm.USBPortNameToLocIdHash.ContainsKey(devicePortName))
                                    {
                                        if (!comm.USBPortNameToSerialNoHash.ContainsKey(devicePortName))
                                            comm.USBPortNameToSerialNoHash.Add(devicePortName, SerNDes);
                                        else
                                            comm.USBPortNameToSerialNoHash[devicePortName] = SerNDes;
                                    }
                                    else
                                    {
                                        comm.USBPortNameToSerialNoHash[devicePortName] = SerNDes;
                                    }
                                    // A key is added only once, so a second device producing the
                                    // same port and text is ignored.
                                    if (!USBModPortToOrgPortHash.ContainsKey(devicePortName + " " + SerNDes))
                                        USBModPortToOrgPortHash.Add(devicePortName + " " + SerNDes, devicePortName);
                                }
                                else if (usbType.Contains("2232"))
                                {
                                    if (!comm.USBPortNameToSerialNoHashB01.ContainsKey(devicePortName))
                                        comm.USBPortNameToSerialNoHashB01.Add(devicePortName, SerNDes);
                                    else
                                        comm.USBPortNameToSerialNoHashB01[devicePortName] = SerNDes;

                                    if (!USBModPortToOrgPortHash.ContainsKey(devicePortName + " " + SerNDes))
                                        USBModPortToOrgPortHash.Add(devicePortName + " " + SerNDes, devicePortName);
                                }
                            }
                        }
                        myFtdiDevice.Close();
                    }
                }
                // The serial tables live on the manager and keep entries from earlier scans. When
                // they hold more ports than this scan mapped, the missing ports are mapped under
                // their stored text so they still resolve. The ContainsValue check stops a port
                // from being mapped twice.
                if ((comm.USBPortNameToSerialNoHash.Count + comm.USBPortNameToSerialNoHashB01.Count) > USBModPortToOrgPortHash.Count)
                {
                    foreach (string key in comm.USBPortNameToSerialNoHash.Keys)
                    {
                        if (!USBModPortToOrgPortHash.ContainsValue(key))
                        {
                            USBModPortToOrgPortHash.Add(key + " " + comm.USBPortNameToSerialNoHash[key], key);
                        }
                    }
                    foreach (string key in comm.USBPortNameToSerialNoHashB01.Keys)
                    {
                        if (!USBModPortToOrgPortHash.ContainsValue(key))
                        {
                            USBModPortToOrgPortHash.Add(key + " " + comm.USBPortNameToSerialNoHashB01[key], key);
                        }
                    }
                }
            }
            // Runs before relabelling. Entries it renames to a full device caption no longer match
            // the serial tables, and a true result stops addSerialToDisplayComPortList from
            // auto-selecting the A channel.
            bUSBConverter = GetFirstDiagPort();
            addSerialToDisplayComPortList(cboPort, bUSBConverter);
           
            return true;
        }

        /// <summary>
        /// Scans the WMI results for captions that contain "(COM", the vendor text and
        /// SearchString. Each matching combo entry is replaced by the full caption. The first match
        /// is also selected and locks the RS232 controls to HDLC, and the method returns whether
        /// any match was found.
        /// </summary>
        private bool FindMSM(ManagementObjectSearcher searcher, String SearchString)
        {
            bool tmpBool = false;
            try
            {
                foreach (ManagementObject process in searcher.Get())
                {
 

                    string tmpString = process["Caption"].ToString().ToUpper();
                    if (tmpString.Contains("(COM") && tmpString.Contains("QUALCOMM") && tmpString.Contains(SearchString))
                    {
                        // Pulls the port token out of the uppercased caption, so "… (COM12)" gives
                        // "COM12", which FindStringExact compares against whole items.
                        string portname = Regex.Match(tmpString, @"COM\d+").Value;
                        int indx2 = cboPort.FindStringExact(portname);
                        if (indx2 > -1)
                        {
                            cboPort.Items[indx2] = tmpString;
                            if (!tmpBool)
                            {
                                cboPort.Text = tmpString;
                                tmpBool = true;
                                cboProtocols.Text = "HDLC";
                                cboProtocols.Enabled = false;
                                cboBaud.Enabled = false;
                                autoBaudChkBox.Enabled = false;
                                checkBox_isDRRx.Enabled = false;
                            }
                            
                            
                        }


                    }

                }
            }
            catch (ManagementException err)
            {
                MessageBox.Show(err.Message);
            }
            return tmpBool;
        }

        /// <summary>
        /// Applies the same filtering as GetFirstDiagPort to a searcher passed in by the caller.
        /// NMEA and MDM diagnostics ports are dropped from the combo, and the first other
        /// diagnostics port is selected with the controls locked to HDLC.
        /// </summary>
        private bool RemoveNMEAMDMPorts(ManagementObjectSearcher searcher, String SearchString)
        {
            bool tmpBool = false;
            try
            {
                foreach (ManagementObject process in searcher.Get())
                {

                    string tmpString = process["Caption"].ToString().ToUpper();
                    string portname = Regex.Match(tmpString, @"COM\d+").Value;
                    int indx2 = cboPort.FindStringExact(portname);
                    if (tmpString.Contains("(COM") && tmpString.Contains("QUALCOMM"))
                    {
                        // This test must come before the broader "DIAGNOSTICS" test below, because
                        // "MDM DIAGNOSTICS" also contains that word; continue skips these ports.
                        if (tmpString.Contains("NMEA") || tmpString.Contains("MDM DIAGNOSTICS"))
                        {
                            if (indx2 > -1)
                            {
                                cboPort.Items.Remove(portname);
                            }
                            continue;
                        }
                       
                    }
                    if (tmpString.Contains("(COM") && tmpString.Contains("QUALCOMM") && tmpString.Contains("DIAGNOSTICS"))
                    {
                        if (indx2 > -1)
                        {
                            cboPort.Items[indx2] = tmpString;
                            if (!tmpBool)
                            {
                                cboPort.Text = tmpString;
                                tmpBool = true;
                                cboProtocols.Text = "HDLC";
                                cboProtocols.Enabled = false;
                                cboBaud.Enabled = false;
                                autoBaudChkBox.Enabled = false;
                                checkBox_isDRRx.Enabled = false;
                            }
                        }
                    }
                }
            }
            catch (ManagementException err)
            {
                MessageBox.Show(err.Message);
            }
            return tmpBool;

        }


        /// <summary>
        /// Queries every Plug-and-Play entity, reads each uppercased caption and extracts its COM
        /// token. Vendor NMEA and MDM diagnostics ports are removed from the port combo. Other
        /// vendor diagnostics ports are relabelled with their caption, and the first one is
        /// selected with protocol, baud, auto-baud and DR controls locked.
        /// </summary>
        private bool GetFirstDiagPort()
        {
            bool tmpBool = false;
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2",
                "SELECT * FROM Win32_PnPEntity"); // not signed driver Win32_USBControllerDevice or all signed drivers Win32_PnPEntity

                if (searcher != null && searcher.Get() != null)
                {
                    foreach (ManagementObject process in searcher.Get())
                    {

                        // Some entities have no caption, so null is skipped before ToString.
                        Object tmpObj = process["Caption"];

                        if (tmpObj != null)
                        {
                            string tmpString = process["Caption"].ToString().ToUpper();
                            if (!String.IsNullOrEmpty(tmpString))
                            {
                                string portname = Regex.Match(tmpString, @"COM\d+").Value;
                                if (!String.IsNullOrEmpty(portname))
                                {

                                    int indx2 = cboPort.FindStringExact(portname);
                                    if (tmpString.Contains("(COM") && tmpString.Contains("QUALCOMM"))
                                    {
                                        // Checked before the general diagnostics test, which would
                                        // otherwise also match "MDM DIAGNOSTICS".
                                        if (tmpString.Contains("NMEA") || tmpString.Contains("MDM DIAGNOSTICS"))
                                        {
                                            if (indx2 > -1)
                                            {
                                                cboPort.Items.Remove(portname);
                                            }
                                            continue;
                                        }

                                    }
                                    if (tmpString.Contains("(COM") && tmpString.Contains("QUALCOMM") && tmpString.Contains("DIAGNOSTICS"))
                                    {
                                        if (indx2 > -1)
                                        {
                                            cboPort.Items[indx2] = tmpString;
                                            if (!tmpBool)
                                            {
                                                cboPort.Text = tmpString;
                                                tmpBool = true;
                                                cboProtocols.Text = "HDLC";
                                                cboProtocols.Enabled = false;
                                                cboBaud.Enabled = false;
                                                autoBaudChkBox.Enabled = false;
                                                checkBox_isDRRx.Enabled = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (ManagementException)
            {
                // Any WMI failure ends the scan. The method then returns whether a diagnostics
                // port had been found up to that point.
                MessageBox.Show("COM Port not detected. Please try again.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show("COM Port not detected. Please try again.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return tmpBool;
        }

        /// <summary>
        /// Relabels raw "COMn" entries with their stored device text. For the 4232H table, only
        /// texts ending in A or C are kept and the rest are queued for removal; the 2232 table is
        /// always relabelled. An entry ending in A becomes the selection unless IsQDR is true.
        /// </summary>
        private void addSerialToDisplayComPortList(ComboBox obj, bool IsQDR)
        {
           List<int> indxList = new  List<int>();
            for (int i = 0; i < obj.Items.Count; i++)
            {

                string usbOrgPortNo = obj.Items[i].ToString();
                if (comm.USBPortNameToSerialNoHash.ContainsKey(usbOrgPortNo))
                {
                    string serNo = comm.USBPortNameToSerialNoHash[usbOrgPortNo].ToString();
                    if (serNo.EndsWith("A") || serNo.EndsWith("C")) // B will be end by B01
                    {
                        obj.Items[i] = string.Format("{0} {1}", usbOrgPortNo, serNo);
                        if (serNo.EndsWith("A"))
                        {
                            if (!IsQDR)
                                this.cboPort.Text = obj.Items[i].ToString();
                        }
                    }
                    else
                    {
                        indxList.Add(i);
                    }
                }
                else if (comm.USBPortNameToSerialNoHashB01.ContainsKey(usbOrgPortNo))
                {
                    string serNo = comm.USBPortNameToSerialNoHashB01[usbOrgPortNo].ToString();
                    obj.Items[i] = string.Format("{0} {1}", usbOrgPortNo, serNo);
                    if(serNo.EndsWith("A"))
                    {
                        if (!IsQDR)
                            this.cboPort.Text = obj.Items[i].ToString();
                    }

                }
            }
            // Removes from the highest queued index down so earlier indexes stay valid; queued [1,
            // 3] removes 3 first, then 1.
            for (int i = indxList.Count; i > 0; i--)
            {
                obj.Items.RemoveAt(indxList[i-1]);
            }
            
        }
        #endregion

        /// <summary>
        /// Manual baud selection is only available while auto-detect is off.
        /// </summary>
        private void autoBaudChkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (autoBaudChkBox.Checked)
                cboBaud.Enabled = false;
            else
                cboBaud.Enabled = true;
        }

        /// <summary>
        /// A switch between radios raises CheckedChanged on both buttons, so
        /// updateOnRadioCheckChange runs twice per switch and ends in the state of the checked
        /// button.
        /// </summary>
        private void hostAppSPIRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            updateOnRadioCheckChange();
        }

        private void hostAppRS232RadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            updateOnRadioCheckChange();
            // Re-evaluates the port only when RS232 becomes the checked button.
            if (hostAppRS232RadioBtn.Checked)
                CheckNSetQDR();
        }

        /// <summary>
        /// Besides swapping tabs, this toggles the main window's throughput menu item. OK is
        /// enabled on RS232 and disabled on SPI until Detect succeeds.
        /// </summary>
        private void updateOnRadioCheckChange()
        {
            if (hostAppRS232RadioBtn.Checked)
            {
                setHostAppRS232Enable();
                clsGlobal.g_objfrmMDIMain.enableThrputToolStripMenuItem.Enabled = true;
                frmCommSettingsOkBtn.Enabled = true;
            }
            else
            {
                setHostAppSPIEnable();
                clsGlobal.g_objfrmMDIMain.enableThrputToolStripMenuItem.Enabled = false;
                frmCommSettingsOkBtn.Enabled = false;
            }
        }
        /// <summary>
        /// Adds the RS232 page back before removing the SPI page, so the tab control always holds
        /// at least one page.
        /// </summary>
        private void setHostAppRS232Enable()
        {
            addRemoveTabpage(true, 0, ((TabPage)_backupTabPages[0]).Name);
            addRemoveTabpage(false, 1, ((TabPage)_backupTabPages[1]).Name);
            COMDeviceTabControl.SelectTab(((TabPage)_backupTabPages[0]).Name);
            cboProtocols.Enabled = true;
            cboBaud.Enabled = true;
            autoBaudChkBox.Enabled = true;
        }
        private void setHostAppSPIEnable()
        {
            addRemoveTabpage(false, 0, ((TabPage)_backupTabPages[0]).Name);
            addRemoveTabpage(true, 1, ((TabPage)_backupTabPages[1]).Name);
            COMDeviceTabControl.SelectTab(((TabPage)_backupTabPages[1]).Name);
            comboBox_Protocols.Enabled = true;
            comboBox_BaudRate.Enabled = false;

            // Index 3 of the designer's bit-rate list is "1000" kHz, replacing the designer's
            // initial "4000". Index 0 is the only baud item, "115200", which is then hidden
            // together with its label.
            comboBox_spiBitRate_marketing.SelectedIndex = 3;
            comboBox_BaudRate.SelectedIndex = 0;
            comboBox_BaudRate.Visible = false;
            label4.Visible = false;
            frmCommSettingsOkBtn.Enabled = false;
        }

        /// <summary>
        /// Removal is by the page's Name key and does nothing if the page is absent. Adding appends
        /// the backup page at tIdx to the end, after setting SelectedIndex to tIdx - 1 clamped to
        /// 0, and is skipped if a page with that name is already present.
        /// </summary>
        private void addRemoveTabpage(bool b_addtab, int tIdx, string tName)
        {
            if (!b_addtab) //remove
            {
                if (COMDeviceTabControl.TabPages.ContainsKey(tName))
                    COMDeviceTabControl.TabPages.RemoveByKey(tName);

            }
            else //add
            {
                int si = tIdx - 1;
                if (si < 0) si = 0;
                if (!(COMDeviceTabControl.TabPages.ContainsKey(tName)))
                {
                    COMDeviceTabControl.SelectedIndex = si;
                    COMDeviceTabControl.TabPages.Add((TabPage)_backupTabPages[tIdx]);
                }
            }
        }

        private void SPI_DetectBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Arrays for up to 16 device ports and unique IDs. Only the first entry is used
                // below.
                short[] port = new short[16];
                int[] devIds = new int[16];
                int n = 16;
                int devCounts = 0;
                try
                {
                    devCounts = AardvarkI2CClassLibrary.AardvarkApi.aa_find_devices_ext(n, port, n, devIds);

                    // The code treats a result of -4 as the library failing to load. Any other
                    // result of zero or less means no device was found, and detection stops.
                    if (-4 == devCounts)
                    {
                        System.Windows.Forms.MessageBox.Show("Unable to load aardvark.dll." + "\n"
                                        + @" Please download the aardvark.dll from http://www.totalphase.com/products/aardvark-software-api/. "
                                        + "\n" + @" Then copy to " + clsGlobal.InstalledDirectory + @"\Release path.", "Aardvark Load",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else if (devCounts <= 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Cannot locate SPI device. Please check the connection and try again.",
                            "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Cannot locate SPI device. Please check the connection and try again.",
                        "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }



                // The high bit of a port number marks a device already in use; clearing it leaves
                // the port number, so 0x8001 reads as port 1, in use.
                string status = "(avail) ";
                // indicate if port is already in use
                if ((port[0] & 0x8000) != 0)
                {
                    port[0] &= 0x7FFF;
                    status = "(in-use)";
                }

                // get the unique ID (serial number) of the device
                uint id = (uint)devIds[0];
                // Splits the unique ID into 4-digit and 6-digit groups: 1234567890 gives 1234 and
                // 567890, shown as "1234-567890".
                string devStr = string.Format("{0} {1:d4}-{2:d6}", status, id / 1000000, id % 1000000);

                // Stored for SetupSPIComm and FormClosing, which both read it as the SPI port.
                SPIPortNum = port[0].ToString();

                SPI_SerialNum_marketing.Text = devStr;
                // In SPI mode, OK becomes usable only through this line.
                frmCommSettingsOkBtn.Enabled = true;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Cannot locate SPI device. Please check the connection and try again.",
                        "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// For a port caption containing the vendor text, this makes sure HDLC is in the list,
        /// selects the third protocol entry and locks the baud, protocol, auto-baud and DR
        /// controls. Any other port reverts to OSP with the manager's baud rate and unlocks them.
        /// </summary>
        private void CheckNSetQDR()
        {
            string strPort = cboPort.Text.ToUpper();
            if (strPort.Contains("QUALCOMM") )
            {
                if (!cboProtocols.Items.Contains("HDLC"))
                {
                    cboProtocols.Items.Add("HDLC");
                    
                }
                 cboProtocols.SelectedIndex = 2;
                 cboBaud.Enabled = false;
                 cboProtocols.Enabled = false;
                 autoBaudChkBox.Enabled = false;
                 checkBox_isDRRx.Enabled = false;
            }
            else
            {

                cboProtocols.Text = "OSP";
                cboBaud.SelectedText = comm.BaudRate;
                cboBaud.Text = comm.BaudRate;
                cboBaud.Enabled = true;
                cboProtocols.Enabled = true;
                autoBaudChkBox.Enabled = true;
                checkBox_isDRRx.Enabled = true;
            }
        }

        /// <summary>
        /// Every port change re-runs the HDLC check, so the lock state always follows the selected
        /// port.
        /// </summary>
        private void cboPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckNSetQDR();
        }

    }
}
