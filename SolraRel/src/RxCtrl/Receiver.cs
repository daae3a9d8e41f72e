using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using SolraRel.Analysis;
using SolraRel.Communication;
using SolraRel.Reporting;
using SolraRel.General;
using SolraRel.Utilities;

namespace SolraRel.MessageHandling
{
    /// <summary>
    /// Controls one receiver through its CommunicationManager (RxCommWindow): builds the command
    /// messages of the receiver's protocol and hands them to WriteData, keeps the receiver's GPS
    /// time and works out the TTFF and position results. The binary commands shared by SSB and
    /// OSP are built here; the kinds supply the session, position request, reject and push aiding
    /// headers (OSPReceiver, SS3AndGSD3TWReceiver) or the NMEA sentences (NMEAReceiver).
    /// </summary>
    public abstract class Receiver
    {
        protected static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public CommunicationManager RxCommWindow;
        public TestSetupClass DutStationSetup;
        public NavigationAnalysisData RxNavData;
        public ResetMgr ResetCtrl;

        public string MessageProtocol = string.Empty;
        public string AidingProtocol = string.Empty;
        public string AidingProtocolVersion = string.Empty;
        public string ControlChannelVersion = string.Empty;
        public string ControlChannelProtocolFile = string.Empty;

        /// <summary>The receiver's GPS time, kept from its navigation messages.</summary>
        public GPSTimer GPSTimerEngine = new GPSTimer();
        /// <summary>GPS - UTC leap seconds.</summary>
        public byte UTCOffset;
        public double previousUTCTime;
        /// <summary>False while a session opened by OpenSession is still open.</summary>
        public bool AllowSessOpen = true;
        /// <summary>Set while no baud switch is pending; patching waits on it.</summary>
        public EventWaitHandle switchBaudEvent = new ManualResetEvent(true);

        #region protocol specific parts
        /// <summary>Session open (info byte follows).</summary>
        protected abstract byte[] SessionOpenHeader { get; }
        protected abstract byte[] SessionCloseHeader { get; }
        /// <summary>Reject of an aiding request; the sub id given to SendReject follows it for OSP.</summary>
        protected abstract byte[] RejectHeader(int rejectSubId);
        protected abstract byte[] PushAidingHeader { get; }
        /// <summary>Message id and sub id of the receiver request a reject answers.</summary>
        protected abstract void RejectedRequest(string aidType, out int mid, out int sid);
        #endregion

        /// <summary>Sends one command (framed hex or NMEA text) through the port.</summary>
        protected void Send(string msg)
        {
            if (RxCommWindow != null && !string.IsNullOrEmpty(msg))
                RxCommWindow.WriteData(msg);
        }

        protected void Send(List<byte> payload)
        {
            Send(RxMsgFrame.Frame(payload));
        }

        protected void App(string text)
        {
            if (RxCommWindow != null)
                RxCommWindow.WriteApp(text);
        }

        #region commands
        /// <summary>Mode control (136) with a new position calculation mode.</summary>
        public virtual void SetPosCalcMode(byte mode)
        {
            Send(ModeControl(mode, CurrentNavParams().TrackSmoothMode));
        }

        /// <summary>Mode control (136) with a new measurement and track smoothing mode.</summary>
        public virtual void SetSmoothTrackMode(byte mode)
        {
            Send(ModeControl(CurrentNavParams().PositionCalcMode, mode));
        }

        private NavigationParametersClass CurrentNavParams()
        {
            if (RxCommWindow != null && RxCommWindow.NavigationParamrters != null)
                return RxCommWindow.NavigationParamrters;
            return new NavigationParametersClass();
        }

