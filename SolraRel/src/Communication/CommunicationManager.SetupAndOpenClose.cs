/*
 * Builds the receiver-side control objects for the selected message protocol, opens and closes the
 * physical link to the device, and drives QXDM automation for NV item access and OEMDRE setup.
 * OpenPort is the entry point. For HD6100 or HDLC it starts a QXDM diagnostic thread, shows a
 * modal progress popup, waits on QXDMInitEvent and then calls SetupRxCtrl. Otherwise it dispatches
 * on _InputDeviceMode; the UART path (OpenSerialPort) calls SetupRxCtrl before opening the port.
 * ClosePort sets _closing, shuts auxiliary ports and file streams, aborts the worker thread and
 * closes the connection for the current mode, then resets counters. RxCtrl, m_NavData, _closing
 * and the CMC host objects are state shared among these methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using CommonClassLibrary;
using LogManagerClassLibrary;
using CommonUtilsClassLibrary;
using SolraRel.Utilities;
using System.Configuration;
using Microsoft.Win32;
using System.Security;
using AardvarkI2CClassLibrary;
using FTD2XX_NET;
using static CommMgrClassLibrary.CommMgrClass;
using SolraRel.General;
using SolraRel.Configuration;
using ProductType = CommonClassLibrary.CommonClass.ProductType;
using InputDeviceModes = CommonClassLibrary.CommonClass.InputDeviceModes;

namespace SolraRel.Communication
{
    public partial class CommunicationManager : IDisposable
    {
        /// <summary>
        /// Picks the receiver, reset controller, auto-reply manager and listener manager for
        /// MessageProtocol and wires them to this manager, the shared test setup and the nav data.
        /// It returns true after the switch even when MessageProtocol matches no case, in which
        /// case the previous RxCtrl and managers stay in place. It returns false only when an
        /// exception is thrown, after printing its message.
        /// </summary>
        public bool SetupRxCtrl()
        {
            bool fRet = false;
            try
            {
                // The protocol is published to the global protocol holder before any case runs, so
                // it is set even if building the objects later throws.
                clsGlobal.g_Protocols.m_messageProtocol = MessageProtocol;
                switch (MessageProtocol)
                {
                    case "SSB":
                        // SSB transmits GP2 and receives GPS. CMC is checked for null because the
                        // host communication object may not exist yet when this runs.
                        _txTransType = TransmissionType.GP2;
                        RxTransType = TransmissionType.GPS;
                        if (CMC!=null)
                        {
                            CMC.RxCurrentTransmissionType = TransmissionType.GPS;
                        }                        
                        LogFormat = TransmissionType.GPS;
                        RxTransType = TransmissionType.GPS;
                        RxCtrl = new MessageHandling.SS3AndGSD3TWReceiver();
                        RxCtrl.RxCommWindow = this;
                        RxCtrl.DutStationSetup = m_TestSetup;
                        RxCtrl.RxNavData = m_NavData;
                        RxCtrl.MessageProtocol = MessageProtocol;
                        // The aiding protocol depends on the receiver type: SLC gets SSB and any
                        // other type gets AI3. Unlike OSP and HDLC, this case keeps whatever
                        // _rxType was already set.
                        if (_rxType == ReceiverType.SLC)
                            _aidingProtocol = "SSB";
                        else
                            _aidingProtocol = "AI3";
                        RxCtrl.AidingProtocol = _aidingProtocol;
                        // The path is the InstalledDirectory app setting plus a fixed suffix. If
                        // the setting is absent, string concatenation treats null as empty and the
                        // result is the relative "\Protocols\Protocols_F.xml".
                        RxCtrl.ControlChannelProtocolFile = ConfigurationManager.AppSettings["InstalledDirectory"] + "\\Protocols\\Protocols_F.xml";
                        RxCtrl.ControlChannelVersion = "2.1";
                        RxCtrl.AidingProtocolVersion = "2.2";
                        // The reset controller gets the same setup, nav data and GPS timer objects
                        // as the receiver, so resets act on the state the receiver is updating.
                        RxCtrl.ResetCtrl = new MessageHandling.FAndSSBReset();
                        RxCtrl.ResetCtrl.ResetComm = this;
                        RxCtrl.ResetCtrl.DutStationSetup = RxCtrl.DutStationSetup;
                        RxCtrl.ResetCtrl.ResetNavData = RxCtrl.RxNavData;
                        RxCtrl.ResetCtrl.ResetGPSTimer = RxCtrl.GPSTimerEngine;
                        // The auto-reply manager loads the same protocol file and copies both
                        // versions from the receiver, so the two agree on message definitions.
                        AutoReplyCtrl = new MessageHandling.AutoReplyMgr_F(RxCtrl.ControlChannelProtocolFile);
                        AutoReplyCtrl.ControlChannelVersion = RxCtrl.ControlChannelVersion;
                        AutoReplyCtrl.AidingProtocolVersion = RxCtrl.AidingProtocolVersion;
                        ListenersCtrl = new Utilities.ListenerManager();
                        ListenersCtrl.AidingProtocol = _aidingProtocol;
                        ListenersCtrl.RxType = _rxType;
                        break;
                    case "OSP":
                        _txTransType = TransmissionType.GP2;
                        RxTransType = TransmissionType.GPS;
                        // OSP forces the receiver type to SLC before the listener manager reads
                        // _rxType at the end of this case.
                        _rxType = ReceiverType.SLC;
                        if (CMC != null)
                        {
                            CMC.RxCurrentTransmissionType = TransmissionType.GPS;
                        }
                        LogFormat = TransmissionType.GPS;
                        RxTransType = TransmissionType.GPS;
                        RxCtrl = new MessageHandling.OSPReceiver();
                        RxCtrl.RxCommWindow = this;
                        RxCtrl.DutStationSetup = m_TestSetup;
                        RxCtrl.RxNavData = m_NavData;
                        RxCtrl.MessageProtocol = MessageProtocol;
                        // OSP does not recompute the aiding protocol; it passes on whatever
                        // _aidingProtocol already holds, for example a value left by an earlier
                        // SSB setup.
                        RxCtrl.AidingProtocol = _aidingProtocol;
                        RxCtrl.ControlChannelProtocolFile = ConfigurationManager.AppSettings["InstalledDirectory"] + "\\Protocols\\Protocols_F.xml";
                        RxCtrl.ControlChannelVersion = "1.0";
                        RxCtrl.AidingProtocolVersion = "1.0";
                        RxCtrl.ResetCtrl = new MessageHandling.OSPReset();
                        RxCtrl.ResetCtrl.ResetComm = this;
                        RxCtrl.ResetCtrl.DutStationSetup = RxCtrl.DutStationSetup;
                        // Also stores the protocol name on the setup object the reset controller
                        // holds, which is the one just taken from m_TestSetup.
                        RxCtrl.ResetCtrl.DutStationSetup.MessageProtocol = MessageProtocol;
                        RxCtrl.ResetCtrl.ResetNavData = RxCtrl.RxNavData;
                        RxCtrl.ResetCtrl.ResetGPSTimer = RxCtrl.GPSTimerEngine;
                        AutoReplyCtrl = new MessageHandling.AutoReplyMgr_OSP(RxCtrl.ControlChannelProtocolFile);
                        AutoReplyCtrl.ControlChannelVersion = RxCtrl.ControlChannelVersion;
                        AutoReplyCtrl.AidingProtocolVersion = RxCtrl.AidingProtocolVersion;
                        ListenersCtrl = new Utilities.OSPListnerManager();
                        ListenersCtrl.AidingProtocol = _aidingProtocol;
                        ListenersCtrl.RxType = _rxType;
                        break;
                    case "HDLC":
                        _txTransType = TransmissionType.GP2;
                        // HDLC reuses the OSP receiver, reset and managers. Only the receive
                        // transmission type is HDLC; CMC and LogFormat are still set to GPS.
                        RxTransType = TransmissionType.HDLC;
                        _rxType = ReceiverType.SLC;
                        if (CMC != null)
                        {
                            CMC.RxCurrentTransmissionType = TransmissionType.GPS;
                        }
                        LogFormat = TransmissionType.GPS;
                        RxCtrl = new MessageHandling.OSPReceiver();
                        RxCtrl.RxCommWindow = this;
                        RxCtrl.DutStationSetup = m_TestSetup;
                        RxCtrl.RxNavData = m_NavData;
                        RxCtrl.MessageProtocol = MessageProtocol;
                        RxCtrl.AidingProtocol = _aidingProtocol;
                        RxCtrl.ControlChannelProtocolFile = ConfigurationManager.AppSettings["InstalledDirectory"] + "\\Protocols\\Protocols_F.xml";
                        RxCtrl.ControlChannelVersion = "1.0";
                        RxCtrl.AidingProtocolVersion = "1.0";
                        RxCtrl.ResetCtrl = new MessageHandling.OSPReset();
                        RxCtrl.ResetCtrl.ResetComm = this;
                        RxCtrl.ResetCtrl.DutStationSetup = RxCtrl.DutStationSetup;
                        RxCtrl.ResetCtrl.DutStationSetup.MessageProtocol = MessageProtocol;
                        RxCtrl.ResetCtrl.ResetNavData = RxCtrl.RxNavData;
                        RxCtrl.ResetCtrl.ResetGPSTimer = RxCtrl.GPSTimerEngine;
                        AutoReplyCtrl = new MessageHandling.AutoReplyMgr_OSP(RxCtrl.ControlChannelProtocolFile);
                        AutoReplyCtrl.ControlChannelVersion = RxCtrl.ControlChannelVersion;
                        AutoReplyCtrl.AidingProtocolVersion = RxCtrl.AidingProtocolVersion;
                        ListenersCtrl = new Utilities.OSPListnerManager();
                        ListenersCtrl.AidingProtocol = _aidingProtocol;
                        ListenersCtrl.RxType = _rxType;
                        break;
                    case "NMEA":
                        // NMEA uses text both ways. This case sets no protocol file, versions or
                        // GPS timer, and creates no auto-reply manager, so AutoReplyCtrl keeps
                        // whatever value it had before.
                        _txTransType = TransmissionType.Text;
                        RxTransType = TransmissionType.Text;
                        if (CMC != null)
                        {
                            CMC.RxCurrentTransmissionType = TransmissionType.TEXT;
                        }    
                        LogFormat = TransmissionType.Text;
                        _rxType = ReceiverType.NMEA;
                        RxCtrl = new MessageHandling.NMEAReceiver();
                        RxCtrl.RxCommWindow = this;
                        RxCtrl.DutStationSetup = m_TestSetup;
                        RxCtrl.RxNavData = m_NavData;
                        RxCtrl.MessageProtocol = MessageProtocol;
                        RxCtrl.AidingProtocol = _aidingProtocol;
                        RxCtrl.ResetCtrl = new MessageHandling.NMEAReset();
                        RxCtrl.ResetCtrl.ResetComm = this;
                        RxCtrl.ResetCtrl.DutStationSetup = RxCtrl.DutStationSetup;
                        RxCtrl.ResetCtrl.DutStationSetup.MessageProtocol = MessageProtocol;
                        RxCtrl.ResetCtrl.ResetNavData = RxCtrl.RxNavData;
                        ListenersCtrl = new Utilities.NMEAListnerManager();
                        ListenersCtrl.AidingProtocol = _aidingProtocol;
                        ListenersCtrl.RxType = _rxType;
                        break;
                }
                fRet = true;
            }
            catch (Exception e)
            {
                ErrorPrint(e.Message);
                fRet = false;
            }
            return fRet;
        }

        #region QDR API
        #region QDR Init

        /// <summary>
        /// Turns a hex string into bytes two characters at a time (for example "4b0d" becomes 0x4B,
        /// 0x0D) and sends it as a DM ICD packet with 200 as the wait argument. An odd-length
        /// string throws in Substring on the last character.
        /// </summary>
        private Array SendDmCommand(string hex)
        {
            Byte[] command = Enumerable.Range(0, hex.Length)
                     .Where(x => x % 2 == 0)
                     .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                     .ToArray();
            Array resp = QXDMAutoWnd.SendDmIcdPacketEx(command, 200);
            return resp;
        }
        /// <summary>
        /// Sends a query and accepts the reply only if bytes 0 to 5 are 4B 0D 64 00 00 01. Bytes 6
        /// and 7 of the reply form the IID that is spliced into the follow-up commands. Returns
        /// true once the sequence has been sent; the replies to the follow-up commands are not
        /// checked. A reply shorter than 8 bytes, or any other exception, is swallowed and gives
        /// false.
        /// </summary>
        public bool Enable_OEMDRE()
        {
            bool fRet = false;
            try
            {
                Array resp = SendDmCommand("4b0d6400000109000000");
                if (0x4B == (Byte)resp.GetValue(0) && 0x0D == (Byte)resp.GetValue(1) && 0x64 == (Byte)resp.GetValue(2) && (Byte)resp.GetValue(3) == 0x00 && (Byte)resp.GetValue(4) == 0x00 && 0x01 == (Byte)resp.GetValue(5))
                {
                    // BitConverter renders the two bytes as "12-34" for 0x12, 0x34; removing the
                    // dash gives "1234" for insertion into the hex commands.
                    string IID = System.BitConverter.ToString(new byte[] { (Byte)resp.GetValue(6), (Byte)resp.GetValue(7) }).Replace("-", "");
                    // Stop OEMDRE
                    SendDmCommand("4b0d64000101" + IID + "000000");
                    //Set Reliable Retries to 1
                    SendDmCommand("4b0d64000701" + IID + "0000");
                    //500ms delay between test sections
                    SendDmCommand("4b0d6400CA0101000000010000000000000000000000");
                    //Set Reliable timeout to default
                    SendDmCommand("4b0d64000801" + IID + "0000");
                    //Start OEMDRE
                    SendDmCommand("4b0d64000101" + IID + "000001");
                    //Set AutoOn to true
                    SendDmCommand("4b0d64000901" + IID + "0000");
                    fRet = true;
                }
            }
            catch (Exception)
            {
            }

            return fRet;
        }
        /// <summary>
        /// Writes every entry of the [NV] section in the given settings file to the device, each
        /// through one shared queue client. The result is true only when at least one entry was
        /// written and every entry holding a value succeeded; once a write fails the result stays
        /// false.
        /// </summary>
        public bool WriteNVSettings(String NVSettingsFile)
        {
            bool fRet = false;
            try
            {
                if (System.IO.File.Exists(NVSettingsFile))
                {
                    IniHelper objIniHelper = new IniHelper(NVSettingsFile);
                    List<string> keys = new List<string>();
                    keys = objIniHelper.GetKeys("NV");
                    // An NV section with no keys shows a message and returns false before any QXDM
                    // client is registered.
                    if (keys.Count == 0)
                    {
                        MessageBox.Show("Please provide a right QDRNVSettings.cfg file");
                        return fRet;
                    }

                    // Registers one queue client that all writes share. The value 0xffffffff
                    // signals failure, and in that case nothing is written.
                    uint ulHandle = QXDMAutoWnd.RegisterQueueClient(256);
                    if (ulHandle == 0xffffffff)
                    {
                        MessageBox.Show("Unable to create QXDM Client\n");
                    }
                    else
                    {
                        bool fFailed = false;
                        foreach (string key in keys)
                        {
                            // Keys containing '#' are skipped, as are keys whose value is empty.
                            if (!key.Contains("#"))
                            {
                                string nv = objIniHelper.GetIniFileString("NV", key, string.Empty, 1024);
                                if (nv.Length > 0)
                                {
                                    // Once a write fails, fFailed stays set and every later result
                                    // is forced to false. For example, success, failure, success
                                    // gives true, then false, then false.
                                    fRet = WriteNVSetting(ulHandle, key, nv) && !fFailed;
                                    fFailed = !fRet;
                                }
                            }
                        }
                    }

                    // Unregister runs even when registration returned 0xffffffff. An exception
                    // thrown inside the loop skips it, and the catch then shows the message.
                    QXDMAutoWnd.UnregisterClient(ulHandle);
                }
                else
                {
                    MessageBox.Show(NVSettingsFile + " does not exists!");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error while wrting the NV params : " + e.Message);
            }
            return fRet;
        }

        /// <summary>
        /// Resolves the numeric NV id to its item name, then schedules a write with 1000 as the
        /// timeout argument. After 200 ms it counts the write as done if client item 1 exists; the
        /// item's content is not inspected. A RequestName that is not a uint throws inside the try,
        /// and the method returns false.
        /// </summary>
        public bool WriteNVSetting(uint ReqHandle, string RequestName, string Value)
        {
            bool fRet = false;
            try
            {
                string strError = "Error in NV write ";
                object sReqName = null;
                uint ulReqDelayOrClock = QXDMAutoWnd.ClientRequestNVName(ReqHandle, Convert.ToUInt32(RequestName), ref sReqName);
                if (ulReqDelayOrClock == 0)
                {
                    MessageBox.Show("Unable to resolve NV ID for " + RequestName + " to value");
                    return fRet;
                }
                // Hex values are rewritten as decimal text before the write. Convert.ToInt32 with
                // base 16 accepts the "0x" prefix, so "0x1F" becomes "31". Values beyond int range
                // throw, and the method returns false.
                if (Value.StartsWith("0x"))
                    Value = Convert.ToInt32(Value, 16).ToString();

                ulReqDelayOrClock = QXDMAutoWnd.ClientRequestNVWrite(ReqHandle, sReqName.ToString(), Value, true, 1000, false, 0, ref strError);
                if (ulReqDelayOrClock == 0)
                {
                    MessageBox.Show("Unable to schedule NV write request " + RequestName + " : ErrorMsg");
                    return fRet;
                }
                Thread.Sleep(200);
                QXDMLib.AutomationColorItem AClient;
                AClient = GetQDRClientItem(ReqHandle, 1);
                if (AClient != null)
                {
                    fRet = true;
                }
            }
            catch (Exception)
            {
            }
            return fRet;
        }
        /// <summary>
        /// Registers its own queue client for this single read and unregisters it at the end. On
        /// success, strNVReadValue holds the first field of client item 1, parsed as an ASCII
        /// decimal. On any failure the method returns false and leaves strNVReadValue unchanged.
        /// </summary>
        public bool ReadNVSetting(String RequestName, ref int strNVReadValue)
        {
            bool fRet = false;
            try
            {
                uint ulHandle = QXDMAutoWnd.RegisterQueueClient(256);
                uint reqName = Convert.ToUInt32(RequestName);
                if (ulHandle != 0xffffffff)
                {
                    string strError = "Error in NV Read ";
                    object AReqName = null;
                    uint ulReqDelayOrClock = QXDMAutoWnd.ClientRequestNVName(ulHandle, reqName, ref AReqName);
                    if (ulReqDelayOrClock != 0)
                    {
                        // Schedules the read with 20 as the wait argument. The echo script then
                        // puts a line into the QXDM output before the 20 ms pause and the item
                        // lookup.
                        ulReqDelayOrClock = QXDMAutoWnd.ClientRequestNVRead(ulHandle, AReqName.ToString(), "", true, 20, false, 0, ref strError);
                        if (ulReqDelayOrClock != 0)
                        {
                            string strTestSendScript = "NV read request '" + AReqName.ToString() + "' scheduled by QXDM\n";
                            QXDMAutoWnd.SendScript("echo \"" + strTestSendScript + "\"");
                            Thread.Sleep(20);
                            QXDMLib.AutomationColorItem AClient;
                            AClient = GetQDRClientItem(ulHandle, 1);
                            if (AClient != null)
                            {
                                QXDMLib.AutomationItemFields AItemFields = AClient.GetItemFields(reqName);
                                if (AItemFields.GetFieldCount() > 0)
                                {
                                    {
                                        object vtValue = AItemFields.GetFieldValue(0);
                                        Array ary = (Array)vtValue;
                                        // The field comes back as a byte array of ASCII digits;
                                        // for example the bytes '4','2' become 42. Non-numeric
                                        // text makes int.Parse throw, which the catch turns into
                                        // false.
                                        strNVReadValue = int.Parse(Encoding.ASCII.GetString((byte[])ary, 0, ary.Length));
                                        fRet = true;
                                   }
                                }
                            }
                        }
                    }
                }
                QXDMAutoWnd.UnregisterClient(ulHandle);
            }
            catch (Exception)
            {
            }
            return fRet;
        }

        #endregion

        #region QDR Common

        /// <summary>
        /// Forwards the reset to QXDM automation. An exception shows a message box and returns
        /// false.
        /// </summary>
        public bool QDRReset()
        {
            bool fRet = false;
            try
            {
                fRet = QXDMAutoWnd.ResetPhone();
            }
            catch (Exception e)
            {
                MessageBox.Show("ResetPhone failed " + e.Message);
            }
            return fRet;
        }

        /// <summary>
        /// Same pattern as QDRReset, but requests offline-digital mode.
        /// </summary>
        public bool QDROffline()
        {
            bool fRet = false;
            try
            {
                fRet = QXDMAutoWnd.OfflineDigital();
            }
            catch (Exception e)
            {
                MessageBox.Show("Offline failed " + e.Message); ;
            }
            return fRet;
        }
        #endregion

        #endregion

        #region Basic Communication
        public bool OpenPort()
        {
            // _closing is cleared first so worker threads started below do not see a stale close
            // request.
            _closing = false;
            bool fRet = false;
            // Add QXDM Port process
            if (ProductFamily == ProductType.HD6100 || TransmissionType.HDLC == RxCurrentTransmissionType)
            {
                _QXDMDiagMsgProcessThread = new Thread(new ThreadStart(OnQXDMDiagMsEvent));
                _QXDMDiagMsgProcessThread.IsBackground = true;
                _QXDMDiagMsgProcessThread.Start();

                frmQDR = new SolraRel.GUI.DlgsInputMsg.QDRProgressPopup();
                frmQDR.comm = this;
                frmQDR.QDRProgressTextBox.Text = "Creating QXDM object";
                frmQDR.QDRProgressBar.Value = 10;
                // ShowDialog blocks this thread until the popup closes. WaitOne then blocks until
                // the diagnostic thread signals QXDMInitEvent, and that thread's result in
                // _QXDMDiagMsEventReturn becomes the return value.
                frmQDR.ShowDialog();

                QXDMInitEvent.WaitOne();
                fRet = _QXDMDiagMsEventReturn;

                // SetupRxCtrl runs whatever the QXDM init result was.
                SetupRxCtrl();
            }
            else
            {
                portDataInit();
                Log.DUTName = _rxName;
                ConnectErrorString = string.Empty;
                if (MessageProtocol == "NMEA")
                    clsGlobal.g_objfrmMDIMain.ChangeActionAutoTestState(false);
                // An already open device returns true at once. This skips the auto-reply config
                // load and the nav data re-link at the end.
                if (IsSourceDeviceOpen())
                {
                    return true;
                }
                switch (_InputDeviceMode)
                {
                    case InputDeviceModes.UART:
                        Log.PhysicalConnection = "UART";
                        fRet = OpenSerialPort();
                        break;
                    case InputDeviceModes.TCPIP_CLIENT:
                        Log.PhysicalConnection = "TCP/IP";
                        // The TCP/IP, I2C and SPI helpers return a device name. A failure is
                        // detected by "ERROR" appearing in that string, and _closing is then set.
                        SrcDeviceName = OpenTCPIPClient();
                        if (SrcDeviceName.Contains("ERROR"))
                        {
                            fRet = false;
                            _closing = true;
                        }
                        else
                        {
                            fRet = true;
                        }
                        break;
                    case InputDeviceModes.TCPIP_SERVER:
                        Log.PhysicalConnection = "TCP/IP";
                        SrcDeviceName = OpenTCPIPServer();
                        if (SrcDeviceName.Contains("ERROR"))
                        {
                            fRet = false;
                            _closing = true;
                        }
                        else
                        {
                            fRet = true;
                        }
                        break;
                    case InputDeviceModes.I2C:
                        Log.PhysicalConnection = "I2C";
                        SrcDeviceName = OpenI2CConnection();
                        if (SrcDeviceName.Contains("ERROR"))
                        {
                            fRet = false;
                            _closing = true;
                        }
                        else
                        {
                            fRet = true;
                        }
                        break;
                    case InputDeviceModes.SPI:
                        Log.PhysicalConnection = "SPI";
                        SrcDeviceName = OpenSPIConnection();
                        if (SrcDeviceName.Contains("ERROR"))
                        {
                            MessageBox.Show(string.Format("{0}. Please check hardware and try to reconnect", SrcDeviceName));
                            fRet = false;
                            _closing = true;
                        }
                        else
                        {
                            fRet = true;
                        }
                        break;
                    // File playback opens no device and always reports success here.
                    case InputDeviceModes.FILEPLAYBACK:
                        Log.PhysicalConnection = "FilePlayBack";
                        fRet = true;
                        break;
                }
                
                #region Set up AutoReply Configuration
                // The auto-reply config is loaded after the connection attempt, even a failed one.
                // Read errors are ignored silently.
                if (File.Exists(_autoReplyConfigFilePath))
                {
                    try
                    {
                        ReadAutoReplyData(_autoReplyConfigFilePath);
                    }
                    catch { }
                }
                #endregion
            }

            // Points the receiver and its reset controller at m_NavData as it stands after the
            // open, so both share one nav data object.
            if (RxCtrl != null)
            {
                RxCtrl.RxNavData = m_NavData;
                if (RxCtrl.ResetCtrl != null)
                {
                    RxCtrl.ResetCtrl.ResetNavData = m_NavData;
                }
            }
            return fRet;

        }

        /// <summary>
        /// Shows the serial error type in red on the error view, if one is attached.
        /// </summary>
        private void comPort_OnError(object sender, SerialErrorReceivedEventArgs e)
        {
            if (ErrorViewRTBDisplay != null)
            {
                ErrorViewRTBDisplay.DisplayData(CommonClassLibrary.CommonClass.MessageType.Red, e.EventType.ToString());
            }
        }

        private void _errorHandler(object sender, SerialErrorReceivedEventArgs e)
        {
            WriteApp(string.Format(clsGlobal.MyCulture, "Serial comm error {0}", e.ToString()));
        }

        /// <summary>
        /// Configures comPort from the stored string settings, builds the receiver objects, opens
        /// the port and starts the UART processing thread. It then optionally opens the WIDGET4E
        /// wakeup port and the current-measurement port. Any exception, including a setting that
        /// fails to parse, is stored in ConnectErrorString and printed, and the method returns
        /// false.
        /// </summary>
        private bool OpenSerialPort()
        {
            try
            {
                // Flow control codes 0 to 3 map to the four Handshake values. Any other code
                // leaves the current handshake unchanged.
                switch (_flowControl)
                {
                    case 0: comPort.Handshake = Handshake.None; break;
                    case 1: comPort.Handshake = Handshake.XOnXOff; break;
                    case 2: comPort.Handshake = Handshake.RequestToSend; break;
                    case 3: comPort.Handshake = Handshake.RequestToSendXOnXOff; break;
                }

                if (string.IsNullOrEmpty(MainPortName))
                    MainPortName = _portName;

                comPort.BaudRate = int.Parse(_baudRate);
                comPort.DataBits = int.Parse(_dataBits);
                comPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), _stopBits);
                comPort.Parity = (Parity)Enum.Parse(typeof(Parity), _parity);
                comPort.PortName = MainPortName;
                
                _sourceDeviceName = _portName;
                // Takes the first run of digits in the port name, for example "COM12" gives "12".
                // A name with no digits gives an empty string.
                _portNum = Regex.Match(MainPortName, @"\d+").Value;
                // Receiver objects are built before the port opens. If setup fails, the port is
                // never opened.
                if (!SetupRxCtrl())
                    return false;
                comPort.Open();
                comPort.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(comPort_OnError);
                // A TTB receiver is sent two fixed frames whose form depends on TTBType 0 or 1.
                // Any other TTBType sends nothing.
                if (_rxType == ReceiverType.TTB)
                {
                    if (TTBType == 0)
                    {
                        WriteData("A0A2 0008 CCA6 0002 0100 0000 00 00A9 B0B3");
                        WriteData("A0A2 0008 CCA6 0004 0100 0000 00 00AB B0B3");
                    }                    
                    else if (TTBType ==1)
                    {
                        WriteData("A0A2 0009 A6 0002 0100 0000 00 00A9 B0B3");
                        WriteData("A0A2 0009 A6 0004 0100 0000 00 00Ab B0B3");
                    }
                }

                // The processing thread is a background thread, so it does not keep the process
                // alive.
                _uartDataProcessThread = new Thread(new ThreadStart(OnInputTimerEvent_UART));
                _uartDataProcessThread.IsBackground = true;
                _uartDataProcessThread.Start();

                string rxType = string.Empty;
                // Maps the receiver type to the label used in the log line. Any type not listed is
                // reported as GSW.
                switch (_rxType)
                {
                    case ReceiverType.SLC: rxType = "SLC"; break;
                    case ReceiverType.TTB: rxType = "TTB"; break;
                    case ReceiverType.NMEA: rxType = "NMEA"; break;
                    default: rxType = "GSW"; break;
                }
                string s = string.Format("{0} Baud Rate: {1} RX Type: {2}", comPort.PortName, comPort.BaudRate, rxType);
                string s2 = "Port opened at " + DateTime.Now; ;
                DebugPrint(CommonClassLibrary.CommonClass.MessageType.Black, s2);
                DebugPrint(CommonClassLibrary.CommonClass.MessageType.Black, s);
                _log.Write(s2 + "\r\n" + s + "\r\n");
                _myWindowTitle = "Main " + _portName + ": Connected";
                // update the open port window's text
                if (openPortInvoke != null)
                    openPortInvoke(_myWindowTitle);

                #region RST pin Init
                // For WIDGET4E, a reset port such as "COM7" becomes 7. The wakeup port is only set
                // up when the remaining text parses as an integer.
                if (ProductFamily == ProductType.WIDGET4E && ResetPort != string.Empty && ResetPort != "-1")
                {
                    string strrestPort = ResetPort.Replace("COM", "");
                    int iresetport = 0;
                    bool fRet = Int32.TryParse(strrestPort, out iresetport);
                    if (fRet)
                    {
                        Init4eMPMWakeupPort(iresetport); //it equal initResetPin
                    }
                }
                #endregion

                #region CURRENT MEAS Init
                // Current measurement uses the same "COMn" parsing; a non-numeric remainder skips
                // opening.
                if (CurrentMeasEnable == true)
                {
                    if (I2C4PortName != string.Empty && I2C4PortName != "-1")
                    {
                        string strrestPort = I2C4PortName.Replace("COM", "");
                        int iresetport = 0;
                        bool fRet = Int32.TryParse(strrestPort, out iresetport);
                        if (fRet)
                        {
                            OpenCurrentMeasPortFT4323H(iresetport);
                        }
                    }
                }
                #endregion

                return true;
            }
            catch (Exception e)
            {
                ConnectErrorString = e.Message; 
                ErrorPrint(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets _closing before anything else, so worker threads can see the close under way.
        /// Auxiliary ports and log streams are closed first, then the connection for the current
        /// mode, then the logs, timers and counters. An exception prints its message, forces a GC
        /// collection and returns false; the steps after the failing one are skipped.
        /// </summary>
        public bool ClosePort()
        {
            _closing = true;
            try
            {
                // Before closing the TTB port, two frames matching TTBType are written to it.
                if (TTBPort != null && TTBPort.IsOpen)
                {
                    if (TTBType == 0)
                    {
                        WriteData_TTB("A0A2 0009 CCA6 0102 0100 0000 0081 76B0 B3");
                        WriteData_TTB("A0A2 0009 CCA6 0104 0100 0000 0081 78B0 B3");
                    }
                    else if (TTBType == 1)
                    {
                        WriteData_TTB("A0A2 0008 A6 0102 0100 0000 00 00AA B0B3");
                        WriteData_TTB("A0A2 0008 A6 0104 0100 0000 00 00AC B0B3");
                    }
                    TTBPort.Close();
                }

                if (EAP != null && EAP.IsOpen)
                    EAP.Close();

                // The wakeup line is toggled once before its port is closed.
                if (MPMWakeupPort != null && MPMWakeupPort.IsOpen)
                {
                    Toggle4eWakeupPort();
                    MPMWakeupPort.Close();
                }

                if (null != _st_FlashLog)
                {
                    _st_FlashLog.Close();
                }

                if (null != fWriterTM8)
                {
                    fWriterTM8.Close();
                }

                if (null != IQFileStream_TM9ByCWCFG)
                {
                    IQFileStream_TM9ByCWCFG.Close();
                }

                if (null != IQBinaryWriter_TM9ByCWCFG)
                {
                    IQBinaryWriter_TM9ByCWCFG.Close();
                }

                if (CurrentMeasPortI2C != null && CurrentMeasPortI2C.IsOpen() == true)
                {
                    // The measurement thread is aborted before its port closes, so it is not
                    // reading from a closed port.
                    if (_currentMeasDataProcessThread != null) _currentMeasDataProcessThread.Abort();
                    CurrentMeasPortI2C.Close();
                }

                //for close widget4e port
                if (myFtdiDevice != null && myFtdiDevice.IsOpen == true)
                {
                    // The FTDI device is set to null after closing, so a later open has to create
                    // a new one.
                    myFtdiDevice.Close();
                    myFtdiDevice = null;
                }

                switch (_InputDeviceMode)
                {
                    case InputDeviceModes.UART:
                        // A close error is shown in a message box and not rethrown. The UART
                        // thread is aborted whether or not the port was open.
                        if (comPort.IsOpen)
                        {
                            try
                            {
                                comPort.Close();
                            }
                            catch
                            {
                                MessageBox.Show("Error closing serial port");
                            }

                            if (openPortInvoke != null)
                                openPortInvoke(this._portName + ": Idle");
                        }
                        ;
                        if (_uartDataProcessThread != null)
                            _uartDataProcessThread.Abort();
                        break;
                    case InputDeviceModes.TCPIP_CLIENT:
                        if (_tcpipDataProcessThread != null)
                            _tcpipDataProcessThread.Abort();
                        if (CMC.HostAppClient != null)
                        {
                            if (CMC.HostAppClient.IsOpen())
                            {
                                CMC.HostAppClient.Close();
                            }
                        }
                        break;
                    case InputDeviceModes.TCPIP_SERVER:
                        if (_tcpipDataProcessThread != null)
                            _tcpipDataProcessThread.Abort();
                        if (CMC.HostAppAardvark != null)
                        {
                            if (CMC.HostAppAardvark.IsOpen())
                            {
                                CMC.HostAppAardvark.Close();
                            }
                        }
                        break;
                    case InputDeviceModes.I2C:
                        AutoDetectProtocolAndBaudDone = false;

                        if (_I2CDataProcessThread != null)
                        {
                            // In I2C slave mode, the bus is freed on the master handle and the
                            // slave read/write flags are reset before the thread is aborted.
                            if (CMC.HostAppAardvark.I2CTalkMode == Aardvark.I2CCommMode.Slave)
                            {
                                //if _I2CDataProcessThread is busy, it will return an error value
                                AardvarkApi.aa_i2c_free_bus(CMC.HostAppAardvark.I2CHandleMaster);
                                CMC.HostAppAardvark.I2C_SLAVE_READ_DONE = false;
                                CMC.HostAppAardvark.I2C_SLAVE_WRITE_STATE = 0;
                            }

                            _I2CDataProcessThread.Abort();
                        }
                                                
                        if (CMC.HostAppAardvark != null)
                        {
                            if (CMC.HostAppAardvark.IsOpen())
                            {
                                CMC.HostAppAardvark.Close();
                            }
                        }

                        break;
                    case InputDeviceModes.SPI:
                        AutoDetectProtocolAndBaudDone = false;
                        if (_SPIDataProcessThread != null)
                            _SPIDataProcessThread.Abort();
                        // The SPI connection is closed under _spiThreadLock, so the close does not
                        // overlap a section holding that lock.
                        lock (_spiThreadLock)
                        {
                            if (CMC.HostAppAardvark != null)
                            {
                                if (CMC.HostAppAardvark.IsOpen())
                                {
                                    CMC.HostAppAardvark.Close();
                                }
                            }
                        }
                        break;
                    case InputDeviceModes.QXDM:
                        if (IsQXDMOpen == true)
                        {
                            if (!String.IsNullOrEmpty(_log.filename))
                            {
                                // The item store is saved next to the log by replacing ".gps" with
                                // the port name plus the milliseconds part of the time. Characters
                                // 9 to 11 of "HH:mm:ss.fff" are the fff digits, so "run.gps" on
                                // COM3 at 14:05:09.123 becomes "runCOM3_123.isf".
                                String isffilename = _log.filename.Replace(".gps", PortName + "_" + DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture).Substring(9, 3) + ".isf");
                                QXDMAutoWnd.SaveItemStore(isffilename);
                            }
                            else
                            {
                                // Without a log file name, the store goes under the install
                                // directory as TempISF plus the port name and milliseconds.
                                QXDMAutoWnd.SaveItemStore(clsGlobal.InstalledDirectory + "\\TempISF" + PortName + "_" + DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture).Substring(9, 3) + ".isf");
                            }
                            AutoDetectProtocolAndBaudDone = false;
                            if (_QXDMDiagMsgProcessThread != null)
                                _QXDMDiagMsgProcessThread.Abort();
                            QXDMAutoWnd.ClearClientItems(ulHandle_LOG);
                            QXDMAutoWnd.UnregisterClient(ulHandle_LOG);
                        }
                        break;
                }
                if (_log.IsFileOpen())
                    _log.CloseFile();
                if (RxCtrl != null && RxCtrl.ResetCtrl != null)
                {
                    RxCtrl.ResetCtrl.CloseTTFFLog();
                }

                if (PeriodicSendMessagesTimer.Enabled)
                    PeriodicSendMessagesTimer.Stop();
                IQDataLogTimer.Stop();
                // The CSV buffer index, header flag and byte rate are cleared so the next session
                // starts from zero.
                _idx_CSVBuff = 0;
                _headerDetected = false;
                BytesRxPerSec = 0;
                GC.WaitForPendingFinalizers();
                return true;
            }
            catch (Exception e)
            {
                ErrorPrint(e.Message);
                GC.Collect();
                return false;
            }
        }

        /// <summary>
        /// Acts only for a TCP/IP client that requires the host app. For STAR2 it reopens the port
        /// if needed and writes a fixed frame to disable the back engine. For any product it then
        /// aborts the TCP/IP thread, closes the host client, removes this port from the global
        /// window list and closes the host command window by its process id.
        /// </summary>
        public void SetBackEngineMode()
        {
            if (_InputDeviceMode == InputDeviceModes.TCPIP_CLIENT && _requiredRunHost)
            {
                if (_productFamily == ProductType.STAR2)
                {
                    if (!IsSourceDeviceOpen())
                    {
                        OpenPort(); //for reset host per test section issue
                    }
                    //Disable Back Engine
                    WriteData("A0A20021B2430000000000000000000000000000000000000000000000000000000000000000F5B0B3");
                }
                if (_tcpipDataProcessThread != null)
                    _tcpipDataProcessThread.Abort();
                CMC.HostAppClient.Close();
                if (clsGlobal.CommWinRef.Contains(PortName))
                    clsGlobal.CommWinRef.Remove(PortName);
                sysCmdExec.CloseWinByProcId(HostAppCmdWinId);
            }
        }
        #endregion
        
    }
}
