/*
 * Builds position fixes into one common record from several receiver message formats and from NMEA
 * fields: fix type and validity bits, time of week, UTC time and a display date string, position,
 * heading, HDOP, EHPE, speed and satellite count. Each factory starts from a record whose numbers
 * hold -9999 and fills in what its source provides. When the source marks the fix invalid, the
 * position is left unset. ReadUTCDateTime and the week converter set a shared static leap-second
 * flag, and the factories that use it clear it after rewriting the date string's seconds to 60. A
 * factory-reset message is also formatted here as comma-separated fields and converted to raw
 * form.
 */
using System;
using System.Collections;
using SolraRel.MessageHandling;
using SolraRel.General;

namespace SolraRel.Data
{
    // extracted from Fix Table
    public class FixData
    {
        // See Msg 41 - and also nav valid struct 
        #region Fields  (20)

        public double TOW = -9999;
        /// <summary>
        /// -9999 marks a value not filled in; GPSWeek is set only by the Message 67_1 and Message
        /// 41 factories.
        /// </summary>
        public Double GPSWeek = -9999;
        public String CalendarDate = "";
        public System.DateTime UTCTime = new DateTime(0);
        public PositionInLatLonAlt MeasPosition = PositionInLatLonAlt.GetInvalid();
        public double Heading = -9999;
        public double HDOP = -9999;
        public double EHPE = -9999;
        /// <summary>
        /// Static, so it is shared by every call on every thread. ReadUTCDateTime or
        /// ConvertRMCDateToWeekAndSeconds sets it, and the caller must clear it before the next
        /// conversion or the next date string would also be rewritten.
        /// </summary>
        public static bool isLeapSecond = false;
        public double MeasSOG = -9999;
        // bitmask: bits 0-2 fix type (0 - invalid, 1 - 2D SPS, etc. ref 2.2.7 Msg41), higher bits extended info
        public ushort SolutionInfo = 0;
        // bitmask: bit 0 set means invalid
        public ushort navValid = 0;
        public bool FromMsg41Fixed = false;
        public int NumSVsInFix = 0;

        /// <summary>
        /// The getter reads only the low three bits of SolutionInfo, but the setter ORs the whole
        /// value in. 6 gives fix type 6, while 134 (binary 10000110) gives fix type 6 and also sets
        /// bit 7 of SolutionInfo.
        /// </summary>
        public ushort NavigationFixType
        {
            get { return (ushort)(SolutionInfo & 7); }
            set { SolutionInfo = (ushort)((SolutionInfo & (~7)) | value); }
        }