        /// <summary>
        /// 136: reserved (2), degraded mode, position calc mode, reserved, altitude (2), altitude
        /// hold mode and source, coast timeout, degraded timeout, DR timeout, track smoothing. The
        /// fields not changed come from the last navigation parameters (19) received.
        /// </summary>
        internal List<byte> ModeControl(byte posCalcMode, byte trackSmoothMode)
        {
            NavigationParametersClass nav = CurrentNavParams();
            List<byte> p = new List<byte>();
            p.Add(0x88);
            p.Add(0);
            p.Add(0);
            p.Add(nav.DegradedMode);
            p.Add(posCalcMode);
            p.Add(0);
            RxMsgFrame.PutU16(p, nav.AltitudeSourceInput);
            p.Add(nav.AltitudeHoldMode);
            p.Add(nav.AltitudeHoldSource);
            p.Add(0);
            p.Add(nav.DegradedTimout);
            p.Add(nav.DRTimeout);
            p.Add(trackSmoothMode);
            return p;
        }

        /// <summary>Poll navigation parameters (152).</summary>
        public virtual void PollNavigationParameters()
        {
            Send(new List<byte> { 0x98, 0x00 });
        }

        /// <summary>Poll software version (132).</summary>
        public virtual void PollSWVersion()
        {
            Send(new List<byte> { 0x84, 0x00 });
        }

        /// <summary>
        /// Set message rate (166) mode 4: turns on the default debug messages, which a factory
        /// reset turns off.
        /// </summary>
        public virtual void SetMessageRateForFactory()
        {
            Send(new List<byte> { 0xA6, 0x04, 0x00, 0x01, 0x00, 0x00, 0x00, 0x00 });
        }

        /// <summary>
        /// Power mode request (218). On: the sub id is LowPowerParams.Mode, followed by the update
        /// interval (s, 2 bytes), the power setting and the ACT power control; off: full power
        /// (sub id 0).
        /// </summary>
        public virtual void SetPowerMode(bool enable)
        {
            List<byte> p = new List<byte> { 0xDA };
            lowPowerParams lp = RxCommWindow != null ? RxCommWindow.LowPowerParams : null;
            if (enable && lp != null)
            {
                p.Add(lp.Mode);
                RxMsgFrame.PutU16(p, lp.Msg218Sid8Interval);
                p.Add(lp.Msg218Sid8PowSet);
                p.Add(lp.ACTPowerControl);
            }
            else
            {
                p.Add(0x00);
            }
            Send(p);
        }

        /// <summary>Sensor control (234) switch (sub id 2) with the MEMS state.</summary>
        public virtual void SetMEMSMode(int mode)
        {
            Send(new List<byte> { 0xEA, 0x02, (byte)mode });
        }

        /// <summary>Switch operating mode (150): mode, SV id, period (2 bytes each), test mode 5 command.</summary>
        public virtual void SendSwitchOperationMode(int mode, int svid, int period, int tm5Cmd)
        {
            List<byte> p = new List<byte> { 0x96 };
            RxMsgFrame.PutU16(p, mode);
            RxMsgFrame.PutU16(p, svid);
            RxMsgFrame.PutU16(p, period);
            p.Add((byte)tm5Cmd);
            Send(p);
        }

        /// <summary>
        /// Clock model mode control (221, sub id 1): turns the receiver's use of the clock model
        /// data on or off.
        /// </summary>
        public virtual void ClkModelModeCtrl(bool enable)
        {
            Send(new List<byte> { 0xDD, 0x01, (byte)(enable ? 1 : 0) });
        }

        /// <summary>Opens an aiding session; a new one may not be opened before it is closed.</summary>
        public virtual void OpenSession(byte info)
        {
            List<byte> p = new List<byte>(SessionOpenHeader);
            p.Add(info);
            Send(p);
            AllowSessOpen = false;
        }

        public virtual void CloseSession(byte info)
        {
            List<byte> p = new List<byte>(SessionCloseHeader);
            p.Add(info);
            Send(p);
        }

