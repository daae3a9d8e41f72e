using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CommonUtilsClassLibrary;
using SolraRel.Analysis;
using SolraRel.Communication;
using SolraRel.General;
using SolraRel.MessageHandling;

namespace SolraRel.Utilities
{
    /// <summary>
    /// Conversions and small file jobs shared by the links, views and reports.
    /// </summary>
    public class HelperFunctions
    {
        /// <summary>Value of a satellite's EE marks when it uses no extended ephemeris.</summary>
        public const int NOT_AVAIL = 0;
        /// <summary>The satellite uses server-generated EE less than 16 days old.</summary>
        public const int SGEE_LESS16 = 1;
        /// <summary>The satellite uses server-generated EE more than 15 days old.</summary>
        public const int SGEE_MORE15 = 2;
        /// <summary>The satellite uses client-generated EE.</summary>
        public const int CGEE_LESS16 = 3;

        /// <summary>Seconds between two reference (truth) points.</summary>
        public const double RefPointPrecision = 1.0;

        /// <summary>Tracker message 178 and its peek/poke command sub id.</summary>
        private const byte MID_TRACKER_IC = 178;
        private const byte SID_PEEK_POKE = 3;

        /// <summary>GPS L1 carrier in MHz: one ppm of it is this many Hz.</summary>
        private const double L1_MHZ = 1575.42;

        /// <summary>Thermal noise density, dBm/Hz: a signal of P dBm gives P + 174 dB-Hz.</summary>
        private const double THERMAL_NOISE_DBM_HZ = -174.0;

        // Message 30 ephemeris flag values (see Reporting.EEDay): 5 to 11 are client-generated
        // EE of 1 to 7 days, 12 to 42 server-generated EE of 1 to 31 days.
        private const int EPH_FLAG_CGEE_FIRST = 5;
        private const int EPH_FLAG_CGEE_LAST = 11;
        private const int EPH_FLAG_SGEE_FIRST = 12;
        private const int EPH_FLAG_SGEE_LAST = 42;

        /// <summary>GLONASS frequency channel of each orbital slot 1 to 24.</summary>
        private static readonly int[] GlonassSlotFrequency = { 1, -4, 5, 6, 1, -4, 5, 6, -2, -7, 0, -1, -2, -7, 0, -1, 4, -3, 3, 2, 4, -3, 3, 2 };

        /// <summary>Status codes of the I2C adapter and their names.</summary>
        private static readonly Dictionary<int, string> I2CStatusCodes = new Dictionary<int, string>
        {
            { 0, "AA_OK" },
            { -1, "AA_UNABLE_TO_LOAD_LIBRARY" },
            { -2, "AA_UNABLE_TO_LOAD_DRIVER" },
            { -3, "AA_UNABLE_TO_LOAD_FUNCTION" },
            { -4, "AA_INCOMPATIBLE_LIBRARY" },
            { -5, "AA_INCOMPATIBLE_DEVICE" },
            { -6, "AA_COMMUNICATION_ERROR" },
            { -7, "AA_UNABLE_TO_OPEN" },
            { -8, "AA_UNABLE_TO_CLOSE" },
            { -9, "AA_INVALID_HANDLE" },
            { -10, "AA_CONFIG_ERROR" },
            { -100, "AA_I2C_NOT_AVAILABLE" },
            { -101, "AA_I2C_NOT_ENABLED" },
            { -102, "AA_I2C_READ_ERROR" },
            { -103, "AA_I2C_WRITE_ERROR" },
            { -104, "AA_I2C_SLAVE_BAD_CONFIG" },
            { -105, "AA_I2C_SLAVE_READ_ERROR" },
            { -106, "AA_I2C_SLAVE_TIMEOUT" },
            { -107, "AA_I2C_DROPPED_EXCESS_BYTES" },
            { -108, "AA_I2C_BUS_ALREADY_FREE" }
        };

        #region Hex and bytes

