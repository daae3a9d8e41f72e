/*
 * Sends outgoing messages to whichever link the current input device mode selects, and turns
 * decoded receiver messages into the per-PRN and per-channel arrays that the signal, radar,
 * trajectory and statistics panels draw. WriteData empties ToSendMsgQueue, converts each string
 * with InputMessageToByteArray according to _txTransType, sends the bytes, logs them, and adds a
 * timestamped record to DisplayQueue and the message-sequence queue. WriteBinData sends raw bytes
 * without any of that bookkeeping. ErrorPrint, DebugPrint, ResponsePrint and WriteApp route status
 * text to the views, the log or DisplayQueue. On the receive side, getMsg2DataFromHash records fix
 * state and position, while getMsg4DataFromHash and CopySatellitesInTrackInformation clear and
 * refill the tracking arrays, add to a bounded signal-history queue under a lock, and invalidate
 * the panels so they repaint.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using static CommMgrClassLibrary.CommMgrClass;
using CommonUtilsClassLibrary;
using CommonClassLibrary;
using static CommonClassLibrary.CommonClass;

using SolraRel.Data;
using MessageHandling = SolraRel.MessageHandling;
using GeneralData = SolraRel.General.clsGlobal;
using FTD2XX_NET;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;

namespace SolraRel.Communication
{
    // The GLONASS slot helpers of SolraRel.Data, not the namespace Common.
    using Common = SolraRel.Data.Common;

    public partial class CommunicationManager : IDisposable
    {
        /// <summary>
        /// Empties the pending send queue in one call. Each non-empty string is converted to bytes,
        /// written to the active link, optionally logged in binary, and recorded for the port view
        /// and the message-sequence grid. Strings that fail conversion are dropped after
        /// InputMessageToByteArray reports the error. The whole queue is discarded only by the
        /// modes that return early below.
        /// </summary>
        public void WriteData()
        {
            // Because && binds tighter than ||, the method returns when the mode is I2C with
            // polling talk mode, or when the mode is Qmux. In those cases nothing is dequeued, so
            // queued messages stay in the queue.
            if (_InputDeviceMode == InputDeviceModes.I2CMode && (CMC.HostAppAardvark.I2CTalkMode == Aardvark.I2CCommMode.POLLING) 
                || _InputDeviceMode == InputDeviceModes.QmuxMode)
            {
                return;
            }

            string tmp;
            byte[] outBytes;
            string currentTime;
            string msgTextToDisplay;

            // When OK_TO_SEND is false the queue is left untouched, and its messages go out on a
            // later call once sending is allowed.
            if (OK_TO_SEND && ToSendMsgQueue.Count > 0)
            {
                // Count is checked again on every pass, so strings enqueued while this loop is
                // running are also sent before the method returns.
                while (ToSendMsgQueue.Count > 0)
                {
                    tmp = null;

                    // Only the Dequeue is done under _lockwrite, so the lock is held for a short
                    // time and is not held during the slow write and display work below.
                    lock (_lockwrite)
                    {
                        tmp = (string)ToSendMsgQueue.Dequeue();
                    }

                    // Empty and null entries are discarded without any output or display record.
                    if (tmp != null && tmp != string.Empty)
                    {
                        // A null result means the text could not be converted, for example a bad
                        // hex string; that entry is skipped and the loop continues with the next
                        // one.
                        outBytes = InputMessageToByteArray(tmp);
                        if (outBytes != null)
                        {
                            // The length test guarantees that indexes 4 and 5 exist before they
                            // are read. A message with these two byte values is held back for 500
                            // ms, which blocks the calling thread, before it is written.
                            if (outBytes.Length > 5 && outBytes[4] == 0xDA && outBytes[5] == 0x06)
                            {
                                System.Threading.Thread.Sleep(500);
                            }
                            // The bytes go to exactly one transport, picked by the current mode.
                            // In a mode not listed here nothing is sent, but the message is still
                            // logged and displayed.
                            if (_InputDeviceMode == InputDeviceModes.COMMode)
                            {
                                RS232WriteData(outBytes);
                            }
                            else if (_InputDeviceMode == InputDeviceModes.TCPClientMode)
                            {
                                ((SourceDevice)CMC.HostAppClient).WriteData(outBytes);
                                // The TCP modes also echo the outgoing bytes to the TCP/IP view as
                                // a download. The serial and I2C paths do not.
                                TCPIPViewWrite(outBytes, MessageSource.Download);
                            }
                            else if (_InputDeviceMode == InputDeviceModes.TCPServerMode)
                            {
                                ((SourceDevice)CMC.HostAppServer).WriteData(outBytes);
                                TCPIPViewWrite(outBytes, MessageSource.Download);
                            }
                            else if (_InputDeviceMode == (CommonClassLibrary.CommonClass.InputDeviceModes.I2CMode))
                            {
                                ((SourceDevice)CMC.HostAppAardvark).WriteData(outBytes);
                            }
                            // Binary logging happens in both the binary-only and the combined log
                            // modes, and it records the converted bytes rather than the original
                            // text.
                            if (Log.IsBin || Log.IsGpsandBin)
                            {
                                Log.Write(outBytes);
                            }

                            //Write to data buffer for PortView
                            currentTime = string.Format("{0:MM/dd/yyyy HH:mm:ss.fff}", DateTime.Now);
                            msgTextToDisplay = tmp;
                            // In Text mode the port view shows the string as typed, without the
                            // added CR LF. In every other mode it shows the hex of the bytes
                            // actually sent.
                            if (_txTransType != TransmissionType.Text)
                            {
                                msgTextToDisplay = CommonUtilsClass.ByteToHex(outBytes);
                            }
                            MessageQData queueData = new MessageQData();
                            queueData.MessageSource = MessageSource.Download;
                            // Minus one in the channel, message and sub-ID fields marks a record
                            // that belongs to no decoded protocol message.
                            queueData.MessageChanId = -1;
                            queueData.MessageId = -1;
                            queueData.MessageSubId = -1;
                            queueData.MessageType = MessageType.IO;
                            // The display line is the time, a tab, the numeric MessageSource value
                            // in parentheses, a tab, and the text. For example: "01/02/2024
                            // 10:00:00.123\t(n)\tA0A2...", where n is the enum value of Download.
                            queueData.MessageText = string.Format(GeneralData.MyCulture, "{0}\t({1})\t{2}", currentTime, (int)MessageSource.Download, msgTextToDisplay);
                            queueData.MessageTime = currentTime;

                            // Update Queue for displaying
                            lock (DisplayDataLock)
                            {
                                // The oldest record is dropped only when Count already exceeds
                                // MAX_MSG_BUFFER, so the queue settles at MAX_MSG_BUFFER + 1
                                // entries.
                                if (DisplayQueue.Count > MAX_MSG_BUFFER)
                                {
                                    DisplayQueue.Dequeue();
                                }
                                DisplayQueue.Enqueue(queueData);
                            }

                            //Update Queue for Message Sequence
                            if (_messageSequencesDataGridView != null && MessageSequencesQueue != null)
                            {
                                // The sequence queue is trimmed the same way, against its own
                                // MessageSequencesQueueSize limit. It is filled only while both
                                // the grid and the queue exist.
                                if (MessageSequencesQueue.Count > MessageSequencesQueueSize)
                                {
                                    MessageSequencesQueue.Dequeue();
                                }
                                MessageSequencesQueue.Enqueue(queueData);

                                // Invalidate only marks the grid for repainting; the grid reads
                                // the new record when it next paints.
                                _messageSequencesDataGridView.Invalidate();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends already-formed bytes straight to the active transport, skipping the send queue,
        /// text conversion, logging and display records. Qmux mode writes through the same Aardvark
        /// device as I2C. In a mode with no branch here the bytes are silently not sent.
        /// </summary>
        public void WriteBinData(byte[] outBytes)
        {
            if (_InputDeviceMode == InputDeviceModes.COMMode)
            {
                RS232WriteData(outBytes);
            }
            else if (_InputDeviceMode == InputDeviceModes.TCPClientMode)
            {
                ((SourceDevice)CMC.HostAppClient).WriteData(outBytes);
            }
            else if (_InputDeviceMode == InputDeviceModes.TCPServerMode)
            {
                ((SourceDevice)CMC.HostAppServer).WriteData(outBytes);
            }
            else if (_InputDeviceMode == InputDeviceModes.I2CMode)
            {
                ((SourceDevice)CMC.HostAppAardvark).WriteData(outBytes);
            }
            else if (_InputDeviceMode == InputDeviceModes.QmuxMode)
            {
                ((SourceDevice)CMC.HostAppAardvark).WriteData(outBytes);
            }
            else if (_InputDeviceMode == InputDeviceModes.QxdmAutoMode)
            {
                // QXDM auto mode hands the packet to the QXDM window together with the value 200u,
                // instead of going through a SourceDevice.
                QXDMAutoWnd.SendDmIcdPacketEx(outBytes, 200u);
            }
        }

        /// <summary>
        /// Shows an error line, stamped with the time and the AppError source number, in the error
        /// view when one is attached, and always writes it to the log. Null or empty text is
        /// ignored.
        /// </summary>
        public void ErrorPrint(string errorStr)
        {
            // Every exception from formatting, the view or the log is swallowed. This keeps
            // callers that report errors from inside their own catch blocks, such as
            // InputMessageToByteArray, from failing again.
            try
            {
                if (!string.IsNullOrEmpty(errorStr))
                {
                    StringBuilder strShowData = new StringBuilder();
                    // Uses the same "time tab (source) tab text" layout as the port view, so error
                    // lines line up with I/O lines in the log.
                    strShowData.AppendFormat("{0:MM/dd/yyyy HH:mm:ss.fff}\t({1})\t{2}", DateTime.Now, (int)MessageSource.AppError, errorStr);
                    if (ErrorViewRTBDisplay != null)
                    {
                        ErrorViewRTBDisplay.DisplayData(MessageType.Error, strShowData.ToString());
                    }
                    Log.WriteLine(strShowData.ToString());
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Passes the text to the debug view as given, with no timestamp and no log entry. It does
        /// nothing when no debug view is attached or the text is empty.
        /// </summary>
        public void DebugPrint(MessageType type, string inputData)
        {
            if (!string.IsNullOrEmpty(inputData))
            {
                if (DebugViewRTBDisplay != null)
                {
                    DebugViewRTBDisplay.DisplayData(type, inputData);
                }
            }
        }
        /// <summary>
        /// Formats like ErrorPrint, including the AppError source number, but shows the line in the
        /// response view as a Response. Unlike ErrorPrint it has no try/catch, so failures in the
        /// view or log reach the caller.
        /// </summary>
        public void ResponsePrint(string errorStr)
        {
            if (!string.IsNullOrEmpty(errorStr))
            {
                StringBuilder strShowData = new StringBuilder();
                strShowData.AppendFormat("{0:MM/dd/yyyy HH:mm:ss.fff}\t({1})\t{2}", DateTime.Now, (int)MessageSource.AppError, errorStr);
                if (ResponseViewRTBDisplay != null)
                {
                    ResponseViewRTBDisplay.DisplayData(MessageType.Response, strShowData.ToString());
                }
                Log.WriteLine(strShowData.ToString());
            }
        }

        /// <summary>
        /// Converts one queued string to bytes according to _txTransType. Returns null for null or
        /// empty input, and also for Hex or GP2 input that HexToByte rejects with a
        /// FormatException.
        /// </summary>
        public byte[] InputMessageToByteArray(string msg)
        {
            if (string.IsNullOrEmpty(msg))
            {
                return null;
            }
            string strText, s;
            byte[] BRet;
            switch (_txTransType)
            {
                case TransmissionType.Text:
                    // Text mode adds CR LF before conversion, so typing "HELLO" sends the bytes
                    // for "HELLO\r\n".
                    strText = msg + "\r\n";
                    return CommonUtilsClass.StrToByteArray(strText);
                case TransmissionType.Hex:
                    try
                    {
                        // Spaces are stripped first, so "A0 A2 00 02" is passed to HexToByte as
                        // "A0A20002". Other whitespace is not removed.
                        s = msg.Replace(" ", "");
                        BRet = CommonUtilsClass.HexToByte(s);
                    }
                    catch (FormatException fe)
                    {
                        // The parse error is shown through ErrorPrint and null is returned, so
                        // WriteData skips this entry instead of sending partial data.
                        ErrorPrint(fe.Message);
                        BRet = null;
                    }
                    break;
                case TransmissionType.GP2:
                    try
                    {
                        s = msg.Replace(" ", "");
                        BRet = CommonUtilsClass.HexToByte(s);
                    }
                    catch (FormatException fe)
                    {
                        ErrorPrint(fe.Message);
                        BRet = null;
                    }
                    break;
                default:
                    // Any other transmission type sends the string unchanged, without the CR LF
                    // that Text mode adds.
                    return CommonUtilsClass.StrToByteArray(msg);
            }
            return BRet;
        }

        /// <summary>
        /// Returns true only after Write completes. It returns false when the port is closed, the
        /// buffer is null, or Write throws. WriteData and WriteBinData do not check the result.
        /// </summary>
        private bool RS232WriteData(byte[] msg)
        {
            bool sent = false;

            // IsOpen is read before the null check, so comPort itself must already exist when this
            // is called.
            if (comPort.IsOpen && msg != null)
            {

                try
                {
                    comPort.Write(msg, 0, msg.Length);
                    sent = true;
                }
                catch
                {
                    sent = false;
                }
            }
            return sent;
        }

        /// <summary>
        /// Adds an application message to the port-view queue with the AppError source. It does not
        /// go to the log, the error view or the message-sequence grid. The time is formatted with
        /// GeneralData.MyCulture.
        /// </summary>
        public void WriteApp(string msg)
        {
            DateTime dt = DateTime.Now;
            string currentTime = string.Format(GeneralData.MyCulture, "{0:MM/dd/yyyy HH:mm:ss.fff}", DateTime.Now);
            string msgText = string.Format(GeneralData.MyCulture, "{0}\t({1})\t{2}", currentTime, (int)MessageSource.AppError, msg);

            MessageQData queueData = new MessageQData();
            queueData.MessageSource = MessageSource.AppError;
            queueData.MessageChanId = -1;
            queueData.MessageId = -1;
            queueData.MessageSubId = -1;
            queueData.MessageType = MessageType.IO;
            queueData.MessageText = msgText;
            queueData.MessageTime = currentTime;
            // Update Queue for displaying
            lock (DisplayDataLock)
            {
                // Uses the same trimming rule as WriteData, so application lines and download
                // lines share one bounded display history.
                if (DisplayQueue.Count > MAX_MSG_BUFFER)
                {
                    DisplayQueue.Dequeue();
                }
                DisplayQueue.Enqueue(queueData);
            }
        }

        /// <summary>
        /// Turns one CSV protocol line into a field hashtable keyed by field name, updates the
        /// satellite GUI state from it, then expires any stale Msg30 ephemeris flags. The same
        /// hashtable is returned so the caller can use the decoded fields.
        /// </summary>
        public Hashtable getSatellitesDataForGUIFromCSV(int mid, int sid, string protocol, string csvString)
        {
            Hashtable hm_SatelliteData = GeneralData.g_Protocols.ConvertCSVToHash(mid, sid, protocol, csvString);
            getSatellitesDataFromHashtable(hm_SatelliteData, csvString);
            // The timeout check runs after every decoded line, so ephemeris flags age out even
            // when no tracking message arrives.
            dataGui.ResetMsg30EphFlagsIfTimeout();
            return hm_SatelliteData;
        }

        /// <summary>
        /// Decodes in the same way as the satellite path, but updates no GUI state and does not
        /// touch the ephemeris flags.
        /// </summary>
        internal Hashtable getMPMStatsDataForGUIFromCSV(int mid, int sid, string protocol, string csvString)
        {
            Hashtable hm_SatelliteData = GeneralData.g_Protocols.ConvertCSVToHash(mid, sid, protocol, csvString);
            return hm_SatelliteData;
        }

        /// <summary>
        /// Applies a navigation-solution hashtable to the shared GUI state. It marks the message as
        /// an epoch, rebuilds the used-in-solution flag per PRN, sets the position mode and
        /// navigation state, and stores the ECEF position when the fix is valid.
        /// </summary>
        private void getMsg2DataFromHash(Hashtable msgH)
        {
            _isEpochMessage = true;

            string s;
            // Every solution flag is cleared first, so a PRN that is missing from this message is
            // no longer shown as used.
            for (int i = 0; i < DataForGUI.MAX_PRN; i++)
            {
                dataGui.PRN_Arr_PRNforSolution[i] = 0;
            }

            for (int sv = 1; sv <= DataForGUI.SV_COUNT_MSG_2; sv++)
            {
                s = "PRN CH" + sv.ToString();
                if (msgH.ContainsKey(s))
                {
                    byte iPRN = Convert.ToByte(((MessageHandling.OutputMsg)msgH[s]).decodeValue);
                    // Only PRNs from 1 to MAX_PRN - 1 are flagged. Zero marks an empty channel and
                    // is ignored. Convert.ToByte throws for values above 255 or for non-numeric
                    // text.
                    if ((iPRN > 0) && (iPRN < DataForGUI.MAX_PRN))
                        dataGui.PRN_Arr_PRNforSolution[iPRN] = 1;
                }
            }

            // Missing fields stay empty strings. In particular, an empty week or TOW is what
            // SetGPSTime receives if those keys are absent.
            string GPS_TOW = string.Empty;
            string GPS_Week = string.Empty;
            string SVsInFix = string.Empty;
            string Mode1 = string.Empty;

            if (msgH.ContainsKey("GPS TOW"))
                GPS_TOW = ((MessageHandling.OutputMsg)msgH["GPS TOW"]).decodeValue;

            if (msgH.ContainsKey("GPS Week"))
                GPS_Week = ((MessageHandling.OutputMsg)msgH["GPS Week"]).decodeValue;

            if (msgH.ContainsKey("SVs in Fix"))
                SVsInFix = ((MessageHandling.OutputMsg)msgH["SVs in Fix"]).decodeValue;

            if (msgH.ContainsKey("Mode 1"))
            {
                Mode1 = ((MessageHandling.OutputMsg)msgH["Mode 1"]).decodeValue;
                // Example: a Mode 1 value of 44 (binary 101100) masked with 0x07 gives 4. Only the
                // low three bits decide fix validity below.
                dataGui._PMODE = (byte)(Convert.ToByte(Mode1) & 0x07); // Extract only bits 1,2 and 3 from the mode byte
                dataGui_ALL._PMODE = dataGui._PMODE;

                if (isValidFix(dataGui._PMODE))
                {
                    m_NavData.IsNav = true;
                    string s1 = string.Empty;

                    // _monitorNav is set to true whenever the fix is invalid, so GPS time is
                    // pushed to RxCtrl once on the first valid fix after a loss, not on every
                    // epoch.
                    if (_monitorNav)
                    {
                        RxCtrl.SetGPSTime(GPS_Week, GPS_TOW);
                        _monitorNav = false;
                    }

                    if (msgH.ContainsKey("X Pos"))
                    {
                        s1 = ((MessageHandling.OutputMsg)msgH["X Pos"]).decodeValue;
                        // double.Parse uses the current culture, so the decoded position text must
                        // match it. Each axis is updated independently when its key is present.
                        NavSolutionParams.ECEFX = double.Parse(s1);
                    }

                    if (msgH.ContainsKey("Y Pos"))
                    {
                        s1 = ((MessageHandling.OutputMsg)msgH["Y Pos"]).decodeValue;
                        NavSolutionParams.ECEFY = double.Parse(s1);
                    }

                    if (msgH.ContainsKey("Z Pos"))
                    {
                        s1 = ((MessageHandling.OutputMsg)msgH["Z Pos"]).decodeValue;
                        NavSolutionParams.ECEFZ = double.Parse(s1);
                    }
                }
                else
                {
                    // On an invalid fix the previous ECEF values in NavSolutionParams are left as
                    // they were; only the navigation flag and the time re-sync request change.
                    m_NavData.IsNav = false;
                    _monitorNav = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the all-constellation tracking arrays from SatellitesInTrack, indexed both by
        /// PRN and by position in the list. It feeds the Msg67 plot buffers, builds the C/N0
        /// summary string and average, stores a signal-history snapshot, and invalidates the
        /// attached panels. isNMEA allows the test-data step to run even when there is no plot
        /// buffer.
        /// </summary>
        private void CopySatellitesInTrackInformation(bool isNMEA)
        {
            SatellitesInTrackData data = SatellitesInTrack;
            // A null satellite list stops processing before any array is cleared.
            if (data.Satellites == null) { throw new ArgumentException("data.Satellites == null"); }
            bool isTest = false;
            float averageCNO = 0.0f;
            int averageCNODiv = 0;
            m_NavData.NumGPSSVsInTrack_Msg67 = 0;
            m_NavData.IsTrack = false;

            for (int i = 0; i < DataForGUI.MAX_PRN; ++i)
            {
                dataGui_ALL.PRN_Arr_CNO[i] = 0.0f;
                dataGui_ALL.PRN_Arr_Azimuth[i] = 0.0f;
                dataGui_ALL.PRN_Arr_Elev[i] = 0.0f;
                dataGui_ALL.PRN_Arr_ID[i] = 0;
                dataGui_ALL.PRN_Arr_Info[i] = 0;
                dataGui_ALL.PRN_Arr_State[i] = 0;
                dataGui_ALL.PRN_Arr_Status[i] = 0;
            }

            // Every channel slot up to MAX_CHAN_MSG67 is zeroed, so channels beyond the current
            // list length read as empty.
            for (int i = 0; i < GeneralData.MAX_CHAN_MSG67; ++i)
            {
                dataGui_ALL.SignalDataForGUI_All.CHAN_Arr_CNO_All[i] = 0.0f;
                dataGui_ALL.SignalDataForGUI_All.CHAN_Arr_Azimuth_All[i] = 0.0f;
                dataGui_ALL.SignalDataForGUI_All.CHAN_Arr_Elev_All[i] = 0.0f;
                dataGui_ALL.SignalDataForGUI_All.CHAN_Arr_ID_All[i] = 0;
                dataGui_ALL.SignalDataForGUI_All.CHAN_SV_Info[i] = 0;
                dataGui_ALL.SignalDataForGUI_All.CHAN_Arr_Status_All[i] = 0;
            }

            DataForPlotting dataPlot = null;
            // A TOW of -9999 leaves dataPlot null, and the plot buffers are then skipped for this
            // update.
            if (data.TOW != -9999)
            {
                dataPlot = dataPlot_Msg67;
            }
            if (dataPlot != null)
            {
                dataPlot.InsertTOW(data.TOW);
            }

            //-----------------------------------------------
            // decoding payload and Display (MID 67)
            //-----------------------------------------------
            StringBuilder sb = new StringBuilder();
            // The first pass collects the GLONASS PRNs already known in this message. Unresolved
            // GLONASS entries can then avoid taking a PRN that another satellite already has.
            SortedSet<byte> presentGlonass = new SortedSet<byte>();
            for (int i = 0; i < data.Satellites.Count; ++i)
            {
                SatelliteData satelliteData = data.Satellites[i];
                if (satelliteData.Type == SatelliteType.Glonass && satelliteData.Prn != 0) { presentGlonass.Add(satelliteData.Prn); }
            }
            for (int i = 0; i < data.Satellites.Count; ++i)
            {
                SatelliteData satelliteData = data.Satellites[i];
                byte prn = satelliteData.Prn;
                // A GLONASS entry with PRN 0 is mapped from its frequency channel to a slot pair.
                // It takes the first slot's PRN unless that PRN is already present, in which case
                // it takes the second. For example, two unresolved satellites on the same
                // frequency channel get the first and then the second slot. Adding the result to
                // the set is what lets the second one see the first.
                if (satelliteData.Type == SatelliteType.Glonass && satelliteData.Prn == 0)
                {
                    Common.GlonassSlotPair glonassSlots = Common.GetGlonassSlotFromFreqOffset(satelliteData.FrequencyChannel);
                    prn = GeneralData.GlonassSlotToPrn(glonassSlots.First);
                    if (presentGlonass.Contains(prn))
                    {
                        prn = GeneralData.GlonassSlotToPrn(glonassSlots.Second);
                    }
                    presentGlonass.Add(prn);
                }

                // Entries past the channel limit, or with a PRN outside the arrays, are skipped
                // completely. They add nothing to the C/N0 string or the average, so the string
                // can have fewer values than the list has satellites.
                if (i >= GeneralData.MAX_CHAN_MSG67 || prn >= DataForGUI.MAX_PRN)
                {
                    continue;
                }

                dataGui_ALL.PRN_Arr_ID[prn] = prn;
                dataGui_ALL.SignalDataForGUI_All.CHAN_Arr_ID_All[i] = prn;
                dataGui_ALL.PRN_Arr_Info[prn] = satelliteData.SVInfo;
                dataGui_ALL.SignalDataForGUI_All.CHAN_SV_Info[i] = dataGui_ALL.PRN_Arr_Info[prn];
                dataGui_ALL.PRN_Arr_Status[prn] = satelliteData.Status;
                // State holds the low 8 bits of Status; the full Status is kept separately in both
                // the PRN and channel arrays.
                dataGui_ALL.PRN_Arr_State[prn] = (ushort)(dataGui_ALL.PRN_Arr_Status[prn] & 0xFFu);
                dataGui_ALL.SignalDataForGUI_All.CHAN_Arr_Status_All[i] = (uint)dataGui_ALL.PRN_Arr_Status[prn];

                dataGui_ALL.PRN_Arr_CNO[prn] = (float)satelliteData.AverageCNo;
                dataGui_ALL.SignalDataForGUI_All.CHAN_Arr_CNO_All[i] = dataGui_ALL.PRN_Arr_CNO[prn];

                int svInPlot = -1;
                if (dataPlot != null)
                {
                    // Only satellites with C/N0 above 1.0 are added to the plot. Their tracker
                    // slot from getIdx is then used to store elevation and azimuth as one point.
                    if (dataGui_ALL.PRN_Arr_CNO[prn] > 1.0f)
                    {
                        svInPlot = dataPlot.SVTrkr.getIdx(prn);
                        dataPlot.InsertCNo(prn, dataGui_ALL.PRN_Arr_CNO[prn]);
                    }
                }

                dataGui_ALL.PRN_Arr_Elev[prn] = (float)satelliteData.Elevation;
                dataGui_ALL.SignalDataForGUI_All.CHAN_Arr_Elev_All[i] = dataGui_ALL.PRN_Arr_Elev[prn];
                if (dataPlot != null)
                {
                    if (dataGui_ALL.PRN_Arr_CNO[prn] > 1.0f)
                    {
                        // Elevation is written at the current index, but the index is advanced
                        // only after azimuth is written below, so both values of one sample share
                        // a slot.
                        if (svInPlot >= 0 && svInPlot < TrackSVRec.MAX_SVT)
                        {
                            if (dataPlot.idx_P[svInPlot] < 2000)
                            {
                                dataPlot.elevation[svInPlot, dataPlot.idx_P[svInPlot]] = dataGui_ALL.PRN_Arr_Elev[prn];
                            }
                        }
                    }
                }

                dataGui_ALL.PRN_Arr_Azimuth[prn] = (float)satelliteData.Azimuth;
                dataGui_ALL.SignalDataForGUI_All.CHAN_Arr_Azimuth_All[i] = dataGui_ALL.PRN_Arr_Azimuth[prn];
                if (dataPlot != null)
                {
                    if (dataGui_ALL.PRN_Arr_CNO[prn] > 1.0f)
                    {
                        if (svInPlot >= 0 && svInPlot < TrackSVRec.MAX_SVT)
                        {
                            if (dataPlot.idx_P[svInPlot] < 2000)
                            {
                                dataPlot.azimuth[svInPlot, dataPlot.idx_P[svInPlot]] = dataGui_ALL.PRN_Arr_Azimuth[prn];
                                isTest = true;
                                dataPlot.idx_P[svInPlot]++;
                                // Each satellite's plot history is a ring of 2000 points; after
                                // the last slot the index wraps to 0 and older points are
                                // overwritten.
                                if (dataPlot.idx_P[svInPlot] >= 2000)
                                {
                                    dataPlot.idx_P[svInPlot] = 0;
                                }
                            }
                        }
                    }
                }

                if (dataPlot != null || isNMEA)
                {
                    //save test data, point at idx_P[svInPlot]-1
                    if (dataGui_ALL.PRN_Arr_CNO[prn] > 1.0f)
                    {
                        if (isTest == true)
                        {
                            if ((svInPlot >= 0) && (svInPlot < TrackSVRec.MAX_SVT))
                            {
                                int idx_test = dataPlot.idx_P[svInPlot];
                                // If the two newest stored points differ by less than 0.001 in
                                // both elevation and azimuth, the index steps back by one. The
                                // next sample then overwrites the repeat. For example, idx 5 with
                                // equal points at 3 and 4 becomes 4. Right after a wrap idx is
                                // below 2, so no check is made.
                                if ((idx_test >= 2) &&
                                    (Math.Abs(dataPlot.elevation[svInPlot, idx_test - 1] - dataPlot.elevation[svInPlot, idx_test - 2]) < 0.001) &&
                                    (Math.Abs(dataPlot.azimuth[svInPlot, idx_test - 1] -
                                    dataPlot_Msg67.azimuth[svInPlot, idx_test - 2]) < 0.001))
                                {
                                    dataPlot.idx_P[svInPlot]--;
                                }
                                isTest = false;
                            }
                        }
                    }
                    if (dataPlot_Msg67 != null)
                    {
                        dataPlot_Msg67.UpdateAvgCNoTable(dataGui_ALL.PRN_Arr_Elev[prn],
                                                         dataGui_ALL.PRN_Arr_Azimuth[prn],
                                                         dataGui_ALL.PRN_Arr_CNO[prn]);
                    }
                }

                // Only satellites above 1.0 dB-Hz count toward tracking and the average. Weaker
                // entries still appear in the string as their own value.
                if (Math.Abs(dataGui_ALL.PRN_Arr_CNO[prn]) > 1.0f)
                {
                    m_NavData.IsTrack = true;
                    averageCNO += dataGui_ALL.PRN_Arr_CNO[prn];
                    averageCNODiv++;
                }

                sb.AppendFormat("{0:F2}", (dataGui_ALL.PRN_Arr_CNO[prn]));
                sb.Append(",");
            }

            // With no satellite counted the divisor becomes 1, so the average is 0.00 instead of
            // NaN. Example: values 40, 0.5 and 30 give "40.00,0.50,30.00,35.00", because 0.5 is
            // excluded from the mean.
            if (averageCNODiv <= 0)
            {
                averageCNODiv = 1;
            }
            sb.AppendFormat("{0:F2}", (averageCNO / averageCNODiv));
            // The string lists per-satellite values in list order and ends with the average. Its
            // decimal format follows the current culture, since AppendFormat is given none.
            m_NavData.CNoValueStringMsg67 = sb.ToString();
            m_NavData.AvgCNoValueMsg67 = (double)averageCNO / averageCNODiv;

            //decoding payload and Display (MID 67) End.............................
            //-----------------------------------------
            SignalHistoryAll sHist;

            // lock data to save away signal data for history
            lock (LockSignalDataUpdate_ALL)
            {
                // The snapshot holds the channel C/N0 values truncated to integers, and is built
                // under the same lock that readers of SignalDataQ_ALL use.
                sHist = new SignalHistoryAll(GeneralData.MAX_CHAN_DISPLAY_ALL);
                //store signal data for history
                for (int chan = 0; chan < GeneralData.MAX_CHAN_DISPLAY_ALL; chan++)
                {
                    sHist.CHAN_MEAS_CNO[chan] = (int)dataGui_ALL.SignalDataForGUI_All.CHAN_Arr_CNO_All[chan];
                }
                // The oldest snapshot is removed once the queue reaches MAX_SIG_BUFFER, so the
                // count never exceeds that limit.
                if (SignalDataQ_ALL.Count >= MAX_SIG_BUFFER)
                {
                    SignalDataQ_ALL.Dequeue();
                }
                SignalDataQ_ALL.Enqueue(sHist);
            }

            // Invalidate the Screen to Paint the New data
            if (DisplayPanelSignal != null)
            {
                DisplayPanelSignal.Invalidate();
            }

            if (DisplayPanelCombinedSignal != null)
            {
                DisplayPanelCombinedSignal.Invalidate();
            }

            if (DisplayPanelFieldTestSignal != null)
            {
                DisplayPanelFieldTestSignal.Invalidate();
            }

            if (DisplayPanelLODGUI != null)
            {
                DisplayPanelLODGUI.Invalidate();
            }

            if (DisplayPanelSVs != null)
            {
                DisplayPanelSVs.Invalidate();
            }

            if (DisplayPanelCombinedRadar != null)
            {
                DisplayPanelCombinedRadar.Invalidate();
            }

            if (DisplayPanelSVTraj != null)
            {
                DisplayPanelSVTraj.Invalidate();
            }

            if (DisplayPanelSatelliteStats != null)
            {
                // msgid4Update is raised together with the repaint, so the statistics panel knows
                // new tracking data arrived. It is raised only when that panel exists.
                msgid4Update = true;
                DisplayPanelSatelliteStats.Invalidate();
            }

            if (DisplayPanelMEMS != null)
            {
                DisplayPanelMEMS.Invalidate();
            }

            if (DisplayPanelCompass != null)
            {
                DisplayPanelCompass.Invalidate();
                // Pitch and roll panels are repainted under the compass check, so they must exist
                // whenever the compass panel does.
                DisplayPanelPitch.Invalidate();
                DisplayPanelRoll.Invalidate();
            }

            // Ephemeris flags are aged out on every tracking update, as they are for CSV-decoded
            // messages.
            dataGui.ResetMsg30EphFlagsIfTimeout();
        }

        /// <summary>
        /// Pushes the week and TOW stored by the last Msg4 decode to RxCtrl. Any exception, for
        /// example before a Msg4 has set them, is ignored.
        /// </summary>
        public void SetTrackGPSTime()
        {
            try
            {
                RxCtrl.SetGPSTimeMsg4(m_NavData.Msg4Week, m_NavData.Msg4TOW);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the GPS tracking arrays from a Msg4 hashtable. Each channel's keys share the
        /// suffix "SVIDn", as in "State SVID3", "C/NO1 SVID3" to "C/NO10 SVID3", "Elev SVID3" and
        /// "Azimuth SVID3". The method also fills plot buffers, the C/N0 summary, and a
        /// signal-history snapshot, then repaints the panels.
        /// </summary>
        private void getMsg4DataFromHash(Hashtable msgH)
        {
            bool isTest = false;
            m_NavData.NumGPSSVsInTrack_Msg41 = 0;
            m_NavData.IsTrack = false;

            for (int i = 0; i < DataForGUI.MAX_PRN; i++)
            {
                dataGui.PRN_Arr_CNO[i] = 0;
                dataGui.PRN_Arr_Azimuth[i] = 0;
                dataGui.PRN_Arr_Elev[i] = 0;
                dataGui.PRN_Arr_State[i] = 0;
                dataGui.PRN_Arr_ID[i] = 0;
            }

            for (int i = 0; i < GeneralData.MAX_CHAN_DISPLAY; i++)
            {
                dataGui.SignalDataForGUI.CHAN_Arr_CNO[i] = 0;
                dataGui.SignalDataForGUI.CHAN_Arr_Azimuth[i] = 0;
                dataGui.SignalDataForGUI.CHAN_Arr_Elev[i] = 0;
                dataGui.SignalDataForGUI.CHAN_Arr_State[i] = 0;
                dataGui.SignalDataForGUI.CHAN_Arr_ID[i] = 0;

                // Each channel keeps ten C/N0 samples, and all of them are cleared so channels
                // missing from this message show nothing.
                for (int j = 0; j < 10; j++)
                {
                    dataGui.SignalDataForGUI.CHAN_MEAS_CNO[i][j] = 0;
                }
            }

            string s;

            if (msgH.ContainsKey("GPS TOW"))
            {
                double tow = Convert.ToDouble(((MessageHandling.OutputMsg)msgH["GPS TOW"]).decodeValue);
                // The decoded TOW is divided by 100 before storing or plotting. For example,
                // 12345600 becomes 123456.0.
                m_NavData.Msg4TOW = tow / 100d;
                if (dataPlot != null)
                {
                    dataPlot.InsertTOW(tow / 100d);
                }
            }

            // 0xffff stays local; Msg4Week keeps its previous value when the message has no week
            // field.
            ushort week = 0xffff;
            if (msgH.ContainsKey("GPS Week"))
            {
                week = Convert.ToUInt16(((MessageHandling.OutputMsg)msgH["GPS Week"]).decodeValue);
                m_NavData.Msg4Week = week;
            }

            StringBuilder m_CNoValue = new StringBuilder();
            float averageCNO = 0;
            int averageCNODiv = 0;

            // Every channel up to MAX_CHAN_MSG4 adds exactly one value to the C/N0 string, "0,"
            // when the channel is missing or has an invalid PRN. This keeps string positions
            // aligned with channel numbers.
            for (int sv = 0; sv < GeneralData.MAX_CHAN_MSG4; sv++)
            {
                s = "SVID" + (sv + 1).ToString();

                string stateid = "State " + s;
                string s1;
                string s2 = "Elev " + s;
                string s3 = "Azimuth " + s;

                if (msgH.ContainsKey(s))
                {
                    byte newPRN = Convert.ToByte(((MessageHandling.OutputMsg)msgH[s]).decodeValue);

                    // PRN 0 and values of MAX_PRN or more are treated as empty channels.
                    if (newPRN > 0 && newPRN < DataForGUI.MAX_PRN)
                    {
                        dataGui.PRN_Arr_ID[newPRN] = newPRN;
                        dataGui.SignalDataForGUI.CHAN_Arr_ID[sv] = newPRN;

                        if (msgH.ContainsKey(stateid))
                        {
                            dataGui.PRN_Arr_State[newPRN] = Convert.ToUInt16(((MessageHandling.OutputMsg)msgH[stateid]).decodeValue);
                            dataGui.SignalDataForGUI.CHAN_Arr_State[sv] = dataGui.PRN_Arr_State[newPRN];
                        }

                        double cno = 0;
                        double cnodiv = 0;
                        // The PRN C/N0 is the mean of the non-zero samples among the ten. For
                        // example, 40, 42 and eight zeros give 82 / 2 = 41. All zeros give 0,
                        // because the divisor is forced to 1.
                        for (int i = 1; i < 11; i++)
                        {
                            s1 = "C/NO" + i.ToString() + " " + s;
                            if (msgH.ContainsKey(s1))
                            {
                                double t1 = Convert.ToDouble(((MessageHandling.OutputMsg)msgH[s1]).decodeValue);
                                cno += t1;

                                if (t1 != 0)
                                    cnodiv++;

                                dataGui.SignalDataForGUI.CHAN_MEAS_CNO[sv][i - 1] = (int)t1;
                            }
                        }
                        if (cnodiv == 0)
                        {
                            cnodiv = 1;
                        }
                        dataGui.PRN_Arr_CNO[newPRN] = (float)(cno / cnodiv);

                        if (dataGui.PRN_Arr_CNO[newPRN] > 1.0f)
                        {
                            m_NavData.IsTrack = true;
                        }

                        dataGui.SignalDataForGUI.CHAN_Arr_CNO[sv] = dataGui.PRN_Arr_CNO[newPRN];

                        int svInPlot = -1;
                        if (dataPlot != null)
                        {
                            // The plot threshold tests the summed samples (cno), not the mean. A
                            // satellite whose samples add up to more than 10 is plotted even if
                            // its average is low.
                            if (cno > 10)
                            {
                                svInPlot = dataPlot.SVTrkr.getIdx(newPRN);
                                dataPlot.InsertCNo(newPRN, dataGui.PRN_Arr_CNO[newPRN]);
                            }
                        }

                        if (msgH.ContainsKey(s2))
                        {
                            dataGui.PRN_Arr_Elev[newPRN] = Convert.ToSingle(((MessageHandling.OutputMsg)msgH[s2]).decodeValue);
                            dataGui.SignalDataForGUI.CHAN_Arr_Elev[sv] = dataGui.PRN_Arr_Elev[newPRN];
                            if (dataPlot != null)
                            {
                                if (cno > 10)
                                {
                                    if ((svInPlot >= 0) && (svInPlot < TrackSVRec.MAX_SVT))
                                    {
                                        if ((dataPlot.idx_P[svInPlot]) < 2000)
                                            dataPlot.elevation[svInPlot, dataPlot.idx_P[svInPlot]] = dataGui.PRN_Arr_Elev[newPRN];
                                    }
                                }
                            }
                        }

                        if (msgH.ContainsKey(s3))
                        {
                            dataGui.PRN_Arr_Azimuth[newPRN] = Convert.ToSingle(((MessageHandling.OutputMsg)msgH[s3]).decodeValue);
                            dataGui.SignalDataForGUI.CHAN_Arr_Azimuth[sv] = dataGui.PRN_Arr_Azimuth[newPRN];
                            if (dataPlot != null)
                            {
                                if (cno > 10)
                                {
                                    if ((svInPlot >= 0) && (svInPlot < TrackSVRec.MAX_SVT))
                                    {
                                        if ((dataPlot.idx_P[svInPlot]) < 2000)
                                        {
                                            dataPlot.azimuth[svInPlot, dataPlot.idx_P[svInPlot]] = dataGui.PRN_Arr_Azimuth[newPRN];
                                            isTest = true;
                                            // The index advances after azimuth is written and
                                            // wraps to 0 at 2000, the same ring rule as the Msg67
                                            // path.
                                            dataPlot.idx_P[svInPlot]++;
                                            if (dataPlot.idx_P[svInPlot] >= 2000)
                                            {
                                                dataPlot.idx_P[svInPlot] = 0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (dataPlot != null)
                        {
                            //save test data, point at idx_P[svInPlot]-1
                            if ((cno > 10))
                            {
                                if (isTest == true)
                                {
                                    if ((svInPlot >= 0) && (svInPlot < TrackSVRec.MAX_SVT))
                                    {
                                        int idx_test = dataPlot.idx_P[svInPlot];
                                        // Consecutive identical elevation and azimuth points are
                                        // merged by stepping the index back, so a stationary
                                        // satellite does not fill its 2000-point ring with
                                        // repeats.
                                        if ((idx_test >= 2) &&
                                            (Math.Abs(dataPlot.elevation[svInPlot, idx_test - 1] - dataPlot.elevation[svInPlot, idx_test - 2]) < 0.001)
                                            && (Math.Abs(dataPlot.azimuth[svInPlot, idx_test - 1] -
                                            dataPlot.azimuth[svInPlot, idx_test - 2]) < 0.001))
                                        {
                                            dataPlot.idx_P[svInPlot]--;
                                        }
                                        isTest = false;
                                    }
                                }
                            }
                            // The average-C/N0 table is updated for every valid PRN while a plot
                            // exists, including satellites below the plotting threshold.
                            dataPlot.UpdateAvgCNoTable(dataGui.PRN_Arr_Elev[newPRN],
                                                       dataGui.PRN_Arr_Azimuth[newPRN],
                                                       dataGui.PRN_Arr_CNO[newPRN]);
                        }
                        // The average counts PRNs with any non-zero C/N0, unlike the Msg67 path,
                        // which requires more than 1.0.
                        if (dataGui.PRN_Arr_CNO[newPRN] != 0)
                        {
                            averageCNO = averageCNO + dataGui.PRN_Arr_CNO[newPRN];
                            averageCNODiv++;
                        }
                        m_CNoValue.AppendFormat("{0:F2},", dataGui.PRN_Arr_CNO[newPRN]);
                    }
                    else
                    {
                        // A channel with an out-of-range PRN still adds a "0," placeholder but
                        // leaves its arrays cleared.
                        m_CNoValue.Append("0,");
                    }
                }
                else
                {
                    m_CNoValue.Append("0,");
                }
            }

            if (averageCNODiv <= 0)
            {
                averageCNODiv = 1;
            }
            m_CNoValue.AppendFormat("{0:F2}", (averageCNO / averageCNODiv));
            m_NavData.CNoValueString = m_CNoValue.ToString();
            m_NavData.AvgCNoValue = (double)averageCNO / averageCNODiv;

            SignalHistory sHist;
            // lock data to save away signal data for history
            lock (LockSignalDataUpdate)
            {
                // The snapshot copies all ten samples for the first MAX_CHAN_MSG4 channels. The
                // history object, sized by MAX_CHAN_DISPLAY, must have at least that many
                // channels.
                sHist = new SignalHistory(GeneralData.MAX_CHAN_DISPLAY);

                //store signal data for history
                for (int chan = 0; chan < GeneralData.MAX_CHAN_MSG4; chan++)
                {
                    for (int j = 0; j < 10; j++)
                    {
                        sHist.CHAN_MEAS_CNO[chan][j] = dataGui.SignalDataForGUI.CHAN_MEAS_CNO[chan][j];
                    }
                }

                // The history queue is held at MAX_SIG_BUFFER entries by dropping the oldest
                // before adding, under LockSignalDataUpdate.
                if (SignalDataQ.Count >= MAX_SIG_BUFFER)
                {
                    SignalDataQ.Dequeue();
                }
                SignalDataQ.Enqueue(sHist);

            }

            // Invalidate the Screen to Paint the New data
            if (DisplayPanelSignal != null)
            {
                DisplayPanelSignal.Invalidate();
            }

            if (DisplayPanelSVs != null)
            {
                DisplayPanelSVs.Invalidate();
            }

            if (DisplayPanelSVTraj != null)
            {
                DisplayPanelSVTraj.Invalidate();
            }

            // For an SS5 receiver this message does not refresh the statistics panel or raise
            // msgid4Update.
            if (DisplayPanelSatelliteStats != null && !IsSS5Rx())
            {
                msgid4Update = true;
                DisplayPanelSatelliteStats.Invalidate();
            }

            if (DisplayPanelMEMS != null)
            {
                DisplayPanelMEMS.Invalidate();
            }

            if (DisplayPanelCompass != null)
            {
                DisplayPanelCompass.Invalidate();
                DisplayPanelPitch.Invalidate();
                DisplayPanelRoll.Invalidate();
            }

            // Ephemeris flags time out on every Msg4 decode, as they do on the other decode paths.
            dataGui.ResetMsg30EphFlagsIfTimeout();
        }
    }
}
