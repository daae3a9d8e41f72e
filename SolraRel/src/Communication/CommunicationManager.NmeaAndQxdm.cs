/*
 * Turns raw receiver input into display-queue entries, listener updates and framed binary
 * messages. For NMEA text, ByteToNMEAText drains the shared input byte list under _dataReadLock
 * and feeds each byte to addByteToNMEAFrame, a state machine that assembles one "$...*hh" CR LF
 * sentence in _CSVBuff and checks its XOR checksum. After each byte the caller reads the resulting
 * state and status to resynchronize, dump invalid bytes or pass a finished sentence to
 * messageProcessingNMEA. For diagnostic packets, QXDMDataToMsgQueue drains its own list under the
 * same lock and maps a two-byte id at offset 6 either to id bytes for a framed message handed to
 * messageProcessing or to a hex dump. Frame state, the current frame's start index and the span
 * flag persist between calls, so one sentence may arrive over several batches.
 */
using System;
using CommonClassLibrary;
using System.Threading;
using System.Diagnostics;
using SolraRel.MessageHandling;
using SolraRel.General;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using SolraRel.Utilities;
using System.Runtime.InteropServices;
using System.Linq;

namespace SolraRel.Communication
{
    public partial class CommunicationManager : IDisposable
    {
        #region NMEA Message Parsing
        /// <summary>
        /// Advances the sentence state machine by one byte, appending the byte to _CSVBuff and
        /// updating nmea_frame_state and nmea_frame_status, which ByteToNMEAText reads after every
        /// call. A sentence is accepted only as '$', body bytes up to '*', two checksum characters,
        /// then CR and LF; any mismatch sets strErrorMessage and restarts the frame.
        /// </summary>
        public void addByteToNMEAFrame(byte bData)
        {
            // Convert.ToChar maps the byte to the char with the same code, so the comparisons with
            // '$', '*', CR and LF work on single-byte text.
            char cData = Convert.ToChar(bData);

            switch (nmea_frame_state)
            {
                // A byte after a finished sentence first clears the old frame and is then handled
                // exactly as in INIT, so back-to-back sentences need no byte between them.
                case NMEAFrameState.FRAME_STATE_COMPLETE:
                    nmea_init_frame();
                    goto case NMEAFrameState.FRAME_STATE_INIT;

                case NMEAFrameState.FRAME_STATE_INIT:
                    // Only '$' starts a sentence; it is stored but, unlike the bytes after it,
                    // never folded into the checksum.
                    if (cData == '$')
                    {
                        nmea_init_frame();
                        _CSVBuff[_idx_CSVBuff++] = bData;
                        nmea_frame_state = NMEAFrameState.FRAME_STATE_GOT_HEADER;
                        nmea_frame_status = NMEAFrameStatus.FRAME_STATUS_INPROGRESS;
                    }
                    else
                    {
                        // A non-'$' byte is still stored and the state stays INIT, so junk piles
                        // up in _CSVBuff until ByteToNMEAText sees MAX_BYTES_BUFFER bytes and
                        // dumps them; status START, like INPROGRESS, makes the next batch treat
                        // the frame as spanning batches.
                        strErrorMessage = "Bad Header";
                        _CSVBuff[_idx_CSVBuff++] = bData;
                        nmea_frame_status = NMEAFrameStatus.FRAME_STATUS_START;
                    }
                    break;

                case NMEAFrameState.FRAME_STATE_GOT_HEADER:
                    _CSVBuff[_idx_CSVBuff++] = bData;
                    // The first character after '$' starts the running XOR checksum.
                    nmea_frame_computed_checksum = (byte)(nmea_frame_computed_checksum ^ bData);
                    nmea_frame_state = NMEAFrameState.FRAME_STATE_START_BODY;
                    break;

                case NMEAFrameState.FRAME_STATE_START_BODY:
                    // '*' ends the checksummed body and is itself left out of the XOR. Example:
                    // for "$AB*hh" the computed value is 0x41 ^ 0x42 = 0x03, so a valid frame ends
                    // "*03".
                    if (cData == '*')
                    {
                        _CSVBuff[_idx_CSVBuff++] = bData;
                        nmea_frame_state = NMEAFrameState.FRAME_STATE_GOT_BODY;
                    }
                    else
                    {
                        _CSVBuff[_idx_CSVBuff++] = bData;
                        nmea_frame_computed_checksum = (byte)(nmea_frame_computed_checksum ^ bData);
                    }
                    break;

                case NMEAFrameState.FRAME_STATE_GOT_BODY:
                    _CSVBuff[_idx_CSVBuff++] = bData;
                    // The two characters after '*' are collected as text in nmea_frame_check_sum.
                    nmea_frame_check_sum.Append(cData);
                    nmea_frame_state = NMEAFrameState.FRAME_STATE_GOT_CRC1;
                    break;

                case NMEAFrameState.FRAME_STATE_GOT_CRC1:
                    _CSVBuff[_idx_CSVBuff++] = bData;
                    nmea_frame_check_sum.Append(cData);
                    // Compares with the computed byte written as two uppercase hex digits, so a
                    // checksum sent in lowercase, such as "*4f" for 0x4F, ends in "Bad checksum".
                    if (nmea_frame_check_sum.ToString() == nmea_frame_computed_checksum.ToString("X2"))
                    {
                        nmea_frame_state = NMEAFrameState.FRAME_STATE_GOT_CRC2;
                    }
                    else
                    {
                        strErrorMessage = "Bad checksum";
                        nmea_init_frame();
                    }
                    break;

                case NMEAFrameState.FRAME_STATE_GOT_CRC2:
                    _CSVBuff[_idx_CSVBuff++] = bData;
                    // After the checksum the sentence must end with exactly CR then LF; anything
                    // else discards the frame.
                    if (cData == 13)  // '\r'
                    {
                        nmea_frame_state = NMEAFrameState.FRAME_STATE_GOT_FOOTER_0;
                    }
                    else
                    {
                        strErrorMessage = "Bad Footer0";
                        nmea_init_frame();
                    }
                    break;

                case NMEAFrameState.FRAME_STATE_GOT_FOOTER_0:
                    _CSVBuff[_idx_CSVBuff++] = bData;
                    if (cData == 10) // '\n'
                    {
                        // Only here does the status become COMPLETED; the sentence stays in
                        // _CSVBuff until the next byte reaches the COMPLETE case, which gives the
                        // caller a chance to read it.
                        nmea_frame_state = NMEAFrameState.FRAME_STATE_COMPLETE;
                        nmea_frame_status = NMEAFrameStatus.FRAME_STATUS_COMPLETED;
                    }
                    else
                    {
                        strErrorMessage = "Bad Footer1";
                        nmea_init_frame();
                    }
                    break;

                default:
                    strErrorMessage = "Bad State";
                    nmea_init_frame();
                    break;
            }
            // The less-than test treats NMEAFrameState values as ordered along the frame: when an
            // error branch above restarts the frame mid-sentence the state drops below the one
            // saved after the previous byte, and the status becomes ABORTED, the caller's cue to
            // rescan. Leaving COMPLETE for a new frame also lowers the state and is excluded, so
            // finished sentences are not reported as aborted.
            if (nmea_frame_state < nmea_previous_frame_state && nmea_previous_frame_state != NMEAFrameState.FRAME_STATE_COMPLETE)
            {
                nmea_frame_status = NMEAFrameStatus.FRAME_STATUS_ABORTED;
                nmea_init_frame();
            }
            nmea_previous_frame_state = nmea_frame_state;
        }