        /// <summary>
        /// Sends the aiding selected by <paramref name="aidingFlag"/> (0x01 ephemeris, 0x02
        /// acquisition data from AcqDataFilePath, 0x08 auxiliary navigation from the TTB), then the
        /// position request built from PositionRequestCtrl.
        /// </summary>
        public virtual void SendPositionRequest(byte aidingFlag)
        {
            AutoReplyMgr ar = RxCommWindow != null ? RxCommWindow.AutoReplyCtrl : null;
            if (ar == null)
                return;
            if ((aidingFlag & 0x01) != 0)
                SendLines(ar.EphDataMsg);
            if ((aidingFlag & 0x02) != 0 && !string.IsNullOrEmpty(ar.AcqDataFilePath))
            {
                string acq = ar.Get2HoursEphAidingMsgFromFile(ar.ControlChannelVersion, ar.AcqDataFilePath);
                if (acq.StartsWith("Error"))
                    App(acq);
                else
                    SendLines(acq);
            }
            if ((aidingFlag & 0x08) != 0)
                SendLines(ar.AuxNavMsgFromTTB);
            if (string.IsNullOrEmpty(ar.PositionRequestMsg))
                ar.AutoSendPositionRequestMsg();
            ar.PosReqAck = false;
            Send(ar.PositionRequestMsg);
        }

        private void SendLines(string msgs)
        {
            if (string.IsNullOrEmpty(msgs))
                return;
            foreach (string m in msgs.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                Send(m);
        }

        /// <summary>
        /// Rejects an aiding request. A message id or sub id below 0 is taken from the aid type
        /// ("TimeCfg", "FreqCfg", "ApproxPosCfg", "HWCfg").
        /// </summary>
        public virtual void SendReject(int rejectSubId, int rejMid, int rejSid, int reason, string aidType)
        {
            int mid, sid;
            RejectedRequest(aidType, out mid, out sid);
            if (rejMid >= 0)
                mid = rejMid;
            if (rejSid >= 0)
                sid = rejSid;
            List<byte> p = new List<byte>(RejectHeader(rejectSubId));
            p.Add((byte)mid);
            p.Add((byte)sid);
            p.Add((byte)reason);
            Send(p);
            App(string.Format(Inv, "{0} aiding rejected (reason {1})", aidType, reason));
        }

        /// <summary>
        /// Push aiding availability: the aiding available, the aiding the receiver should ask for
        /// again, and the accuracies of the approximate position, frequency and time answers.
        /// </summary>
        public virtual void SendPushAiding(byte mask, byte forceMask)
        {
            AutoReplyMgr ar = RxCommWindow != null ? RxCommWindow.AutoReplyCtrl : null;
            List<byte> p = new List<byte>(PushAidingHeader);
            p.Add(mask);
            p.Add(forceMask);
            double horErr = ar != null ? ar.ApproxPositionCtrl.EstHorrErr : 0;
            double verErr = ar != null ? ar.ApproxPositionCtrl.EstVertiErr : 0;
            double freqAcc = ar != null ? ar.FreqTransferCtrl.Accuracy : 0;
            double timeAcc = ar != null ? ar.TimeTransferCtrl.Accuracy : 0;
            p.Add((byte)Math.Max(0, Math.Min(255, Math.Round(horErr))));
            RxMsgFrame.PutU16(p, (long)Math.Max(0, Math.Min(65535, Math.Round(verErr * 10))));
            p.Add((byte)Math.Max(0, Math.Min(255, Math.Round(freqAcc))));
            p.Add(0);
            p.Add((byte)Math.Max(0, Math.Min(255, Math.Round(timeAcc))));
            RxMsgFrame.PutU16(p, 0);
            Send(p);
        }
        #endregion

        #region GPS time
        /// <summary>
        /// Sets the time engine from a navigation message's week (10 bit or extended) and TOW in
        /// 1/100 s, both as decoded text.
        /// </summary>
        public void SetGPSTime(string week, string tow)
        {
            int w;
            double t;
            if (!int.TryParse(week, NumberStyles.Integer, Inv, out w) || !double.TryParse(tow, NumberStyles.Float, Inv, out t))
                return;
            SetEngineTime(w, t / 100.0);
        }

        /// <summary>Sets the time engine from message 4's week and TOW in seconds.</summary>
        public void SetGPSTimeMsg4(int week, double tow)
        {
            if (week == 0xFFFF)
                return;
            SetEngineTime(week, tow);
        }

        private void SetEngineTime(int week, double tow)
        {
            GPSDateTime t = new GPSDateTime();
            t.SetUTCOffset(UTCOffset);
            t.SetTime(ExtendWeek(week, DateTime.UtcNow), tow);
            GPSTimerEngine.SetTime(t);
        }

        /// <summary>
        /// A week number of 10 bits (below 1024) becomes the extended week nearest to the week of
        /// <paramref name="now"/>.
        /// </summary>
        internal static int ExtendWeek(int week, DateTime now)
        {
            if (week >= 1024)
                return week;
            int current = (int)((now - new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc)).TotalDays / 7);
            int ext = current - ((current - week) % 1024 + 1024) % 1024;
            if (current - ext > 512)
                ext += 1024;
            return ext;
        }
        #endregion

