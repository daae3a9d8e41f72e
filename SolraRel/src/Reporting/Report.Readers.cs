using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SolraRel.Analysis;
using SolraRel.Data;
using SolraRel.General;
using SolraRel.MessageHandling;

namespace SolraRel.Reporting
{
    /// <summary>
    /// The message readers: each takes one decoded message (a name → OutputMsg table from
    /// g_Protocols.ConvertCSVToHash, or a .gps line) and fills _rxNavData, the fix of the reset or
    /// epoch being reported. The analysis window holds the same readers for its plots.
    /// </summary>
    public partial class Report : IDisposable
    {
        private static string HashValue(Hashtable msgH, string name)
        {
            if (msgH == null || !msgH.ContainsKey(name))
            {
                return null;
            }
            object o = msgH[name];
            return o is OutputMsg ? ((OutputMsg)o).decodeValue : Convert.ToString(o);
        }

        private void SetFirstFixErrors()
        {
            if (_rxNavData.RefLat == -9999 || _rxNavData.MeasLat == -9999)
            {
                return;
            }
            PositionErrorCalc calculator = new PositionErrorCalc();
            calculator.GetPositionErrorsInMeter(_rxNavData.MeasLat, _rxNavData.MeasLon, _rxNavData.MeasAlt,
                _rxNavData.RefLat, _rxNavData.RefLon, _rxNavData.RefAlt);
            _rxNavData.Nav2DPositionError = calculator.HorizontalError;
            _rxNavData.NavVerticalPositionError = calculator.VerticalErrorInMeter;
            _rxNavData.FirstFix2DPositionError = calculator.HorizontalError;
            _rxNavData.FirstFixVerticalPositionError = calculator.VerticalErrorInMeter;
        }

        /// <summary>
        /// Message 41 (geodetic navigation data). Returns true for a valid fix, whose position,
        /// heading and errors against the reference are then stored as the first fix.
        /// </summary>
        protected bool getMsg41DataFromHash(Hashtable msgH)
        {
            if (msgH == null)
            {
                return false;
            }
            string v;
            _rxNavData.Valid = false;
            if ((v = HashValue(msgH, "NAV Type")) != null)
            {
                _rxNavData.NavType = Convert.ToUInt16(v);
                _rxNavData.Valid = (_rxNavData.NavType & 0x7) > 0;
            }
            if ((v = HashValue(msgH, "Nav Valid")) != null) _rxNavData.NavValid = Convert.ToUInt16(v);
            if ((v = HashValue(msgH, "TOW")) != null) _rxNavData.TOW = Convert.ToDouble(v) / 1000.0;
            if ((v = HashValue(msgH, "Extended Week Number")) != null) _rxNavData.WeekNumber = Convert.ToUInt16(v);
            if ((v = HashValue(msgH, "HDOP")) != null) _rxNavData.HDOP = Convert.ToDouble(v);
            if ((v = HashValue(msgH, "Estimated Horizontal Position Error")) != null) _rxNavData.EstHrzError = Convert.ToDouble(v) / 100.0;
            if (!_rxNavData.Valid)
            {
                return false;
            }
            if ((v = HashValue(msgH, "Latitude")) != null) _rxNavData.MeasLat = Convert.ToDouble(v) / 1e7;
            if ((v = HashValue(msgH, "Longitude")) != null) _rxNavData.MeasLon = Convert.ToDouble(v) / 1e7;
            if ((v = HashValue(msgH, "Altitude from Ellipsoid")) != null) _rxNavData.MeasAlt = Convert.ToDouble(v) / 100.0;
            if ((v = HashValue(msgH, "Course Over Ground (COG True)")) != null) _rxNavData.Heading = Convert.ToDouble(v) / 100.0;
            if ((v = HashValue(msgH, "Speed Over Ground (SOG)")) != null) _rxNavData.MeasSOG = Convert.ToDouble(v) / 100.0;
            if ((v = HashValue(msgH, "Number of SVs in Fix")) != null) _rxNavData.NumSVsInFix = Convert.ToInt32(v);
            _rxNavData.FirstFixTOW = _rxNavData.TOW;
            _rxNavData.FirstFixMeasLat = _rxNavData.MeasLat;
            _rxNavData.FirstFixMeasLon = _rxNavData.MeasLon;
            _rxNavData.FirstFixMeasAlt = _rxNavData.MeasAlt;
            _rxNavData.FirstFixHDop = _rxNavData.HDOP / 5.0;
            SetFirstFixErrors();
            return true;
        }