        /// <summary>
        /// Hex text (spaces allowed) to bytes; see CommonUtilsClass.HexToByte. A line the links log
        /// themselves ("time\t(source)\ttext": a sent command, a note of the program) is no hex:
        /// it gives its characters as UTF-8 bytes, which MsgFactory.ConvertRawToFields gives back
        /// as that line.
        /// </summary>
        public static byte[] HexToByte(string msg)
        {
            if (IsLoggedLine(msg))
                return Encoding.UTF8.GetBytes(msg);
            return CommonUtilsClass.HexToByte(msg);
        }

        /// <summary>True for a line "time\t(source)\ttext" as the links queue their own lines.</summary>
        public static bool IsLoggedLine(string line)
        {
            return line != null && Regex.IsMatch(line, @"^\d[^\t]*\t\([^\t)]*\)\t");
        }

        /// <summary>Bytes as "A0 A2 00 02" text; see CommonUtilsClass.ByteToHex.</summary>
        public static string ByteToHex(byte[] comByte)
        {
            return CommonUtilsClass.ByteToHex(comByte);
        }

        /// <summary>
        /// The bytes of the frame in a logged command line ("time\t(1)\tA0 A2 ..."): the hex from
        /// the frame start "A0 A2" on, or, without one, the text after the source number.
        /// </summary>
        public static byte[] HexCmdToByte(string line)
        {
            string hex = line;
            int start = line.IndexOf("A0 A2", StringComparison.OrdinalIgnoreCase);
            if (start < 0)
                start = line.IndexOf("A0A2", StringComparison.OrdinalIgnoreCase);
            if (start >= 0)
            {
                hex = line.Substring(start);
            }
            else
            {
                int close = line.LastIndexOf(')');
                if (close >= 0)
                    hex = line.Substring(close + 1);
            }
            return HexToByte(hex.Trim());
        }

        /// <summary>
        /// The frame of a tracker peek (type 0) or poke (type 1) of one 32-bit word: message
        /// 178,3 with type, access size, address, byte count and, for a poke, the data.
        /// </summary>
        public static string PeekPokeCommand(ref CommunicationManager target, uint address, uint data, int type)
        {
            List<byte> payload = new List<byte>();
            payload.Add(MID_TRACKER_IC);
            payload.Add(SID_PEEK_POKE);
            payload.Add((byte)type);
            payload.Add(4);
            payload.AddRange(bigEndian(address, 4));
            payload.AddRange(bigEndian(4, 2));
            if (type == 1)
                payload.AddRange(bigEndian(data, 4));
            return frame(payload.ToArray());
        }

        /// <summary>The checksum of an OSP payload: the sum of its bytes kept to 15 bits.</summary>
        public static ushort OspChecksum(byte[] payload)
        {
            int sum = 0;
            foreach (byte b in payload)
                sum = (sum + b) & 0x7FFF;
            return (ushort)sum;
        }

        private static string frame(byte[] payload)
        {
            StringBuilder sb = new StringBuilder("A0A2");
            sb.Append(payload.Length.ToString("X4", CultureInfo.InvariantCulture));
            foreach (byte b in payload)
                sb.Append(b.ToString("X2", CultureInfo.InvariantCulture));
            sb.Append(OspChecksum(payload).ToString("X4", CultureInfo.InvariantCulture));
            sb.Append("B0B3");
            return sb.ToString();
        }

        private static byte[] bigEndian(uint value, int count)
        {
            byte[] bytes = new byte[count];
            for (int i = 0; i < count; i++)
                bytes[i] = (byte)(value >> (8 * (count - 1 - i)));
            return bytes;
        }

        #endregion

        #region Time, NMEA and messages

        /// <summary>The current time as the logs write it, "MM/dd/yyyy HH:mm:ss.fff".</summary>
        public static string GetTimeStampInString()
        {
            return string.Format(CultureInfo.InvariantCulture, CommonUtilsClass.TimeStampFormat, DateTime.Now);
        }

        /// <summary>
        /// The checksum of an NMEA sentence: the exclusive or of the characters after '$' up to
        /// '*' (or the end), as two upper case hex digits.
        /// </summary>
        public static string GetNMEAChecksum(string sentence)
        {
            int start = sentence.StartsWith("$") ? 1 : 0;
            int end = sentence.IndexOf('*');
            if (end < 0)
                end = sentence.Length;
            int checksum = 0;
            for (int i = start; i < end; i++)
                checksum ^= sentence[i];
            return checksum.ToString("X2", CultureInfo.InvariantCulture);
        }

