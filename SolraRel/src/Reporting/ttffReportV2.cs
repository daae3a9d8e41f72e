/*
 * Builds a reset-test (time to first fix) summary from every CSV file in a directory and writes it
 * as an XML report, which is then turned into HTML. Summary_Reset opens each file and hands it to
 * ProcessFile; ProcessFile calls ReadHeader, which reads the file name and the header lines to
 * find the software version, DUT ID, test name and signal level. ReadHeader then finds or creates
 * the matching slot in the inherited reportDataHash tree and registers a test status in
 * clsGlobal.TestsStatus. ProcessFile then adds each data row's TTFF, position-error, satellite,
 * CNO and power samples to that slot. Once all files are read, writeResetSummaryXMLFileNew walks
 * the tree, works out yield and pass/fail per site, writes the XML, clears the shared tables and
 * applies an XSL stylesheet.
 */
using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using System.Configuration;
using System.Windows.Forms;
using SolraRel.Data;
using SolraRel.General;

namespace SolraRel.Reporting
{
    /// <summary>
    /// Reset-report variant of TTFFReport: it reuses the inherited data tables, limits and print
    /// helpers, and fills and writes them with the layout-specific logic below.
    /// </summary>
    public class TTFFReportV2 : TTFFReport
    {
        #region Member Functions
        /// <summary>
        /// Passes the report directory and reference position unchanged to TTFFReport; nothing else
        /// is set up here.
        /// </summary>
        public TTFFReportV2(string dir, PositionInLatLonAlt refPosition)
            : base(dir, refPosition)
        {
        }