        /// <summary>
        /// Message 2 (measured navigation data): the SVs used in the fix set their flag in
        /// aidingFlags (indexed by SVID), which processMessage30 reads. Returns true when a fix
        /// mode is reported.
        /// </summary>
        protected bool getMsg2DataFromHash(Hashtable msgH, ref byte[] aidingFlags)
        {
            if (msgH == null)
            {
                return false;
            }
            int numSV = 0;
            for (int ch = 1; ch <= 12; ch++)
            {
                string v = HashValue(msgH, "PRN CH" + ch);
                int svid;
                if (v != null && int.TryParse(v, out svid) && svid > 0)
                {
                    numSV++;
                    if (aidingFlags != null && svid < aidingFlags.Length)
                    {
                        aidingFlags[svid] = 1;
                    }
                }
            }
            string mode = HashValue(msgH, "Mode 1");
            if (numSV > 0)
            {
                _rxNavData.NumSVsInFix = numSV;
            }
            return mode != null && (Convert.ToInt32(mode) & 0x7) > 0;
        }

        /// <summary>
        /// Message 4 (measured tracker data): the average C/N0 of each tracked SV (its non-zero
        /// samples) in CNoValueString, and their mean in AvgCNoValue. Only SVs whose samples add up
        /// to more than 10 count. numFields is the field count of the .gps line; isGPSLine true
        /// keeps SVs with no sample (0.0) out of the list.
        /// </summary>
        protected bool getMsg4DataFromHash(Hashtable msgH, int numFields, bool isGPSLine)
        {
            if (msgH == null || numFields < 3)
            {
                return false;
            }
            List<double> perSV = new List<double>();
            for (int index = 1; index <= clsGlobal.MAX_CHAN_MSG4; ++index)
            {
                string sv = HashValue(msgH, "SVID" + index);
                int svid;
                if (sv == null || !int.TryParse(sv, out svid) || svid <= 0)
                {
                    continue;
                }
                double sum = 0;
                int n = 0;
                for (int k = 1; k <= 10; k++)
                {
                    string c = HashValue(msgH, "C/NO" + k + " SVID" + index);
                    double cno;
                    if (c != null && double.TryParse(c, out cno) && cno != 0)
                    {
                        sum += cno;
                        n++;
                    }
                }
                if (sum > 10)
                {
                    perSV.Add(sum / n);
                }
                else if (!isGPSLine)
                {
                    perSV.Add(0);
                }
            }
            List<double> valid = perSV.Where(c => c > 0).ToList();
            _rxNavData.AvgCNoValue = valid.Count > 0 ? valid.Average() : 0.0;
            _rxNavData.CNoValueString = string.Join(",", perSV.Select(c => c.ToString("F1")).ToArray());
            return valid.Count > 0;
        }

        /// <summary>
        /// Message 67,1 (.gps line): fix, position and SVs in fix per constellation. Errors are
        /// taken against the report's reference. Returns true for a valid fix.
        /// </summary>
        protected bool getMsg6701DataFromHash(string gpsLine)
        {
            PositionInLatLonAlt refPos = new PositionInLatLonAlt() { latitude = _rxNavData.RefLat, longitude = _rxNavData.RefLon, altitude = _rxNavData.RefAlt };
            try
            {
                _rxNavData.getMsg6701DataFromGpsLine(gpsLine, refPos);
            }
            catch (Exception)
            {
                return false;
            }
            if (!_rxNavData.Valid)
            {
                return false;
            }
            _rxNavData.FirstFixTOW = _rxNavData.TOW;
            _rxNavData.FirstFixMeasLat = _rxNavData.MeasLat;
            _rxNavData.FirstFixMeasLon = _rxNavData.MeasLon;
            _rxNavData.FirstFixMeasAlt = _rxNavData.MeasAlt;
            _rxNavData.FirstFixHDop = _rxNavData.HDOP;
            SetFirstFixErrors();
            return true;
        }