        /// <summary>
        /// Drains every byte received so far, logs and displays it, and parses it one byte at a
        /// time, passing each complete sentence to messageProcessingNMEA and dumping bytes that
        /// belong to no valid sentence. _nmeaStartMsgIndex marks where the current candidate frame
        /// began in sourceBuff, and _nmeaFrameSpanOverBuffer records that it began in the previous
        /// batch.
        /// </summary>
        public string ByteToNMEAText()
        {
            // A frame still open from the previous call has its first bytes in the earlier batch,
            // so dumps and rescans must reach back into the previous buffer.
            if (this.nmea_frame_status == NMEAFrameStatus.FRAME_STATUS_INPROGRESS ||
                this.nmea_frame_status == NMEAFrameStatus.FRAME_STATUS_START)
            {
                this._nmeaFrameSpanOverBuffer = true;
            }

            List<Byte> sourceBuff = new List<Byte>();

            // Priority is raised only around the locked copy-and-remove of the shared input list
            // and is then set to Normal, not restored to its earlier value.
            System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.AboveNormal;
            lock (this._dataReadLock)
            {
                // Count is read once inside the lock, so bytes appended later stay for the next
                // call and RemoveRange removes exactly the copied bytes.
                int count = this._inDataBytes.Count;
                for (int i = 0; i < count; i++)
                    sourceBuff.Add(this._inDataBytes[i]);
                // remove messages we have added here
                this._inDataBytes.RemoveRange(0, count);
            }
            Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Normal;

            int size = sourceBuff.Count;

            // Raw bytes reach the binary log and the hex view before parsing, so they are recorded
            // even when no sentence is found.
            if (this.Log.IsBin || this.Log.IsGpsandBin)
            {
                this.Log.Write(sourceBuff.ToArray());
            }

            if (this.RawByteViewRTBDisplay != null)
            {
                this.RawByteViewRTBDisplay.DisplayData((CommonClass.MessageType)2, ByteArrToHexString(sourceBuff.ToArray()));
            }

            // size is not fixed: it grows when bytes from the previous batch are inserted at the
            // front, and msgIndex is moved back on aborts to rescan.
            for (int msgIndex = 0; msgIndex < size; msgIndex++)
            {
                try
                {
                    addByteToNMEAFrame(sourceBuff[msgIndex]);

                    // Bytes that never start a frame collect in _CSVBuff while the state stays
                    // INIT; once MAX_BYTES_BUFFER of them are held they go to the app log as a hex
                    // dump and the buffer is emptied.
                    if (nmea_frame_state == NMEAFrameState.FRAME_STATE_INIT && _idx_CSVBuff >= MAX_BYTES_BUFFER)
                    {
                        strErrorMessage = "Bad Header(Max length)";
                        string dumpMsg = ByteArrToHexString(_CSVBuff);
                        string dmpMsg = string.Format("### " + strErrorMessage + ": " + dumpMsg + " ###");
                        this.WriteApp(dmpMsg);

                        _idx_CSVBuff = 0;
                        Array.Clear(_CSVBuff, 0, _CSVBuff.Length);
                    }
                    else if (nmea_frame_status == NMEAFrameStatus.FRAME_STATUS_ABORTED)
                    {
                        // For a frame that began in the previous batch, the invalid bytes are the
                        // tail of the previous buffer from _nmeaStartMsgIndex on.
                        if (_nmeaFrameSpanOverBuffer)
                        {
                            List<byte> invalidMsgHeader = new List<byte>();
                            List<byte> totalBuff = new List<byte>();
                            if (nmeaPrevBufferList.Count > _nmeaStartMsgIndex)
                                invalidMsgHeader.AddRange(nmeaPrevBufferList.GetRange(_nmeaStartMsgIndex, nmeaPrevBufferList.Count - _nmeaStartMsgIndex));
                            totalBuff.AddRange(invalidMsgHeader);
                            invalidMsgHeader.AddRange(sourceBuff.GetRange(0, msgIndex));

                            // The previous tail is also put in front of sourceBuff and size grown
                            // to match, so the scan can restart over the whole failed frame.
                            sourceBuff.InsertRange(0, totalBuff);
                            size = size + totalBuff.Count;

                            nmeaDumpInvalidFrameBuffer(invalidMsgHeader);
                            _nmeaFrameSpanOverBuffer = false;

                            // With msgIndex at 0 the loop's increment resumes at index 1, one byte
                            // after the failed frame's first byte, and _nmeaStartMsgIndex is set
                            // to that same rescan point.
                            msgIndex = 0;
                            _nmeaStartMsgIndex = 1;
                        }
                        else
                        {
                            if (msgIndex > _startMsgIndex)
                            {
                                // Dumps sourceBuff from the frame start up to, not including, the
                                // byte that caused the abort.
                                nmeaDumpInvalidFrameBuffer(sourceBuff.GetRange(_nmeaStartMsgIndex, msgIndex - _nmeaStartMsgIndex));
                            }
                            // The loop's increment then resumes one byte after the failed frame's
                            // start, so a '$' inside the bad frame can still begin a valid
                            // sentence. Example: a frame starting at 10 that aborts at 25 is
                            // rescanned from 11.
                            msgIndex = _nmeaStartMsgIndex;
                            _nmeaStartMsgIndex++;
                        }

                        continue;
                    }
                    else if(nmea_frame_state == NMEAFrameState.FRAME_STATE_GOT_HEADER)
                    {
                        // A '$' was just accepted, so the bytes since the last sentence ended or
                        // the last frame start are junk and are dumped, and the new frame starts
                        // here. Example: a sentence ending at index 9 leaves _nmeaStartMsgIndex at
                        // 10; a '$' at 13 dumps bytes 10 to 12, while a '$' at 10 dumps nothing.
                        if(_nmeaFrameSpanOverBuffer)
                        {
                            List<byte> invalidMsgHeader = new List<byte>();
                            if (nmeaPrevBufferList.Count > _nmeaStartMsgIndex)
                                invalidMsgHeader.AddRange(nmeaPrevBufferList.GetRange(_nmeaStartMsgIndex, nmeaPrevBufferList.Count - _nmeaStartMsgIndex));
                            invalidMsgHeader.AddRange(sourceBuff.GetRange(0, msgIndex));
                            
                            nmeaDumpInvalidFrameBuffer(invalidMsgHeader);
                            _nmeaFrameSpanOverBuffer = false;
                        }
                        else
                        {
                            if (msgIndex > _nmeaStartMsgIndex)
                            {
                                nmeaDumpInvalidFrameBuffer(sourceBuff.GetRange(_nmeaStartMsgIndex, msgIndex - _nmeaStartMsgIndex));
                            }
                        }

                        _nmeaStartMsgIndex = msgIndex;
                        continue;
                    }
                    else if (nmea_frame_state == NMEAFrameState.FRAME_STATE_COMPLETE)
                    {
                        // The next frame is expected right after this one; when the sentence ends
                        // on the batch's last byte the index becomes 0, the first byte of the next
                        // batch.
                        _nmeaStartMsgIndex = msgIndex < sourceBuff.Count - 1 ? msgIndex + 1 : 0;

                        // The first complete sentence after the factory-reset flag was set turns
                        // that flag into the flag that an NMEA message has arrived since.
                        if (Flag_didFacRst_atSSB)
                        {
                            Flag_didFacRst_atSSB = false;
                            Flag_gotNMEAMsg_afterFacRst = true;
                        }

                        // _CSVBuff still holds the sentence just accepted; addByteToNMEAFrame
                        // clears it only when the next byte arrives.
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < _idx_CSVBuff; i++)
                            sb.Append(Convert.ToChar(_CSVBuff[i]));

                        MessageQData msgQ = new MessageQData();
                        messageProcessingNMEA(msgQ, sb);

                        // Checking the count before locking skips the lock when there is nothing
                        // to reset.
                        if (_commErrorCnt > 0)
                        {
                            lock (this._lockCommErrorCnt)
                                _commErrorCnt = 0;
                        }

                        _nmeaFrameSpanOverBuffer = false;
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    // A frame longer than _CSVBuff makes an append throw IndexOutOfRangeException;
                    // the frame is reset and scanning goes on with the next byte. All other
                    // exceptions are swallowed so one bad byte or sentence does not end the batch.
                    nmea_init_frame();
                }
                catch { }
            }
            // The parsed batch, including any previous tail inserted at its front, is kept; the
            // only return value is an empty string, since sentences leave through
            // messageProcessingNMEA.
            prevBufferList.Clear();
            prevBufferList.AddRange(sourceBuff);
            sourceBuff.Clear();
            return (string.Empty);
        }

