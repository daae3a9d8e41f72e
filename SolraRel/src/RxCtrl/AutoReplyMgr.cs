using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using SolraRel.Utilities;

namespace SolraRel.MessageHandling
{
    /// <summary>
    /// Builds the answers to the receiver's aiding requests (hardware configuration, time,
    /// frequency, approximate position), the position request that follows them and the aiding
    /// data taken from the Time Transfer Box (TTB) or from files. The answers are kept as framed hex
    /// text (A0 A2 ... B0 B3) that CommunicationManager sends with WriteData. The two kinds differ
    /// only in the message headers: AutoReplyMgr_F answers on the F/D channels of the SSB (AI3)
    /// protocol, AutoReplyMgr_OSP with the OSP message ids.
    /// </summary>
    public abstract class AutoReplyMgr
    {
        #region message headers of the TTB (type 0, F channel)
        /// <summary>F channel, the channel of the aiding messages of the SSB protocol.</summary>
        protected const byte F_CHAN = 0x02;
        /// <summary>D channel, used for the position request and the navigation aiding.</summary>
        protected const byte D_CHAN = 0x01;
        protected static readonly byte[] F_HW_CFG_HDR = { F_CHAN, 0x10 };
        protected static readonly byte[] F_TIME_XFR_HDR = { F_CHAN, 0x11 };
        protected static readonly byte[] F_FREQ_XFR_HDR = { F_CHAN, 0x12 };
        protected static readonly byte[] F_APPROX_POS_HDR = { F_CHAN, 0x13 };
        #endregion

        protected string _protocolFile = string.Empty;

        protected AutoReplyMgr()
            : this(string.Empty)
        {
        }

        protected AutoReplyMgr(string protocolFile)
        {
            _protocolFile = protocolFile ?? string.Empty;
        }

        public AutoReplyParamsClass AutoReplyParams = new AutoReplyParamsClass();
        public FreqTransferCtrlClass FreqTransferCtrl = new FreqTransferCtrlClass();
        public PositionRequestCtrlClass PositionRequestCtrl = new PositionRequestCtrlClass();
        public HWCfgCtrlClass HWCfgCtrl = new HWCfgCtrlClass();
        public ApproxPositionCtrlClass ApproxPositionCtrl = new ApproxPositionCtrlClass();
        public TimeTransferCtrlClass TimeTransferCtrl = new TimeTransferCtrlClass();
        public TTBTimeAidingParamsClass TTBTimeAidingParams = new TTBTimeAidingParamsClass();

        /// <summary>Protocol description file the receiver control was set up with.</summary>
        public string ControlChannelProtocolFile
        {
            get { return _protocolFile; }
        }

        public string ControlChannelVersion = string.Empty;
        public string AidingProtocolVersion = string.Empty;

        /// <summary>Aiding sent with the position request: 0x01 eph, 0x02 acq, 0x04 alm, 0x08 nav bits.</summary>
        public byte AidingFlag;

        public string EphFilePath = string.Empty;
        public string EphFilePath_Glo = string.Empty;
        public string AcqDataFilePath = string.Empty;

        public string HWCfgRespMsg = string.Empty;
        public string HwCfgRespMsgToTTB = string.Empty;
        public string TimeTransferRespMsg = string.Empty;
        public string FreqTransferRespMsg = string.Empty;
        public string FreqTransferRequestMsg = string.Empty;
        public string ApproxPosRespMsg = string.Empty;
        public string PositionRequestMsg = string.Empty;
        public string EphDataMsg = string.Empty;
        public string EphDataMsgBackup = string.Empty;
        public string AuxNavMsgFromTTB = string.Empty;
        public string SF45DataSet0MsgFromTTB = string.Empty;
        public string SF45DataSet1MsgFromTTB = string.Empty;