        /// <summary>True for input (host to receiver) message ids that carry no sub id.</summary>
        public static bool IsInputMessageWithoutSID(string msgId)
        {
            return clsGlobal.InputMsgsWithoutSid.Split('|').Contains(msgId.Trim());
        }

        /// <summary>True for output (receiver to host) message ids that carry no sub id.</summary>
        public static bool IsOutputMessageWithoutSID(string msgId)
        {
            return clsGlobal.OutMsgsWithoutSid.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Contains(msgId.Trim());
        }

        /// <summary>The name of the adapter status code, or the number for an unknown one.</summary>
        public static string GetStatusCodeI2C(int status)
        {
            string name;
            if (I2CStatusCodes.TryGetValue(status, out name))
                return name;
            return status.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The chip variant read from the efuse: the ROM version and the efuse register words.
        /// </summary>
        public static string GetChipVariants(string romVersion, string efuseRegisters)
        {
            return string.Format("{0} [{1}]", romVersion, efuseRegisters);
        }

        /// <summary>
        /// The gain in a receiver's AGC line ("... AGC_0 ... gain = 12 ..."): the number after
        /// "gain"; gain is left as it was when there is none.
        /// </summary>
        public static void ExtractValuesAGC(string line, ref string gain)
        {
            Match m = Regex.Match(line, @"gain\s*[=:]?\s*(?<gain>[+-]?\d+(\.\d+)?)", RegexOptions.IgnoreCase);
            if (m.Success)
                gain = m.Groups["gain"].Value;
        }

        #endregion

        #region Numbers

        public static double ConvertDBmToDBHz(double dBm)
        {
            return dBm - THERMAL_NOISE_DBM_HZ;
        }

        /// <summary>A frequency offset at L1 in Hz as parts per million.</summary>
        public static double convertHzToPPM(double hz)
        {
            return hz / L1_MHZ;
        }

        /// <summary>True for odd whole numbers.</summary>
        public static bool IsOdd(double val)
        {
            return Math.Abs(val % 2) == 1;
        }

        /// <summary>GLONASS frequency channel (-7 to 6) of slot 1 to 24, -9999 for others.</summary>
        public static int GetFreqOffsetFromSlot(byte slot)
        {
            if (slot < 1 || slot > GlonassSlotFrequency.Length)
                return -9999;
            return GlonassSlotFrequency[slot - 1];
        }

        /// <summary>Message 30 flag: the satellite uses client-generated EE (1 to 7 days).</summary>
        public static bool IsCGEE16daysLess(byte ephemerisFlag)
        {
            return ephemerisFlag >= EPH_FLAG_CGEE_FIRST && ephemerisFlag <= EPH_FLAG_CGEE_LAST;
        }

        /// <summary>Message 30 flag: server-generated EE of 1 to 15 days.</summary>
        public static bool IsSGEE16daysLess(byte ephemerisFlag)
        {
            return ephemerisFlag >= EPH_FLAG_SGEE_FIRST && ephemerisFlag < EPH_FLAG_SGEE_FIRST + 15;
        }

        /// <summary>Message 30 flag: server-generated EE of 16 days or more.</summary>
        public static bool IsSGEE15daysMore(byte ephemerisFlag)
        {
            return ephemerisFlag >= EPH_FLAG_SGEE_FIRST + 15 && ephemerisFlag <= EPH_FLAG_SGEE_LAST;
        }

        /// <summary>
        /// The weighted score of measured values against their specs, lower being better.
        /// specs holds a (target, weight) pair for each value; each value counts as value/target
        /// with its weight, pairs with no target or weight are left out. A missing value
        /// (negative) or no usable pair gives -1.
        /// </summary>
        public static double GetScore(double[] values, double[] specs)
        {
            double sum = 0;
            double weights = 0;
            for (int i = 0; i < values.Length && 2 * i + 1 < specs.Length; i++)
            {
                double target = specs[2 * i];
                double weight = specs[2 * i + 1];
                if (target <= 0 || weight <= 0)
                    continue;
                if (values[i] < 0)
                    return -1;
                sum += weight * values[i] / target;
                weights += weight;
            }
            if (weights == 0)
                return -1;
            return sum / weights;
        }

        /// <summary>
        /// Groups the spur frequencies (kHz) into spurs, frequencies closer than threshold
        /// belonging to one, and puts each spur's count of sightings into stats.
        /// </summary>
        public static void FormTM7SpurCountDataList(List<double> freqList, ref Stats stats, double threshold)
        {
            if (stats == null)
                stats = new Stats();
            List<double> sorted = new List<double>(freqList);
            sorted.Sort();
            int count = 0;
            for (int i = 0; i < sorted.Count; i++)
            {
                if (i > 0 && sorted[i] - sorted[i - 1] >= threshold)
                {
                    stats.InsertSample(count);
                    count = 0;
                }
                count++;
            }
            if (count > 0)
                stats.InsertSample(count);
        }

        /// <summary>
        /// The NVM file that holds the extended ephemeris of a GEE test case for a system ("GPS"
        /// or "GLO"): client-generated EE in NVM1 and NVM2, server-generated in NVM4 and NVM5.
        /// </summary>
        public static string GetNVMFile(string testcase, string system)
        {
            bool glonass = string.Equals(system, "GLO", StringComparison.OrdinalIgnoreCase);
            if (testcase.Contains("CGEE"))
                return glonass ? "NVM2" : "NVM1";
            return glonass ? "NVM5" : "NVM4";
        }

        #endregion

        #region KML

        /// <summary>The start of a KML document with the line styles the tracks use.</summary>
        public static StringBuilder CreateKMLHeader()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n");
            sb.Append("<kml xmlns=\"http://www.opengis.net/kml/2.2\">\n");
            sb.Append("<Document>\n");
            string[,] styles =
            {
                { "DataLineStyle", "ff0000ff" },
                { "whiteline", "ffffffff" },
                { "blueline", "ffff0000" },
                { "blueVioletline", "ffe22b8a" },
                { "navyline", "ff800000" },
                { "limeline", "ff00ff00" },
                { "greenline", "ff008000" },
                { "springGreenline", "ff7fff00" },
                { "deepSkyBlueline", "ffffbf00" },
                { "yellowline", "ff00ffff" },
                { "goldline", "ff00d7ff" },
                { "darkyellowline", "ff008080" }
            };
            for (int i = 0; i < styles.GetLength(0); i++)
            {
                sb.AppendFormat("<Style id=\"{0}\"><LineStyle><color>{1}</color><width>2</width></LineStyle></Style>\n", styles[i, 0], styles[i, 1]);
            }
            return sb;
        }

