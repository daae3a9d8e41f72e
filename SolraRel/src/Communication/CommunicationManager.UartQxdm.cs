/*
 * Reads receiver data over several kinds of link and recognizes what the receiver is sending. The
 * UART loop drains the serial port and, while throughput display is on, queues a rate line for the
 * display window about once a second. The QXDM path runs on a worker thread: it validates the
 * installation, registers a log client, reports its result once through SetQXDMConnectStatus and
 * QXDMInitEvent, then copies client items into _inDiagDataByteArrayList until the thread is
 * aborted. The detection helpers buffer comPort bytes for a fixed window and then test for an OSP
 * frame (A0 A2 … B0 B3) or an NMEA '$G'/'$P' start. The Aardvark reader applies the same OSP
 * framing byte by byte to SPI or I2C reads and returns the first complete frame as hex.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text;
using System.Drawing.Drawing2D;
using System.Data;
using System.Text.RegularExpressions;
using FTD2XX_NET;
using System.Management;
using QXDMLib;
using Microsoft.Win32;

using SolraRel.General;
using SolraRel.GUI;
using SolraRel.Utilities;
using Msg;

using CommMgrClassLibrary;
using CommonClassLibrary;
using CommonUtilsClassLibrary;

using LogManagerClassLibrary;
using SolraRel.Configuration;

namespace SolraRel.Communication
{
    public partial class CommunicationManager
    {
        #region UART
        /// <summary>
        /// Loops until _closing is set. Each pass drains received bytes through
        /// comPortDataReceivedHandler and sleeps 5 ms. While DisplayThrputEnable is on, it
        /// periodically turns the accumulated byte count into a bandwidth line on DisplayQueue.
        /// </summary>
        private void OnInputTimerEvent_UART()
        {
            int bytesReceived = 0;
            int loopCount = 0;
            double baudRateBytes = -1;
            double bandwidthUsage = -1;
            double startBits = 1;
            // Line bits per byte: one start bit plus parity, data and stop bits. Example: 8 data
            // bits, no parity and 1 stop bit give 1 + 0 + 8 + 1 = 10, so 115200 baud carries 11520
            // bytes/s.
            double bitsPerByte = startBits + GetNumOfParityBit() + GetNumOfDataBits() + GetNumOfStopBits();
            // DateTime(0) marks that no report has been made yet, which is what makes the first
            // report use a default interval of 1 second.
            DateTime lastTime = new DateTime(0);
            double elapsedMs = 0;

            while (true)
            {
                if (_closing)
                {
                    string closingMsg = "UART port closing...";
                    ErrorPrint(closingMsg);
                    return;
                }

                // Sums bytes over one reporting window; the sum is cleared only when a report is
                // queued or while display is disabled.
                bytesReceived += comPortDataReceivedHandler();

                if (SolraRel.General.clsGlobal.DisplayThrputEnable)
                {
                    loopCount++;
                    // A report is made every 191 passes. Each pass costs at least 5 ms plus
                    // handler time, so a window lasts roughly a second or more, and its real
                    // length is measured into diff rather than assumed.
                    if (loopCount > 190)
                    {
                        DateTime now = DateTime.Now;
                        // diff stays 1 for the first report. Later it is the measured window in
                        // seconds rounded to three places; for example, 1023.7 ms gives 1.024.
                        diff = 1;
                        if (!lastTime.Equals(new DateTime(0)))
                        {
                            TimeSpan span = now.Subtract(lastTime);
                            elapsedMs = span.TotalMilliseconds;
                            diff = Math.Round(elapsedMs / 1000, 3);
                        }

                        // BytesRxPerSec is the byte count of the whole window, so it equals a
                        // per-second rate only when diff is about 1.
                        BytesRxPerSec = bytesReceived;
                        bytesReceived = 0;
                        loopCount = 0;

                        try
                        {
                            // If the baud rate cannot be read, -1 is used instead of failing. The
                            // percentage then comes out negative, but the report is still queued.
                            baudRateBytes = GetNumOfBaudRateBits() / bitsPerByte;
                        }
                        catch
                        {
                            baudRateBytes = -1;
                        }

                        // Percent of line capacity used. Example: 5760 bytes in a 1.000 s window
                        // at 11520 bytes/s gives 5760 / (11520 × 1) × 100 = 50.0%.
                        bandwidthUsage = Math.Round(BytesRxPerSec / (baudRateBytes * diff) * 100, 1);
                        string throughputText = string.Format("RX {0} bytes at Baudrate {1} bytes/s, BW usage/s ({0}/({1} * {2:F3})) % = {3:F1}%", BytesRxPerSec, baudRateBytes, diff, bandwidthUsage);
                        string timeText = string.Format(SolraRel.General.clsGlobal.MyCulture, "{0:MM/dd/yyyy HH:mm:ss.fff}", now);
                        string displayText = string.Format(SolraRel.General.clsGlobal.MyCulture, "{0}\t({1})\t{2}", timeText, 255, throughputText);

                        // Builds a display entry with no source, channel or message id, so that it
                        // shows as a plain informational line.
                        MessageQData msgData = new MessageQData();
                        msgData.MessageSource = CommonClass.MessageSource.UNDEFINED;
                        msgData.MessageChanId = -1;
                        msgData.MessageId = -1;
                        msgData.MessageSubId = -1;
                        msgData.MessageType = CommonClass.MessageType.Normal;
                        msgData.MessageText = displayText;
                        msgData.MessageTime = timeText;

                        lock (DisplayDataLock)
                        {
                            // Drops one oldest entry when the count is above MAX_MSG_BUFFER before
                            // adding, so the queue never grows past MAX_MSG_BUFFER + 1 entries.
                            if (DisplayQueue.Count > MAX_MSG_BUFFER)
                            {
                                DisplayQueue.Dequeue();
                            }
                            DisplayQueue.Enqueue(msgData);
                        }

                        // lastTime moves only when a report is made, so the next diff covers
                        // exactly one reporting window.
                        lastTime = now;
                    }
                }
                else
                {
                    // Counters are cleared on every pass while display is off, so turning it on
                    // starts a fresh count. lastTime is kept, so the first diff after re-enabling
                    // also spans the time display was off.
                    BytesRxPerSec = 0;
                    bytesReceived = 0;
                    loopCount = 0;
                }

                System.Threading.Thread.Sleep(5);
            }
        }
        #endregion
        #region QXDM
        /// <summary>
        /// Ends a QXDM session or a pending connect. It aborts the worker thread, drops the log
        /// client's items and registration when an automation window exists, and then reports
        /// failure so that anyone waiting on QXDMInitEvent wakes and the progress form closes.
        /// </summary>
        public void CancelQXDMConnect()
        {
            if (_QXDMDiagMsgProcessThread != null)
            {
                _QXDMDiagMsgProcessThread.Abort();
            }
            if (QXDMAutoWnd != null)
            {
                QXDMAutoWnd.ClearClientItems(ulHandle_LOG);
                QXDMAutoWnd.UnregisterClient(ulHandle_LOG);
            }

            SetQXDMConnectStatus(false);
        }

        /// <summary>
        /// Single reporting point for the connect result, used on every success or failure path of
        /// the worker and by CancelQXDMConnect.
        /// </summary>
        private void SetQXDMConnectStatus(bool status)
        {
            // The result field is written before the event is set, so the thread woken by
            // QXDMInitEvent reads the final value.
            _QXDMDiagMsEventReturn = status;
            QXDMInitEvent.Set();
            if (frmQDR != null)
            {
                // Closing and disposing are posted to frmQDR's own UI thread because callers run
                // on the worker thread. BeginInvoke does not wait, so this method returns before
                // the form is actually closed.
                frmQDR.BeginInvoke((EventHandler)((a, b) =>
                {
                    frmQDR.Close();
                    if (!frmQDR.IsDisposed)
                    { frmQDR.Dispose(); }
                }));
            }
        }

        /// <summary>
        /// Serializes GetClientItem calls on the shared automation window through
        /// _lockGetQDRClientItem. It returns whatever the window gives back, including null.
        /// </summary>
        private AutomationColorItem GetQDRClientItem(uint ReqHandle, uint Index)
        {
            AutomationColorItem QDRClientItem = null;
            lock (_lockGetQDRClientItem)
            {
                QDRClientItem = QXDMAutoWnd.GetClientItem(ReqHandle, Index);
            }
            return QDRClientItem;
        }

        /// <summary>
        /// Runs on the connect worker once a log client is registered. It shows the related menu
        /// commands, selects the log codes, signals success, and then polls the client without
        /// returning.
        /// </summary>
        private void ConfigureAndPollQXDMClientData()
        {
            // Makes the ISF save, DMC load, OEM DRE, ADB and NV read commands usable now that a
            // session exists.
            SolraRel.General.clsGlobal.g_objfrmMDIMain.SaveAsISFtoolStripMenuItem.Enabled = true;
            SolraRel.General.clsGlobal.g_objfrmMDIMain.SaveAsISFtoolStripMenuItem.Visible = true;
            SolraRel.General.clsGlobal.g_objfrmMDIMain.LoadDMCtoolStripMenuItem.Enabled = true;
            SolraRel.General.clsGlobal.g_objfrmMDIMain.LoadDMCtoolStripMenuItem.Visible = true;
            SolraRel.General.clsGlobal.g_objfrmMDIMain.enableOEMDREMessagesToolStripMenuItem.Enabled = true;
            SolraRel.General.clsGlobal.g_objfrmMDIMain.enableOEMDREMessagesToolStripMenuItem.Visible = true;
            SolraRel.General.clsGlobal.g_objfrmMDIMain.ADBLogtoolStripMenuItem.Enabled = true;
            SolraRel.General.clsGlobal.g_objfrmMDIMain.ADBLogtoolStripMenuItem.Visible = true;
            SolraRel.General.clsGlobal.g_objfrmMDIMain.ADBStoptoolStripMenuItem.Enabled = true;
            SolraRel.General.clsGlobal.g_objfrmMDIMain.ADBStoptoolStripMenuItem.Visible = true;
            SolraRel.General.clsGlobal.g_objfrmMDIMain.NVReadToolStripMenuItem.Enabled = true;
            SolraRel.General.clsGlobal.g_objfrmMDIMain.NVReadToolStripMenuItem.Visible = true;

            /* Configure the client. */
            AutomationConfigClient ClientConfig = QXDMAutoWnd.ConfigureClientByKeys(ulHandle_LOG);
            // Without a configuration interface the log codes cannot be selected, so the connect
            // is reported as failed and polling never starts.
            if (ClientConfig == null)
            {
                MessageBox.Show("Error:  Failed to Get IClientConfig Interface\r\n");
                SetQXDMConnectStatus(false);
                return;
            }
            // The codes are added one at a time and take effect together at CommitConfig, so any
            // change to the set belongs before that call.
            ClientConfig.AddLog(0x147E);
            ClientConfig.AddLog(0x1957);
            ClientConfig.AddLog(0x1958);
            ClientConfig.AddLog(0x195A);
            ClientConfig.AddLog(0x195B);
            ClientConfig.AddLog(0x195C);
            ClientConfig.AddLog(0x195D);
            ClientConfig.AddLog(0x195E);
            ClientConfig.AddLog(0x195F);
            ClientConfig.AddLog(0x1960);
            ClientConfig.AddLog(0x1961);
            ClientConfig.CommitConfig();

            /* Loop continuously */
            IsQXDMOpen = true;
            SetQXDMConnectStatus(true);

            bool Done = false;
            UInt32 NextClientEntryNumber = 0;
            double Time_stamp = 0;

            // Nothing inside the loop sets Done. Polling therefore continues until
            // CancelQXDMConnect aborts the thread, or until an exception from GetClientItemCount
            // ends it through OnQXDMDiagMsEvent's catch.
            while (!Done)
            {
                    uint uNumRecordsAvailable = QXDMAutoWnd.GetClientItemCount(ulHandle_LOG);

                    // Reads new items only when at least two are beyond the last one read.
                    // Example: next 0, count 5 reads items 1 to 4 and sets next to 4; count 7 then
                    // reads 5 and 6; count 5 with next 4 reads nothing.
                    if (uNumRecordsAvailable - NextClientEntryNumber > 1)
                    {

                        for (uint a = NextClientEntryNumber + 1; a < uNumRecordsAvailable; a++)
                        {
                            // A failure on one item is swallowed, so that item is skipped and
                            // polling goes on with the next.
                            try
                            {
                                AutomationColorItem ACItem = GetQDRClientItem(ulHandle_LOG, a);
                                if (ACItem != null)
                                {
                                    // The item's raw buffer becomes the diagnostic message body as
                                    // a byte array.
                                    Byte[] QDRBytes = (Byte[])ACItem.GetItemBuffer(true);

                                    TimestampNDiagMsg timestampNdiagmsg = new TimestampNDiagMsg();
                                    // Time_stamp never changes in this method, so every entry is
                                    // stored with timestamp 0.
                                    timestampNdiagmsg.Timestamp = Time_stamp;
                                    timestampNdiagmsg.DiagMsg = QDRBytes;

                                    // The list is shared under _dataReadLock, so any reader must
                                    // take the same lock before touching it.
                                    lock (_dataReadLock)
                                        _inDiagDataByteArrayList.Add(timestampNdiagmsg);
                                }

                            }
                            catch (Exception) { }

                        }

                            // Remembers the last index read, so the next pass starts at the index
                            // after it.
                            NextClientEntryNumber = uNumRecordsAvailable - 1;
                    }
               

            }
        }

        /// <summary>
        /// Reports whether any uninstall entry has a string DisplayName containing "QPST". The
        /// whole list is walked even after a match.
        /// </summary>
        private bool IsQSPTInstalled()
        {
            bool found = false;

            try
            {
                // Only the 32-bit uninstall view under Wow6432Node is searched. If that key does
                // not exist, the method returns false.
                using (var key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall"))
                {
                    if (key != null)
                    {
                        // Subkeys are opened lazily as the foreach reaches them. A null subkey
                        // makes GetValue throw, and the catch below then ends the scan with
                        // whatever was found so far.
                        IEnumerable<RegistryKey> subkeys = key.GetSubKeyNames().Select(keyName => key.OpenSubKey(keyName));

                        foreach (RegistryKey k in subkeys)
                        {
                            object displayName = k.GetValue("DisplayName");
                            if (null != displayName && displayName is string && displayName.ToString().Contains("QPST"))
                            {
                                found = true;
                            }
                        }

                        key.Close();
                    }
                }
            }
            catch (Exception) { }

            // Any registry error leaves found as it stood when the error occurred.
            return found;
        }

        /// <summary>
        /// Connect sequence run on a worker thread: check QPST, create the automation object,
        /// validate the QXDM version against the config list, set the COM port, load the DMC,
        /// register a log client, and start polling. Every failure path reports false through
        /// SetQXDMConnectStatus.
        /// </summary>
        private void OnQXDMDiagMsEvent()
        {
            try {
                // The QPST check runs first, so a missing install fails before any automation
                // object is created.
                if (!IsQSPTInstalled())
                {
                    MessageBox.Show("No QPST found. Please install QPST", "QPST not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SetQXDMConnectStatus(false);
                    return;
                }

                // These are set before any connect step, so a failed connect still leaves the
                // manager in Diag mode with HDLC framing.
                InputDeviceMode = CommonClass.InputDeviceModes.Diag;
                RxTransType = TransmissionType.HDLC;

                try
                {
                    // Creates the QXDM automation application from its COM class ID. Any failure
                    // to create it or to get its window is reported as QXDM not being installed.
                    theApp = (QXDMAutoApplication)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(0x10101010, 0x1962, 0x448A, 0x86, 0x04, 0xC3, 0x5F, 0xDD, 0xA7, 0xC5, 0xA1)));
                    QXDMAutoWnd = theApp.GetAutomationWindow();
                    // The log component gets the same automation window, so both work on one QXDM
                    // session.
                    _log.QXDMAutoWnd = QXDMAutoWnd;
                }
                catch (Exception)
                {
                    MessageBox.Show("No QXDM found." + Environment.NewLine + "Please find the supported versions in \\Config\\QXDMVersions.cfg", "QXDM not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SetQXDMConnectStatus(false);
                    return;
                }

                string sTempMsg = QXDMAutoWnd.GetQXDMVersion();
                // Versions pass two gates: the text must contain "QXDM04", and the exact version
                // string must be a key in the QXDMVERSION section of Config\QXDMVersions.cfg under
                // the install directory.
                if (!sTempMsg.Contains("QXDM04"))
                {
                    MessageBox.Show("Installed QXDM is not QXDM04." + Environment.NewLine + "Please find the supported versions in \\Config\\QXDMVersions.cfg", "QXDM Version", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SetQXDMConnectStatus(false);
                }
                else
                {
                    IniHelper vs = new IniHelper(SolraRel.General.clsGlobal.InstalledDirectory + "\\Config\\QXDMVersions.cfg");
                    List<string> versionlist = vs.GetKeys("QXDMVERSION");
                    if (!(versionlist.Contains(sTempMsg)))
                    {
                        MessageBox.Show(sTempMsg + " version is not compatible." + Environment.NewLine + "Please find the supported versions in \\Config\\QXDMVersions.cfg", "QXDM Version", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        SetQXDMConnectStatus(false);
                    }
                    else
                    {
                        // Takes the COM number from the port name; for example, "Diagnostics Port
                        // (COM7)" gives "COM7" and then 7. A name without a COM number makes the
                        // conversion throw, and the outer catch reports the failure.
                        string QXDMPort = Regex.Match(this._portName, "COM\\d+").Value;
                        uint ComPort = Convert.ToUInt32(Regex.Match(QXDMPort, "\\d+").Value);
                        // The QXDM window is hidden and given a 500 ms pause before the port is
                        // set.
                        QXDMAutoWnd.SetVisible(false);
                        System.Threading.Thread.Sleep(500);
                        bool bRetStatus = QXDMAutoWnd.SetComPort(ComPort);
                        if (bRetStatus == false)
                        {
                            MessageBox.Show("Unable to set the port in QXDM and Could not continue", "QXDM Port failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            SetQXDMConnectStatus(false);
                            return;
                        }
                        else
                        {
                            // Progress text and bar updates are posted to the form's UI thread;
                            // the bar goes 40, 60, 70 as the steps complete.
                            frmQDR.BeginInvoke((EventHandler)((a, b) =>
                            {
                                frmQDR.QDRProgressTextBox.Text = "Connected to COM port";
                                frmQDR.QDRProgressBar.Value = 40;
                            }));
                        }
                        /* Obtain the Automation Interface */
                        if (QXDMAutoWnd == null)
                        {
                            MessageBox.Show("Error:  Failed to initialize QXDMAutoWnd interface", "QXDM interface failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            SetQXDMConnectStatus(false);
                        }
                        else
                        {
                            frmQDR.BeginInvoke((EventHandler)((a, b) =>
                            {
                                frmQDR.QDRProgressTextBox.Text = "Registering the client";
                                frmQDR.QDRProgressBar.Value = 60;
                            }));
                            /* Register a client looking for LOG entries. */
                            comPort.PortName = this._portName;
                            _sourceDeviceName = this._portName;
                            // The DMC configuration from the install directory is loaded before
                            // the client is registered.
                            QXDMAutoWnd.LoadConfig(SolraRel.General.clsGlobal.InstalledDirectory + "\\Config\\QDR_Messages.dmc");
                            frmQDR.BeginInvoke((EventHandler)((a, b) =>
                            {
                                frmQDR.QDRProgressTextBox.Text = "Loaded the Config";
                                frmQDR.QDRProgressBar.Value = 70;
                            }));

                            // uint.MaxValue is taken as a failed registration. Otherwise the
                            // handle is kept in ulHandle_LOG for polling and for
                            // CancelQXDMConnect.
                            ulHandle_LOG = QXDMAutoWnd.RegisterClient("Logs", true);
                            if (ulHandle_LOG == uint.MaxValue)
                            {
                                MessageBox.Show("Error:  Failed to Register a Queue Client\r\n", "QXDM interface failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                SetQXDMConnectStatus(false);
                            }
                            else
                            {
                                // Does not return normally; this thread now stays in the polling
                                // loop.
                                ConfigureAndPollQXDMClientData();
                            }

                        }
                    }
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception exception)
            {
                // An abort from CancelQXDMConnect is caught silently above, since that method
                // reports the status itself. For other errors, failure is reported only if success
                // was not already signalled, so an error during polling does not overwrite a
                // connect that succeeded.
                MessageBox.Show("OnQXDMDiagMsEvent Exception : " + exception.Message);
                if (!_QXDMDiagMsEventReturn)
                {
                    SetQXDMConnectStatus(false);
                }
            }
        }
        #endregion
        #region Detection

        /// <summary>
        /// Buffers 3 seconds of port data, polling every 50 ms, and then checks whether the first
        /// 0xA0 starts a complete OSP frame. It returns false as soon as the port is null or
        /// closed.
        /// </summary>
        public bool waitforSSBMsg()
        {
            bool found = false;
            int t1 = Environment.TickCount;
            if (comPort == null || !comPort.IsOpen) return false;

            List<byte> mylist = new List<byte>();
            // TickCount differences are computed in int arithmetic, so the 3000 ms window still
            // works when TickCount wraps.
            while ((Environment.TickCount - t1) < 3000)
            {
                System.Threading.Thread.Sleep(50);
                if (comPort == null || !comPort.IsOpen) return false;

                int bytesToRead = comPort.BytesToRead;
                if (bytesToRead > 0)
                {
                    byte[] temp = new byte[bytesToRead];
                    int bytesRead = comPort.Read(temp, 0, bytesToRead);
                    mylist.AddRange(temp);
                }
            }

            // Only the first 0xA0 is examined. A stray 0xA0 earlier in the data gives false even
            // if a valid frame follows it.
            int idx = mylist.IndexOf(0xa0);

            try
            {
                // Requiring idx below Count − 10 guarantees that the sync byte at idx + 1 and the
                // length bytes at idx + 2 and idx + 3 exist.
                if (idx >= 0 && idx < mylist.Count - 10 && mylist[idx + 1] == 0xa2)
                {
                    // The frame is 2 sync bytes, a 2-byte big-endian payload length, the payload,
                    // 2 checksum bytes and the B0 B3 tail. Example: idx 5 and length 0x0009 put
                    // the tail at 5 + 9 + 6 = 20 and 21.
                    int packlen = mylist[idx + 2] * 256 + mylist[idx + 3];
                    // A tail beyond the buffered data throws ArgumentOutOfRangeException, which
                    // the empty catch turns into false.
                    if (mylist[idx + packlen + 6] == 0xb0 && mylist[idx + packlen + 7] == 0xb3)
                    {
                        found = true;
                    }
                }
            }
            catch
            {
            }

            mylist.Clear();
            return found;
        }

        /// <summary>
        /// Buffers port data and decides between OSP and NMEA. OSP is tried first. On a match it
        /// records MessageProtocol and the baud rate and protocol to switch to in the globals.
        /// </summary>
        public bool DetectAndSetUartMessageProtocol(uint baudRate)
        {
            bool found = false;
            int t1 = Environment.TickCount;
            if (comPort == null || !comPort.IsOpen) return false;

            List<byte> mylist = new List<byte>();
            int minIndex = 1000;
            // Slower links get 2000 ms instead of 1000 ms, so that enough bytes arrive for a frame
            // to be seen.
            if (baudRate < 19200)
            {
                minIndex = 2000;
            }

            // Unlike the other detectors, this loop reads without sleeping between checks of
            // BytesToRead.
            while ((Environment.TickCount - t1) < minIndex)
            {
                if (comPort == null || !comPort.IsOpen) return false;

                int bytesToRead = comPort.BytesToRead;
                if (bytesToRead > 0)
                {
                    byte[] temp = new byte[bytesToRead];
                    int bytesRead = comPort.Read(temp, 0, bytesToRead);
                    mylist.AddRange(temp);
                }
            }

            int idx = mylist.IndexOf(0xa0);
            // Skips each 0xA0 that is not followed by 0xA2; for example, A0 00 … A0 A2 moves on to
            // the second 0xA0. The scan stops once idx reaches Count − 10.
            while (idx >= 0 && idx < mylist.Count - 10 && mylist[idx + 1] != 0xa2)
            {
                idx = mylist.IndexOf(0xa0, idx + 1);
            }

            // Rechecks the sync pair because the scan can stop at the Count − 10 limit or at −1.
            // The idx + 1 bound keeps the index read in range.
            if (idx >= 0 && idx + 1 < mylist.Count && mylist[idx + 1] == 0xa2)
            {
                try
                {
                    int packlen = mylist[idx + 2] * 256 + mylist[idx + 3];
                    // Same frame layout as waitforSSBMsg. A tail beyond the data throws, the catch
                    // swallows it, and detection falls through to the NMEA test.
                    if (mylist[idx + packlen + 6] == 0xb0 && mylist[idx + packlen + 7] == 0xb3)
                    {
                        found = true;

                        MessageProtocol = "OSP";
                        // The detected baud rate and protocol are left in the globals for whatever
                        // code performs the switch.
                        SolraRel.General.clsGlobal.ToSwitchBaudRate = baudRate.ToString();
                        SolraRel.General.clsGlobal.ToSwitchProtocol = "OSP";
                    }
                }
                catch
                {
                }
            }

            if (!found)
            {
                // Only the first '$' is tested, and a match needs the next byte to be ASCII 'G' or
                // 'P'.
                idx = mylist.IndexOf(0x24);
                if (idx >= 0 && idx + 1 < mylist.Count)
                {
                    if (mylist[idx + 1] == 0x47 || mylist[idx + 1] == 0x50)
                    {
                        MessageProtocol = "NMEA"; found = true;                        
                        SolraRel.General.clsGlobal.ToSwitchBaudRate = baudRate.ToString();
                        SolraRel.General.clsGlobal.ToSwitchProtocol = "NMEA";
                    }
                }
            }

            mylist.Clear();
            return found;
        }

        /// <summary>
        /// Same 3-second collection as waitforSSBMsg. It returns true if the first '$' is followed
        /// by 'G' or 'P', and it changes no protocol settings.
        /// </summary>
        public bool waitforNMEAMsg()
        {
            bool found = false;
            int t1 = Environment.TickCount;
            if (comPort == null || !comPort.IsOpen) return false;

            List<byte> mylist = new List<byte>();
            while ((Environment.TickCount - t1) < 3000)
            {
                System.Threading.Thread.Sleep(50);
                if (comPort == null || !comPort.IsOpen) return false;

                int bytesToRead = comPort.BytesToRead;
                if (bytesToRead > 0)
                {
                    byte[] temp = new byte[bytesToRead];
                    int bytesRead = comPort.Read(temp, 0, bytesToRead);
                    mylist.AddRange(temp);
                }
            }

            int idx = mylist.IndexOf(0x24);
            if (idx >= 0 && idx + 1 < mylist.Count)
            {
                if (mylist[idx + 1] == 0x47 || mylist[idx + 1] == 0x50)
                {
                    found = true;
                }
            }

            mylist.Clear();
            return found;
        }
        
        #endregion
        #region Aardvark
        
        /// <summary>
        /// Reads the OSP message for serial link detection from Aardvark link.
        /// </summary>
        public string waitforSSBMsg_Advk()
        {
            // Holds the hex text of the last complete frame; it stays empty until one is found.
            string sMsgStr = string.Empty;          // Received message string

            // The buffer, bytesCollected and the last two bytes are declared outside the read
            // loops, so a frame split across two reads is still assembled.
            byte[] buffer = new byte[MAX_BYTES_BUFFER];
            int bytesCollected = 0;
            byte secondLastByte = 0;
            byte lastByte = 0;

            bool bMsgParsingStatus = false;
            int iTickEntry = Environment.TickCount;
            // Number of frames to collect. At 1, the first complete frame ends the search and
            // sbBulk180B is never filled.
            int iLoopCnt = 1;
            int iRxOspCnt = 0;
            System.Text.StringBuilder sbBulk180B = new StringBuilder(10000);

            // The branch is chosen from the Aardvark settings: SPI work mode first, then I2C slave
            // monitor, then I2C master monitor. Any other setting returns an empty string without
            // reading.
            if (CMC.HostAppAardvark.AadvarkWorkMode == CommMgrClass.Aardvark.AadvarkCommMode.SPI_Mode)
            {
                // Poll SPI bus for the messages.
                while (!bMsgParsingStatus && (Environment.TickCount - iTickEntry) < 2000)
                {
                    // The 2000 ms window is checked before each 1000 ms sleep, so at most two
                    // reads happen: about 1 s and about 2 s after entry. A closed adapter returns
                    // an empty string at once.
                    System.Threading.Thread.Sleep(1000);
                    if (!CMC.HostAppAardvark.IsOpen()) return string.Empty;

                    // Make a SPI read 
                    UInt16 usReadBytes = (UInt16)CMC.HostAppAardvark.SPI_Length;
                    byte[] databfr = new byte[usReadBytes];
                    string sTemp = string.Empty;

                    // A negative return is an Aardvark status code that aa_status_string turns
                    // into text; a positive return is the number of bytes to parse.
                    int ReadCount = AardvarkI2CClassLibrary.AardvarkApi.aa_spi_write(CMC.HostAppAardvark.SPIHandle, usReadBytes, CMC.HostAppAardvark.SPI_Clock, usReadBytes, databfr);

                    if (ReadCount < 0)
                    {
                        sTemp = string.Format("Code: {0}",
                            AardvarkI2CClassLibrary.AardvarkApi.aa_status_string(ReadCount));
                        this.ErrorPrint(sTemp);
                    }
                    else if (0 < ReadCount)
                    {
                        // Parse the data from buffer.
                        Byte[] m_InBuffer = new Byte[ReadCount];

                        for (int i = 0; i < ReadCount; i++) m_InBuffer[i] = (Byte)(0xff & databfr[i]);

                        // Reset for each read. Once a header has been seen, a later A0 A2 in the
                        // same read is collected as ordinary data until a complete frame clears
                        // the flag.
                        bool bStartFromHeader = false;
                        for (int inbufferindex = 0; inbufferindex < m_InBuffer.Length; inbufferindex++)
                        {
                            // Restarts writing at 0 when within 10 bytes of MAX_BYTES_BUFFER, so
                            // the writes below stay inside the buffer.
                            if (bytesCollected >= (CommunicationManager.MAX_BYTES_BUFFER - 10))
                                bytesCollected = 0;

                            lastByte = (byte)(0xFF & m_InBuffer[inbufferindex]);

                            // The 0xA0 was already appended as ordinary data on the previous byte,
                            // so collection restarts at 0 and both sync bytes are written fresh.
                            if (secondLastByte == 0xa0 && lastByte == 0xa2 && !bStartFromHeader)
                            {
                                bStartFromHeader = true;

                                // initlaize byte collection params
                                bytesCollected = 0;

                                // Add the two sync. bytes
                                buffer[bytesCollected++] = secondLastByte;
                                buffer[bytesCollected++] = lastByte;
                                // The continue skips the shared update at the bottom of the loop,
                                // so the previous byte is set here.
                                secondLastByte = lastByte;
                                continue;
                            }
                            else if ((secondLastByte == 0xb0 && lastByte == 0xb3))
                            {
                                // build message from 180B with geodetic navigation packets

                                buffer[bytesCollected++] = lastByte;

                                if (buffer[0] == 0xa0 && buffer[1] == 0xa2)
                                {
                                    string strTimestamp = HelperFunctions.GetTimeStampInString();
                                    // Example: A0 A2 00 02 P1 P2 C1 C2 B0 B3 gives bytesCollected
                                    // 10 and a real length of 10 − 8 = 2, which matches the length
                                    // field.
                                    int messageLength = buffer[2] * 256 + buffer[3];
                                    int realMessageLength = bytesCollected - 8;       // header=4, checksum=2, tail=2

                                    // Equal lengths mean a complete frame. Fewer bytes mean the B0
                                    // B3 pair sits inside the payload, so continue keeps the bytes
                                    // and skips the reset below. More bytes are noise and are
                                    // logged.
                                    if (messageLength == realMessageLength)
                                    { // full message collected

                                        bStartFromHeader = false;

                                        // preapre OSP array
                                        Byte[] byArrOsp = new Byte[bytesCollected];
                                        System.Array.Copy(buffer, byArrOsp, bytesCollected);

                                        sMsgStr = this.ByteArrToHexString(byArrOsp);

                                        // Frames are gathered into the CRLF-separated bulk text
                                        // only when more than one frame is requested.
                                        if (iLoopCnt > 1)
                                        {
                                            sbBulk180B.Append(sMsgStr);
                                            sbBulk180B.Append("\r\n");                         // separate 180 messages with newline
                                        }

                                        ++iRxOspCnt;
                                        // Stops parsing, including the rest of this read, once the
                                        // requested number of frames has been counted.
                                        if (iLoopCnt == iRxOspCnt)
                                        {
                                            // break the massage receiving loop.
                                            bMsgParsingStatus = true;
                                            break;
                                        }
                                    }
                                    else if (realMessageLength < messageLength)
                                    {
                                        // message collection incomplete. Continue
                                        continue;
                                    }
                                    else
                                    { //noise - can't have more bytes collected that the message length specifies.
                                        // Logs the oversized frame as hex through LogToGP2 before
                                        // the buffer restarts.
                                        Byte[] tempbuff = new Byte[bytesCollected];

                                        System.Array.Copy(buffer, tempbuff, bytesCollected);

                                        CommonUtilsClassLibrary.CommonUtilsClass.LogToGP2(this.ByteArrToHexString(tempbuff), 0);

                                        tempbuff = null;
                                    }
                                }

                                // initlaize byte collection params
                                buffer.Initialize();
                                // Collection restarts after every B0 B3 except an incomplete
                                // frame, including when the buffer did not begin with A0 A2.
                                bytesCollected = 0;
                            }
                            else
                            {
                                // Ordinary bytes are appended, including a 0xA0 that may turn out
                                // to be the start of a header.
                                buffer[bytesCollected] = (byte)lastByte;
                                ++bytesCollected;
                            }

                            // Tracks the previous byte, because sync and tail detection look at
                            // byte pairs.
                            secondLastByte = lastByte;

                        }
                    }
                }
            }
            // read slave data
            else if (CMC.HostAppAardvark.I2CTalkMode == CommMgrClass.Aardvark.I2CCommMode.I2CSlaveMonitor)
            {
                // Same two-read timing as the SPI branch; each pass first waits for slave data.
                while (!bMsgParsingStatus && (Environment.TickCount - iTickEntry) < 2000)
                {
                    System.Threading.Thread.Sleep(1000);
                    if (!CMC.HostAppAardvark.IsOpen()) return string.Empty;

                    byte btRxStatus = 0;
                    int iReadCount;
                    byte[] baDataInBuffer = new byte[UInt16.MaxValue];
                    string sTemp = string.Empty;

                    // Waits up to 500 ms for adapter events; only a result of 1 leads to a slave
                    // read.
                    int iReturnVal = AardvarkI2CClassLibrary.AardvarkApi.aa_async_poll(CMC.HostAppAardvark.I2CHandle, 500);

                    if (iReturnVal == 1)
                    {
                        // Reads up to UInt16.MaxValue bytes into baDataInBuffer; btRxStatus
                        // receives the read status.
                        iReadCount = AardvarkI2CClassLibrary.AardvarkApi.aa_i2c_slave_read(
                                             CMC.HostAppAardvark.I2CHandle,
                                             ref btRxStatus,
                                             UInt16.MaxValue,
                                             baDataInBuffer);

                        if (iReadCount < 0)
                        {
                            sTemp = string.Format("Code: {0}, error(read data): {1}",
                                    iReturnVal, AardvarkI2CClassLibrary.AardvarkApi.aa_status_string(iReadCount));
                            this.ErrorPrint(sTemp);
                        }
                        else if (0 < iReadCount)
                        {
                            // Parse the data from buffer.
                            Byte[] m_InBuffer = new Byte[iReadCount];

                            for (int i = 0; i < iReadCount; i++) m_InBuffer[i] = (Byte)(0xff & baDataInBuffer[i]);


                            // Framing here is the same as in the SPI branch: sync restart, B0 B3
                            // tail and length check.
                            bool bStartFromHeader = false;
                            for (int iInbufferindex = 0; iInbufferindex < m_InBuffer.Length; iInbufferindex++)
                            {
                                if (bytesCollected >= (CommunicationManager.MAX_BYTES_BUFFER - 10))
                                    bytesCollected = 0;

                                lastByte = (byte)(0xFF & m_InBuffer[iInbufferindex]);

                                if (secondLastByte == 0xa0 && lastByte == 0xa2 && !bStartFromHeader)
                                {
                                    bStartFromHeader = true;

                                    // initlaize byte collection params
                                    bytesCollected = 0;

                                    // Add the two sync. bytes
                                    buffer[bytesCollected++] = secondLastByte;
                                    buffer[bytesCollected++] = lastByte;
                                    secondLastByte = lastByte;
                                    continue;
                                }
                                else if ((secondLastByte == 0xb0 && lastByte == 0xb3))
                                {
                                    // build message from 180B with geodetic navigation packets

                                    buffer[bytesCollected++] = lastByte;

                                    if (buffer[0] == 0xa0 && buffer[1] == 0xa2)
                                    {
                                        string strTimestamp = HelperFunctions.GetTimeStampInString();
                                        int messageLength = buffer[2] * 256 + buffer[3];
                                        int realMessageLength = bytesCollected - 8;       // header=4, checksum=2, tail=2

                                        // A length match is a complete frame, which is converted
                                        // to hex and counted toward iLoopCnt.
                                        if (messageLength == realMessageLength)
                                        { // full message collected

                                            bStartFromHeader = false;

                                            // preapre OSP array
                                            Byte[] byArrOsp = new Byte[bytesCollected];
                                            System.Array.Copy(buffer, byArrOsp, bytesCollected);

                                            sMsgStr = this.ByteArrToHexString(byArrOsp);

                                            if (iLoopCnt > 1)
                                            {
                                                sbBulk180B.Append(sMsgStr);
                                                sbBulk180B.Append("\r\n");                         // separate 180 messages with newline
                                            }

                                            ++iRxOspCnt;

                                            if (iLoopCnt == iRxOspCnt)
                                            {
                                                // break the massage receiving loop.
                                                bMsgParsingStatus = true;
                                                break;
                                            }
                                        }
                                        else if (realMessageLength < messageLength)
                                        {
                                            // message collection incomplete. Continue
                                            continue;
                                        }
                                        else
                                        { //noise - can't have more bytes collected that the message length specifies.
                                            // Logs the oversized frame as hex through LogToGP2
                                            // before the buffer restarts.
                                            Byte[] tempbuff = new Byte[bytesCollected];

                                            System.Array.Copy(buffer, tempbuff, bytesCollected);

                                            CommonUtilsClassLibrary.CommonUtilsClass.LogToGP2(this.ByteArrToHexString(tempbuff), 0);

                                            tempbuff = null;
                                        }
                                    }

                                    // initlaize byte collection params
                                    buffer.Initialize();
                                    bytesCollected = 0;
                                }
                                else
                                {
                                    buffer[bytesCollected] = (byte)lastByte;
                                    ++bytesCollected;
                                }

                                secondLastByte = lastByte;

                            } // for (inbufferindex = 0; inbufferindex < m_InBuffer.Length; inbufferindex++)
                        } // else if (0 < iReadCount)
                    }
                } // while (!bMsgParsingStatus && (Environment.TickCount - iTickEntry) < 2000)
            }

            // read master data
            else if (CMC.HostAppAardvark.I2CTalkMode == CommMgrClass.Aardvark.I2CCommMode.I2CMasterMonitor)
            {

                // Same two-read timing as the SPI branch, with this adapter reading as I2C master.
                while (!bMsgParsingStatus && (Environment.TickCount - iTickEntry) < 2000)
                {
                    System.Threading.Thread.Sleep(1000);
                    if (!CMC.HostAppAardvark.IsOpen()) return string.Empty;

                    byte[] baDataInBuffer = new byte[UInt16.MaxValue];
                    string sTemp = string.Empty;
                    UInt16 iNumBytesrd = 0;

                    //readbytes is 0x2000, make buffer here is just to be safe
                    AardvarkI2CClassLibrary.AardvarkApi.aa_i2c_read_ext(CMC.HostAppAardvark.I2CHandleMaster, (UInt16)CMC.HostAppAardvark.I2CMasterAddress, AardvarkI2CClassLibrary.AardvarkI2cFlags.NONE, 8192, baDataInBuffer, ref iNumBytesrd);
                    // A count of 0 leaves nothing to parse, and the loop goes on to its next pass.
                    int iReadCount = iNumBytesrd;

                    if (iReadCount < 0)
                    {
                        sTemp = string.Format("Code: {0}",
                            AardvarkI2CClassLibrary.AardvarkApi.aa_status_string(iReadCount));
                        this.ErrorPrint(sTemp);
                    }
                    if (0 < iReadCount)
                    {
                        // Parse the data from buffer.
                        Byte[] m_InBuffer = new Byte[iReadCount];

                        for (int i = 0; i < iReadCount; i++) m_InBuffer[i] = (Byte)(0xff & baDataInBuffer[i]);


                        // Framing here is the same as in the SPI branch: sync restart, B0 B3 tail
                        // and length check.
                        bool bStartFromHeader = false;
                        for (int iInbufferindex = 0; iInbufferindex < m_InBuffer.Length; iInbufferindex++)
                        {
                            if (bytesCollected >= (CommunicationManager.MAX_BYTES_BUFFER - 10))
                                bytesCollected = 0;

                            lastByte = (byte)(0xFF & m_InBuffer[iInbufferindex]);

                            if (secondLastByte == 0xa0 && lastByte == 0xa2 && !bStartFromHeader)
                            {
                                bStartFromHeader = true;

                                // initlaize byte collection params
                                bytesCollected = 0;

                                // Add the two sync. bytes
                                buffer[bytesCollected++] = secondLastByte;
                                buffer[bytesCollected++] = lastByte;
                                secondLastByte = lastByte;
                                continue;
                            }
                            else if ((secondLastByte == 0xb0 && lastByte == 0xb3))
                            {
                                // build message from 180B with geodetic navigation packets

                                buffer[bytesCollected++] = lastByte;

                                if (buffer[0] == 0xa0 && buffer[1] == 0xa2)
                                {
                                    string strTimestamp = HelperFunctions.GetTimeStampInString();
                                    // Example: a length field of 00 02 needs 2 + 8 = 10 collected
                                    // bytes to count as complete.
                                    int messageLength = buffer[2] * 256 + buffer[3];
                                    int realMessageLength = bytesCollected - 8;       // header=4, checksum=2, tail=2

                                    if (messageLength == realMessageLength)
                                    { // full message collected

                                        bStartFromHeader = false;

                                        // preapre OSP array
                                        Byte[] byArrOsp = new Byte[bytesCollected];
                                        System.Array.Copy(buffer, byArrOsp, bytesCollected);

                                        sMsgStr = this.ByteArrToHexString(byArrOsp);
                                        if (iLoopCnt > 1)
                                        {
                                            sbBulk180B.Append(sMsgStr);
                                            sbBulk180B.Append("\r\n");                         // separate 180 messages with newline
                                        }

                                        ++iRxOspCnt;

                                        byArrOsp = null;

                                        if (iLoopCnt == iRxOspCnt)
                                        {
                                            // break the massage receiving loop.
                                            bMsgParsingStatus = true;
                                            break;
                                        }
                                    }
                                    else if (realMessageLength < messageLength)
                                    {
                                        // message collection incomplete. Continue
                                        continue;
                                    }
                                    else
                                    { //noise - can't have more bytes collected that the message length specifies.
                                        // Logs the oversized frame as hex through LogToGP2 before
                                        // the buffer restarts.
                                        Byte[] tempbuff = new Byte[bytesCollected];

                                        System.Array.Copy(buffer, tempbuff, bytesCollected);

                                        CommonUtilsClassLibrary.CommonUtilsClass.LogToGP2(this.ByteArrToHexString(tempbuff), 0);

                                        tempbuff = null;
                                    }

                                }

                                // initlaize byte collection params
                                buffer.Initialize();
                                bytesCollected = 0;
                            }
                            else
                            {
                                buffer[bytesCollected] = (byte)lastByte;
                                ++bytesCollected;
                            }

                            secondLastByte = lastByte;

                        } // for (inbufferindex = 0; inbufferindex < m_InBuffer.Length; inbufferindex++)
                    } // else if (0 < iReadCount)
                } // while (!bMsgParsingStatus && (Environment.TickCount - iTickEntry) < 2000)
            }

            // An empty string means no complete frame arrived within the window; partial frames
            // are not returned.
            if (!bMsgParsingStatus)
            {
                return string.Empty;
            }

            // With one frame requested, that frame's hex from ByteArrToHexString is returned as
            // is.
            if (iLoopCnt == 1)
            {
                return sMsgStr;
            }

            // With several frames requested, the bulk text is upper-cased and the final CRLF, two
            // characters, is removed.
            string sbTmpMessage = sbBulk180B.ToString().ToUpper();
            string sbOspbulkmesg = sbTmpMessage.Substring(0, sbTmpMessage.Length - 2);    // get rid of terminating newline
           
            return sbOspbulkmesg;
        }

        
        #endregion
    }
}
