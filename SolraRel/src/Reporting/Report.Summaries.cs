/*
 * Builds summary reports from per-reset CSV logs read by column index, and writes the APM CSVs
 * that feed one of those summaries. It also counts protocol messages in .gps and .gp2 logs against
 * a master message list, and pairs data logger commands with their responses. For the reset and
 * APM reports, SummaryByColumns feeds each file to ReadColumnsFile, which fills nested hashtables
 * keyed by SW key, reset type and file name; AddColumnsRow adds each row's statistics, and the
 * result is written as XML and then turned into HTML. perRxSetupData is shared and is cleared
 * before and after each summary. The coverage counters look up sub IDs in MsgCounts, so
 * ReadOSPMasterListIntoMsgCounts has to run before them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using SolraRel.Analysis;
using SolraRel.Data;
using SolraRel.General;

namespace SolraRel.Reporting
{
    /// <summary>
    /// Summaries of per-reset CSV files read by column index (the TTFF automotive and the APM
    /// reports), the protocol coverage counters and the data logger helpers.
    /// </summary>
    public partial class Report : IDisposable
    {
        #region Reset summary by column
        /// <summary>
        /// Summarises the reset CSVs of dir (the *_PositionBias.csv ones when isPositionBias; not
        /// the _ttff and loss-of-fix ones) into
        /// summary_reset[_PositionBias].xml/.html. Each row gives its TTFF from column ttffIdx, its
        /// position from latIdx..altIdx and its reference from refLatIdx..refAltIdx; the C/N0
        /// values start at cnoIdx. With a TTFF limit set, a TTFF not above 0 or not below LimitVal
        /// is a miss. Rows are grouped by SW version (and DUT), reset type (column 2) and file.
        /// </summary>
        protected void Summary_Reset_Automotive(string dir, int refLatIdx, int refLonIdx, int refAltIdx, int latIdx, int lonIdx, int altIdx,
            int ttffIdx, int cnoIdx, bool isPositionBias)
        {
            // A name ending in _PositionBias.csv is kept only when isPositionBias is set. The
            // third test is needed because a_ttff_PositionBias.csv also ends in _PositionBias.csv
            // and would pass the first test in that mode. Sorting by name fixes the order in which
            // files are read.
            List<FileInfo> files = new DirectoryInfo(dir).GetFiles("*.csv")
                .Where(f => f.Name.EndsWith("_PositionBias.csv") == isPositionBias && !f.Name.EndsWith("_ttff.csv") && !f.Name.EndsWith("_ttff_PositionBias.csv")
                    && !f.Name.EndsWith("_LossOfFix.csv"))
                .OrderBy(f => f.Name).ToList();
            // The suffix keeps the position bias summary from overwriting the plain summary_reset
            // files in the same directory.
            string suffix = isPositionBias ? "_PositionBias" : string.Empty;
            SummaryByColumns(dir, files, refLatIdx, refLonIdx, refAltIdx, latIdx, lonIdx, altIdx, ttffIdx, cnoIdx,
                "summary_reset" + suffix, "reset", "resetReport.xsl");
        }

        /// <summary>
        /// APM summary of the *_apm.csv files createCSVFromGPSforAPM wrote in dir.
        /// </summary>
        public void Summary_APM(string dir, int refLatIdx, int refLonIdx, int refAltIdx, int latIdx, int lonIdx, int altIdx, int ttffIdx, int cnoIdx)
        {
            // Only the files that createCSVFromGPSforAPM names <name>_apm.csv are read, and the
            // reset type sits in column 2 of them as well.
            List<FileInfo> files = new DirectoryInfo(dir).GetFiles("*_apm.csv").OrderBy(f => f.Name).ToList();
            SummaryByColumns(dir, files, refLatIdx, refLonIdx, refAltIdx, latIdx, lonIdx, altIdx, ttffIdx, cnoIdx,
                "summary_APM", "apm", "resetReport.xsl");
        }

        private void SummaryByColumns(string dir, List<FileInfo> files, int refLatIdx, int refLonIdx, int refAltIdx, int latIdx, int lonIdx, int altIdx,
            int ttffIdx, int cnoIdx, string outName, string rootTag, string xsl)
        {
            // With no matching files, neither XML nor HTML is written, so an older summary in dir
            // is left as it is.
            if (files.Count == 0)
            {
                return;
            }
            // Maps the SW key to a Header1DataClass. Its Header2DataHash maps each reset type to a
            // PerEnvReport, whose PerSiteData maps each file name to a ReportElements.
            Hashtable perSW = new Hashtable();
            // Cleared so that printTestSetup writes only the setups of the DUTs read by this
            // summary.
            perRxSetupData.Clear();
            foreach (FileInfo fi in files)
            {
                ReadColumnsFile(fi, perSW, refLatIdx, refLonIdx, refAltIdx, latIdx, lonIdx, altIdx, ttffIdx, cnoIdx);
            }

            string xmlFile = Path.Combine(dir, outName + ".xml");
            using (StreamWriter sw = new StreamWriter(xmlFile))
            {
                sw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                sw.WriteLine("<{0}>", rootTag);
                // Keys are sorted because Hashtable enumeration order is not defined; sorting
                // keeps the XML order stable between runs.
                foreach (string swKey in perSW.Keys.Cast<string>().OrderBy(k => k))
                {
                    Header1DataClass swData = (Header1DataClass)perSW[swKey];
                    // The key can include the DUT ID, which ReadColumnsFile does not scrub, so it
                    // is escaped here.
                    sw.WriteLine("\t<swVersion name=\"{0}\">", XmlEscape(swKey));
                    foreach (string envKey in swData.Header2DataHash.Keys.Cast<string>().OrderBy(k => k))
                    {
                        PerEnvReport env = (PerEnvReport)swData.Header2DataHash[envKey];
                        sw.WriteLine("\t\t<environment name=\"{0}\">", XmlEscape(envKey));
                        foreach (string siteKey in env.PerSiteData.Keys.Cast<string>().OrderBy(k => k))
                        {
                            ReportElements re = (ReportElements)env.PerSiteData[siteKey];
                            sw.WriteLine("\t\t\t<site number=\"{0}\">", XmlEscape(siteKey));
                            printResetSummary(sw, re.TTFFSamples.Samples, re.NumberOfMisses, re.NumberOf3SVOrLessFix);
                            // Falls back to the 50th, 67th and 95th percentiles when no Percentile
                            // setting is given.
                            string percentile = string.IsNullOrEmpty(Percentile) ? "50,67,95" : Percentile;
                            double timeout;
                            // An unparsable TimeoutVal becomes -9999, the same value the error and
                            // C/N0 series pass as their timeout.
                            if (!double.TryParse(TimeoutVal, out timeout))
                            {
                                timeout = -9999;
                            }
                            printSampleData(sw, re.TTFFSamples, percentile, TTFFLimit, timeout, "TTFF", "sec");
                            printSampleData(sw, re.Position2DErrorSamples, percentile, HrErrLimit, -9999, "2-D Error", "m");
                            printSampleData(sw, re.VerticalErrorSamples, percentile, VerticalErrLimit, -9999, "Vertical Error", "m");
                            printSampleData(sw, re.CNOSamples, percentile, "", -9999, "CNO", "dbHz");
                            sw.WriteLine("\t\t\t</site>");
                        }
                        sw.WriteLine("\t\t</environment>");
                    }
                    sw.WriteLine("\t</swVersion>");
                }
                // The test setup and the errors log follow every swVersion element inside the same
                // root.
                printTestSetup(sw);
                printErrorsLog(dir, sw);
                sw.WriteLine("</{0}>", rootTag);
            }
            // Cleared again so the next summary does not reuse this one's setups.
            perRxSetupData.Clear();
            // The stylesheet comes from the installed scripts folder, and both the reset and APM
            // summaries pass resetReport.xsl.
            GenerateHTMLReport(xmlFile, Path.Combine(dir, outName + ".html"), InstalledDirectory + "\\scripts\\" + xsl);
        }

        private void ReadColumnsFile(FileInfo fi, Hashtable perSW, int refLatIdx, int refLonIdx, int refAltIdx, int latIdx, int lonIdx, int altIdx,
            int ttffIdx, int cnoIdx)
        {
            // These defaults are kept when the header has no SW Version or DUT ID line.
            string swVersion = "SW Version: Not detected";
            string dutId = "N/A";
            Hashtable setup = new Hashtable();
            using (StreamReader sr = fi.OpenText())
            {
                string line;
                // The header is a run of key=value lines. Without an END_HEADER_LINE the whole
                // file is used up as header, and the data loop below reads nothing.
                while ((line = sr.ReadLine()) != null && line != END_HEADER_LINE)
                {
                    // Splits at the first '=' only, so a value may itself contain '='. For
                    // example, "Test Name= APM-Hot" gives the key "Test Name" and the value
                    // "APM-Hot".
                    string[] item = line.Split(new char[] { '=' }, 2);
                    if (item.Length < 2)
                    {
                        continue;
                    }
                    string key = item[0].Trim();
                    // Trailing commas are removed, so "SW Version=4.1,,," gives "4.1".
                    string value = item[1].Trim().Trim(',');
                    if (key == "SW Version")
                    {
                        // The characters <, =, > and & become underscores.
                        swVersion = Regex.Replace(value, @"[\u003C-\u003E&]", "_");
                    }
                    else if (key == "DUT ID")
                    {
                        dutId = value;
                    }
                    setup[key] = value;
                }
                // The first file read for a DUT supplies its setup, and later files of the same
                // DUT do not replace it.
                if (!perRxSetupData.ContainsKey(dutId))
                {
                    perRxSetupData.Add(dutId, setup);
                }
                // For example, version 4.1 with DUT ID D3 gives the key "4.1 D3". Without a DUT ID
                // the version alone is the key, so those files share one group.
                string swKey = dutId == "N/A" ? swVersion : swVersion + " " + dutId;
                Header1DataClass swData = perSW[swKey] as Header1DataClass;
                if (swData == null)
                {
                    swData = new Header1DataClass();
                    perSW[swKey] = swData;
                }

                // Skips the caption line, which follows END_HEADER_LINE.
                sr.ReadLine(); // captions
                double limit;
                // A miss limit applies only when TTFFLimit is non-empty and LimitVal parses. The
                // second parse exists because the short-circuit leaves limit not definitely
                // assigned for the compiler; when LimitVal does not parse, limit is 0 and hasLimit
                // is false.
                bool hasLimit = TTFFLimit != string.Empty && double.TryParse(LimitVal, out limit);
                double.TryParse(LimitVal, out limit);
                while ((line = sr.ReadLine()) != null)
                {
                    string[] a = line.Split(',');
                    // A row too short to hold the TTFF or either altitude column is skipped.
                    // Latitude, longitude and C/N0 columns out of range are handled by ColumnValue
                    // instead.
                    if (a.Length <= Math.Max(ttffIdx, Math.Max(refAltIdx, altIdx)))
                    {
                        continue;
                    }
                    // A row with a blank reset type is grouped under "Unknown".
                    string resetType = a.Length > 2 && a[2].Trim() != string.Empty ? a[2].Trim() : "Unknown";
                    PerEnvReport env = swData.Header2DataHash[resetType] as PerEnvReport;
                    if (env == null)
                    {
                        env = new PerEnvReport();
                        swData.Header2DataHash[resetType] = env;
                    }
                    // Every row of one file lands in the same site, named after the file without
                    // its extension.
                    string site = Path.GetFileNameWithoutExtension(fi.Name);
                    ReportElements re = env.PerSiteData[site] as ReportElements;
                    if (re == null)
                    {
                        re = new ReportElements();
                        env.PerSiteData[site] = re;
                    }
                    AddColumnsRow(re, a, refLatIdx, refLonIdx, refAltIdx, latIdx, lonIdx, altIdx, ttffIdx, cnoIdx, hasLimit, limit);
                }
            }
        }

        /// <summary>
        /// Returns -9999 for a negative or out-of-range index and for text that is not a number,
        /// such as an empty cell.
        /// </summary>
        private static double ColumnValue(string[] a, int idx)
        {
            double v;
            return idx >= 0 && idx < a.Length && double.TryParse(a[idx].Trim(), out v) ? v : -9999;
        }

        /// <summary>
        /// Adds one reset row to the site statistics: the TTFF (and a miss when it is not above 0
        /// or not below the limit), the 2-D and vertical errors of the first fix against the row's
        /// reference (-9999 without a fix) and the non-zero C/N0 values.
        /// </summary>
        protected static void AddColumnsRow(ReportElements re, string[] a, int refLatIdx, int refLonIdx, int refAltIdx, int latIdx, int lonIdx, int altIdx,
            int ttffIdx, int cnoIdx, bool hasLimit, double limit)
        {
            double ttff = ColumnValue(a, ttffIdx);
            // With a limit of 60, a TTFF of 59.9 counts as a hit, while 60, 0 or a missing TTFF
            // (-9999) count as misses.
            if (hasLimit && (ttff <= 0 || ttff >= limit))
            {
                re.NumberOfMisses += 1;
            }
            double lat = ColumnValue(a, latIdx), lon = ColumnValue(a, lonIdx), alt = ColumnValue(a, altIdx);
            double refLat = ColumnValue(a, refLatIdx), refLon = ColumnValue(a, refLonIdx), refAlt = ColumnValue(a, refAltIdx);
            double err2D = -9999, errVert = -9999;
            // The horizontal error needs latitude and longitude on both the fix and the reference;
            // altitude is optional for it. The vertical error also needs both altitudes and is
            // their plain absolute difference.
            if (lat != -9999 && lon != -9999 && refLat != -9999 && refLon != -9999)
            {
                PositionErrorCalc calc = new PositionErrorCalc();
                calc.GetPositionErrorsInMeter(lat, lon, alt, refLat, refLon, refAlt);
                err2D = calc.HorizontalError;
                if (alt != -9999 && refAlt != -9999)
                {
                    errVert = Math.Abs(alt - refAlt);
                }
            }
            // A -9999 value is passed to InsertSample like any other value.
            re.TTFFSamples.InsertSample(ttff);
            re.Position2DErrorSamples.InsertSample(err2D);
            re.VerticalErrorSamples.InsertSample(errVert);
            // Reads at most 18 columns starting at cnoIdx and stops at the row end. For example,
            // with cnoIdx 20 and 30 fields it reads columns 20 to 29; a negative cnoIdx reads
            // none. Only values above 0 are kept, so zero and blank signal columns are dropped.
            for (int i = cnoIdx; i >= 0 && i < a.Length && i < cnoIdx + 18; i++)
            {
                double cno = ColumnValue(a, i);
                if (cno > 0)
                {
                    re.CNOSamples.InsertSample(cno);
                }
            }
        }

        /// <summary>
        /// One APM row per valid message 41 fix of gpsFile after its first, in the column layout Summary_APM reads:
        /// TOW, reset#, reset type, time since the previous fix, priority, limits, #SV, HDOP,
        /// EHPE, position, reference, speed, heading and C/N0 (unknown in a .gps fix: 0).
        /// </summary>
        private void createCSVFromGPSforAPM(string gpsFile, string name, string reportLimit, string csvLimit, string resetType, string priority)
        {
            // The CSV is written beside the log as <name>_apm.csv, the pattern Summary_APM
            // searches for.
            string csvFile = Path.Combine(Path.GetDirectoryName(gpsFile), name + "_apm.csv");
            using (StreamReader sr = new StreamReader(gpsFile))
            using (StreamWriter sw = new StreamWriter(csvFile))
            {
                string swVersion = "Version Unknown";
                // Rows are held in memory because the header, which needs the SW version found
                // anywhere in the log, has to be written before them.
                List<string> rows = new List<string>();
                double prevTow = -9999;
                int n = 0;
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.StartsWith("SW Version"))
                    {
                        // Takes the text after the first ':' or '=', so "SW Version: 4.1" gives
                        // "4.1". With neither character present, the index is -1 + 1 = 0 and the
                        // whole line is kept.
                        swVersion = line.Substring(line.IndexOfAny(new char[] { ':', '=' }) + 1).Trim();
                        continue;
                    }
                    if (!line.StartsWith("41,"))
                    {
                        continue;
                    }
                    FixData fix;
                    try
                    {
                        // Spaces are removed before parsing, and a line that fails to parse is
                        // skipped like an invalid fix.
                        fix = FixData.CreateFromGPSLine41(line.Replace(" ", string.Empty));
                    }
                    catch
                    {
                        continue;
                    }
                    if (!fix.IsValid)
                    {
                        continue;
                    }
                    // The first fix of a log only starts the interval count.
                    if (prevTow == -9999)
                    {
                        prevTow = fix.TOW;
                        continue;
                    }
                    // For example, valid fixes at TOW 100.0 and 101.0 give one row with reset
                    // number 1 and an interval of 1.0.
                    double interval = fix.TOW - prevTow;
                    prevTow = fix.TOW;
                    // 18 formatted fields plus three zeros make the 21 columns of the caption
                    // line. The reference is the same _rxNavData position on every row.
                    rows.Add(string.Format("{0:F3},{1},{2},{3:F1},{4},{5},{6},{7},{8:F2},{9:F2},{10:F7},{11:F7},{12:F2},{13:F7},{14:F7},{15:F2},{16:F2},{17:F2},0,0,0",
                        fix.TOW, ++n, resetType, interval, priority, reportLimit, csvLimit, fix.NumSVsInFix, fix.HDOP, fix.EHPE,
                        fix.MeasPosition.latitude, fix.MeasPosition.longitude, fix.MeasPosition.altitude,
                        _rxNavData.RefLat, _rxNavData.RefLon, _rxNavData.RefAlt, fix.MeasSOG, fix.Heading));
                }
                // ReadColumnsFile expects key=value lines up to END_HEADER_LINE, then one caption
                // line, so this order has to be kept.
                sw.WriteLine("SW Version= " + swVersion);
                sw.WriteLine("Test Name= APM-" + resetType);
                sw.WriteLine("Report Limit= " + reportLimit);
                sw.WriteLine(END_HEADER_LINE);
                sw.WriteLine("TOW,Reset#,Reset Type,Fix Interval,Priority,Report Limit,Limit,#SV in Fix,HDOP,EHPE,Meas Lat,Meas Lon,Meas Alt,Ref Lat,Ref Lon,Ref Alt,SOG,Heading,Avg CNo,CNo,CNo");
                foreach (string row in rows)
                {
                    sw.WriteLine(row);
                }
            }
        }
        #endregion

        #region Protocol coverage
        /// <summary>
        /// Loads the OSP master list (Protocols\Protocol_Coverage\OSPMasterList.xml, elements with
        /// mid, subid and name attributes) into MsgCounts with zero counts. Without that list,
        /// the OSP output messages of Protocols\Protocols.xml (id, subID, name) are the list.
        /// </summary>
        private static void ReadOSPMasterListIntoMsgCounts()
        {
            // Replaced on every call, so earlier counts are dropped. The list stays empty when
            // neither XML file exists.
            MsgCounts = new List<messageCounts>();
            string file = InstalledDirectory + "\\Protocols\\Protocol_Coverage\\OSPMasterList.xml";
            // In the master list, any element that has a mid attribute counts as a message.
            string xpath = "//*[@mid]", midAttr = "mid", sidAttr = "subid";
            if (!File.Exists(file))
            {
                file = InstalledDirectory + "\\Protocols\\Protocols.xml";
                xpath = "//Protocol[@name='OSP']/Output/Message";
                midAttr = "id";
                sidAttr = "subID";
            }
            if (!File.Exists(file))
            {
                return;
            }
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(file);
            foreach (System.Xml.XmlElement e in doc.SelectNodes(xpath))
            {
                uint mid;
                // Elements whose ID is not an unsigned number are skipped.
                if (!uint.TryParse(e.GetAttribute(midAttr), out mid))
                {
                    continue;
                }
                messageCounts mc = new messageCounts(mid);
                uint sid;
                // uint.TryParse leaves 0 on failure, so an entry without a numeric sub ID has
                // subIDFlag false and subID 0.
                mc.subIDFlag = uint.TryParse(e.GetAttribute(sidAttr), out sid);
                mc.subID = sid;
                mc.name = e.GetAttribute("name");
                MsgCounts.Add(mc);
            }
        }

        private static int MidSubIDMsgCountsIndexOf(uint mid, uint subID)
        {
            // An entry without a sub ID matches any sub ID of its ID, so the entry (2, no sub ID)
            // is found for the lookup (2, 5). The first match in list order wins.
            return MsgCounts.FindIndex(m => m.mid == mid && (!m.subIDFlag || m.subID == subID));
        }

        /// <summary>
        /// Counts the messages of a .gps log by ID and sub ID: a line that starts with numbers is a
        /// message; one that g_Protocols cannot decode is a decode error.
        /// </summary>
        private static string NewProtocolGPSCoverageXMLFile(string fp)
        {
            SortedDictionary<string, int[]> counts = new SortedDictionary<string, int[]>(StringComparer.Ordinal);
            foreach (string line in File.ReadLines(fp))
            {
                string[] f = line.Replace(" ", string.Empty).Split(',');
                uint mid, sid = 0;
                // Lines whose first field is not a number, such as header text, are not counted.
                if (f.Length < 2 || !uint.TryParse(f[0], out mid))
                {
                    continue;
                }
                uint.TryParse(f[1], out sid);
                // When no master entry of this ID has a sub ID, the second field is ignored. For
                // example, every line starting with 41 is then counted under "41,0".
                bool hasSid = MsgCounts.Any(m => m.mid == mid && m.subIDFlag);
                if (!hasSid)
                {
                    sid = 0;
                }
                bool bad = false;
                try
                {
                    // With no protocol table loaded the result is null and the line counts as a
                    // decode error. The count test allows at most two entries with a sub ID and
                    // one without before a line counts as a good decode.
                    Hashtable h = clsGlobal.g_Protocols == null ? null : clsGlobal.g_Protocols.ConvertCSVToHash((int)mid, hasSid ? (int)sid : -1, "SSB", line);
                    bad = h == null || h.Count <= (hasSid ? 2 : 1);
                }
                catch
                {
                    bad = true;
                }
                AddCount(counts, mid, sid, bad);
            }
            return WriteCountXML(fp, counts);
        }

        private static string NewProtocolGPSCoverageXMLFileV2(SolraRel.Communication.CommunicationManager comm, StreamWriter errSw, string fp)
        {
            // Picks the .gp2 counter by the path ending in gp2; every other path is read as a .gps
            // text log.
            return fp.EndsWith("gp2") ? NewProtocolGP2CoverageXMLFile(fp) : NewProtocolGPSCoverageXMLFile(fp);
        }

        /// <summary>
        /// As the .gps count, from the A0 A2 frames of a .gp2 log; a frame whose length or end
        /// does not match is a decode error.
        /// </summary>
        private static string NewProtocolGP2CoverageXMLFile(string fp)
        {
            SortedDictionary<string, int[]> counts = new SortedDictionary<string, int[]>(StringComparer.Ordinal);
            foreach (string line in File.ReadLines(fp))
            {
                // The frame may start anywhere in the line and is read as space-separated hex
                // bytes from "A0 A2" onward.
                int i = line.IndexOf("A0 A2", StringComparison.OrdinalIgnoreCase);
                if (i < 0)
                {
                    continue;
                }
                string[] b = line.Substring(i).Trim().Split(' ');
                if (b.Length < 5)
                {
                    continue;
                }
                // The two bytes after the start pair are the big-endian payload length, so "00 0A"
                // gives 10.
                int len = Convert.ToInt32(b[2] + b[3], 16);
                uint mid = Convert.ToUInt32(b[4], 16);
                bool hasSid = MsgCounts.Any(m => m.mid == mid && m.subIDFlag);
                // The byte after the ID is taken as the sub ID only when the master list has sub
                // IDs for that ID.
                uint sid = hasSid && b.Length > 5 ? Convert.ToUInt32(b[5], 16) : 0;
                // A frame has 2 start bytes, 2 length bytes, the payload, 2 checksum bytes and 2
                // end bytes, so a length of 10 needs 18 tokens and a final B3. The checksum value
                // itself is not checked.
                bool bad = b.Length != len + 8 || !string.Equals(b[b.Length - 1], "B3", StringComparison.OrdinalIgnoreCase);
                AddCount(counts, mid, sid, bad);
            }
            return WriteCountXML(fp, counts);
        }

        private static void AddCount(SortedDictionary<string, int[]> counts, uint mid, uint sid, bool bad)
        {
            // The counts use string keys in ordinal order, so "10,0" sorts before "2,0".
            string key = mid + "," + sid;
            int[] c;
            if (!counts.TryGetValue(key, out c))
            {
                c = new int[2];
                counts[key] = c;
            }
            // Slot 0 holds all messages of the key, and slot 1 holds those that were decode
            // errors.
            c[0]++;
            if (bad)
            {
                c[1]++;
            }
        }

        /// <summary>
        /// ProtocolCoverage_&lt;log&gt;.xml beside the log, in the layout UpdateMsgCountTotals
        /// reads: a midID_subID number="mid,sid" line followed by its count and decode error lines.
        /// </summary>
        private static string WriteCountXML(string fp, SortedDictionary<string, int[]> counts)
        {
            // Keeps the log's extension in the name, so log.gps gives
            // ProtocolCoverage_log.gps.xml. An existing file of that name is overwritten.
            string xml = Path.Combine(Path.GetDirectoryName(fp), "ProtocolCoverage_" + Path.GetFileName(fp) + ".xml");
            using (StreamWriter sw = new StreamWriter(xml))
            {
                sw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                sw.WriteLine("<ProtocolCoverage file=\"{0}\">", XmlEscape(Path.GetFileName(fp)));
                foreach (KeyValuePair<string, int[]> item in counts)
                {
                    // The key holds only digits and a comma, so it is written unescaped.
                    sw.WriteLine("\t<midID_subID number=\"{0}\">", item.Key);
                    sw.WriteLine("\t\t<count value=\"{0}\"/>", item.Value[0]);
                    sw.WriteLine("\t\t<decodeErrors value=\"{0}\"/>", item.Value[1]);
                    sw.WriteLine("\t</midID_subID>");
                }
                sw.WriteLine("</ProtocolCoverage>");
            }
            return xml;
        }

        /// <summary>
        /// The totals of MsgCounts: every master list message with its count and decode errors,
        /// under the root AddLogFileListToPrtclCoverageXMLFile puts the log file list into.
        /// </summary>
        private static void CreatePrtclCoverageXMLFile(string smXmlPath)
        {
            using (StreamWriter sw = new StreamWriter(smXmlPath))
            {
                sw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                sw.WriteLine("<OSPProtocolCoverageTest>");
                foreach (messageCounts mc in MsgCounts)
                {
                    // The sub ID is written as "-" when the entry has none. The decode error count
                    // goes into criteria, while units names it.
                    sw.WriteLine("\t<field name=\"{0} {1} {2}\" value=\"{3}\" criteria=\"{4}\" direction=\"\" units=\"decode errors\"/>",
                        mc.mid, mc.subIDFlag ? mc.subID.ToString() : "-", XmlEscape(mc.name), mc.count, mc.BadCount);
                }
                sw.WriteLine("</OSPProtocolCoverageTest>");
            }
        }
        #endregion

        #region Data logger
        /// <summary>
        /// The configuration status test has the same command/response layout as the clear test,
        /// without a logging time and without the clear wait: its pairs are read from the first line.
        /// </summary>
        private void createCmdsStatusCSV(string filepath, string csvSubPath, string settingInt, string settingDis, string settingSpeed,
            string settingOpt, string settingRec, string storage)
        {
            // Reuses the clear test's CSV writer with a logging time of 0 and its final flag set.
            createCmdClearCSV(filepath, csvSubPath, 0, settingInt, settingDis, settingSpeed, settingOpt, settingRec, storage, true);
        }

        private void summaryDataLoggerStatus(string dir, string csvSubPath, string title)
        {
            // The status summary is the report WriteReportXML writes for this path and title.
            WriteReportXML(dir, csvSubPath, title);
        }

        /// <summary>
        /// Pairs each command with its response (same order) into a row of nextLines: the command
        /// name, then request/response value pairs for interval, distance, speed, memory option and
        /// record type. Returns an error text when the counts differ.
        /// </summary>
        private string writeOSPToCSVFile(StreamWriter sw, List<string> cmds, List<string> resps, List<string> nextLines, int count)
        {
            return PairCommandsAndResponses(cmds, resps, nextLines, count, ',');
        }

        private string writeNMEAToCSVFile(StreamWriter sw, List<string> cmds, List<string> resps, List<string> nextLines, int count)
        {
            // Shares the OSP pairing; both split fields on commas.
            return PairCommandsAndResponses(cmds, resps, nextLines, count, ',');
        }

        private static string PairCommandsAndResponses(List<string> cmds, List<string> resps, List<string> nextLines, int count, char separator)
        {
            // At most count rows are written. A command with no matching response gets empty
            // response cells.
            for (int i = 0; i < count && i < cmds.Count; i++)
            {
                // Drops everything from '*', so "$PSRF,1,2*3F" gives the fields $PSRF, 1 and 2.
                string[] c = cmds[i].Split('*')[0].Split(separator);
                string[] r = i < resps.Count ? resps[i].Split('*')[0].Split(separator) : new string[0];
                List<string> row = new List<string>() { c[0].Trim() };
                // Interleaves the request and response values of fields 1 to 5, which gives 11
                // columns. Fields beyond the fifth are dropped.
                for (int k = 1; k <= 5; k++)
                {
                    row.Add(k < c.Length ? c[k].Trim() : string.Empty);
                    row.Add(k < r.Length ? r[k].Trim() : string.Empty);
                }
                nextLines.Add(string.Join(",", row.ToArray()));
            }
            // The error text starts with a newline and compares the full list sizes, not just the
            // count rows written.
            return cmds.Count == resps.Count ? string.Empty : string.Format("\nERROR: {0} commands, {1} responses", cmds.Count, resps.Count);
        }
        #endregion
    }
}
