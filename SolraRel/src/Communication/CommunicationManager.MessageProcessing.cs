/*
 * Handles one received binary message. It reads the channel, message ID and sub-ID bytes at
 * offsets the caller supplies, and queues a hex log entry for the display. It then switches on the
 * ID, often narrowed by channel or sub-ID, to update receiver-control state, redraw open panels,
 * run auto-reply aiding handlers, write IQ-capture and data-logger files, or change send flow
 * control. After the switch, the same hex text goes to every matching active listener queue and
 * fires any configured trigger messages. The method then clears the comm error count and appends
 * the text to the caller's builder. The display, listener and error-count state are changed under
 * their own locks. Every other field touched here is changed without a lock, and any exception in
 * the main body is caught and reported instead of propagating.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Media;
using System.Threading;
using SolraRel.General;
using SolraRel.Utilities;
using SolraRel.Classes;
using SolraRel.MessageHandling;

using CommonClassLibrary;

namespace SolraRel.Communication
{
    #region CommunicationManager class

    public partial class CommunicationManager: IDisposable
    {
        #region Protected Member methods

        /// <summary>
        /// The three offsets index into fullMsgArr. A chanOffset of 0 means the message carries no
        /// usable channel byte: the log entry then gets channel -1, and the software-version branch
        /// accepts it. The builder receives the message's hex text and a CRLF only when the main
        /// body finishes without throwing, so a failed message adds nothing to it.
        /// </summary>
        void messageProcessing(Byte[] fullMsgArr, int chanOffset, int msgIDOffset, int msgSubIdOffset, string timestamp, ref StringBuilder builder)
        {
            // These are declared before the try so that the listener block and the catch can read
            // them. whatsLeft stays empty if reading an offset throws, which is why the catch
            // rebuilds it.
            int chan = 0;
            int msgID = 0;
            int msgSubID = 0;
            bool chanMatch = false, msgIDMatch = false, msgSubIDMatch = false;
            string whatsLeft = string.Empty;

            try
            {
                // Each ID is a single byte, so it falls in 0..255. An offset at or past the array
                // end throws here, before anything is queued, and the outer catch handles it.
                chan = fullMsgArr[chanOffset];
                msgID = fullMsgArr[msgIDOffset];
                msgSubID = fullMsgArr[msgSubIdOffset];

                // Every ConvertRawToFields call in the switch passes this same variable by ref,
                // and it starts at false for each message.
                bool isCheckSum;
                isCheckSum = false;
                // The hex text is built once and reused for the log entry, the listener copies and
                // the builder output.
                whatsLeft = ByteArrToHexString(fullMsgArr);

                #region Message Logging
                // The log entry always records the message as received (Rx) with the command
                // message type, whatever the ID turns out to be. The switch below reuses this same
                // object when it adds to the message-sequence queue.
                MessageQData newItem = new MessageQData();
                newItem.MessageSource = CommonClassLibrary.CommonClass.MessageSource.Rx;
                newItem.MessageChanId = chanOffset == 0 ? -1 : chan;  //chan show be -1 when didn't get right chanID
                newItem.MessageId = msgID;
                newItem.MessageSubId = msgSubID;
                newItem.MessageType = CommonClassLibrary.CommonClass.MessageType.MivoMex_Command;
                newItem.MessageText = whatsLeft;
                newItem.MessageTime = timestamp;

                // The copy drops the first 4 and the last 4 bytes. For a 20-byte message, bv is 12
                // bytes taken from indices 4 through 15. A message shorter than 8 bytes gives a
                // negative array size, which throws, and the outer catch reports it.
                byte[] bv = new byte[(fullMsgArr.Length - 8)];
                Array.Copy(fullMsgArr, 4, bv, 0, fullMsgArr.Length - 8);
                newItem.BinaryMessage = bv;

                // add raw data to system display queue
                lock (DisplayDataLock)
                {
                    // The oldest entry is removed only when the count already exceeds
                    // MAX_MSG_BUFFER, so the queue settles at MAX_MSG_BUFFER + 1 entries. The lock
                    // keeps this check and the enqueue atomic against other users of
                    // DisplayDataLock.
                    if (DisplayQueue.Count > MAX_MSG_BUFFER)
                    {
                        DisplayQueue.Dequeue();
                    }

                    DisplayQueue.Enqueue(newItem);
                }
                #endregion

                #region Msg Processing
                // An ID with no case here does nothing in the switch. It still reaches the
                // listener, trigger, error-count and builder steps below.
                switch (msgID)
                {
                    case 2: // Measure Navigation Data
                        // On channel 1 the message feeds the position display, and the location
                        // method decides whether it is parsed as a measurement or as a position.
                        // Every other channel parses it as satellite data.
                        if (chan == 1)
                        {
                            #region Being used for position display
                            if (AutoReplyCtrl.PositionRequestCtrl.LocMethod == CommonClass.LocMethodCode.CLASSIC_MODE)
                            {
                                // The timestamp passed here is a fresh one from HelperFunctions,
                                // not the timestamp parameter. The same is true of the MID 69
                                // calls below.
                                RxCtrl.GetMeasurement(HelperFunctions.GetTimeStampInString(), HelperFunctions.ByteToHex(fullMsgArr));
                            }
                            else
                            {
                                RxCtrl.GetPosition(HelperFunctions.GetTimeStampInString(), HelperFunctions.ByteToHex(fullMsgArr));
                            }
                            #endregion
                        }
                        else
                        {
                            #region Being used for config pb & mid 2&4 test
                            getSatellitesDataMsg2(fullMsgArr);
                            #endregion
                        }
                        break;
                    case 4: // Tracker Data
                        getSatellitesDataMsg4(fullMsgArr);
                        break;
                    case 6: // Software Version String
                        // The version is accepted when there is no channel byte or the channel is
                        // 238 or 204. Channel 187 instead feeds TTFF. Any other channel leaves ID
                        // 6 unhandled.
                        if (chanOffset == 0 || chan == 238 || chan == 204)
                        {
                            // The parsed version string becomes the stored receiver version, the
                            // firmware version in the log, and part of the window title, in the
                            // form port name, a space, then the version.
                            RxCtrl.ResetCtrl.ResetRxSwVersion = clsGlobal.g_Protocols.ConvertRawToFields(fullMsgArr, ref isCheckSum, false);
                            Log.FirmwareSWVersion = RxCtrl.ResetCtrl.ResetRxSwVersion;
                            _myWindowTitle = comPort.PortName + " " + RxCtrl.ResetCtrl.ResetRxSwVersion;
                            this.UpdateWindowTitleBar(_myWindowTitle);

                            PortManager objSelect = null;
                            // The port manager is looked up by the receiver window's source device
                            // name, so that all sub-window titles of that port show the new
                            // version.
                            objSelect = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[RxCtrl.RxCommWindow.sourceDeviceName];
                            clsGlobal.g_objfrmMDIMain.UpdateAllPortSubWinTitle(objSelect);

                            ResponsePrint(RxCtrl.ResetCtrl.ResetRxSwVersion);
                        }
                        else if (chan == 187)
                        {
                            // The TTFF calculation reads the hex text and time of this log entry,
                            // plus the configured time-aiding type.
                            RxCtrl.GetTTFFValues(newItem.MessageTime, newItem.MessageText, AutoReplyCtrl.TTBTimeAidingParams.Type);
                            RxCtrl.GetTTFF();

                            if (_ttffDataGridView != null)
                            {
                                // The flag is set before Invalidate so that the grid's repaint
                                // knows to reload TTFF data. The same pair appears in each TTFF
                                // branch below.
                                UpdateTTFFView = true;
                                _ttffDataGridView.Invalidate();
                            }
                        }
                        break;
                    case 7: // Clock Status Data
                        getClkInfoMsg7(fullMsgArr);
                        break;
                    case 10:
                    case 12:
                        // IDs 10 and 12 are recorded in the message-sequence view only when they
                        // arrive on a channel other than 2.
                        if (chan != 2)
                        {
                            // A sequence entry is kept only while the sequence grid and its queue
                            // both exist. The oldest entry is removed only when the count exceeds
                            // MessageSequencesQueueSize, so the queue can hold one more than that
                            // size. The same pattern repeats for IDs 11, 16, 18, 19, 71, 73 and
                            // 75.
                            if (_messageSequencesDataGridView != null)
                            {
                                if (MessageSequencesQueue != null)
                                {
                                    if (MessageSequencesQueue.Count > MessageSequencesQueueSize)
                                    {
                                        MessageSequencesQueue.Dequeue();
                                    }

                                    MessageSequencesQueue.Enqueue(newItem);
                                    _messageSequencesDataGridView.Invalidate();
                                }
                            }
                        }
                        break;
                    case 11:
                        if (chan != 2)
                        {
                            // Sub-ID 128 clears the flags for available position, DR position and
                            // TTFF. The null checks guard only this step, not the sequence-queue
                            // step that follows.
                            if (msgSubID == 128 && RxCtrl != null && RxCtrl.ResetCtrl != null)
                            {
                                RxCtrl.ResetCtrl.ResetDRPositionAvailable = false;
                                RxCtrl.ResetCtrl.ResetPositionAvailable = false;
                                RxCtrl.ResetCtrl.ResetTTFFAvailable = false;
                            }

                            if (_messageSequencesDataGridView != null)
                            {
                                if (MessageSequencesQueue != null)
                                {
                                    if (MessageSequencesQueue.Count > MessageSequencesQueueSize)
                                    {
                                        MessageSequencesQueue.Dequeue();
                                    }

                                    MessageSequencesQueue.Enqueue(newItem);
                                    _messageSequencesDataGridView.Invalidate();
                                }
                            }
                        }
                        break;
                    case 16:
                        if (chan == 2)
                        {
                            if (_messageSequencesDataGridView != null)
                            {
                                if (MessageSequencesQueue != null)
                                {
                                    if (MessageSequencesQueue.Count > MessageSequencesQueueSize)
                                    {
                                        MessageSequencesQueue.Dequeue();
                                    }

                                    MessageSequencesQueue.Enqueue(newItem);
                                    _messageSequencesDataGridView.Invalidate();
                                }
                            }

                            // Hardware-config auto-reply runs on any reset type whose name does
                            // not contain FACTORY. After a factory reset it runs only if aiding
                            // was performed on factory.
                            if (AutoReplyCtrl.AutoReplyParams.AutoReplyHWCfg)
                            {
                                if (!(RxCtrl.ResetCtrl.ResetType.Contains("FACTORY")))
                                {
                                    hwConfigResponseHandler();
                                }
                                else
                                {
                                    if (RxCtrl.ResetCtrl.IsAidingPerformedOnFactory)
                                    {
                                        hwConfigResponseHandler();
                                    }
                                }
                            }
                        }
                        break;
                    case 17:
                        if (chan == 2)
                        {
                            if (AutoReplyCtrl.AutoReplyParams.AutoReplyTimeTrans)
                            {
                                // Time-aiding requests on channel 2 are answered only while
                                // time-transfer auto-reply is on. Otherwise nothing is sent.
                                timeAidingHandler();
                            }
                        }
                        break;
                    case 18:
                        if (chan == 2)
                        {
                            if (_messageSequencesDataGridView != null)
                            {
                                if (MessageSequencesQueue != null)
                                {
                                    if (MessageSequencesQueue.Count > MessageSequencesQueueSize)
                                    {
                                        MessageSequencesQueue.Dequeue();
                                    }

                                    MessageSequencesQueue.Enqueue(newItem);
                                    _messageSequencesDataGridView.Invalidate();
                                }
                            }

                            // On channel 2 the frequency-aiding handler receives the whole message
                            // as hex text.
                            if (AutoReplyCtrl.AutoReplyParams.AutoReplyFreqTrans)
                            {
                                freqAidingHandler(HelperFunctions.ByteToHex(fullMsgArr));
                            }
                        }
                        else
                        {
                            // On any other channel, ID 18 carries a flow-state byte right after
                            // the ID. States 1, 2, 5 and 6 allow sending and flush pending data
                            // through WriteData. States 0 and 4 stop sending. Any other value
                            // leaves OK_TO_SEND as it was.
                            byte flowState = fullMsgArr[msgIDOffset + 1];
                            if (flowState == 1 || flowState == 2 || flowState == 5 || flowState == 6)
                            {
                                OK_TO_SEND = true;
                                WriteData();
                            }
                            else if (flowState == 0 || flowState == 4)
                            {
                                OK_TO_SEND = false;
                            }
                        }
                        break;
                    case 19: // Navigation Parameters
                        if (chan == 2)
                        {
                            if (_messageSequencesDataGridView != null)
                            {
                                if (MessageSequencesQueue != null)
                                {
                                    if (MessageSequencesQueue.Count > MessageSequencesQueueSize)
                                    {
                                        MessageSequencesQueue.Dequeue();
                                    }

                                    MessageSequencesQueue.Enqueue(newItem);
                                    _messageSequencesDataGridView.Invalidate();
                                }
                            }

                            // On channel 2, ID 19 is an approximate-position aiding request,
                            // answered only when that auto-reply option is on.
                            if (AutoReplyCtrl.AutoReplyParams.AutoReplyApproxPos)
                            {
                                approxPosAidingHandler();
                            }
                        }
                        else
                        {
                            // The navigation parameters are parsed first, so that
                            // NavigationParamrters below holds the values from this message.
                            getNavigationParams(fullMsgArr);

                            // The calculation-mode byte is captured once, before any pending
                            // change is applied. Each pending set changes only its own bit in this
                            // value and writes the result. If several flags are pending together,
                            // each write keeps the earlier changes, and each one is followed
                            // by a fresh poll of the navigation parameters.
                            byte positionCalcMode = NavigationParamrters.PositionCalcMode;
                            if (ABPModePendingSet)
                            {
                                if (ABPModeToSet)
                                {
                                    RxCtrl.SetPosCalcMode(positionCalcMode = (byte)(positionCalcMode | 0x01));
                                }
                                else
                                {
                                    // Example: with a captured mode of 0x05, clearing the ABP bit
                                    // gives 0x05 & 0xFE = 0x04. If the 5 Hz clear is also pending,
                                    // it then writes 0x04 & 0xFB = 0x00, keeping the ABP change.
                                    RxCtrl.SetPosCalcMode(positionCalcMode = (byte)(positionCalcMode & 0xFE));
                                }

                                ABPModePendingSet = false;
                                RxCtrl.PollNavigationParameters();
                            }

                            if (FiveHzNavModePendingSet)
                            {
                                if (FiveHzNavModeToSet)
                                {
                                    RxCtrl.SetPosCalcMode(positionCalcMode = (byte)(positionCalcMode | 0x04));
                                }
                                else
                                {
                                    RxCtrl.SetPosCalcMode(positionCalcMode = (byte)(positionCalcMode & 0xFB));
                                }

                                FiveHzNavModePendingSet = false;
                                RxCtrl.PollNavigationParameters();
                            }

                            if (SBASRangingPendingSet)
                            {
                                if (SBASRangingToSet)
                                {
                                    RxCtrl.SetPosCalcMode(positionCalcMode = (byte)(positionCalcMode | 0x08));
                                }
                                else
                                {
                                    RxCtrl.SetPosCalcMode(positionCalcMode = (byte)(positionCalcMode & 0xF7));
                                }

                                SBASRangingPendingSet = false;
                                RxCtrl.PollNavigationParameters();
                            }

                            if (FastTimeSyncPendingSet)
                            {
                                if (FastTimeSyncToSet)
                                {
                                    RxCtrl.SetPosCalcMode(positionCalcMode = (byte)(positionCalcMode | 0x10));
                                }
                                else
                                {
                                    RxCtrl.SetPosCalcMode(positionCalcMode = (byte)(positionCalcMode & 0xEF));
                                }

                                FastTimeSyncPendingSet = false;
                                RxCtrl.PollNavigationParameters();
                            }

                            if (TenHzNavModePendingSet)
                            {
                                if (TenHzNavModeToSet)
                                {
                                    RxCtrl.SetPosCalcMode(positionCalcMode = (byte)(positionCalcMode | 0x20));
                                }
                                else
                                {
                                    RxCtrl.SetPosCalcMode(positionCalcMode = (byte)(positionCalcMode & 0xDF));
                                }

                                TenHzNavModePendingSet = false;
                                RxCtrl.PollNavigationParameters();
                            }

                            if (TwentyHzNavModePendingSet)
                            {
                                if (TwentyHzNavModeToSet)
                                {
                                    RxCtrl.SetPosCalcMode(positionCalcMode = (byte)(positionCalcMode | 0x40));
                                }
                                else
                                {
                                    RxCtrl.SetPosCalcMode(positionCalcMode = (byte)(positionCalcMode & 0xBF));
                                }

                                TwentyHzNavModePendingSet = false;
                                RxCtrl.PollNavigationParameters();
                            }

                            // Smooth-track mode is sent through its own call and does not touch
                            // positionCalcMode. It is still followed by a poll, like the bit
                            // changes.
                            if (SmoothTrackPendingSet)
                            {
                                RxCtrl.SetSmoothTrackMode(SmoothTrackModeToSet);

                                SmoothTrackPendingSet = false;
                                RxCtrl.PollNavigationParameters();
                            }

                            #region Display
                            // The field text and its formatted form are both printed. The
                            // formatting also uses the stored software version, so the output
                            // depends on a version message having been handled earlier.
                            string temp = clsGlobal.g_Protocols.ConvertRawToFields(fullMsgArr, ref isCheckSum, false);
                            StringRxNavParams = RxCtrl.FormatNavParameters(temp, RxCtrl.ResetCtrl.ResetRxSwVersion);
                            ResponsePrint(temp);
                            ResponsePrint(StringRxNavParams);
                            #endregion
                        }
                        break;
                    case 30: // Power Measurement
                        getSatellitesDataMsg30(fullMsgArr);
                        break;
                    case 41:
                        getSatellitesDataMsg41(fullMsgArr);

                        // A delayed MEMS enable fires when the newest stored position's TOW is
                        // within 0.51 of MEMsEnableTOW. For example, target 100.0 and TOW 100.4
                        // differ by 0.4 and fire, while 100.6 does not. If RxCtrl is null, the
                        // flag stays set and the check repeats on the next ID 41.
                        if (IsDelayMemsEnable && (this.dataGui.Positions.PositionList.Count > 0))
                        {
                            // This reads only the last entry of the position list, and the Count
                            // check before it keeps the index from going negative.
                            double tow = ((PositionInfo.PositionStruct)this.dataGui.Positions.PositionList[this.dataGui.Positions.PositionList.Count - 1]).TOW;

                            if (Math.Abs(MEMsEnableTOW - tow) < 0.51)
                            {
                                if (RxCtrl != null)
                                {
                                    RxCtrl.SetMEMSMode(1);
                                    IsDelayMemsEnable = false;
                                }
                            }
                        }

                        break;
                    case 46:
                    case 63:
                        #region Test Mode Results
                        // IDs 46 and 63 are always converted to field text, whatever the sub-ID,
                        // before the sub-ID decides where the text goes.
                        string tm8ResultTableMid112 = "";
                        tm8ResultTableMid112 = clsGlobal.g_Protocols.ConvertRawToFields(fullMsgArr, ref isCheckSum, false);
                        // Sub-ID 8 results are appended as one line to the TM8 writer while it is
                        // open.
                        if ((msgSubID == 8) && (fWriterTM8 != null))
                        {
                            try
                            {
                                fWriterTM8.WriteLine(tm8ResultTableMid112);
                            }
                            catch (Exception e)
                            {
                                // A failed write shows a dialog, closes the writer and clears
                                // _headerDetected. This inner catch keeps the failure from
                                // reaching the outer catch, so processing continues.
                                MessageBox.Show("Error Written to log file: " + e.ToString(), "ERROR",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (fWriterTM8 != null)
                                    fWriterTM8.Close();
                                _headerDetected = false; // Reset the header flags, s.t. no file ramp fault from data logger side
                            }
                        }

                        // Only sub-ID 9 is treated as IQ data. Every other sub-ID is printed as
                        // text. Sub-ID 9 is used on SS5 receivers or the MIVOMEX3 family, and on
                        // anything else it is ignored.
                        if (msgSubID != 9)
                        {
                            ResponsePrint(tm8ResultTableMid112);
                        }
                        else if (this.IsSS5Rx() == true) // IQ capture
                        {
                            // The 131072-byte buffer holds 256 messages of 512 bytes each, and it
                            // is created on first use and then reused.
                            if (_IQBuffer == null) { _IQBuffer = new byte[131072]; }
                            // The byte three past the ID is the message sequence number. A payload
                            // is copied only when it equals the expected count IQdataMsgSeqNum, so
                            // repeated or out-of-order messages are dropped and the expected count
                            // does not advance.
                            if ((IQNumBufferRcvd_TM9ByCWCFG < IQNumBuffersExpected_TM9ByCWCFG) && (IQdataMsgSeqNum == fullMsgArr[msgIDOffset + 3]))
                            {
                                // Each message's payload starts at its sequence number times 512.
                                // Sequence 3 starts at index 1536.
                                int startIndex = (IQdataMsgSeqNum * 512);     //index for each message received
                                for (int qq = (msgIDOffset + 4); qq < (fullMsgArr.Length - 4); qq++)
                                {
                                    _IQBuffer[startIndex++] = fullMsgArr[qq];
                                }
                                IQdataMsgSeqNum++;
                            }

                            // In a 100-buffer capture, sequence number 31 ends the capture. Only
                            // the first 16384 bytes (32 messages × 512) are written, and the
                            // received count is forced to the expected count, so the status panel
                            // shows it as complete.
                            if ((IQNumBuffersExpected_TM9ByCWCFG == 100) && (fullMsgArr[msgIDOffset + 3] == 31))
                            {
                                for (int qq = 0; qq < 16384; qq++)
                                {
                                    IQBinaryWriter_TM9ByCWCFG.Write(_IQBuffer[qq]);
                                }
                                IQNumBufferRcvd_TM9ByCWCFG = IQNumBuffersExpected_TM9ByCWCFG;
                                if (DisplayPanelIQStatus_TM9ByCWCFG != null) { DisplayPanelIQStatus_TM9ByCWCFG.Invalidate(); }
                                if (IQFileStream_TM9ByCWCFG != null) { IQFileStream_TM9ByCWCFG.Close(); }
                                if (IQBinaryWriter_TM9ByCWCFG != null) { IQBinaryWriter_TM9ByCWCFG.Close(); }
                                IQDataLogTimer_TM9ByCWCFG.Stop();
                                SystemSounds.Exclamation.Play();
                            }
                            else if (fullMsgArr[msgIDOffset + 3] == 255)
                            {
                                // Sequence number 255 marks the end of one buffer and adds one to
                                // the received count.
                                IQNumBufferRcvd_TM9ByCWCFG++;
                                // The buffer is written to disk only after all 256 messages were
                                // accepted in order, which leaves the expected count at 256. The
                                // count then returns to 0 for the next buffer. If a message was
                                // missed, the count stays below 256 and that buffer is not
                                // written.
                                if (IQdataMsgSeqNum == 256)
                                {
                                    for (int qq = 0; qq < 131072; qq++)
                                    {
                                        IQBinaryWriter_TM9ByCWCFG.Write(_IQBuffer[qq]);
                                    }
                                    IQdataMsgSeqNum = 0;
                                }
                                if (DisplayPanelIQStatus_TM9ByCWCFG != null) { DisplayPanelIQStatus_TM9ByCWCFG.Invalidate(); }

                                // Once the received count reaches the expected count, the file and
                                // writer are closed, the capture timer stops and a sound plays.
                                if (IQNumBufferRcvd_TM9ByCWCFG == IQNumBuffersExpected_TM9ByCWCFG)
                                {
                                    if (IQFileStream_TM9ByCWCFG != null) { IQFileStream_TM9ByCWCFG.Close(); }
                                    if (IQBinaryWriter_TM9ByCWCFG != null) { IQBinaryWriter_TM9ByCWCFG.Close(); }
                                    IQDataLogTimer_TM9ByCWCFG.Stop();
                                    SystemSounds.Exclamation.Play();
                                }
                            }
                        }
                        else if (_productFamily == CommonClass.ProductType.MIVOMEX3)
                        {
                            // The MIVOMEX3 path writes each message's payload straight to the file
                            // without buffering, but only while captures are still outstanding.
                            if (IQnumcaptured < IQNumCaptures)
                            {
                                for (int qq = msgIDOffset + 4; qq < (fullMsgArr.Length - 4); qq++)
                                {
                                    IQBinaryWriter.Write(fullMsgArr[qq]);
                                }
                            }
                            // Sequence number 255 ends one capture. If captures remain, the
                            // receiver is switched back into mode 9 to start the next one, with a
                            // 10 ms pause. When the count reaches IQNumCaptures, the file is
                            // closed and the timer stops. For example, with 3 captures, the third
                            // 255 closes the file.
                            if (fullMsgArr[msgIDOffset + 3] == 255)
                            {
                                IQnumcaptured++;

                                if (DisplayPanelIQStatus != null) { DisplayPanelIQStatus.Invalidate(); }

                                if (IQnumcaptured < IQNumCaptures)
                                {
                                    RxCtrl.SendSwitchOperationMode(9, 0, 0, 0);
                                    Thread.Sleep(10);
                                }
                                else if (IQnumcaptured == IQNumCaptures)
                                {
                                    if (DisplayPanelIQStatus != null) { DisplayPanelIQStatus.Invalidate(); }
                                    if (IQFileStream != null) { IQFileStream.Close(); }
                                    if (IQBinaryWriter != null) { IQBinaryWriter.Close(); }
                                    IQDataLogTimer.Stop();
                                    SystemSounds.Exclamation.Play();
                                }
                            }
                        }
                        #endregion
                        break;
                    case 48:
                        #region MivoMex Advanced DR Messages
                        // Sub-IDs that have no case here parse nothing, but the drive-test panels
                        // below are still redrawn.
                        switch (msgSubID)
                        {
                            case 1:
                                {
                                    // Each parse passes true for its last argument only when the
                                    // receive transmission type is HDLC.
                                    string resultTableMid48 = clsGlobal.g_Protocols.ConvertRawToFields(fullMsgArr, ref isCheckSum, CommunicationManager.TransmissionType.HDLC == RxTransType);
                                    StringDRNavStatus = RxCtrl.FormatDRStatusString(resultTableMid48);
                                }
                                break;
                            case 2:
                                {
                                    string resultTableMid48 = clsGlobal.g_Protocols.ConvertRawToFields(fullMsgArr, ref isCheckSum, CommunicationManager.TransmissionType.HDLC == RxTransType);
                                    RxCtrl.FormatDRStateString(resultTableMid48, out StringDRNavState, out DriveTestDRStateLst);
                                }
                                break;
                            case 3:
                                {
                                    string resultTableMid48 = clsGlobal.g_Protocols.ConvertRawToFields(fullMsgArr, ref isCheckSum, CommunicationManager.TransmissionType.HDLC == RxTransType);
                                    StringDRNavSubsystemData = RxCtrl.FormatNavSubSysString(resultTableMid48, out DriveTestData_48_3Lst);
                                }
                                break;
                            case 0x14:
                                {
                                    // Listeners of DRNavStateUpdated are told about this port
                                    // before the message itself is parsed.
                                    if (DRNavStateUpdated != null)
                                    {
                                        DRNavStateUpdated(PortName);
                                    }
                                    string resultTableMid48 = clsGlobal.g_Protocols.ConvertRawToFields(fullMsgArr, ref isCheckSum, CommunicationManager.TransmissionType.HDLC == RxTransType);
                                    RxCtrl.FormatDRState_1_String(resultTableMid48, out DriveTestData_48_20Lst);
                                }
                                break;
                            case 0x15:
                                {
                                    string resultTableMid48 = clsGlobal.g_Protocols.ConvertRawToFields(fullMsgArr, ref isCheckSum, CommunicationManager.TransmissionType.HDLC == RxTransType);
                                    RxCtrl.FormatDRGnssOdoInfo(resultTableMid48, out DriveTestData_48_21Lst);
                                }
                                break;
                        }

                        // Only one of the two drive-test state forms is redrawn, the standard one
                        // if it is open and otherwise the SDR3 one. The remaining panels are each
                        // redrawn when they are open.
                        if (this.DisplayFormDriveTestStates != null)
                        {
                            this.DisplayFormDriveTestStates.Invalidate();
                        }
                        else if (this.DisplayFormDriveTestSDR3States != null)
                        {
                            this.DisplayFormDriveTestSDR3States.Invalidate();
                        }

                        if (this.DisplayPanelCombinedDriveTestEng != null)
                        {
                            this.DisplayPanelCombinedDriveTestEng.Invalidate();
                        }

                        if (this.DisplayPanelCombinedDriveTestMktg != null)
                        {
                            this.DisplayPanelCombinedDriveTestMktg.Invalidate();
                        }

                        if (this.DisplayPanelFieldTestDriveTest != null)
                        {
                            this.DisplayPanelFieldTestDriveTest.Invalidate();
                        }

                        if (this.DisplayPanelDRStatusStates != null)
                        {
                            this.DisplayPanelDRStatusStates.Invalidate();
                        }
                        #endregion
                        break;
                    case 67: // Messages related to Navigation data
                        // Sub-IDs 1 and 16 first save m_NavData's navigation type, GPS week and
                        // TOW, as they stand before ProcessMessageNew is called with this message.
                        if ((msgSubID == 1) || (msgSubID == 16))
                        {
                            lastNavTypeMsg67_1 = m_NavData.NavType;
                            lastWeekNumberMsg67_1 = m_NavData.GPSWeek;
                            lastTOWMsg67_1 = m_NavData.TOW;
                            ProcessMessageNew(fullMsgArr);

                            // The CSV running-status check runs only while at least one drive-test
                            // display is open.
                            if (this.DisplayFormDriveTestStates != null
                                || this.DisplayFormDriveTestSDR3States != null
                                || this.DisplayPanelCombinedDriveTestEng != null
                                || this.DisplayPanelCombinedDriveTestMktg != null
                                || this.DisplayPanelFieldTestDriveTest != null)
                            {
                                GetSIRFDRiveRunningStatusFromCSV(true);
                            }
                        }
                        break;
                    case 68:
                        getDataMsg68(fullMsgArr);
                        break;
                    case 69:
                        #region MID 69
                        switch (msgSubID)
                        {
                            case 1:
                                RxCtrl.GetPosition(HelperFunctions.GetTimeStampInString(), HelperFunctions.ByteToHex(fullMsgArr));
                                break;
                            case 2:
                                RxCtrl.GetMeasurement(HelperFunctions.GetTimeStampInString(), HelperFunctions.ByteToHex(fullMsgArr));
                                break;
                            case 132:
                                // The Wi-Fi solution is parsed only when its display and data
                                // object both exist, so messages that arrive while the view is
                                // closed are skipped.
                                if (DisplayWiFiSolutionData != null && WiFiSolutionData != null)
                                {
                                    getWiFiSolutionNAPsDataMsg69Sid132(fullMsgArr);
                                    UpdateWiFiSolutionDataView = true;
                                    DisplayWiFiSolutionData.Invalidate();
                                }
                                break;
                        } // end of sub-switch
                        #endregion MID 69
                        break;
                    case 70:
                        // Sub-IDs 14 and 15 print the storage type and the storage map. Any other
                        // sub-ID of 70 does nothing.
                        if (msgSubID == 14)
                        {
                            string storageType = getStorageType(fullMsgArr);
                            ResponsePrint(storageType);
                        }
                        if (msgSubID == 15)
                        {
                            string storageMap = getStorageMap(fullMsgArr);
                            ResponsePrint(storageMap);
                        }
                        break;
                    case 71: // Hardware Config Req (16[46])
                        if (_messageSequencesDataGridView != null)
                        {
                            if (MessageSequencesQueue != null)
                            {
                                if (MessageSequencesQueue.Count > MessageSequencesQueueSize)
                                {
                                    MessageSequencesQueue.Dequeue();
                                }

                                MessageSequencesQueue.Enqueue(newItem);
                                _messageSequencesDataGridView.Invalidate();
                            }
                        }

                        if (AutoReplyCtrl.AutoReplyParams.AutoReplyHWCfg)
                        {
                            // Compared with the ID 16 path, the COLD_NO_AIDING reset type is also
                            // sent to the factory-style check, so after it a reply needs
                            // IsAidingPerformedOnFactory.
                            if (!(RxCtrl.ResetCtrl.ResetType.Contains("FACTORY"))
                                && (RxCtrl.ResetCtrl.ResetType != "COLD_NO_AIDING"))
                            {
                                hwConfigResponseHandler();
                            }
                            else
                            {
                                if (RxCtrl.ResetCtrl.IsAidingPerformedOnFactory)
                                {
                                    hwConfigResponseHandler();
                                }
                            }
                        }
                        break;
                    case 72:
                        // Sub-IDs 1, 62, 63, 64 and 255 all go to the sensor-reading parser, and 4
                        // and 7 both go to the heading parser. Sub-IDs that are not listed are
                        // ignored.
                        switch (msgSubID)
                        {
                            case 1:
                            case 62:
                            case 63:
                            case 64:
                            case 255:
                                getSensorReadingsMsg72(fullMsgArr);
                                break;
                            case 2:
                                getFactoryParamsMsg72(fullMsgArr);
                                break;
                            case 3:
                                getRxStateMsg72(fullMsgArr);
                                break;
                            case 4:
                            case 7:
                                getHeadingDataMsg72(fullMsgArr);
                                break;
                            case 9:
                                getPTADataMsg72(fullMsgArr);
                                break;
                        }
                        break;
                    case 73:
                        #region case 73
                        if (_messageSequencesDataGridView != null)
                        {
                            if (MessageSequencesQueue != null)
                            {
                                if (MessageSequencesQueue.Count > MessageSequencesQueueSize)
                                {
                                    MessageSequencesQueue.Dequeue();
                                }

                                MessageSequencesQueue.Enqueue(newItem);                            
                                _messageSequencesDataGridView.Invalidate();
                            }
                        }

                        // After the sequence record, sub-IDs 1, 2 and 3 select the
                        // approximate-position, time or frequency aiding reply, each gated by its
                        // own auto-reply option.
                        switch (msgSubID)
                        {
                            case 1:
                                if (AutoReplyCtrl.AutoReplyParams.AutoReplyApproxPos)
                                {
                                    approxPosAidingHandler();
                                }
                                break;
                            case 2:
                                if (AutoReplyCtrl.AutoReplyParams.AutoReplyTimeTrans)
                                {
                                    timeAidingHandler();
                                }
                                break;
                            case 3:
                                if (AutoReplyCtrl.AutoReplyParams.AutoReplyFreqTrans)
                                {
                                    freqAidingHandler(HelperFunctions.ByteToHex(fullMsgArr));
                                }
                                break;
                        }
                        #endregion case 73
                        break;
                    case 75:
                        if (_messageSequencesDataGridView != null)
                        {
                            if (MessageSequencesQueue != null)
                            {
                                if (MessageSequencesQueue.Count > MessageSequencesQueueSize)
                                {
                                    MessageSequencesQueue.Dequeue();
                                }

                                MessageSequencesQueue.Enqueue(newItem);
                                _messageSequencesDataGridView.Invalidate();
                            }
                        }

                        // For sub-ID 1, the byte after the sub-ID selects the action. 0xD2 runs
                        // the position-request acknowledgment handler, 0x80 marks the receiver
                        // reset as acknowledged, and any other value is ignored.
                        if (msgSubID == 0x01)
                        {
                            if (fullMsgArr[msgSubIdOffset + 1] == 0xD2)
                            {
                                posReqAckHandler();
                            }
                            else if (fullMsgArr[msgSubIdOffset + 1] == 0x80)
                            {
                                m_NavData.RxResetAck = true;
                            }
                        }
                        break;
                    case 78:
                        switch (msgSubID)
                        {
                            case 17:
                                {
                                    string locationTechResponse = clsGlobal.g_Protocols.ConvertRawToFields(fullMsgArr, ref isCheckSum, false);
                                    ResponsePrint(locationTechResponse);
                                    // The printed text is also parsed into the location-technology
                                    // manager's last response, and then a data-update notice is
                                    // raised for this manager.
                                    LocationTechnologyManager.LastResponse = LocationTechnologyStatusResponse.CreateFromGPSLine(locationTechResponse);
                                    DataUpdated(this, CommunicationManager.DataUpdateType.LocationTechnologies);
                                }
                                break;
                            case 129:
                                if (DisplayWiFiScanData != null)
                                {
                                    getWiFiSolutionNAPsDataMsg78Sid129(fullMsgArr);
                                    UpdateWiFiScanDataView = true;
                                    DisplayWiFiScanData.Invalidate();
                                }
                                break;
                            case 132:
                                if (DisplayAPsAssistData != null && APTileList != null)
                                {
                                    getAPAssistDataMsg78Sid132(fullMsgArr);
                                    int lastTileIndex = APTileList.Count - 1;
                                    // The AP assist view is redrawn only when the newest tile's
                                    // sequence number equals its end sequence number, meaning the
                                    // final piece of that tile has arrived. An empty tile list
                                    // never triggers a redraw.
                                    if (lastTileIndex >= 0 && APTileList[lastTileIndex].SeqNo == APTileList[lastTileIndex].EndSeqNo)
                                    {
                                        UpdateAPsAssistDataView = true;
                                        DisplayAPsAssistData.Invalidate();
                                    }
                                }
                                break;
                            case 134:
                                if (DisplayWiFiSolutionData != null && WiFiSolutionData != null)
                                {
                                    getWiFiSolutionNAPsDataMsg78Sid134(fullMsgArr);
                                    UpdateWiFiSolutionDataView = true;
                                    DisplayWiFiSolutionData.Invalidate();
                                }
                                break;
                            case 163:
                                handleMEIEncMsg(fullMsgArr);
                                break;
                        }
                        break;
                    case 91:
                        #region Mask 3
                        switch (msgSubID)
                        {
                            case 0x03:
                                getAGCDataMsg91(fullMsgArr);
                                break;
                        }
                        #endregion
                        break;
                    case 93:
                        if (ClkModelData != null)
                        {
                            // The clock text is the logged hex text with its spaces removed.
                            string clkText = newItem.MessageText.Replace(" ", "");
                            if (msgSubID == 2)
                            {
                                try
                                {
                                    // The substring drops the first 12 and the last 8 characters.
                                    // A 60-character text yields the 40 characters from index 12
                                    // to 51. Text shorter than 20 characters makes Substring
                                    // throw. The empty catch then leaves the data and flags as
                                    // they were.
                                    ClkModelData.ClkTempData = clkText.Substring(12, clkText.Length - 20);
                                    ClkModelData.IsNewClkTempData = true;
                                    ClkModelData.RxClkTempData = true;
                                }
                                catch
                                {
                                }
                            }
                            else if (msgSubID == 15)
                            {
                                try
                                {
                                    ClkModelData.ClkPolyData = clkText.Substring(12, clkText.Length - 20);
                                    ClkModelData.IsNewClkPolyData = true;
                                    ClkModelData.RxClkPolyData = true;
                                }
                                catch
                                {
                                }
                            }

                            // Clock-model mode is turned on once both a temperature table and a
                            // polynomial table have been received, in either order. Both flags are
                            // then cleared, so the next activation needs a fresh pair.
                            if (ClkModelData.RxClkPolyData && ClkModelData.RxClkTempData)
                            {
                                RxCtrl.ClkModelModeCtrl(true);
                                ClkModelData.RxClkPolyData = false;
                                ClkModelData.RxClkTempData = false;
                            }
                        }
                        break;
                    case 172: //DR input car bus data
                        if (msgSubID == 0x09)
                        {
                            // Sub-ID 0x09 fills the car-bus text and lists, and 0x13 fills the
                            // sensor text and lists. Both write DriveTestDRSensorLst and
                            // SensorDataType, so the last of the two to arrive sets them.
                            RxCtrl.FormatInputCarBusDataString(clsGlobal.g_Protocols.ConvertRawToFields(fullMsgArr, ref isCheckSum, CommunicationManager.TransmissionType.HDLC == RxTransType),
                                out StringDRInputCarBusData, out DriveTestDRSensorLst, out SensorDataType, out ArrayListDRSensorData_9, out ListDRSensorDataReverse_9);
                        }
                        else if (msgSubID == 0x13)
                        {
                            RxCtrl.FormatDRSensorDataString(clsGlobal.g_Protocols.ConvertRawToFields(fullMsgArr, ref isCheckSum, CommunicationManager.TransmissionType.HDLC == RxTransType),
                                out StringDRSensorData, out DriveTestDRSensorLst, out SensorDataType, out ArrayListDRSensorData_19);
                        }
                        if (this.DisplayPanelDRSensors != null)
                        {
                            this.DisplayPanelDRSensors.Invalidate();
                        }

                        if (this.DisplayPanelFieldTestDRSensors != null)
                        {
                            this.DisplayPanelFieldTestDRSensors.Invalidate();
                            // Update repaints at once, while Invalidate only queues a repaint.
                            // These two field-test panels therefore redraw before this method
                            // returns.
                            this.DisplayPanelFieldTestDRSensors.Update();
                        }
                        if (this.DisplayFormDriveTestStates != null)
                        {
                            this.DisplayFormDriveTestStates.Invalidate();
                        }
                        else if (this.DisplayFormDriveTestSDR3States != null)
                        {
                            this.DisplayFormDriveTestSDR3States.Invalidate();
                        }

                        if (this.DisplayPanelCombinedDriveTestEng != null)
                        {
                            this.DisplayPanelCombinedDriveTestEng.Invalidate();
                        }

                        if (this.DisplayPanelCombinedDriveTestMktg != null)
                        {
                            this.DisplayPanelCombinedDriveTestMktg.Invalidate();
                        }

                        if (this.DisplayPanelFieldTestDriveTest != null)
                        {
                            this.DisplayPanelFieldTestDriveTest.Invalidate();
                            this.DisplayPanelFieldTestDriveTest.Update();
                        }
                        break;
                    case 178:  //GSD4e OSP msg
                        switch (msgSubID)
                        {
                            case 0x04:
                                #region Mask 4
                                // The peek reply is kept as hex text in PeekResponseString. The
                                // eFuse step below reads it and then empties it.
                                PeekResponseString = HelperFunctions.ByteToHex(fullMsgArr);
                                // The raw and formatted peek text is printed for every user who is
                                // not an all-marketing user.
                                if (!clsGlobal.IsAllMarketingUser())
                                {
                                    ResponsePrint(PeekResponseString);
                                    ResponsePrint(RxCtrl.FormatPeek178Sid4Msg(fullMsgArr));
                                }

                                if (this.InputDeviceMode == CommonClass.InputDeviceModes.HYSTERSIS)
                                {
                                    this.SendPMMessage(_rxEventType.response_PeekPoke);
                                }

                                if (DisplayPanelLODGUI != null)
                                {
                                    DisplayPanelLODGUI.Invalidate();
                                }

                                #region Efuse Checking in Progress
                                // During an eFuse check, each peek reply counts as one register
                                // read. The 8 characters from index 22 of the space-stripped text
                                // are added to RegsData with a trailing space.
                                if (this.EfuseData != null)
                                {
                                    if (this.EfuseData.CheckInprogress == true)
                                    {
                                        this.EfuseData.MsgRx++;
                                        if (!string.IsNullOrEmpty(PeekResponseString))
                                        {
                                            PeekResponseString = PeekResponseString.Replace(" ", "");
                                            UInt32 MsgAddress = Convert.ToUInt32(PeekResponseString.Substring(14, 8), 16);
                                            UInt32 Regsval = Convert.ToUInt32(PeekResponseString.Substring(22, 8), 16);
                                            this.EfuseData.RegsData.Append(PeekResponseString.Substring(22, 8));
                                            this.EfuseData.RegsData.Append(" ");
                                            PeekResponseString = string.Empty;
                                        }

                                        // When the number of replies reaches Max_REG_CNT, the
                                        // collected register text goes to the chip-variant lookup
                                        // and the result is printed. Init then resets the check.
                                        if (this.EfuseData.MsgRx == this.EfuseData.Max_REG_CNT)
                                        {
                                            string ss = "Chip Variant: " + HelperFunctions.GetChipVariants(this.EfuseData.Version, this.EfuseData.RegsData.ToString().Trim());
                                            ResponsePrint(ss);
                                            this.EfuseData.Init();
                                        }
                                    }
                                }
                                #endregion

                                // When the byte two past the ID is 0x02, the payload from nine
                                // bytes past the ID up to the last 4 bytes is written to a fixed
                                // file path. File.Create replaces any earlier file there. Failures
                                // are reported through WriteApp, and processing continues.
                                if (fullMsgArr[msgIDOffset + 2] == 0x02) //in this case, infor from multiple peeks
                                {
                                    try
                                    {
                                        FileStream PeekMultiFile = File.Create(@"C:\MultiPeek.bin");
                                        BinaryWriter PeekMultiBinWriter = new BinaryWriter(PeekMultiFile);
                                        for (int j = (msgIDOffset + 9); j < (fullMsgArr.Length - 4); j++)
                                        {
                                            PeekMultiBinWriter.Write(fullMsgArr[j]);
                                        }
                                        PeekMultiBinWriter.Close();
                                        PeekMultiFile.Close();
                                    }
                                    catch (Exception er)
                                    {
                                        this.WriteApp(string.Format("Can't write peek data to file!\n{0}", er.Message));
                                    }
                                }
                                #endregion
                                break;
                            case 0x0A:
                            case 0x10:
                                // Tracker settings are parsed first and then the tracker display
                                // is reset, so the reset sees the new values.
                                PollICTrackerSettings(fullMsgArr);
                                ResetTrackerDelegate(null, null);
                                break;
                            case 0x90:
                                // Sub-IDs 0x90 and 0x91 are passed on as PM prompt and PM
                                // acknowledgment events, but only in HYSTERSIS input mode.
                                if (this.InputDeviceMode == CommonClass.InputDeviceModes.HYSTERSIS)
                                {
                                    this.SendPMMessage(_rxEventType.response_PMPrompt);
                                }
                                break;
                            case 0x91:
                                if (this.InputDeviceMode == CommonClass.InputDeviceModes.HYSTERSIS)
                                {
                                    this.SendPMMessage(_rxEventType.response_PMAck);
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    case 225: // Navigation Libraries 255[6]
                        #region Preload File
                        if (msgSubID == 6)
                        {
                            // For sub-ID 6, TTFF is always computed unless the protocol is OSP.
                            // Under OSP it is computed only while auto-reply is off.
                            if (MessageProtocol != "OSP")
                            {
                                RxCtrl.GetTTFFValues(newItem.MessageTime, newItem.MessageText, AutoReplyCtrl.TTBTimeAidingParams.Type); //over 1st and 2nd pos
                                RxCtrl.GetTTFF();
                                
                                if (_ttffDataGridView != null)
                                {
                                    UpdateTTFFView = true;
                                    _ttffDataGridView.Invalidate();
                                }
                            }
                            else
                            {
                                if (!AutoReplyCtrl.AutoReplyParams.AutoReply)
                                {
                                    RxCtrl.GetTTFFValues(newItem.MessageTime, newItem.MessageText, AutoReplyCtrl.TTBTimeAidingParams.Type); //over 1st and 2nd pos
                                    RxCtrl.GetTTFF();
                                    
                                    if (_ttffDataGridView != null)
                                    {
                                        UpdateTTFFView = true;
                                        _ttffDataGridView.Invalidate();
                                    }
                                }
                            }
                        }
                        else if (msgSubID == 7)
                        {
                            RxCtrl.GetTTFFValues(newItem.MessageTime, newItem.MessageText, AutoReplyCtrl.TTBTimeAidingParams.Type); //over 2nd pos
                            RxCtrl.GetTTFF();
                            
                            if (_ttffDataGridView != null)
                            {
                                UpdateTTFFView = true;
                                _ttffDataGridView.Invalidate();
                            }
                        }
                        #endregion
                        #region GPS Flash
                        else if ((msgSubID) == 32)	// Data log start-retrieve response header
                        {
                            // The data-log header is written as one line to the flash log when it
                            // is open. Sub-IDs 35 and 36 below follow the same pattern.
                            string headerFields = clsGlobal.g_Protocols.ConvertRawToFields(fullMsgArr, ref isCheckSum, false);
                            string writeOut = headerFields;
                            if (_st_FlashLog != null)
                            {
                                try
                                {
                                    _st_FlashLog.WriteLine(writeOut);
                                }
                                catch (Exception e)
                                {
                                    // In data-logger auto-test mode, a write error goes to the
                                    // error log, not to a dialog, so an unattended run does not
                                    // block. In both cases the log is closed and _headerDetected
                                    // is cleared.
                                    if (clsGlobal.DataLoggerAutoTest)
                                    {
                                        Log.ErrorWriteLine(string.Format("DL Error 2: {0}", e.ToString()));
                                    }
                                    else
                                    {
                                        MessageBox.Show("Error Written to log file: " + e.ToString(), "ERROR",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                     
                                    if (_st_FlashLog != null)
                                        _st_FlashLog.Close();
                                    _headerDetected = false; // Reset the header flags, s.t. no file ramp fault from data logger side
                                }
                            }
                        }
                        else if ((msgSubID) == 33)	// Data log payload end response
                        {
                            // The end-of-payload reply signals the retrieval control thread to
                            // stop and closes the flash log.
                            DataLoggerRetrieveDone = true; // Flag to stop control thread
                            if (_st_FlashLog != null)
                            {
                                _st_FlashLog.Close();
                            }
                        }
                        else if ((msgSubID) == 34) // Data log Status
                        {
                            // The status reply is only printed and never written to the flash log.
                            string statusOut = getFlashLogStatus(fullMsgArr);
                            ResponsePrint(statusOut);
                        }
                        else if ((msgSubID == 35) || (msgSubID == 36)) // Data log Parameters and erase parameters
                        {
                            string paramFields = clsGlobal.g_Protocols.ConvertRawToFields(fullMsgArr, ref isCheckSum, false);
                            string dataLogParamStr = paramFields;
                            if (_st_FlashLog != null)
                            {
                                try
                                {
                                    _st_FlashLog.WriteLine(dataLogParamStr);
                                }
                                catch (Exception e)
                                {
                                    if (clsGlobal.DataLoggerAutoTest)
                                    {
                                        Log.ErrorWriteLine(string.Format("DL Error 2: {0}", e.ToString()));
                                    }
                                    else
                                    {
                                        MessageBox.Show("Error Written to log file: " + e.ToString(), "ERROR",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    
                                    if (_st_FlashLog != null)
                                        _st_FlashLog.Close();
                                    _headerDetected = false; // Reset the header flags, s.t. no file ramp fault from data logger side
                                }
                            }
                        }
                        #endregion
                        break;
                }
                #endregion

                // Each active listener whose source is Rx gets a copy of the message text. A
                // listener's channel, ID and sub-ID each act as a filter only when greater than 0,
                // and the copy is queued when all three match.
                if (ListenersCtrl != null)
                {
                    #region Check Match Proc
                    try
                    {
                        // ListenerLock is held for the whole scan so the listener list and its
                        // queues cannot change while they are checked.
                        lock (ListenersCtrl.ListenerLock)
                        {
                            foreach (String str in ListenersCtrl.ListenerList.Keys)
                            {
                                ListenerContent Proc = (ListenerContent)ListenersCtrl.ListenerList[str];
                                if ((Proc.Source == (int)CommonClassLibrary.CommonClass.MessageSource.Rx) && (Proc.State == true))
                                {
                                    // A value of 0 or less on the listener matches any channel.
                                    // The ID and sub-ID tests below work the same way.
                                    if (Proc.Chan > 0)
                                    {
                                        if (Proc.Chan == _CSVBuff[chanOffset])
                                            chanMatch = true;
                                    }
                                    else chanMatch = true;
                                    if (Proc.MsgId > 0)
                                    {
                                        if (Proc.MsgId == _CSVBuff[msgIDOffset])
                                            msgIDMatch = true;
                                    }
                                    else msgIDMatch = true;
                                    if (Proc.SubId > 0)
                                    {
                                        if (Proc.SubId == _CSVBuff[msgIDOffset + 1])
                                            msgSubIDMatch = true;
                                    }
                                    else msgSubIDMatch = true;

                                    if (chanMatch == true && msgIDMatch == true && msgSubIDMatch == true)
                                    {
                                        MessageQData word = new MessageQData();
                                        word.MessageTime = timestamp;
                                        word.MessageText = whatsLeft;
                                        word.MessageCommMgr = PortName;

                                        // Each listener queue removes its oldest entry only once
                                        // it holds more than 10000, so it settles at 10001
                                        // entries.
                                        if (Proc.QueueData.Count > 10000)
                                        {
                                            Proc.QueueData.Dequeue();
                                        }

                                        Proc.QueueData.Enqueue(word);
                                    }
                                    // The three match flags are shared across listeners, so they
                                    // are reset after each one. Otherwise a match from one
                                    // listener would carry over to the next.
                                    chanMatch = false;
                                    msgIDMatch = false;
                                    msgSubIDMatch = false;
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Listener errors are reported unless the manager is closing. Either way,
                        // they do not stop the trigger and builder steps that follow.
                        if (!_closing)
                        {
                            string errorString = "CommunicationManager: ByteToMsgQueue() ListenersCtrl Processing - " + e.Message.ToString();
                            ErrorPrint(errorString);
                        }
                    }
                    #endregion
                }

                // Trigger response messages
                if (clsGlobal.MsgTriggerList != null)
                {
                    // Each trigger whose message ID matches sends the messages at its path. A
                    // sub-ID of -1 means the trigger fires on the ID alone, and any other value
                    // must equal the sub-ID.
                    foreach (MSG_TRIG mTrig in clsGlobal.MsgTriggerList)
                    {
                        // only trigger if msgID pair is found in msgQueue
                        if (mTrig.MSG_mid == msgID)
                        {
                            if (mTrig.MSG_sid != -1)
                            {
                                if (mTrig.MSG_sid == msgSubID)
                                {
                                    SendTrigMessages(mTrig.MSG_path);
                                }
                            }
                            else
                            {// There is no sub id for this MID. Trigger based on main id ONLY
                                SendTrigMessages(mTrig.MSG_path);
                            }
                        }
                    }
                }
                // In case way port used without comm errors.
                if (_commErrorCnt > 0)
                {
                    // The count is tested outside the lock and reset inside it, so the lock is
                    // taken only when there is something to clear.
                    lock (_lockCommErrorCnt)
                    {
                        _commErrorCnt = 0;
                    }
                }
                // This is reached only on the success path, so a message that threw adds no text
                // to the builder.
                builder.Append(whatsLeft);
                builder.Append("\r\n");
            }
            catch (Exception ex)
            {
                if (!clsGlobal.IsAllMarketingUser())
                {
                    // The hex text is rebuilt here because the exception may have been thrown
                    // before whatsLeft was first set. Users who are all-marketing users see no
                    // error message.
                    whatsLeft = ByteArrToHexString(fullMsgArr);
                    string errorMsg = string.Format("\r\n ### Error: {0} \r\n{1}", ex.Message, whatsLeft);
                    WriteApp(errorMsg);
                }
                fullMsgArr = null;
            }
        }

        #endregion
    } // end class - CommunicationManager
    #endregion
}