        /// <summary>
        /// As getMsg6701DataFromHash, and marks the SVs used in the fix in aidingFlags.
        /// </summary>
        protected bool getMsg6701DataFromHash(string gpsLine, ref byte[] aidingFlags)
        {
            bool valid = getMsg6701DataFromHash(gpsLine);
            if (valid && aidingFlags != null && !string.IsNullOrEmpty(_rxNavData.SVIDUsedInFix))
            {
                foreach (string s in _rxNavData.SVIDUsedInFix.Split(','))
                {
                    int svid;
                    if (int.TryParse(s.Trim(), out svid) && svid > 0 && svid < aidingFlags.Length)
                    {
                        aidingFlags[svid] = 1;
                    }
                }
            }
            return valid;
        }

        private bool readTTFFMessage(Hashtable msgH)
        {
            string v;
            bool any = false;
            if ((v = HashValue(msgH, "TTFF since reset")) != null) { _rxNavData.TTFFData.TTFFReset = Convert.ToDouble(v) / 10.0; any = true; }
            if ((v = HashValue(msgH, "TTFF since all aiding received")) != null) { _rxNavData.TTFFData.TTFFAided = Convert.ToDouble(v) / 10.0; any = true; }
            if ((v = HashValue(msgH, "TTFF first nav since reset")) != null) { _rxNavData.TTFFData.TTFFFirstNav = Convert.ToDouble(v) / 10.0; any = true; }
            if (any)
            {
                _rxNavData.TTFFData.TTFFReport = _rxNavData.TTFFData.TTFFReset;
            }
            return any;
        }

        /// <summary>
        /// Message 225,6 (TTFF report): TTFF since reset, since aiding and first nav, in 0.1 s.
        /// </summary>
        protected bool getMsg225_6DataFromHash(Hashtable msgH)
        {
            return msgH != null && readTTFFMessage(msgH);
        }

        /// <summary>
        /// Message 225,7 (TTFF report with aiding): the TTFFs, and the time and frequency error
        /// and uncertainty of the aiding.
        /// </summary>
        protected bool getMsg225_7DataFromHash(Hashtable msgH)
        {
            if (msgH == null)
            {
                return false;
            }
            bool any = readTTFFMessage(msgH);
            string v;
            if ((v = HashValue(msgH, "Time Aiding Error")) != null) _rxNavData.TTFFData.TimeErr = v;
            if ((v = HashValue(msgH, "Time Uncertainty")) != null) _rxNavData.TTFFData.TimeUncer = v;
            if ((v = HashValue(msgH, "Frequency Aiding Error")) != null) _rxNavData.TTFFData.FreqErr = v;
            if ((v = HashValue(msgH, "Frequency Uncertainty")) != null) _rxNavData.TTFFData.FreqUncer = v;
            return any;
        }

        /// <summary>
        /// Message 69,1 (position response), as a .gps line. Valid when the result flag is 1 and
        /// the error status 0; the position is stored as the first fix.
        /// </summary>
        protected bool getMsg69_1DataFromHash(string gpsLine)
        {
            Hashtable msgH = clsGlobal.g_Protocols.ConvertCSVToHash(69, 1, "SSB", gpsLine);
            if (msgH == null)
            {
                return false;
            }
            string flag = HashValue(msgH, "POS_RESULTS_FLAG");
            string status = HashValue(msgH, "POSITION_ERROR_STATUS");
            if (flag == null || status == null || Convert.ToByte(flag) != 1 || Convert.ToByte(status) != 0)
            {
                return false;
            }
            string v;
            if ((v = HashValue(msgH, "MEAS_GPS_SECONDS")) != null) _rxNavData.TOW = Convert.ToDouble(v) / 1000.0;
            if ((v = HashValue(msgH, "MEAS_LAT")) != null) _rxNavData.MeasLat = Convert.ToDouble(v) * 180.0 / 4294967296.0;
            if ((v = HashValue(msgH, "MEAS_LONG")) != null) _rxNavData.MeasLon = Convert.ToDouble(v) * 360.0 / 4294967296.0;
            if ((v = HashValue(msgH, "HEIGHT")) != null) _rxNavData.MeasAlt = Convert.ToDouble(v) * 0.1 - 500.0;
            int numSVs = 0;
            if ((v = HashValue(msgH, "NB_SV")) != null) numSVs = Math.Min(16, Convert.ToInt32(v));
            double cnoSum = 0;
            int inFix = 0;
            for (int i = 1; i <= numSVs; i++)
            {
                if ((v = HashValue(msgH, "C_NO no" + i)) != null) cnoSum += Convert.ToDouble(v);
                if ((v = HashValue(msgH, "INV_WEIGHTS no" + i)) != null && Convert.ToInt32(v) != 0) inFix++;
            }
            if (numSVs > 0)
            {
                _rxNavData.AvgCNoValue = cnoSum / numSVs;
                _rxNavData.CNoValueString = _rxNavData.AvgCNoValue.ToString("F1");
            }
            _rxNavData.NumSVsInFix = inFix;
            _rxNavData.FirstFixTOW = _rxNavData.TOW;
            _rxNavData.FirstFixMeasLat = _rxNavData.MeasLat;
            _rxNavData.FirstFixMeasLon = _rxNavData.MeasLon;
            _rxNavData.FirstFixMeasAlt = _rxNavData.MeasAlt;
            SetFirstFixErrors();
            return true;
        }