        /// <summary>
        /// Parse file name and file header  to retrieve reset test information
        /// </summary>
        /// <param name="sr">Test data file stream</param>
        /// <param name="fname">Test data file name</param>
        /// <param name="workingHeaderName">Header name parsed (swVer, DUT_ID or cno)</param>
        /// <param name="workingHeader1Hash">Parsed Header1</param>
        /// <param name="workingHeader2Hash">Parsed Header2</param>
        private void ReadHeader(StreamReader sr, string fname, out string workingHeaderName, out Header1DataClass workingHeader1Hash, out PerEnvReport workingHeader2Hash)
        {
            #region Parse the file name to extract CNO and test name info

            // Updated regular expresion to consider testname with special character "-"
            string pattern;
            // Example: "log_com3_resetHot_-130.5.csv" matches with the optional "reset" prefix
            // taken off, giving testName "Hot" and cno "-130.5"; the "(\.\d)?" group keeps at most
            // one decimal digit in cno.
            pattern = @"_(com|COM|tcp|TCP|i2c|I2C|SPI)\d+_(reset)*(?<testName>\w+\s*[-]*\s*[a-zA-Z\s]*)_(?<cno>-?\d+(\.\d)?)";
            Regex reFileName = new Regex(pattern, RegexOptions.Compiled);
            bool isMatched = reFileName.IsMatch(fname);
            // "Unknown" is a sentinel: later header lines ("Test Name", "Signal Level", "Test ID")
            // fill these in only while they still hold it.
            string cno = "Unknown";
            string testName = "Unknown";
            if (isMatched)
            {
                cno = reFileName.Match(fname).Result("${cno}");
                testName = reFileName.Match(fname).Result("${testName}");
            }
            #endregion

            #region Parse the file header to TestName and SoftwareVersion
            // The first header line must carry "SW Version = ..."; anything else there makes the
            // version read "SW Version: Not detected".
            string swVer = string.Empty;

            string line = sr.ReadLine();
            if (!string.IsNullOrEmpty(line))
            {
                line = line.Trim(new Char[] { ',' });
                if (!string.IsNullOrEmpty(line))
                {
                    pattern = @"SW Version\s*=\s*(?<swVer>.*)";
                    Regex reSwVer = new Regex(pattern, RegexOptions.Compiled);
                    isMatched = reSwVer.IsMatch(line);
                    if (isMatched)
                    {
                        swVer = reSwVer.Match(line).Result("${swVer}").Trim();
                        // Check "?w=0x7f&h=p1", Special characters are "replaced with "_"
                        swVer = Regex.Replace(swVer, @"[^\u0021-\u007E]", " ");
                        swVer = Regex.Replace(swVer, @"[\u003C-\u003E]", "_");
                        swVer = swVer.Replace("&", "_");
                        swVer = swVer.Trim();
                        swVer = swVer.Trim(new Char[] { ',' });
                    }
                    else
                    {
                        swVer = "SW Version: Not detected";
                    }
                }
            }
            else
            {
                swVer = "SW Version: Not detected";
            }
            #endregion

            #region Parse file header to get DUT_ID and rest of HDR1



            // The second header line is expected to hold "DUT ID = ..."; if it does not, every
            // such file shares the key "N/A" in perRxSetupData.
            string DutId = "N/A";
            Hashtable dutSetup = new Hashtable(); // setup per SW version/DUT

            line = sr.ReadLine();
            if (!string.IsNullOrEmpty(line))
            {
                pattern = @"DUT ID\s*=\s*(?<DUT_ID>.*)";
                Regex reDutId = new Regex(pattern, RegexOptions.Compiled);
                isMatched = reDutId.IsMatch(line);
                if (isMatched)
                {
                    DutId = reDutId.Match(line).Result("${DUT_ID}").Trim().Replace("&", "_");
                    // The DUT ID is appended to the version, so files from different DUTs with the
                    // same software become separate top-level groups in the GroupBySWVersion
                    // layout.
                    swVer = string.Format("{0} {1}", swVer, DutId);
                    if (!perRxSetupData.ContainsKey(DutId))
                    {
                        // The key keeps its trailing space as written; it is stored only for a DUT
                        // ID not yet in perRxSetupData.
                        dutSetup.Add("DUT ID ", DutId);
                    }
                }
            }

            int headerLineCount = 0;
            string productFamily = string.Empty;
            string resetType = string.Empty;
            // Only the first file seen for a DUT ID has its full header stored in perRxSetupData;
            // later files with the same DUT ID take the else branch, which pulls out the same key
            // fields but keeps no setup table.
            if (!perRxSetupData.ContainsKey(DutId))
            {
                #region parse header line 1
                // Reads until END_HEADER_LINE or end of stream, leaving the reader at the line
                // after the marker, which ProcessFile then reads as the column header.
                while ((line = sr.ReadLine()) != null)
                {
                    line = line.Trim(new Char[] { ',' });
                    if (string.IsNullOrEmpty(line)) { continue; }
                    if (line == END_HEADER_LINE) { break; }
                    // Splitting into at most two parts keeps any further '=' inside the value.
                    // Because Hashtable.Add throws on a repeated key, a header that repeats a name
                    // throws here, and Summary_Reset's catch handles it.
                    string[] parsedLine = line.Split(new char[] { '=' }, 2);
                    if (parsedLine.Length > 1)
                        dutSetup.Add(parsedLine[0].Trim().Replace("&", "_"), parsedLine[1].Trim().Replace("&", "_"));
                    if (line.StartsWith("DUT Product Family"))
                    {
                        productFamily = parsedLine[1].Trim();
                    }
                    else if (line.StartsWith("Test Name"))
                    {
                        // The reset type is the text after the last '-' in the whole line,
                        // lower-cased: "Test Name = TTFF - Hot" gives "hot". The test name is
                        // replaced with "TTFF - Hot" only when the file name gave none, and only
                        // when the line holds a '-'.
                        string[] specVals = line.Split(new char[] { '-' });
                        if (specVals.Length > 1)
                        {
                            resetType = specVals[specVals.Length - 1].Trim().ToLower();
                            if (testName == "Unknown")
                            {
                                testName = parsedLine[1].Trim();
                            }
                        }
                    }
                    else if (line.StartsWith("TTFF Timeout"))
                    {
                        // Always Set Spec Limit value from File, If Script changes any thing
                        // Only Chnage in the SPR Specification will inlcude must chnage in Code libary Also.
                        if (SpecsFromIniFile)
                        {
                            this.LimitVal = parsedLine[1];
                        }

                    }
                    else if (line.StartsWith("Signal Level") && cno == "Unknown" && parsedLine.Length > 1)
                    {
                        // The signal level is used as cno only when the file name gave none:
                        // "-130.5" gives "-130". A value with no '.' (or with '.' as its first
                        // character) is used whole after trimming.
                        int decimalPos = parsedLine[1].IndexOf('.');
                        if (decimalPos > 0)
                        {
                            cno = parsedLine[1].Substring(0, decimalPos).Trim();
                        }
                        else
                        {
                            cno = parsedLine[1].Trim();
                        }

                    }

                    headerLineCount++;
                }
                #endregion
                // Stored under the DUT ID even when dutSetup is empty because the DUT ID line was
                // missing.
                perRxSetupData.Add(DutId, dutSetup);
            }
            else
            {
                #region parse header line 2
                // Same field extraction as the first branch, but for a DUT ID already stored, so
                // nothing is added to dutSetup.
                while ((line = sr.ReadLine()) != null)
                {
                    line = line.Trim(new Char[] { ',' });
                    if (!string.IsNullOrEmpty(line))
                    {
                        if (line == END_HEADER_LINE) { break; }
                        string[] parsedLine = line.Split(new char[] { '=' }, 2);
                        if (line.StartsWith("DUT Product Family"))
                        {
                            productFamily = parsedLine[1].Trim();
                        }
                        else if (line.StartsWith("Test Name"))
                        {
                            string[] specVals = line.Split(new char[] { '-' });
                            if (specVals.Length > 1)
                            {
                                resetType = specVals[specVals.Length - 1].Trim().ToLower();
                                if (testName == "Unknown")
                                {
                                    testName = parsedLine[1].Trim();
                                }
                            }
                        }
                        else if (line.StartsWith("TTFF Timeout"))
                        {
                            // Always Set Spec Limit value from File, If Script changes any thing
                            // Only Chnage in the SPR Specification will inlcude must chnage in Code libary Also.
                            if (SpecsFromIniFile)
                            {
                                this.LimitVal = parsedLine[1];
                            }

                        }
                        else if (line.StartsWith("Signal Level") && cno == "Unknown" && parsedLine.Length > 1)
                        {
                            int decimalPos = parsedLine[1].IndexOf('.');
                            if (decimalPos > 0)
                            {
                                cno = parsedLine[1].Substring(0, decimalPos).Trim();
                            }
                            else
                            {
                                cno = parsedLine[1].Trim();
                            }

                        }
                    }
                }
                #endregion

            }


            // Trying to handle improperly formatted header
            // Hopefully this won't happen.
            if (testName == "Unknown" && dutSetup.ContainsKey("Test ID"))
            {
                // dutSetup is filled only on the first-file branch, so this "Test ID" fallback can
                // apply only to the first file of each DUT ID.
                testName = (string)dutSetup["Test ID"];
            }

            #endregion

            // The out values start empty or null; an empty workingHeaderName tells ProcessFile to
            // skip the file's data rows.
            workingHeaderName = string.Empty;
            workingHeader1Hash = null;
            workingHeader2Hash = null;

            switch (ReportLayout)
            {
                case ReportLayoutType.GroupBySWVersion:
                    #region Populate data hierarchically by Software Version.
                    // Tree is swVer → testName → cno, and each cno entry (ReportElements) is the
                    // site that ProcessFile fills.
                    workingHeaderName = cno;

                    if (!reportDataHash.Contains(swVer))
                    {
                        Header1DataClass the1Data = new Header1DataClass();
                        reportDataHash.Add(swVer, the1Data);
                    }
                    workingHeader1Hash = (Header1DataClass)reportDataHash[swVer];
                    if (!workingHeader1Hash.Header2DataHash.Contains(testName))
                    {
                        PerEnvReport the2Data = new PerEnvReport();
                        // Product family and reset type are recorded only when the test entry is
                        // first created, so later files for the same version and test keep the
                        // first file's values.
                        the2Data.ProductFamily = productFamily;
                        the2Data.ResetType = resetType;
                        workingHeader1Hash.Header2DataHash.Add(testName, the2Data);
                    }
                    workingHeader2Hash = (PerEnvReport)workingHeader1Hash.Header2DataHash[testName];
                    if (!workingHeader2Hash.PerSiteData.Contains(cno))
                    {
                        ReportElements the3Data = new ReportElements();
                        workingHeader2Hash.PerSiteData.Add(cno, the3Data);
                    }
                    if (SpecsFromIniFile)
                    {
                        // Loads the limits for this test name, product family, reset type and cno
                        // before the data rows are checked against LimitVal and HrErrLimit.
                        getResetTestSpecsFromFile(testName, productFamily, resetType, cno);
                    }
                    workingHeader1Hash.Header2DataHash[testName] = workingHeader2Hash;
                    reportDataHash[swVer] = workingHeader1Hash;

                    // Key combines test name and cno, e.g. "Hot -130.5"; clsGlobal.TestsStatus is
                    // shared across reports and created here on first use.
                    string globKey = string.Format("{0} {1:F2}", testName, cno);
                    if (clsGlobal.TestsStatus == null) clsGlobal.TestsStatus = new Hashtable();
                    if (!clsGlobal.TestsStatus.ContainsKey(globKey))
                    {
                        clsGlobal.TestsStatus.Add(globKey, new System.Collections.Generic.List<HighLevelTestStatus>());
                    }
                    bool versionMatch = false;
                    System.Collections.Generic.List<SolraRel.Reporting.HighLevelTestStatus> lst;
                    lst = (System.Collections.Generic.List<SolraRel.Reporting.HighLevelTestStatus>)clsGlobal.TestsStatus[globKey];
                    foreach (HighLevelTestStatus hls in lst)
                    {
                        // Versions are matched by substring in either direction, so "1.2" and "1.2
                        // DUT7" count as the same version and only the first file for them adds a
                        // status entry.
                        if (hls.swVersion.Contains(swVer) || swVer.Contains(hls.swVersion))
                        {
                            versionMatch = true;
                            break;
                        }
                    }
                    if (!versionMatch)
                    {
                        HighLevelTestStatus ts = new HighLevelTestStatus();
                        // Points at the raw file relative to the report folder. The sub-path is
                        // the file name up to its last underscore: "log_com3_resetHot_-130.5.csv"
                        // gives "log_com3_resetHot".
                        ts.rawDataPath = string.Format("..\\ResetSummary\\{0}", fname);
                        ts.swVersion = swVer;
                        ts.rtRaiseFileSubPath = fname.Remove(fname.LastIndexOf('_'));
                        ((System.Collections.Generic.List<SolraRel.Reporting.HighLevelTestStatus>)
                    clsGlobal.TestsStatus[globKey]).Add(ts);

                    }
                    #endregion
                    break;
                case ReportLayoutType.GroupByResetType:
                    #region Populate data hierarchically by Reset Type.
                    // Tree is testName → cno → DutId, so sites are DUTs; no test-status entry or
                    // ini spec lookup is made in this layout.
                    workingHeaderName = DutId;
                    if (!reportDataHash.Contains(testName))
                    {
                        Header1DataClass the1Data = new Header1DataClass();
                        reportDataHash.Add(testName, the1Data);
                    }
                    workingHeader1Hash = (Header1DataClass)reportDataHash[testName];
                    if (!workingHeader1Hash.Header2DataHash.Contains(cno))
                    {
                        PerEnvReport the2Data = new PerEnvReport();
                        workingHeader1Hash.Header2DataHash.Add(cno, the2Data);
                    }
                    workingHeader2Hash = (PerEnvReport)workingHeader1Hash.Header2DataHash[cno];
                    if (!workingHeader2Hash.PerSiteData.Contains(DutId))
                    {
                        ReportElements the3Data = new ReportElements();
                        workingHeader2Hash.PerSiteData.Add(DutId, the3Data);
                    }
                    workingHeader1Hash.Header2DataHash[cno] = workingHeader2Hash;
                    reportDataHash[testName] = workingHeader1Hash;
                    #endregion
                    break;
                default:
                    // Any other layout leaves the name empty, so ProcessFile returns after the
                    // header and the file contributes no samples.
                    workingHeaderName = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Process the indivisual raw data files.
        /// </summary>
        /// <param name="sr">File Stream</param>
        /// <param name="fname">File Name</param>
        private void ProcessFile(StreamReader sr, string fname)
        {
            string workingHeaderName = string.Empty;
            Header1DataClass workingHeader1Hash = null;
            PerEnvReport workingHeader2Hash = null;
            // Must run first: it consumes the header lines and picks the ReportElements slot that
            // every sample below is added to.
            ReadHeader(sr, fname, out workingHeaderName, out workingHeader1Hash, out workingHeader2Hash);
            if (workingHeaderName == string.Empty)
                return;
            // Get reference to our data structure
            ReportElements re = (ReportElements)workingHeader2Hash.PerSiteData[workingHeaderName];
            // Read column header
            sr.ReadLine();
            // Each remaining non-empty line is one reset trial parsed by TTFFFields.
            string line;

            // Read and process TTFF data
            while ((line = sr.ReadLine()) != null)
            {
                if (!string.IsNullOrEmpty(line))
                {
                    TTFFFields tf = new TTFFFields();
                    tf.FromString(line);
                    // Which TTFF column is used depends on TTFFReportType; the values are cast
                    // straight to double and int, so the parsed fields must already hold those
                    // types.
                    double ttff = (double)tf.GetTTFFFieldByType(this.TTFFReportType).Value;
                    double posErr = (double)tf.FirstFix2DPositionError.Value;
                    double ecefZ = (double)tf.MeasAlt.Value;
                    // Despite its name, this holds the first-fix vertical position error and feeds
                    // VerticalErrorSamples.
                    double clkFrqDrft = (double)tf.FirstFixVerticalPositionError.Value;
                    // The limit is converted for every row, so a non-numeric LimitVal throws a
                    // FormatException here, which Summary_Reset's catch handles.
                    double ttffLimit = System.Convert.ToDouble(this.LimitVal);
                    string[] hrLimits = this.HrErrLimit.Split(new char[] { ',' });

                    int totalSVinFix = (int)tf.NumSVsInFix.Value;
                    // HrErrLimit is a comma list, and the last entry is taken as the horizontal
                    // limit, e.g. "50,100" gives 100.
                    double hrLimit = hrLimits.Length > 0 ? System.Convert.ToDouble(hrLimits[hrLimits.Length - 1]) : System.Convert.ToDouble(hrLimits[0]); // use 2d spec to check if misses.

                    bool isTTFFMeetSpec = false;

                    // With a limit of 30 s: 0 or negative is a missed fix, 30 or more is also
                    // counted as a miss, and 29.9 meets the spec.
                    if (ttff <= 0) //TTFF<=0 is missed first fix, aka MISS
                    {
                        re.NumberOfMisses++;

                    }
                    else if (ttff >= ttffLimit) // check TTFF limit spec with TTFF samples.
                    {
                        re.NumberOfMisses++;

                    }
                    else // TTFF is meeting the spec limit
                    {
                        isTTFFMeetSpec = true;
                    }

                    if (isTTFFMeetSpec)
                    {
                        // Counts in-spec fixes that used 0 to 3 satellites.
                        if (totalSVinFix >= 0 && totalSVinFix <= 3)
                        {
                            re.NumberOf3SVOrLessFix++;

                        }

                        // Ephemeris, satellite-count and per-constellation CNO statistics take
                        // only in-spec fixes, so their sample counts can be smaller than
                        // TTFFSamples.
                        re.EphStatusSamples.InsertSample(GetCommonEphStatusFromStatusString((string)tf.EphStatus.Value, totalSVinFix));
                        re.SVInFixSamples.InsertSample(totalSVinFix);
                        re.NumberOfGPSInFix.InsertSample(tf.NumGPSInFix.Value);
                        re.NumberOfGLOInFix.InsertSample(tf.NumGlonassInFix.Value);
                        re.NumberOfSBASInFix.InsertSample(tf.NumSBASInFix.Value);
                        re.NumberOfBDSInFix.InsertSample(tf.NumBDSInFix.Value);
                        re.CNOSamples_GPS.InsertSample(tf.AvrCnoGPSInFix.Value);
                        re.CNOSamples_Glonass.InsertSample(tf.AvrCnoGlonassInFix.Value);
                        re.CNOSamples_BDS.InsertSample(tf.AvrCnoBDSInFix.Value);
                    }
                    // TTFF, errors, BDS and power samples are added for every row, misses
                    // included, so TTFFSamples.Samples is the total trial count used for yield.
                    re.TTFFSamples.InsertSample(ttff);
                    re.Position2DErrorSamples.InsertSample(posErr);
                    re.VerticalErrorSamples.InsertSample(clkFrqDrft);
                    re.TTFFWithBDS.InsertSample(tf.TTFFWithBDS.Value);
                    re.AvrBDSCNoWithBDS.InsertSample(tf.AvrBDSCNoWithBDS.Value);
                    re.PowerUsageVAUX.InsertSample(tf.VAUX.Value);
                    re.PowerUsageVMAIN.InsertSample(tf.VMAIN.Value);
                    re.PowerUsageVIO.InsertSample(tf.VIO.Value);

                    // only use CNO samples when its value is not 0
                    for (int i = 0; i < tf.CNo.Values.Length; i++)
                    {
                        // Zero entries in the per-channel CNO array are skipped so empty channels
                        // do not pull the CNO statistics down.
                        double signalLevel = tf.CNo.Values[i];
                        if (signalLevel != 0)
                        {
                            re.CNOSamples.InsertSample(signalLevel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Summarize raw data files as per given report format.
        /// </summary>
        /// <param name="outDir">Summary directory</param>
        /// <param name="ttffDir">Raw files directory</param>
        protected override void Summary_Reset(string outDir, string ttffDir)
        {
            // Holds the file being read so the error message can name it.
            string fn = string.Empty;
            try
            {
                DirectoryInfo di = new DirectoryInfo(ttffDir);
                // Only top-level *.csv files in the raw directory are read; samples from all of
                // them add up into the same shared tables before one report is written.
                FileInfo[] fi = di.GetFiles("*.csv");
                /// Return if noting to process
                if (fi.Length == 0)
                    return;
                foreach (FileInfo f in fi)
                {
                    fn = f.Name;
                    // The using block closes each reader even when ProcessFile throws.
                    using (StreamReader sr = f.OpenText())
                        ProcessFile(sr, fn);
                }                

                // Runs only after every file is read, because it writes the whole shared tree and
                // then clears it.
                writeResetSummaryXMLFileNew(ttffDir, ReportLayout);
                
            }
            catch (Exception ex)
            {
                // On any failure the partly filled tables are dropped, so a later run does not mix
                // in data from this one; the message box appears only when clsGlobal.ScriptDone is
                // set.
                perRxSetupData.Clear();
                reportDataHash.Clear();
                if (clsGlobal.ScriptDone)
                {
                   
                    MessageBox.Show(
                        string.Format("Error process file {0}\n\n {1}", fn, ex.Message) +
                        "\n\nStack Trace: " + ex.StackTrace, "ERROR");
                }
            }


        }
        #endregion

        #region New Functions
        /// <summary>
        /// Generate new report xml layout,
        /// ,new layout is optimized to use both ,indivisual test limits, and a single limit for all tests, percentile. (with a single dropdonw in jscript)
        /// </summary>
        /// <param name="dir">Summary directory</param>
        /// <param name="rFormat">Results Group by SW or by Rest type</param>
        private void writeResetSummaryXMLFileNew(string dir, Report.ReportLayoutType rFormat)
        {
            #region Generate the desired filename
            string destDir = dir;
            if (!Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
            }
            // Default name, replaced by a layout-specific name for the two known layouts.
            string outFile = destDir + "\\SummaryReport.xml";
            switch (rFormat)
            {
                case ReportLayoutType.GroupBySWVersion:
                    outFile = destDir + "\\PerSW_SummaryReport.xml";
                    break;
                case ReportLayoutType.GroupByResetType:
                    outFile = destDir + "\\PerReset_TypeSummaryReport.xml";
                    break;
                default:
                    break;
            }
            #endregion

            #region Generate the Report File

            HighLevelTestStatus hlts = null;
            // The writer is created before the try, so a failure to open the file reaches
            // Summary_Reset's catch instead of the one below.
            StreamWriter sw = new StreamWriter(outFile);
            int logErrors = 0;
            try
            {
                #region Loop over all data elements and store
                sw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                sw.WriteLine("<reset>");
                // Print log file errors at beginning of report
                logErrors = printErrorsLog(dir, sw);
                int environmentKeyCount = 0;

                // The top-level keys come out in Hashtable order, while the environment and site
                // keys below are sorted.
                foreach (string dhKey in reportDataHash.Keys)
                {
                    // Output the software version first
                    Header1DataClass d1 = (Header1DataClass)reportDataHash[dhKey];
                    sw.WriteLine("\t<swVersion name=\"{0}\">", dhKey);

                    ArrayList a2 = new ArrayList();
                    foreach (string d2Key in d1.Header2DataHash.Keys)
                    {
                        a2.Add(d2Key);
                    }
                    // Sorted as strings, not as numbers, so cno values order by their text.
                    a2.Sort();
                    foreach (string d2Key in a2)
                    {
                        PerEnvReport d2 = (PerEnvReport)d1.Header2DataHash[d2Key];
                        if (ReportLayout == ReportLayoutType.GroupBySWVersion)
                            environmentKeyCount++;
                        else
                            environmentKeyCount = 1;
                        #region Assuming no report image as we are using on demand Report Generator using javascript
                        sw.WriteLine("\t\t<environment name=\"{0}\" plotImage=\"{1}\"  showpicturestyle=\"{2}\">",
                            d2Key, "", "");
                        #endregion
                        ArrayList a3 = new ArrayList();
                        foreach (string d3Key in d2.PerSiteData.Keys)
                        {
                            a3.Add(d3Key);
                        }
                        a3.Sort();
                        int siteKey = 0;

                        #region Loop over each siteKey
                        foreach (string xKey in a3)
                        {
                            #region get specs from ini file 
                            // In the SW layout the limits are reloaded for every site because they
                            // depend on test, product family, reset type and cno; they are then
                            // copied into locals for the print calls of this site.
                            if (rFormat == ReportLayoutType.GroupBySWVersion && SpecsFromIniFile)
                            {
                                getResetTestSpecsFromFile(d2Key, d2.ProductFamily, d2.ResetType, xKey);
                            }
                            string TTFFLimit_temp = this.TTFFLimit;
                            string HrErrLimit_temp = this.HrErrLimit;
                            double expectedYield_temp = this._expectedYield;
                            // Example: test "Hot", cno "-130.5", version "1.2 DUT7" give "Hot
                            // -130.5, 1.2 DUT7". In the reset-type layout the positions hold cno,
                            // DUT ID and test name instead.
                            string testKey = string.Format("{0} {1}, {2}", d2Key, xKey, dhKey); // testKey is used in all three reports : QA , PASS_FAIL and detailedreport 
                            hlts = getHighLevelTestStatusBySW(testKey);
                            if (hlts != null)
                            {
                                hlts.detailReportPath =
                                    @"..\ResetSummary\PerSW_SummaryReport.html";
                                // Each matched status starts as PASS and is set to FAIL below if
                                // yield misses the expected value.
                                hlts.passFail = SolraRel.Reporting.eTestStatus.PASS;
                                // Associate error log(if any) with test status(s)
                                hlts.ErrorsCount = logErrors;
                            }
                            #endregion
                            ReportElements re = (ReportElements)d2.PerSiteData[xKey];

                            sw.WriteLine("\t\t\t<site number=\"{0}\">", xKey);

                            // Add Number of Misses
                            printResetSummary(sw, re.TTFFSamples.Samples, re.NumberOfMisses, re.NumberOf3SVOrLessFix);
                            // Yield is the share of trials that were not misses: 20 samples with 3
                            // misses give 85%, which fails against an expected 90. A site with no
                            // samples keeps 0%.
                            double yieldPercent = 0;
                            if (re.TTFFSamples.Samples > 0)
                                yieldPercent = ((double)(re.TTFFSamples.Samples - re.NumberOfMisses) / re.TTFFSamples.Samples) * 100;
                            // given 'Yield' report used to decide Pass or Fail
                            if (yieldPercent < expectedYield_temp)
                            {
                                if (hlts != null)
                                    hlts.passFail = SolraRel.Reporting.eTestStatus.FAIL;
                            }

                            // Print Ephemeris Status % distribution data
                            printEEStatus(sw, re.EphStatusSamples);

                            // Print TTFF Samples
                            printResetTTFFNPosData(sw, re.TTFFSamples, testKey, Percentile, TTFFLimit_temp,
                                System.Convert.ToDouble(TimeoutVal), "TTFF", "sec");



                            // Print 2D Error Samples
                            printResetTTFFNPosData(sw, re.Position2DErrorSamples, testKey, Percentile, HrErrLimit_temp,
                                -9999, "2-D Error", "m");

                            // Print Vertical Error Samples 
                            printSampleData(sw, re.VerticalErrorSamples, Percentile, HrErrLimit, -9999, "Vertical Error", "m");

                            // Print CNO
                            printSampleData(sw, re.CNOSamples, Percentile, "", -9999, "CNO", "dbHz");

                            // Print CNO GPS Max
                            printSampleData_Value(sw, re.CNOSamples_GPS.Stats_Max(), "Max CNO GPS In Fix", "dbHz");

                            // Print CNO GPS Mean
                            printSampleData_Value(sw, re.CNOSamples_GPS.Stats_Mean(), "Mean CNO GPS In Fix", "dbHz");

                            // Print CNO Glonass Max
                            printSampleData_Value(sw, re.CNOSamples_Glonass.Stats_Max(), "Max CNO GLONASS In Fix", "dbHz");

                            // Print CNO Glonass Mean
                            printSampleData_Value(sw, re.CNOSamples_Glonass.Stats_Mean(), "Mean CNO GLONASS In Fix", "dbHz");

                            // Print CNO BDS Max
                            printSampleData_Value(sw, re.CNOSamples_BDS.Stats_Max(), "Max CNO BDS In Fix", "dbHz");

                            // Print CNO BDS Mean
                            printSampleData_Value(sw, re.CNOSamples_BDS.Stats_Mean(), "Mean CNO BDS In Fix", "dbHz");


                            // Print GPS In-fix count
                            printSampleData_Value(sw, re.NumberOfGPSInFix.Stats_Mean(), "Mean SV In Fix GPS", "");

                            // Print GLO In-fix count
                            printSampleData_Value(sw, re.NumberOfGLOInFix.Stats_Mean(), "Mean SV In Fix GLONASS", "");

                            // Print BDS In-fix count
                            printSampleData_Value(sw, re.NumberOfBDSInFix.Stats_Mean(), "Mean SV In Fix BDS", "");

                            // Availability is worked out by printPresence from the
                            // satellites-in-fix samples and that constellation's in-fix counts,
                            // both of which hold only in-spec fixes.
                            printPresence(sw, re.SVInFixSamples, re.NumberOfGLOInFix, "Glonass Availability in Fixes", "%");
                            printPresence(sw, re.SVInFixSamples, re.NumberOfBDSInFix, "BDS Availability in Fixes", "%");

                            // Print TTFF with BDS
                            printResetTTFFNPosData(sw, re.TTFFWithBDS, testKey, Percentile, TTFFLimit_temp,
                            System.Convert.ToDouble(TimeoutVal), "TTFF with BDS", "sec");

                            // Print Mean CNO BDS In Fix With BDS
                            printSampleData_Value(sw, re.AvrBDSCNoWithBDS.Stats_Mean(), "Mean CNO BDS In Fix With BDS", "");



                            // Print Vaux
                            printSampleData_Value(sw, re.PowerUsageVAUX.GetPercentile(50, -9999), "50% VAUX", "mA");
                            // Power figures use every trial, misses included, reported as the
                            // 50th, 68th and 95th percentiles, the mean and the maximum.
                            printSampleData_Value(sw, re.PowerUsageVAUX.GetPercentile(68, -9999), "68% VAUX", "mA");
                            printSampleData_Value(sw, re.PowerUsageVAUX.GetPercentile(95, -9999), "95% VAUX", "mA");
                            printSampleData_Value(sw, re.PowerUsageVAUX.Stats_Mean(), "Avg VAUX", "mA");
                            printSampleData_Value(sw, re.PowerUsageVAUX.Stats_Max(), "Max VAUX", "mA");

                            // Print Vmain
                            printSampleData_Value(sw, re.PowerUsageVMAIN.GetPercentile(50, -9999), "50% VMAIN", "mA");
                            printSampleData_Value(sw, re.PowerUsageVMAIN.GetPercentile(68, -9999), "68% VMAIN", "mA");
                            printSampleData_Value(sw, re.PowerUsageVMAIN.GetPercentile(95, -9999), "95% VMAIN", "mA");
                            printSampleData_Value(sw, re.PowerUsageVMAIN.Stats_Mean(), "Avg VMAIN", "mA");
                            printSampleData_Value(sw, re.PowerUsageVMAIN.Stats_Max(), "Max VMAIN", "mA");

                            // Print VIO
                            printSampleData_Value(sw, re.PowerUsageVIO.Stats_Max(), "Max VIO", "mA");


                            sw.WriteLine("\t\t\t</site>");
                            // Count Number of Misses in QA
                            if (rFormat == ReportLayoutType.GroupBySWVersion && hlts != null && re.NumberOfMisses > 0)
                            {
                                // Adds the miss count to the status comment, SW layout only.
                                hlts.shortComments += string.Format(" # Misses {0}", re.NumberOfMisses);
                            }
                            siteKey++;


                        }
                        // Ending "environment"
                        sw.WriteLine("\t\t</environment>");
                        a3.Clear();
                        #endregion
                    }
                    // Ending "swversion"
                    sw.WriteLine("\t</swVersion>");
                    a2.Clear();
                }
                // Writes the test setup section before perRxSetupData is cleared below.
                printTestSetup(sw);
                sw.WriteLine("</reset>");
                // The file is closed, and so flushed, before the XSL step reads it.
                sw.Close();
                // Clearing both tables makes the next run start empty, and makes ReadHeader store
                // full header setups again for every DUT ID.
                reportDataHash.Clear();
                perRxSetupData.Clear();
                #endregion

                // Generate report
                string htmlFile = outFile.Replace(".xml", ".html");
                // Replace xslt config to use {reportSpecs.xlsx} set via Master_RESET_TEST_BuildScript  for spec limit
                if (this.SpecsFromIniFile && rFormat == ReportLayoutType.GroupBySWVersion)
                {
                    // The stylesheet path is built from the InstalledDirectory app setting; the
                    // spec-aware stylesheet is used only for the SW layout with ini-file specs.
                    SolraRel.Reporting.Report.GenerateHTMLReport(outFile, htmlFile, ConfigurationManager.AppSettings["InstalledDirectory"] + "\\scripts\\resetReportWithSpecs.xsl");
                }
                else
                {
                    SolraRel.Reporting.Report.GenerateHTMLReport(outFile, htmlFile, ConfigurationManager.AppSettings["InstalledDirectory"] + "\\scripts\\resetReport.xsl");
                }
            }
            catch (Exception ex)
            {
                // On failure the tables are cleared and the writer closed, leaving a partly
                // written XML file on disk; the message box appears only when clsGlobal.ScriptDone
                // is set.
                perRxSetupData.Clear();
                reportDataHash.Clear();
                if (sw != null)
                {
                    sw.Close();
                }
                if (SolraRel.General.clsGlobal.ScriptDone)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message +
                                            "\n\nStack Trace: " + ex.StackTrace,
                                            "Report Generate Error");
                }
            }

            #endregion
        }
        #endregion

    }

}
