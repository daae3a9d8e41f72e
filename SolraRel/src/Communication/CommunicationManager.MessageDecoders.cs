/*
 * Decodes incoming receiver frames and debug text into message objects and shared status
 * properties. ProcessMessageNew reads one HDLC variant field by field at fixed byte offsets,
 * routes a second through the text protocol converter, and sends every other frame to the message
 * factory's binary path, then hands the result to another ProcessMessageNew overload. Most other
 * helpers turn a raw frame into a hashtable of named fields with
 * clsGlobal.g_Protocols.ConvertRawToHash and copy chosen fields into dataGui_ALL,
 * TSXPropertyParams, NavigationParamrters or NavSolutionParams, so each new frame overwrites what
 * earlier frames set. Debug text is parsed by splitting on spaces and then on colons at fixed
 * token positions.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using SolraRel.General;
using SolraRel.MessageHandling;

namespace SolraRel.Communication
{
public partial class CommunicationManager : IDisposable {
  /// <summary>
  /// Builds a message from one complete frame and always forwards it to the BaseMessage overload,
  /// with msg still null if the frame matched no branch or decoding threw part way.
  /// </summary>
  private bool ProcessMessageNew(byte[] fullMsgArr)
        {
            Msg.BaseMessage msg = null;

            try
            {
                // In HDLC mode bytes 4 and 5 pick the decoder; a pair that matches neither branch
                // leaves msg null.
                if (RxTransType == TransmissionType.HDLC)
                {
                    if ((0x67 == fullMsgArr[4]) && (1 == fullMsgArr[5]))
                    {
                        // Fields are packed back to back from byte 6, each offset being the
                        // previous one plus its width (6 plus 4 gives 10), so the frame needs at
                        // least 130 bytes; a shorter one throws inside the try and msg stays null.
                        var DemoNav = new Msg.Message_67_1();

                        // BitConverter reads in the host's byte order, so these values come out as
                        // intended only when that matches the frame's order.
                        DemoNav.Data.solution_validity.Value = BitConverter.ToUInt32(fullMsgArr.Skip(6).Take(4).ToArray(), 0);
                        DemoNav.Data.solution_info.Value = BitConverter.ToUInt32(fullMsgArr.Skip(10).Take(4).ToArray(), 0);
                        DemoNav.Data.gps_week.Value = BitConverter.ToUInt16(fullMsgArr.Skip(14).Take(2).ToArray(), 0);
                        // The raw count is divided by 1000, so 123456789 becomes 123456.789.
                        DemoNav.Data.tow.Value = BitConverter.ToUInt32(fullMsgArr.Skip(16).Take(4).ToArray(), 0) / 1000.0;
                        DemoNav.Data.tow_sub_ms.Value = BitConverter.ToUInt32(fullMsgArr.Skip(20).Take(4).ToArray(), 0);
                        DemoNav.Data.time_bias.Value = BitConverter.ToInt16(fullMsgArr.Skip(24).Take(2).ToArray(), 0);
                        // Single bytes go through Skip, Take and First; First throws when the
                        // frame ends before this offset, which the catch below handles.
                        DemoNav.Data.time_accuracy.Value = fullMsgArr.Skip(26).Take(1).First();
                        DemoNav.Data.time_source.Value = fullMsgArr.Skip(27).Take(1).First();
                        DemoNav.Data.utc_year.Value = BitConverter.ToUInt16(fullMsgArr.Skip(28).Take(2).ToArray(), 0);
                        DemoNav.Data.utc_month.Value = fullMsgArr.Skip(30).Take(1).First();
                        DemoNav.Data.utc_day.Value = fullMsgArr.Skip(31).Take(1).First();
                        DemoNav.Data.utc_hour.Value = fullMsgArr.Skip(32).Take(1).First();
                        DemoNav.Data.utc_min.Value = fullMsgArr.Skip(33).Take(1).First();
                        // Seconds are an unsigned 16-bit count of milliseconds, so 59999 fits.
                        // For example, 30500 becomes 30.5.
                        DemoNav.Data.utc_sec.Value = BitConverter.ToUInt16(fullMsgArr.Skip(34).Take(2).ToArray(), 0) / 1000.0;
                        DemoNav.Data.utc_offset.Value = fullMsgArr.Skip(36).Take(1).First();
                        DemoNav.Data.datum.Value = fullMsgArr.Skip(37).Take(1).First();
                        // Eight bytes are read as a double and then scaled by 100, unlike the
                        // integer fields around it.
                        DemoNav.Data.clk_bias.Value = BitConverter.ToDouble(fullMsgArr.Skip(38).Take(8).ToArray(), 0) / 100.0;
                        DemoNav.Data.clk_bias_error.Value = BitConverter.ToUInt32(fullMsgArr.Skip(46).Take(4).ToArray(), 0) / 100.0;
                        DemoNav.Data.clk_offset.Value = BitConverter.ToInt32(fullMsgArr.Skip(50).Take(4).ToArray(), 0) / 100.0;
                        DemoNav.Data.clk_offset_error.Value = BitConverter.ToUInt32(fullMsgArr.Skip(54).Take(4).ToArray(), 0) / 100.0;
                        // Dividing by ten million turns 123456789 into 12.3456789; lon uses the
                        // same scale.
                        DemoNav.Data.lat.Value = BitConverter.ToInt32(fullMsgArr.Skip(58).Take(4).ToArray(), 0) / 10000000.0;
                        DemoNav.Data.lon.Value = BitConverter.ToInt32(fullMsgArr.Skip(62).Take(4).ToArray(), 0) / 10000000.0;
                        DemoNav.Data.alt_ellips.Value = BitConverter.ToInt32(fullMsgArr.Skip(66).Take(4).ToArray(), 0) / 100.0;
                        DemoNav.Data.alt_msl.Value = BitConverter.ToInt32(fullMsgArr.Skip(70).Take(4).ToArray(), 0) / 100.0;
                        // This speed field is stored unscaled, while the course after it is
                        // divided by 100, so 4500 gives 45.
                        DemoNav.Data.sog.Value = BitConverter.ToUInt16(fullMsgArr.Skip(74).Take(2).ToArray(), 0);
                        DemoNav.Data.cog.Value = BitConverter.ToUInt16(fullMsgArr.Skip(76).Take(2).ToArray(), 0) / 100.0;
                        DemoNav.Data.climb_rate.Value = BitConverter.ToInt16(fullMsgArr.Skip(78).Take(2).ToArray(), 0) / 100.0;
                        DemoNav.Data.heading_rate.Value = BitConverter.ToInt16(fullMsgArr.Skip(80).Take(2).ToArray(), 0) / 100.0;
                        DemoNav.Data.distance_travel.Value = BitConverter.ToUInt32(fullMsgArr.Skip(82).Take(4).ToArray(), 0);
                        DemoNav.Data.heading_error.Value = BitConverter.ToUInt16(fullMsgArr.Skip(86).Take(2).ToArray(), 0) / 100.0;
                        DemoNav.Data.distance_travel_error.Value = BitConverter.ToUInt16(fullMsgArr.Skip(88).Take(2).ToArray(), 0);
                        DemoNav.Data.ehpe.Value = BitConverter.ToUInt32(fullMsgArr.Skip(90).Take(4).ToArray(), 0) / 100.0;
                        DemoNav.Data.evpe.Value = BitConverter.ToUInt32(fullMsgArr.Skip(94).Take(4).ToArray(), 0) / 100.0;
                        DemoNav.Data.ehve.Value = BitConverter.ToUInt16(fullMsgArr.Skip(98).Take(2).ToArray(), 0) / 100.0;
                        // Each of the five DOP bytes is divided by 5, so a raw 12 becomes 2.4.
                        DemoNav.Data.gdop.Value = fullMsgArr.Skip(100).Take(1).First() / 5.0;
                        DemoNav.Data.pdop.Value = fullMsgArr.Skip(101).Take(1).First() / 5.0;
                        DemoNav.Data.hdop.Value = fullMsgArr.Skip(102).Take(1).First() / 5.0;
                        DemoNav.Data.vdop.Value = fullMsgArr.Skip(103).Take(1).First() / 5.0;
                        DemoNav.Data.tdop.Value = fullMsgArr.Skip(104).Take(1).First() / 5.0;
                        DemoNav.Data.num_svs_in_sol.Value = fullMsgArr.Skip(105).Take(1).First();
                        DemoNav.Data.sv_list_1.Value = BitConverter.ToUInt32(fullMsgArr.Skip(106).Take(4).ToArray(), 0);
                        DemoNav.Data.sv_list_2.Value = BitConverter.ToUInt32(fullMsgArr.Skip(110).Take(4).ToArray(), 0);
                        DemoNav.Data.sv_list_3.Value = BitConverter.ToUInt32(fullMsgArr.Skip(114).Take(4).ToArray(), 0);
                        DemoNav.Data.sv_list_4.Value = BitConverter.ToUInt32(fullMsgArr.Skip(118).Take(4).ToArray(), 0);
                        DemoNav.Data.sv_list_5.Value = BitConverter.ToUInt32(fullMsgArr.Skip(122).Take(4).ToArray(), 0);
                        DemoNav.Data.additional_info.Value = BitConverter.ToUInt32(fullMsgArr.Skip(126).Take(4).ToArray(), 0);

                        // msg is assigned only after every field decodes, so a partly filled
                        // DemoNav is never forwarded.
                        msg = DemoNav;
                    }
                    else if ((0x67 == fullMsgArr[4]) && (0x10 == fullMsgArr[5]))
                    {
                        // Use existing parser for 67-10
                        var _data = false;
                        // This variant is first turned into field text by the protocol converter,
                        // and the factory then builds the message from that string.
                        var newMsg = clsGlobal.g_Protocols.ConvertRawToFields(fullMsgArr, ref _data, true);

                        var nativeCreate = Msg.Factory.Instance().CreateFromString(newMsg);
                        msg = nativeCreate;
                    }
                }
                else
                {
                    // Frames outside HDLC mode are left entirely to the factory's binary decoder.
                    msg = Msg.Factory.Instance().CreateFromBinary(fullMsgArr);
                }
            }
            catch (Exception ex)
            {
                // The error line carries the exception message and a hex dump of the whole frame
                // so that the failing bytes can be inspected.
                ErrorPrint(string.Format("Native deserialization error: {0}\n{1}", ex.Message, ByteArrToHexString(fullMsgArr)));
            }

            return ProcessMessageNew(msg);
        }

        
  /// <summary>
  /// Copies the two AGC gain fields into dataGui_ALL; each key is optional and an absent one leaves
  /// its old value in place.
  /// </summary>
  private void getAGCDataMsg91(byte[] fullMsgArr)
        {
            // The conversion happens outside the try, so its exceptions reach the caller rather
            // than the catch below.
            var msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "SSB");

            try
            {
                if (msgH.ContainsKey("AGC Gain1"))
                {
                    // Convert.ToByte throws for text that is not a number from 0 to 255, and such
                    // a failure in the first gain also skips the second.
                    dataGui_ALL.AGC_Gain_GPS = Convert.ToByte(((OutputMsg)msgH["AGC Gain1"]).decodeValue);
                }
                if (msgH.ContainsKey("AGC Gain2"))
                {
                    dataGui_ALL.AGC_Gain_GLO = Convert.ToByte(((OutputMsg)msgH["AGC Gain2"]).decodeValue);
                }
            }
            catch (Exception ex)
            {
                ErrorPrint(string.Format("Exception in getAGCDataMsg91: {0}", ex.ToString()));
            }
        }
        
  
  /// <summary>
  /// Takes a space separated calibration line and reads the number after the first colon in tokens
  /// 2, 4, 5 and 6; token 3 is skipped.
  /// </summary>
  public void GetTCXODataCSV(string inputStr)
        {
            // There is no try here, so a line with fewer than seven tokens or a token without a
            // colon throws to the caller.
            string[] _cmdAry = inputStr.Split(' ');
 
            if (_cmdAry[1].Contains("CM:XO:Cal:"))
            {
                string[] _temp = _cmdAry[2].Split(':');
                // A token such as "T:25" splits into "T" and "25", giving 25; any text after a
                // second colon is ignored.
                TSXPropertyParams.temp = Convert.ToInt32(_temp[1]);
                _temp = _cmdAry[4].Split(':');
                TSXPropertyParams.ClockDriftLog = Convert.ToInt32(_temp[1]);
                _temp = _cmdAry[5].Split(':');
                TSXPropertyParams.PredictedFreq = Convert.ToInt32(_temp[1]);
                _temp = _cmdAry[6].Split(':');
                TSXPropertyParams.dFreq = Convert.ToInt32(_temp[1]);
            }
        }        
        
        private void getDataMsg68(byte[] fullMsgArr)
        {
            // Debug frames are ignored entirely while clsGlobal.IsAllMarketingUser() returns true.
            if (clsGlobal.IsAllMarketingUser())
                return;

            var msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "SSB");

            getMsg68DataFromHash(msgH);
        }

        /// <summary>
        /// Fills TSXPropertyParams from the Debug text; the calibration and one second patterns
        /// need at least two tokens, while the XoUpdate pattern is checked on token 0 regardless of
        /// count.
        /// </summary>
        private void getMsg68DataFromHash(Hashtable msgH)
        {
            if (msgH.ContainsKey("Debug"))
            {
                string _parseMsgData = ((OutputMsg)msgH["Debug"]).decodeValue;
                string[] _parseMsgDataArr = _parseMsgData.Split(' ');
                // This length check covers only token 1, yet the branches inside read as far as
                // token 5, so shorter text throws to the caller.
                if (_parseMsgDataArr.Length > 1)
                {
                    if (_parseMsgDataArr[1].Contains("CM:XO:Cal:"))
                    {
                        // Calibration values come from tokens 2 to 5, one token earlier than the
                        // positions GetTCXODataCSV uses from token 4 on.
                        string[] _temp = _parseMsgDataArr[2].Split(':');
                        TSXPropertyParams.temp = Convert.ToInt32(_temp[1]);
                        _temp = _parseMsgDataArr[3].Split(':');
                        TSXPropertyParams.ClockDriftLog = Convert.ToInt32(_temp[1]);
                        _temp = _parseMsgDataArr[4].Split(':');
                        TSXPropertyParams.PredictedFreq = Convert.ToInt32(_temp[1]);
                        _temp = _parseMsgDataArr[5].Split(':');
                        TSXPropertyParams.dFreq = Convert.ToInt32(_temp[1]);
                    }

                    if (_parseMsgDataArr[1].Contains("CM:TSX:OneSec:"))
                    {
                        string[] _temp = _parseMsgDataArr[1].Split(':');
                        // Token 1 carries its own number after the fourth colon, so
                        // "CM:TSX:OneSec:n:12" splits into five parts and yields 12; tokens 2 to 4
                        // are bare integers.
                        TSXPropertyParams.C3prime = Convert.ToInt32(_temp[4]);
                        TSXPropertyParams.C2prime = Convert.ToInt32(_parseMsgDataArr[2]);
                        TSXPropertyParams.C1prime = Convert.ToInt32(_parseMsgDataArr[3]);
                        TSXPropertyParams.C0prime = Convert.ToInt32(_parseMsgDataArr[4]);

                        // The scan covers every token, including the fixed ones above, and a later
                        // match for the same label overwrites an earlier one.
                        for (int i = 0; i < _parseMsgDataArr.Length; i++)
                        {
                            if (_parseMsgDataArr[i].Contains("DRTAmb:"))
                            {
                                _temp = _parseMsgDataArr[i].Split(':');
                                TSXPropertyParams.DRTAmb = Convert.ToInt32(_temp[1]);
                            }

                            // "DRTAmb:" does not contain "DRT:", so ambient tokens do not also set
                            // DRT here.
                            if (_parseMsgDataArr[i].Contains("DRT:"))
                            {
                                _temp = _parseMsgDataArr[i].Split(':');
                                TSXPropertyParams.DRT = Convert.ToInt32(_temp[1]);
                            }

                            if (_parseMsgDataArr[i].Contains("IdxDbl:"))
                            {
                                _temp = _parseMsgDataArr[i].Split(':');
                                TSXPropertyParams.Index = Convert.ToDouble(_temp[1]);
                            }
                        }
                    }
                }

                // Split always returns at least one element, so token 0 is safe to read, but this
                // branch reads through token 8 and needs at least nine tokens.
                if (_parseMsgDataArr[0].Contains("CM:CM_XoUpdate:"))
                {
                    string[] _temp = _parseMsgDataArr[1].Split(':');
                    TSXPropertyParams.Freq = Convert.ToInt32(_temp[1]);
                    _temp = _parseMsgDataArr[2].Split(':');
                    TSXPropertyParams.FreqUncNom = Convert.ToInt32(_temp[1]);
                    _temp = _parseMsgDataArr[3].Split(':');
                    TSXPropertyParams.TSXFreqUnc = Convert.ToInt32(_temp[1]);
                    _temp = _parseMsgDataArr[4].Split(':');
                    TSXPropertyParams.MeasUncNom = Convert.ToInt32(_temp[1]);
                    _temp = _parseMsgDataArr[5].Split(':');
                    TSXPropertyParams.AgeUncNom = Convert.ToInt32(_temp[1]);
                    _temp = _parseMsgDataArr[6].Split(':');
                    TSXPropertyParams.FreqUncFull = Convert.ToInt32(_temp[1]);
                    _temp = _parseMsgDataArr[7].Split(':');
                    TSXPropertyParams.FreqRaw = Convert.ToInt32(_temp[1]);
                    _temp = _parseMsgDataArr[8].Split(':');
                    TSXPropertyParams.FreqUncRaw = Convert.ToInt32(_temp[1]);
                }
            }
        }

        /// <summary>
        /// Like the message 30 reader below, this only converts the frame and leaves field handling
        /// to the matching hash method.
        /// </summary>
        private void getSatellitesDataMsg41(byte[] fullMsgArr)
        {
            var msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "SSB");

            getMsg41DataFromHash(msgH);
        }
       
        private void getSatellitesDataMsg30(byte[] fullMsgArr)
        {
            var msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "SSB");

            getMsg30DataFromHash(msgH);
        }

        /// <summary>
        /// Reads the navigation settings into NavigationParamrters; the empty catch swallows any
        /// failure, so fields set before it keep new values and later ones keep their old values.
        /// </summary>
        private void getNavigationParams(byte[] fullMsgArr)
        {
            try
            {
                var msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "SSB");

                if (msgH.ContainsKey("Position Calc Mode"))
                {
                    // Flags are pulled from separate bits of one byte: 0x25 sets ABPMode,
                    // FiveHzNavMode and TenHzNavMode to 1 and the rest to 0. Bits 1 and 7 are not
                    // extracted.
                    var mode = Convert.ToByte(((OutputMsg)msgH["Position Calc Mode"]).decodeValue);
                    NavigationParamrters.PositionCalcMode = mode;
                    NavigationParamrters.ABPMode = (byte)(mode & 0x01);
                    NavigationParamrters.FiveHzNavMode = (byte)((mode & 0x04) >> 2);
                    NavigationParamrters.SBASRangingMode = (byte)((mode & 0x08) >> 3);
                    NavigationParamrters.FastTimeSyncMode = (byte)((mode & 0x10) >> 4);
                    NavigationParamrters.TenHzNavMode = (byte)((mode & 0x20) >> 5);
                    NavigationParamrters.TwentyHzNavMode = (byte)((mode & 0x40) >> 6);
                }
                if (msgH.ContainsKey("Altitude Hold Mode"))
                {
                    NavigationParamrters.AltitudeHoldMode = Convert.ToByte(((OutputMsg)msgH["Altitude Hold Mode"]).decodeValue);
                }
                if (msgH.ContainsKey("Altitude Hold Source"))
                {
                    NavigationParamrters.AltitudeHoldSource = Convert.ToByte(((OutputMsg)msgH["Altitude Hold Source"]).decodeValue);
                }
                if (msgH.ContainsKey("Altitude Source Input"))
                {
                    // Unlike the other settings, this field is read as a signed 16-bit value.
                    NavigationParamrters.AltitudeSourceInput = Convert.ToInt16(((OutputMsg)msgH["Altitude Source Input"]).decodeValue);
                }
                if (msgH.ContainsKey("Degraded Mode"))
                {
                    NavigationParamrters.DegradedMode = Convert.ToByte(((OutputMsg)msgH["Degraded Mode"]).decodeValue);
                }
                if (msgH.ContainsKey("Degraded Timeout"))
                {
                    NavigationParamrters.DegradedTimout = Convert.ToByte(((OutputMsg)msgH["Degraded Timeout"]).decodeValue);
                }
                if (msgH.ContainsKey("DR Timeout"))
                {
                    NavigationParamrters.DRTimeout = Convert.ToByte(((OutputMsg)msgH["DR Timeout"]).decodeValue);
                }
                if (msgH.ContainsKey("Track Smooth Mode"))
                {
                    NavigationParamrters.TrackSmoothMode = Convert.ToByte(((OutputMsg)msgH["Track Smooth Mode"]).decodeValue);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads clock and solution fields into NavSolutionParams, updating LastClockDrift first.
        /// </summary>
        private void getClkInfoMsg7(byte[] fullMsgArr)
        {
            var msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "SSB");

            string _msgField = string.Empty;

            // Clock Drift has its own try, so a bad drift value does not stop the solution fields
            // below from being read.
            try
            {
                if (msgH.ContainsKey("Clock Drift"))
                {
                    _msgField = ((OutputMsg)msgH["Clock Drift"]).decodeValue;
                    LastClockDrift = UInt32.Parse(_msgField);
                    NavSolutionParams.ClockDrift = LastClockDrift;
                }
            }
            catch { }
            // Inside this block the fields are read in order, and the first parse failure skips
            // all the fields after it.
            try
            {
                if (msgH.ContainsKey("Extended GPS Week"))
                {
                    _msgField = ((OutputMsg)msgH["Extended GPS Week"]).decodeValue;
                    NavSolutionParams.WeekNumber = UInt16.Parse(_msgField);
                }
                if (msgH.ContainsKey("GPS TOW"))
                {
                    _msgField = ((OutputMsg)msgH["GPS TOW"]).decodeValue;
                    NavSolutionParams.TOW = Double.Parse(_msgField);
                }
                if (msgH.ContainsKey("SVs"))
                {
                    _msgField = ((OutputMsg)msgH["SVs"]).decodeValue;
                    NavSolutionParams.SVsUsed = Byte.Parse(_msgField);
                }
                if (msgH.ContainsKey("Clock Bias"))
                {
                    _msgField = ((OutputMsg)msgH["Clock Bias"]).decodeValue;
                    NavSolutionParams.ClockBias = UInt32.Parse(_msgField);
                }
                if (msgH.ContainsKey("Estimated GPS Time"))
                {
                    _msgField = ((OutputMsg)msgH["Estimated GPS Time"]).decodeValue;
                    NavSolutionParams.EstGPSTime = UInt32.Parse(_msgField);
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the active storage type as text, or an empty string when the frame has no
        /// Storage Control field.
        /// </summary>
        private string getStorageType(byte[] fullMsgArr)
        {
            var sb = new StringBuilder();
            string outStr = "Unknown";

            try
            {
                // This frame is decoded with the "OSP" protocol name, not "SSB" as in the other
                // readers.
                var msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "OSP");

                if (msgH.ContainsKey("Storage Control"))
                {
                    sb.AppendLine("Active Storage Type:  ");
                    // The name is read from RecordType even though presence is checked on Storage
                    // Control; if RecordType is absent, the cast yields null, reading decodeValue
                    // throws, and the outer catch appends the exception text.
                    outStr = ((OutputMsg)msgH["RecordType"]).decodeValue;

                    // Starting at 9999 means a failed parse matches no case and the result stays
                    // "Unknown".
                    uint outint = 9999;
                    try
                    {
                        outint = Convert.ToUInt32(outStr);
                    }
                    catch
                    {
                        outStr = "Unknown";
                    }
                    // Codes 0 to 4 map to names, so "2" gives "Parallel Flash"; a number above 4
                    // is appended as its raw digits.
                    switch (outint)
                    {
                        case 0:
                            outStr = "Host";
                            break;
                        case 1:
                            outStr = "I2C EEPROM";
                            break;
                        case 2:
                            outStr = "Parallel Flash";
                            break;
                        case 3:
                            outStr = "None";
                            break;
                        case 4:
                            outStr = "Spi-Flash";
                            break;
                    }
                    sb.Append(outStr);
                }
            }
            catch (Exception ex)
            {
                // On failure the exception text is appended after any text already written and
                // returned in place of a type name.
                sb.AppendLine(ex.ToString());
            }
            return sb.ToString();

        }
}
}