        /// <summary>
        /// Queues the sentence, minus its trailing CR LF, for display as an Info message from the
        /// GPS source, then, only for an NMEA receiver, acts on selected sentence types and updates
        /// matching listeners; for any other receiver type the text goes to ErrorPrint instead.
        /// </summary>
        private void messageProcessingNMEA(MessageQData tmpData, StringBuilder msgBuilder)
        {
            string messageText = msgBuilder.ToString().TrimEnd('\n', '\r');

            int msgId = -1;
            int msgChanId = -1;
            int msgSubId = -1;
            bool isNMEAMsg = false;
            bool isCheckMsgId = false;
            bool isCheckSubId = false;
            bool isCheckChanId = false;
            string dataTime = HelperFunctions.GetTimeStampInString();

            tmpData.MessageSource = CommonClass.MessageSource.FromGPS;
            tmpData.MessageChanId = 0;
            tmpData.MessageId = 0;
            tmpData.MessageSubId = 0;
            tmpData.MessageType = CommonClass.MessageType.Info;
            tmpData.MessageText = messageText;
            tmpData.MessageTime = dataTime;

            // Each add here first drops the oldest entry when the count is already above
            // MAX_MSG_BUFFER.
            lock (this.DisplayDataLock)
            {
                if (DisplayQueue.Count > MAX_MSG_BUFFER)
                    DisplayQueue.Dequeue();
                DisplayQueue.Enqueue(tmpData);
            }

            if (_rxType == ReceiverType.NMEA)
            {
                try
                {
                    // The retrieve-done flag is set before the parsing below, so the catch block
                    // can still see it if a "$PSRF191" sentence with no comma makes Substring
                    // throw.
                    if (messageText.StartsWith("$PSRF191"))
                    {
                        this.DataLoggerRetrieveDone = true;
                    }

                    if (messageText.StartsWith("$") == true)
                    {
                        // The sentence id is the text before the first comma; with no comma
                        // IndexOf returns -1, Substring throws, and the catch reports the error
                        // unless the sentence is $PSRF191.
                        string chkMsgString = messageText.Substring(0, messageText.IndexOf(","));

                        switch (chkMsgString)
                        {
                            // GGA and GNS sentences get message id 41, so listeners filtering on
                            // that id receive them; these and the GSV, GSA and RMC sentences are
                            // also flagged for the signal check at the end.
                            case "$GPGGA":
                            case "$GLGNS":
                            case "$GNGNS":
                            case "$GPGNS":
                            case "$GBGNS":
                            case "$GAGNS":
                                msgId = 41;
                                isNMEAMsg = true;

                                break;
                            case "$GPGSV":
                            case "$GLGSV":
                            case "$GBGSV":
                            case "$GNGSV":
                            case "$GAGSV":
                            case "$GPGSA":
                            case "$GLGSA":
                            case "$GNGSA":
                            case "$GBGSA":
                            case "$GAGSA":
                            case "$GPRMC":
                            case "$GLRMC":
                            case "$GNRMC":
                            case "$GBRMC":
                            case "$GARMC":
                                isNMEAMsg = true;
                                break;

                            case "$PSRF131":
                                // The reply is printed with its checksum removed.
                                string retContent = removeChecksumNMEA(messageText);
                                ResponsePrint(retContent);
                                break;

                            case "$PSRF190":
                                string logMessage = messageText;
                                // Each $PSRF190 line is appended to the open flash-log writer;
                                // lines that arrive while no writer is open are dropped.
                                if (this._st_FlashLog != null)
                                {
                                    try
                                    {
                                        this._st_FlashLog.WriteLine(logMessage);
                                    }
                                    catch (Exception exc)
                                    {
                                        // A failed write is reported to the error log during
                                        // automatic data-logger tests and by message box
                                        // otherwise; in both cases the writer is then closed.
                                        if (clsGlobal.DataLoggerAutoTest)
                                        {
                                            this.Log.ErrorWriteLine(string.Format("DL Error 2: {0}", exc.ToString()));
                                        }
                                        else
                                        {
                                            MessageBox.Show("Error Written to log file: " + exc.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        }

                                        if (this._st_FlashLog != null)
                                        {
                                            this._st_FlashLog.Close();
                                        }
                                    }
                                }
                                break;
                            case "$PSRF191":
                                if (this._st_FlashLog != null)
                                {
                                    this._st_FlashLog.Close();
                                }
                                break;

                            case "$PSRF192":
                                string logstatus = getFlashLogStatusNMEA(messageText);
                                ResponsePrint(logstatus);
                                break;

                            case "$PSRF195":
                                // The version text is stored with a "SW Version: " prefix, shown
                                // in the window title and log, and a substring of it selects
                                // ProductFamily; text matching neither substring leaves
                                // ProductFamily unchanged.
                                RxCtrl.ResetCtrl.ResetRxSwVersion = getSWversionNMEA(messageText);
                                RxCtrl.ResetCtrl.ResetRxSwVersion = "SW Version: " + RxCtrl.ResetCtrl.ResetRxSwVersion;
                                this.Log.FirmwareSWVersion = RxCtrl.ResetCtrl.ResetRxSwVersion;
                                _myWindowTitle = comPort.PortName + " " + RxCtrl.ResetCtrl.ResetRxSwVersion;
                                if (RxCtrl.ResetCtrl.ResetRxSwVersion.Contains("GSD4e"))
                                {
                                    ProductFamily = CommonClass.ProductType.GSD4e;
                                }
                                else if (RxCtrl.ResetCtrl.ResetRxSwVersion.Contains("GSD5xp"))
                                {
                                    ProductFamily = CommonClass.ProductType.GSD5LPe;
                                }
                                UpdateWindowTitleBar(_myWindowTitle);

                                // The port's sub-window titles are refreshed through the main
                                // form's PortManagerHash entry for this window's source device.
                                PortManager Port = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[RxCtrl.RxCommWindow.sourceDeviceName];
                                clsGlobal.g_objfrmMDIMain.UpdateAllPortSubWinTitle(Port);

                                ResponsePrint(RxCtrl.ResetCtrl.ResetRxSwVersion);
                                break;
                            // PSRF150 OK_TO_SEND INFO
                            case "$PSRF150":
                                // The value sits between the first comma and '*'. Example:
                                // "$PSRF150,1*hh" gives valueStart 9 and checksumPos 10, so str is
                                // "1" and OK_TO_SEND becomes true; values other than 0, 1, 2, 4, 5
                                // or 6 leave OK_TO_SEND as it was, and a sentence without '*'
                                // makes Substring throw into the catch.
                                int valueStart = messageText.IndexOf(",") + 1;
                                int checksumPos = messageText.IndexOf("*");
                                string str = messageText.Substring(valueStart, checksumPos - valueStart);
                                if (!string.IsNullOrEmpty(str))
                                {
                                    if (str.Equals("1") || str.Equals("2") || str.Equals("5") || str.Equals("6"))
                                        OK_TO_SEND = true;
                                    else if (str.Equals("0") || str.Equals("4"))
                                        OK_TO_SEND = false;
                                }
                                break;
                        }

                        // Updates each enabled listener with Source 0 whose channel, message id
                        // and sub-id filters all pass; a filter of zero or less matches anything,
                        // a positive one must equal the sentence's value. Since msgChanId and
                        // msgSubId stay -1 here, a positive channel or sub-id filter never
                        // matches, and a positive MsgId matches only 41.
                        lock (ListenersCtrl.ListenerLock)
                        {
                            foreach (string key in ListenersCtrl.ListenerList.Keys)
                            {
                                ListenerContent Lcontent = (ListenerContent)ListenersCtrl.ListenerList[key];

                                if (Lcontent.Source == 0)
                                {
                                    if (Lcontent.State)
                                    {
                                        if (Lcontent.Chan > 0)
                                        {
                                            if (Lcontent.Chan == msgChanId)
                                                isCheckChanId = true;
                                        }
                                        else
                                            isCheckChanId = true;

                                        if (Lcontent.MsgId > 0)
                                        {
                                            if (Lcontent.MsgId == msgId)
                                                isCheckMsgId = true;
                                        }
                                        else
                                            isCheckMsgId = true;

                                        if (Lcontent.SubId > 0)
                                        {
                                            if (Lcontent.SubId == msgSubId)
                                                isCheckSubId = true;
                                        }
                                        else
                                            isCheckSubId = true;

                                        if (isCheckChanId)
                                        {
                                            if (isCheckMsgId)
                                            {
                                                if (isCheckSubId)
                                                {
                                                    Lcontent.MessageText = messageText;
                                                    Lcontent.MessageTime = dataTime;
                                                }
                                            }
                                        }

                                        // Cleared for each listener so one listener's match does
                                        // not carry into the next.
                                        isCheckSubId = isCheckMsgId = isCheckChanId = false;
                                    }
                                }
                            }
                        }

                        if (isNMEAMsg)
                        {
                            // For flagged sentences a result of 1 sets MessageId 225 and
                            // MessageSubId 6 on tmpData, after it was queued above.
                            if (getSignalForGUI_NMEA(messageText) == 1)
                            {
                                tmpData.MessageId = 225;
                                tmpData.MessageSubId = 6;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // For $PSRF191, a parse failure still closes the flash-log writer when
                    // retrieval is done and no automatic test is running; other failures go to
                    // ErrorPrint with the exception message.
                    if (messageText.StartsWith("$PSRF191"))
                    {
                        // Flash log file has been cleaned by receiver, but no STOP_LOGGING, close the file anyway
                        if (this.DataLoggerRetrieveDone && !clsGlobal.DataLoggerAutoTest && this._st_FlashLog != null)
                        {
                            this._st_FlashLog.Close();
                        }
                    }
                    else
                        ErrorPrint(ex.Message);
                }
            }
            else
            {
                ErrorPrint(messageText);
            }
        }
        #endregion

        #region  QXDM Message
        /// <summary>
        /// Adds the bytes into a 15-bit sum, masking after each addition because + binds before
        /// &amp;, and returns it as two bytes, high byte first. Example: 0x02 and 0x05 give 0x0007,
        /// returned as {0x00, 0x07}; a running sum past 0x7FFF wraps, so 0x7FFF plus 0x02 gives
        /// 0x0001.
        /// </summary>
        private byte[] GetChecksum(List<Byte> fullMsgArr)
        {
            UInt16 sum = 0;

            for (int cnt = 0; cnt < fullMsgArr.Count; cnt++)
            {
                sum = (UInt16)(fullMsgArr.ElementAt(cnt) + sum & 0x7FFF);
            }

            // BitConverter yields host order; reversing on little-endian hosts gives big-endian
            // output on any host.
            byte[] bytes = BitConverter.GetBytes(sum);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(bytes);

            return bytes;
        }

        /// <summary>
        /// Builds a framed message: two fixed start bytes, a two-byte big-endian length, the id
        /// bytes and payload, their two-byte checksum, then two fixed end bytes. Example: one id
        /// byte and three payload bytes give length 4, sent as 0x00 0x04, in a 12-byte frame.
        /// </summary>
        private List<Byte> DecorateToOSPMessage(byte[] MID_SID, byte[] DiagByteArray)
        {
            List<Byte> res = MID_SID.ToList();
            res.AddRange(DiagByteArray);

            // The checksum is taken before the start bytes and length are inserted, so it covers
            // only the id bytes and payload, and the length counts only those too.
            res.AddRange(GetChecksum(res));
            res.InsertRange(0, (new byte[] { 0xA0, 0xA2 }).ToList());

            // The int length is put into little-endian order on any host, so numBytes[1] is the
            // high byte and numBytes[0] the low one; lengths above 0xFFFF lose their upper bytes.
            byte[] numBytes = BitConverter.GetBytes((DiagByteArray.Length + MID_SID.Length));

            if (!BitConverter.IsLittleEndian)
                Array.Reverse(numBytes);

            res.Insert(2, numBytes[1]);
            res.Insert(3, numBytes[0]);

            res.AddRange((new byte[] { 0xB0, 0xB3 }).ToList());

            return res;
        }

        /// <summary>
        /// With id bytes, the packet minus its first 33 bytes is wrapped by DecorateToOSPMessage
        /// and handed to messageProcessing, where 4 and 5 are the positions of the first two bytes
        /// after the start bytes and length. Without id bytes, the packet is queued for display as
        /// a hex dump labeled with its diagnostic id.
        /// </summary>
        private void ConverttoOSPAndProcessMsg(byte[] MID_SID, byte[] DiagByteArray, bool IsEvent)
        {
            if (MID_SID != null)
            {
                // A packet shorter than 33 bytes makes length negative and the array allocation
                // throws; QXDMDataToMsgQueue's catch then handles it.
                int start_idx = 33;
                int length = DiagByteArray.Length - start_idx;
                byte[] temp = new byte[length];
                Array.Copy(DiagByteArray, start_idx, temp, 0, length);
                byte[] res = DecorateToOSPMessage(MID_SID, temp).ToArray();
                StringBuilder msgBuilder = new StringBuilder();
                messageProcessing(res, 0, 4, 5, HelperFunctions.GetTimeStampInString(), ref msgBuilder);
            }
            else
            {
                MessageQData tmpData = new MessageQData();

                tmpData.MessageSource = CommonClass.MessageSource.FromGPS;
                tmpData.MessageId = 41;//Diag Trace Message  0x29
                tmpData.MessageSubId = 0;
                tmpData.MessageType = CommonClass.MessageType.Info;
                tmpData.BinaryMessage = DiagByteArray;

                string dump = ByteArrToHexString(DiagByteArray);
                byte[] tmp = new byte[2];
                // For events the id is byte 3 plus the low four bits of byte 4, read in host
                // order. Example on a little-endian host: bytes 0x34 and 0xF2 give {0x34, 0x02},
                // eid 564, shown as "0234" after the reversal.
                if (IsEvent)
                {
                    tmp[0] = DiagByteArray[3];
                    tmp[1] = (byte)(DiagByteArray[4] & 0x0F);

                    short eid = BitConverter.ToInt16(tmp, 0);

                    tmp = tmp.Reverse().ToArray();

                    dump = "QDR Event => EVENT DIAG ID : 0x" + (ByteArrToHexString(tmp).Replace(" ", "")) + " (" + eid.ToString() + "), Hex Data : " + dump;

                }
                else
                {
                    // For other packets the id is bytes 6 and 7, reversed for display, so 0x12
                    // 0x34 prints as "3412".
                    tmp = DiagByteArray.ToList().GetRange(6, 2).ToArray();
                    tmp = tmp.Reverse().ToArray();
                    dump = "QDR Message => DIAG ID : " + (ByteArrToHexString(tmp).Replace(" ", "")) + ", Hex Data : " + dump;
                }

                tmpData.MessageText = dump;

                // Same drop-oldest rule as the NMEA display queue.
                lock (DisplayDataLock)
                {
                    if (DisplayQueue.Count > MAX_MSG_BUFFER)
                        DisplayQueue.Dequeue();
                    DisplayQueue.Enqueue(tmpData);
                }
            }
        }

        /// <summary>
        /// Copies the bytes into a GnssPrxRfHwStatusReportV4 by marshaling; the length check makes
        /// sure the array covers the whole marshaled size, the array stays pinned during the copy,
        /// and finally frees the handle on success and failure.
        /// </summary>
        private GnssPrxRfHwStatusReportV4 ByteArrayToGnssRfStatusV4(byte[] bytes)
        {
            if (bytes == null || bytes.Length < Marshal.SizeOf(typeof(GnssPrxRfHwStatusReportV4)))
                throw new ArgumentException("RF status report too short", "bytes");
            GCHandle pinnedPacket = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return (GnssPrxRfHwStatusReportV4)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof(GnssPrxRfHwStatusReportV4));
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                pinnedPacket.Free();
            }
        }


        /// <summary>
        /// Same conversion as the V4 method, for the V5 layout and size.
        /// </summary>
        private GnssPrxRfHwStatusReportV5 ByteArrayToGnssRfStatusV5(byte[] bytes)
        {
            if (bytes == null || bytes.Length < Marshal.SizeOf(typeof(GnssPrxRfHwStatusReportV5)))
                throw new ArgumentException("RF status report too short", "bytes");
            GCHandle pinnedPacket = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return (GnssPrxRfHwStatusReportV5)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof(GnssPrxRfHwStatusReportV5));
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                pinnedPacket.Free();
            }
        }


