/*
 * Builds an E911 test summary from a directory of CSV logs and adds lookups into the global
 * test-status table. E911_Summary reads each CSV file's two header lines and its key=value setup
 * block, then files every data row's TTFF, 2-D error, vertical error, CNO and, for network tests,
 * network counters, into three nested levels: software version plus DUT ID, then environment, then
 * site. It then writes the levels as an XML document in which each site is followed by an
 * environment average and each version by an overall summary. printSampleData writes the
 * percentile, min, max and mean fields for each statistic. The XML is then turned into an HTML
 * page through an XSL script. perSWData and perRxSetupData carry state across the files of one
 * call and are reset at its start and end.
 */
using System;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using System.Windows.Forms;
using SolraRel.Analysis;
using SolraRel.Data;
using SolraRel.General;
using SolraRel.Utilities;
using SolraRel.Classes;
using SolraRel.GUI.PythonInterface;

namespace SolraRel.Reporting
{
    public partial class Report : IDisposable
    {
        #region Dispose
        /// <summary>
        /// Marker line that ends the key=value setup block at the top of each CSV; E911_Summary
        /// compares whole lines against it exactly.
        /// </summary>
        protected const string END_HEADER_LINE = "End Summary";
        /// <summary>
        /// Public disposal: releases the lists through Dispose(true), then stops the finalizer from
        /// running again for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clears and drops the percentile list and the per-receiver tables only on the first call
        /// with disposing true; any later call just sets the flag again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing)
                {
                    if (percentileList != null)
                    {
                        percentileList.Clear();
                    }
                    percentileList = null;

                    if (_perRxSummary != null)
                    {
                        _perRxSummary.Clear();
                    }
                    _perRxSummary = null;

                    if (perRxSetupData != null)
                    {
                        perRxSetupData.Clear();
                    }
                    perRxSetupData = null;
                }
            }
            isDisposed = true;
        }

        /// <summary>
        /// Runs only when Dispose was never called, since Dispose suppresses finalization; it also
        /// empties perSWData, which Dispose(bool) leaves alone.
        /// </summary>
        ~Report()
        {
            if (perSWData != null)
            {
                perSWData.Clear();
            }
            Dispose(true);
        }
        #endregion

        private bool isDisposed;
        public TimeWindow[] windowArray;
        public bool isCocomTest;
        public bool rollOverTest;
        public bool isCalendarRollOverTest;
        public bool ReCalcError;
        /// <summary>
        /// Replaced by a new list on each printSampleData call, so it holds only the percentile
        /// values of the statistic printed last.
        /// </summary>
        public List<double> percentileList;
        public Hashtable ScoringHash;
        public ReportLayoutType ReportLayout;
        private int _configNumOfSamples;
        private NavigationAnalysisData _navReport;
        private double hzNinetyFivePercentile;
        private double hzMaxError;
        private double e3DNinetyFivePercentile;
        private double e3DMaxError;
        private double sog95Perecentile;
        private double sogMaxError;
        private double heading95Perecentile;
        private double headingMaxError;
        private double Pitch95Percentile;
        private double PitchMaxError;
        public bool IsNetworkTest;
        public bool PlotsNeeded;
        private int _numE911Resets;
        private int _numE911GPSAttempts;
        private int _numNetWorkFailures;
        private int[] _APTimesArray;
        private byte[] _APFlagArray;
        public frmPython _objFrmPython;
        public bool SpecsFromIniFile;
        private static StreamWriter pcLogFileSw;
        public bool IsSmokeTest;
        protected bool _timeFileAvailable;
        protected ProgressNotifier m_progressNotifier;
        protected NavigationAnalysisData _rxNavData = new NavigationAnalysisData();
        /// <summary>
        /// Keyed by the software-version string with the DUT ID appended; each value is the
        /// Header1DataClass that holds that version's environments and its overall samples.
        /// </summary>
        public Hashtable perSWData = new Hashtable();
        public int isConsiderGNSSOnlyRevEpoch = 1;
        public eReportType ReportType = eReportType.UNKNOWN;
        public PositionInLatLonAlt RefPosition = default(PositionInLatLonAlt);
        private HelperFunctions _helperFunctions = new HelperFunctions();
        private string _percentile = string.Empty;
        private string _ttffLimit = string.Empty;
        private string _hrErrLimit = string.Empty;
        private string _verErrLimit = string.Empty;
        private string _timeoutVal = string.Empty;
        private string _limitVal = string.Empty;
        private int _ttffReportType = 3;  // 1=warm;2=Hot;3=auto;4=skyC
        protected double _expectedYield = 95;
        private string _invalidSV = string.Empty;
        protected PositionErrorCalc _positionErrorCalcEngine = new PositionErrorCalc();
        private Hashtable _perRxSummary = new Hashtable();
        private Dictionary<string, string> TTFFLimitMap = new Dictionary<string, string>();
        /// <summary>
        /// Maps a DUT ID to a Hashtable of its setup key/value pairs, so each DUT's setup block is
        /// parsed from the first file that names it and skipped in later files.
        /// </summary>
        public Hashtable perRxSetupData = new Hashtable();
        public bool Include1stSecTTFF = true;
        public Stats vauxStats = new Stats();
        public Stats vmainStats = new Stats();
        public Stats vioStats = new Stats();
        private List<int> _APCallTimes = new List<int>();
        /// <summary>
        /// Emptied at the start of each E911_Summary run.
        /// </summary>
        protected Hashtable reportDataHash = new Hashtable();
        public double RefFilePrecision = 1;
        public string SmokeTest = "";

        /// <summary>
        /// Loads the reference-location data from the Protocols folder under the InstalledDirectory
        /// application setting.
        /// </summary>
        public Report()
        {
            _navReport = new NavigationAnalysisData(ConfigurationManager.AppSettings["InstalledDirectory"] + "\\Protocols\\ReferenceLocation.xml");
        }

        /// <summary>
        /// Parses Percentile into numbers, falling back to 50, 67 and 95 when it is empty.
        /// </summary>
        private List<double> _reportPercentileList
        {
            get
            {
                List<double> retVal = new List<double>(new double[] { 50, 67, 95 });
                if (_percentile == string.Empty)
                {
                    return retVal;
                }
                // Split always returns at least one item, so once Percentile is non-empty the
                // defaults are always cleared; if no item converts, the result is an empty list.
                string[] items = _percentile.Split(',');
                if (items.Length > 0)
                {
                    retVal.Clear();
                    foreach (string item in items)
                    {
                        try
                        {
                            // Items that fail to convert are skipped, so "50,abc,95" yields [50,
                            // 95].
                            retVal.Add(Convert.ToDouble(item));
                        }
                        catch
                        { }
                    }
                }
                return retVal;
            }
        }

        public NavigationAnalysisData NavReportObject
        {
            get
            {
                return _navReport;
            }
            set
            {
                _navReport = value;
            }
        }

        /// <summary>
        /// Used directly as the CSV column index from which E911_Summary reads the TTFF value.
        /// </summary>
        public int TTFFReportType
        {
            get
            {
                return _ttffReportType;
            }
            set
            {
                _ttffReportType = value;
            }
        }

        /// <summary>
        /// A comma-separated list of percentiles such as "50,67,95"; printSampleData converts every
        /// item, so a non-numeric or empty item throws there.
        /// </summary>
        public string Percentile
        {
            get
            {
                return _percentile;
            }
            set
            {
                _percentile = value;
            }
        }

        /// <summary>
        /// A comma-separated list of limits matched by position to the Percentile items; it shows
        /// as criteria only when it has at least as many items as Percentile.
        /// </summary>
        public string TTFFLimit
        {
            get
            {
                return _ttffLimit;
            }
            set
            {
                _ttffLimit = value;
            }
        }

        public string HrErrLimit
        {
            get
            {
                return _hrErrLimit;
            }
            set
            {
                _hrErrLimit = value;
            }
        }

        public string VerticalErrLimit
        {
            get
            {
                return _verErrLimit;
            }
            set
            {
                _verErrLimit = value;
            }
        }

        public string LimitVal
        {
            get
            {
                return _limitVal;
            }
            set
            {
                _limitVal = value;
            }
        }

        public string TimeoutVal
        {
            get
            {
                return _timeoutVal;
            }
            set
            {
                _timeoutVal = value;
            }
        }

        public string InvalidSV
        {
            get
            {
                return _invalidSV;
            }
            set
            {
                _invalidSV = value;
            }
        }

        #region Report summary by individual sample, not summary. Added 13Jun2007
        /// <summary>
        /// Analyze E911 CEP summary
        /// </summary>
        /// <param name="dir">Directory path</param>
        public void E911_Summary(string dir)
        {
            // These CSV column positions are derived from one another: 2-D error 8, vertical error 9, separation
            // 12, vertical location 15, first CNO column 20. The network, reset, aiding and
            // lat/lon columns come after the CNO block, so they move with clsGlobal.MAX_CHAN_MSG4.
            int offset2DError = 8;
            int offsetVerticalError = offset2DError + 1;
            int offsetCEPSeperation = offsetVerticalError + 3;
            int offsetVerLocationError = offsetCEPSeperation + 3;
            int offsetMsg4 = offsetVerLocationError + 5;
            // Call this channel count N; the CNO block spans columns 20 to 19+N.
            int maxMsg4SVReport = clsGlobal.MAX_CHAN_MSG4;
            // With N channels, network failures are read from column 24+N, resets from 25+N,
            // missing aiding from 26+N, latitude error from 27+N and longitude error from 28+N.
            int offsetNetworkFailure = offsetMsg4 + maxMsg4SVReport + 4;
            int offsetNumE911Resets = offsetMsg4 + maxMsg4SVReport + 5;
            int offsetAidGPSNotRec = offsetMsg4 + maxMsg4SVReport + 6;
            int offsetLatError = offsetAidGPSNotRec + 1;
            int offsetLonError = offsetAidGPSNotRec + 2;
            double vv = 0;

            // The XML is always written into the scanned directory, and the HTML page is derived
            // from it next to it.
            string summaryFilePath = dir + "\\summary_e911.xml";
            StreamWriter summaryFile = null;
            StreamReader fr = null;
            string fname = string.Empty;

            try
            {
                // Both tables are cleared so that a repeated call does not mix in samples from an
                // earlier run.
                reportDataHash.Clear();
                perSWData.Clear();

                // The return exits before the StreamWriter is created, so no summary file is
                // touched.
                if (!Directory.Exists(dir))
                {
                    MessageBox.Show(string.Format("Directory Not Found!\n\n{0}", dir), "Report Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Creating the writer truncates any existing summary_e911.xml, so a directory
                // without CSV files ends up with an empty summary file.
                summaryFile = new StreamWriter(summaryFilePath);
                DirectoryInfo di = new DirectoryInfo(dir);
                FileInfo[] fileArray = di.GetFiles("*.csv");
                if (fileArray.Length == 0)
                {
                    summaryFile.Close();
                    return;
                }
                foreach (FileInfo fi in fileArray)
                {
                    // The reader is reassigned for each file; the catch closes only the one still
                    // open when an error occurs.
                    fr = fi.OpenText();
                    fname = fi.Name;
                    // For "_Idx2_Dallas_Site110Garage_run.csv", site becomes "Dallas_Site110" and
                    // subName becomes "Garage", because \D* backtracks to the last underscore
                    // before the digits run out.
                    string regexp = @"_Idx\d+_(?<site>\w+_Site\d+)(?<subName>\D*)_";
                    Regex r = new Regex(regexp, RegexOptions.Compiled);
                    bool isMatched = r.IsMatch(fname);
                    string site = "Unknown";
                    string subName = "Unknown";
                    if (isMatched)
                    {
                        site = r.Match(fname).Result("${site}");
                        subName = r.Match(fname).Result("${subName}");
                    }

                    #region Header 1
                    string swOptions = string.Empty;
                    string environment = string.Empty;
                    // Known sites map to a fixed environment. Any other site, including "Unknown"
                    // when the name did not match, falls to the default case.
                    switch (site)
                    {
                        case "Seattle_Site101":
                        case "Seattle_Site107":
                        case "Dallas_Site115":
                        case "Dallas_Site116":
                        case "Seattle_Site108":
                        case "Seattle_Site109":
                            environment = "Indoor";
                            break;

                        case "Seattle_Site11":
                        case "Seattle_Site19":
                        case "Seattle_Site23":
                        case "Dallas_Site106":
                        case "Dallas_Site105":
                        case "Dallas_Site107":
                        case "Dallas_Site108":
                            environment = "Urban";
                            break;

                        case "Seattle_Site4":
                        case "Seattle_Site29":
                        case "Dallas_Site109":
                        case "Dallas_Site110":
                        case "Dallas_Site112":
                            environment = "Suburban";
                            break;

                        case "Seattle_Site17":
                        case "Seattle_Site20":
                        case "Seattle_Site25":
                        case "Dallas_Site101":
                        case "Dallas_Site102":
                        case "Dallas_Site103":
                        case "Dallas_Site104":
                            environment = "Dense Urban";
                            break;

                        case "Seattle_Site3":
                        case "Seattle_Site103":
                        case "Seattle_Site105":
                        case "Dallas_Site111":
                        case "Dallas_Site113":
                        case "Dallas_Site114":
                            environment = "Rural";
                            break;

                        // The sub-name then becomes both the environment and the site, so an
                        // unmatched file name is grouped under "Unknown" for both.
                        default:
                            environment = subName;
                            site = subName;
                            break;
                    }
                    #endregion Header 1

                    #region Header 2
                    // Parse Output header
                    string line = fr.ReadLine();
                    // The first line must carry "SW Version = ..."; otherwise the version key
                    // becomes the fixed "not detected" text, and all such files share it.
                    if (!string.IsNullOrEmpty(line))
                    {
                        regexp = @"SW Version\s*=\s*(?<swVer>.*)";
                        Regex r1 = new Regex(regexp, RegexOptions.Compiled);
                        isMatched = r1.IsMatch(line);
                        if (isMatched)
                        {
                            swOptions = r1.Match(line).Result("${swVer}").Trim();
                            // Turns every character outside printable ASCII into a space, then
                            // turns '<', '=' and '>' into '_' and '&' into '_' so the value can
                            // sit inside an XML attribute.
                            swOptions = Regex.Replace(swOptions, "[^\u0021-\u007E]", " ");
                            swOptions = Regex.Replace(swOptions, "[\u003C-\u003E]", "_");
                            swOptions = swOptions.Replace('&', '_');
                            swOptions = swOptions.Trim();
                        }
                        else
                        {
                            swOptions = "SW Version: Not detected";
                        }
                    }
                    else
                    {
                        swOptions = "SW Version: Not detected";
                    }
                    string dutID = "N/A";
                    Hashtable setupData = new Hashtable();
                    // The second line is always consumed, even when it is not a DUT ID line, and
                    // dutID then stays "N/A".
                    line = fr.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        regexp = @"DUT ID\s*=\s*(?<DUT_ID>.*)";
                        Regex r1 = new Regex(regexp, RegexOptions.Compiled);
                        isMatched = r1.IsMatch(line);
                        if (isMatched)
                        {
                            dutID = r1.Match(line).Result("${DUT_ID}").Trim().Replace('&', '_');
                            // Appending the DUT ID makes the grouping key per version and per
                            // device, so two DUTs on the same version get separate sections.
                            swOptions = string.Format("{0} {1}", swOptions, dutID);

                            // A DUT seen in an earlier file keeps its first setup data, so this
                            // key is added only on first sight.
                            if (!perRxSetupData.ContainsKey(dutID))
                            {
                                setupData.Add("DUT ID ", dutID);
                            }
                        }
                    }
                    Header1DataClass h1s;
                    // Look up or create the version-level node; the environment and site nodes
                    // below are looked up or created the same way, so rows from many files with
                    // the same keys accumulate together.
                    if (perSWData.Contains(swOptions))
                    {
                        h1s = (Header1DataClass)perSWData[swOptions];
                    }
                    else
                    {
                        h1s = new Header1DataClass();
                        perSWData.Add(swOptions, h1s);
                        h1s = (Header1DataClass)perSWData[swOptions];
                    }

                    PerEnvReport per;
                    if (h1s.Header2DataHash.Contains(environment))
                    {
                        per = (PerEnvReport)h1s.Header2DataHash[environment];
                    }
                    else
                    {
                        PerEnvReport per1 = new PerEnvReport();
                        h1s.Header2DataHash.Add(environment, per1);
                        per = (PerEnvReport)h1s.Header2DataHash[environment];
                    }

                    ReportElements re;
                    if (per.PerSiteData.Contains(site))
                    {
                        re = (ReportElements)per.PerSiteData[site];
                    }
                    else
                    {
                        ReportElements re1 = new ReportElements();
                        per.PerSiteData.Add(site, re1);
                        re = (ReportElements)per.PerSiteData[site];
                    }

                    int numHdrLines = 0;
                    #region parsing setup file
                    // Only a new DUT's setup block is parsed; for a known DUT the block is read
                    // through and discarded.
                    if (!perRxSetupData.ContainsKey(dutID))
                    {
                        while ((line = fr.ReadLine()) != null)
                        {
                            if (line == END_HEADER_LINE)
                            {
                                break;
                            }
                            // Splitting into at most two parts keeps any '=' inside the value, and
                            // lines without '=' are ignored.
                            string[] s = line.Split(new[] { '=' }, 2);
                            if (s.Length > 1)
                            {
                                // Hashtable.Add throws on a duplicate key, which ends the whole
                                // report through the catch.
                                setupData.Add(s[0].Trim().Replace('&', '_'), s[1].Trim().Replace('&', '_'));
                            }
                            numHdrLines++;
                        }
                        // When the loop ends on the marker, line still holds "End Summary". The
                        // data loop then skips it, because it splits into fewer than five fields.
                        perRxSetupData.Add(dutID, setupData);
                    }
                    else
                    {
                        // For a known DUT, reading stops at the marker and the first line after it
                        // is loaded. If there is no marker the file is read to its end, and no
                        // rows are collected from it.
                        while ((line = fr.ReadLine()) != null)
                        {
                            if (line == END_HEADER_LINE)
                            {
                                line = fr.ReadLine();
                                break;
                            }
                        }
                    }
                    #endregion
                    #endregion Header 2

                    // Processes every remaining row; blank lines and the column-title row
                    // containing "Time," are skipped.
                    while (line != null)
                    {
                        if (line == "")
                        {
                            line = fr.ReadLine();
                            continue;
                        }
                        if (line.Contains("Time,"))
                        {
                            line = fr.ReadLine();
                            continue;
                        }
                        string[] a = line.Split(',');
                        double ttff = -9999;
                        double netFail = 0;
                        double resetE911 = 0;
                        double aidGPSNOT = 0;
                        double latError = 0;
                        double lonError = 0;

                        // Rows with fewer than five fields are ignored. Rows kept must still reach
                        // column 20+N (or the network columns when IsNetworkTest is set); a
                        // shorter row throws and ends the report.
                        if (a.Length >= 5)
                        {
                            // The TTFF column depends on TTFFReportType, so the same row can
                            // report a different TTFF depending on that setting.
                            double cepTTFF = Convert.ToDouble(a[_ttffReportType]);
                            double cep2D = Convert.ToDouble(a[offset2DError]);
                            double cepSeperation = Convert.ToDouble(a[offsetCEPSeperation]);
                            int extraFields = 0;

                            // Rows narrower than 45 fields are read as having six fewer CNO
                            // channels, which shifts every network column six places to the left.
                            if (a.Length < 45)
                            {
                                extraFields = 6;
                            }

                            if (IsNetworkTest)
                            {
                                netFail = Convert.ToDouble(a[offsetNetworkFailure - extraFields]);
                                resetE911 = Convert.ToDouble(a[offsetNumE911Resets - extraFields]);
                                aidGPSNOT = Convert.ToDouble(a[offsetAidGPSNotRec - extraFields]);
                                latError = Convert.ToDouble(a[offsetLatError - extraFields]);
                                lonError = Convert.ToDouble(a[offsetLonError - extraFields]);
                            }

                            // The vertical error is the absolute difference between column 12 and
                            // column 15; for example 30.5 and 28.0 give 2.5. When column 12 holds
                            // -9999 the sample stays -9999, which the printout later excludes.
                            if (cepSeperation != -9999)
                            {
                                ttff = Math.Abs(cepSeperation - (Convert.ToDouble(a[offsetVerLocationError])));
                            }
                            // Every value is inserted at three levels: the site, its environment
                            // and its software version. The environment and version levels
                            // therefore aggregate all rows beneath them.
                            re.TTFFSamples.InsertSample(cepTTFF);
                            re.Position2DErrorSamples.InsertSample(cep2D);
                            if (IsNetworkTest)
                            {
                                re.NetworkFailures.InsertSample(netFail);
                                re.NumE911Resets.InsertSample(resetE911);
                                re.NotReceivedAiding.InsertSample(aidGPSNOT);
                                re.LatErrors.InsertSample(latError);
                                re.LonErrors.InsertSample(lonError);
                            }
                            re.VerticalErrorSamples.InsertSample(ttff);

                            per.PerEnvSamples.TTFFSamples.InsertSample(cepTTFF);
                            per.PerEnvSamples.Position2DErrorSamples.InsertSample(cep2D);
                            // Raw 2-D values are kept only at the environment and version levels,
                            // never per site.
                            per.PerEnvSamples.Position2DErrorSamples.InsertRawList(cep2D);
                            if (IsNetworkTest)
                            {
                                per.PerEnvSamples.NetworkFailures.InsertSample(netFail);
                                per.PerEnvSamples.NumE911Resets.InsertSample(resetE911);
                                per.PerEnvSamples.NotReceivedAiding.InsertSample(aidGPSNOT);
                                per.PerEnvSamples.LatErrors.InsertSample(latError);
                                per.PerEnvSamples.LonErrors.InsertSample(lonError);
                            }
                            per.PerEnvSamples.VerticalErrorSamples.InsertSample(ttff);

                            h1s.ReportDataSamples.TTFFSamples.InsertSample(cepTTFF);
                            h1s.ReportDataSamples.Position2DErrorSamples.InsertSample(cep2D);
                            h1s.ReportDataSamples.Position2DErrorSamples.InsertRawList(cep2D);
                            if (IsNetworkTest)
                            {
                                h1s.ReportDataSamples.NetworkFailures.InsertSample(netFail);
                                h1s.ReportDataSamples.NumE911Resets.InsertSample(resetE911);
                                h1s.ReportDataSamples.NotReceivedAiding.InsertSample(aidGPSNOT);
                                h1s.ReportDataSamples.LatErrors.InsertSample(latError);
                                h1s.ReportDataSamples.LonErrors.InsertSample(lonError);
                            }
                            h1s.ReportDataSamples.VerticalErrorSamples.InsertSample(ttff);

                            // Reads the N CNO columns, or N-6 for narrow rows, starting at column
                            // 20.
                            for (int i = 0; i < (maxMsg4SVReport - extraFields); i++)
                            {
                                vv = Convert.ToDouble(a[offsetMsg4 + i]);
                                // Fix 27-Dec-2010: Don't collect zero'ed CNO samples that don't exist since.
                                // they are included in the average causing CNO average to be lower than in reality.
                                if (vv != 0)
                                {
                                    re.CNOSamples.InsertSample(vv);

                                    per.PerEnvSamples.CNOSamples.InsertSample(vv);

                                    h1s.ReportDataSamples.CNOSamples.InsertSample(vv);
                                }
                            }
                        }
                        line = fr.ReadLine();
                    }
                    // The next file is opened only after this one is fully read.
                    fr.Close();
                }

                // Print out per subsytem version, per environment data
                summaryFile.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                // Nesting is e911, then swVersion, then environment, then site; each environment
                // closes with an average block and each version with a summary block.
                summaryFile.WriteLine("<e911>");
                foreach (string swVersion in perSWData.Keys)
                {
                    Header1DataClass h1s = (Header1DataClass)perSWData[swVersion];
                    summaryFile.WriteLine("\t<swVersion name=\"{0}\">", swVersion);
                    foreach (string svenv in h1s.Header2DataHash.Keys)
                    {
                        PerEnvReport h2 = (PerEnvReport)h1s.Header2DataHash[svenv];
                        summaryFile.WriteLine("\t\t<environment name=\"{0}\">", svenv);
                        foreach (string sv in h2.PerSiteData.Keys)
                        {
                            ReportElements re = (ReportElements)h2.PerSiteData[sv];
                            summaryFile.WriteLine("\t\t\t<site number=\"{0}\">", sv);
                            // Network tests write the network-failure block and the extended
                            // summary; other tests write the summary from TTFF samples alone.
                            if (IsNetworkTest)
                            {
                                printE911Summary_networkfailure(summaryFile, re.NetworkFailures);
                                printE911Summary(summaryFile, re.TTFFSamples, re.NetworkFailures, re.NumE911Resets, re.NotReceivedAiding);
                            }
                            else
                            {
                                printE911Summary(summaryFile, re.TTFFSamples);
                            }
                            // TTFF statistics exclude samples equal to the timeout. The 2-D and
                            // vertical errors exclude -9999, latitude and longitude errors have no
                            // limits, and CNO excludes 0.
                            printSampleData(summaryFile, re.TTFFSamples, _percentile, _ttffLimit, Convert.ToDouble(_timeoutVal), "TTFF", "sec");
                            printSampleData(summaryFile, re.Position2DErrorSamples, _percentile, _hrErrLimit, -9999, "2-D Error", "m");
                            printSampleData(summaryFile, re.VerticalErrorSamples, _percentile, "", -9999, "Vertical Error", "m");
                            if (IsNetworkTest)
                            {
                                printSampleData(summaryFile, re.LatErrors, _percentile, "", -9999, "Latitude Error", "m");
                                printSampleData(summaryFile, re.LonErrors, _percentile, "", -9999, "Longitude Error", "m");
                            }
                            printSampleData(summaryFile, re.CNOSamples, _percentile, "", 0, "CNO", "dbHz");
                            summaryFile.WriteLine("\t\t\t</site>");
                        }
                        // per environment average
                        summaryFile.WriteLine("\t\t\t<average>");
                        // The environment average is built from the same PerEnvSamples that every
                        // row of every site in this environment fed.
                        if (IsNetworkTest)
                        {
                            printE911Summary_networkfailure(summaryFile, h2.PerEnvSamples.NetworkFailures);
                            printE911Summary(summaryFile, h2.PerEnvSamples.TTFFSamples, h2.PerEnvSamples.NetworkFailures, 
                                h2.PerEnvSamples.NumE911Resets, h2.PerEnvSamples.NotReceivedAiding);
                        }
                        else
                        {
                            printE911Summary(summaryFile, h2.PerEnvSamples.TTFFSamples);
                        }
                        printSampleData(summaryFile, h2.PerEnvSamples.TTFFSamples, _percentile, _ttffLimit, Convert.ToDouble(_timeoutVal), "TTFF", "sec");
                        printSampleData(summaryFile, h2.PerEnvSamples.Position2DErrorSamples, _percentile, _hrErrLimit, -9999, "2-D Error", "m");
                        printSampleData(summaryFile, h2.PerEnvSamples.VerticalErrorSamples, _percentile, "", -9999, "Vertical Error", "m");
                        if (IsNetworkTest)
                        {
                            printSampleData(summaryFile, h2.PerEnvSamples.LatErrors, _percentile, "", -9999, "Latitude Error", "m");
                            printSampleData(summaryFile, h2.PerEnvSamples.LonErrors, _percentile, "", -9999, "Longitude Error", "m");
                        }
                        printSampleData(summaryFile, h2.PerEnvSamples.CNOSamples, _percentile, "", 0, "CNO", "dbHz");
                        summaryFile.WriteLine("\t\t\t</average>");
                        summaryFile.WriteLine("\t\t</environment>");
                    }

                    // per sw version summary
                    summaryFile.WriteLine("\t\t<summary>");
                    // The version summary uses the samples pooled across every environment of this
                    // version.
                    if (IsNetworkTest)
                    {
                        printE911Summary_networkfailure(summaryFile, h1s.ReportDataSamples.NetworkFailures);
                        printE911Summary(summaryFile, h1s.ReportDataSamples.TTFFSamples, 
                            h1s.ReportDataSamples.NetworkFailures, h1s.ReportDataSamples.NumE911Resets, h1s.ReportDataSamples.NotReceivedAiding);
                    }
                    else
                    {
                        printE911Summary(summaryFile, h1s.ReportDataSamples.TTFFSamples);
                    }
                    printSampleData(summaryFile, h1s.ReportDataSamples.TTFFSamples, _percentile, _ttffLimit, Convert.ToDouble(_timeoutVal), "TTFF", "sec");
                    printSampleData(summaryFile, h1s.ReportDataSamples.Position2DErrorSamples, _percentile, _hrErrLimit, -9999, "2-D Error", "m");
                    printSampleData(summaryFile, h1s.ReportDataSamples.VerticalErrorSamples, _percentile, "", -9999, "Vertical Error", "m");
                    if (IsNetworkTest)
                    {
                        printSampleData(summaryFile, h1s.ReportDataSamples.LatErrors, _percentile, "", -9999, "Latitude Error", "m");
                        printSampleData(summaryFile, h1s.ReportDataSamples.LonErrors, _percentile, "", -9999, "Longitude Error", "m");
                    }
                    printSampleData(summaryFile, h1s.ReportDataSamples.CNOSamples, _percentile, "", 0, "CNO", "dbHz");
                    summaryFile.WriteLine("\t\t</summary>");
                    summaryFile.WriteLine("\t</swVersion>");
                }
                // The test-setup section is written only for non-network tests; the errors log is
                // appended in both cases before the root element closes.
                if (!IsNetworkTest)
                {
                    printTestSetup(summaryFile);
                }
                printErrorsLog(dir, summaryFile);
                summaryFile.WriteLine("</e911>");
                summaryFile.Close();
                // Cleared here and in the catch, so setup dedup by DUT lasts only for one call.
                perRxSetupData.Clear();

                // Generate the HTML file
                {
                    string htmlFilePath = dir + "\\summary_e911.html";
                    // The XSL script is taken from the scripts folder under InstalledDirectory.
                    GenerateHTMLReport(summaryFilePath, htmlFilePath, ConfigurationManager.AppSettings["InstalledDirectory"] + "\\scripts\\e911Report.xsl");
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or writing lands here. Both streams are closed and the
                // summary file is left as far as it was written; the HTML step does not run.
                perRxSetupData.Clear();
                if (summaryFile != null)
                {
                    summaryFile.Close();
                }
                if (fr != null)
                {
                    fr.Close();
                }
                // The error dialog appears only when clsGlobal.ShowExceptionErr is set; otherwise
                // the failure is silent.
                if (clsGlobal.ShowExceptionErr)
                {
                    MessageBox.Show(string.Format("Error process file {0}\n\n {1}", fname, ex.Message) + "\n\nStack Trace: " + ex.StackTrace, "ERROR");
                }
            }
            // Reached after success or a caught error, but not after the early returns for a
            // missing directory or no CSV files.
            GC.Collect();
        }

        /// <summary>
        /// Writes one field element per requested percentile, then Min, Max and Mean, each computed
        /// while excluding samples equal to exclude. A returned -9999 is treated as no value, and
        /// nothing is written when f is null.
        /// </summary>
        protected void printSampleData(StreamWriter f, Stats s, string percentile, string limitStr, double exclude,
            string reportType, string unit)
        {
            if (f == null)
            {
                return;
            }
            int idx = 0;
            double pr;
            string[] percentileArray = percentile.Split(',');
            string[] limitArray = limitStr.Split(',');
            percentileList = new List<double>();
            foreach (string item in percentileArray)
            {
                pr = Convert.ToDouble(item);
                double tmp_pr = s.GetPercentile(pr, exclude);
                // Criteria appear only when there are at least as many limits as percentiles. For
                // "50,95" with "10,20", the 50.0% field gets criteria 10 and the 95.0% field gets
                // 20. An empty limit string splits into one empty item, so a single percentile
                // still takes this branch with empty criteria.
                if (limitArray.Length >= (percentileArray.Length))
                {
                    percentileList.Add(tmp_pr);
                    if (tmp_pr == -9999)
                    {
                        // The limit is a string, so the F2 format has no effect and the criteria
                        // text is written as given. "&lt;" is the XML escape for '<'. A -9999
                        // result is written as "NAN" here but as "N/A" in the other branch.
                        f.WriteLine("\t\t\t\t<field name=\"{0:F1}% {1}({3})\" value=\"NAN\" criteria=\"{2:F2}\" direction=\"&lt;\" units=\"{3}\"/>", pr, reportType, limitArray[idx], unit);
                    }
                    else
                    {
                        f.WriteLine("\t\t\t\t<field name=\"{0:F1}% {1}({4})\" value=\"{2:F2}\" criteria=\"{3:F2}\" direction=\"&lt;\" units=\"{4}\"/>", pr, reportType, tmp_pr, limitArray[idx], unit);
                    }
                }
                else
                {   // do not exceed bounds. only load the value in the percentile array
                    // Without a limit for each percentile, the field has empty criteria and
                    // direction.
                    percentileList.Add(tmp_pr);
                    if (tmp_pr == -9999)
                    {
                        f.WriteLine("\t\t\t\t<field name=\"{0:F1}% {1}({2})\" value=\"N/A\" criteria=\"\" direction=\"\" units=\"{2}\"/>", pr, reportType, unit);
                    }
                    else
                    {
                        f.WriteLine("\t\t\t\t<field name=\"{0:F1}% {1}({3})\" value=\"{2:F2}\" criteria=\"\" direction=\"\" units=\"{3}\"/>", pr, reportType, tmp_pr, unit);
                    }
                }
                idx++;
            }
            // Min, Max and Mean never carry criteria, and any of them equal to -9999 is written as
            // "N/A".
            double mn = s.Stats_Min(exclude);
            if (mn == -9999)
            {
                f.WriteLine("\t\t\t\t<field name=\"Min {0}({1})\" value=\"N/A\" criteria=\"\" direction=\"\" units=\"{1}\"/>", reportType, unit);
            }
            else
            {
                f.WriteLine("\t\t\t\t<field name=\"Min {0}({2})\" value=\"{1:F2}\" criteria=\"\" direction=\"\" units=\"{2}\"/>", reportType, mn, unit);
            }
            double mx = s.Stats_Max(exclude);
            if (mx == -9999)
            {
                f.WriteLine("\t\t\t\t<field name=\"Max {0}({1})\" value=\"N/A\" criteria=\"\" direction=\"\" units=\"{1}\"/>", reportType, unit);
            }
            else
            {
                f.WriteLine("\t\t\t\t<field name=\"Max {0}({2})\" value=\"{1:F2}\" criteria=\"\" direction=\"\" units=\"{2}\"/>", reportType, mx, unit);
            }
            double mean = s.Stats_Mean(exclude);
            if (mean == -9999)
            {
                f.WriteLine("\t\t\t\t<field name=\"Mean {0}({1})\" value=\"N/A\" criteria=\"\" direction=\"\" units=\"{1}\"/>", reportType, unit);
            }
            else
            {
                f.WriteLine("\t\t\t\t<field name=\"Mean {0}({2})\" value=\"{1:F2}\" criteria=\"\" direction=\"\" units=\"{2}\"/>", reportType, mean, unit);
            }
        }
        #endregion

        #region Utilities
        /// <summary>
        /// Expects "test name, software version". It returns the first status under that test name
        /// whose version matches after trimming, or null when the table is null, the name is absent
        /// or no version matches.
        /// </summary>
        protected HighLevelTestStatus getHighLevelTestStatusBySW(string statsName)
        {
            if (clsGlobal.TestsStatus == null)
            {
                return null;
            }
            // Only the first two comma parts are used. Input without a comma throws when the test
            // name exists, because temp[1] is then read.
            string[] temp = statsName.Split(',');
            if (clsGlobal.TestsStatus.ContainsKey(temp[0].Trim()))
            {
                List<HighLevelTestStatus> hlsList = (List<HighLevelTestStatus>)clsGlobal.TestsStatus[temp[0].Trim()];
                foreach (HighLevelTestStatus item in hlsList)
                {
                    if (item.swVersion == temp[1].Trim())
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// get high level status by error file name
        /// </summary>
        /// <param name="subFilePath">File path</param>
        /// <returns>Matching status, or null</returns>
        private HighLevelTestStatus getHighLevelTestStatusByErrorFileName(string subFilePath)
        {
            // Returns null when no status table has been set.
            if (clsGlobal.TestsStatus == null)
            {
                return null;
            }
            foreach (string testName in clsGlobal.TestsStatus.Keys)
            {
                // Test names are matched with spaces replaced by underscores, as a substring of
                // the path. The first test in key order whose name and raise-file sub-path both
                // occur in the path wins, and null is returned when none do.
                if (subFilePath.Contains(testName.Replace(' ','_')))
                {
                    List<HighLevelTestStatus> hlsList = (List<HighLevelTestStatus>)clsGlobal.TestsStatus[testName];
                    foreach (HighLevelTestStatus item in hlsList)
                    {
                        if (subFilePath.Contains(item.rtRaiseFileSubPath))
                        {
                            return item;
                        }
                    }
                }
            }
            return null;
        }
        #endregion
    }
}
