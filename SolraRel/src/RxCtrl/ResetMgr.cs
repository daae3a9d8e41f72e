using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using SolraRel.Analysis;
using SolraRel.Communication;
using SolraRel.Reporting;
using SolraRel.Utilities;

namespace SolraRel.MessageHandling
{
    /// <summary>
    /// Resets the receiver (HOT, WARM, WARM_INIT, COLD, COLD_NO_AIDING, FACTORY, FACTORY_XO) and
    /// keeps the state the TTFF measurement starts from: the reset time, count and type and the
    /// "first fix seen" flags the receive path sets. Each TTFF of the run goes to a TTFF log next
    /// to the port's log file. The kinds build the reset command: FAndSSBReset and OSPReset the
    /// binary Initialize Data Source (128), NMEAReset $PSRF101.
    /// </summary>
    public abstract class ResetMgr
    {
        protected static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public CommunicationManager ResetComm;
        public TestSetupClass DutStationSetup;
        public NavigationAnalysisData ResetNavData;
        public GPSTimer ResetGPSTimer = new GPSTimer();

        public string ResetRxSwVersion = string.Empty;
        /// <summary>Type of the last reset, upper case; empty before the first.</summary>
        public string ResetType = string.Empty;
        public int ResetCount;
        /// <summary>DateTime ticks when the last reset was sent.</summary>
        public long StartResetTime = DateTime.Now.Ticks;
        public bool ResetPositionAvailable;
        public bool ResetDRPositionAvailable;
        public bool ResetTTFFAvailable;
        /// <summary>Aiding requests are answered after a factory reset too.</summary>
        public bool IsAidingPerformedOnFactory;

        private StreamWriter _ttffLog;
        private readonly object _ttffLock = new object();

        /// <summary>
        /// Sends the reset of <paramref name="resetType"/> and starts a new TTFF measurement.
        /// </summary>
        public void Reset(string resetType)
        {
            string type = (resetType ?? string.Empty).Trim().ToUpperInvariant();
            string cmd = BuildResetCommand(type);
            if (cmd == null)
            {
                if (ResetComm != null)
                    ResetComm.WriteApp("Unknown reset type: " + resetType);
                return;
            }
            ResetType = type;
            ResetCount++;
            ResetPositionAvailable = false;
            ResetDRPositionAvailable = false;
            ResetTTFFAvailable = false;
            if (ResetNavData != null)
            {
                ResetNavData.TTFFData.TTFFSolraRel = -9999.0;
                ResetNavData.TTFFData.TTFFReport = -9999.0;
                ResetNavData.TTFFData.TTFFReset = -9999.0;
                ResetNavData.TTFFData.TTFFAided = -9999.0;
                ResetNavData.TTFFData.TTFFFirstNav = -9999.0;
            }
            if (ResetComm != null)
            {
                OpenTTFFLog();
                ResetComm.WriteApp(string.Format(Inv, "Reset #{0}: {1}", ResetCount, type));
                ResetComm.WriteData(cmd);
            }
            StartResetTime = DateTime.Now.Ticks;
        }

        /// <summary>
        /// The reset command, or null for an unknown type.
        /// </summary>
        protected abstract string BuildResetCommand(string resetType);