        public bool PushAidingAvailability;
        public byte PushAidingMask;
        public byte ForceAidingRequestMask;
        /// <summary>Seconds to wait after the position request ack before pushing aiding.</summary>
        public int PushAidingDelay;
        public bool PosReqAck;

        #region protocol specific headers
        protected abstract byte[] HWCfgRespHeader { get; }
        protected abstract byte[] TimeTransferRespHeader { get; }
        protected abstract byte[] FreqTransferRespHeader { get; }
        protected abstract byte[] ApproxPosRespHeader { get; }
        protected abstract byte[] PositionRequestHeader { get; }
        /// <summary>Header of the receiver's frequency transfer request.</summary>
        protected abstract byte[] FreqTransferRequestHeader { get; }
        protected abstract byte[] EphAidingHeader { get; }
        protected abstract byte[] AcqAidingHeader { get; }
        protected abstract byte[] AuxNavAidingHeader { get; }
        /// <summary>Null when the protocol has no subframe 4/5 aiding.</summary>
        protected abstract byte[] NavSF45AidingHeader { get; }
        #endregion

        /// <summary>
        /// AutoReply is on when any automatic reply is on.
        /// </summary>
        public void UpdateAutoReplyStatus()
        {
            AutoReplyParams.AutoReply = AutoReplyParams.AutoReplyHWCfg || AutoReplyParams.AutoReplyTimeTrans
                || AutoReplyParams.AutoReplyFreqTrans || AutoReplyParams.AutoReplyApproxPos || AutoReplyParams.AutoPosReq;
        }

        #region responses
        /// <summary>
        /// Hardware configuration response: HW_CONFIG bits, NOMINAL_FREQ (40 bits, 1/1000 Hz) and
        /// NW_ENHANCE_TYPE. Also keeps the F channel form for the TTB.
        /// </summary>
        public void AutoReplyHWCfgResp()
        {
            List<byte> body = new List<byte>();
            RxMsgFrame.PutU8(body, HWConfigByte(HWCfgCtrl));
            RxMsgFrame.PutU40(body, HWCfgCtrl.NorminalFreqHz * 1000);
            RxMsgFrame.PutU8(body, HWCfgCtrl.NetworkEnhanceType);
            HWCfgRespMsg = Build(HWCfgRespHeader, body);
            HwCfgRespMsgToTTB = Build(F_HW_CFG_HDR, body);
        }

        internal static byte HWConfigByte(HWCfgCtrlClass c)
        {
            int b = (c.PreciseTimeEnabled & 1)
                | ((c.PreciseTimeDirection & 1) << 1)
                | ((c.FreqAidEnabled & 1) << 2)
                | ((c.FreqAidMethod & 1) << 3)
                | ((c.RTCAvailabe & 1) << 4)
                | ((c.RTCSource & 1) << 5)
                | ((c.CoarseTimeEnabled & 1) << 6)
                | ((c.RefClkEnabled & 1) << 7);
            return (byte)b;
        }

        /// <summary>
        /// Frequency transfer response: SCALED_FREQ_OFFSET, REL_FREQ_ACC, TIME_TAG, CLOCK_REF and
        /// NOMINAL_FREQ (1/1000 Hz; 0 unless IncludeNormFreq).
        /// </summary>
        public void AutoReplyFreqTransferResp()
        {
            List<byte> body = new List<byte>();
            RxMsgFrame.PutU16(body, (short)FreqTransferCtrl.ScaledFreqOffset);
            RxMsgFrame.PutU8(body, EncodeRelFreqAcc(FreqTransferCtrl.Accuracy));
            RxMsgFrame.PutU32(body, FreqTransferCtrl.TimeTag);
            RxMsgFrame.PutU8(body, FreqTransferCtrl.RefClkInfo);
            RxMsgFrame.PutU40(body, FreqTransferCtrl.IncludeNormFreq ? FreqTransferCtrl.NomFreq * 1000 : 0);
            FreqTransferRespMsg = Build(FreqTransferRespHeader, body);
        }

