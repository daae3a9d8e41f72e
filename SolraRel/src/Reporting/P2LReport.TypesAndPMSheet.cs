/*
 * Defines the row type and lookup keys for P2L position reports, and builds a table of context
 * statistics from log lines. FillFCtxt parses one "HM:Stats:" line into a msgFCtxt entry keyed by
 * its time value. It merges fCtxt and iCtxt lines that share a time and computes every delta
 * against the entry before it. AddToMatrix lays those entries out in an object array, with the
 * first index per statistic and the second per time. CreateChart plots chosen rows of a worksheet
 * as a stacked area chart on a new sheet. The msgFCtxt dictionary is the state these steps share,
 * and AddToMatrix copies only the entries that exist when it is called, so all lines should be
 * parsed first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace SolraRel.Reporting
{
    public partial class P2LReport : Report
    {
        /// <summary>
        /// Result keys for the Android position lists; they follow the "Msg ... Pos List" pattern
        /// of Keys.Msg69Sid133_Pos_List and reuse the NwPdrAndroid and ExtGNSSAndroid tag texts of
        /// DataSourceTag.
        /// </summary>
        public static readonly string cstrKEYNWPDRANDROID = "Msg NwPdrAndroid Pos List";
        public static readonly string cstrKEYEXTGNSSANDROID = "Msg ExtGNSSAndroid Pos List";

        /// <summary>
        /// String keys under which the Msg 69sid133 results and the P2L data are filed;
        /// Msg69Sid133_Key has the same text as DataSourceTag.Msg69Sid133, while the two error keys
        /// at the end use a different, space-free form.
        /// </summary>
        public class Keys
        {
            public const string Msg69Sid133_Key = "Msg 69sid133";
            public const string Msg69Sid133_Stats_xTrack = "Msg 69sid133 Stats xTrack";
            public const string Msg69Sid133_Stats_TruVel = "Msg 69sid133 Stats truVel";
            public const string Msg69Sid133_Stats_AltitudeError = "Msg 69sid133 Altitude Error";
            public const string Msg69Sid133_Pos_List = "Msg 69sid133 Pos List";
            public const string Msg69Sid133_ReportStrings = "Msg 69sid133 Report Strings";
            public const string Msg69Sid133_xTrackError = "XTrackErrorMsg69Sid133";
            public const string Msg69Sid133_truVelError = "truVelErrorMsg69Sid133";

            public const string P2LData = "P2L data";
        }

        /// <summary>
        /// Holds the rows of two message sources side by side; neither list is created here, so
        /// both are null until a caller assigns them.
        /// </summary>
        public class P2LData
        {
            public List<P2LFields> DataMsg69Sid133;
            public List<P2LFields> DataMsg222Sid128;
        }

        public class P2LContext
        {
            public string SwVersion;
            public List<P2LFields> Data;
            /// <summary>
            /// Starts with a placeholder version text and an empty row list, so callers can append
            /// rows and print the version before a real one is found.
            /// </summary>
            public P2LContext()
            {
                SwVersion = "Not detected";
                Data = new List<P2LFields>();
            }
        }

        /// <summary>
        /// One report row; each field is built with its column title and, for doubles, a second
        /// argument that is "F6" for coordinates and altitudes, "F2" for errors, speeds and
        /// lengths, and empty for some counts and times.
        /// </summary>
        public class P2LFields : ReportFields
        {
#pragma warning disable 169

            public TOWReportField TOW = new TOWReportField();
            public DoubleReportField RefTOW = new DoubleReportField("RefTow", "");
            public DoubleReportField Latitude = new DoubleReportField("Latitude", "F6");
            public DoubleReportField Longitude = new DoubleReportField("Longitude", "F6");
            public DoubleReportField Altitude = new DoubleReportField("Altitude", "F6");
            public DoubleReportField AltError = new DoubleReportField("AltError", "F2");
            public DoubleReportField xTrackError = new DoubleReportField("xTrackError", "F2");
            public IntReportField NavType = new IntReportField("NavType");
            public DoubleReportField Speed = new DoubleReportField("Speed", "F2");
            public IntReportField NumSVInFix = new IntReportField("NumSVInFix");
            public DoubleReportField MaxCNo = new DoubleReportField("MaxCNo", "");
            public IntReportField NumSVInFix_GPS = new IntReportField("NumSVInFix_GPS");
            public DoubleReportField MaxCNo_GPS = new DoubleReportField("MaxCNo_GPS", "");
            public IntReportField NumSVInFix_GLO = new IntReportField("NumSVInFix_GLO");
            public DoubleReportField MaxCNo_GLO = new DoubleReportField("MaxCNo_GLO", "");

            /// <summary>
            /// Grouped by the 50, 25 and 10 thresholds in their titles: each threshold has a plain
            /// count, a "3sNotPullIn" count and a PullInTime field.
            /// </summary>
            public IntReportField Exceed50mCount = new IntReportField("Exceed50mCount");
            public IntReportField Exceed50m3sNotPullInCount = new IntReportField("Exceed50m3sNotPullInCount");
            public IntReportField Exceed25mCount = new IntReportField("Exceed25mCount");
            public IntReportField Exceed25m3sNotPullInCount = new IntReportField("Exceed25m3sNotPullInCount");
            public IntReportField Exceed10mCount = new IntReportField("Exceed10mCount");
            public IntReportField Exceed10m3sNotPullInCount = new IntReportField("Exceed10m3sNotPullInCount");
            public IntReportField PullInTime50m = new IntReportField("PullInTime50m");
            public IntReportField PullInTime25m = new IntReportField("PullInTime25m");
            public IntReportField PullInTime10m = new IntReportField("PullInTime10m");

            /// <summary>
            /// Line-section geometry: a section number, two endpoints with latitude, longitude and
            /// altitude, and a trajectory point; several titles here contain spaces, unlike the
            /// member names.
            /// </summary>
            public IntReportField LineSectionNumber = new IntReportField("Line Section Number");
            public DoubleReportField LineP1Lat = new DoubleReportField("Line P1 Lat", "F6");
            public DoubleReportField LineP1Lon = new DoubleReportField("Line P1 Lon", "F6");
            public DoubleReportField LineP1Alt = new DoubleReportField("Line P1 Alt", "F6");
            public DoubleReportField LineP2Lat = new DoubleReportField("Line P2 Lat", "F6");
            public DoubleReportField LineP2Lon = new DoubleReportField("Line P2 Lon", "F6");
            public DoubleReportField LineP2Alt = new DoubleReportField("Line P2 Alt", "F6");
            public DoubleReportField TrajLat = new DoubleReportField("Traj Lat", "F6");
            public DoubleReportField TrajLon = new DoubleReportField("Traj Lon", "F6");

            public StringReportField Message = new StringReportField("Message");

            public IntReportField CompassCalVal = new IntReportField("CompassCalVal");
            public IntReportField AccelCalVal = new IntReportField("AccelCalVal");
            public IntReportField GyroCalVal = new IntReportField("GyroCalVal");

            public IntReportField SensorsCalStatus = new IntReportField("Sensors Cal Status");

            public DoubleReportField StepCount = new DoubleReportField("Step Count", "");
            public DoubleReportField TotalDistance = new DoubleReportField("Total Distance", "F2");
            public DoubleReportField EHrzPErr = new DoubleReportField("EHrzPErr", "");
            public IntReportField FloorNum = new IntReportField("FloorNum");

            public IntReportField Context = new IntReportField("Context");

            public DoubleReportField AvgCnoTrkdSvs = new DoubleReportField("AvgCnoTrkdSvs", "F2");
            public DoubleReportField AvgCnoTrkdSvsGPS = new DoubleReportField("AvgCnoTrkdSvsGPS", "F2");
            public DoubleReportField AvgCnoTrkdSvsGLO = new DoubleReportField("AvgCnoTrkdSvsGLO", "F2");

            public IntReportField BodyPos = new IntReportField("BodyPos");

            public DoubleReportField HzErrAlongLine = new DoubleReportField("HzErrAlongLine", "");

            public DoubleReportField MajorLength = new DoubleReportField("MajorLength", "F2");
            public DoubleReportField MinorLength = new DoubleReportField("MinorLength", "F2");
            public DoubleReportField Theta = new DoubleReportField("Theta", "F2");
            /// <summary>
            /// IsWiFiSolutionValid is titled "Is WiFi Valid", so a search by column title will not
            /// find the member name.
            /// </summary>
            public DoubleReportField TTFFWiFi = new DoubleReportField("TTFFWiFi", "");
            public IntReportField IsWiFiSolutionValid = new IntReportField("Is WiFi Valid");
            public DoubleReportField Altitude_M = new DoubleReportField("Altitude_M", "F6");
            public DoubleReportField NSigmasErrorElipse = new DoubleReportField("NSigmasErrorElipse", "F6");

            /// <summary>
            /// This function must be modified when introducing or removing any new fields from this class. The function
            /// is of course also necessary since base class is not able to determine what members are defined in 
            /// this class and what for order reports should be.
            /// </summary>
            protected override ReportField[] GetFields()
            {
                return new ReportField[]{ TOW, RefTOW, Latitude, Longitude, Altitude, AltError, xTrackError, NavType, Speed, 
                    NumSVInFix, MaxCNo, NumSVInFix_GPS, MaxCNo_GPS, NumSVInFix_GLO, MaxCNo_GLO, 
                    Exceed50mCount, Exceed50m3sNotPullInCount, Exceed25mCount, Exceed25m3sNotPullInCount, Exceed10mCount, Exceed10m3sNotPullInCount,
                    PullInTime50m, PullInTime25m, PullInTime10m, LineSectionNumber, LineP1Lat, LineP1Lon, LineP1Alt, LineP2Lat, LineP2Lon, LineP2Alt, TrajLat, TrajLon, Message,
                    CompassCalVal, AccelCalVal, GyroCalVal, SensorsCalStatus,
                    StepCount, TotalDistance, EHrzPErr, FloorNum, Context, AvgCnoTrkdSvs, AvgCnoTrkdSvsGPS, AvgCnoTrkdSvsGLO, BodyPos, HzErrAlongLine,
                    MajorLength, MinorLength, Theta, TTFFWiFi, IsWiFiSolutionValid, Altitude_M, NSigmasErrorElipse
                    };
            }

            /// <summary>
            /// Labels naming the message a row came from; the Msg69Sid133 and Msg222Sid128 texts
            /// match the Keys prefix and the two P2LData lists.
            /// </summary>
            public static class DataSourceTag
            {
                public static string Msg41 = "Msg 41";
                public static string Msg72sid7 = "Msg 72sid7";
                public static string Msg69Sid133 = "Msg 69sid133";
                public static string Msg222Sid128 = "Msg 222sid128";
                public static string Msg230sid1 = "Msg 230sid1";
                public static string Msg231sid1 = "Msg 231sid1";
                public static string NwPdrAndroid = "NwPdrAndroid";
                public static string ExtGNSSAndroid = "ExtGNSSAndroid";
                public static string SSF_EGNSS = "SSF_EGNSS";
            }
        };

        /// <summary>
        /// Registers one step more than asked with the progress notifier, e.g. a count of 5
        /// requests 6; does nothing when no notifier is set.
        /// </summary>
        public void AddProgressSteps(int CountOfSteps)
        {
            if (m_progressNotifier != null)
                m_progressNotifier.AddNewCountOfSteps(CountOfSteps + 1);
        }

        /// <summary>
        /// Copies every msgFCtxt entry into arr: index 0 and 1 of the first dimension hold the
        /// time, 2 to 53 a value and its delta for each statistic, and the second dimension is the
        /// column. Column 0 always gets the labels; entries go to columns r, r+1 and onward, and r
        /// ends one past the last column written so the caller can continue. arr needs at least 54
        /// slots in its first dimension and room for r plus the entry count in its second; r must
        /// start above 0, or the first entry overwrites the labels.
        /// </summary>
        void AddToMatrix(SortedDictionary<double, msgFCtxt> msgFCtxtDict, ref object[,] arr, ref int r)
        {
            // Headers.
            arr[0, 0] = "Time(sec)"; // fwk tow
            arr[1, 0] = "Time(msec)"; // fwk tow
            arr[2, 0] = "Technology(GNSS)";
            arr[3, 0] = "Technology(GNSS delta)";
            arr[4, 0] = "Technology(Sniffer)";
            arr[5, 0] = "Technology(Sniffer delta)";
            arr[6, 0] = "Technology(Mems)";
            arr[7, 0] = "Technology(Mems delta)";

            // Slots 8 to 17 and 34 to 43 use the same five dynamics labels, the second set marked
            // "from iCtxt"; each value slot is followed by its delta slot.
            arr[8, 0] = "Dynamics(Unknown)";
            arr[9, 0] = "Dynamics(Unknown delta)";
            arr[10, 0] = "Dynamics(Inert)";
            arr[11, 0] = "Dynamics(Inert delta)";
            arr[12, 0] = "Dynamics(Stationary)";
            arr[13, 0] = "Dynamics(Stationary delta)";
            arr[14, 0] = "Dynamics(Medium)";
            arr[15, 0] = "Dynamics(Medium delta)";
            arr[16, 0] = "Dynamics(Fast)";
            arr[17, 0] = "Dynamics(Fast delta)";

            arr[18, 0] = "Motion(Stationary)";
            arr[19, 0] = "Motion(Stationary delta)";
            arr[20, 0] = "Motion(Pedestrian)";
            arr[21, 0] = "Motion(Pedestrian delta)";
            arr[22, 0] = "Motion(Vehicle)";
            arr[23, 0] = "Motion(Vehicle delta)";
            arr[24, 0] = "Indoor";
            arr[25, 0] = "Indoor delta";
            arr[26, 0] = "Outdoor";
            arr[27, 0] = "Outdoor delta";
            arr[28, 0] = "Velocity";
            arr[29, 0] = "Velocity delta";

            // Step counts are filled only from iCtxt lines, yet their labels carry no iCtxt
            // suffix.
            arr[30, 0] = "Step D counts";
            arr[31, 0] = "Delta step D count";
            arr[32, 0] = "Step C counts";
            arr[33, 0] = "Delta step C count";

            arr[34, 0] = "Dynamics(Unknown) from iCtxt";
            arr[35, 0] = "Dynamics(Unknown delta) from iCtxt";
            arr[36, 0] = "Dynamics(Inert) from iCtxt";
            arr[37, 0] = "Dynamics(Inert delta) from iCtxt";
            arr[38, 0] = "Dynamics(Stationary) from iCtxt";
            arr[39, 0] = "Dynamics(Stationary delta) from iCtxt";
            arr[40, 0] = "Dynamics(Medium) from iCtxt";
            arr[41, 0] = "Dynamics(Medium delta) from iCtxt";
            arr[42, 0] = "Dynamics(Fast) from iCtxt";
            arr[43, 0] = "Dynamics(Fast delta) from iCtxt";

            arr[44, 0] = "Motion(Stationary) from iCtxt";
            arr[45, 0] = "Motion(Stationary delta) from iCtxt";
            arr[46, 0] = "Motion(Pedestrian) from iCtxt";
            arr[47, 0] = "Motion(Pedestrian delta) from iCtxt";
            arr[48, 0] = "Motion(Vehicle) from iCtxt";
            arr[49, 0] = "Motion(Vehicle delta) from iCtxt";
            arr[50, 0] = "Indoor from iCtxt";
            arr[51, 0] = "Indoor delta from iCtxt";
            arr[52, 0] = "Outdoor from iCtxt";
            arr[53, 0] = "Outdoor delta from iCtxt";

            // SortedDictionary enumerates in ascending key order, so columns run forward in time.
            foreach (KeyValuePair<double, msgFCtxt> results in msgFCtxtDict)
            {
                msgFCtxt message;
                double tow_msec;
                int tow_sec;

                message = results.Value;
                tow_msec = results.Key;
                // Convert.ToInt32 rounds to the nearest integer instead of truncating, and halves
                // go to the even value: 12345 ms gives 12, 1600 ms gives 2, 12500 ms gives 12 and
                // 13500 ms gives 14.
                tow_sec = (Convert.ToInt32(tow_msec / 1000));

                arr[0, r] = tow_sec; // fwk tow
                arr[1, r] = tow_msec; // fwk tow

                #region fCtxt
                // Technology values are set only by fCtxt lines, so a time that had only an iCtxt
                // line shows whatever its record held before.
                arr[2, r] = message.tech_g;
                arr[3, r] = message.tech_g_delta;
                arr[4, r] = message.tech_s;
                arr[5, r] = message.tech_s_delta;
                arr[6, r] = message.tech_m;
                arr[7, r] = message.tech_m_delta;

                arr[8, r] = message.dyn_u_fCtxt;
                arr[9, r] = message.dyn_u_fCtxt_delta;
                arr[10, r] = message.dyn_i_fCtxt;
                arr[11, r] = message.dyn_i_fCtxt_delta;
                arr[12, r] = message.dyn_s_fCtxt;
                arr[13, r] = message.dyn_s_fCtxt_delta;
                arr[14, r] = message.dyn_m_fCtxt;
                arr[15, r] = message.dyn_m_fCtxt_delta;
                arr[16, r] = message.dyn_f_fCtxt;
                arr[17, r] = message.dyn_f_fCtxt_delta;

                arr[18, r] = message.mot_s_fCtxt;
                arr[19, r] = message.mot_s_fCtxt_delta;
                arr[20, r] = message.mot_p_fCtxt;
                arr[21, r] = message.mot_p_fCtxt_delta;
                arr[22, r] = message.mot_v_fCtxt;
                arr[23, r] = message.mot_v_fCtxt_delta;
                arr[24, r] = message.In_fCtxt;
                arr[25, r] = message.In_fCtxt_delta;
                arr[26, r] = message.Out_fCtxt;
                arr[27, r] = message.Out_fCtxt_delta;
                // vel and the step counts come only from iCtxt lines, although they sit between
                // the fCtxt and iCtxt blocks.
                arr[28, r] = message.vel;
                arr[29, r] = message.vel_delta;

                arr[30, r] = message.stepD;
                arr[31, r] = message.stepD_delta;
                arr[32, r] = message.stepC;
                arr[33, r] = message.stepC_delta;

                arr[34, r] = message.dyn_u_iCtxt;
                arr[35, r] = message.dyn_u_iCtxt_delta;
                arr[36, r] = message.dyn_i_iCtxt;
                arr[37, r] = message.dyn_i_iCtxt_delta;
                arr[38, r] = message.dyn_s_iCtxt;
                arr[39, r] = message.dyn_s_iCtxt_delta;
                arr[40, r] = message.dyn_m_iCtxt;
                arr[41, r] = message.dyn_m_iCtxt_delta;
                arr[42, r] = message.dyn_f_iCtxt;
                arr[43, r] = message.dyn_f_iCtxt_delta;

                arr[44, r] = message.mot_s_iCtxt;
                arr[45, r] = message.mot_s_iCtxt_delta;
                arr[46, r] = message.mot_p_iCtxt;
                arr[47, r] = message.mot_p_iCtxt_delta;
                arr[48, r] = message.mot_v_iCtxt;
                arr[49, r] = message.mot_v_iCtxt_delta;
                arr[50, r] = message.In_iCtxt;
                arr[51, r] = message.In_iCtxt_delta;
                arr[52, r] = message.Out_iCtxt;
                arr[53, r] = message.Out_iCtxt_delta;

                #endregion

                // Advances the shared column index once per entry; because r is passed by ref, the
                // caller sees the final value.
                r = r + 1;
                
            }
        }

        /// <summary>
        /// Adds a sheet named WorksheetName after the last sheet of wb and places a stacked area
        /// chart on it, reading its data from ws, not from the new sheet. Each inner list gives a
        /// series name at index 0 and a row number as text at index 1, so it needs at least two
        /// items. The series covers that row from column A to columnName, with row 1 over the same
        /// columns as its x values. For example, columnName "F" with {"Indoor", "25"} plots A25:F25
        /// against A1:F1.
        /// </summary>
        void CreateChart(Microsoft.Office.Interop.Excel.Workbook wb, Microsoft.Office.Interop.Excel.Worksheet ws, string WorksheetName, string columnName, List<List<string>> Serieslist)
        {
            // 10. Add new worksheet to display Chart.
            Microsoft.Office.Interop.Excel.Worksheet chartsheet = (Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets.Add(After: wb.Sheets[wb.Sheets.Count]);
            chartsheet.Name = WorksheetName;
            // Use ChartObjects to create Chart Object on the spreadsheet.
            Microsoft.Office.Interop.Excel.ChartObjects chartObjs = chartsheet.ChartObjects(Type.Missing) as Microsoft.Office.Interop.Excel.ChartObjects;
            // Position and size in points: 10 from the left, 80 from the top, 500 wide and 500
            // high.
            Microsoft.Office.Interop.Excel.ChartObject chartObj = chartObjs.Add(10, 80, 500, 500) as Microsoft.Office.Interop.Excel.ChartObject;
            // Set ChartObj to a Chart Object
            Microsoft.Office.Interop.Excel.Chart xlChart = chartObj.Chart;
            chartObj.Select(System.Reflection.Missing.Value); 
            // 11. Define chart type for xlChart as Area.
            xlChart.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlAreaStacked;
            //12. Now create SeriesCollection which will have series added to be plotted in chart.
            Microsoft.Office.Interop.Excel.SeriesCollection seriesCollection = xlChart.SeriesCollection(System.Reflection.Missing.Value) as Microsoft.Office.Interop.Excel.SeriesCollection;

            // One series per inner list, added in list order, which is also the order in which the
            // areas stack.
            foreach(List<string> list in Serieslist)
            {
                Microsoft.Office.Interop.Excel.Series series = seriesCollection.NewSeries();
                // columnName + 1 is string concatenation, so "F" yields the address "F1".
                series.XValues = ws.get_Range("A1", columnName + 1);
                series.Values = ws.get_Range("A" + list[1], columnName + list[1]);
                series.Name = list[0];
            }
        }


        /// <summary>
        /// Parses one log line containing "HM:Stats:" and merges it into msgFCtxtDict under the
        /// time written before that marker. An fCtxt line sets the technology, fCtxt dynamics,
        /// motion and in/out values; an iCtxt line sets the iCtxt ones plus vel and step counts;
        /// any other such line only stores the record for its time. Each value gets a delta against
        /// the preceding record, so lines must arrive in ascending time order for deltas to follow
        /// time. The method never returns false; malformed lines can throw from Substring or
        /// Convert instead.
        /// </summary>
        bool FillFCtxt(string GPSmessageLine, ref SortedDictionary<double, msgFCtxt> msgFCtxtDict)
        {
            double tow;
            tow = Convert.ToDouble(GPSmessageLine.Substring(0, GPSmessageLine.IndexOf("HM:Stats:")).Trim()); // tow

            msgFCtxt currInfo = new msgFCtxt(); // one line of information that's accumulated, and appended if necessary
            msgFCtxt prevInfo = new msgFCtxt();

            string strSub = string.Empty;
            int count;
            count = msgFCtxtDict.Count;

            // TryGetValue replaces currInfo with the stored record when this time already has one,
            // so an fCtxt and an iCtxt line at the same time fill a single record; for a new time
            // currInfo becomes the type's default value.
            if (msgFCtxtDict.TryGetValue(tow, out currInfo))
            {
                // With lines in order, the record for this time is the last one, so the previous
                // record is second from the end; if it is the only record, Skip(1) leaves nothing
                // and FirstOrDefault supplies the default.
                if (count != 0)
                    prevInfo = msgFCtxtDict.Values.Reverse().Skip(1).FirstOrDefault();
            }
            else
            {                
                // With lines in order, a new time sorts after every stored one, so the previous
                // record is the current last entry; on an empty dictionary prevInfo stays the
                // fresh instance created above.
                if (count != 0)
                    prevInfo = msgFCtxtDict.Values.Last();
            }

            // fCtxt
            if (GPSmessageLine.Contains("HM:Stats:fCtxt:"))
            {
                // Each group is cut out before lookup because keys such as "s:" and "m:" recur in
                // the Tech, Dyn and Mot groups, and a search of the whole line would hit the wrong
                // one; this cut runs from "Dyn:u:" to the first "Mot:", so Dyn must come before
                // Mot or the negative length throws.
                strSub = GPSmessageLine.Substring(GPSmessageLine.IndexOf("Dyn:u:"), GPSmessageLine.IndexOf("Mot:") - GPSmessageLine.IndexOf("Dyn:u:"));
                currInfo.dyn_u_fCtxt = Common.Utils.GetAttribute(strSub, "u:");
                // Each delta is current minus previous, e.g. a previous value of 12 and a current
                // one of 15 give 3.
                currInfo.dyn_u_fCtxt_delta = currInfo.dyn_u_fCtxt - prevInfo.dyn_u_fCtxt;
                currInfo.dyn_i_fCtxt = Common.Utils.GetAttribute(strSub, "i:");
                currInfo.dyn_i_fCtxt_delta = currInfo.dyn_i_fCtxt - prevInfo.dyn_i_fCtxt;
                currInfo.dyn_s_fCtxt = Common.Utils.GetAttribute(strSub, "s:");
                currInfo.dyn_s_fCtxt_delta = currInfo.dyn_s_fCtxt - prevInfo.dyn_s_fCtxt;
                currInfo.dyn_m_fCtxt = Common.Utils.GetAttribute(strSub, "m:");
                currInfo.dyn_m_fCtxt_delta = currInfo.dyn_m_fCtxt - prevInfo.dyn_m_fCtxt;
                currInfo.dyn_f_fCtxt = Common.Utils.GetAttribute(strSub, "f:");
                currInfo.dyn_f_fCtxt_delta = currInfo.dyn_f_fCtxt - prevInfo.dyn_f_fCtxt;

                // The motion group runs from "Mot:s:" to "In:", so "s:" here reads the motion
                // value, not the dynamics one.
                strSub = GPSmessageLine.Substring(GPSmessageLine.IndexOf("Mot:s:"), GPSmessageLine.IndexOf("In:") - GPSmessageLine.IndexOf("Mot:s:"));
                currInfo.mot_s_fCtxt = Common.Utils.GetAttribute(strSub, "s:");
                currInfo.mot_s_fCtxt_delta = currInfo.mot_s_fCtxt - prevInfo.mot_s_fCtxt;
                currInfo.mot_p_fCtxt = Common.Utils.GetAttribute(strSub, "p:");
                currInfo.mot_p_fCtxt_delta = currInfo.mot_p_fCtxt - prevInfo.mot_p_fCtxt;
                currInfo.mot_v_fCtxt = Common.Utils.GetAttribute(strSub, "v:");
                currInfo.mot_v_fCtxt_delta = currInfo.mot_v_fCtxt - prevInfo.mot_v_fCtxt;

                currInfo.In_fCtxt = Common.Utils.GetAttribute(GPSmessageLine, "In:");
                currInfo.In_fCtxt_delta = currInfo.In_fCtxt - prevInfo.In_fCtxt;
                // Out is everything after the four characters of "Out:" to the end of the line, so
                // it must be the final field and hold only the number: "...Out:7" yields 7.
                currInfo.Out_fCtxt = Convert.ToDouble(GPSmessageLine.Substring(GPSmessageLine.IndexOf("Out:") + 4, GPSmessageLine.Length - GPSmessageLine.IndexOf("Out:") - 4));
                currInfo.Out_fCtxt_delta = currInfo.Out_fCtxt - prevInfo.Out_fCtxt;

                // The Tech group runs from "Tech:g:" to the first "Dyn:", which needs Tech to come
                // earlier in the line; its first value is looked up with the full "Tech:g:" key.
                strSub = GPSmessageLine.Substring(GPSmessageLine.IndexOf("Tech:g:"), GPSmessageLine.IndexOf("Dyn:") - GPSmessageLine.IndexOf("Tech:g:"));
                currInfo.tech_g = Common.Utils.GetAttribute(strSub, "Tech:g:");
                currInfo.tech_g_delta = currInfo.tech_g - prevInfo.tech_g;
                currInfo.tech_s = Common.Utils.GetAttribute(strSub, "s:");
                currInfo.tech_s_delta = currInfo.tech_s - prevInfo.tech_s;
                currInfo.tech_m = Common.Utils.GetAttribute(strSub, "m:");
                currInfo.tech_m_delta = currInfo.tech_m - prevInfo.tech_m;
            }

            // iCtxt
            else if (GPSmessageLine.Contains("HM:Stats:iCtxt:"))
            {
                // Same slicing as the fCtxt branch, but results go to the iCtxt fields, and the
                // technology values are left as they were.
                strSub = GPSmessageLine.Substring(GPSmessageLine.IndexOf("Dyn:u:"), GPSmessageLine.IndexOf("Mot:") - GPSmessageLine.IndexOf("Dyn:u:"));
                currInfo.dyn_u_iCtxt = Common.Utils.GetAttribute(strSub, "u:");
                currInfo.dyn_u_iCtxt_delta = currInfo.dyn_u_iCtxt - prevInfo.dyn_u_iCtxt;
                currInfo.dyn_i_iCtxt = Common.Utils.GetAttribute(strSub, "i:");
                currInfo.dyn_i_iCtxt_delta = currInfo.dyn_i_iCtxt - prevInfo.dyn_i_iCtxt;
                currInfo.dyn_s_iCtxt = Common.Utils.GetAttribute(strSub, "s:");
                currInfo.dyn_s_iCtxt_delta = currInfo.dyn_s_iCtxt - prevInfo.dyn_s_iCtxt;
                currInfo.dyn_m_iCtxt = Common.Utils.GetAttribute(strSub, "m:");
                currInfo.dyn_m_iCtxt_delta = currInfo.dyn_m_iCtxt - prevInfo.dyn_m_iCtxt;

                currInfo.dyn_f_iCtxt = Common.Utils.GetAttribute(strSub, "f:");
                currInfo.dyn_f_iCtxt_delta = currInfo.dyn_f_iCtxt - prevInfo.dyn_f_iCtxt;

                strSub = GPSmessageLine.Substring(GPSmessageLine.IndexOf("Mot:s:"), GPSmessageLine.IndexOf("In:") - GPSmessageLine.IndexOf("Mot:s:"));
                currInfo.mot_s_iCtxt = Common.Utils.GetAttribute(strSub, "s:");
                currInfo.mot_s_iCtxt_delta = currInfo.mot_s_iCtxt - prevInfo.mot_s_iCtxt;
                currInfo.mot_p_iCtxt = Common.Utils.GetAttribute(strSub, "p:");
                currInfo.mot_p_iCtxt_delta = currInfo.mot_p_iCtxt - prevInfo.mot_p_iCtxt;
                currInfo.mot_v_iCtxt = Common.Utils.GetAttribute(strSub, "v:");
                currInfo.mot_v_iCtxt_delta = currInfo.mot_v_iCtxt - prevInfo.mot_v_iCtxt;

                currInfo.In_iCtxt = Common.Utils.GetAttribute(GPSmessageLine, "In:");
                currInfo.In_iCtxt_delta = currInfo.In_iCtxt - prevInfo.In_iCtxt;
                currInfo.Out_iCtxt = Convert.ToDouble(GPSmessageLine.Substring(GPSmessageLine.IndexOf("Out:") + 4, GPSmessageLine.Length - GPSmessageLine.IndexOf("Out:") - 4));
                currInfo.Out_iCtxt_delta = currInfo.Out_iCtxt - prevInfo.Out_iCtxt;

                // vel, stepD and stepC are looked up in the whole line, and only iCtxt lines set
                // them.
                currInfo.vel = Common.Utils.GetAttribute(GPSmessageLine, "vel:");
                currInfo.vel_delta = currInfo.vel - prevInfo.vel;

                currInfo.stepD = Common.Utils.GetAttribute(GPSmessageLine, "stepD:");
                currInfo.stepD_delta = currInfo.stepD - prevInfo.stepD;
                currInfo.stepC = Common.Utils.GetAttribute(GPSmessageLine, "stepC:");
                currInfo.stepC_delta = currInfo.stepC - prevInfo.stepC;
            }

            // Writes the record back under its time, adding it for a new time or replacing the
            // stored one; without this a new time would never enter the dictionary.
            msgFCtxtDict[tow] = currInfo;

            return true;
        }
    }
}