        /// <summary>The end of a KML document begun by CreateKMLHeader.</summary>
        public static StringBuilder CreateKMLEndTag()
        {
            return new StringBuilder("</Document>\n</kml>\n");
        }

        /// <summary>
        /// Writes the positions of a data logger file (Hashtables with "Latitude" and
        /// "Longitude" in degrees and "Altitude" in metres) as a KML track beside it. Returns how
        /// many records had no usable position.
        /// </summary>
        public static ushort ConvertListOfHashToKMLFile(ArrayList records, string fileName)
        {
            ushort errors = 0;
            StringBuilder coordinates = new StringBuilder();
            foreach (object item in records)
            {
                Hashtable record = item as Hashtable;
                double lat, lon, alt = 0;
                if (record == null || !tryGetDouble(record, "Latitude", out lat) || !tryGetDouble(record, "Longitude", out lon))
                {
                    errors++;
                    continue;
                }
                tryGetDouble(record, "Altitude", out alt);
                coordinates.AppendFormat(CultureInfo.InvariantCulture, "{0},{1},{2}\n", lon, lat, alt);
            }
            using (StreamWriter writer = new StreamWriter(Path.ChangeExtension(fileName, ".kml")))
            {
                writer.Write(CreateKMLHeader().ToString());
                writer.Write("<Placemark>\n<name>{0}</name>\n<styleUrl>#DataLineStyle</styleUrl>\n<LineString>\n<tessellate>1</tessellate>\n<coordinates>\n{1}</coordinates>\n</LineString>\n</Placemark>\n",
                    Path.GetFileName(fileName), coordinates);
                writer.Write(CreateKMLEndTag().ToString());
            }
            return errors;
        }