        #region TTFF and position
        /// <summary>
        /// Takes the TTFF values of a TTFF report (225,6 or 225,7; 6 on the statistics channel),
        /// given as the frame's hex text. TTB time aiding type 0 reports the TTFF since reset, other
        /// types the TTFF since all aiding arrived.
        /// </summary>
        public virtual void GetTTFFValues(string msgTime, string msgText, byte ttbAidingType)
        {
            if (RxNavData == null || string.IsNullOrEmpty(msgText))
                return;
            byte[] raw = RxMsgFrame.FromHex(msgText);
            if (raw == null || clsGlobal.g_Protocols == null)
                return;
            Hashtable h = clsGlobal.g_Protocols.ConvertRawToHash(raw, MessageProtocol == "OSP" ? "OSP" : "SSB");
            if (h == null)
                return;
            double v;
            if (TryField(h, "TTFF since reset", out v))
                RxNavData.TTFFData.TTFFReset = v / 10.0;
            if (TryField(h, "TTFF since all aiding received", out v))
                RxNavData.TTFFData.TTFFAided = v / 10.0;
            if (TryField(h, "TTFF first nav since reset", out v))
                RxNavData.TTFFData.TTFFFirstNav = v / 10.0;
            RxNavData.TTFFData.TTFFReport = ttbAidingType == 0 ? RxNavData.TTFFData.TTFFReset : RxNavData.TTFFData.TTFFAided;
            RxNavData.TTFFData.TTFFLogTime = msgTime;
        }

        protected static bool TryField(Hashtable h, string key, out double value)
        {
            value = 0;
            if (!h.ContainsKey(key))
                return false;
            object o = h[key];
            string s = o is OutputMsg ? ((OutputMsg)o).decodeValue : Convert.ToString(o, Inv);
            return double.TryParse(s, NumberStyles.Float, Inv, out value);
        }

        /// <summary>
        /// Reports the TTFF of the current reset and writes it to the TTFF log.
        /// </summary>
        public virtual void GetTTFF()
        {
            if (RxNavData == null)
                return;
            string line = FormatTTFF();
            App(line);
            if (ResetCtrl != null)
                ResetCtrl.LogTTFF(line);
        }

        internal string FormatTTFF()
        {
            int count = ResetCtrl != null ? ResetCtrl.ResetCount : 0;
            string type = ResetCtrl != null ? ResetCtrl.ResetType : string.Empty;
            return string.Format(Inv,
                "TTFF #{0} {1}: TTFF={2:F2} s, Reset={3:F2} s, Aided={4:F2} s, FirstNav={5:F2} s, Lat={6:F8}, Lon={7:F8}, Alt={8:F2}, 2D Err={9:F2} m, 3D Err={10:F2} m",
                count, type, RxNavData.TTFFData.TTFFSolraRel, RxNavData.TTFFData.TTFFReset, RxNavData.TTFFData.TTFFAided,
                RxNavData.TTFFData.TTFFFirstNav, RxNavData.FirstFixMeasLat, RxNavData.FirstFixMeasLon, RxNavData.FirstFixMeasAlt,
                RxNavData.FirstFix2DPositionError, RxNavData.FirstFix3DPositionError);
        }