        public bool IsValid
        {
            get
            {
                return (NavigationFixType > 0);
            }
        }
        /// <summary>
        /// True only when the fix type bits equal 4.
        /// </summary>
        public Boolean IsValidDR()
        {
            if (NavigationFixType == 4)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Bit 0 of navValid clear means valid, so the default 0 reads as valid.
        /// </summary>
        public bool IsNavValid
        {
            get { return (0 == ((byte)(navValid & 1))); }
        }
        #endregion Properties

        #region Methods  (5)


        /// <summary>
        /// Returns null when the fix type is 0, so callers must handle a missing result. Otherwise
        /// it computes the error in meters between the measured and the reference position.
        /// </summary>
        public SolraRel.Analysis.PositionErrorCalc CalculateError(PositionInLatLonAlt refPosition)
        {
            Analysis.PositionErrorCalc poserr = null;
            if (IsValid)
            {
                poserr = new Analysis.PositionErrorCalc();
                poserr.GetPositionErrorsInMeter(MeasPosition.latitude, MeasPosition.longitude, MeasPosition.altitude,
                                                refPosition.latitude,
                                                refPosition.longitude,
                                                refPosition.altitude);
            }
            return poserr;
        }

        /// <summary>
        /// Builds a DateTime from split UTC fields with fractional seconds; a zero year, month or
        /// day returns DateTime(0) instead of throwing. The seconds split into whole and
        /// milliseconds: 12.345 gives 12345 ms minus 12000, so isec is 12 and msec is 345. A second
        /// above 59 on 30 June or 31 December is taken as a leap second: 60.5 becomes 59 s 500 ms,
        /// and the static flag is set for the caller.
        /// </summary>
        private static DateTime ReadUTCDateTime(UInt16 iUTCYear, byte iUTCMonth, byte iUTCDay,
                                                            byte iUTCHour, byte iUTCMinute, Double UTCSecond)
        {
            if (iUTCYear == 0 || iUTCMonth == 0 || iUTCDay == 0)
            {
                return new System.DateTime(0);
            }
            int msec = (int)(UTCSecond * 1000);
            int isec = (int)UTCSecond;
            msec -= isec * 1000;
            //Check for leap second
            if ((iUTCMonth == 6 && iUTCDay == 30 && isec > 59) || (iUTCMonth == 12 && iUTCDay == 31 && isec > 59))
            {
                isec--;
                isLeapSecond = true;
            }
            return new System.DateTime(iUTCYear, iUTCMonth, iUTCDay,
                                                          iUTCHour, iUTCMinute, isec, msec);
        }

        /// <summary>
        /// Copies another fix's values into this record. CalendarDate is rebuilt from the copied
        /// UTCTime, so a leap-second date string is not carried over. GPSWeek, navValid and
        /// FromMsg41Fixed are left as they were, and position is copied field by field.
        /// </summary>
        public void UpdateFirstFixValues(FixData fixD)
        {
            TOW = fixD.TOW; SolutionInfo = fixD.SolutionInfo; Heading = fixD.Heading; HDOP = fixD.HDOP;
            EHPE = fixD.EHPE; UTCTime = fixD.UTCTime;
            CalendarDate = Convert.ToString(UTCTime);
            MeasPosition.latitude = fixD.MeasPosition.latitude;
            MeasPosition.longitude = fixD.MeasPosition.longitude;
            MeasPosition.altitude = fixD.MeasPosition.altitude;
            MeasSOG = fixD.MeasSOG;
            NumSVsInFix = fixD.NumSVsInFix;
        }

        /// <summary>
        /// Throws WrongMessageError for any other message type. When the fix type is 0, it returns
        /// with only the solution bits, validity, TOW, week, heading, HDOP and EHPE set, leaving
        /// time and position at their defaults.
        /// </summary>
        public static FixData CreateFromMessage67_1(Msg.BaseMessage msgBase)
        {
            Msg.Message_67_1 msg = msgBase as Msg.Message_67_1;
            if (msg == null)
            {
                throw new WrongMessageError("Wrong message: " + msgBase);
            }
            FixData fix = new FixData();
            fix.SolutionInfo = (ushort)msg.Data.solution_info;
            fix.navValid = (ushort)msg.Data.solution_validity;
            fix.TOW = msg.Data.tow;
            fix.GPSWeek = (ushort)msg.Data.gps_week;
            fix.Heading = msg.Data.cog;
            fix.HDOP = msg.Data.hdop;
            fix.EHPE = msg.Data.ehpe;
            if (!fix.IsValid)
            {
                return fix;
            }
            fix.UTCTime = ReadUTCDateTime((ushort)msg.Data.utc_year, (byte)msg.Data.utc_month, (byte)msg.Data.utc_day,
             (byte)msg.Data.utc_hour, (byte)msg.Data.utc_min, msg.Data.utc_sec);
            fix.CalendarDate = Convert.ToString(fix.UTCTime);
            // Rewrites the seconds of the culture-formatted date string: a string ending in
            // "11:59:59 PM" loses its last five characters "59 PM", which become "60 PM". This
            // expects the string to end in two-digit seconds plus a space and two-letter marker.
            if (isLeapSecond)
            {
                string stemp = fix.CalendarDate.Substring(0, (fix.CalendarDate.Length - 5));
                stemp += "60 PM";
                fix.CalendarDate = stemp;
                isLeapSecond = false;
            }

            fix.MeasPosition.latitude = msg.Data.lat;
            fix.MeasPosition.longitude = msg.Data.lon;
            fix.MeasPosition.altitude = msg.Data.alt_ellips;
            fix.NumSVsInFix = msg.Data.num_svs_in_sol;
            // A sog value that fails conversion sets speed to 0 instead of aborting the fix.
            try
            {
                fix.MeasSOG = (Convert.ToDouble(msg.Data.sog) / 100.0); // centimeters per second to meters per second
            }
            catch (Exception) { fix.MeasSOG = 0; }
            return fix;
        }

        public static FixData CreateFromMessage41(Hashtable msgH)
        {
            return CreateFromMessage41(InputDataMessage41.CreateFromHashtable(msgH));
        }

        /// <summary>
        /// Builds a fix from NMEA fields keyed by name, using the ddmmyy date already held in
        /// CurrentPositionNMEA. The fix type comes from the GGA quality indicator or, failing that,
        /// from the mode indicator; with neither, it stays 0 and the position is skipped. A single
        /// field that fails to parse is set to 0, and the satellite count is also written back into
        /// CurrentPositionNMEA.
        /// </summary>
        public static FixData CreateFromFixedMessage(Hashtable msgH, ref PositionInfo.PositionStruct CurrentPositionNMEA, bool IsSSIV)
        {
            byte hour = 0;
            byte minute = 0;
            double second = 0;

            FixData fix = new FixData();

            string tmpUTC = (string)msgH["UTC"];
            // Computes TOW from the hhmmss UTC string and the stored date. This sets and clears
            // the leap-second flag by itself, before ReadUTCDateTime below may set it again.
            ConvertRMCDateToWeekAndSeconds(tmpUTC, CurrentPositionNMEA.Date, ref fix.TOW);

            if (msgH.ContainsKey("HDOP"))
            {
                try
                {
                    fix.HDOP = Convert.ToDouble((string)msgH["HDOP"]);
                }
                catch (Exception) { fix.HDOP = 0; }
            }

            //GPS Quality Indicator | Mode Indicator
            byte iPosQuality = 0;
            string PosQuality = "";


            if (msgH.ContainsKey("GPS Quality Indicator"))   // GGA Message from NMEA Input.
            {
                iPosQuality = (byte)global::Common.Utils.ToDefaultUInt32((string)msgH["GPS Quality Indicator"], 0);

                fix.NavigationFixType = ConvertGGAPosFixIndiToSBmsg41NavType(iPosQuality);

            }
            else if (msgH.ContainsKey("Mode Indicator")) //Processing for NMEA input other than GGA 
            {
                // Letters are tested in this order, so the first match wins: "DA" contains A and
                // maps to 6, not 134. When no letter matches, the fix type is 0.
                PosQuality = (string)msgH["Mode Indicator"];
                if (PosQuality.Contains("A"))
                    fix.NavigationFixType = 6;
                else if (PosQuality.Contains("D"))
                    fix.NavigationFixType = 134;
                else if (PosQuality.Contains("P"))
                    fix.NavigationFixType = 6;
                else if (PosQuality.Contains("R"))
                    fix.NavigationFixType = 6;
                else if (PosQuality.Contains("F"))
                    fix.NavigationFixType = 6;
                else if (PosQuality.Contains("M"))
                    fix.NavigationFixType = 6;
                else if (PosQuality.Contains("S"))
                    fix.NavigationFixType = 6;
                else if (PosQuality.Contains("E"))
                    fix.NavigationFixType = 7;
                else
                    fix.NavigationFixType = 0;
            }

            // Characters 0-1 of the date are the day, 2-3 the month and 4-5 a two-digit year.
            string UTC_Data = CurrentPositionNMEA.Date.Substring(0, 2);
            string UTC_Month = CurrentPositionNMEA.Date.Substring(2, 2);
            string UTC_Year = CurrentPositionNMEA.Date.Substring(4, 2);

            //Read UTC time in DateTime fromat.
            getUTCTimeNMEA(msgH, out hour, out minute, out second, IsSSIV);
            // Year is the two digits from the date, offset by 2000 as in
            // ConvertRMCDateToWeekAndSeconds.
            fix.UTCTime = ReadUTCDateTime((UInt16)(2000 + UInt16.Parse(UTC_Year)), byte.Parse(UTC_Month), byte.Parse(UTC_Data),
                                                                                        hour, minute, IsSSIV ? second / 1000 : second);
            fix.CalendarDate = Convert.ToString(fix.UTCTime);

            if (isLeapSecond)
            {
                string stemp = fix.CalendarDate.Substring(0, (fix.CalendarDate.Length - 5));
                stemp += "60 PM";
                fix.CalendarDate = stemp;
                isLeapSecond = false;
            }

            //Load Postion , only if the type is valid
            if (fix.NavigationFixType == 0)
                return fix;

            // Reached only with a nonzero fix type; a missing coordinate key leaves that
            // coordinate at the invalid default.
            getLatLonNMEA(msgH, ref fix.MeasPosition.latitude, ref fix.MeasPosition.longitude);

            if (msgH.ContainsKey("Altitude mean sea level(geoid)"))
            {
                try
                {
                    fix.MeasPosition.altitude = Convert.ToDouble((string)msgH["Altitude mean sea level(geoid)"]);
                }
                catch (Exception) { fix.MeasPosition.altitude = 0; }
                // Adds the geoid separation to the mean-sea-level altitude to get height above the
                // ellipsoid. An empty separation leaves the altitude at MSL; one that does not
                // parse resets the altitude to 0.
                if (msgH.ContainsKey("Geoidal separation") && !string.IsNullOrEmpty((string)msgH["Geoidal separation"]))
                {
                    try
                    {
                        double GeoidalSeparation = Convert.ToDouble((string)msgH["Geoidal separation"]);
                        fix.MeasPosition.altitude += GeoidalSeparation;
                    }
                    catch (Exception) { fix.MeasPosition.altitude = 0; }
                }
            }

            // The count is stored in the caller's CurrentPositionNMEA as well as in the fix.
            if (msgH.ContainsKey("Num Svs in use"))
            {
                CurrentPositionNMEA.SatellitesUsedList = global::Common.Utils.ToDefaultUInt32((string)msgH["Num Svs in use"], 0);
                fix.NumSVsInFix = (ushort)CurrentPositionNMEA.SatellitesUsedList;
            }
            return fix;
        }

        /// <summary>
        /// Maps the GGA quality digit to a fix type. 0 and unlisted values give 0 (invalid), 2
        /// gives 134, 6 gives 7, and the other listed values give 6. Through the NavigationFixType
        /// setter, 134 means fix type 6 plus bit 7.
        /// </summary>
        private static ushort ConvertGGAPosFixIndiToSBmsg41NavType(int pos_Quality)
        {
            ushort fixType = 0;
            switch (pos_Quality)
            {
                case 0:
                    {
                        fixType = 0; // 0- invalid, 1 - 2D SPS, etc. ref 2.2.7 Msg41
                        break;
                    }
                case 1: //Single
                case 3: //PPS
                case 4: //RTK
                case 5: //Float RTK
                case 7:
                case 8: //Simulator
                    {
                        fixType = 6; //6-3D SPS 
                        break;
                    }
                case 2: //DGPS 
                    {
                        fixType = 134;
                        break;
                    }
                case 6: // DR
                    {
                        fixType = 7;
                        break;
                    }
                default:
                    break;
            }
            return fixType;
        }

        /// <summary>
        /// Parses hhmmss from the start of the UTC string. Hour, minute and second each fall back
        /// to 0 on their own if their two characters are missing or not numeric, so "1234" gives
        /// 12:34:00.
        /// </summary>
        private static void getUTCTimeNMEA(Hashtable msgH, out byte hour, out byte minute, out double second, bool IsSSIV)
        {
            hour = 0;
            minute = 0;
            second = 0;
            if (msgH.ContainsKey("UTC"))
            {
                string utcStr = (string)msgH["UTC"];
                try
                {
                    hour = Convert.ToByte(utcStr.Substring(0, 2));
                }
                catch (Exception) { hour = 0; }
                try
                {
                    minute = Convert.ToByte(utcStr.Substring(2, 2));
                }
                catch (Exception) { minute = 0; }
                try
                {
                    second = Convert.ToDouble(utcStr.Substring(4, 2));
                    // When IsSSIV is set, whole seconds are scaled to milliseconds; the caller
                    // scales them back for ReadUTCDateTime, which expects seconds. Only the
                    // integer part "ss" is read here; the fraction is dropped.
                    if (IsSSIV) // For SSIV convert to msec
                        second = second * 1000;
                }
                catch (Exception) { second = 0; }
            }
        }

        /// <summary>
        /// Converts an NMEA time hhmmss.sss and date ddmmyy into GPS time of week in seconds. Empty
        /// input or an all-zero date gives TOW 0. The week counts whole weeks since refTime; TOW is
        /// the seconds into that week plus the GPS-UTC offset, wrapped to one week.
        /// </summary>
        private static void ConvertRMCDateToWeekAndSeconds(string RMCStr_utcTime, string RMCStr_Date, ref double gpsTOW)
        {
            int gpsWeek;
            if (string.IsNullOrEmpty(RMCStr_utcTime) || string.IsNullOrEmpty(RMCStr_Date))
            {
                gpsWeek = 0;
                gpsTOW = 0;
                return;
            }

            // Removing every '0' leaves an empty string only for an all-zero date such as
            // "000000", which is treated as no date.
            string strFilter = RMCStr_Date.Replace("0", "");
            if (strFilter == string.Empty)
            {
                gpsWeek = 0;
                gpsTOW = 0;
                return;
            }

            int utcOffset = clsGlobal.UTCOffset;
            int uYear = 0;
            int uMonth = 0;
            int uDay = 0;
            int uHour = 0;
            int uMin = 0;
            int sec = 0;
            int msec = 0;
            try
            {
                uHour = Convert.ToInt32(RMCStr_utcTime.Substring(0, 2));
                uMin = Convert.ToInt32(RMCStr_utcTime.Substring(2, 2));
                sec = Convert.ToInt32(RMCStr_utcTime.Substring(4, 2));
                try
                {
                    // With no dot, _timeSplit[1] throws and is caught, so msec stays 0.
                    string[] _timeSplit = RMCStr_utcTime.Split('.');
                    // The digits after the dot are taken as a fraction of a second and scaled to
                    // milliseconds: ".5" gives 500 ms.
                    msec = Convert.ToInt32(_timeSplit[1].PadRight(3, '0').Substring(0, 3));
                }
                catch(Exception) {}

                uDay = Convert.ToInt32(RMCStr_Date.Substring(0, 2));
                uMonth = Convert.ToInt32(RMCStr_Date.Substring(2, 2));
                uYear = (2000 + Convert.ToInt32(RMCStr_Date.Substring(4, 2)));

                //Check for leap second
                if ((uMonth == 6 && uDay == 30 && sec > 59) || (uMonth == 12 && uDay == 31 && sec > 59))
                {
                    sec--;
                    isLeapSecond = true;
                }

                DateTime inputTime = new DateTime(uYear, uMonth, uDay, uHour, uMin, sec, msec);
                DateTime refTime = new DateTime(1980, 1, 6);
                TimeSpan diff = inputTime - refTime;
                // Integer division: 10 days after refTime gives week 1.
                gpsWeek = diff.Days / 7;

                // Chooses the GPS-UTC offset in seconds from the week number. Inside week 1512 it
                // also depends on the year, and inside week 1851 on the month. This overrides
                // clsGlobal.UTCOffset.
                if (gpsWeek <= 1355) utcOffset = 13;
                else if (gpsWeek < 1512 || (gpsWeek == 1512 && uYear == 2008)) utcOffset = 14;
                else if (gpsWeek <= 1694) utcOffset = 15;
                else if (gpsWeek < 1851) utcOffset = 16;
                else if (gpsWeek == 1851)
                {
                    if (uMonth == 6) utcOffset = 16;
                    else utcOffset = 17;
                }
                else if (gpsWeek < 1930) utcOffset = 17;
                else utcOffset = 18;

                // Example: 3 days and 10 s into week 1900 is 259210 s, and the offset 17 gives
                // 259227. A time 5 s before a week ends in a week past 1930 gives 604795 + 18 =
                // 604813, which the modulo below wraps to 13.
                gpsTOW = diff.TotalSeconds - (gpsWeek * 7 * 24 * 60 * 60) + utcOffset;

                //Handling for boundary cases E.g 421800>x>422400(604800 s/week)
                gpsTOW = gpsTOW % (7 * 24 * 60 * 60);

                //Add one second to compensate for second missing - during leap second
                if (isLeapSecond)
                {
                    gpsTOW = gpsTOW + 1;
                    isLeapSecond = false;
                }
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        /// <summary>
        /// The hemisphere is applied after parsing, with "S" or "W" negating the value. A
        /// coordinate that fails to parse becomes 0. A missing coordinate key leaves the caller's
        /// value unchanged, which the hemisphere letter may still negate.
        /// </summary>
        private static void getLatLonNMEA(Hashtable msgH, ref double lat, ref double lon)
        {
            if (msgH.ContainsKey("Latitude"))
            {
                try
                {
                    lat = convertdegPmmssToDeg(Convert.ToDouble((string)msgH["Latitude"]));
                }
                catch (Exception) { lat = 0; }
            }
            if (msgH.ContainsKey("Latitude N/S"))
            {
                if ((string)msgH["Latitude N/S"] == "S") lat = -lat;
            }
            if (msgH.ContainsKey("Longitude"))
            {
                try
                {
                    lon = convertdegPmmssToDeg(Convert.ToDouble((string)msgH["Longitude"]));
                }
                catch (Exception) { lon = 0; }
            }
            if (msgH.ContainsKey("Longitude E/W"))
            {
                if ((string)msgH["Longitude E/W"] == "W") lon = -lon;
            }
        }

        /// <summary>
        /// Converts ddmm.mmmm to decimal degrees. 4807.038 times 10000 is 48070380, which DivRem by
        /// 1000000 splits into 48 degrees and 70380 (7.038 minutes times 10000), and 70380 / 600000
        /// = 0.1173 gives 48.1173. Digits beyond four decimal places of minutes are truncated.
        /// </summary>
        private static double convertdegPmmssToDeg(double input)
        {
            double deg = 0;
            long fracmin = 0;
            long intDegMin = Math.DivRem((long)(input * 10000), (long)1000000, out fracmin);
            double frac = (double)fracmin / 600000;
            deg = intDegMin + frac;
            return deg;
        }

        public static FixData CreateFromGPSLine41(string msg41_gpsLine)
        {
            return CreateFromMessage41(InputDataMessage41.CreateFromGPSLine(msg41_gpsLine));
        }

        /// <summary>
        /// Fields left null in the message keep their defaults, while the UTC fields are parsed
        /// with no null check. Scaling: TOW and UTCSecond are divided by 1000 (12345 gives 12.345
        /// s), heading and EHPE by 100, HDOP by 5, latitude and longitude by 1e7 (473000000 gives
        /// 47.3), and altitude by 100.
        /// </summary>
        public static FixData CreateFromMessage41(InputDataMessage41 message)
        {
            FixData fix = new FixData();
            if (message.NavType != null)
            {
                fix.SolutionInfo = Convert.ToUInt16(message.NavType);
            }
            if (message.TOW != null)
            {
                fix.TOW = Convert.ToDouble(message.TOW) / 1000;
            }
            if(message.NavValid != null)
            {
                fix.navValid = Convert.ToUInt16(message.NavValid);
            }
            fix.GPSWeek = Convert.ToDouble(message.GPSWeek);
            fix.UTCTime = ReadUTCDateTime(UInt16.Parse(message.UTCYear), byte.Parse(message.UTCMonth), byte.Parse(message.UTCDay),
                                                                                        byte.Parse(message.UTCHour), byte.Parse(message.UTCMinute),
                                                                                        double.Parse(message.UTCSecond) / 1000);
            fix.CalendarDate = Convert.ToString(fix.UTCTime);

            if (isLeapSecond)
            {
                string stemp = fix.CalendarDate.Substring(0, (fix.CalendarDate.Length - 5));
                stemp += "60 PM";
                fix.CalendarDate = stemp;
                isLeapSecond = false;
            }

            if (message.Heading != null)
            {
                fix.Heading = Convert.ToDouble(message.Heading) / 100;  // centidegs to degs
            }
            if (message.HDOP != null) 
            {
                fix.HDOP = Convert.ToDouble(message.HDOP) / 5;
            }
            if (message.EHPE != null)
            {
                fix.EHPE = Convert.ToDouble(message.EHPE) / 100; // centimeters to meters
            }
            if (message.SOG != null)
            {
                fix.MeasSOG = (Convert.ToDouble(message.SOG) / 100.0); // centimeters per second to meters per second
            }
            // Position and satellite count are filled only for a nonzero fix type, while heading,
            // HDOP, EHPE and speed are set either way.
            if (!fix.IsValid)
            {
                return fix;
            }
            if (message.Latitude != null)
            {
                fix.MeasPosition.latitude = Convert.ToDouble(message.Latitude) / 1e7;
            }
            if (message.Longitude != null)
            {
                fix.MeasPosition.longitude = Convert.ToDouble(message.Longitude) / 1e7;
            }
            if (message.Altitude != null)
            {
                fix.MeasPosition.altitude = Convert.ToDouble(message.Altitude) / 100;
            }
            if (message.NumSVsInFix != null)
            {
                fix.NumSVsInFix = Convert.ToInt32(message.NumSVsInFix);
            }
            return fix;
        }
        /// <summary>
        /// This function returns the FixData created from Message 69_1
        /// </summary>
        /// <returns></returns>
        public static FixData CreateFromMessage69_1(InputDataMessage69_1 msg)
        {
            FixData fix = new FixData();
            fix.TOW = msg.meas_gps_seconds;

            // Calculate UTC time, applying leap second offset
            int gpsweek = msg.meas_gps_week;
            int utc_offset = clsGlobal.UTCOffset;
            // -9999 in the message means no offset was given, so the global offset is used.
            if (msg.utc_off != -9999)
                utc_offset = msg.utc_off;
                
            fix.UTCTime = Common.getUTCFromGPSTime(gpsweek, fix.TOW, utc_offset);
            fix.CalendarDate = Convert.ToString(fix.UTCTime);

            // A zero result flag or any nonzero error status returns with time only and fix type
            // 0, so IsValid is false.
            if (msg.pos_result_flag == 0 || msg.pos_error_status != 0)
                return fix;

            // Bit 0 of pos_type chooses fix type 6 or 5; both are nonzero, so any fix reaching
            // here is valid.
            if ((msg.pos_type & 0x01) != 0)
                fix.NavigationFixType = 6;
            else
                fix.NavigationFixType = 5;

            fix.MeasPosition.latitude = msg.meas_lat;
            fix.MeasPosition.longitude = msg.meas_lon;
            fix.MeasPosition.altitude = msg.height;

            fix.Heading = msg.heading;

            if (msg.Satellites != null)
            {
                // Counting starts from the default 0, and only satellites with nonzero inv_weights
                // are counted.
                foreach (InputDataMessage69_1.SateliteData item in msg.Satellites)
                {
                    if (item.inv_weights != 0)
                    {
                        fix.NumSVsInFix += 1;
                    }
                }
            }


            return fix;
        }
        #endregion Methods

    }

    #region Generic Messages
    /// <summary>
    /// Builds the OSP factory-reset message with ID 236 and sub-ID 1.
    /// </summary>
    public class FactoryResetMessage236_1
    {
        #region Fields (5) 

        public readonly byte Mid = 236;
        public readonly byte Sid = 1;
        public byte Options = 0;
        public UInt16 EraseDataType = 0;
        private UInt32 Reserved = 0;
        #endregion Fields 

        #region Methods (2) 

        /// <summary>
        /// Writes the five fields in order as comma-separated text; with default fields this is
        /// "236,1,0,0,0".
        /// </summary>
        public string ToGPS()
        {
            string strMsg;
            strMsg = string.Format("{0},{1},{2},{3},{4}",
                                    Mid, Sid, Options, EraseDataType, Reserved);
            return strMsg;
        }
        /// <summary>
        /// Converts the comma-separated fields to raw form through the global protocol definitions,
        /// looked up by the message name "Factory Reset" and the protocol "OSP".
        /// </summary>
        public String ToRawString(SolraRel.Communication.CommunicationManager comm)
        {
            string RawMsg = General.clsGlobal.g_Protocols.ConvertFieldsToRaw(ToGPS(), "Factory Reset", "OSP");
            return RawMsg;
        }
        #endregion Methods 
    }
    #endregion
}