        /// <summary>
        /// REL_FREQ_ACC is given in the units of the message (the INI key carries its name); values
        /// outside 0..255 are clipped.
        /// </summary>
        internal static byte EncodeRelFreqAcc(double accuracy)
        {
            return ClipToByte(accuracy);
        }

        /// <summary>
        /// Approximate position response: LAT (180/2^32 deg), LON (360/2^32 deg), ALT ((m + 500) *
        /// 10), EST_HOR_ER (the ICD code as configured), EST_VER_ER (0.1 m), USE_ALT_AIDING 0. The
        /// position is first moved DistanceSkew metres towards HeadingSkew.
        /// </summary>
        public void AutoReplyApproxPositionResp()
        {
            double lat = ApproxPositionCtrl.Lat;
            double lon = ApproxPositionCtrl.Lon;
            SkewPosition(ref lat, ref lon, ApproxPositionCtrl.DistanceSkew, ApproxPositionCtrl.HeadingSkew);

            List<byte> body = new List<byte>();
            RxMsgFrame.PutU32(body, (int)Math.Round(lat * 4294967296.0 / 180.0));
            RxMsgFrame.PutU32(body, (int)Math.Round(lon * 4294967296.0 / 360.0));
            RxMsgFrame.PutU16(body, (ushort)Math.Max(0, Math.Min(65535, Math.Round((ApproxPositionCtrl.Alt + 500.0) * 10.0))));
            RxMsgFrame.PutU8(body, ClipToByte(ApproxPositionCtrl.EstHorrErr));
            RxMsgFrame.PutU16(body, (ushort)Math.Max(0, Math.Min(65535, Math.Round(ApproxPositionCtrl.EstVertiErr * 10.0))));
            RxMsgFrame.PutU8(body, 0);
            ApproxPosRespMsg = Build(ApproxPosRespHeader, body);
        }

        internal static void SkewPosition(ref double lat, ref double lon, double distance, double heading)
        {
            if (distance == 0)
                return;
            const double earthRadius = 6378137.0;
            double h = heading * Math.PI / 180.0;
            double latRad = lat * Math.PI / 180.0;
            lat += (distance * Math.Cos(h) / earthRadius) * 180.0 / Math.PI;
            double cosLat = Math.Cos(latRad);
            if (Math.Abs(cosLat) > 1e-9)
                lon += (distance * Math.Sin(h) / (earthRadius * cosLat)) * 180.0 / Math.PI;
            if (lon > 180.0)
                lon -= 360.0;
            else if (lon < -180.0)
                lon += 360.0;
        }

        /// <summary>
        /// Time transfer response from the GPS time engine: TT_TYPE, GPS_WEEK_NUM (mod 1024),
        /// GPS_TIME (40 bits, microseconds of week), DELTAT_UTC (ms), TIME_ACCURACY.
        /// </summary>
        public void AutoReplyTimeTransferResp()
        {
            int week;
            double tow;
            CurrentGPSTime(out week, out tow);
            TimeTransferRespMsg = BuildTimeTransferResp(week, tow);
        }

        /// <summary>
        /// Same response, carrying GLONASS time (UTC + 3 h) instead of GPS time.
        /// </summary>
        public void AutoReplyTimeTransferGLOResp()
        {
            int week;
            double tow;
            CurrentGPSTime(out week, out tow);
            ToGLOTime(ref week, ref tow, TimeTransferCtrl.UTC_OFFSET);
            TimeTransferRespMsg = BuildTimeTransferResp(week, tow);
        }

        internal static void ToGLOTime(ref int week, ref double tow, int utcOffset)
        {
            tow = tow - utcOffset + 3 * 3600;
            NormalizeWeek(ref week, ref tow);
        }

        private static void NormalizeWeek(ref int week, ref double tow)
        {
            while (tow >= 604800.0)
            {
                tow -= 604800.0;
                week++;
            }
            while (tow < 0)
            {
                tow += 604800.0;
                week--;
            }
        }

