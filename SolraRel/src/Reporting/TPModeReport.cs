/*
 * Builds a trickle-power report from a directory of GPS logs. For each *.gps log,
 * readGPSFile_for_TPMode takes the software version and the time of the first start frame, then
 * turns the message 41 and 67,1 lines that follow into one TricklePowerFields record per TOW.
 * PowerDataCalculation then fills the shared VAUX/VMAIN/VIO statistics from the matching
 * power-measurement CSV, using only samples after that start time. WriteFieldsToCSV writes a
 * _TP.csv with "key = value" header lines followed by the records. The reader must run first,
 * because it sets m_SwVersion and the start time that the other two use. Summary_LSM_TricklePower
 * then reads the headers of every CSV back into summary_TP.xml and renders HTML from it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Globalization;
using System.Collections;
using System.Linq;

using SolraRel.Analysis;
using SolraRel.Data;
using SolraRel.General;
using SolraRel.Reporting;
using SolraRel.TruthData;
using SolraRel.MessageHandling;

namespace SolraRel.Reporting
{
    public class TPModeReport : Report
    {
        /// <summary>
        /// Folder holding the *.gps logs; report output goes into a subfolder of it.
        /// </summary>
        private string m_LogsDir;
        private string m_ReportDirectory;
        /// <summary>
        /// Reference position given to the constructor, copied into the navigation data before each
        /// log is parsed so every record carries it.
        /// </summary>
        private PositionInLatLonAlt m_RefPosition;
        /// <summary>
        /// Set by readGPSFile_for_TPMode only when a log has a "SW Version" line, so a log without
        /// one is written with the previous log's value.
        /// </summary>
        private string m_SwVersion;

		/// <summary>
		/// Creates the "TricklePowerReport" subfolder under dir if it is missing, so later writes
		/// into m_ReportDirectory can assume it exists.
		/// </summary>
		public TPModeReport(string dir, double refLat, double refLon, double refAlt) 
		{ 
            m_RefPosition = new PositionInLatLonAlt() { latitude = refLat, longitude = refLon, altitude =refAlt};
			m_LogsDir = dir;
			FileInfo fi = new FileInfo(m_LogsDir);

			// The path is joined with a hard-coded backslash, as are all other paths in this
			// class.
			m_ReportDirectory = string.Format("{0}\\TricklePowerReport", m_LogsDir);
			if(!Directory.Exists(m_ReportDirectory))
			{
                Directory.CreateDirectory(m_ReportDirectory);
			}
		}

        /// <summary>
        /// Processes every *.gps log, then writes the XML report and the trickle-power summary even
        /// if a log failed. An exception in any log stops the loop, so the logs after it are not
        /// processed.
        /// </summary>
        public override void DoReport()
        {
            string fileFullName = string.Empty;
            // Declared outside the loop and passed by ref, so a log with no start frame keeps the
            // previous log's start time (the default DateTime for the first log).
            DateTime dateTimegpsFile = new DateTime();
            
            try
            {
                DirectoryInfo d = new DirectoryInfo(m_LogsDir);
                FileInfo[] Files = d.GetFiles("*.gps");

                // With no logs, returns before any report or summary is written.
                if(Files.Length==0) 
                    return;

                List<TricklePowerFields> gpsData;
                foreach (FileInfo f in Files)
                {
                    // The power statistics are members shared with WriteFieldsToCSV, so they are
                    // cleared per log to keep one log's samples out of the next log's CSV.
                    vauxStats.ClearAllData();
                    vmainStats.ClearAllData();
                    vioStats.ClearAllData();

                    fileFullName = f.Name;
                    // Must run before the two calls below: it yields the start time used to filter
                    // power samples and sets m_SwVersion for the CSV header.
                    gpsData = readGPSFile_for_TPMode(f.FullName, m_RefPosition.latitude, m_RefPosition.longitude, m_RefPosition.altitude, ref dateTimegpsFile);
                    PowerDataCalculation(Path.GetDirectoryName(f.FullName), f.FullName, dateTimegpsFile);
                    WriteFieldsToCSV(f.FullName, m_SwVersion, gpsData);
                }
            }
            catch (Exception e)
            {
                // fileFullName names the log that was being processed when the exception was
                // thrown; the message is shown only when clsGlobal.ScriptDone is set.
                if (clsGlobal.ScriptDone) { MessageBox.Show(string.Format("Error process file {0}\n\n {1}", fileFullName, e.Message) + "\n\nStack Trace: " + e.StackTrace, "ERROR"); }               
            }
            // Runs after the log loop whether or not it threw.
            WriteReportXML(m_ReportDirectory, null, "Trickle Power Summary");
            // Export PowerMeas to csv
            try
            {
                // Reads back the _TP.csv files just written, so it must follow the log loop.
                Summary_LSM_TricklePower(m_ReportDirectory);
            }
            catch (Exception e)
            {
                if (clsGlobal.ScriptDone) { MessageBox.Show("Exception in creating report: " + e.Message + "\n\nStack Trace: " + e.StackTrace, "ERROR"); }
            }
        }
        /// <summary>
        /// Looks in dir\PowerMeasurement for *_powerMeas.csv files and uses only the first one
        /// whose name contains the log's base name. Lines are skipped until one has a time of day
        /// strictly later than the log's start time. That line and every later line with at least
        /// four columns add columns 1, 2 and 3 to the VAUX, VMAIN and VIO statistics. Example: with
        /// a start time of 12:18:17.125, a line stamped 12:18:17.100 is skipped and one stamped
        /// 12:18:17.200 is the first sample kept. Any exception is swallowed, keeping the samples
        /// read so far.
        /// </summary>
        private void PowerDataCalculation(string dir, string dataFile, DateTime dateTimegpsFile)
        {
            try
            {
                if (Directory.Exists(dir + "\\PowerMeasurement"))
                {
                    DirectoryInfo d = new DirectoryInfo(dir + "\\PowerMeasurement");
                    FileInfo[] Files = d.GetFiles("*_powerMeas.csv");
                    StreamReader f = null;
                    string s;

                    bool isExceed = false;

                    foreach (FileInfo powerFile in Files)
                    {
                        if (powerFile.Name.Contains(Path.GetFileNameWithoutExtension(dataFile)))
                        {
                            f = powerFile.OpenText();
                            while ((s = f.ReadLine()) != null)
                            {
                                //00:00:22.5140000, 33.33584, 0.00000, 70.62833, 0.00000, 0
                                if (!string.IsNullOrEmpty(s))
                                {
                                    // ignore data before gps file process
                                    if (!isExceed)
                                    {
                                        string[] sp = s.Split(',');
                                        DateTime dt = new DateTime();
                                        // Accepts times with three or seven fractional digits. A
                                        // line whose time does not parse before the trigger is
                                        // skipped without ending the search.
                                        bool bExceed = DateTime.TryParseExact(sp[0].Trim(), new[] { "HH:mm:ss.fff", "HH:mm:ss.fffffff" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
                                        // Only the time of day is compared, so the dates of the
                                        // two files play no part.
                                        if (bExceed && TimeSpan.Compare(dt.TimeOfDay,dateTimegpsFile.TimeOfDay) > 0)
                                        {
                                            isExceed = true;
                                        }
                                    }

                                    if (isExceed)
                                    {
                                        // After the trigger, the time column is not checked again,
                                        // so lines are taken in file order.
                                        string[] sp = s.Split(',');
                                        if (sp.Length >= 4)
                                        {
                                            vauxStats.InsertSample(Convert.ToDouble(sp[1]));
                                            vmainStats.InsertSample(Convert.ToDouble(sp[2]));
                                            vioStats.InsertSample(Convert.ToDouble(sp[3]));
                                        }
                                    }
                                }
                            }
                            // Stops after the first matching power file, even if others also
                            // match.
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        // Read gps file and create the field data
        // Entries are kept in a SortedDictionary keyed by TOW to avoid duplicate TOWs with only a slight difference
        private List<TricklePowerFields> readGPSFile_for_TPMode(string fileFullName, double refLat, double refLon, double refAlt, ref DateTime dateTimegpsFile)
        {
            // Reads the log twice. The first pass only looks for the software version; the second
            // collects the records.
            StreamReader w = new StreamReader(fileFullName);
            // Keyed and sorted by TOW, so the returned list is in ascending TOW order and each TOW
            // appears once.
            SortedDictionary<double, TricklePowerFields> navficationPositionData_Dict = new SortedDictionary<double, TricklePowerFields>();

            double Tow_LessFrequent= 0;  //This is for FP1Hz as mixed to FP20Hz case, in which the first measfix comes twice to generate 2 entries for same tow
            // TOW of the last 67,1 message. It starts at 0, so a message 41 TOW within 0.5 of 0 is
            // never added by itself.
            double prevTow=0; 

            string version = "Version Unknown";
            string s = string.Empty;

            try
            {
                // Stops at the first line containing "SW Version"; later such lines are ignored.
                while (!w.EndOfStream)
                {
                    s = w.ReadLine();
                    // The version is the text from "GSD" to the end if present, else the text
                    // after the first colon, else the whole line.
                    if (s.Contains("SW Version"))
                    {
                        if (s.Contains("GSD"))
                        {
                            int j = s.IndexOf("GSD");
                            version = s.Substring(j, s.Length -j);

                        }
                        else if (s.Contains(":"))
                        {
                            int j = s.IndexOf(":");
                            version = s.Substring(j, (s.Length - j));
                            version = version.TrimStart(':');
                        }
                        else
                            version = s;


                        // Every character outside the range from apostrophe to tilde, including
                        // spaces and control characters, becomes a space; the next line also turns
                        // '<', '=' and '>' into spaces. Example: "SW Version: GSD_1.2 <x>" gives
                        // "GSD_1.2 <x>", then "GSD_1.2  x ", trimmed to "GSD_1.2  x".
                        version = Regex.Replace(version, "[^\\u0027-\\u007E]", " ");
                        version = Regex.Replace(version, "[\\u003C-\\u003E]", " ");
                        version = version.Trim();
                        m_SwVersion = version;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (clsGlobal.ScriptDone) { MessageBox.Show("Exception when detection Version-  " + ex.ToString() + "\n\nStack Trace: " + ex.StackTrace); }
            }
            finally
            {
                w.Dispose();
            }
            // The reference position is stored before parsing so that each message 41 record
            // copies it into its Ref fields.
            _rxNavData.RefLat = refLat;
            _rxNavData.RefLon = refLon;
            _rxNavData.RefAlt = refAlt;

            List<TricklePowerFields> gpsString = new List<TricklePowerFields>();
            TricklePowerFields gpsFields = new TricklePowerFields();

            w = new StreamReader(fileFullName);
            // Frame prefixes that mark where collection starts; a line matching the dummy frame
            // does not count as a start.
            string startOfSSB1 = "A0 A2 00 10 DA 03";
            string startOfSSB2 = "A0 A2 00 2A DA 06";
            string simulationControlSignal = "A0 A2 00 10 DA 08";
            string DummyFrameOfSSB3 = "A0 A2 00 10 DA 08 00 00 00 0A 00 00 00 00 00 00 00 00 00 00 00 EC B0 B3";

            s = string.Empty;// # 395628 (18:53:37.000) -
            string headerString = string.Empty;
            int j2 = 0;
            bool foundStartFrame = false;
            try
            {
                while (!w.EndOfStream)
                {
                    headerString = w.ReadLine();

                    //# 825214 (1874:42:39.070) - A0 A2 00 10 DA 03 08 00 00 B0 73 03 00 51 01 00 00 01 00 00 20 9C B0 B3 (1874:42:39.064)

                    if (headerString.Contains("(1)") && headerString.Contains("A0 A2"))
                    {
                        j2 = headerString.IndexOf("A0 A2");
                        s = headerString.Substring(j2);
                    }
                    else
                    {
                        s = headerString;
                    }

                    // Nothing is collected until the first start frame has been seen.
                    if (!foundStartFrame)
                    {
                        if (s.StartsWith(startOfSSB1) || s.StartsWith(startOfSSB2) || (s.StartsWith(simulationControlSignal) && !s.Contains(DummyFrameOfSSB3)))
                        {
                            foundStartFrame = true;
                            // The start time is the trimmed line up to the character before "(1)".
                            // ParseExact throws on any other layout; the outer catch then ends
                            // parsing and only the records collected so far are returned.
                            int firstPosition = headerString.Trim().IndexOf("(1)");
                            string tmp = headerString.Trim().Substring(0, firstPosition - 1);
                            //tmp =   "08/16/2012 12:18:17.125(1)"
                            dateTimegpsFile = DateTime.ParseExact(tmp, "MM/dd/yyyy HH:mm:ss.fff", CultureInfo.InvariantCulture);
                        }
                    }

                    if (foundStartFrame)
                    {
                        // A message 41 line in comma-separated form; spaces are removed before it
                        // is converted to a hash of fields.
                        if (s.StartsWith("41,"))
                        {
                            s = s.Replace(" ", "");
                            Hashtable msg41Data = clsGlobal.g_Protocols.ConvertCSVToHash(41, -1, "SSB", s);
                            getMsg41DataFromHash(msg41Data);

                            string powerMode = string.Empty;
                            if (msg41Data.ContainsKey("NAV Type"))
                            {
                                _rxNavData.NavType = Convert.ToUInt16(((OutputMsg)msg41Data["NAV Type"]).decodeValue);
                                // Bit 3 (0x08) of NavType picks the mode: NavType 0x0C gives 8, so
                                // "TP"; 0x04 gives 0, so "FP". An invalid fix leaves the mode
                                // empty.
                                int nt = _rxNavData.NavType & 0x08;
                                if (_rxNavData.Valid)
                                {
                                    if (nt == 8)
                                    {
                                        powerMode = "TP";
                                    }
                                    else
                                        powerMode = "FP";
                                }
                            }


                            // Remembered so a 67,1 message with nearly the same TOW can replace
                            // this record instead of adding a second one.
                            Tow_LessFrequent = _rxNavData.TOW;

                            gpsFields.Tow.Value = _rxNavData.TOW;
                            gpsFields.NavValid.Value = _rxNavData.Valid;
                            gpsFields.NavType.Value = _rxNavData.NavType;
                            gpsFields.PowerMode.Value = powerMode;
                            gpsFields.NavAcc.Value = _rxNavData.Nav2DPositionError;
                            gpsFields.MeasLat.Value = _rxNavData.MeasLat;
                            gpsFields.MeasLon.Value = _rxNavData.MeasLon;
                            gpsFields.MeasAlt.Value = _rxNavData.MeasAlt;
                            gpsFields.RefLat.Value = _rxNavData.RefLat;
                            gpsFields.RefLon.Value = _rxNavData.RefLon;
                            gpsFields.RefAlt.Value = _rxNavData.RefAlt;
                            // Added only for a new key that is more than 0.5 s from the last 67,1
                            // TOW. Example: prevTow 100.0 and a message 41 TOW of 100.2 differ by
                            // 0.2, so the existing 67,1 record stands.
                            if (!navficationPositionData_Dict.ContainsKey(Tow_LessFrequent) && Math.Abs(Tow_LessFrequent - prevTow) > 0.5) //There is a slight difference between SSB3 tow and 4101 tow so need to use abs diff
                            {
                                navficationPositionData_Dict.Add(Tow_LessFrequent, gpsFields);
                            }
                            // The dictionary holds a reference to the record just filled, so a
                            // fresh instance is needed for the next message.
                            gpsFields = new TricklePowerFields();
                        }
                        else if (s.StartsWith("67,1,"))
                        {
                            s = s.Replace(" ", "");
                            RefPosition.latitude = refLat;
                            RefPosition.longitude = refLon;
                            RefPosition.altitude = refAlt;
                            getMsg6701DataFromHash(s);

                            string powerMode = string.Empty;

                            int nt = _rxNavData.NavType & 0x08;
                            if (_rxNavData.Valid)
                            {
                                if (nt == 8)
                                {
                                    powerMode = "TP";
                                }
                                else
                                    powerMode = "FP";
                            }

                            // Becomes the TOW that later message 41 lines are compared against at
                            // the Add check above.
                            prevTow = Convert.ToDouble(_rxNavData.TOW);
                            gpsFields.Tow.Value = _rxNavData.TOW;
                            gpsFields.NavValid.Value = _rxNavData.Valid;
                            gpsFields.NavType.Value = _rxNavData.NavType;
                            gpsFields.PowerMode.Value = powerMode;
                            gpsFields.NavAcc.Value = _rxNavData.Nav2DPositionError;
                            gpsFields.MeasLat.Value = _rxNavData.MeasLat;
                            gpsFields.MeasLon.Value = _rxNavData.MeasLon;
                            gpsFields.MeasAlt.Value = _rxNavData.MeasAlt;
                            gpsFields.RefLat.Value = _rxNavData.RefLat;
                            gpsFields.RefLon.Value = _rxNavData.RefLon;
                            gpsFields.RefAlt.Value = _rxNavData.RefAlt;
                            // Avoid adding an existing tow one more time (41 messages in this case are added first)
                            if (Math.Abs(prevTow - Tow_LessFrequent) > 0.5)//There is a slight difference between SSB3 tow and 4101 tow so need to use abs diff
                            {
                                navficationPositionData_Dict[prevTow] = gpsFields;
                            }
                            else
                            {
                                navficationPositionData_Dict[Tow_LessFrequent] = gpsFields;
                            }    
                            gpsFields = new TricklePowerFields();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (clsGlobal.ScriptDone) { MessageBox.Show("Exception in creating csv file: " + e.ToString() + "\n\nStack Trace: " + e.StackTrace); }
            }
            finally
            {
                w.Dispose();
            }
            // Values come out in ascending TOW order because the dictionary is sorted.
            gpsString = navficationPositionData_Dict.Values.ToList();

            return (gpsString);
        }
        
        /// <summary>
        /// Writes one _TP.csv per log into the report folder. Run settings come from the file name.
        /// Example: "TP-3600_200_1-DUT7-log.gps" gives log time 3600, on time 200 ms, cycle 1 s and
        /// DUT "DUT7". The method then adds the log to clsGlobal.TestsStatus.
        /// </summary>
        private void WriteFieldsToCSV(string fileFullName, string swVersion, List<TricklePowerFields> fields)
        {
            FileInfo fi = new FileInfo(fileFullName);
            // The output name is the log name with its extension replaced by "_TP.csv"; an
            // existing file is deleted first.
            string outfile = string.Format("{0}\\{1}", m_ReportDirectory, fi.Name.Replace(fi.Extension, "_TP.csv"));
            if (File.Exists(outfile))
            {
                File.Delete(outfile);
            }

            // Splits into at most three parts, so any '-' after the second one stays in the third
            // part.
            string[] fullpathList = fi.Name.Split(new char[] {'-'}, 3);
            string timeInfo = string.Empty;
            if (fullpathList.Length > 1)
            {
                timeInfo = fullpathList[1];
            }
            // Without the timing part, the method returns after the old CSV was deleted, so this
            // log gets no CSV and no test status.
            if (string.IsNullOrEmpty(timeInfo))
            {
                return;
            }

            string[] p = timeInfo.Split('_');
            string DutName = "Unknown";
            // The DUT name is the third part up to its next '-'; with no further '-' it stays
            // "Unknown".
            if (fullpathList.Length > 2)
            {
                string[] dutname = fullpathList[2].Split(new char[] { '-' }, 2);
                if (dutname.Length > 1)
                {
                    DutName = dutname[0];
                }
            }

            double logtime = 0;
            double ontime = 0;
            double cycletime = 0;
            double cycle = 1;
            //fi = Time,FullPowerTime_PolarTime,Cycle_cyclesPerSec-log.gps
            try
            {
                // Parsed in order; a failure leaves the remaining values at their defaults.
                // Example: "3600_200" sets log time and on time, then p[2] throws, so cycle stays
                // 1 and cycletime stays 0.
                logtime = Convert.ToUInt32(p[0]);
                ontime = Convert.ToDouble(p[1]);
                cycle = Convert.ToDouble(p[2]);
                cycletime = cycle;
            }
            catch
            {
            }

            // On time in ms as a share of the cycle in seconds. Example: 200 ms in a 1 s cycle
            // gives 100*200/1000 = 20%.
            double exptedFP = 100 * ontime / (cycle * 1000);
			Stats fp = new Stats();
            Stats tp = new Stats();
            TricklePowerFields c = new TricklePowerFields();
            c.CollectStats(fields);
            foreach (TricklePowerFields f in fields)
            {
                // Records with an empty power mode (invalid fix) count in the total but in neither
                // the TP nor the FP statistics.
                if (f.PowerMode.Value == "TP")
                {
                    tp.InsertSample(f.NavAcc.Value);
                }

                if (f.PowerMode.Value == "FP")
                {
                    fp.InsertSample(f.NavAcc.Value);
                }
            }     

            int total = fields.Count;
			int TPcount = tp.Samples;
			int FPcount = fp.Samples;
			// Percentages are taken over all records. With no records, 0/0 in double arithmetic
			// gives NaN.
			double perFP = (double)FPcount / (double)total * 100;
			double perTP = (double)TPcount / (double)total * 100;
            // Records per second of log time, as a percentage. Example: 3564 records over 3600 s
            // gives 99.00. A log time of 0 yields Infinity or NaN.
            double density = total / (double)logtime * 100;

            //print everything
            using (StreamWriter f2 = new StreamWriter(outfile))
            {
                // Each header line is "key = value"; Summary_LSM_TricklePower splits on the first
                // '=' and printTPSummary looks keys up by exact text, so key names must stay
                // matched with those lookups.
                f2.WriteLine("SW Version = {0} {1}", swVersion, DutName);
                f2.WriteLine("DUT Name = {0}", DutName);
                f2.WriteLine("Log time = {0}", logtime);
                f2.WriteLine("On time(ms) = {0}", ontime);
                f2.WriteLine("Cycle(s) = {0}", cycletime);
                f2.WriteLine("Total Samples = {0}", total);
                f2.WriteLine("FP Samples = {0}", FPcount);
                f2.WriteLine("TP Samples = {0}", TPcount);
                f2.WriteLine("Full Power(%) = {0:F2}", perFP);
                f2.WriteLine("TP(%) = {0:F2}", perTP);
                f2.WriteLine("Expected FP(%) = {0:F2}", exptedFP);
                f2.WriteLine( "Data Densitiy(%) = {0:F2}", density);
                f2.WriteLine("TP 50% Nav Acc(m) = {0:F2}", tp.GetPercentile(50, -9999.0));
                f2.WriteLine("TP 68% Nav Acc(m) = {0:F2}", tp.GetPercentile(68, -9999.0));
                f2.WriteLine("TP 95% Nav Acc(m) = {0:F2}", tp.GetPercentile(95, -9999.0));
                f2.WriteLine("Min TP Nav Acc(m) = {0:F2}", tp.Stats_Min());
                f2.WriteLine("Max TP Nav Acc(m) = {0:F2}", tp.Stats_Max());
                f2.WriteLine("Mean TP Nav Acc(m) = {0:F2}", tp.Stats_Mean());
                f2.WriteLine("FP 50% Nav Acc(m) = {0:F2}", fp.GetPercentile(50, -9999.0));
                f2.WriteLine("FP 68% Nav Acc(m) = {0:F2}", fp.GetPercentile(68, -9999.0));
                f2.WriteLine("FP 95% Nav Acc(m) = {0:F2}", fp.GetPercentile(95, -9999.0));
                f2.WriteLine("Min FP Nav Acc(m) = {0:F2}", fp.Stats_Min());
                f2.WriteLine("Max FP Nav Acc(m) = {0:F2}", fp.Stats_Max());
                f2.WriteLine("Mean FP Nav Acc(m) = {0:F2}", fp.Stats_Mean());
                f2.WriteLine("Total Power Samples={0}",vauxStats.DataList.Count);
                f2.WriteLine("50% VAUX(mA)={0:F2}",vauxStats.GetPercentile(50,-9999.0));
                f2.WriteLine("68% VAUX(mA)={0:F2}", vauxStats.GetPercentile(68, -9999.0));
                f2.WriteLine("95% VAUX(mA)={0:F2}",vauxStats.GetPercentile(95, -9999.0));
                f2.WriteLine("Avg VAUX(mA)={0:F2}",vauxStats.Stats_Mean());
                f2.WriteLine("Max VAUX(mA)={0:F2}", vauxStats.Stats_Max(-9999.0));
                f2.WriteLine("50% VMAIN(mA)={0:F2}",vmainStats.GetPercentile(50,-9999.0));
                f2.WriteLine("68% VMAIN(mA)={0:F2}", vmainStats.GetPercentile(68, -9999.0));
                f2.WriteLine("95% VMAIN(mA)={0:F2}",vmainStats.GetPercentile(95,-9999.0));
                f2.WriteLine("Avg VMAIN(mA)={0:F2}",vmainStats.Stats_Mean());
                f2.WriteLine("Max VMAIN(mA)={0:F2}", vmainStats.Stats_Max(-9999.0));
                f2.WriteLine("Avg VIO(mA)={0:F2}",vioStats.Stats_Mean());
                f2.WriteLine("Max VIO(mA)={0:F2}", vioStats.Stats_Max(-9999.0));
                f2.WriteLine("Avg VAUX + VMAIN + VIO(mA)={0:F2}",vauxStats.Stats_Mean()+vmainStats.Stats_Mean() + vioStats.Stats_Mean());
                f2.WriteLine("Max VAUX + VMAIN + VIO(mA)={0:F2}",vauxStats.Stats_Max(-9999.0)+vmainStats.Stats_Max(-9999.0) + vioStats.Stats_Max(-9999.0));  
                // Marks the end of the header; the summary reader stops here and never reads the
                // records.
                f2.WriteLine(END_HEADER_LINE);
                f2.WriteLine(new TricklePowerFields().CaptionString());
                foreach (TricklePowerFields p2 in fields)
                {
                    f2.WriteLine(p2.ToString());
                }
            }

            //TTFF TRB output start here
            try
            {
                // Takes the sixth backslash-separated segment of the full path. A shorter path
                // throws, and the empty catch below then skips the test status.
                string swVer = Regex.Split(fileFullName, "\\\\")[5];
                string[] TestNames = Regex.Split(swVer, "-");
                // The test key joins the first two '-'-separated parts of that segment without a
                // separator.
                string msgIDFound = TestNames[0] + TestNames[1];
                string testname = string.Format("{0}", msgIDFound); //There is no other differnet test postfix needed, if it comes up in 2nd week somewhere we can add postfix
                if (clsGlobal.TestsStatus == null)
                    clsGlobal.TestsStatus = new Hashtable();

                if (!clsGlobal.TestsStatus.ContainsKey(testname))
                {
                    clsGlobal.TestsStatus.Add(testname, new List<HighLevelTestStatus>()); //This creates key but won't get ovverriden later
                }

                bool bAddedbefore = false;
                List<HighLevelTestStatus> alreadyAddedReports = (List<HighLevelTestStatus>)clsGlobal.TestsStatus[testname];
                foreach (HighLevelTestStatus Htst in alreadyAddedReports) //Prevent adding same report status more than once - Can happen for TB and TE swvers uinder StatusMainPath
                {
                    // Substring match in both directions, so version strings where one contains
                    // the other count as the same report.
                    if (Htst.swVersion.Contains(swVersion) || swVersion.Contains(Htst.swVersion))
                    {
                        bAddedbefore = true;
                        break;
                    }
                }

                if (!bAddedbefore)
                {
                    HighLevelTestStatus Mytst = new HighLevelTestStatus();
                    Mytst.rawDataPath = string.Format("..\\LA9xx_DutyCycle\\{0}", swVer);
                    Mytst.passFail = eTestStatus.PASS; //Always pass right now
                    Mytst.detailReportPath = string.Format("..\\LA9xx_DutyCycle\\TricklePowerReport\\TricklePowerSummary.html", new object[0]);    
                    Mytst.swVersion = string.Format("{0} {1}", swVersion, DutName);
                    // Keeps the log path up to its last underscore; with no underscore, Remove(-1)
                    // throws and the status is not added.
                    Mytst.rtRaiseFileSubPath = fileFullName.Remove(fileFullName.LastIndexOf('_'));
                    ((List<HighLevelTestStatus>)clsGlobal.TestsStatus[testname]).Add(Mytst);
                }
            }
            catch
            {
               
            }
        }


        /// <summary>
        /// Writes summary_TP.xml from the header of every *.csv in dir, whoever wrote it, then
        /// renders summary_TP.html through an XSL file from the installed directory. With no CSVs,
        /// the XML is closed right after the opening element and no HTML is made.
        /// </summary>
        private void Summary_LSM_TricklePower(string dir)
        {
            string outputFile = dir + "\\summary_TP.xml";
            StreamWriter f = new StreamWriter(outputFile);
            f.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            f.WriteLine("<TricklePower>");
            
            try
            {
                DirectoryInfo d = new DirectoryInfo(dir);
                FileInfo[] Files = d.GetFiles("*.csv");
                if(Files.Length==0) 
                {
                    f.Close();
                    return;
                }

                StreamReader r;
                string s;
                Hashtable ht;
                List<string> keysDefOrder;
                foreach (FileInfo g in Files)
                {
                    r = g.OpenText();
                    string path = g.Name;
                    ht = new Hashtable();
                    s = r.ReadLine();
                    keysDefOrder = new List<string>();
                    while (s != null)
                    {
                        if (!string.IsNullOrEmpty(s))
                        {
                            // Only the header is read; parsing stops at the end marker or at end
                            // of file.
                            if (s == END_HEADER_LINE)
                            {
                                break;
                            }

                            // Splits on the first '=' only, so a value may itself contain '=';
                            // lines without '=' are ignored.
                            string[] p = s.Split(new[] { '=' }, 2);
                            if (p.Length > 1)
                            {
                                string key = p[0].Trim();
                                // For a repeated key the first value wins, and keysDefOrder keeps
                                // the order in which keys first appeared.
                                if (!ht.ContainsKey(key))
                                {
                                    keysDefOrder.Add(key);
                                    ht.Add(key, p[1].Trim());
                                }
                            }
                        }
                        s = r.ReadLine();                       
                    }
                    printTPSummary(f, ht,keysDefOrder);
                    keysDefOrder.Clear();
                    ht.Clear();
                    r.Close();
                }
                f.WriteLine("</TricklePower>");
                f.Close();

                string outputHTML = dir + "\\summary_TP.html";
                // Runs only if every CSV was read without an exception.
                GenerateHTMLReport(outputFile, outputHTML, ConfigurationManager.AppSettings["InstalledDirectory"] + "\\scripts\\tp.xsl");
            }
            catch (Exception e)
            {
                f.Close();
                if (clsGlobal.ScriptDone) { MessageBox.Show(e.Message + "\n\nStack Trace: " + e.StackTrace, "ERROR"); }
            }
            GC.Collect();
        }

        /// <summary>
        /// Writes one swVersion element for a CSV header. Pass criteria are derived from the
        /// header. Example: Full Power 22.5 with expected 20 gives FULL 22.50 with criteria 20.00
        /// "&lt;", and TRKL 77.50 with criteria 80.00 "&gt;". Data density is checked against a
        /// fixed 99.
        /// </summary>
        private void printTPSummary(StreamWriter f, Hashtable myH,List<string> keysList)
        {
            double fullpowerpercentage = 0;
            double exptedFP = 0;
            double densities = 0;
            double testcriteria = 99;
            // Nothing is written for a missing writer or table, so the summary has no element for
            // that CSV.
            if (f == null || myH == null)
                return;
            string swVersion = "Unknown";
            string KEY = "SW Version";
            if (myH.ContainsKey(KEY))
            {
                swVersion = (string)myH[KEY];
            }

            string dutname = string.Empty;
            KEY = "DUT Name";
            if (myH.ContainsKey(KEY))
            {
                dutname = (string)myH[KEY];
            }

            string testTime = string.Empty;
            KEY = "Log time";
            if (myH.ContainsKey(KEY))
            {
                testTime = (string)myH[KEY];
            }

            string fullpowertime = string.Empty;
            KEY = "On time(ms)";
            if (myH.ContainsKey(KEY))
            {
                fullpowertime = (string)myH[KEY];
            }
            
            string cycletime = string.Empty;
            KEY = "Cycle(s)";
            if (myH.ContainsKey(KEY))
            {
                cycletime = (string)myH[KEY];
            }
            // Attribute values are written as read from the header text, without escaping.
            f.WriteLine("\t<swVersion name=\"{0}\" TestTime=\"{1}\" FullPowerTime=\"{2}\" CycleTime=\"{3}\">", swVersion, testTime, fullpowertime, cycletime);

            KEY = "Full Power(%)";
            if (myH.ContainsKey(KEY))
            {
                fullpowerpercentage = Convert.ToDouble((string)myH[KEY]);
            }

            KEY = "Expected FP(%)";
            if (myH.ContainsKey(KEY))
            {
                exptedFP = Convert.ToDouble((string)myH[KEY]);
            }

            KEY = "Data Densitiy(%)";
            if (myH.ContainsKey(KEY))
            {
                densities = Convert.ToDouble((string)myH[KEY]);
            }

            f.WriteLine("\t\t<field name=\"FULL\" value=\"{0:F2}\" criteria=\"{1:F2}\" direction=\"&lt;\" units=\"%\"/>", fullpowerpercentage, exptedFP);
            // TRKL is the complement of the full-power share, and its criteria are the complement
            // of the expected share.
            f.WriteLine("\t\t<field name=\"TRKL\" value=\"{0:F2}\" criteria=\"{1:F2}\" direction=\"&gt;\" units=\"%\"/>", 100 - fullpowerpercentage, 100 - exptedFP);
            f.WriteLine("\t\t<field name=\"Data Density\" value=\"{0:F2}\" criteria=\"{1:F2}\" direction=\"&gt;\" units=\"%\"/>", densities, testcriteria);
            f.WriteLine("\t\t<field name=\"DUT Name\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", dutname);
            // Keys in this list are not repeated in the generic field loop below.
            List<string> massFields = new List<string>();
            massFields.Add( "Full Power(%)");
            massFields.Add( "Expeced TP(%)");
            massFields.Add("Data Densitiy(%)");
            massFields.Add("DUT Name");
            massFields.Add("SW Version");

            // All other header keys are written in header order, with empty criteria, direction
            // and units.
            foreach (string mykey in keysList)
            {
                if (!massFields.Contains(mykey))                    
                {
                    if (myH.ContainsKey(mykey))
                    {
                        f.WriteLine("\t\t<field name=\"{0}\" value=\"{1:F2}\" criteria=\"\" direction=\"\" units=\"\"/>", mykey, (string)myH[mykey]);
                    }
                }
            }
            f.WriteLine("\t</swVersion>");
        }
    }
    /// <summary>
    /// One record per kept TOW. readGPSFile_for_TPMode fills it, WriteFieldsToCSV prints it as one
    /// row, and it also feeds the power-mode statistics. The format strings give TOW three
    /// decimals, latitude and longitude six, and accuracy and altitudes two.
    /// </summary>
    public class TricklePowerFields : ReportFields
    {
        public DoubleReportField Tow = new DoubleReportField("TOW", "F3");
        public BooleanReportField NavValid = new BooleanReportField("NavValid");
        public IntReportField NavType = new IntReportField("NavType");
        public StringReportField PowerMode = new StringReportField("Power Mode");
        public DoubleReportField NavAcc = new DoubleReportField("Nav Acc", "F2");
        public DoubleReportField MeasLat = new DoubleReportField("Meas Lat", "F6");
        public DoubleReportField MeasLon = new DoubleReportField("Meas Lon", "F6");
        public DoubleReportField MeasAlt = new DoubleReportField("Meas Alt", "F2");
        public DoubleReportField RefLat = new DoubleReportField("Ref Lat", "F6");
        public DoubleReportField RefLon = new DoubleReportField("Ref Lon", "F6");
        public DoubleReportField RefAlt = new DoubleReportField("Ref Alt", "F2");

        /// <summary>
        /// Returns all eleven fields in declaration order.
        /// </summary>
        protected override ReportField[] GetFields()
        {
            return new ReportField[]
            {
                Tow, 
                NavValid,
                NavType,
                PowerMode,
                NavAcc, 
                MeasLat,
                MeasLon,
                MeasAlt,
                RefLat,
                RefLon,
                RefAlt
            };
        }
    }
}