        /// <summary>
        /// Moves queued diagnostic packets into _BufferHDLCDataBytes under _dataReadLock, then
        /// handles each: the id at offsets 6 and 7 selects id bytes for conversion, one id is split
        /// into several messages, one is decoded as an RF status report, and unknown ids end up as
        /// hex dumps. Any exception clears the working buffer, dropping packets not yet handled,
        /// and shows a message box.
        /// </summary>
        public void QXDMDataToMsgQueue()
        {
            try
            {
                if (_inDiagDataByteArrayList.Count > 0)
                {
                    System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.AboveNormal;
                    lock (this._dataReadLock)
                    {
                        _BufferHDLCDataBytes.AddRange(_inDiagDataByteArrayList);
                        _inDiagDataByteArrayList.Clear();
                    }
                    Thread.CurrentThread.Priority = ThreadPriority.Normal;

                    foreach (TimestampNDiagMsg content in _BufferHDLCDataBytes)
                    {
                        byte[] DiagByteArray = content.DiagMsg;
                        // Packets of six bytes or fewer cannot hold the id at offset 6 and are
                        // skipped.
                        if (DiagByteArray.Length <= 6)
                            continue;
                        bool flg_process_OSP = false;
                        byte[] DiagMID_SID = null;
                        int Index = 6;

                        if (DiagByteArray[Index] == 0x57 && DiagByteArray[Index + 1] == 0x19)
                        {
                            DiagMID_SID = new byte[] { 0xAC, 0x13 };
                        }
                        else if (DiagByteArray[Index] == 0x58 && DiagByteArray[Index + 1] == 0x19)
                        {
                            DiagMID_SID = new byte[] { 0x02 };
                        }
                        else if (DiagByteArray[Index] == 0x59 && DiagByteArray[Index + 1] == 0x19)
                        {
                            DiagMID_SID = new byte[] { 0x04 };
                        }
                        else if (DiagByteArray[Index] == 0x5A && DiagByteArray[Index + 1] == 0x19)
                        {
                            DiagMID_SID = new byte[] { 0x07 };
                        }
                        else if (DiagByteArray[Index] == 0x5B && DiagByteArray[Index + 1] == 0x19)
                        {
                            DiagMID_SID = new byte[] { 0x43, 0x01 };
                        }
                        else if (DiagByteArray[Index] == 0x5C && DiagByteArray[Index + 1] == 0x19)
                        {
                            // This id can carry more records than one output message holds: a
                            // record count at offset 48 above 15 splits the 12-byte records into
                            // ceil(count / 15) messages, while counts of 15 or less take the
                            // single conversion below.
                            DiagMID_SID = new byte[] { 0x43, 0x10 };
                            int dataIndex = 48;
                            byte totalCount = DiagByteArray[dataIndex];
                            if (totalCount > 15)
                            {
                                int headerIndex = 33;
                                int headerLength = 14;
                                byte[] header = new byte[headerLength];
                                Array.Copy(DiagByteArray, headerIndex, header, 0, headerLength);
                                // Example: 20 records give numMsgs 2; message 1 carries sequence
                                // byte 0x21 and 15 records (180 bytes), message 2 carries 0x22 and
                                // 5 records (60 bytes) with the rest of its 180-byte block left
                                // zero.
                                byte maxPerMsg = 15;
                                byte numMsgs = (byte)(totalCount / maxPerMsg);
                                if (totalCount > numMsgs * maxPerMsg)
                                    numMsgs++;
                                // Records start right after the count byte, at offset 49, and
                                // dataIndex advances by each message's record bytes.
                                dataIndex++;
                                for (byte msgNum = 1; msgNum <= numMsgs; msgNum++)
                                {
                                    // Each message holds the 14 bytes from offset 33, a sequence
                                    // byte with the message total in the high nibble and this
                                    // message's number in the low nibble, the total count, then a
                                    // fixed 180-byte record block.
                                    List<Byte> payload = header.ToList();
                                    payload.Add((byte)(numMsgs << 4 | msgNum));
                                    byte countInMsg = msgNum == numMsgs ? (byte)(totalCount - (numMsgs - 1) * maxPerMsg) : maxPerMsg;
                                    payload.Add(totalCount);
                                    int dataLength = countInMsg * 12;
                                    byte[] data = new byte[180];
                                    Array.Copy(DiagByteArray, dataIndex, data, 0, dataLength);
                                    payload.AddRange(data);
                                    byte[] ospMsg = DecorateToOSPMessage(DiagMID_SID, payload.ToArray()).ToArray();
                                    StringBuilder msgBuilder = new StringBuilder();
                                    messageProcessing(ospMsg, 0, 4, 5, HelperFunctions.GetTimeStampInString(), ref msgBuilder);
                                    dataIndex += dataLength;
                                }
                                // Marks the packet as handled so ConverttoOSPAndProcessMsg is not
                                // also called for it.
                                flg_process_OSP = true;
                            }
                        }
                        else if (DiagByteArray[Index] == 0x5D && DiagByteArray[Index + 1] == 0x19)
                        {
                            // Byte 16 (Index + 10) picks one of two sub-ids at the 0x14 threshold;
                            // the next two ids follow the same rule.
                            byte status = DiagByteArray[Index + 10];
                            if (status >= 0x14)
                                DiagMID_SID = new byte[] { 0x30, 0x01 };
                            else
                                DiagMID_SID = new byte[] { 0x30, 0x15 };
                        }
                        else if (DiagByteArray[Index] == 0x5E && DiagByteArray[Index + 1] == 0x19)
                        {
                            byte status = DiagByteArray[Index + 10];
                            if (status >= 0x14)
                                DiagMID_SID = new byte[] { 0x30, 0x02 };
                            else
                                DiagMID_SID = new byte[] { 0x30, 0x14 };
                        }
                        else if (DiagByteArray[Index] == 0x5F && DiagByteArray[Index + 1] == 0x19)
                        {
                            byte status = DiagByteArray[Index + 10];
                            if (status >= 0x14)
                                DiagMID_SID = new byte[] { 0x30, 0x03 };
                            else
                                DiagMID_SID = new byte[] { 0x30, 0x16 };
                        }
                        else if (DiagByteArray[Index] == 0x60 && DiagByteArray[Index + 1] == 0x19)
                        {
                            DiagMID_SID = new byte[] { 0x1F };
                        }
                        else if (DiagByteArray[Index] == 0x61 && DiagByteArray[Index + 1] == 0x19)
                        {
                            DiagMID_SID = new byte[] { 0x40, 0x01 };
                        }
                        else if (DiagByteArray[Index] == 0x7E && DiagByteArray[Index + 1] == 0x14)
                        {
                            // Byte 16 gives the report layout version and the report starts at
                            // offset 17; a complete version 4 report fills the RF status fields,
                            // checks them and refreshes the RF panel and the port's RF status
                            // display. DiagMID_SID stays null, so the packet is also queued as a
                            // hex dump below.
                            byte version = DiagByteArray[16];
                            int dataIndex = 17;
                            int byteArraySize = DiagByteArray.Length - dataIndex;
                            byte[] tempBytes = new byte[byteArraySize];
                            Array.Copy(DiagByteArray, dataIndex, tempBytes, 0, byteArraySize);
                            if(version == 4 && tempBytes.Length >= Marshal.SizeOf(typeof(GnssPrxRfHwStatusReportV4)))
                            {
                                GnssPrxRfHwStatusReportV4 rfStatus = ByteArrayToGnssRfStatusV4(tempBytes);
                                FillGnssRfStatusV4(rfStatus);
                                CheckRfStatus();
                                if (DisplayPanelRFStatus != null)
                                    DisplayPanelRFStatus.Invalidate();
                                PortManager Port = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[RxCtrl.RxCommWindow.sourceDeviceName];
                                clsGlobal.g_objfrmMDIMain.UpdateRFStatus(Port);
                            }
                            else if (version == 5 && tempBytes.Length >= Marshal.SizeOf(typeof(GnssPrxRfHwStatusReportV5)))
                            {
                                ByteArrayToGnssRfStatusV5(tempBytes);
                            }
                        }

                        if (flg_process_OSP == false)
                            ConverttoOSPAndProcessMsg(DiagMID_SID, DiagByteArray, content.IsEvent);
                    }
                    // Cleared after every packet is handled, so each packet is processed only
                    // once.
                    _BufferHDLCDataBytes.Clear();
                }
            }
            catch (Exception ex)
            {
                _BufferHDLCDataBytes.Clear();
                MessageBox.Show("DiagByteToMsgQueue exception" + ex.Message);
            }
        }
        #endregion
    }
}
