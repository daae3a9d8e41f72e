/*
 * Converts test result CSV files into per-file YAML summaries and dispatches test-mode summaries
 * by mode name. ConvertCSVToSDOFormat parses each CSV's key=value header and its data rows, counts
 * misses and limit breaches, and gathers TTFF, 2D, vertical and C/N0 samples in a ReportElements.
 * It then passes the header table to prinSDOHeader and a table of SDOStatsElememt entries to
 * printResultStats. Both read sdoHeaderName.cfg from the installed Config folder, which decides
 * which keys are written and in what order. The TTFF timeout is kept in the shared _timeoutVal
 * field, and _ttffReportType chooses the TTFF column. CheckResponseTime pairs TM4 clock times with
 * later Msg28 track times of one SV to compute response times.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;

namespace SolraRel.Reporting
{
    public partial class Report : IDisposable
    {
        #region SDO Convert
        
        /// <summary>
        /// Output goes to an SDO subfolder of resultDir, one .yaml per .csv. Nothing is created
        /// when the directory is missing or holds no CSV files. An exception in any file closes its
        /// streams, is rethrown to the caller and skips all remaining files.
        /// </summary>
        public void ConvertCSVToSDOFormat(string resultDir) {
            if (false == Directory.Exists(resultDir)) return;

            DirectoryInfo di = new DirectoryInfo(resultDir);
            FileInfo[] ary = di.GetFiles("*.csv");
            if (ary.Length == 0) return;

            string sdoPath = resultDir + "\\SDO";
            if (false == Directory.Exists(sdoPath)) {
                Directory.CreateDirectory(sdoPath);
            }
            
            // Column indexes into each data row: offsetVerticalError = 9, offP = 12, offSQ = 15, offDetail = 20.
            // The per-channel values start at column offDetail.
            int offset2DError = 8; // offset value index on ttff file (orginal - 1)
            int offsetVerticalError = offset2DError + 1;
            int offP = offsetVerticalError + 3;
            int offSQ = offP + 3;
            int offDetail = offSQ + 5;
            // Number of per-channel C/N0 columns read from a full-width row.
            int nSVNum = SolraRel.General.clsGlobal.MAX_CHAN_MSG4;

            double cNO = 0;

            foreach (FileInfo fi in ary) {
                StreamReader sr = null;
                StreamWriter sw = null;
                Hashtable htHeader = null;
                Hashtable htResultStats = null;
                ReportElements repEle = null;

                try {
                    sr = fi.OpenText();

                    // Replace changes every ".csv" in the name, so "run.csv" becomes "run.yaml".
                    // The writer is opened before the header is read, so a file skipped below
                    // still leaves an empty .yaml behind.
                    string yamlFileName = fi.Name.Replace(".csv", ".yaml");
                    sw = new StreamWriter(sdoPath + "\\" + yamlFileName);

                    string curLine = sr.ReadLine();
                    htHeader = new Hashtable();
                    repEle = new ReportElements();
                    // Header lines are read until END_HEADER_LINE or end of file, and blank lines
                    // are skipped. The loop leaves curLine on the marker itself, which the two
                    // reads further down rely on.
                    while (curLine != null) {
                        if (curLine == END_HEADER_LINE) break;
                        if (curLine == string.Empty)
                            curLine = sr.ReadLine();
                        else {
                            // A count of 2 cuts only at the first '=', so "Note=a=b" gives key
                            // "Note" and value "a=b". The first occurrence of a key wins, and a
                            // line without '=' is stored with the value "Unknown".
                            string[] kv = curLine.Split(new char[] { '=' }, 2);
                            if (kv.Length > 1) {
                                string key = kv[0].Trim();
                                string val = kv[1].Trim();
                                if (false == htHeader.ContainsKey(key))
                                    htHeader.Add(key, val);
                            } else if (kv.Length == 1) {
                                string key = kv[0].Trim();
                                if (false == htHeader.ContainsKey(key))
                                    htHeader.Add(key, "Unknown");
                            }
                            curLine = sr.ReadLine();
                        }
                    }
                    // A file with no header keys gets no content and is skipped without error.
                    if (htHeader.Count < 1) {
                        sr.Close();
                        sr = null;
                        sw.Close();
                        sw = null;
                        continue;
                    }

                    if (false == htHeader.ContainsKey("Test Data Store")) {
                        htHeader.Add("Test Data Store", resultDir);
                    }
                    
                    double limit_2DE = 0;
                    double limit_TTFF = 0;
                    if (htHeader.ContainsKey("Test Description")) {
                        string desc = (string)htHeader["Test Description"];     // unused
                    }
                    if (htHeader.ContainsKey("TTFF 95% Limit|s")) {
                        string s_ttff = (string)htHeader["TTFF 95% Limit|s"];
                        if (s_ttff == "N/A") limit_TTFF = -9999;
                        else limit_TTFF = Convert.ToDouble(s_ttff);
                    }
                    if (htHeader.ContainsKey("2D Position Error 95% Limit|m")) {
                        string s_2de = (string)htHeader["2D Position Error 95% Limit|m"];
                        if (s_2de == "N/A") limit_2DE = -9999;
                        else limit_2DE = Convert.ToDouble(s_2de);
                    }
                    // _timeoutVal is a field, so a file without this key keeps the value set by an
                    // earlier file or call.
                    if (htHeader.ContainsKey("TTFF Timeout")) {
                        _timeoutVal = (string)htHeader["TTFF Timeout"];
                    }

                    // The returned flag is ignored. If the config file is missing, neither header
                    // nor statistics are written, because printResultStats makes the same check.
                    prinSDOHeader(sw, htHeader);

                    // curLine still holds END_HEADER_LINE here. The first read yields the line
                    // after the marker and the second replaces it, so that line is skipped and
                    // rows start two lines after the marker.
                    curLine = sr.ReadLine();
                    curLine = sr.ReadLine();
                    while (curLine != null) {
                        if (string.IsNullOrEmpty(curLine)) { curLine = sr.ReadLine(); continue; }
                        // Rows with fewer than five fields are ignored. Any row with five or more
                        // must reach every column read below, up to offDetail plus the channel
                        // count, or the conversion throws.
                        string[] vals = curLine.Split(new char[] { ',' });
                        double ttff_ms = -9999;
                        double altErr = -9999;
                        double altitude = 0;
                        double pos2DError = 0;
                        if (vals.Length >= 5) {
                            int off = 0;
                            // _ttffReportType picks the column holding TTFF, while the 2D error
                            // always comes from column offset2DError (8).
                            ttff_ms = Convert.ToDouble(vals[_ttffReportType]);
                            pos2DError = Convert.ToDouble(vals[offset2DError]);
                            // Example with limit_TTFF 30 and _timeoutVal "120": a TTFF of 0 or 120
                            // counts as a TTFF miss, 45 as over limit, and 20 as neither. The
                            // timeout string is parsed again for every row.
                            if (ttff_ms <= 0) {
                                repEle.NumberOfTTFFMisses++;
                            } else if (ttff_ms == Convert.ToDouble(_timeoutVal)) {
                                repEle.NumberOfTTFFMisses++;
                            } else if (ttff_ms > limit_TTFF && limit_TTFF != 0) {
                                repEle.NumberOfTTFFOutOfLimits++;
                            }

                            // The miss test and the over-limit test for 2D error are separate ifs.
                            // With a positive limit, a non-positive error can only match the
                            // first.
                            if (pos2DError <= 0) {
                                repEle.NumberOf2DMisses++;
                            }

                            if (pos2DError > limit_2DE && limit_2DE != 0) {
                                repEle.NumberOf2DOutOfLimits++;
                            }

                            // The else-if chain adds a row to NumberOfMisses at most once,
                            // whichever TTFF or 2D condition matches first. For example, a row
                            // with TTFF 20 against limit 30 and a 2D error of 0 adds exactly one.
                            if (ttff_ms <= 0) {
                                repEle.NumberOfMisses++;
                            } else if (ttff_ms > limit_TTFF) {
                                repEle.NumberOfMisses++;
                            } else if (pos2DError <= 0) {
                                repEle.NumberOfMisses++;
                            } else if (pos2DError > limit_2DE && limit_2DE != 0) {
                                repEle.NumberOfMisses++;
                            }

                            // Vertical error is the absolute difference of columns offP (12) and
                            // offSQ (15), so 105.5 and 100.0 give 5.5. An altitude of -9999 leaves
                            // altErr at -9999.
                            altitude = Convert.ToDouble(vals[offP]);
                            if (altitude != -9999)
                                altErr = Math.Abs(altitude - Convert.ToDouble(vals[offSQ]));

                            // Every parsed row passes one value to each of these three
                            // collections, misses and -9999 values included; any filtering is left
                            // to InsertSample.
                            repEle.TTFFSamples.InsertSample(ttff_ms);
                            repEle.Position2DErrorSamples.InsertSample(pos2DError);
                            repEle.VerticalErrorSamples.InsertSample(altErr);

                            // Rows shorter than 38 fields carry six fewer channel columns, so the
                            // loop reads nSVNum - 6 values starting at offDetail (20). Channels
                            // whose C/N0 is exactly 0 are not sampled.
                            if (vals.Length < 38) {
                                off = 6;
                            }

                            for (int i = 0; i < (nSVNum - off); i++) {
                                cNO = Convert.ToDouble(vals[offDetail + i]);
                                if (cNO != 0)
                                    repEle.CNOSamples.InsertSample(cNO);
                            }
                        }

                        curLine = sr.ReadLine();
                    }

                    htResultStats = new Hashtable();
                    // fill Stats
                    double ttff_95 = repEle.TTFFSamples.GetPercentile(95, -9999);
                    double ttff_max = repEle.TTFFSamples.Stats_Max(-9999);

                    double pos2d_95 = repEle.Position2DErrorSamples.GetPercentile(95, -9999);
                    double pos2d_max = repEle.Position2DErrorSamples.Stats_Max(-9999);

                    double pov_95 = repEle.VerticalErrorSamples.GetPercentile(95, -9999);
                    double pov_max = repEle.VerticalErrorSamples.Stats_Max(-9999);

                    double cno_95 = repEle.CNOSamples.GetPercentile(95, -9999);
                    double cno_max = repEle.CNOSamples.Stats_Max(-9999);

                    string statsKey;

                    // htResultStats is new for this file and all keys below are distinct, so every
                    // guard passes and each entry is added once. Which entries reach the output,
                    // and in what order, is set by the [Stats] section of the config file.
                    statsKey = "Test Result";
                    if (!htResultStats.ContainsKey(statsKey)) {
                        SDOStatsElememt se = new SDOStatsElememt();
                        se.Value = "N/A";
                        htResultStats.Add(statsKey, se);
                    }

                    statsKey = "Samples";
                    if (!htResultStats.ContainsKey(statsKey)) {
                        SDOStatsElememt se = new SDOStatsElememt();
                        // The sample count comes from TTFFSamples, and "D" writes it as a plain
                        // integer.
                        se.Value = repEle.TTFFSamples.Samples.ToString("D");
                        htResultStats.Add(statsKey, se);
                    }

                    statsKey = "Number of Misses TTFF";
                    if (!htResultStats.ContainsKey(statsKey)) {
                        SDOStatsElememt se = new SDOStatsElememt();
                        se.Value = repEle.NumberOfTTFFMisses.ToString("D");
                        htResultStats.Add(statsKey, se);
                    }

                    statsKey = "Number of Over Limit TTFF";
                    if (!htResultStats.ContainsKey(statsKey)) {
                        SDOStatsElememt se = new SDOStatsElememt();
                        se.Value = repEle.NumberOfTTFFOutOfLimits.ToString("D");
                        htResultStats.Add(statsKey, se);
                    }

                    statsKey = "Number of Misses 2D Position";
                    if (!htResultStats.ContainsKey(statsKey)) {
                        SDOStatsElememt se = new SDOStatsElememt();
                        se.Value = repEle.NumberOf2DMisses.ToString("D");
                        htResultStats.Add(statsKey, se);
                    }

                    statsKey = "Number of Over Limit 2D Position";
                    if (!htResultStats.ContainsKey(statsKey)) {
                        SDOStatsElememt se = new SDOStatsElememt();
                        se.Value = repEle.NumberOf2DOutOfLimits.ToString("D");
                        htResultStats.Add(statsKey, se);
                    }

                    statsKey = "TTFF 95%|s";
                    if (!htResultStats.ContainsKey(statsKey)) {
                        SDOStatsElememt se = new SDOStatsElememt();
                        // Target, Comparison and ComparisonResult are set only when a limit was
                        // given; printResultStats chooses its block form by the Target value. With
                        // limit 30 and a 95th percentile of 28.4, the entry holds Target "30.00",
                        // Value "28.40" and "Pass".
                        if (limit_TTFF != 0) {
                            se.Target = limit_TTFF.ToString("F2");
                            se.Comparison = "<";
                            se.ComparisonResult = (ttff_95 < limit_TTFF) ? "Pass" : "False";
                        }
                        se.Value = ttff_95.ToString("F2");
                        htResultStats.Add(statsKey, se);
                    }

                    statsKey = "TTFF Max|s";
                    if (!htResultStats.ContainsKey(statsKey)) {
                        SDOStatsElememt se = new SDOStatsElememt();
                        se.Value = ttff_max.ToString("F2");
                        htResultStats.Add(statsKey, se);
                    }

                    statsKey = "2D Position Error 95%|m";
                    if (!htResultStats.ContainsKey(statsKey)) {
                        SDOStatsElememt se = new SDOStatsElememt();
                        if (limit_2DE != 0) {
                            se.Target = limit_2DE.ToString("F2");
                            se.Comparison = "<";
                            se.ComparisonResult = (pos2d_95 < limit_2DE) ? "Pass" : "False";
                        }
                        // 2D and vertical values use six decimals while TTFF and C/N0 use two, all
                        // formatted with the current culture.
                        se.Value = pos2d_95.ToString("F6");
                        htResultStats.Add(statsKey, se);
                    }

                    statsKey = "2D Position Error Max|m";
                    if (!htResultStats.ContainsKey(statsKey)) {
                        SDOStatsElememt se = new SDOStatsElememt();
                        se.Value = pos2d_max.ToString("F6");
                        htResultStats.Add(statsKey, se);
                    }

                    statsKey = "Vertical Position Error 95%|m";
                    if (!htResultStats.ContainsKey(statsKey)) {
                        SDOStatsElememt se = new SDOStatsElememt();
                        se.Value = pov_95.ToString("F6");
                        htResultStats.Add(statsKey, se);
                    }

                    statsKey = "Vertical Position Error Max|m";
                    if (!htResultStats.ContainsKey(statsKey)) {
                        SDOStatsElememt se = new SDOStatsElememt();
                        se.Value = pov_max.ToString("F6");
                        htResultStats.Add(statsKey, se);
                    }

                    statsKey = "CNo 95%|dBHz";
                    if (!htResultStats.ContainsKey(statsKey)) {
                        SDOStatsElememt se = new SDOStatsElememt();
                        se.Value = cno_95.ToString("F2");
                        htResultStats.Add(statsKey, se);
                    }

                    statsKey = "CNo Max|dBHz";
                    if (!htResultStats.ContainsKey(statsKey)) {
                        SDOStatsElememt se = new SDOStatsElememt();
                        se.Value = cno_max.ToString("F2");
                        htResultStats.Add(statsKey, se);
                    }

                    printResultStats(sw, htResultStats);

                    sr.Close();
                    sr = null;
                    sw.Close();
                    sw = null;
                    htResultStats.Clear();
                    htResultStats = null;
                } catch (Exception excp) {
                    if (sr != null) {
                        sr.Close();
                        sr = null;
                    }
                    if (sw != null) {
                        sw.Close();
                        sw = null;
                    }
                    if (htResultStats != null) {
                        htResultStats.Clear();
                        htResultStats = null;
                    }
                    if (htHeader != null) {
                        htHeader.Clear();
                        htHeader = null;
                    }
                    if (repEle != null) {
                        repEle.Dispose();
                        htHeader = null;
                    }
                    throw excp;
                }
            }
        }
        /// <summary>
        /// Writes the header part of an SDO file in the key order of the General, TestStationInfo
        /// and TestParameters sections of sdoHeaderName.cfg. It returns false and writes nothing
        /// when the writer is null or the config file is missing, and true otherwise.
        /// </summary>
        private bool prinSDOHeader(StreamWriter s, Hashtable dH) {
            if (s == null) return false;

            string iniFilePath = SolraRel.General.clsGlobal.InstalledDirectory + @"\Config\sdoHeaderName.cfg";
            if (false == File.Exists(iniFilePath)) {
                iniFilePath = null;
                return false;
            }

            SolraRel.Configuration.IniHelper ini = new SolraRel.Configuration.IniHelper(iniFilePath);
            List<string> l_GeneralKeys = ini.GetKeys("General");
            List<string> l_tstKeys = ini.GetKeys("TestStationInfo");
            List<string> l_tpaKeys = ini.GetKeys("TestParameters");
            // With no header table, every configured key is written with "N/A", so the output
            // still shows the full layout.
            if (dH == null) {
                string na = "N/A";
                if (l_GeneralKeys != null) {
                    foreach (string k in l_GeneralKeys) {
                        s.WriteLine(string.Format("{0}:{1}", k, na));
                    }
                }
                if (l_tstKeys != null) {
                    s.WriteLine("Test Station Info:");
                    foreach (string k in l_tstKeys) {
                        s.WriteLine(string.Format("{0}:{1}", k, na));
                    }
                }
                if (l_tpaKeys != null) {
                    s.WriteLine("Test Parameters:");
                    foreach (string k in l_tpaKeys) {
                        s.WriteLine(string.Format("{0}:{1}", k, na));
                    }
                }
            } else {
                string val = string.Empty;
                // Only keys present in dH are written, matched by exact, case-sensitive string
                // lookup. General keys are written unindented as "key:value".
                if (l_GeneralKeys != null) {
                    foreach (string k in l_GeneralKeys) {
                        if (dH.ContainsKey(k)) {
                            val = (string)dH[k];
                            s.WriteLine(string.Format("{0}:{1}", k, val));
                        }
                    }
                }
                if (l_tstKeys != null) {
                    // This heading is written whenever GetKeys returns a list, even if none of its
                    // keys occur in dH.
                    s.WriteLine("Test Station Info:");
                    foreach (string k in l_tstKeys) {
                        if (dH.ContainsKey(k)) {
                            val = (string)dH[k];
                            // A station key containing "SW Version" gets a "DUT " prefix, so "SW
                            // Version" with value "x" is written as a tab followed by "DUT SW
                            // Version:x".
                            if (k.Contains("SW Version")) {
                                s.WriteLine(string.Format("\tDUT {0}:{1}", k, val));
                            } else {
                                s.WriteLine(string.Format("\t{0}:{1}", k, val));
                            }
                        }
                    }
                }
                if (l_tpaKeys != null) {
                    s.WriteLine("Test Parameters:");
                    foreach (string k in l_tpaKeys) {
                        if (dH.ContainsKey(k)) {
                            val = (string)dH[k];
                            s.WriteLine(string.Format("\t{0}:{1}", k, val));
                        }
                    }
                }
            }
            
            iniFilePath = null;
            if (l_GeneralKeys != null) {
                l_GeneralKeys.Clear();
                l_GeneralKeys = null;
            }
            if (l_tstKeys != null) {
                l_tstKeys.Clear();
                l_tstKeys = null;
            }
            if (l_tpaKeys != null) {
                l_tpaKeys.Clear();
                l_tpaKeys = null;
            }

            return true;
        }
        /// <summary>
        /// Writes the "Test Statistics:" section with one entry for each [Stats] key of the same
        /// config file that is present in dH. Entries in dH that the config does not list are
        /// dropped. Nothing is written, not even the heading, when the config file is missing.
        /// </summary>
        private void printResultStats(StreamWriter s, Hashtable dH) {
            if (s == null) return;
            if (dH == null) return;
            if (s == null) return;
            
            string iniFilePath = SolraRel.General.clsGlobal.InstalledDirectory + @"\Config\sdoHeaderName.cfg";
            if (!File.Exists(iniFilePath)) {
                iniFilePath = null;
                return;
            }
            
            SolraRel.Configuration.IniHelper ini = new SolraRel.Configuration.IniHelper(iniFilePath);
            List<string> l_statsKeys = ini.GetKeys("Stats");
            s.WriteLine("Test Statistics:");
            SDOStatsElememt se = new SDOStatsElememt();
            if (l_statsKeys != null) {
                foreach (string k in l_statsKeys) {
                    se.Init();
                    if (dH.ContainsKey(k)) {
                        se = (SDOStatsElememt)dH[k];
                        // An entry whose Target is not "N/A" is printed as an indented block of
                        // Target, Result, Comparison and Comparison Result lines. Any other entry
                        // is a single "key:value" line.
                        if (se.Target != "N/A") {
                            s.WriteLine(string.Format("\t{0}:", k));
                            s.WriteLine(string.Format("\t\t- Target:{0}", se.Target));
                            s.WriteLine(string.Format("\t\t- Result:{0}", se.Value));
                            s.WriteLine(string.Format("\t\t- Comparison:{0}", se.Comparison));
                            s.WriteLine(string.Format("\t\t- Comparison Result:{0}", se.ComparisonResult));
                        } else {
                            s.WriteLine(string.Format("\t{0}:{1}", k, se.Value));
                        }
                    }
                }
            }           
            se = null;
            if (l_statsKeys != null)
                l_statsKeys.Clear();
            l_statsKeys = null;
            ini = null;
        }
        /// <summary>
        /// Returns the operator text for "&lt;", "&gt;", "&lt;=" and "&gt;=" and sets isTrue to the
        /// result of d1 op d2. For example, ("&lt;", 3, 5) gives "&lt;" and true, while ("&gt;=",
        /// 3, 5) gives "&gt;=" and false. Any other operator returns "N/A" with isTrue false.
        /// </summary>
        private string getComparisonString(string inS, double d1, double d2, out bool isTrue) {
            switch (inS) {
                case "<":
                    if (d1 < d2) {
                        isTrue = true;
                        return "<";
                    } else {
                        isTrue = false;
                        return "<";
                    }
                case ">":
                    if (d1 > d2) {
                        isTrue = true;
                        return ">";
                    } else {
                        isTrue = false;
                        return ">";
                    }
                case "<=":
                    if (d1 <= d2) {
                        isTrue = true;
                        return "<=";
                    } else {
                        isTrue = false;
                        return "<=";
                    }
                case ">=":
                    if (d1 >= d2) {
                        isTrue = true;
                        return ">=";
                    } else {
                        isTrue = false;
                        return ">=";
                    }
                default:
                    isTrue = false;
                    return "N/A";
            }
        }
        #endregion



        #region TestMode

        /// <summary>
        /// Dispatches by mode name: TM4 and TM6 go to Summary_AutoTestMsg46TM, TM7 and TM8 go to
        /// Summary_AutoTestMsg63TM, and TM9 goes to Summary_AutoTestTM9. Any other name does
        /// nothing.
        /// </summary>
        public void Summary_TestMode(string dir, string testmode, string powType, int refNum)
        {
		    bool bdBmFlag = false;
		    bool bMsgID46 = true;
		    // The comparison is case-sensitive, so only exactly "dbm" sets the flag.
		    if(powType == "dbm")
                bdBmFlag = true;

            // bMsgID46 is true only for TM4, so TM6 reaches the same method with it false.
            if(testmode != "TM4")
                bMsgID46 = false;

            switch(testmode)
            {
                case "TM4":
                case "TM6":
                    Summary_AutoTestMsg46TM(dir, bdBmFlag, bMsgID46, refNum, 10, 3);
                    break;
                case "TM7":
                case "TM8":
                    Summary_AutoTestMsg63TM(dir, testmode, powType, refNum, 3);
                    break;
                case "TM9":
                    Summary_AutoTestTM9(dir, testmode, powType, 3);
                    break;
                default:
                    break;
            }
               
        }

        /// <summary>
        /// Uses the same flag rules as Summary_TestMode but handles only TM4 and TM6. It calls the
        /// Summary_AutoTestMsg46TM overload that also takes the mode name, passing svNum where the
        /// other method passes refNum.
        /// </summary>
        public void Summary_TestModeGloOrBDS(string dir, string testmode, string powType, int svNum)
        {
            bool bdBmFlag = false;
            bool bMsgID46 = true;
            if (powType == "dbm")
                bdBmFlag = true;

            if (testmode != "TM4")
                bMsgID46 = false;

            switch (testmode)
            {
                case "TM4":
                case "TM6":
                    Summary_AutoTestMsg46TM(dir, testmode, bdBmFlag, bMsgID46, svNum, 10, 3);
                    break;
                default:
                    break;
            }
        }

        #endregion
        #region TM4 adv report
        /// <summary>
        /// Returns (clockDrift - refClk) / pRF, so refClk 96250.00 and clockDrift 96407.551 give
        /// 157.551 / 1575.51 = 0.1. A refClk of zero or below yields -9999, including the -9999
        /// that getRefClockDrift returns for an unlisted frequency.
        /// </summary>
        private double convertHzToPPM(double refClk, double clockDrift)
        {
            double pRF = 1575.51;
            double dPPM = -9999;
            if(refClk > 0)
                dPPM = (clockDrift - refClk) / pRF;
           
            return dPPM;
        }

        /// <summary>
        /// Maps a frequency value to a fixed drift by exact match, so 26000000 gives 96249.07. Any
        /// value not listed returns -9999.
        /// </summary>
        private double getRefClockDrift(int freq)
        {
            double dRefClk = -9999;

            switch (freq)
            {
                case (16369000):
                case (24553500):
                    dRefClk = 96250.00;
                    break;
                case (13000000):
                    dRefClk = 96250.62;
                    break;
                case (16800000):
                case (33600000):
                case (40000000):
                    dRefClk = 96250.26;
                    break;
                case (19200000):
                case (38400000):
                    dRefClk = 96250.55;
                    break; 
                case (26000000):
                    dRefClk = 96249.07;
                    break;
            }
           return dRefClk;
        }

        /// <summary>
        /// Builds a list of response times for one SV. Clock times are the second ':'-separated
        /// field of each line in CSV files whose names contain "TM4Clock" and rxCom. Track times
        /// are the field before ':' in .gps files whose names contain "_Msg28" and rxCom, kept only
        /// where the fourth comma field after ':' equals svNum. Any exception is swallowed and
        /// whatever the list holds so far is returned.
        /// </summary>
        private List<float> CheckResponseTime(string dir, int svNum, string rxCom){
            List<float> list = new List<float>();

            //Constract Msg66 (TM4) List
            List<string> msg66hourList = new List<string>();
            //Constract Msg28 List
            List<string> prnList = new List<string>();

            
			DirectoryInfo di = new DirectoryInfo(dir);
			string[] svFName = null;
			try {
				FileInfo[] fiAry = di.GetFiles("*.csv");
				if (fiAry.Length != 0) {
                    foreach (FileInfo fi in fiAry)
                    {
                        if (fi.Name.Contains("TM4Clock") && fi.Name.Contains(rxCom))
                        {
                            // svFName comes from the last matching clock file. Its part before
                            // "TM4Clock" names the output file "<prefix>_response_time.csv" in
                            // dir.
                            svFName = fi.Name.Split(new string[] { "TM4Clock" }, StringSplitOptions.None);
                            StreamReader sr = fi.OpenText();
                            string curLine = sr.ReadLine();
                            while (curLine != null)
                            {
                                if (curLine == string.Empty) { curLine = sr.ReadLine(); continue; }
                                string[] val = curLine.Split(new char[] { ':' });
                                // Each non-empty line needs a ':'; without one, the index error
                                // ends the whole scan through the outer catch.
                                msg66hourList.Add(val[1]);
                                curLine = sr.ReadLine();
                            }
                        }
                    }
				}

                fiAry = di.GetFiles("*.gps");
                if (fiAry.Length != 0)
                {
                    foreach (FileInfo fi in fiAry)
                    {
                        if (fi.Name.Contains("_Msg28") && fi.Name.Contains(rxCom))
                        {
                            StreamReader sr = fi.OpenText();
                            string curLine = sr.ReadLine();
                            while (curLine != null)
                            {
                                if (curLine == string.Empty) { curLine = sr.ReadLine(); continue; }
                                string[] val = curLine.Split(new char[] { ':' });

                                if (val.Length == 2)
                                {
                                    string[] valval = val[1].Split(new char[] { ',' });
                                    if (Convert.ToInt16(valval[3]) == svNum)
                                    {
                                        prnList.Add(val[0]);
                                    }
                                }
                                curLine = sr.ReadLine();
                            }
                        }
                    }
                }

                string[] clkList = msg66hourList.ToArray();
                string[] prnListArr = prnList.ToArray();

                int start = 0;
                StreamWriter sw = null;
                // If no clock file matched, svFName is null and the writer cannot be created. The
                // empty catch leaves sw null, so times are still computed but no CSV is written.
                try
                {
                    sw = new StreamWriter(Path.Combine(Path.GetFullPath(dir), svFName[0] + "_response_time.csv"));
                    sw.WriteLine("SVTrackTime,TM4CmdTime,ResponseTime(sec)");
                }
                catch { }

                // Each clock time is paired with the first later track time after the last one
                // used, so each track time is used at most once and the scan only moves forward. A
                // clock time with no later track time adds nothing.
                foreach (string inStr in clkList)
                {
                    for (int i = start; i < prnListArr.Length; i++)
                    {
                        if (Convert.ToInt64(prnListArr[i]) > Convert.ToInt64(inStr))
                        {
                            long diff = Convert.ToInt64(prnListArr[i]) - Convert.ToInt64(inStr);

                            // diff / 100000 is stored in hour, the thousands of the remainder in
                            // secs and its last three digits in ms, and f = hour * 60 + secs + ms
                            // * 0.001. For example, diff 203500 gives hour 2, secs 3 and ms 500,
                            // so f = 123.5.
                            long hour = diff / 100000;
                            long min = diff % 100000;

                            long secs = min / 1000;
                            long ms = min % 1000;

                            float f = hour * 60 + secs + (float)(ms * 0.001);

                            // Each pair adds one value to the list and, when the writer exists,
                            // one row of track time, clock time and result.
                            list.Add(f);
                            if (sw != null)
                                sw.WriteLine("{0},{1},{2}", prnListArr[i], inStr, f);
                            start = i + 1;
                            break;
                        }
                    }
                }

                if (sw != null)
                    sw.Close();
			}catch { }

            return list;
        }
        #endregion
    }

}
