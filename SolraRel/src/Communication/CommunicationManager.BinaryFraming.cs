/*
 * Turns a raw byte stream from a receiver into framed messages and checks a GNSS RF status report.
 * ByteToMsgQueue drains the shared input list under a lock, logs and displays the raw bytes, and
 * feeds them one at a time into the addByteToFrame state machine. That state machine accepts a
 * 0xA0 0xA2 header, a two-byte big-endian length, the body, a 15-bit checksum and a 0xB0 0xB3
 * footer. Each completed frame is copied out of _CSVBuff and passed to messageProcessing, while
 * rejected bytes are written out as hex with the last error reason. Frames that straddle two reads
 * are recovered through prevBufferList, _startMsgIndex and _frameSpanOverBuffer, which carry state
 * from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using SolraRel.General;
using SolraRel.MessageHandling;
using SolraRel.Utilities;
using CommonClassLibrary;
using CommonUtilsClassLibrary;
using CommMgrClassLibrary;
using LogManagerClassLibrary;

namespace SolraRel.Communication
{
    public partial class CommunicationManager : IDisposable
    {
        /// <summary>
        /// Copies a V4 RF hardware report into gnssRfStatus so that CheckRfStatus can test it. The
        /// character fields become strings, and each DC offset array is split with index 0 as
        /// coarse and index 1 as fine, so both arrays must hold at least two entries or indexing
        /// throws.
        /// </summary>
        void FillGnssRfStatusV4(GnssPrxRfHwStatusReportV4 v4)
        {
            gnssRfStatus.RefFCount = v4.q_RefFCount;
            gnssRfStatus.GnssNavHwVer = new string(v4.u_GnssNavHwVer);
            gnssRfStatus.GnssActualConfig = new string(v4.u_GnssActualConfig);
            gnssRfStatus.RfIcId = new string(v4.u_RfIcId);
            gnssRfStatus.RfOpMode = new string(v4.u_RfOpMode);
            gnssRfStatus.CoarseRfDcOffsetI = v4.u_RfDcOffsetI[0];
            gnssRfStatus.FineRfDcOffsetI = v4.u_RfDcOffsetI[1];
            gnssRfStatus.CoarseRfDcOffsetQ = v4.u_RfDcOffsetQ[0];
            gnssRfStatus.FineRfDcOffsetQ = v4.u_RfDcOffsetQ[1];
            gnssRfStatus.PgaGain = v4.l_PgaGain;
            gnssRfStatus.AdcSampleRate = v4.q_AdcSampleRate;
            gnssRfStatus.AdcMeanIp1mV = v4.l_AdcMeanIp1mV;
            gnssRfStatus.AdcMeanQp1mV = v4.l_AdcMeanQp1mV;
            gnssRfStatus.AdcAmpIp1mV = v4.q_AdcAmpIp1mV;
            gnssRfStatus.AdcAmpQp1mV = v4.q_AdcAmpQp1mV;
            gnssRfStatus.Bp1LbwGainStep = v4.u_Bp1LbwGainStep;
            gnssRfStatus.Bp1LbwPreAmplI = v4.q_Bp1LbwPreAmplI;
            gnssRfStatus.Bp1LbwPreAmplQ = v4.q_Bp1LbwPreAmplQ;
            gnssRfStatus.Bp1LbwAmplI = v4.q_Bp1LbwAmplI;
            gnssRfStatus.Bp1LbwAmplQ = v4.q_Bp1LbwAmplQ;
            gnssRfStatus.Bp1GalAmplI = v4.q_Bp1GalAmplI;
            gnssRfStatus.Bp1GalAmplQ = v4.q_Bp1GalAmplQ;
            gnssRfStatus.Bp1LbwNumActNotch = v4.u_Bp1LbwNumActNotch;
            gnssRfStatus.Bp1LbwGrpDelay = v4.w_Bp1LbwGrpDelay;
            gnssRfStatus.Bp2BeiGainStep = v4.u_Bp2BeiGainStep;
            gnssRfStatus.Bp2BeiPreAmplI = v4.q_Bp2BeiPreAmplI;
            gnssRfStatus.Bp2BeiPreAmplQ = v4.q_Bp2BeiPreAmplQ;
            gnssRfStatus.Bp2BeiAmplI = v4.q_Bp2BeiAmplI;
            gnssRfStatus.Bp2BeiAmplQ = v4.q_Bp2BeiAmplQ;
            gnssRfStatus.Bp2BeiNumActNotch = v4.u_Bp2BeiNumActNotch;
            gnssRfStatus.Bp2BeiGrpDelay = v4.w_Bp2BeiGrpDelay;
            gnssRfStatus.Bp3GloGainStep = v4.u_Bp3GloGainStep;
            gnssRfStatus.Bp3GloPreAmplI = v4.q_Bp3GloPreAmplI;
            gnssRfStatus.Bp3GloPreAmplQ = v4.q_Bp3GloPreAmplQ;
            gnssRfStatus.Bp3GloNumActNotch = v4.u_Bp3GloNumActNotch;
            gnssRfStatus.Bp3GloGrpDelay = v4.w_Bp3GloGrpDelay;
            gnssRfStatus.RfStatBlock = v4.z_RfStatBlock;
        }
        /// <summary>
        /// Starts from a good status and clears it at the first value outside its window, so the
        /// result is valid only after gnssRfStatus has been filled. PgaGain must lie strictly
        /// between -12 and 18, so 17 passes and 18 fails. The amplitude bounds are inclusive:
        /// Bp1Lbw accepts 89..356 (356 passes, 357 fails), and Gal and Bei accept 75..582.
        /// </summary>
        void CheckRfStatus()
        {
            isGoodRfStatus = true;
            if(
                (gnssRfStatus.PgaGain <= -12 || gnssRfStatus.PgaGain >= 18) ||
                (gnssRfStatus.Bp1LbwAmplI < 89 || gnssRfStatus.Bp1LbwAmplI > 356) ||
                (gnssRfStatus.Bp1LbwAmplQ < 89 || gnssRfStatus.Bp1LbwAmplQ > 356) ||
                (gnssRfStatus.Bp1GalAmplI < 75 || gnssRfStatus.Bp1GalAmplI > 582) ||
                (gnssRfStatus.Bp1GalAmplQ < 75 || gnssRfStatus.Bp1GalAmplQ > 582) ||
                (gnssRfStatus.Bp2BeiAmplI < 75 || gnssRfStatus.Bp2BeiAmplI > 582) ||
                (gnssRfStatus.Bp2BeiAmplQ < 75 || gnssRfStatus.Bp2BeiAmplQ > 582)
                                                                    )
            {
                isGoodRfStatus = false;
                return;
            }

            for (int i = 0; i < gnssRfStatus.RfStatBlock.Length; i++)
            {
                if ((gnssRfStatus.RfStatBlock[i].q_Bp3AmplI < 128 || gnssRfStatus.RfStatBlock[i].q_Bp3AmplI > 512) ||
                    (gnssRfStatus.RfStatBlock[i].q_Bp3AmplQ < 128 || gnssRfStatus.RfStatBlock[i].q_Bp3AmplQ > 512)
                    )
                {
                    isGoodRfStatus = false;
                    return;
                }
            }
        }
        #region Message event tigger
        /// <summary>
        /// Custom accessors keep the subscriber list consistent when threads subscribe at the same
        /// time, without taking a lock.
        /// </summary>
        public event Message_48_20 message_48_20_received
        {
            add
            {
                // The handler list is updated without a lock. If another thread changes message48_20Received between
                // the read and the swap, the combine is retried on the new value.
                Message_48_20 current = message48_20Received;
                Message_48_20 expected;
                do
                {
                    expected = current;
                    Message_48_20 combined = (Message_48_20)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref message48_20Received, combined, expected);
                } while (!ReferenceEquals(current, expected));
            }
            // Uses the same compare-and-swap retry as add. Delegate.Remove returns the list
            // unchanged if the handler is absent, and returns null once the last handler is
            // removed.
            remove
            {
                Message_48_20 current = message48_20Received;
                Message_48_20 expected;
                do
                {
                    expected = current;
                    Message_48_20 reduced = (Message_48_20)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref message48_20Received, reduced, expected);
                } while (!ReferenceEquals(current, expected));
            }
        }
        #endregion //end of Message event tigger

        #region Initlize some variables
        /// <summary>
        /// Returns the parser to waiting for a header and wipes the whole frame buffer, so the next
        /// frame always starts at _CSVBuff index 0. It leaves frame_status, previous_frame_state
        /// and strErrorMessage untouched, because the caller reads them after a reset.
        /// </summary>
        private void init_frame()
        {
            frame_state = FrameState.FRAME_STATE_INIT;
            frame_len = 0;
            frame_accumulated_len = 0;
            frame_check_sum = 0;
            frame_computed_checksum = 0;
            _idx_CSVBuff = 0;
            Array.Clear(_CSVBuff, 0, _CSVBuff.Length);
        }
        #endregion

        /// <summary>
        /// Logs the rejected bytes as hex, prefixed with whatever strErrorMessage was set last. An
        /// empty list writes nothing.
        /// </summary>
        private void dumpInvalidFrameBuffer(List<byte> tmpbuffer)
        {
            if (tmpbuffer.Count > 0)
            {
                string hexString1 = ByteArrToHexString(tmpbuffer.ToArray());
                string txtError = string.Format("### " + strErrorMessage + ": " + hexString1 + " ###");
                WriteApp(txtError);
            }
        }

        /// <summary>
        /// Consumes one byte per call, and every byte it accepts is appended to _CSVBuff. After a
        /// frame completes, the caller must copy _CSVBuff before the next call, because that call
        /// resets the buffer.
        /// </summary>
        public void addByteToFrame(byte bData)
        {
             // A completed frame is reset and the byte is taken as a new start
             if (frame_state == FrameState.FRAME_STATE_COMPLETE)
             {
                 init_frame();
             }
             switch (frame_state)
             {
                // A byte other than 0xA0 is still stored in _CSVBuff and the state stays INIT, so
                // junk accumulates until a header arrives or ByteToMsgQueue flushes it at
                // MAX_BYTES_BUFFER.
                case FrameState.FRAME_STATE_INIT:
                    {   // We're expecting START_OF_SEQUENCE1
                        {
                            if (bData == 0xA0)
                            {
                                // Clears any junk collected before this header, so the frame
                                // begins at buffer index 0.
                                init_frame();
                                _CSVBuff[_idx_CSVBuff++] = bData;
                                frame_state = FrameState.FRAME_STATE_GOT_HEADER_0;
                                frame_status = FrameStatus.FRAME_STATUS_INPROGRESS;
                            }
                            else
                            {
                                strErrorMessage = "Bad Header0";
                                _CSVBuff[_idx_CSVBuff++] = bData;
                                frame_status = FrameStatus.FRAME_STATUS_START;
                            }
                        }
                    }
                    break;
                 // Any byte other than 0xA2 here drops the whole frame back to INIT. The abort
                 // test below then marks the frame ABORTED so that the caller rescans from the
                 // byte after the failed header.
                 case FrameState.FRAME_STATE_GOT_HEADER_0:
                    {   // Expecting START_OF_SEQUENCE2
                        if (bData == 0xA2)
                        {
                            _CSVBuff[_idx_CSVBuff++] = bData;
                            frame_state = FrameState.FRAME_STATE_GOT_HEADER_1;
                        }
                        else
                        {
                            strErrorMessage = "Bad Header1";
                            init_frame();
                        }
                    }
                    break;

                case FrameState.FRAME_STATE_GOT_HEADER_1:
                    {   // should be 1st byte of len
                        _CSVBuff[_idx_CSVBuff++] = bData;

                        // The length is big-endian: bytes 0x01 0x2C give 1*256 + 44 = 300 body
                        // bytes.
                        frame_len = bData * 256;
                        frame_state = FrameState.FRAME_STATE_GOT_LEN1;
                    }
                    break;

                case FrameState.FRAME_STATE_GOT_LEN1:
                    {   // should be 2nd byte of len
                        _CSVBuff[_idx_CSVBuff++] = bData;
                        frame_len += bData;
                        // Accepted lengths are 1..4096. Because both bytes are unsigned, the only
                        // value the <= 0 test can catch is zero.
                        if (frame_len > 4096)
                        {
                            strErrorMessage = "Length too big";
                            init_frame();
                            break;
                        }
                        else if (frame_len <= 0)
                        {
                            strErrorMessage = "Invalid frame length";
                            init_frame();
                            break;
                        }
                        frame_state = FrameState.FRAME_STATE_GOT_LEN2;
                    }
                    break;

                case FrameState.FRAME_STATE_GOT_LEN2:
                    {   // len bytes of body follow

                        // Only body bytes enter the checksum; header and length bytes do not. Body
                        // bytes 0xFF and 0x02 give 0x101, and the sum wraps at 15 bits, so 0x7FFF
                        // + 1 becomes 0.
                        if (frame_accumulated_len < frame_len)
                        {   // should be body byte
                            _CSVBuff[_idx_CSVBuff++] = bData;

                            frame_computed_checksum += bData;
                            frame_computed_checksum &= 0x7FFF; // checksum is 15 bits
                            frame_accumulated_len++;
                            if (frame_accumulated_len == frame_len)
                            {
                                frame_state = FrameState.FRAME_STATE_GOT_BODY;
                            }
                        }
                    }
                    break;

                case FrameState.FRAME_STATE_GOT_BODY:
                    {   // should be 1st byte of checksum
                        _CSVBuff[_idx_CSVBuff++] = bData;
                        // The received checksum is big-endian. Since the computed sum never
                        // exceeds 0x7FFF, a received value with its top bit set can never match.
                        frame_check_sum = (uint)(bData << 8);
                        frame_state = FrameState.FRAME_STATE_GOT_CRC1;
                    }

                    break;

                case FrameState.FRAME_STATE_GOT_CRC1:
                    {   // should be 2nd byte of checksum
                        _CSVBuff[_idx_CSVBuff++] = bData;
                        frame_check_sum += bData;
                        if (frame_check_sum == frame_computed_checksum)
                        {
                            frame_state = FrameState.FRAME_STATE_GOT_CRC2;
                        }
                        else
                        {
                            strErrorMessage = "Bad checksum";
                            init_frame();
                            break;
                        }
                    }

                    break;

                // A valid checksum must be followed immediately by the two footer bytes. A
                // mismatch on either one discards the frame.
                case FrameState.FRAME_STATE_GOT_CRC2:
                    {   // should be 1st byte of End of Sequence
                        _CSVBuff[_idx_CSVBuff++] = bData;
                        if (bData == 0xB0)
                        {
                            frame_state = FrameState.FRAME_STATE_GOT_FOOTER_0;
                        }
                        else
                        {
                            strErrorMessage = "Bad Footer0";
                            init_frame();
                        }
                    }
                    break;

                case FrameState.FRAME_STATE_GOT_FOOTER_0:
                    {   // should be 2nd byte of End of Sequence
                        _CSVBuff[_idx_CSVBuff++] = bData;
                        if (bData == 0xB3)
                        {
                            // COMPLETE is held until the next call, which resets the parser before
                            // it looks at that byte.
                            frame_state = FrameState.FRAME_STATE_COMPLETE;
                            frame_status = FrameStatus.FRAME_STATUS_COMPLETED;
                        }
                        else
                        {
                            strErrorMessage = "Bad Footer1";
                            init_frame();
                        }
                    }

                    break;
                default:
                    {
                        strErrorMessage = "Bad State";
                        init_frame();
                    }
                    break;
            }
             //if frame got aborted or discarded , we need reset it
             if (frame_state < previous_frame_state && previous_frame_state != FrameState.FRAME_STATE_COMPLETE)
             {
                 frame_status = FrameStatus.FRAME_STATUS_ABORTED;
                 init_frame();
             }
             previous_frame_state = frame_state;
        }

        /// <summary>
        /// Decodes everything received since the last call and returns the decoded text in upper
        /// case, or an empty string. Parsing state persists between calls, so a frame may begin in
        /// one read and end in a later one.
        /// </summary>
        public string ByteToMsgQueue()
        {
            // Ending the previous call with a frame still open, or with junk still pending, means
            // the current frame's first bytes are in prevBufferList rather than in this read.
            if (frame_status == FrameStatus.FRAME_STATUS_INPROGRESS || frame_status == FrameStatus.FRAME_STATUS_START)
            {
                _frameSpanOverBuffer = true;
            }

            int msgStart;
            int msgEnd;
            int msglen_index;

            //if Ssb message, then, the msgStart need change.
            //Orignal is 11 byte header, echo  ssb is added 1byte.
            if ((_rxType == ReceiverType.SLC || _rxType == ReceiverType.TTB) && RxCtrl.MessageProtocol == "SSB")
            {
                msglen_index = 5;
                msgStart = 6;
                msgEnd = 4;
            }
            else
            {
                msglen_index = 4;
                msgStart = 5;
                msgEnd = 0;
            }

            // Returns early with no bytes queued, but the span flag set above is kept for the next
            // call.
            if (_inDataBytes.Count <= 0) return string.Empty;
            List<byte> tempList = new List<byte>();

            object obj = _dataReadLock;
            bool lockTaken = false;
            int j = 0;
            int i = 0;

            // Priority is raised only for the locked copy and is then set to Normal, not to
            // whatever it was before.
            Thread.CurrentThread.Priority = ThreadPriority.AboveNormal;
            try
            {
                Monitor.Enter(obj, ref lockTaken);
                // Copies every queued byte and removes exactly that count inside one locked step,
                // so parsing works on a private list.
                j = _inDataBytes.Count;
                for (i = 0; i < j; i++)
                {
                    tempList.Add(_inDataBytes[i]);
                }
                _inDataBytes.RemoveRange(0, j);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(obj);
                }
            }
            Thread.CurrentThread.Priority = ThreadPriority.Normal;
            StringBuilder decodedStrData = new StringBuilder();

            j = tempList.Count;
            // Raw logging happens before framing, so the log also contains bytes that are later
            // rejected.
            if (Log.IsBin || Log.IsGpsandBin)
            {
                Log.Write(tempList.ToArray());
            }

            if (RawByteViewRTBDisplay != null)
            {
                //DisplayRawBytes
                RawByteViewRTBDisplay.DisplayData(CommonClass.MessageType.RawByte, ByteArrToHexString(tempList.ToArray()));
            }
            

            try
            {
                for (i = 0; i < j; i++)
                {
                    addByteToFrame(tempList[i]);
                    // Junk bytes gathered while waiting for a header would otherwise overrun
                    // _CSVBuff, so once the index reaches MAX_BYTES_BUFFER the whole buffer is
                    // logged and emptied.
                    if (frame_state == FrameState.FRAME_STATE_INIT && _idx_CSVBuff >= MAX_BYTES_BUFFER)
                    {
                        strErrorMessage = "Bad Header0(Max length)";
                        string hexString1 = ByteArrToHexString(_CSVBuff);
                        string txtError = string.Format("### " + strErrorMessage + ": " + hexString1 + " ###");
                        WriteApp(txtError);
                        _idx_CSVBuff = 0;
                        Array.Clear(_CSVBuff, 0, _CSVBuff.Length);
                    }
                    else if (frame_status == FrameStatus.FRAME_STATUS_ABORTED)
                    {
                        // The aborted frame began in the previous read, so its bytes from
                        // _startMsgIndex onward are put in front of tempList and j grows to cover
                        // them. With i set to 0, the loop's increment resumes at index 1, skipping
                        // the old header byte and rescanning everything after it.
                        if (_frameSpanOverBuffer)
                        {
                            List<byte> abortedFrameList = new List<byte>();
                            List<byte> tmpFrameList = new List<byte>();
                            if (prevBufferList.Count > _startMsgIndex)
                            {
                                abortedFrameList.AddRange(prevBufferList.GetRange(_startMsgIndex, prevBufferList.Count - _startMsgIndex));
                            }

                            tmpFrameList.AddRange(abortedFrameList); //We only use content prefiously to validate
                            abortedFrameList.AddRange(tempList.GetRange(0, i));

                            tempList.InsertRange(0, tmpFrameList);
                            j += tmpFrameList.Count;

                            dumpInvalidFrameBuffer(abortedFrameList);

                            _frameSpanOverBuffer = false;
                            i = 0;
                            _startMsgIndex = 1;
                        }
                        else
                        {
                            // Rescans from just after the failed header. For example, with a
                            // header at 10 and an abort at 15, bytes 10..14 are logged, i is set
                            // to 10 so the loop continues at 11, and _startMsgIndex becomes 11.
                            if (i > _startMsgIndex)
                            {
                                dumpInvalidFrameBuffer(tempList.GetRange(_startMsgIndex, i - _startMsgIndex));
                            }
                            i = _startMsgIndex;
                            _startMsgIndex += 1;
                        }
                    }
                    else if (frame_state == FrameState.FRAME_STATE_GOT_HEADER_0)
                    {
                        // A new header means the bytes between the last frame start and here were
                        // not part of any frame. When they began in the previous read, that read's
                        // tail is joined to this read's head before it is logged.
                        if (_frameSpanOverBuffer)
                        {
                            List<byte> remainFrameList = new List<byte>();
                            if (prevBufferList.Count > _startMsgIndex)
                            {
                                remainFrameList.AddRange(prevBufferList.GetRange(_startMsgIndex, prevBufferList.Count - _startMsgIndex));
                            }
                            remainFrameList.AddRange(tempList.GetRange(0, i));
                            dumpInvalidFrameBuffer(remainFrameList);
                            _frameSpanOverBuffer = false;
                        }
                        else
                        {
                            if (i > _startMsgIndex)
                            {
                                dumpInvalidFrameBuffer(tempList.GetRange(_startMsgIndex, i - _startMsgIndex));
                            }
                        }
                        // Records where this header sits, so that an abort knows where to restart
                        // and what to log.
                        _startMsgIndex = i;
                    }
                    else if (frame_state == FrameState.FRAME_STATE_COMPLETE)
                    {
                        // The next frame is expected right after this one. A frame that ends on
                        // the last byte of the read sets the start to 0 for the next read.
                        if (i < (tempList.Count - 1))
                        {
                            _startMsgIndex = i + 1;
                        }
                        else
                        {
                            _startMsgIndex = 0;
                        }

                        string curTime = HelperFunctions.GetTimeStampInString();

                        // Pending outgoing messages are sent as soon as a frame arrives, with
                        // OK_TO_SEND forced on for that call and its earlier value restored
                        // afterward.
                        if (SendFlag == 1 && ToSendMsgQueue.Count > 0)
                        {
                            bool ok_2_send = OK_TO_SEND;

                            OK_TO_SEND = true;
                            WriteData();
                            OK_TO_SEND = ok_2_send;
                        }
                        // Copied out because the next addByteToFrame call clears _CSVBuff.
                        byte[] tmpMsgReceived = new byte[_idx_CSVBuff];
                        Array.Copy(_CSVBuff, tmpMsgReceived, _idx_CSVBuff);
                        messageProcessing(tmpMsgReceived, msgEnd, msglen_index, msgStart, curTime, ref decodedStrData);
                        _frameSpanOverBuffer = false;
                    }
                }
                // Keeps this read's bytes, including any that were prepended, so that a frame left
                // open can be recovered and logged on the next call.
                prevBufferList.Clear();
                prevBufferList.AddRange(tempList);
                tempList.Clear();
            }
            catch { }

            try
            {
                tempList.Clear();
                if (decodedStrData.Length > 0)
                {
                    // The decoded text is returned in upper case, and an empty builder yields an
                    // empty string.
                    return decodedStrData.ToString().ToUpper();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception err)
            {
                // Clears the partial result, so a failure while building the string returns
                // nothing decoded.
                string tmpErrMsg = string.Format("\r\n Error building string\n{0}}): ", err.Message);
                WriteApp(tmpErrMsg);
                decodedStrData.Remove(0, decodedStrData.Length);
                tmpErrMsg = null;
                tempList.Clear();
                return string.Empty;
            }
        }
    }
}