        /// <summary>
        /// Position response (OSP 69,1; D channel 2 for SSB) as hex text: the first fix after a
        /// reset sets the TTFF and the first fix position and errors.
        /// </summary>
        public virtual void GetPosition(string timeStamp, string hexMsg)
        {
            PositionResponse pos;
            if (!PositionResponse.TryParse(RxMsgFrame.Payload(hexMsg), out pos))
                return;
            if (RxNavData != null)
            {
                RxNavData.MeasLat = pos.Lat;
                RxNavData.MeasLon = pos.Lon;
                RxNavData.MeasAlt = pos.Alt;
                RxNavData.TOW = pos.TOW;
                if (ResetCtrl != null && !ResetCtrl.ResetPositionAvailable)
                {
                    RxNavData.TTFFData.TTFFSolraRel = (DateTime.Now.Ticks - ResetCtrl.StartResetTime) / 10000000.0;
                    RxNavData.TTFFData.TTFFLogTime = timeStamp;
                    RxNavData.FirstFixMeasLat = pos.Lat;
                    RxNavData.FirstFixMeasLon = pos.Lon;
                    RxNavData.FirstFixMeasAlt = pos.Alt;
                    RxNavData.FirstFixTOW = pos.TOW;
                    if (RxNavData.ValidatePosition)
                    {
                        PositionErrorCalc err = new PositionErrorCalc();
                        err.GetPositionErrorsInMeter(pos.Lat, pos.Lon, pos.Alt, RxNavData.RefLat, RxNavData.RefLon, RxNavData.RefAlt);
                        RxNavData.FirstFix2DPositionError = err.HorizontalError;
                        RxNavData.FirstFix3DPositionError = err.Position3DError;
                        RxNavData.FirstFixVerticalPositionError = err.VerticalErrorInMeter;
                    }
                    ResetCtrl.ResetPositionAvailable = true;
                    GetTTFF();
                }
            }
            App(pos.ToString());
        }

        /// <summary>Measurement response (MS assisted location): reported as received.</summary>
        public virtual void GetMeasurement(string timeStamp, string hexMsg)
        {
            byte[] payload = RxMsgFrame.Payload(hexMsg);
            if (payload == null)
                return;
            App(string.Format(Inv, "Measurement Response received ({0} bytes)", payload.Length));
        }
        #endregion

        #region formatting
        /// <summary>
        /// Time transfer response payload (hex after the message header): type, week, time (us),
        /// UTC correction (ms), accuracy.
        /// </summary>
        public string FormatTimeTransferResponse(string payloadHex)
        {
            byte[] b = RxMsgFrame.FromHex(payloadHex);
            if (b == null || b.Length < 12)
                return "Time Transfer Response: " + payloadHex;
            return string.Format(Inv, "Time Transfer Response: Type:0x{0:X2} Week:{1} TOW:{2:F6} s Delta UTC:{3} ms Accuracy:{4}",
                b[0], RxMsgFrame.GetUnsigned(b, 1, 2), RxMsgFrame.GetUnsigned(b, 3, 5) / 1e6, RxMsgFrame.GetSigned(b, 8, 3), b[11]);
        }

        /// <summary>
        /// Frequency transfer response payload: scaled offset, accuracy, time tag, clock reference
        /// and nominal frequency (1/1000 Hz).
        /// </summary>
        public string FormatFreqTransferResponse(string payloadHex)
        {
            byte[] b = RxMsgFrame.FromHex(payloadHex);
            if (b == null || b.Length < 8)
                return "Freq Transfer Response: " + payloadHex;
            string s = string.Format(Inv, "Freq Transfer Response: Scaled Freq Offset:{0} Rel Freq Acc:{1} Time Tag:{2} Clock Ref:0x{3:X2}",
                RxMsgFrame.GetSigned(b, 0, 2), b[2], RxMsgFrame.GetUnsigned(b, 3, 4), b[7]);
            if (b.Length >= 13)
                s += string.Format(Inv, " Nominal Freq:{0:F3} Hz", RxMsgFrame.GetUnsigned(b, 8, 5) / 1000.0);
            return s;
        }