        /// <summary>
        /// The time engine's GPS time moved by Skew; the PC clock when the engine was never set
        /// from the receiver (week 0).
        /// </summary>
        private void CurrentGPSTime(out int week, out double tow)
        {
            GPSDateTime now = TimeTransferCtrl.GPSTimerEngine != null ? TimeTransferCtrl.GPSTimerEngine.GetTime() : null;
            if (now == null || now.GetGPSWeek() == 0)
                now = new GPSDateTime(DateTime.UtcNow, TimeTransferCtrl.UTC_OFFSET);
            week = now.GetGPSWeek();
            tow = now.GetGPSTOW() + TimeTransferCtrl.Skew;
            NormalizeWeek(ref week, ref tow);
        }

        private string BuildTimeTransferResp(int week, double tow)
        {
            List<byte> body = new List<byte>();
            RxMsgFrame.PutU8(body, TimeTransferCtrl.TTType);
            RxMsgFrame.PutU16(body, week % 1024);
            RxMsgFrame.PutU40(body, (long)Math.Round(tow * 1e6));
            RxMsgFrame.PutU24(body, TimeTransferCtrl.UTC_OFFSET * 1000);
            RxMsgFrame.PutU8(body, ClipToByte(TimeTransferCtrl.Accuracy));
            return Build(TimeTransferRespHeader, body);
        }

        /// <summary>
        /// Position request from PositionRequestCtrl: POS_REQ_ID 0, NUM_FIXES, TIME_BTW_FIXES,
        /// HORI_ERROR_MAX, VERT_ERROR_MAX, RESP_TIME_MAX, TIME_ACC_PRIORITY, LOCATION_METHOD.
        /// </summary>
        public void AutoSendPositionRequestMsg()
        {
            List<byte> body = new List<byte>();
            body.Add(0);
            body.Add(PositionRequestCtrl.NumFixes);
            body.Add(PositionRequestCtrl.TimeBtwFixes);
            body.Add(PositionRequestCtrl.HorrErrMax);
            body.Add(PositionRequestCtrl.VertErrMax);
            body.Add(PositionRequestCtrl.RespTimeMax);
            body.Add(PositionRequestCtrl.TimeAccPriority);
            body.Add(PositionRequestCtrl.LocMethod);
            PositionRequestMsg = Build(PositionRequestHeader, body);
        }
        #endregion

        #region TTB
        /// <summary>
        /// Time aiding configuration for the TTB (MID_TTCFG, 225): enable, type, accuracy and skew.
        /// Type 0 boxes take it on the time transfer channel (CC E1) and acknowledge with CC 50.
        /// </summary>
        public string GetTTBTimeAidingCfgMsg(int ttbType)
        {
            List<byte> body = new List<byte>();
            if (ttbType == 0)
                body.Add(0xCC);
            body.Add(0xE1);
            body.Add((byte)(TTBTimeAidingParams.Enable ? 1 : 0));
            body.Add(TTBTimeAidingParams.Type);
            RxMsgFrame.PutU32(body, TTBTimeAidingParams.Accuracy);
            RxMsgFrame.PutU32(body, TTBTimeAidingParams.Skew);
            return RxMsgFrame.Frame(body);
        }

        /// <summary>A type 0 TTB's time transfer response (F channel) in this protocol's form.</summary>
        public string TranslateTTBTimeTransferRespSLC(string ttbMsg)
        {
            return RxMsgFrame.Reheader(ttbMsg, F_TIME_XFR_HDR.Length, TimeTransferRespHeader);
        }

