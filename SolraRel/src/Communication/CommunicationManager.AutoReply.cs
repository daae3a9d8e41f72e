/*
 * Handles the automatic-reply side of the receiver link: logging and matching of incoming receiver
 * data, and answering the receiver's aiding requests for hardware configuration, time, frequency
 * and approximate position. File_DataReceived parses or formats each received item, updates NMEA
 * listeners and reports whether it matched the caller's pattern. PrepareAutoReplyData must run
 * before a session: it builds the reply messages, loads ephemeris and navigation data and sets
 * AidingFlag. Each aiding handler answers from local data, or on a background thread from the TTB
 * or the external aiding port. They all end in preparePosRequest, which opens session 113 and
 * sends a position request carrying AidingFlag.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using CommonClassLibrary;
using CommonUtilsClassLibrary;
using LogManagerClassLibrary;
using SolraRel.MessageHandling;
using SolraRel.Utilities;
using SolraRel.General;
#pragma warning disable 1591

namespace SolraRel.Communication
{
    #region Class CommunicationManager

    public partial class CommunicationManager : IDisposable
    {
        /// <summary>
        /// Returns true only when match is on and the pattern matches the item, or when an armed
        /// epoch check sees an epoch message. The NMEA path never sets the result, so it always
        /// returns false. Any exception is reported through ErrorPrint and the call returns
        /// whatever result held at that point.
        /// </summary>
        public bool File_DataReceived(CommonClass.MessageType type, string inputString, bool match, string matchString, string timeStamp)
        {
            bool result = false;
            try
            {
                // An empty pattern turns matching off. The fallback (\w+) is there only so the
                // Regex constructor below gets a valid pattern.
                if (matchString == string.Empty)
                {
                    match = false;
                    matchString = @"(\w+)";
                }

                Regex r = new Regex(matchString, RegexOptions.Compiled);
                // SetupRxCtrl runs once, on the first item received, and is guarded by
                // _isFirstCalled.
                if (!_isFirstCalled)
                {
                    SetupRxCtrl();
                    _isFirstCalled = true;
                }

                if (type == CommonClass.MessageType.Rx)
                {
                    if (RxTransType == TransmissionType.NMEA)
                    {
                        var messageQData = new MessageQData();
                        messageQData.MessageId = 0;
                        messageQData.MessageType = CommonClassLibrary.CommonClass.MessageType.Rx;
                        string s = string.Empty;
                        int chan = -1;
                        int messageid = -1;
                        int subid = -1;
                        bool Signal = false;
                        bool flagChan = false, flagMID = false, flagSubId = false;
                        // The caller's timeStamp is replaced with the current time, so listeners
                        // get the time this method saw the sentence.
                        timeStamp = HelperFunctions.GetTimeStampInString();
                        if (_rxType == ReceiverType.NMEA)
                        {
                            try
                            {
                                // The leading "$" test and the six-character prefix are taken
                                // after line-end characters are trimmed. A "$" sentence shorter
                                // than six characters makes Substring throw, and the inner catch
                                // reports it.
                                s = inputString.Trim(new char[] { '\n', '\r' });
                                if (s.StartsWith("$"))
                                {
                                    string msgstring = s.Substring(0, 6);
                                    // Only the fix sentences get message id 41. All of the listed
                                    // sentence types set Signal, so they are passed to
                                    // getSignalForGUI_NMEA below. Any other "$" sentence keeps id
                                    // -1 and no signal.
                                    switch (msgstring)
                                    {
                                        case "$GPGGA":
                                        case "$GNGNS":
                                        case "$GLGNS":
                                        case "$GPGNS":
                                        case "$GBGNS":
                                        case "$GAGNS":
                                            messageid = 41;
                                            Signal = true;
                                            break;
                                        case "$GPGSV":
                                        case "$GLGSV":
                                        case "$GNGSV":
                                        case "$GAGSV":
                                        case "$GBGSV":
                                            Signal = true;
                                            break;
                                        case "$GPGSA":
                                        case "$GLGSA":
                                        case "$GNGSA":
                                        case "$GAGSA":
                                        case "$GBGSA":
                                            Signal = true;
                                            break;
                                        case "$GPRMC":
                                        case "$GLRMC":
                                        case "$GNRMC":
                                        case "$GARMC":
                                        case "$GBRMC":
                                            Signal = true;
                                            break;
                                    }
                                    // The listener table is read under ListenerLock so it is not
                                    // changed during the scan. Only enabled listeners with the
                                    // NMEA source are considered.
                                    lock (ListenersCtrl.ListenerLock)
                                    {
                                        foreach (string k in ListenersCtrl.ListenerList.Keys)
                                        {
                                            var lc = (ListenerContent)ListenersCtrl.ListenerList[k];
                                            if (lc.Source == (int)Listening.LogSection.NMEA)
                                            {
                                                if (lc.State)
                                                {
                                                    // Each of the three filters acts as a wildcard when
                                                    // it is 0 or less. Otherwise it must equal the value
                                                    // found for this sentence. For example, a listener
                                                    // with MsgId 41 and no other filters receives
                                                    // "$GPGGA..." but not "$GPGSV...".
                                                    if (lc.Chan > 0)
                                                    {
                                                        if (lc.Chan == chan)
                                                            flagChan = true;
                                                    }
                                                    else
                                                        flagChan = true;
                                                    if (lc.MsgId > 0)
                                                    {
                                                        if (lc.MsgId == messageid)
                                                            flagMID = true;
                                                    }
                                                    else
                                                        flagMID = true;
                                                    if (lc.SubId > 0)
                                                    {
                                                        if (lc.SubId == subid)
                                                            flagSubId = true;
                                                    }
                                                    else
                                                        flagSubId = true;
                                                    if (flagChan && flagMID && flagSubId)
                                                    {
                                                        lc.MessageText = s;
                                                        lc.MessageTime = timeStamp;
                                                    }
                                                    // The flags are cleared after every enabled
                                                    // listener, so one listener's match cannot carry
                                                    // over to the next.
                                                    flagSubId = flagMID = flagChan = false;
                                                }
                                            }
                                        }
                                    }

                                    if (Signal)
                                    {
                                        // A return of 1 tags the queued data with channel 225 and
                                        // sub-id 6. Other returns leave both ids unset.
                                        if (getSignalForGUI_NMEA(s) == 1)
                                        {
                                            messageQData.MessageChanId = 225;
                                            messageQData.MessageSubId = 6;
                                        }
                                    }
                                    messageQData.MessageText = s;
                                    DebugPrint(CommonClass.MessageType.Rx, s);
                                    _log.WriteLine(s);

                                }
                                else
                                {
                                    DebugPrint(CommonClass.MessageType.Rx, s);
                                    _log.WriteLine(s);
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorPrint(ex.Message);
                            }
                        }
                        else
                        {

                            // Any other receiver type is logged exactly as received, with no
                            // parsing or listener updates.
                            s = inputString;
                            DebugPrint(CommonClass.MessageType.Rx, s);
                            _log.WriteLine(s);
                        }
                    }
                    else if (RxTransType == TransmissionType.Hex)
                    {
                        // In hex mode a match only changes the type to Data, which changes how
                        // DebugPrint shows the item. The raw string is still logged.
                        if (match)
                        {
                            result = r.IsMatch(inputString);

                            if (result)
                                type = CommonClass.MessageType.Data;
                        }
                        DebugPrint(type, inputString);
                        _log.WriteLine(inputString);
                    }
                    else
                    {

                        // In binary modes the input is hex text. Its bytes are added to
                        // _inDataBytes, so a message split across calls can be rebuilt by
                        // ByteToMsgQueue. An empty result means no complete message is available
                        // yet.
                        byte[] byteList = HelperFunctions.HexToByte(inputString);
                        string messageOut = string.Empty;
                        string[] split = new string[] { "\r\n" };
                        string myMsg = string.Empty;

                        foreach (byte t in byteList)
                        {
                            _inDataBytes.Add(t);
                        }

                        {
                            messageOut = ByteToMsgQueue();
                            if (messageOut.Length != 0)
                            {
                                // A single call can return several messages separated by CRLF.
                                // Empty pieces, such as the one after a trailing CRLF, are
                                // skipped.
                                string[] m = messageOut.Split(split, StringSplitOptions.None);
                                foreach (string n in m)
                                {
                                    if (n.Length != 0)
                                    {
                                        // Each message is formatted for display according to the
                                        // transmission type before matching, so the pattern is
                                        // tested against the formatted text, not the raw text.
                                        switch (RxTransType)
                                        {
                                            case TransmissionType.SSB:
                                                myMsg = n;
                                                break;
                                            case TransmissionType.GP2:
                                                myMsg = CommonUtilsClass.LogToGP2(n, timeStamp, (Int64)0);
                                                break;
                                            case TransmissionType.GPS:
                                                myMsg = LogToCSV(n);
                                                break;
                                            default:
                                                myMsg = n;
                                                break;
                                        }
                                        if (match)
                                        {
                                            result = r.IsMatch(myMsg);
                                            if (result)
                                                type = CommonClass.MessageType.Response;
                                        }
                                        // An armed epoch check forces a true result once and then
                                        // disarms itself. Only the first message after arming
                                        // reports it, even when several messages are in one call.
                                        if (_isCheckEpoch && _isEpochMessage)
                                        {
                                            result = true;
                                            _isCheckEpoch = false;
                                        }
                                        DebugPrint(type, myMsg);
                                    }
                                }
                            }
                        }

                    }
                }
                else
                {
                    // Items other than Rx are matched and logged directly, and the epoch check
                    // works the same way as in the binary path.
                    if (match)
                    {
                        result = r.IsMatch(inputString);
                        if (result)
                            type = CommonClass.MessageType.Response;
                    }
                    if (_isCheckEpoch && _isEpochMessage)
                    {
                        result = true;
                        _isCheckEpoch = false;
                    }
                    DebugPrint(type, inputString);
                    _log.WriteLine(inputString);
                }
            }
            catch (Exception ex)
            {
                ErrorPrint(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Must run before the receiver asks for aiding, because the handlers below send the
        /// messages built here. Ephemeris sources are tried in priority order: TTB (only if its
        /// port is open), then file, then extended file. Only the first source that applies is
        /// used.
        /// </summary>
        public void PrepareAutoReplyData()
        {
            #region AutoReply
            // AidingFlag is rebuilt from zero on every call. Bit 0x01 means ephemeris, 0x02
            // acquisition data, 0x04 almanac and 0x08 navigation bits. It is later sent with the
            // position request.
            AutoReplyCtrl.AidingFlag = 0;
            if (AutoReplyCtrl.AutoReplyParams.AutoReply)
            {
                AutoReplyCtrl.AutoReplyHWCfgResp();
                AutoReplyCtrl.AutoReplyFreqTransferResp();
                AutoReplyCtrl.AutoReplyApproxPositionResp();
                AutoReplyCtrl.AutoSendPositionRequestMsg();
                if (AutoReplyCtrl.TimeTransferCtrl != null)
                    AutoReplyCtrl.TimeTransferCtrl.SLSystemTimeDelaySec = 0;
            }

            // The TTB ephemeris source is used only while TTBPort is open. If the port is closed,
            // the file options below are tried.
            if ((AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromTTB) && (TTBPort.IsOpen))
            {
                string ephResp;
                ephResp = GetEphDataFromTTB();
                if (!string.IsNullOrEmpty(ephResp))
                {
                    AutoReplyCtrl.EphDataMsg = ephResp;
                    // The backup copy holds only the GPS ephemeris. GLONASS data, when present, is
                    // appended to EphDataMsg alone.
                    AutoReplyCtrl.EphDataMsgBackup = ephResp;
                }
                else
                    WriteApp("Error: Failed to get GPS EPH from TTB");
                if (TTBType == 1)
                {
                    ephResp = GetGLOEphDataFromTTB();
                    if (!string.IsNullOrEmpty(ephResp))
                        AutoReplyCtrl.EphDataMsg += ephResp;
                    else
                        WriteApp("Error: Failed to get GLO EPH from TTB");
                }
                    
                
                // The ephemeris bit is set even when the fetch failed and the message was left
                // unchanged. The same holds for the two file branches.
                AutoReplyCtrl.AidingFlag |= 0x01;
            }
            else if (AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromFile)
            {
                // The file loader signals failure by returning text that contains "Error". That
                // text is shown and the stored ephemeris is left as it was.
                string ephaiding = AutoReplyCtrl.Get2HoursEphAidingMsgFromFile(AutoReplyCtrl.ControlChannelVersion, AutoReplyCtrl.EphFilePath);
                if (ephaiding != string.Empty)
                {
                    if (ephaiding.Contains("Error"))
                        WriteApp("### " + ephaiding + " ###");
                    else
                    {
                        AutoReplyCtrl.EphDataMsg = ephaiding;
                        AutoReplyCtrl.EphDataMsgBackup = ephaiding;
                    }
                }
                AutoReplyCtrl.AidingFlag |= 0x01;
            }
            else if (AutoReplyCtrl.AutoReplyParams.AutoAid_ExtEph_fromFile)
            {
                GPSDateTime gpsTime = RxCtrl.ResetCtrl.ResetGPSTimer.GetTime();
                int week = gpsTime.GetGPSWeek();
                double tow = gpsTime.GetGPSTOW();
                // Turns GPS week and time of week into seconds since the GPS epoch. For example,
                // week 2000 and tow 345600.5 give 1209600000 + 345600.5 = 1209945600.5.
                double sec = (week * 7 * 24 * 3600) + tow;
                // Splitting on '.' keeps the whole-second part, for example "1209945600", which
                // selects the ephemeris from the file.
                var secArray = sec.ToString().Split('.');
                string ephaiding = AutoReplyCtrl.GetEphAidingMsgFromFile(AutoReplyCtrl.ControlChannelVersion, AutoReplyCtrl.EphFilePath, secArray[0]);
                if (ephaiding != string.Empty)
                {
                    if (ephaiding.Contains("Error"))
                        WriteApp("### " + ephaiding + " ###");
                    else
                    {
                        AutoReplyCtrl.EphDataMsg = ephaiding;
                        AutoReplyCtrl.EphDataMsgBackup = ephaiding;
                    }
                }
                if (AutoReplyCtrl.AutoReplyParams.AutoAid_ExtEph_fromFile_Glonass)
                {
                    ephaiding = AutoReplyCtrl.GetEphAidingMsgFromFile_Glonass(AutoReplyCtrl.ControlChannelVersion, AutoReplyCtrl.EphFilePath_Glo, week, tow);
                    if (!string.IsNullOrEmpty(ephaiding))
                        AutoReplyCtrl.EphDataMsg += ephaiding;
                }

                AutoReplyCtrl.AidingFlag |= 0x01;
            }

            if ((AutoReplyCtrl.AutoReplyParams.AutoAid_AcqData_fromTTB) && (TTBPort.IsOpen))
            {                
                // Acquisition data replaces ephemeris in the flag: 0x02 is set and 0x01 is
                // cleared. For example, 0x01 becomes 0x03 and then 0x02.
                AutoReplyCtrl.AidingFlag |= 0x02;
                AutoReplyCtrl.AidingFlag &= 0xFE;
            }
            else if (AutoReplyCtrl.AutoReplyParams.AutoAid_AcqData_fromFile)
            {
                AutoReplyCtrl.AidingFlag |= 0x02;
                AutoReplyCtrl.AidingFlag &= 0xFE;
            }


            if ((AutoReplyCtrl.AutoReplyParams.AutoAid_Alm) && (TTBPort.IsOpen))
                AutoReplyCtrl.AidingFlag |= 0x04;
                
            if ((AutoReplyCtrl.AutoReplyParams.AutoAid_NavBit) && (TTBPort.IsOpen))
            {
                string sf45 = String.Empty;
                // The auxiliary navigation data is set up first. Then each of the two subframe 4/5
                // data sets is stored only when its setup returned text. An empty return keeps the
                // previous message.
                AutoReplyCtrl.SetupAuxNavMsgFromTTB(GetAuxNavDataFromTTB());
                sf45 = AutoReplyCtrl.SetupNavSF45FromTTB(GetNavBitSF45DataSet0FromTTB());
                if (sf45 != string.Empty)
                    AutoReplyCtrl.SF45DataSet0MsgFromTTB = sf45;

                sf45 = AutoReplyCtrl.SetupNavSF45FromTTB(GetNavBitSF45DataSet1FromTTB());
                if (sf45 != string.Empty)
                    AutoReplyCtrl.SF45DataSet1MsgFromTTB = sf45;

                AutoReplyCtrl.AidingFlag |= 0x08;
            }
            #endregion
        }

        /// <summary>
        /// Records when the response was sent, which approxPosAidingHandler uses to measure elapsed
        /// time. It then closes session 0 and sets AllowSessOpen, which preparePosRequest requires
        /// before it opens a new session.
        /// </summary>
        private void sendHWConfigResponse()
        {
            WriteData(AutoReplyCtrl.HWCfgRespMsg);
            _timeSendHWCfg = Environment.TickCount;

            try
            {
                RxCtrl.CloseSession(0);
                RxCtrl.AllowSessOpen = true;
            }
            catch
            {
                WriteApp("Error HW Config Response");
            }
        }

        /// <summary>
        /// Three outcomes: with TTB use off, it replies at once. With the TTB port open, a
        /// background thread tells the TTB first. With the port closed, it still replies at once so
        /// the exchange can continue.
        /// </summary>
        private void hwConfigResponseHandler()
        {
            if (!AutoReplyCtrl.AutoReplyParams.UseTTB_ForHwCfg)
            {
                WriteApp("HW Config Response");
                sendHWConfigResponse();
                return;
            }
            if ((TTBPort != null) && (TTBPort.IsOpen))
            {
                // The TTB exchange can block while waiting for a reply, so it runs on a background
                // thread. That thread does not keep the process alive.
                _hwCfgAidfromTTBThread = new System.Threading.Thread(hwConfigRespHandler_thread);
                _hwCfgAidfromTTBThread.IsBackground = true;
                _hwCfgAidfromTTBThread.Start();
                return;
            }
            WriteApp("HW Config Response -- TTB Port not open");
            sendHWConfigResponse();
        }

        private void hwConfigRespHandler_thread()
        {
            // Gives the new thread the same culture as clsGlobal.MyCulture, so its number and text
            // formatting matches the rest of the program.
            Thread.CurrentThread.CurrentCulture = clsGlobal.MyCulture;
            // TTB type 0 gets its own message and a wait for its reply. Type 1 gets the same
            // response the receiver gets, with no wait. Other types get nothing. In every case the
            // receiver is answered afterwards.
            if (TTBType == 0)
            {
                WriteData_TTB(AutoReplyCtrl.HwCfgRespMsgToTTB);
                waitforMsgFromTTB(2, 16);
            }
            else if (TTBType == 1)
            {
                WriteData_TTB(AutoReplyCtrl.HWCfgRespMsg);
            }
            WriteApp("HW Config Response.");
            sendHWConfigResponse();
        }

        /// <summary>
        /// Does nothing when RxCtrl is null. When frequency aiding is enabled, the position request
        /// is left to the frequency-aiding paths, each of which ends in preparePosRequest.
        /// </summary>
        private void sendTimeAidingReject()
        {
            if (RxCtrl == null)
                return;
            RxCtrl.SendReject(2, -1, -1, 4, "TimeCfg");
            if (AutoReplyCtrl.HWCfgCtrl.FreqAidEnabled == 0)
                preparePosRequest();
        }

        /// <summary>
        /// A preset reject wins over everything else. Without the TTB or the external port, the
        /// response is built from RxCtrl's GPS timer and UTC offset, sent, and shown. Otherwise a
        /// background thread fetches it.
        /// </summary>
        private void timeAidingHandler()
        {
            if (AutoReplyCtrl.TimeTransferCtrl.Reject)
            {
                sendTimeAidingReject();
                return;
            }

            if (!AutoReplyCtrl.AutoReplyParams.UseTTB_ForTimeAid && !AutoReplyCtrl.AutoReplyParams.UseEAP_ForTimeAid)
            {
                AutoReplyCtrl.TimeTransferCtrl.GPSTimerEngine = RxCtrl.GPSTimerEngine;
                AutoReplyCtrl.TimeTransferCtrl.UTC_OFFSET = RxCtrl.UTCOffset;
                // The GLONASS-time form is built only for the two product families checked. Any
                // other product gets the GPS time response even when GLONASS time is requested.
                if (AutoReplyCtrl.TimeTransferCtrl.UseGLOTime)
                {
                    if ((ProductFamily == CommonClass.ProductType.Hammerhead) || (ProductFamily == CommonClass.ProductType.WarpSGP))
                        AutoReplyCtrl.AutoReplyTimeTransferGLOResp();
                    else
                        AutoReplyCtrl.AutoReplyTimeTransferResp();
                }
                else
                    AutoReplyCtrl.AutoReplyTimeTransferResp();

                WriteData(AutoReplyCtrl.TimeTransferRespMsg);
                string respMsg = AutoReplyCtrl.TimeTransferRespMsg.Replace(" ", "");
                // Shows the response without its 12 leading and 8 trailing characters once spaces
                // are removed. For example, a 40-character message gives Substring(12, 20), which
                // keeps characters 12 to 31.
                WriteApp(RxCtrl.FormatTimeTransferResponse(respMsg.Substring(12, respMsg.Length - 20)));
                if (AutoReplyCtrl.HWCfgCtrl.FreqAidEnabled == 0)
                    preparePosRequest();

                return;
            }
            _timeAidfromTTBThread = new System.Threading.Thread(timeAidHandler_thread);
            _timeAidfromTTBThread.IsBackground = true;
            _timeAidfromTTBThread.Start();
        }


        /// <summary>
        /// Sends a fixed time request to the external aiding port and forwards its reply to the
        /// receiver without changes. If there is no reply, or the port is closed, the request is
        /// rejected instead.
        /// </summary>
        private void timeAidingResponseWithExternalSource()
        {
            if ((EAP != null) && (EAP.IsOpen))
            {
                string myMsg = "A0 A2 00 02 49 02 00 4B B0 B3";
                WriteData_Uart(EAP, myMsg);

                // An empty string from the wait is treated as no reply.
                var tmpStr = waitforMsgFromUart(EAP, 215, 2);
                if (tmpStr != string.Empty)
                {
                    WriteData(tmpStr);

                    string respMsg = tmpStr.Replace(" ", "");
                    // The length check keeps Substring(12, Length - 20) from getting a negative
                    // length on short replies.
                    if (respMsg.Length > 20)
                        WriteApp(RxCtrl.FormatTimeTransferResponse(respMsg.Substring(12, respMsg.Length - 20)));
                    if (AutoReplyCtrl.HWCfgCtrl.FreqAidEnabled == 0)
                        preparePosRequest();
                    return;

                }
                WriteApp("No time aiding response from external source -- Send reject");
                sendTimeAidingReject();
                return;
            }
            else
            {
                WriteApp("External aiding port not open -- send reject");
                sendTimeAidingReject();
            }
        }
        /// <summary>
        /// TTB type 0 replies are translated into receiver format before sending. For type 1, the
        /// reply is used as is or translated to GLONASS time. A type other than 0 or 1 sends
        /// nothing and goes straight on to the position request.
        /// </summary>
        private void timeAidingResponseWithTTB()
        {
            if ((TTBPort != null) && (TTBPort.IsOpen))
            {
                string rxdata = string.Empty;
                if(TTBType == 0)
                {
                    string strMid = "0211";
                    // The request is the fixed prefix, the two-byte id, its checksum from
                    // GetChecksum and the fixed suffix. The two TTB types differ in the id and in
                    // the checksum flag.
                    string myMsg = "A0A20002" + strMid + utils_AutoReply.GetChecksum(strMid, true) + "B0B3";
                    WriteData_TTB(myMsg);
                    rxdata = waitforMsgFromTTB(2, 17);

                    string tmpStr = rxdata;
                    if (tmpStr != string.Empty)
                    {
                        tmpStr = tmpStr.Replace(" ", "");
                        string timeAidRespOSP = AutoReplyCtrl.TranslateTTBTimeTransferRespSLC(tmpStr);
                        WriteData(timeAidRespOSP);

                        string respMsg = timeAidRespOSP.Replace(" ", "");
                        if (respMsg.Length > 20)
                            WriteApp(RxCtrl.FormatTimeTransferResponse(respMsg.Substring(12, respMsg.Length - 20)));
                    }
                    else
                    {
                        WriteApp("No time aiding response from TTB -- Send reject");
                        sendTimeAidingReject();
                        return;
                    }
                }                    
                else if(TTBType == 1)
                {
                    string strMid = "4902";
                    string myMsg = "A0A20002" + strMid + utils_AutoReply.GetChecksum(strMid, false) + "B0B3";

                    WriteData_TTB(myMsg);
                    rxdata = waitforMsgFromTTB(215, 2);

                    string tmpStr = rxdata;
                    if (tmpStr != string.Empty)
                    {
                        // Whatever TimeTransferRespMsg holds after this branch is what gets sent.
                        // In the two non-GLONASS cases, that is the raw TTB reply.
                        if (AutoReplyCtrl.TimeTransferCtrl.UseGLOTime)
                        {
                            if ((ProductFamily == CommonClass.ProductType.Hammerhead)||(ProductFamily==CommonClass.ProductType.WarpSGP))
                                AutoReplyCtrl.TranslateTTBTimeTransferRespToGLO(tmpStr);
                            else
                                AutoReplyCtrl.TimeTransferRespMsg = rxdata;
                        }
                        else
                            AutoReplyCtrl.TimeTransferRespMsg = rxdata;
                        WriteData(AutoReplyCtrl.TimeTransferRespMsg);

                        string respMsg = AutoReplyCtrl.TimeTransferRespMsg.Replace(" ", "");
                        if (respMsg.Length > 20)
                            WriteApp(RxCtrl.FormatTimeTransferResponse(respMsg.Substring(12, respMsg.Length - 20)));
                    }
                    else
                    {
                        WriteApp("No time aiding response from TTB -- Send reject");
                        sendTimeAidingReject();
                        return;
                    }
                }
                // The reject paths return above, because sendTimeAidingReject already continues
                // the position request chain.
                if (AutoReplyCtrl.HWCfgCtrl.FreqAidEnabled == 0)
                    preparePosRequest();

                return;
            }
            else
            {
                WriteApp("TTB port not open -- send reject");
                sendTimeAidingReject();
            }
        }

        /// <summary>
        /// When both options are set, the TTB takes priority over the external port. The two
        /// options are never combined.
        /// </summary>
        private void timeAidHandler_thread()
        {
            Thread.CurrentThread.CurrentCulture = clsGlobal.MyCulture;

            if (AutoReplyCtrl.AutoReplyParams.UseTTB_ForTimeAid)
            {
                timeAidingResponseWithTTB();
                return;
            }

            if(AutoReplyCtrl.AutoReplyParams.UseEAP_ForTimeAid)
            {
                timeAidingResponseWithExternalSource();                
            }           
        }


        /// <summary>
        /// Unlike the time reject, this always goes on to the position request, because frequency
        /// aiding is where the chain that reaches it finishes.
        /// </summary>
        private void sendFreqAidingReject()
        {
            if (RxCtrl == null)
                return;
            RxCtrl.SendReject(2, -1, -1, 4, "FreqCfg");
            preparePosRequest();
        }

        /// <summary>
        /// The scaled offset and the local response are always built first, even on the TTB and
        /// external paths, because those paths forward or fall back on FreqTransferRespMsg. The
        /// drift values come from the last clock drift seen and from the drift reported in the last
        /// aiding session.
        /// </summary>
        private void freqAidingHandler(string myMsg)
        {
            if (AutoReplyCtrl.FreqTransferCtrl.Reject)
            {
                sendFreqAidingReject();
                return;
            }

            AutoReplyCtrl.FreqTransferCtrl.ScaledFreqOffset = utils_AutoReply.getScaleFreqOffset(AutoReplyCtrl.FreqTransferCtrl.DefaultFreqIndex, AutoReplyCtrl.FreqTransferCtrl.Accuracy, AutoReplyCtrl.FreqTransferCtrl.FreqOffset, _lastClockDrift, _lastAidingSessionReportedClockDrift, AutoReplyCtrl.FreqTransferCtrl.SpecifiedRefFreq, AutoReplyCtrl.FreqTransferCtrl.FreqAidingMethod);

            AutoReplyCtrl.AutoReplyFreqTransferResp();
            if (!AutoReplyCtrl.AutoReplyParams.UseTTB_ForFreqAid && !AutoReplyCtrl.AutoReplyParams.UseExt_ForFreqAid)
            {
                WriteData(AutoReplyCtrl.FreqTransferRespMsg);
                string respMsg = AutoReplyCtrl.FreqTransferRespMsg.Replace(" ", "");
                if(respMsg.Length>20)
                     WriteApp(RxCtrl.FormatFreqTransferResponse(respMsg.Substring(12, respMsg.Length - 20)));
                preparePosRequest();
                return;
            }
            // Stores the receiver's request for the background thread, which forwards it to the
            // TTB or the external port.
            AutoReplyCtrl.FreqTransferRequestMsg = myMsg;
            _freqAidfromTTBThread = new System.Threading.Thread(freqAidHandler_thread);
            _freqAidfromTTBThread.IsBackground = true;
            _freqAidfromTTBThread.Start();
        }

        private void freqAidingResponseWithTTB()
        {
            if ((TTBPort != null) && (TTBPort.IsOpen))
            {
                if (TTBType == 0)
                {
                    // For type 0, the TTB gets both the translated receiver request and the
                    // translated local response. Its own reply is awaited, converted back to
                    // receiver format and sent.
                    string freqReqMsgToTTB = AutoReplyCtrl.TranslateOSPFreqTransferRequestMsgToTTB(AutoReplyCtrl.FreqTransferRequestMsg);
                    WriteData_TTB(freqReqMsgToTTB);

                    string myMsg = AutoReplyCtrl.FreqTransferRespMsg;
                    string freqTransRespToTTB = AutoReplyCtrl.TranslateSLCFreqTransRespMsgToTTB(myMsg);
                    WriteData_TTB(freqTransRespToTTB);

                    var tmpStr = waitforMsgFromTTB(2, 18);
                    if (tmpStr != string.Empty)
                    {
                        tmpStr = tmpStr.Replace(" ", "");
                        string freqTransRespOSP = AutoReplyCtrl.TranslateTTBFreqTransferRespMsgToSLC(tmpStr);
                        WriteData(freqTransRespOSP);

                        string respMsg = freqTransRespOSP.Replace(" ", "");
                        if (respMsg.Length > 20)
                            WriteApp(RxCtrl.FormatFreqTransferResponse(respMsg.Substring(12, respMsg.Length - 20)));
                        preparePosRequest();
                        return;
                    }
                    WriteApp("No freq aiding response received from TTB, send reject");
                    sendFreqAidingReject();                    
                }
                else if (TTBType == 1)
                {
                    // Type 1 forwards both messages without translation and answers the receiver
                    // with the local response. Only an empty local response leads to a reject.
                    WriteData_TTB(AutoReplyCtrl.FreqTransferRequestMsg);
                    WriteData_TTB(AutoReplyCtrl.FreqTransferRespMsg);
                    if (AutoReplyCtrl.FreqTransferRespMsg != string.Empty)
                    {
                        WriteData(AutoReplyCtrl.FreqTransferRespMsg);

                        string respMsg = AutoReplyCtrl.FreqTransferRespMsg.Replace(" ", "");
                        if (respMsg.Length > 20)
                            WriteApp(RxCtrl.FormatFreqTransferResponse(respMsg.Substring(12, respMsg.Length - 20)));
                        preparePosRequest();
                        return;
                    }
                    WriteApp("No freq aiding response received from TTB, send reject");
                    sendFreqAidingReject();
                }
            }
            else
            {
                WriteApp("TTB port not open -- send reject");                
                sendFreqAidingReject();
            }
        }

        private void freqAidingResponseWithExternalSource()
        {
            // The receiver's request goes to the external port unchanged, and that port's reply is
            // forwarded unchanged.
            if ((EAP != null) && (EAP.IsOpen))
            {
                WriteData_Uart(EAP, AutoReplyCtrl.FreqTransferRequestMsg);
                var tmpStr = waitforMsgFromUart(EAP, 215, 3);
                if (tmpStr != string.Empty)
                {
                    WriteData(tmpStr);

                    string respMsg = tmpStr.Replace(" ", "");
                    if(respMsg.Length>20)
                       WriteApp(RxCtrl.FormatFreqTransferResponse(respMsg.Substring(12, respMsg.Length - 20)));
                    preparePosRequest();
                    return;
                   
                }
                WriteApp("No freq aiding response received from external, send reject");
                sendFreqAidingReject();                
            }
            else
            {
                // A closed external port does not cause a reject here. The locally built response
                // is sent instead.
                WriteApp("External port not open -- Send freq response anyway for counter method");
                WriteData(AutoReplyCtrl.FreqTransferRespMsg);
                string respMsg = AutoReplyCtrl.FreqTransferRespMsg.Replace(" ", "");
                if (respMsg.Length > 20)
                    WriteApp(RxCtrl.FormatFreqTransferResponse(respMsg.Substring(12, respMsg.Length - 20)));
                preparePosRequest();
            }
        }

        /// <summary>
        /// The TTB is checked first. The external source is used only when TTB frequency aiding is
        /// off.
        /// </summary>
        private void freqAidHandler_thread()
        {
            Thread.CurrentThread.CurrentCulture = clsGlobal.MyCulture;
            if (AutoReplyCtrl.AutoReplyParams.UseTTB_ForFreqAid)
            {
                freqAidingResponseWithTTB();
                return;
            }

            if (AutoReplyCtrl.AutoReplyParams.UseExt_ForFreqAid)
            {
                freqAidingResponseWithExternalSource();                
            }
        }


        private void approxPosAidingHandler()
        {
            // Seconds since the HW config response was sent, found by dividing the tick difference
            // in milliseconds by 1000. A zero _timeSendHWCfg means no response was recorded, so
            // the delay is forced to 0.
            AutoReplyCtrl.TimeTransferCtrl.SLSystemTimeDelaySec = (Environment.TickCount - _timeSendHWCfg) / 1000;
            if (_timeSendHWCfg == 0)
            {
                AutoReplyCtrl.TimeTransferCtrl.SLSystemTimeDelaySec = 0;
            }
            if (AutoReplyCtrl.ApproxPositionCtrl.Reject)
            {
                RxCtrl.SendReject(2, -1, -1, 4, "ApproxPosCfg");
                // The position request is started here only when no frequency, coarse-time or
                // precise-time aiding is enabled. Otherwise one of those handlers starts it later.
                if (AutoReplyCtrl.HWCfgCtrl.FreqAidEnabled == 0 && AutoReplyCtrl.HWCfgCtrl.CoarseTimeEnabled == 0 && AutoReplyCtrl.HWCfgCtrl.PreciseTimeEnabled == 0)
                    preparePosRequest();
                return;
            }

            WriteData(AutoReplyCtrl.ApproxPosRespMsg);

            WriteApp(string.Format(clsGlobal.MyCulture, "Approx Position Response:  Lat:{0:F8}  Lon:{1:F8}  Alt:{2:F2} Est Horz Err (ICD): {3:F2}  Est Vert Err:{4:F2} m",
                                                            AutoReplyCtrl.ApproxPositionCtrl.Lat, AutoReplyCtrl.ApproxPositionCtrl.Lon, AutoReplyCtrl.ApproxPositionCtrl.Alt, AutoReplyCtrl.ApproxPositionCtrl.EstHorrErr, AutoReplyCtrl.ApproxPositionCtrl.EstVertiErr));
            if (AutoReplyCtrl.HWCfgCtrl.FreqAidEnabled == 0 && AutoReplyCtrl.HWCfgCtrl.CoarseTimeEnabled == 0 && AutoReplyCtrl.HWCfgCtrl.PreciseTimeEnabled == 0)
                preparePosRequest();
        }

        /// <summary>
        /// Needs both the auto position request setting and AllowSessOpen. A positive
        /// PositionReqProcTime defers the request through _posRequestTimer. If the timer is already
        /// running, or no delay is set, the request is sent immediately.
        /// </summary>
        private void preparePosRequest()
        {
            if (AutoReplyCtrl.AutoReplyParams.AutoPosReq && RxCtrl.AllowSessOpen)
            {
                if (clsGlobal.PositionReqProcTime > 0 && !_posRequestTimer.Enabled)
                {
                    _posRequestTimer.Start();
                }
                else
                {
                    RxCtrl.OpenSession(113);
                    RxCtrl.SendPositionRequest(AutoReplyCtrl.AidingFlag);
                }
            }
        }

        private void processPosRequestTimerHdlr(Object source, System.Timers.ElapsedEventArgs e)
        {
            // The timer is stopped first, so it is no longer Enabled and the next
            // preparePosRequest can start it again. The request itself is the same as the
            // immediate path.
            _posRequestTimer.Stop();
            RxCtrl.OpenSession(113);
            RxCtrl.SendPositionRequest(AutoReplyCtrl.AidingFlag);            
        }

        private void posReqAckHandler()
        {
            AutoReplyCtrl.PosReqAck = true;

            // The subframe 4/5 data is sent only when NetworkEnhanceType has 0x04 and 0x10 set and
            // 0x08 clear. For example, 0x14 passes and 0x1C does not.
            if ((AutoReplyCtrl.HWCfgCtrl.NetworkEnhanceType & 0x04) == 0x04 && (AutoReplyCtrl.HWCfgCtrl.NetworkEnhanceType & 0x08) != 0x08 && (AutoReplyCtrl.HWCfgCtrl.NetworkEnhanceType & 0x10) == 0x10)
            {
                // Text containing "Invalid" is an error report from the setup, so it is shown to
                // the user and not sent to the receiver.
                if (AutoReplyCtrl.SF45DataSet0MsgFromTTB.Contains("Invalid"))
                    WriteApp(AutoReplyCtrl.SF45DataSet0MsgFromTTB);
                else
                {
                    WriteApp("Sending subframe 4,5");
                    WriteData(AutoReplyCtrl.SF45DataSet0MsgFromTTB);
                }
                if (AutoReplyCtrl.SF45DataSet1MsgFromTTB.Contains("Invalid"))
                    WriteApp(AutoReplyCtrl.SF45DataSet1MsgFromTTB);
                else
                {
                    WriteApp("Sending subframe 4,5");
                    WriteData(AutoReplyCtrl.SF45DataSet1MsgFromTTB);
                }
            }

            if (AutoReplyCtrl.PushAidingAvailability)
            {
                // Each push-aiding bit clears the matching reject so the handlers answer later
                // requests. Bit 0x1 is approximate position, which is rejected when LocMethod is
                // 0. Bit 0x2 is frequency and bit 0x4 is time.
                if ((AutoReplyCtrl.PushAidingMask & 0x1) == 0x1)
                {
                    if (AutoReplyCtrl.PositionRequestCtrl.LocMethod == 0)
                        AutoReplyCtrl.ApproxPositionCtrl.Reject = true;
                    else
                        AutoReplyCtrl.ApproxPositionCtrl.Reject = false;
                }
                if ((AutoReplyCtrl.PushAidingMask & 0x2) == 0x2)
                    AutoReplyCtrl.FreqTransferCtrl.Reject = false;

                if ((AutoReplyCtrl.PushAidingMask & 0x4) == 0x4)
                    AutoReplyCtrl.TimeTransferCtrl.Reject = false;

                if(AutoReplyCtrl.PushAidingDelay != 0)
                {
                    // A one-shot timer delays push aiding by PushAidingDelay seconds. For example,
                    // 3 gives 3000 ms. With AutoReset false it fires once, on a timer thread.
                    System.Timers.Timer myTimer = new System.Timers.Timer();
                    myTimer.Elapsed += new ElapsedEventHandler(SendPushAiding);
                    myTimer.Interval = (AutoReplyCtrl.PushAidingDelay * 1000);
                    myTimer.AutoReset = false;
                    myTimer.Start();
                }
                else                
                    RxCtrl.SendPushAiding(AutoReplyCtrl.PushAidingMask, AutoReplyCtrl.ForceAidingRequestMask);
            }
        }        

        private void SendPushAiding(Object source, ElapsedEventArgs e)
        {
            try
            {
                // Runs on the timer thread. Exceptions are discarded so nothing escapes the timer
                // callback.
                RxCtrl.SendPushAiding(AutoReplyCtrl.PushAidingMask, AutoReplyCtrl.ForceAidingRequestMask);
            }
            catch { }
        }

        /// <summary>
        /// The two TTB types differ in the request frame, the checksum flag, the reply they wait
        /// for, and the offset passed to EphFromTTBRespMsg (16 or 14). Any other type returns an
        /// empty string, which PrepareAutoReplyData reports as a failure.
        /// </summary>
        public string GetEphDataFromTTB()
        {
            string ephaiding = string.Empty;
            string myMsg = string.Empty;
            string ephResp = string.Empty;
            if (TTBType == 0)
            {
                myMsg = "A0A20002CCE3" + utils_AutoReply.GetChecksum("CC E3", true) + "B0B3";
                WriteData_TTB(myMsg);
                ephResp = waitforMsgFromTTB(204, 83);
                ephaiding = AutoReplyCtrl.EphFromTTBRespMsg(ephResp, 16);
            }
            else if (TTBType == 1)
            {
                myMsg = "A0A20001E3" + utils_AutoReply.GetChecksum("E3", false) + "B0B3";
                WriteData_TTB(myMsg);
                ephResp = waitforMsgFromTTB(0, 83);
                ephaiding = AutoReplyCtrl.EphFromTTBRespMsg(ephResp, 14);
            }

            return ephaiding;
        }

        /// <summary>
        /// Only TTB type 1 supplies GLONASS ephemeris. Other types, or no reply, return an empty
        /// string, so nothing is appended.
        /// </summary>
        public string GetGLOEphDataFromTTB()
        {
            string ephaiding = string.Empty;
            string myMsg = string.Empty;
            string ephResp = string.Empty;
            if (TTBType == 1)
            {
                myMsg = "A0A20002D40A" + utils_AutoReply.GetChecksum("D40A", false) + "B0B3";
                WriteData_TTB(myMsg);
                ephResp = waitforMsgFromTTB(70, 12);
                if (!string.IsNullOrEmpty(ephResp))
                    ephaiding = getGLOEphAidingMsg(ephResp);
            }

            return ephaiding;
        }
    }
    #endregion
}
#pragma warning restore 1591