        private static bool tryGetDouble(Hashtable record, string key, out double value)
        {
            value = 0;
            object o = record[key];
            if (o == null)
                return false;
            return double.TryParse(Convert.ToString(o, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        #endregion

        #region Log and truth files

        /// <summary>
        /// Writes a .gps file beside a GP2 log: each frame line decoded to its fields (after the
        /// line's time stamp when includeTime is set), other lines copied; decoded results in
        /// angle brackets are left out.
        /// </summary>
        public static void ConvertGP2ToGPSFile(bool includeTime, string gp2File, MsgFactory protocols)
        {
            string gpsFile = Path.ChangeExtension(gp2File, ".gps");
            using (StreamReader reader = new StreamReader(gp2File))
            using (StreamWriter writer = new StreamWriter(gpsFile))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length == 0)
                        continue;
                    int index = line.IndexOf("A0 A2", StringComparison.Ordinal);
                    if (index < 0)
                        index = line.IndexOf("A0A2", StringComparison.Ordinal);
                    if (index < 0)
                    {
                        writer.WriteLine(line);
                        continue;
                    }
                    try
                    {
                        bool checksumOK = false;
                        string fields = protocols.ConvertRawToFields(HexToByte(line.Substring(index)), ref checksumOK, false);
                        if (fields.StartsWith("<") && fields.EndsWith(">"))
                            continue;
                        writer.WriteLine(includeTime ? line.Substring(0, index) + " " + fields : fields);
                    }
                    catch (Exception)
                    {
                        writer.WriteLine(line);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a truth data CSV ("TOW,latitude,longitude,altitude", degrees and metres) from
        /// line startAtLine (1 the first) into truthData, keyed by TOW. Lines that don't parse are
        /// skipped. Returns whether any position was read.
        /// </summary>
        public static bool ReadCSVTruthData(string filePath, int startAtLine, ref Hashtable truthData)
        {
            if (truthData == null)
                truthData = new Hashtable();
            if (!File.Exists(filePath))
                return false;
            bool found = false;
            int lineNumber = 0;
            foreach (string line in File.ReadLines(filePath))
            {
                lineNumber++;
                if (lineNumber < startAtLine)
                    continue;
                PositionInfo.PositionStruct position;
                if (tryParseTruthLine(line, out position))
                {
                    truthData[position.TOW] = position;
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// Reads the positions of an IMU truth file (same lines as ReadCSVTruthData, the first a
        /// header when hasHeader). latRange[0] and lonRange[0] get the span of the latitudes and
        /// longitudes read.
        /// </summary>
        public List<PositionInfo.PositionStruct> ReadIMUFile(string filePath, double[] latRange, double[] lonRange, bool hasHeader)
        {
            List<PositionInfo.PositionStruct> positions = new List<PositionInfo.PositionStruct>();
            bool first = true;
            foreach (string line in File.ReadLines(filePath))
            {
                if (first && hasHeader)
                {
                    first = false;
                    continue;
                }
                first = false;
                PositionInfo.PositionStruct position;
                if (tryParseTruthLine(line, out position))
                    positions.Add(position);
            }
            if (positions.Count > 0)
            {
                latRange[0] = positions.Max(p => p.Latitude) - positions.Min(p => p.Latitude);
                lonRange[0] = positions.Max(p => p.Longitude) - positions.Min(p => p.Longitude);
            }
            return positions;
        }

        private static bool tryParseTruthLine(string line, out PositionInfo.PositionStruct position)
        {
            position = new PositionInfo.PositionStruct();
            string[] fields = line.Split(',');
            if (fields.Length < 4)
                return false;
            double tow, lat, lon, alt;
            if (!double.TryParse(fields[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out tow)
                || !double.TryParse(fields[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
                || !double.TryParse(fields[2].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out lon)
                || !double.TryParse(fields[3].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out alt))
                return false;
            position.TOW = tow;
            position.Latitude = lat;
            position.Longitude = lon;
            position.Altitude = alt;
            return true;
        }

        #endregion
    }
}