        /// <summary>
        /// A type 1 TTB's time transfer response (this protocol's form) moved to GLONASS time; the
        /// result becomes TimeTransferRespMsg. A message that cannot be read is kept unchanged.
        /// </summary>
        public void TranslateTTBTimeTransferRespToGLO(string ttbMsg)
        {
            byte[] payload = RxMsgFrame.Payload(ttbMsg);
            int hdr = TimeTransferRespHeader.Length;
            if (payload == null || payload.Length < hdr + 12)
            {
                TimeTransferRespMsg = ttbMsg;
                return;
            }
            int week = (int)RxMsgFrame.GetUnsigned(payload, hdr + 1, 2);
            double tow = RxMsgFrame.GetUnsigned(payload, hdr + 3, 5) / 1e6;
            int utcMs = (int)RxMsgFrame.GetSigned(payload, hdr + 8, 3);
            ToGLOTime(ref week, ref tow, utcMs / 1000);
            List<byte> body = new List<byte>(TimeTransferRespHeader);
            body.Add(payload[hdr]);
            RxMsgFrame.PutU16(body, ((week % 1024) + 1024) % 1024);
            RxMsgFrame.PutU40(body, (long)Math.Round(tow * 1e6));
            for (int i = hdr + 8; i < payload.Length; i++)
                body.Add(payload[i]);
            TimeTransferRespMsg = RxMsgFrame.Frame(body);
        }

        public string TranslateTTBFreqTransferRespMsgToSLC(string ttbMsg)
        {
            return RxMsgFrame.Reheader(ttbMsg, F_FREQ_XFR_HDR.Length, FreqTransferRespHeader);
        }

        public string TranslateSLCFreqTransRespMsgToTTB(string slcMsg)
        {
            return RxMsgFrame.Reheader(slcMsg, FreqTransferRespHeader.Length, F_FREQ_XFR_HDR);
        }

        public string TranslateOSPFreqTransferRequestMsgToTTB(string reqMsg)
        {
            return RxMsgFrame.Reheader(reqMsg, FreqTransferRequestHeader.Length, F_FREQ_XFR_HDR);
        }

        /// <summary>
        /// The TTB's ephemeris replies (one frame per line) as ephemeris aiding messages. The
        /// ephemeris data start at hex character <paramref name="hexOffset"/> of each frame (spaces
        /// removed) and end before the checksum.
        /// </summary>
        public string EphFromTTBRespMsg(string ttbResp, int hexOffset)
        {
            return ReframeTTBData(ttbResp, hexOffset, EphAidingHeader);
        }

        public string AcqAssistFromTTBRespMsg(string ttbResp, int hexOffset)
        {
            return ReframeTTBData(ttbResp, hexOffset, AcqAidingHeader);
        }

        /// <summary>Keeps the auxiliary navigation aiding built from the TTB's reply.</summary>
        public void SetupAuxNavMsgFromTTB(string ttbResp)
        {
            AuxNavMsgFromTTB = ReframeTTBData(ttbResp, TTBDataOffset(ttbResp), AuxNavAidingHeader);
        }

        /// <summary>
        /// Subframe 4/5 aiding from the TTB's reply. Empty when there was no reply; a text with
        /// "Invalid" when the reply cannot be used.
        /// </summary>
        public string SetupNavSF45FromTTB(string ttbResp)
        {
            if (string.IsNullOrEmpty(ttbResp))
                return string.Empty;
            if (NavSF45AidingHeader == null)
                return "Invalid subframe 4,5 aiding: not supported by this protocol";
            string msg = ReframeTTBData(ttbResp, TTBDataOffset(ttbResp), NavSF45AidingHeader);
            if (msg == string.Empty)
                return "Invalid subframe 4,5 data from TTB";
            return msg;
        }

        /// <summary>
        /// Hex offset of the data in a TTB reply: after the CC channel and id of a type 0 box, after
        /// the id of a type 1 box.
        /// </summary>
        private static int TTBDataOffset(string ttbResp)
        {
            string s = ttbResp.Replace(" ", "");
            return (s.Length > 10 && s.Substring(8, 2).ToUpperInvariant() == "CC") ? 12 : 10;
        }