        /// <summary>Navigation parameters (19) as decoded into RxCommWindow.NavigationParamrters.</summary>
        public string FormatNavParameters(string csv, string swVersion)
        {
            NavigationParametersClass n = CurrentNavParams();
            return string.Format(Inv,
                "Nav Parameters: Position Calc Mode:0x{0:X2} (ABP:{1} 5Hz:{2} SBAS Ranging:{3} Fast Time Sync:{4} 10Hz:{5} 20Hz:{6}) Alt Hold Mode:{7} Alt Hold Source:{8} Alt Input:{9} Degraded Mode:{10} Degraded Timeout:{11} DR Timeout:{12} Track Smooth Mode:{13} {14}",
                n.PositionCalcMode, n.ABPMode, n.FiveHzNavMode, n.SBASRangingMode, n.FastTimeSyncMode, n.TenHzNavMode, n.TwentyHzNavMode,
                n.AltitudeHoldMode, n.AltitudeHoldSource, n.AltitudeSourceInput, n.DegradedMode, n.DegradedTimout, n.DRTimeout, n.TrackSmoothMode,
                swVersion ?? string.Empty);
        }

        /// <summary>Fields after message id and sub id of a decoded CSV line.</summary>
        protected static List<string> CsvFields(string csv)
        {
            List<string> l = new List<string>();
            if (string.IsNullOrEmpty(csv))
                return l;
            string[] f = csv.Split(',');
            for (int i = 2; i < f.Length; i++)
                l.Add(f[i].Trim());
            return l;
        }

        public string FormatDRStatusString(string csv)
        {
            return "DR Status: " + string.Join(",", CsvFields(csv).ToArray());
        }

        /// <summary>
        /// DR navigation state (48,2). The text has every field; the list has, at the positions the
        /// DR view reads, DR Heading, DR Heading Rate, DR Speed, Reverse (P-R-N-D-L), Odometer Speed
        /// Scale Factor, Odometer Speed, DR Gyro Bias and DR Gyro Scale Factor.
        /// </summary>
        public void FormatDRStateString(string csv, out string text, out List<string> values)
        {
            List<string> f = CsvFields(csv);
            values = PickFields(f, 14, 4, 0, 13, 17, 16, 6, 8);
            text = "DR Nav State: " + string.Join(",", f.ToArray());
        }

        /// <summary>
        /// DR navigation subsystem (48,3). The list has DR Calibration Percent, GPS Speed, DR Speed,
        /// GPS Heading and GPS Heading Rate.
        /// </summary>
        public string FormatNavSubSysString(string csv, out List<string> values)
        {
            List<string> f = CsvFields(csv);
            values = PickFields(f, 14, 4, 11, 2, 0);
            return "DR Nav Subsystem: " + string.Join(",", f.ToArray());
        }

        /// <summary>The fields at these positions, null for a position past the end of the line.</summary>
        private static List<string> PickFields(List<string> f, params int[] positions)
        {
            List<string> l = new List<string>();
            foreach (int i in positions)
                l.Add(i < f.Count ? f[i] : null);
            return l;
        }

        public void FormatDRState_1_String(string csv, out List<string> values)
        {
            values = CsvFields(csv);
        }

        public void FormatDRGnssOdoInfo(string csv, out List<string> values)
        {
            values = CsvFields(csv);
        }

        /// <summary>
        /// Car bus data (172,9): sensor data type, number of data sets, reverse bitmap, then per set
        /// validity, time tag, odometer speed, four sensor values and a reserved byte. The list gives
        /// the number of sets, the sensor type and the average odometer speed and first sensor value;
        /// reverse has "1" for each set marked reverse.
        /// </summary>
        public void FormatInputCarBusDataString(string csv, out string text, out List<string> values, out int sensorDataType,
            out ArrayList dataSets, out List<string> reverse)
        {
            List<string> f = CsvFields(csv);
            reverse = new List<string>();
            ReadSensorSets(f, 3, 8, out sensorDataType, out dataSets, out values);
            int bitmap = f.Count > 2 ? ToInt(f[2]) : 0;
            for (int i = 0; i < dataSets.Count; i++)
                reverse.Add(((bitmap >> i) & 1) == 1 ? "1" : "0");
            text = "DR Car Bus Data: " + string.Join(",", f.ToArray());
        }