        /// <summary>
        /// Reset configuration of 128 / $PSRF101: 0 hot, 2 warm (clear ephemeris), 3 warm with
        /// position and time, 4 cold, 8 factory, 0x88 factory and clear XO. -1 for an unknown
        /// type.
        /// </summary>
        internal static int ResetConfig(string resetType)
        {
            switch (resetType)
            {
                case "HOT":
                    return 0x00;
                case "WARM":
                    return 0x02;
                case "WARM_INIT":
                    return 0x03;
                case "COLD":
                case "COLD_NO_AIDING":
                    return 0x04;
                case "FACTORY":
                    return 0x08;
                case "FACTORY_XO":
                    return 0x88;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Position (ECEF m) and time given with a WARM_INIT reset: the reference position of the
        /// nav data and the time of the reset GPS timer (the PC clock when the timer was never
        /// set). Zero for the other types.
        /// </summary>
        protected void InitData(string resetType, out int x, out int y, out int z, out int week, out double tow)
        {
            x = y = z = week = 0;
            tow = 0;
            if (resetType != "WARM_INIT")
                return;
            if (ResetNavData != null)
            {
                double ex, ey, ez;
                LlaToEcef(ResetNavData.RefLat, ResetNavData.RefLon, ResetNavData.RefAlt, out ex, out ey, out ez);
                x = (int)Math.Round(ex);
                y = (int)Math.Round(ey);
                z = (int)Math.Round(ez);
            }
            GPSDateTime now = ResetGPSTimer != null ? ResetGPSTimer.GetTime() : null;
            if (now == null || now.GetGPSWeek() == 0)
                now = new GPSDateTime(DateTime.UtcNow, 0);
            week = now.GetGPSWeek();
            tow = now.GetGPSTOW();
        }

        /// <summary>WGS84 geodetic (deg, deg, m) to ECEF (m).</summary>
        internal static void LlaToEcef(double lat, double lon, double alt, out double x, out double y, out double z)
        {
            const double a = 6378137.0;
            const double e2 = 6.69437999014e-3;
            double phi = lat * Math.PI / 180.0;
            double lam = lon * Math.PI / 180.0;
            double n = a / Math.Sqrt(1 - e2 * Math.Sin(phi) * Math.Sin(phi));
            x = (n + alt) * Math.Cos(phi) * Math.Cos(lam);
            y = (n + alt) * Math.Cos(phi) * Math.Sin(lam);
            z = (n * (1 - e2) + alt) * Math.Sin(phi);
        }

        #region TTFF log
        /// <summary>
        /// Opens the TTFF log (the port's log file name with "_ttff.csv") when the port logs to a
        /// file and no TTFF log is open yet.
        /// </summary>
        private void OpenTTFFLog()
        {
            lock (_ttffLock)
            {
                if (_ttffLog != null)
                    return;
                try
                {
                    if (ResetComm.Log == null || !ResetComm.Log.IsFileOpen() || string.IsNullOrEmpty(ResetComm.Log.filename))
                        return;
                    string name = Path.Combine(Path.GetDirectoryName(ResetComm.Log.filename) ?? string.Empty,
                        Path.GetFileNameWithoutExtension(ResetComm.Log.filename) + "_ttff.csv");
                    _ttffLog = new StreamWriter(name, true);
                    _ttffLog.AutoFlush = true;
                    if (!string.IsNullOrEmpty(ResetRxSwVersion))
                        _ttffLog.WriteLine(ResetRxSwVersion);
                }
                catch (Exception e)
                {
                    _ttffLog = null;
                    ResetComm.ErrorPrint("TTFF log: " + e.Message);
                }
            }
        }

        /// <summary>Adds one TTFF result to the TTFF log, when one is open.</summary>
        internal void LogTTFF(string line)
        {
            lock (_ttffLock)
            {
                if (_ttffLog != null)
                    _ttffLog.WriteLine("{0},{1}", DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.fff", Inv), line);
            }
        }

        public void CloseTTFFLog()
        {
            lock (_ttffLock)
            {
                if (_ttffLog != null)
                {
                    _ttffLog.Close();
                    _ttffLog = null;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Binary Initialize Data Source (128): ECEF X, Y, Z (m), clock drift (Hz), TOW (1/100 s), week,
    /// channels (12) and the reset configuration. Nav library (0x10) and debug (0x20) data are
    /// turned on with every reset.
    /// </summary>
    public abstract class BinaryResetMgr : ResetMgr
    {
        protected const int ResetDataBits = 0x30;

        protected override string BuildResetCommand(string resetType)
        {
            int cfg = ResetConfig(resetType);
            if (cfg < 0)
                return null;
            int x, y, z, week;
            double tow;
            InitData(resetType, out x, out y, out z, out week, out tow);
            List<byte> p = new List<byte>();
            p.Add(0x80);
            RxMsgFrame.PutU32(p, x);
            RxMsgFrame.PutU32(p, y);
            RxMsgFrame.PutU32(p, z);
            RxMsgFrame.PutU32(p, 0);
            RxMsgFrame.PutU32(p, (long)Math.Round(tow * 100));
            RxMsgFrame.PutU16(p, week);
            p.Add(12);
            p.Add((byte)(cfg | ResetDataBits));
            return RxMsgFrame.Frame(p);
        }
    }

    /// <summary>Reset of SSB receivers (SiRFstarIII and GSD3tw, aiding on the F channel).</summary>
    public class FAndSSBReset : BinaryResetMgr
    {
    }

    /// <summary>Reset of OSP receivers.</summary>
    public class OSPReset : BinaryResetMgr
    {
    }

    /// <summary>
    /// $PSRF101,X,Y,Z,ClkDrift,TOW,WeekNo,ChannelCount,ResetCfg with the NMEA checksum.
    /// </summary>
    public class NMEAReset : ResetMgr
    {
        protected override string BuildResetCommand(string resetType)
        {
            int cfg = ResetConfig(resetType);
            if (cfg < 0)
                return null;
            int x, y, z, week;
            double tow;
            InitData(resetType, out x, out y, out z, out week, out tow);
            return NMEAReceiver.NMEA_AddCheckSum(string.Format(Inv, "$PSRF101,{0},{1},{2},0,{3},{4},12,{5}",
                x, y, z, (long)Math.Round(tow), week, cfg));
        }
    }
}