        private static string ReframeTTBData(string ttbResp, int hexOffset, byte[] header)
        {
            if (string.IsNullOrEmpty(ttbResp))
                return string.Empty;
            StringBuilder sb = new StringBuilder();
            foreach (string line in ttbResp.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string s = line.Replace(" ", "");
                if (s.Length < hexOffset + 8)
                    continue;
                byte[] data = RxMsgFrame.FromHex(s.Substring(hexOffset, s.Length - hexOffset - 8));
                if (data == null)
                    continue;
                List<byte> body = new List<byte>(header);
                body.AddRange(data);
                if (sb.Length > 0)
                    sb.Append("\r\n");
                sb.Append(RxMsgFrame.Frame(body));
            }
            return sb.ToString();
        }
        #endregion

        #region ephemeris files
        /// <summary>
        /// Ephemeris aiding messages from a file of framed messages (one A0 A2 ... B0 B3 frame per
        /// line, optionally after a time stamp or text). Returns the frames joined by CR LF, or a
        /// text starting with "Error" when the file is missing or holds no frame.
        /// </summary>
        public string Get2HoursEphAidingMsgFromFile(string version, string filePath)
        {
            List<KeyValuePair<double, string>> frames;
            string err = ReadFrameFile(filePath, out frames);
            if (err != null)
                return err;
            List<string> all = new List<string>();
            foreach (KeyValuePair<double, string> f in frames)
                all.Add(f.Value);
            return string.Join("\r\n", all.ToArray());
        }

        /// <summary>
        /// Extended ephemeris: the file's lines are "GPS seconds, frame". The frames of the latest
        /// time not after <paramref name="gpsSeconds"/> are returned.
        /// </summary>
        public string GetEphAidingMsgFromFile(string version, string filePath, string gpsSeconds)
        {
            double secs;
            if (!double.TryParse(gpsSeconds, NumberStyles.Float, CultureInfo.InvariantCulture, out secs))
                return "Error: invalid GPS time " + gpsSeconds;
            return FramesValidAt(filePath, secs);
        }

        public string GetEphAidingMsgFromFile_Glonass(string version, string filePath, int week, double tow)
        {
            if (string.IsNullOrEmpty(filePath))
                return string.Empty;
            string msg = FramesValidAt(filePath, week * 604800.0 + tow);
            return msg.StartsWith("Error") ? string.Empty : msg;
        }

        private static string FramesValidAt(string filePath, double secs)
        {
            List<KeyValuePair<double, string>> frames;
            string err = ReadFrameFile(filePath, out frames);
            if (err != null)
                return err;
            double best = double.MinValue;
            foreach (KeyValuePair<double, string> f in frames)
            {
                if (f.Key <= secs && f.Key > best)
                    best = f.Key;
            }
            List<string> sel = new List<string>();
            foreach (KeyValuePair<double, string> f in frames)
            {
                if (f.Key == best)
                    sel.Add(f.Value);
            }
            if (sel.Count == 0)
                return "Error: no ephemeris valid at GPS time " + secs.ToString(CultureInfo.InvariantCulture) + " in " + filePath;
            return string.Join("\r\n", sel.ToArray());
        }

        /// <summary>
        /// Reads the framed messages of a file. The key is the number before the first comma of
        /// the line (0 when there is none). Returns null, or an error text.
        /// </summary>
        private static string ReadFrameFile(string filePath, out List<KeyValuePair<double, string>> frames)
        {
            frames = new List<KeyValuePair<double, string>>();
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return "Error: ephemeris file not found: " + filePath;
            foreach (string line in File.ReadAllLines(filePath))
            {
                string upper = line.ToUpperInvariant();
                int start = upper.IndexOf("A0 A2");
                if (start < 0)
                    start = upper.IndexOf("A0A2");
                int end = upper.LastIndexOf("B3");
                if (start < 0 || end < start)
                    continue;
                string frame = line.Substring(start, end + 2 - start).Trim();
                if (RxMsgFrame.Payload(frame) == null)
                    continue;
                double key = 0;
                int comma = line.IndexOf(',');
                if (comma > 0 && comma < start)
                    double.TryParse(line.Substring(0, comma).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out key);
                frames.Add(new KeyValuePair<double, string>(key, RxMsgFrame.ToHex(RxMsgFrame.FromHex(frame))));
            }
            if (frames.Count == 0)
                return "Error: no ephemeris aiding message in " + filePath;
            return null;
        }
        #endregion