        /// <summary>
        /// DR sensor data (172,19): sensor data type, number of data sets, a reserved field, then per
        /// set validity, time tag and nine sensor values. The list is as for the car bus data, with
        /// the first two sensor values in place of odometer speed and first sensor value.
        /// </summary>
        public void FormatDRSensorDataString(string csv, out string text, out List<string> values, out int sensorDataType, out ArrayList dataSets)
        {
            List<string> f = CsvFields(csv);
            ReadSensorSets(f, 3, 11, out sensorDataType, out dataSets, out values);
            text = "DR Sensor Data: " + string.Join(",", f.ToArray());
        }

        private static void ReadSensorSets(List<string> f, int first, int size, out int sensorDataType, out ArrayList dataSets, out List<string> values)
        {
            sensorDataType = f.Count > 0 ? ToInt(f[0]) : 0;
            int n = f.Count > 1 ? ToInt(f[1]) : 0;
            dataSets = new ArrayList();
            double speed = 0, rate = 0;
            for (int i = 0; i < n && first + (i + 1) * size <= f.Count; i++)
            {
                string[] set = f.GetRange(first + i * size, size).ToArray();
                dataSets.Add(set);
                speed += ToDouble(set[2]);
                rate += ToDouble(set[3]);
            }
            values = new List<string>();
            values.Add(dataSets.Count.ToString(Inv));
            values.Add(sensorDataType.ToString(Inv));
            values.Add(dataSets.Count > 0 ? (speed / dataSets.Count).ToString("F2", Inv) : "0");
            values.Add(dataSets.Count > 0 ? (rate / dataSets.Count).ToString("F2", Inv) : "0");
        }

        protected static int ToInt(string s)
        {
            int v;
            return int.TryParse(s, NumberStyles.Integer, Inv, out v) ? v : 0;
        }

        protected static double ToDouble(string s)
        {
            double v;
            return double.TryParse(s, NumberStyles.Float, Inv, out v) ? v : 0;
        }

        /// <summary>Peek response (178,4) frame: address and the data read.</summary>
        public string FormatPeek178Sid4Msg(byte[] frame)
        {
            if (frame == null || frame.Length < 14)
                return "Peek Response: invalid";
            int payloadLen = ((frame[2] & 0x7F) << 8) | frame[3];
            int end = Math.Min(frame.Length - 4, 4 + payloadLen);
            long addr = RxMsgFrame.GetUnsigned(frame, 6, 4);
            StringBuilder sb = new StringBuilder();
            for (int i = 10; i < end; i++)
                sb.Append(frame[i].ToString("X2"));
            return string.Format(Inv, "Peek Response: Address 0x{0:X8} Data 0x{1}", addr, sb);
        }

        /// <summary>Position response (69,1) CSV as a position line.</summary>
        public string FormatPositionResponse(string csv)
        {
            PositionResponse pos;
            if (!PositionResponse.TryParse(CsvFields(csv), out pos))
                return "Position Response: invalid";
            return pos.ToString();
        }

        /// <summary>
        /// Clock status (7) CSV: week, TOW (s, decoded), SVs, clock drift (Hz), bias (ns), estimated
        /// GPS time (ms), with the drift also in ppm of L1.
        /// </summary>
        public string FormatClkStatusMsg7FromCSV(string csv)
        {
            string[] f = csv.Split(',');
            if (f.Length < 7)
                return "Clock Status: invalid";
            double drift = ToDouble(f[4]);
            return string.Format(Inv, "Clock Status: Week:{0} TOW:{1:F2} SVs:{2} Drift:{3} Hz ({4:F3} ppm) Bias:{5} ns Est GPS Time:{6} ms",
                ToInt(f[1]), ToDouble(f[2]), ToInt(f[3]), drift, drift / 1575.42, f[5].Trim(), f[6].Trim());
        }