        /// <summary>
        /// Message 67,1 (.gps line): the SVs in fix per constellation.
        /// </summary>
        protected void processMessage67_01(string gpsLine)
        {
            if (string.IsNullOrEmpty(gpsLine))
            {
                return;
            }
            SatellitesInFixData data = SatellitesInFixData.GetDataFromMsg6701(Msg.Factory.Instance().CreateFromString(gpsLine));
            _rxNavData.NumGPSSVsInFix_Msg67 = data.GpsCount();
            _rxNavData.NumSVsInFix_Glonass = data.GlonassCount();
            _rxNavData.NumSVsInFix_SBAS = data.SbasCount();
            _rxNavData.NumGeoBDSSVsInFix = data.BdsGeoCount();
            _rxNavData.NumMeoIgsoBDSSVsInFix = data.BdsIgsoCount() + data.BdsMeoCount();
            _rxNavData.NumGALSVsInFix = data.GalCount();
        }

        /// <summary>
        /// Message 67,16 pages (.gps lines): the SVs tracked per constellation and their average
        /// C/N0.
        /// </summary>
        public static void processMessage67_16(List<string> msg67_16List, NavigationAnalysisData navData)
        {
            SatellitesInTrackData track = SatellitesInTrackData.CreateFrom67_16GpsLines(msg67_16List);
            if (track == null || track.Satellites == null)
            {
                return;
            }
            navData.NumSVsInTrack_GPS = track.GPSVisibleCount;
            navData.NumSVsInTrack_Glonass = track.GlonassVisibleCount;
            navData.NumSVsInTrack_SBAS = track.SbasVisibleCount;
            navData.NumSVsInTrack_BDS = track.BdsVisibleCount;
            navData.NumSVsInTrack_GAL = track.GALVisibleCount;
            navData.AvgCNoValue = track.AverageCNoAllVisible;
            navData.CNoValueString = navData.AvgCNoValue.ToString("F1");
        }

        /// <summary>
        /// Message 30 lines (navigation library SV state, one per SV) of the reset: the ephemeris
        /// flag (field 11) of each SV in the fix as "svid_flag" items separated by spaces, like
        /// the status string of the binary reset report. inFixFlags (by SVID, from message 2)
        /// gives the SVs in the fix; without any, every SV is listed.
        /// </summary>
        protected string processMessage30(List<string> msg30Lines, byte[] inFixFlags)
        {
            StringBuilder sb = new StringBuilder();
            HashSet<int> seen = new HashSet<int>();
            bool anyInFix = inFixFlags != null && inFixFlags.Any(b => b != 0);
            foreach (string line in msg30Lines)
            {
                string[] f = line.Replace(" ", string.Empty).Split(',');
                int svid;
                if (f.Length < 12 || f[0] != "30" || !int.TryParse(f[1], out svid) || !seen.Add(svid))
                {
                    continue;
                }
                if (anyInFix && (svid >= inFixFlags.Length || inFixFlags[svid] == 0))
                {
                    continue;
                }
                if (sb.Length > 0)
                {
                    sb.Append(' ');
                }
                sb.AppendFormat("{0}_{1}", svid, f[11]);
            }
            return sb.ToString();
        }
    }
}