        protected static string Build(byte[] header, List<byte> body)
        {
            List<byte> payload = new List<byte>(header);
            payload.AddRange(body);
            return RxMsgFrame.Frame(payload);
        }

        private static byte ClipToByte(double value)
        {
            return (byte)Math.Max(0, Math.Min(255, Math.Round(value)));
        }
    }

    /// <summary>
    /// Auto replies for SSB receivers: the aiding messages go on the F channel (2), the position
    /// request and navigation aiding on the D channel (1).
    /// </summary>
    public class AutoReplyMgr_F : AutoReplyMgr
    {
        public AutoReplyMgr_F()
        {
        }

        public AutoReplyMgr_F(string protocolFile)
            : base(protocolFile)
        {
        }

        protected override byte[] HWCfgRespHeader { get { return F_HW_CFG_HDR; } }
        protected override byte[] TimeTransferRespHeader { get { return F_TIME_XFR_HDR; } }
        protected override byte[] FreqTransferRespHeader { get { return F_FREQ_XFR_HDR; } }
        protected override byte[] ApproxPosRespHeader { get { return F_APPROX_POS_HDR; } }
        protected override byte[] PositionRequestHeader { get { return new byte[] { D_CHAN, 0x01 }; } }
        protected override byte[] FreqTransferRequestHeader { get { return F_FREQ_XFR_HDR; } }
        protected override byte[] EphAidingHeader { get { return new byte[] { D_CHAN, 0x10 }; } }
        protected override byte[] AcqAidingHeader { get { return new byte[] { D_CHAN, 0x04 }; } }
        protected override byte[] AuxNavAidingHeader { get { return new byte[] { D_CHAN, 0x25 }; } }
        protected override byte[] NavSF45AidingHeader { get { return new byte[] { D_CHAN, 0x11 }; } }
    }

    /// <summary>
    /// Auto replies for OSP receivers: 214 hardware configuration, 215 (1 approximate position, 2
    /// time, 3 frequency) responses, 210 position request and 211 aiding.
    /// </summary>
    public class AutoReplyMgr_OSP : AutoReplyMgr
    {
        public AutoReplyMgr_OSP()
        {
        }

        public AutoReplyMgr_OSP(string protocolFile)
            : base(protocolFile)
        {
        }

        protected override byte[] HWCfgRespHeader { get { return new byte[] { 0xD6 }; } }
        protected override byte[] TimeTransferRespHeader { get { return new byte[] { 0xD7, 0x02 }; } }
        protected override byte[] FreqTransferRespHeader { get { return new byte[] { 0xD7, 0x03 }; } }
        protected override byte[] ApproxPosRespHeader { get { return new byte[] { 0xD7, 0x01 }; } }
        protected override byte[] PositionRequestHeader { get { return new byte[] { 0xD2 }; } }
        protected override byte[] FreqTransferRequestHeader { get { return new byte[] { 0x49, 0x03 }; } }
        protected override byte[] EphAidingHeader { get { return new byte[] { 0xD3, 0x02 }; } }
        protected override byte[] AcqAidingHeader { get { return new byte[] { 0xD3, 0x04 }; } }
        protected override byte[] AuxNavAidingHeader { get { return new byte[] { 0xD3, 0x08 }; } }
        protected override byte[] NavSF45AidingHeader { get { return null; } }
    }
}