        /// <summary>
        /// MPM statistics (77,x) fields as decoded: TOW (TOW_ms, kept in seconds), update type (the
        /// sub ID), time in full power (TimeInFullPwrSec) and the SVs measured with broadcast and
        /// extended ephemeris (BE_SVS, EE_SVS). Null when nothing is found.
        /// </summary>
        public SiRFawareStatsParams DecodeMPMStats(Hashtable statsData)
        {
            if (statsData == null || statsData.Count == 0)
                return null;
            SiRFawareStatsParams p = new SiRFawareStatsParams();
            foreach (DictionaryEntry e in statsData)
            {
                string key = Convert.ToString(e.Key, Inv).ToUpperInvariant();
                string s = e.Value is OutputMsg ? ((OutputMsg)e.Value).decodeValue : Convert.ToString(e.Value, Inv);
                double v;
                if (!double.TryParse(s, NumberStyles.Float, Inv, out v))
                    continue;
                if (key.Contains("TOW"))
                {
                    p.TOW = (uint)Math.Max(0, v / 1000);
                    p.isValid_TOW = true;
                }
                else if (key == "SID")
                {
                    p.UpdateType = (int)v;
                }
                else if (key.Contains("FULL") && key.Contains("PWR"))
                {
                    p.TimeSpentInFullPowerSec = v;
                    p.isValid_TimeSpentInFullPowerSec = true;
                }
                else if (key.StartsWith("BE_"))
                {
                    p.TotalSVMeasureWithBE = v;
                    p.isValid_TotalSVMeasureWithBE = true;
                }
                else if (key.StartsWith("EE_"))
                {
                    p.TotalSVMeasureWithEE = v;
                    p.isValid_TotalSVMeasureWithEE = true;
                }
            }
            return p;
        }
        #endregion
    }

    /// <summary>
    /// The position fields of a position response: request id, result flags, error status, QoS,
    /// position type, DGPS, week, GPS ms of week, latitude (180/2^32 deg), longitude (360/2^32
    /// deg), other sections, error ellipse (angle, major, minor) and height ((m + 500) * 10).
    /// </summary>
    internal class PositionResponse
    {
        public int Week;
        public double TOW;
        public double Lat;
        public double Lon;
        public double Alt;
        public int ErrorStatus;

        /// <summary>From a frame payload: message id and sub id (or channel and id) come first.</summary>
        public static bool TryParse(byte[] payload, out PositionResponse pos)
        {
            pos = null;
            if (payload == null || payload.Length < 28)
                return false;
            const int o = 2;
            pos = new PositionResponse();
            pos.ErrorStatus = payload[o + 2];
            pos.Week = (int)RxMsgFrame.GetUnsigned(payload, o + 6, 2);
            pos.TOW = RxMsgFrame.GetUnsigned(payload, o + 8, 4) / 1000.0;
            pos.Lat = RxMsgFrame.GetSigned(payload, o + 12, 4) * 180.0 / 4294967296.0;
            pos.Lon = RxMsgFrame.GetSigned(payload, o + 16, 4) * 360.0 / 4294967296.0;
            pos.Alt = RxMsgFrame.GetUnsigned(payload, o + 24, 2) / 10.0 - 500.0;
            return true;
        }

        /// <summary>From the decoded fields of a CSV line (raw values, in message order).</summary>
        public static bool TryParse(List<string> f, out PositionResponse pos)
        {
            pos = null;
            if (f.Count < 15)
                return false;
            List<byte> payload = new List<byte> { 0, 0 };
            int[] sizes = { 1, 1, 1, 1, 1, 1, 2, 4, 4, 4, 1, 1, 1, 1, 2 };
            for (int i = 0; i < sizes.Length; i++)
            {
                long v;
                if (!long.TryParse(f[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out v))
                    return false;
                for (int b = sizes[i] - 1; b >= 0; b--)
                    payload.Add((byte)(v >> (8 * b)));
            }
            return TryParse(payload.ToArray(), out pos);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "Position Response: Week:{0} TOW:{1:F3} Lat:{2:F8} Lon:{3:F8} Alt:{4:F1} Error Status:{5}",
                Week, TOW, Lat, Lon, Alt, ErrorStatus);
        }
    }
}
