/*
 * Extends the LTA report with a constellation switch table. After the base report runs, every
 * *.gps log in the report folder is scanned for lines containing one of nine fixed byte sequences,
 * each tied to a constellation label and an ID. Each matching line's leading date and time become
 * a CSV row with a running switch number, the label, the ID, the date and time, and a GPS week and
 * time of week. Rows go to LTA_CSV\ConstellationSwitch_TruthTable_<log name>.csv beside the log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SolraRel.General;

namespace SolraRel.Reporting
{
    /// <summary>
    /// Reuses _dir from the base class as the folder to scan.
    /// </summary>
    public class ConstellationSwitchReport : LTAReport
    {
        public ConstellationSwitchReport(string dir, double refLat, double refLon, double refAlt)
            : base(dir, refLat, refLon, refAlt)
        {
        }

        /// <summary>
        /// The base report runs first, then the switch table is built.
        /// </summary>
        public override void DoReport()
        {
            base.DoReport();
            ConstellationSwitch_TruthTable();
        }

        /// <summary>
        /// The numeric values are written to the Constellation ID column of the CSV.
        /// </summary>
        enum enConstellationID
        {
            nGPSID = 1,
            nGLONASSID = 2,
            nBDSID = 3,
            nGALILEOID = 4,
            nGPSGLONASSID = 5,
            nGPSBDSID = 6,
            nGPSSBASID = 7,
            nGPSGLOGalID = 8,
            nGPSBDSGalID = 9,
        };

        /// <summary>
        /// Only the top level of _dir is searched. An exception in any file stops the remaining
        /// files, and the error is shown only when clsGlobal.ShowExceptionErr is set.
        /// </summary>
        private void ConstellationSwitch_TruthTable()
        {
            string fileName = String.Empty;
            try
            {
                DirectoryInfo di = new DirectoryInfo(_dir);
                FileInfo[] logFileArr = di.GetFiles("*.gps");
                if (logFileArr.Length == 0)
                {
                    return;
                }
                
                foreach (FileInfo logFile in logFileArr)
                {
                    readConstellationSwitchDataFromFile(logFile.FullName);
                    fileName = logFile.Name;
                }
                
            }
            catch (Exception ex)
            {
                if (clsGlobal.ShowExceptionErr) MessageBox.Show(string.Format("Error process file {0}\n\n {1}", fileName, ex.Message) + "\n\nStack Trace: " + ex.StackTrace, "ERROR");
            }
            GC.Collect();
        }

        private void readConstellationSwitchDataFromFile(string fileName)
        {
            // A null, missing or non-.gps path returns without writing anything.
            if (string.IsNullOrEmpty(fileName)) return;
            if (!File.Exists(fileName)) return;
            FileInfo fi = new FileInfo(fileName);
            if (fi.Extension.ToLower() != ".gps") return;

            DirectoryInfo di = fi.Directory;
            string path = di.FullName + "\\LTA_CSV\\";
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            // Example: "run1.gps" gives "ConstellationSwitch_TruthTable_run1.csv". Replace affects
            // every occurrence of the extension text in the name.
            string outFileName = path + "ConstellationSwitch_TruthTable_" + fi.Name.Replace(fi.Extension, ".csv");
            StreamReader streamRdr = new StreamReader(fileName);
            if (streamRdr == null) return;
            // The default writer mode overwrites a CSV left by an earlier run.
            StreamWriter sw = new StreamWriter(outFileName);
            if (streamRdr == null) return;
            string lineRdr = string.Empty;
            try
            {
                string startDateTime = string.Empty;
                string endDateTime = string.Empty;
                // The count restarts at 0 for each log file and rises only when a row is actually
                // written.
                uint nCount = 0;
                sw.WriteLine("Constellation Switch Number, Switched Constellation, Constellation ID, Date, Time, Extended Week, TOW");

                while ((lineRdr = streamRdr.ReadLine()) != null)
                {
                    if (!string.IsNullOrEmpty(lineRdr))
                    {
                        // The else-if chain means the first matching sequence wins, so a line
                        // yields at most one row.
                        if (lineRdr.Contains("A0 A2 00 0E DE 10 00 00 00 00 00 01 00 00 00 00 00 00 00 EF B0 B3"))
                        {
                            fillDateAndTime(lineRdr, ref nCount, ref sw, "GPS ONLY", enConstellationID.nGPSID);

                        }
                        else if (lineRdr.Contains("A0 A2 00 0E DE 10 00 00 00 00 00 03 00 00 00 00 00 00 00 F1 B0 B3"))
                        {
                            fillDateAndTime(lineRdr, ref nCount, ref sw, "GPS + GLONASS", enConstellationID.nGPSGLONASSID);

                        }
                        else if (lineRdr.Contains("A0 A2 00 0E DE 10 00 00 00 00 00 09 00 00 00 00 00 00 00 F7 B0 B3"))
                        {
                            fillDateAndTime(lineRdr, ref nCount, ref sw, "GPS + BDS", enConstellationID.nGPSBDSID);

                        }
                        else if (lineRdr.Contains("A0 A2 00 0E DE 10 00 00 00 00 00 07 00 00 00 00 00 00 00 F5 B0 B3"))
                        {
                            fillDateAndTime(lineRdr, ref nCount, ref sw, "GPS + GLONASS + GALILEO", enConstellationID.nGPSGLOGalID);

                        }
                        else if (lineRdr.Contains("A0 A2 00 0E DE 10 00 00 00 00 00 11 00 00 00 00 00 00 00 FF B0 B3"))
                        {
                            fillDateAndTime(lineRdr, ref nCount, ref sw, "GPS + SBAS ", enConstellationID.nGPSSBASID);
                        }
                        else if (lineRdr.Contains("A0 A2 00 0E DE 10 00 00 00 00 00 0D 00 00 00 00 00 00 00 FB B0 B3"))
                        {
                            fillDateAndTime(lineRdr, ref nCount, ref sw, "GPS + BDS + GALILEO ", enConstellationID.nGPSBDSGalID);
                        }
                        else if (lineRdr.Contains("A0 A2 00 0E DE 10 00 00 00 02 00 04 00 00 00 00 00 00 00 F4 B0 B3"))
                        {
                            fillDateAndTime(lineRdr, ref nCount, ref sw, "GALILEO ONLY", enConstellationID.nGALILEOID);
                        }
                        else if (lineRdr.Contains("A0 A2 00 0E DE 10 00 00 00 03 00 08 00 00 00 00 00 00 00 F9 B0 B3"))
                        {
                            fillDateAndTime(lineRdr, ref nCount, ref sw, "BDS ONLY", enConstellationID.nBDSID);
                        }
                        else if (lineRdr.Contains("A0 A2 00 0E DE 10 00 00 00 01 00 02 00 00 00 00 00 00 00 F1 B0 B3"))
                        {
                            fillDateAndTime(lineRdr, ref nCount, ref sw, "GLONASS ONLY", enConstellationID.nGLONASSID);
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // A read failure stops this file. The finally block closes both streams, so rows
                // already written are kept.
                if (SolraRel.General.clsGlobal.ShowExceptionErr) MessageBox.Show("Exception when detection Version-  " + ex.ToString() + "\n\nStack Trace: " + ex.StackTrace);
            }
            finally
            {
                if (streamRdr != null)
                    streamRdr.Close();
                if (sw != null)
                    sw.Close();
            }        
        }

        /// <summary>
        /// Expects the line to begin with month/day/year hour:minute:second. nCount is passed by
        /// ref so the numbering continues across calls.
        /// </summary>
        private void fillDateAndTime(string line, ref uint nCount, ref StreamWriter writeHdlr, string strConstellationSwitch, enConstellationID ConstellID)
        {
            try
            {
                // Splitting on space, comma, slash, colon and dot puts month, day, year, hour,
                // minute and second in tokens 0 to 5.
                string[] si = line.TrimEnd(new char[] { ' ', ',' }).Split(new char[] { ' ', ',', '/', ':', '.' });
                int nM = Convert.ToInt32(si[0]);
                int nD = Convert.ToInt32(si[1]);
                int nY = Convert.ToInt32(si[2]);
                int nH = Convert.ToInt32(si[3]);
                int nMin = Convert.ToInt32(si[4]);
                int nSec = Convert.ToInt32(si[5]);
                // An out-of-range value or unparsable token throws before nCount is incremented.
                // The line is then silently skipped by the catch below.
                DateTime dt = new DateTime(nY, nM, nD, nH, nMin, nSec);
                float fTow = 0;
                UInt16 uWeek = 0;
                DateTime_To_GPSTOW(dt, out fTow, out uWeek);
                // The default DateTime format depends on the current culture. The date and time
                // columns are cut at its first space.
                string strtemp = dt.ToString();
                string strdate = strtemp.Remove(strtemp.IndexOf(' '));
                string strTime = strtemp.Remove(0, strtemp.IndexOf(' ') + 1);
                strConstellationSwitch = ++nCount + "," + strConstellationSwitch + "," + ((int)ConstellID).ToString() + "," + strdate + "," + strTime + "," + uWeek + "," + fTow;
                writeHdlr.WriteLine(strConstellationSwitch);
                strConstellationSwitch = string.Empty;
            }
            catch (Exception)
            {
                // contain the errors
            }
        }

        /// <summary>
        /// Converts a local time to a day count, then to a week number and a time of week in
        /// seconds.
        /// </summary>
        void DateTime_To_GPSTOW(DateTime dtGTCTime, out float Gps_TOW, out ushort Gps_Week)
        {
            DateTime dtUTCtim;
            // The parsed DateTime has Unspecified kind, so ToUniversalTime treats it as local time
            // and shifts it by the machine's offset.
            dtUTCtim = dtGTCTime.ToUniversalTime();

            float fGTCTOW;
            int iGTCWeek, zCount;
            // Cumulative days before each month, ignoring leap days, which DecWeek adds.
            int[] iMonths = { 0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334, 365 };
            int year, lennum, lenday, lendays, DecWeek;
            year = dtUTCtim.Year - 1980;
            // Adds one day per four years elapsed. It is reduced below for January and February of
            // a leap year, when that year's extra day has not yet passed.
            DecWeek = (int)(1 + Math.Floor((year) / 4.0f));
            lenday = iMonths[dtUTCtim.Month - 1] + dtUTCtim.Day;
            if (dtUTCtim.Month <= 2 && (dtUTCtim.Year % 4 == 0 && dtUTCtim.Year % 100 != 0 || dtUTCtim.Year % 400 == 0))
            {
                DecWeek--;
            }
            // lennum is a day count whose quotient by 7 is the week and whose remainder is the day
            // within the week.
            lennum = (year) * 365 + DecWeek - 6 + lenday;
            // zCount is the value for the highest threshold that lennum exceeds; for example,
            // lennum 12000 gives 16 and lennum 500 gives 0.
            if (lennum > 11865)
            {
                zCount = 16;
            }
            else if (lennum > 10588)
            {
                zCount = 15;
            }
            else if (lennum > 9492)
            {
                zCount = 14;
            }
            else if (lennum > 6935)
            {
                zCount = 13;
            }
            else if (lennum > 6386)
            {
                zCount = 12;
            }
            else if (lennum > 5839)
            {
                zCount = 11;
            }
            else if (lennum > 5290)
            {
                zCount = 10;
            }
            else if (lennum > 4925)
            {
                zCount = 9;
            }
            else if (lennum > 4560)
            {
                zCount = 8;
            }
            else if (lennum > 4013)
            {
                zCount = 7;
            }
            else if (lennum > 3648)
            {
                zCount = 6;
            }
            else if (lennum > 2917)
            {
                zCount = 5;
            }
            else if (lennum > 2003)
            {
                zCount = 4;
            }
            else if (lennum > 1272)
            {
                zCount = 3;
            }
            else if (lennum > 907)
            {
                zCount = 2;
            }
            else if (lennum > 542)
            {
                zCount = 1;
            }
            else
            {
                zCount = 0;
            }
            // Example: 10:20:30 gives 37230 seconds plus zCount.
            fGTCTOW = zCount + dtUTCtim.Second + 60.0f * dtUTCtim.Minute + 3600.0f * dtUTCtim.Hour;
            // Only a total strictly above 86400 rolls to the next day; exactly 86400 stays in the
            // same day.
            if (fGTCTOW > 24 * 3600.0f)
            {
                lennum += 1;
                fGTCTOW -= 24 * 3600.0f;
            }
            // Example: lennum 15000 gives week 2142 and lendays 6, so the time of week is the day
            // seconds plus 6 * 86400.
            iGTCWeek = (int)(lennum / 7);
            lendays = lennum - (iGTCWeek * 7);
            // The cast to ushort keeps only the low 16 bits of the week.
            Gps_Week = (ushort)iGTCWeek;
            Gps_TOW = (float)(fGTCTOW + 24 * 3600 * lendays);
        }
    }
}
