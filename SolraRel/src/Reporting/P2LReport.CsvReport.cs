/*
 * Turns the results of one point-to-line analysis into a key=value text report in a PDR_CSV folder
 * beside the data file. Its inputs are a Hashtable of named Stats, counters and strings, plus the
 * records in m_context.Data. writeReportPRToCSVFile reads the Hashtable entries and builds extra
 * statistics for the MID69_SID133 and MID222_SID128 records. It derives availability percentages
 * and a spec score, then writes header lines, Report.END_HEADER_LINE, a caption row and one row
 * per sample. The writer is closed before revisedToRemoveUnwantedFieldsFileCSV reworks the file by
 * path. It also touches shared state: perSWData when PlotsNeeded is set, ScoringHash, and
 * clsGlobal.TestsStatus when SpecsFromIniFile is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Messaging;
using System.Windows.Forms;
using System.Management;
using System.Data;
using System.Linq;
using System.Xml.Serialization;

using SolraRel;
using SolraRel.MessageHandling;
using SolraRel.Utilities;
using SolraRel.Analysis;
using SolraRel.General;

using System.Windows.Forms.DataVisualization.Charting;


namespace SolraRel.Reporting
{
    public partial class P2LReport : Report
    {
        /// <summary>
        /// Writes the point-to-line CSV for one data file, or for one named data source when
        /// strCustomFilename is set, and records the software version in the global test status.
        /// Every exception that escapes the inner handlers is caught by the outer catch and shown
        /// through ShowError.
        /// </summary>
        protected void writeReportPRToCSVFile(string dataFile, string refFile, Hashtable myH,
           List<LineVectorClass> refFileData, string strCustomFilename = null)
        {
            var myData = (P2LData)myH["P2L data"];
            // All three flags start false and are set at most once below. They decide whether
            // whole groups of lines print values or dash placeholders.
            bool hasMsg72Sid7Stats = false, hasWiFiSolution = false, isSSV = false;

            //Build an active table of internal stats
            var myPerSWData = new ReportElements();
            // Any exception not handled by an inner block ends the method here, so nothing after
            // the failing step runs, the TestsStatus update included. An example is an unboxing
            // cast of a Hashtable entry that is absent.
            try
            {
                var fileInfo = new FileInfo(dataFile);
                // Only a name ending in .gps, compared without regard to case, keeps that
                // extension. Every other name is treated as .osp when the extension is stripped or
                // replaced below.
                string strExtension = string.Empty;
                if (fileInfo.Name.EndsWith(".gps", StringComparison.CurrentCultureIgnoreCase))
                {
                    strExtension = ".gps";
                }
                else
                {
                    strExtension = ".osp";
                }

                // Removes the extension text from the file name without regard to case, so
                // Walk01.GPS becomes the test case key Walk01.
                string sTestCase = Regex.Replace(fileInfo.Name, strExtension, string.Empty, RegexOptions.IgnoreCase);

                // When plots are wanted, the stored data is keyed by the test case name, or by the
                // data source name for a custom source. Several sources from one glue.txt
                // therefore get separate entries.
                if (PlotsNeeded)
                {
                    storeDataForP2LPlots(myPerSWData, myH);

                    if (string.IsNullOrEmpty(strCustomFilename))
                    {
                        perSWData.Add(sTestCase, myPerSWData);
                    }
                    else
                    {
                        perSWData.Add(strCustomFilename, myPerSWData);
                    }
                }

                // These hold the optional MID72_SID7 figures and stay null or zero unless the
                // matching Hashtable entry exists.
                List<string> myXtrackStr2X = null;
                Stats myXtrackStats2X = null;
                int nSample2X = 0;
                Stats myXtrackWiFiSolution = null, myHzWiFiSolution = null;          
                int nSampleWiFiSolution = 0;
                // These two names label the per-message lines in the header and appear inside each
                // key.
                string msg72sid7Name = "MID72_SID7";
                string msgWiFiSid133Name = "MID69_SID133";
                
                // The other 72sid7 entries are read only when this key is present, and hasMsg72Sid7Stats then
                // decides whether every MID72_SID7 section prints values or dashes.
                if (myH.ContainsKey("Msg 72sid7 Report Strings"))
                {
                    myXtrackStr2X = (List<string>)myH["Msg 72sid7 Report Strings"];
                    myXtrackStats2X = (Stats)myH["Msg 72sid7 Stats xTrack"];
                    nSample2X = myXtrackStats2X.Samples;
                    hasMsg72Sid7Stats = true;
                }

                // Selects the MID222_SID128 records from the shared context data by their Message
                // tag. Statistics for them are built only at print time further down.
                List<P2LFields> SLASData = m_context.Data.Where(d => d.Message.Value == P2LFields.DataSourceTag.Msg222Sid128).ToList<P2LFields>();

                // The MID69_SID133 records drive every WiFi header line, the error-ellipse counts
                // and their own data rows. This one list serves all of those uses.
                var wifiHarvesterData = m_context.Data.Where(d => d.Message.Value == P2LFields.DataSourceTag.Msg69Sid133).ToList<P2LFields>();
                // Statistics for the WiFi solution are built only when such records exist. With no
                // records, hasWiFiSolution stays false and all MID69_SID133 lines print as dashes.
                if (wifiHarvesterData.Count > 0)
                {
                    hasWiFiSolution = true;
                    myXtrackWiFiSolution = new Stats();
                    myHzWiFiSolution = new Stats();

                    foreach (var data in wifiHarvesterData)
                    {                        
                        // Each record adds one cross-track sample and one along-line horizontal
                        // error sample. Both Stats objects therefore end with the same sample
                        // count as the list.
                        myXtrackWiFiSolution.InsertSample(data.xTrackError.Value);
                        myHzWiFiSolution.InsertSample(data.HzErrAlongLine.Value);          
                    }

                    // The count printed as Samples includes every record, whether its solution is
                    // valid or not.
                    nSampleWiFiSolution = wifiHarvesterData.Count;
                }

                // String and Stats entries are reference types, so an absent key casts to null
                // instead of throwing. That is why several print blocks below test these values
                // for null.
                string swVersion = m_context.SwVersion;
                string hostType = (string)myH["Host Type"];
                string memsType = (string)myH["MEMS Sensors"];
                string harvestingMode = (string)myH["WiFi Harvesting Mode"];
                string aGPSMode = (string)myH["A-GPS Aiding Provided"];
                string aGLONASSMode = (string)myH["A-GLONASS Aiding Provided"];            
                Stats mySatNum = (Stats)myH["SV Number"];
                Stats mySatNumGPS = (Stats)myH["SV Number GPS"]; 
                Stats mySatNumGLO = (Stats)myH["SV Number GLO"]; 
                Stats maxCN0 = (Stats)myH["Max CNO"];
                Stats maxCN0_GPS = (Stats)myH["Max CNO GPS"];
                Stats maxCN0_GLONASS = (Stats)myH["Max CNO GLO"];
                Stats avgCN0 = (Stats)myH["CNO"];
                Stats avgCN0_GPS = (Stats)myH["CNO GPS"];
                Stats avgCN0_GLONASS = (Stats)myH["CNO GLO"];
                Stats myAidedTTFF = (Stats)myH["Aided TTFF"];
               
                // These stay null when their entries are absent. Their users either check for null
                // or run inside a try that catches the failure.
                List<string> myXtrackStr72sid7 = null;
                Stats myXtrackStats72sid7 = null;
                Stats myXtrackTruVel72sid7 = null;
                Stats myAltErrorStats72sid7 = null;
                Stats myEPEStats = null;

                // The default case reads entries named for message 41. A custom source reads
                // entries prefixed by its own name, so "Ext" would read "Ext Stats xTrack". EPE is
                // read from the same key either way.
                if (string.IsNullOrEmpty(strCustomFilename))
                {
                    myXtrackStr72sid7 = (List<string>)myH["Msg 41 Report Strings"];
                    myXtrackStats72sid7 = (Stats)myH["Msg 41 Stats xTrack"];
                    myXtrackTruVel72sid7 = (Stats)myH["Msg 41 Stats truVel"];
                    myAltErrorStats72sid7 = (Stats)myH["Msg 41 Altitude Error"];
                    myEPEStats = (Stats)myH["EPE"];
                }
                else
                {
                    myXtrackStr72sid7 = (List<string>)myH[strCustomFilename + " Report Strings"];
                    myXtrackStats72sid7 = (Stats)myH[strCustomFilename + " Stats xTrack"];
                    myXtrackTruVel72sid7 = (Stats)myH[strCustomFilename + " Stats truVel"];
                    myAltErrorStats72sid7 = (Stats)myH[strCustomFilename + " Altitude Error"];
                    myEPEStats = (Stats)myH["EPE"];
                }
                     
                // Counters default to zero and keep that value for any entry the inner try below
                // cannot read.
                int myExceed50Stats72sid7 = 0;
                int myExceed25Stats72sid7 = 0;
                int myExceed10Stats72sid7 = 0;
                int myExceed50Stats72sid7pass = 0;
                int myExceed25Stats72sid7pass = 0;
                int myExceed10Stats72sid7pass = 0;
                int nIntime50 = 0;
                int nIntime25 = 0;
                int nIntime10 = 0;
                int solutionSolGLO = 0;  
                int solutionSolGPS = 0;
                double startT = 0;
                double endT = 0;

                double[] maxcno = null;
                double[] mincno = null;
                double[] avgcno = null;
                uint[] track = null;
                string[] freq = null;

                // Each line unboxes a Hashtable value. An absent key yields null, the unboxing
                // throws, and the empty catch swallows it. Values read before the failure are kept
                // and the rest stay zero. If Num SolUsed GLO is absent, both the GLONASS and the
                // GPS solution counts stay 0.
                try
                {
                    // The start and end time-of-week come from source-specific keys for a custom
                    // source, so each source gets its own span.
                    if (string.IsNullOrEmpty(strCustomFilename))
                    {
                        startT = (double)myH["Start T"];
                        endT = (double)myH["End T"];
                    }
                    else
                    {
                        startT = (double)myH[strCustomFilename + " Start T"];
                        endT = (double)myH[strCustomFilename + " End T"];
                    }
                    // The exceed and in-time counters are always taken from the message 41
                    // entries, even for a custom data source.
                    myExceed50Stats72sid7 = (int)myH["Msg 41 Exceed 50 3s"];
                    myExceed25Stats72sid7 = (int)myH["Msg 41 Exceed 25 3s"];
                    myExceed10Stats72sid7 = (int)myH["Msg 41 Exceed 10 3s"];
                    myExceed50Stats72sid7pass = (int)myH["Msg 41 Exceed 50"];
                    myExceed25Stats72sid7pass = (int)myH["Msg 41 Exceed 25"];
                    myExceed10Stats72sid7pass = (int)myH["Msg 41 Exceed 10"];
                    nIntime50 = (int)myH["Msg 41 In Time 50"];
                    nIntime25 = (int)myH["Msg 41 In Time 25"];
                    nIntime10 = (int)myH["Msg 41 In Time 10"];
                    solutionSolGLO = (int)myH["Num SolUsed GLO"];
                    solutionSolGPS = (int)myH["Num SolUsed GPS"];
                }
                catch
                { }

                // A missing array entry casts to null without throwing. The checks below then
                // replace it with a 24-slot array of zeros, or of nulls for the frequency strings.
                maxcno = (double[])myH["MAXCNO GLO"];
                mincno = (double[])myH["MINCNO GLO"];
                avgcno = (double[])myH["AVGCNO GLO"];
                track = (uint[])myH["Track GLO"];
                freq = (string[])myH["Freq GLO"];

                // With an all-zero maxcno, every GLONASS slot line later prints a dash, since a
                // slot's values print only when its maximum C/N0 is above zero.
                if (maxcno == null)
                {
                    maxcno = new double[24];
                }
                if (mincno == null)
                {
                    mincno = new double[24];
                }
                if (avgcno == null)
                {
                    avgcno = new double[24];
                }
                if (track == null)
                {
                    track = new uint[24];
                }
                if (freq == null)
                {
                    freq = new string[24];
                }              

                // The navigation sample count is the number of cross-track samples. It stays 0
                // when that Stats entry is absent, which also lowers trackAvail to 0.
                var nNav = 0;
                if (myXtrackStats72sid7 != null)
                {
                    nNav = myXtrackStats72sid7.Samples;
                }

                // This is the run span in time-of-week units. A zero span becomes 1 so the three
                // availability divisions below never divide by zero.
                double dtow = endT - startT;

                if (0 == dtow)
                {
                    dtow = 1;
                }

                // Availability is samples divided by expected points, times 100. Expected points
                // are the span divided by RefPointPrecision, plus one. With RefPointPrecision 1, a
                // span of 99 and 50 samples, this gives 50 / 100 * 100 = 50%. nNav is an int, but
                // dtow is a double, so the division is floating point.
                var trackAvail = (nNav / ((dtow / HelperFunctions.RefPointPrecision) + 1)) * 100;

                // The GLONASS and GPS figures use the same denominator with the solution counts
                // from the inner try, which stay 0 if those entries were unreadable.
                var trackAvailGLO = (solutionSolGLO / ((dtow / HelperFunctions.RefPointPrecision) + 1)) * 100;

                var trackAvailGPS = (solutionSolGPS / ((dtow / HelperFunctions.RefPointPrecision) + 1)) * 100;

                // Per-slot availability divides each slot's track count by endT - startT + 1
                // rather than by the adjusted span. With 30 tracked points over a span of 59, a
                // slot shows 30 / 60 * 100 = 50%.
                double[] trackavailGLO = new double[24];

                for (var i = 0; i < 24; i++)
                {
                    trackavailGLO[i] = (track[i] / (endT - startT + 1)) * 100;
                }

                // Software counts as SSV only when at least one sample of any kind exists and the
                // version string contains one of these markers, matched case-sensitively. isSSV
                // then decides whether the GLONASS and per-system lines print values or dashes.
                if ((nNav + nSample2X + nSampleWiFiSolution) > 0)
                {
                    if (swVersion.Contains("GSD5") || swVersion.Contains("HOST-5") || swVersion.Contains("5xp") ||
                        swVersion.Contains("Host_5") || swVersion.Contains("5t"))
                    {
                        isSSV = true;
                    }
                }

                // Output goes to a PDR_CSV subfolder of the data file's folder. The folder is
                // created on first use, and creation is skipped when it already exists.
                var fileInfoData = new FileInfo(dataFile);
                var dirInfo = fileInfoData.Directory;
                var strPath = dirInfo.FullName + "\\PDR_CSV\\";

                if (!Directory.Exists(strPath))
                {
                    Directory.CreateDirectory(strPath);
                }

                string strFilekey = string.Empty;

                // For Walk01.gps the report is Walk01_PointToLineAnalysis.csv. For a custom source
                // the name is glue.txt_, then the source name, then the same suffix.
                if (string.IsNullOrEmpty(strCustomFilename))
                {
                    strFilekey = strPath + Regex.Replace(fileInfoData.Name, strExtension, "_PointToLineAnalysis.csv", RegexOptions.IgnoreCase);
                }
                else
                {
                    strFilekey = strPath + "glue.txt_" + strCustomFilename + "_PointToLineAnalysis.csv";
                }

                // The file is opened before the try below, so an error creating it bypasses that
                // catch and is reported by the outer one. The constructor replaces any earlier
                // report at the same path.
                var swScore = new StreamWriter(strFilekey);
                var fileRefInfo = new FileInfo(refFile);
                
                try
                {
                    // Header lines are key=value pairs written in a fixed order up to
                    // END_HEADER_LINE. Absent data is shown as a dash rather than dropped in most
                    // groups.
                    swScore.WriteLine("Reference file path= {0}", fileRefInfo.Name);

                    // A custom source that matches none of the three known tags gets no data file
                    // line at all.
                    if (string.IsNullOrEmpty(strCustomFilename))
                    {
                        swScore.WriteLine("Data file path= {0}", fileInfoData.Name);
                    }
                    else if (P2LFields.DataSourceTag.ExtGNSSAndroid == strCustomFilename)
                    {
                        swScore.WriteLine("Data file path= {0}", "glue.txt : Ext-GNSS");
                    }
                    else if (P2LFields.DataSourceTag.NwPdrAndroid == strCustomFilename)
                    {
                        swScore.WriteLine("Data file path= {0}", "glue.txt : Network Provider");
                    }
                    else if (P2LFields.DataSourceTag.SSF_EGNSS == strCustomFilename)
                    {
                        swScore.WriteLine("Data file path= {0}", "glue.txt : SSF_EGNSS_LOCATION");
                    }

                    swScore.WriteLine("SW Version= {0}", swVersion);
                    // Measured values default to 0.0 and stay there for any figure the try below
                    // cannot compute.
                    var d50xtrack = 0.0;
                    var d68xtrack = 0.0;
                    var d95xtrack = 0.0;
                    var dMaxxtrack = 0.0;
                    var d50truvelerror = 0.0;
                    var d68truvelerror = 0.0;
                    var d95truvelerror = 0.0;
                    var dMaxtruvelerror = 0.0;
                    // If the cross-track Stats is null, the first call throws and all eight values
                    // stay 0.0. If only the velocity Stats is null, the four cross-track values
                    // are kept. Every GetPercentile call in this method passes -9999 as its second
                    // argument.
                    try
                    {
                        d50xtrack = myXtrackStats72sid7.GetPercentile(50, -9999);
                        d68xtrack = myXtrackStats72sid7.GetPercentile(68, -9999);
                        d95xtrack = myXtrackStats72sid7.GetPercentile(95, -9999);
                        dMaxxtrack = myXtrackStats72sid7.Stats_Max();
                        d50truvelerror = myXtrackTruVel72sid7.GetPercentile(50, -9999);
                        d68truvelerror = myXtrackTruVel72sid7.GetPercentile(68, -9999);
                        d95truvelerror = myXtrackTruVel72sid7.GetPercentile(95, -9999);
                        dMaxtruvelerror = myXtrackTruVel72sid7.Stats_Max();
                    }
                    catch
                    {
                    }
                    //3 D-Score
                    double[] d3DScore = { d50truvelerror, d68truvelerror, d95truvelerror, dMaxtruvelerror, 100 - trackAvail };
                    // The array holds two numbers per spec element in the order 50%, 68%, 95%, max
                    // and availability, and GetScore pairs them with d3DScore. A spec list that
                    // comes back null leaves its own pair at zero.
                    double[] actualDTScore37 = new double[d3DScore.Length * 2];
                    int i37;
                    List<double> specs31 = null;
                    // Each spec element fills its pair with specs[2] then specs[0]. The write
                    // index is reset to the pair's start before each element, so a null list
                    // leaves its own pair at zero without shifting the later pairs.
                    specs31 = getScoreSpecsPerElement("XTrackPosAccuracy", "Percentile_50");
                    i37 = 0;
                    if (specs31 != null)
                    {
                        // A list with fewer than three entries writes zeros, so GetScore gets the
                        // same pair as for a null list.
                        if (specs31.Count >= 3)
                        {
                            actualDTScore37[i37++] = specs31[2];
                            actualDTScore37[i37++] = specs31[0];
                        }
                        else
                        {
                            actualDTScore37[i37++] = 0;
                            actualDTScore37[i37++] = 0;
                        }
                    }
                    List<double> specs38 = null;
                    specs38 = getScoreSpecsPerElement("XTrackPosAccuracy", "Percentile_68");
                    // Slots 2 and 3 hold the 68% pair, 4 and 5 the 95% pair, 6 and 7 the max pair,
                    // and 8 and 9 the availability pair.
                    i37 = 2;
                    if (specs38 != null)
                    {
                        if (specs38.Count >= 3)
                        {
                            actualDTScore37[i37++] = specs38[2];
                            actualDTScore37[i37++] = specs38[0];
                        }
                        else
                        {
                            actualDTScore37[i37++] = 0;
                            actualDTScore37[i37++] = 0;
                        }
                    }
                    List<double> specs39 = null;
                    specs39 = getScoreSpecsPerElement("XTrackPosAccuracy", "Percentile_95");
                    i37 = 4;
                    if (specs39 != null)
                    {
                        if (specs39.Count >= 3)
                        {
                            actualDTScore37[i37++] = specs39[2];
                            actualDTScore37[i37++] = specs39[0];
                        }
                        else
                        {
                            actualDTScore37[i37++] = 0;
                            actualDTScore37[i37++] = 0;
                        }
                    }
                    List<double> specs40 = null;
                    specs40 = getScoreSpecsPerElement("XTrackPosAccuracy", "Max");
                    i37 = 6;
                    if (specs40 != null)
                    {
                        if (specs40.Count >= 3)
                        {
                            actualDTScore37[i37++] = specs40[2];
                            actualDTScore37[i37++] = specs40[0];
                        }
                        else
                        {
                            actualDTScore37[i37++] = 0;
                            actualDTScore37[i37++] = 0;
                        }
                    }
                    List<double> specs41 = null;
                    specs41 = getScoreSpecsPerElement("XTrackPosAccuracy", "Availability");
                    i37 = 8;
                    if (specs41 != null)
                    {
                        if (specs41.Count >= 3)
                        {
                            // Availability is scored as its shortfall from 100 to line up with 100
                            // - trackAvail in d3DScore, so a spec entry of 95 becomes 5.
                            actualDTScore37[i37++] = 100 - specs41[2];
                            actualDTScore37[i37++] = specs41[0];
                        }
                        else
                        {
                            actualDTScore37[i37++] = 0;
                            actualDTScore37[i37++] = 0;
                        }
                    }
                    // GetScore receives the five measured values and the ten spec numbers. The
                    // result is graded below only outside smoke tests and only when ScoringHash
                    // holds PassFailCriteria.
                    var score37 = HelperFunctions.GetScore(d3DScore, actualDTScore37);
                    if (!IsSmokeTest && ScoringHash.ContainsKey("PassFailCriteria")) //Logic for Specs only for P2L test.
                    {
                        try
                        {
                            // The first three entries of fail are the band limits. They are echoed
                            // on every grade line, whatever the band.
                            var fail = (double[])ScoringHash["PassFailCriteria"];
                            if (fail != null)
                            {
                                // A negative score prints as 99999 with Failure. Otherwise the
                                // bands are checked in order and the first match wins, so a score
                                // equal to fail[0] is Excellent and one equal to fail[1] is Good.
                                // With limits 1, 2 and 3, a score of 2.5 is Acceptable and 3.5 is
                                // Bad.
                                if (score37 < 0)
                                {
                                    swScore.WriteLine("Score Specs({0:F2},{1:F2},{2:F2}) = {3:F2} (Failure)", fail[0], fail[1], fail[2], 99999);
                                }
                                else if (score37 <= fail[0])
                                {
                                    swScore.WriteLine("Score Specs({0:F2},{1:F2},{2:F2}) = {3:F2} (Excellent)", fail[0], fail[1], fail[2], score37);
                                }
                                else if (score37 >= fail[0] && score37 <= fail[1])
                                {
                                    swScore.WriteLine("Score Specs({0:F2},{1:F2},{2:F2}) = {3:F2} (Good)", fail[0], fail[1], fail[2], score37);
                                }
                                else if (score37 >= fail[1] && score37 <= fail[2])
                                {
                                    swScore.WriteLine("Score Specs({0:F2},{1:F2},{2:F2}) = {3:F2} (Acceptable)", fail[0], fail[1], fail[2], score37);
                                }
                                else
                                {
                                    swScore.WriteLine("Score Specs({0:F2},{1:F2},{2:F2}) = {3:F2} (Bad)", fail[0], fail[1], fail[2], score37);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The error is reported and writing goes on with the rest of the
                            // header.
                            ShowError("Exception during Score Specs..." + ex.Message);
                        }
                    }
                    // In a smoke test, writeSmokeTest output on the same writer replaces the whole
                    // detailed block. It is written before the header terminator below.
                    if (IsSmokeTest)
                    {
                        writeSmokeTest(fileInfo.DirectoryName, swScore, myH);
                    }
                    else
                    {
                        // An error inside the detailed block is reported and the remaining lines
                        // of the block are skipped. The header terminator and the data rows still
                        // follow.
                        try
                        {
                            swScore.WriteLine("Host Type= {0}", hostType);
                            swScore.WriteLine("MEMS Sensors= {0}", memsType);
                            swScore.WriteLine("WiFi Harvesting Mode= {0}", harvestingMode);
                            // dtow is the adjusted span here, so a zero-length run prints 1.0
                            // beside its start and end values.
                            swScore.WriteLine("TOW Samples= {0:F1}({1:F1},{2:F1})", dtow, startT, endT);
                            swScore.WriteLine("Nav Samples= {0:F1}", nNav);
                            // A null aiding entry prints an UNKNOWN text, so the key is always
                            // present in the header.
                            if (aGPSMode != null)
                            {
                                swScore.WriteLine("A-GPS Aiding Provided= {0}", aGPSMode);
                            }
                            else
                            {
                                swScore.WriteLine("A-GPS Aiding Provided= {0}", "UNKNOWN (tt.txt file missing)");
                            }
                            if (aGPSMode != null)
                            {
                                swScore.WriteLine("A-GLONASS Aiding Provided= {0}", aGLONASSMode);
                            }
                            else
                            {
                                swScore.WriteLine("A-GLONASS Aiding Provided= {0}", "UNKNOWN (tt.txt file missing)");
                            }
                            var nSpecsIndex = 2;
                            //Index to use.. print actual value along with Expected to Pass Spec.
                            if (specs41 != null)
                            {
                                swScore.WriteLine("Tracking Availability % >Specs({0:F1},{1:F1},{2:F1})= {3:F1}", specs41[nSpecsIndex], specs41[nSpecsIndex + 1], specs41[nSpecsIndex + 2], trackAvail);
                            }
                            else
                            {
                                swScore.WriteLine("Tracking Availability %= {0:F1}", trackAvail);
                            }                            
                            swScore.WriteLine("Tracking Availability GPS %= {0:F1}", trackAvailGPS);
                            // The GLONASS availability figure prints only for SSV software; other
                            // versions get a dash.
                            if (isSSV)
                            {
                                swScore.WriteLine("Tracking Availability GLONASS(SSV only) %= {0:F1}", trackAvailGLO);
                            }
                            else
                            {
                                swScore.WriteLine("Tracking Availability GLONASS(SSV only) %= -");
                            }
                            // The overall satellite average prints whenever its Stats exists. The
                            // per-system averages print only for SSV software.
                            if (mySatNum != null)
                            {
                                swScore.WriteLine("Satellite Number Avg = {0:F1}", mySatNum.Stats_Mean(-9999));
                            }
                            else
                            {
                                swScore.WriteLine("Satellite Number Avg = -");
                            }
                            if (isSSV)
                            {
                                if (mySatNum != null)
                                {
                                    swScore.WriteLine("GPS Satellite Number Avg(SSV only)= {0:F1}", mySatNumGPS.Stats_Mean(-9999));
                                    swScore.WriteLine("Glonass Satellite Number Avg(SSV only) = {0:F1}", mySatNumGLO.Stats_Mean(-9999));
                                }
                            }
                            else
                            {
                                swScore.WriteLine("GPS Satellite Number Avg(SSV only)= -");
                                swScore.WriteLine("Glonass Satellite Number Avg(SSV only) = -");
                            }
                            // Each cross-track line pairs a measured percentile or maximum with
                            // the thresholds of the matching XTrackPosAccuracy element, and falls
                            // back to the value alone when that list is null.
                            if (specs31 != null)
                            {
                                swScore.WriteLine("Cross Track Error 50% |m ({0:F1},{1:F1},{2:F1})= {3:F1}", specs31[nSpecsIndex], specs31[nSpecsIndex + 1], specs31[nSpecsIndex + 2], d50xtrack);
                            }
                            else
                            {
                                swScore.WriteLine("Cross Track Error 50% |m= {0:F1}", d50xtrack);
                            }
                            if (specs38 != null)
                            {
                                swScore.WriteLine("Cross Track Error 68% |m ({0:F1},{1:F1},{2:F1})= {3:F1}", specs38[nSpecsIndex], specs38[nSpecsIndex + 1], specs38[nSpecsIndex + 2], d68xtrack);
                            }
                            else
                            {
                                swScore.WriteLine("Cross Track Error 68% |m= {0:F1}", d68xtrack);
                            }
                            if (specs39 != null)
                            {
                                swScore.WriteLine("Cross Track Error 95% |m ({0:F1},{1:F1},{2:F1})= {3:F1}", specs39[nSpecsIndex], specs39[nSpecsIndex + 1], specs39[nSpecsIndex + 2], d95xtrack);
                            }
                            else
                            {
                                swScore.WriteLine("Cross Track Error 95% |m= {0:F1}", d95xtrack);
                            }
                            if (specs40 != null)
                            {
                                swScore.WriteLine("Cross Track Max |m ({0:F1},{1:F1},{2:F1})= {3:F1}", specs40[nSpecsIndex], specs40[nSpecsIndex + 1], specs40[nSpecsIndex + 2], dMaxxtrack);
                            }
                            else
                            {
                                swScore.WriteLine("Cross Track Max |m= {0:F1}", dMaxxtrack);
                            }

                            // The along-line horizontal error lines reuse the same four
                            // XTrackPosAccuracy spec lists as thresholds. Their values are the
                            // truVel statistics that also fed d3DScore.
                            if (specs31 != null)
                            {
                                swScore.WriteLine("Hz Error vs. PosAlongLine 50% |m Specs({0:F1},{1:F1},{2:F1})= {3:F1}", specs31[nSpecsIndex], specs31[nSpecsIndex + 1], specs31[nSpecsIndex + 2], d50truvelerror);
                            }
                            else
                            {
                                swScore.WriteLine("Hz Error vs. PosAlongLine 50% |m= {0:F1}", d50truvelerror);
                            }
                            if (specs38 != null)
                            {
                                swScore.WriteLine("Hz Error vs. PosAlongLine 68% |m Specs({0:F1},{1:F1},{2:F1})= {3:F1}", specs38[nSpecsIndex], specs38[nSpecsIndex + 1], specs38[nSpecsIndex + 2], d68truvelerror);
                            }
                            else
                            {
                                swScore.WriteLine("Hz Error vs. PosAlongLine 68% |m= {0:F1}", d68truvelerror);
                            }
                            if (specs39 != null)
                            {
                                swScore.WriteLine("Hz Error vs. PosAlongLine 95% |m Specs({0:F1},{1:F1},{2:F1})= {3:F1}", specs39[nSpecsIndex], specs39[nSpecsIndex + 1], specs39[nSpecsIndex + 2], d95truvelerror);
                            }
                            else
                            {
                                swScore.WriteLine("Hz Error vs. PosAlongLine 95% |m= {0:F1}", d95truvelerror);
                            }
                            if (specs40 != null)
                            {
                                swScore.WriteLine("Hz Error vs. PosAlongLine Max |m Specs({0:F1},{1:F1},{2:F1})= {3:F1}", specs40[nSpecsIndex], specs40[nSpecsIndex + 1], specs40[nSpecsIndex + 2], dMaxtruvelerror);
                            }
                            else
                            {
                                swScore.WriteLine("Hz Error vs. PosAlongLine Max |m= {0:F1}", dMaxtruvelerror);
                            }
                            // The Aided TTFF figures print only when that entry is present;
                            // otherwise dash lines carry the same four keys.
                            if (myAidedTTFF != null)
                            {
                                swScore.WriteLine("Aided TTFF 50% |m= {0:F1}", myAidedTTFF.GetPercentile(50, -9999));
                                swScore.WriteLine("Aided TTFF 68% |m= {0:F1}", myAidedTTFF.GetPercentile(68, -9999));
                                swScore.WriteLine("Aided TTFF 95% |m= {0:F1}", myAidedTTFF.GetPercentile(95, -9999));
                                swScore.WriteLine("Aided TTFF Max|m= {0:F1}", myAidedTTFF.Stats_Max());
                            }
                            else
                            {
                                swScore.WriteLine("Aided TTFF 50% |m= -");
                                swScore.WriteLine("Aided TTFF 68% |m=  -");
                                swScore.WriteLine("Aided TTFF 95% |m=  -");
                                swScore.WriteLine("Aided TTFF Max|m=  -");
                            }

                            // The MID72_SID7 lines use the Stats loaded earlier under the same
                            // flag, so without that entry every line shows a dash instead.
                            if (hasMsg72Sid7Stats)
                            {
                                swScore.WriteLine("Samples {0} = {1:} ", msg72sid7Name, nSample2X);
                                swScore.WriteLine("Cross Track Error 50% |m {0} = {1:F1} ", msg72sid7Name, myXtrackStats2X.GetPercentile(50, -9999));
                                swScore.WriteLine("Cross Track Error 68% |m {0} = {1:F1} ", msg72sid7Name, myXtrackStats2X.GetPercentile(68, -9999));
                                swScore.WriteLine("Cross Track Error 95% |m {0} = {1:F1} ", msg72sid7Name, myXtrackStats2X.GetPercentile(95, -9999));
                                swScore.WriteLine("Cross Track Error Max|m {0} = {1:F1} ", msg72sid7Name, myXtrackStats2X.Stats_Max());
                            }
                            else
                            {
                                swScore.WriteLine("Samples {0} = -", msg72sid7Name);
                                swScore.WriteLine("Cross Track Error 50% |m {0} = -", msg72sid7Name);
                                swScore.WriteLine("Cross Track Error 68% |m {0} = -", msg72sid7Name);
                                swScore.WriteLine("Cross Track Error 95% |m {0} = -", msg72sid7Name);
                                swScore.WriteLine("Cross Track Error Max|m {0} = -", msg72sid7Name);
                            }

                            // For MID69_SID133, the error percentiles use all records, valid or
                            // not. The valid count covers only records whose IsWiFiSolutionValid
                            // equals 1.
                            if (hasWiFiSolution)
                            {
                                swScore.WriteLine("Samples {0} = {1} ", msgWiFiSid133Name, nSampleWiFiSolution);

                                var validSolutions = wifiHarvesterData.Where(d => d.IsWiFiSolutionValid.Value == 1).ToList<P2LFields>();
                                swScore.WriteLine("Samples {0} (valid) = {1} ", msgWiFiSid133Name, validSolutions.Count());
                                swScore.WriteLine("Cross Track Error 50% |m {0} = {1:F1} ", msgWiFiSid133Name, myXtrackWiFiSolution.GetPercentile(50, -9999));
                                swScore.WriteLine("Cross Track Error 68% |m {0} = {1:F1} ", msgWiFiSid133Name, myXtrackWiFiSolution.GetPercentile(68, -9999));
                                swScore.WriteLine("Cross Track Error 95% |m {0} = {1:F1} ", msgWiFiSid133Name, myXtrackWiFiSolution.GetPercentile(95, -9999));
                                swScore.WriteLine("Cross Track Error Max|m {0} = {1:F1} ", msgWiFiSid133Name, myXtrackWiFiSolution.Stats_Max());

                                swScore.WriteLine("Hz Error 50% |m {0} = {1:F1} ", msgWiFiSid133Name, myHzWiFiSolution.GetPercentile(50, -9999));
                                swScore.WriteLine("Hz Error 68% |m {0} = {1:F1} ", msgWiFiSid133Name, myHzWiFiSolution.GetPercentile(68, -9999));
                                swScore.WriteLine("Hz Error 95% |m {0} = {1:F1} ", msgWiFiSid133Name, myHzWiFiSolution.GetPercentile(95, -9999));
                                swScore.WriteLine("Hz Error Max|m {0} = {1:F1} ", msgWiFiSid133Name, myHzWiFiSolution.Stats_Max());
                            }
                            else
                            {
                                swScore.WriteLine("Samples {0} = -", msgWiFiSid133Name);
                                swScore.WriteLine("Samples {0} (valid) = -", msgWiFiSid133Name);
                                swScore.WriteLine("Cross Track Error 50% |m {0} = -", msgWiFiSid133Name);
                                swScore.WriteLine("Cross Track Error 68% |m {0} = -", msgWiFiSid133Name);
                                swScore.WriteLine("Cross Track Error 95% |m {0} = -", msgWiFiSid133Name);
                                swScore.WriteLine("Cross Track Error Max|m {0} = -", msgWiFiSid133Name);
                                swScore.WriteLine("Hz Error 50% |m {0} = -", msgWiFiSid133Name);
                                swScore.WriteLine("Hz Error 68% |m {0} = -", msgWiFiSid133Name);
                                swScore.WriteLine("Hz Error 95% |m {0} = -", msgWiFiSid133Name);
                                swScore.WriteLine("Hz Error Max|m {0} = -", msgWiFiSid133Name);      
                            }

                            string msg222_sid128 = "MID222_SID128";

                            // MID222_SID128 statistics are built here from the record list, one
                            // cross-track sample per record. Dash lines stand in when the list is
                            // empty.
                            if(SLASData.Count() == 0)
                            {
                                swScore.WriteLine("Samples {0} = -", msg222_sid128);
                                swScore.WriteLine("Cross Track Error 50% |m {0} = -", msg222_sid128);
                                swScore.WriteLine("Cross Track Error 68% |m {0} = -", msg222_sid128);
                                swScore.WriteLine("Cross Track Error 95% |m {0} = -", msg222_sid128);
                                swScore.WriteLine("Cross Track Error Max|m {0} = -", msg222_sid128);                                
                            }
                            else
                            {
                                var slasStats = new Stats();
                                foreach (var data in SLASData)
                                {
                                    slasStats.InsertSample(data.xTrackError.Value);
                                }

                                swScore.WriteLine("Samples {0} = {1:} ", msg222_sid128, slasStats.Samples);
                                swScore.WriteLine("Cross Track Error 50% |m {0} = {1:F1} ", msg222_sid128, slasStats.GetPercentile(50, -9999));
                                swScore.WriteLine("Cross Track Error 68% |m {0} = {1:F1} ", msg222_sid128, slasStats.GetPercentile(68, -9999));
                                swScore.WriteLine("Cross Track Error 95% |m {0} = {1:F1} ", msg222_sid128, slasStats.GetPercentile(95, -9999));
                                swScore.WriteLine("Cross Track Error Max|m {0} = {1:F1} ", msg222_sid128, slasStats.Stats_Max());
                            }

                            // Unlike the other groups, the main altitude lines are left out
                            // entirely, not dashed, when the altitude Stats is missing.
                            if (myAltErrorStats72sid7 != null)
                            {
                                swScore.WriteLine("Altitude Error 50% |m= {0:F1}", myAltErrorStats72sid7.GetPercentile(50, -9999));
                                swScore.WriteLine("Altitude Error 68% |m= {0:F1}", myAltErrorStats72sid7.GetPercentile(68, -9999));
                                swScore.WriteLine("Altitude Error 95% |m= {0:F1}", myAltErrorStats72sid7.GetPercentile(95, -9999));
                                swScore.WriteLine("Altitude Error Max|m= {0:F1}", myAltErrorStats72sid7.Stats_Max(-9999));
                            }
                            // The MID72_SID7 altitude Stats is read only now, under the same flag
                            // that guarded the other MID72_SID7 entries.
                            if (hasMsg72Sid7Stats)
                            {
                                var myAltErrorStats2X = (Stats)myH["Msg 72sid7 Altitude Error"];
                                swScore.WriteLine("Altitude Error 50% |m {0} = {1:F1} ", msg72sid7Name, myAltErrorStats2X.GetPercentile(50, -9999));
                                swScore.WriteLine("Altitude Error 68% |m {0} = {1:F1} ", msg72sid7Name, myAltErrorStats2X.GetPercentile(68, -9999));
                                swScore.WriteLine("Altitude Error 95% |m {0} = {1:F1} ", msg72sid7Name, myAltErrorStats2X.GetPercentile(95, -9999));
                                swScore.WriteLine("Altitude Error Max|m {0} = {1:F1} ", msg72sid7Name, myAltErrorStats2X.Stats_Max());
                            }
                            else
                            {
                                swScore.WriteLine("Altitude Error 50% |m {0} = -", msg72sid7Name);
                                swScore.WriteLine("Altitude Error 68% |m {0} = -", msg72sid7Name);
                                swScore.WriteLine("Altitude Error 95% |m {0} = -", msg72sid7Name);
                                swScore.WriteLine("Altitude Error Max|m {0} = -", msg72sid7Name);
                            }

                            // Altitude statistics for MID69_SID133 are built only here, one sample
                            // per record, invalid solutions included.
                            if (hasWiFiSolution)
                            {
                                var myAltErrorStatsWiFiSolution = new Stats();
                                foreach (var data in wifiHarvesterData)
                                {
                                    myAltErrorStatsWiFiSolution.InsertSample(data.AltError.Value);
                                }
                     
                                swScore.WriteLine("Altitude Error 50% |m {0} = {1:F1} ", msgWiFiSid133Name, myAltErrorStatsWiFiSolution.GetPercentile(50, -9999));
                                swScore.WriteLine("Altitude Error 68% |m {0} = {1:F1} ", msgWiFiSid133Name, myAltErrorStatsWiFiSolution.GetPercentile(68, -9999));
                                swScore.WriteLine("Altitude Error 95% |m {0} = {1:F1} ", msgWiFiSid133Name, myAltErrorStatsWiFiSolution.GetPercentile(95, -9999));
                                swScore.WriteLine("Altitude Error Max|m {0} = {1:F1} ", msgWiFiSid133Name, myAltErrorStatsWiFiSolution.Stats_Max());
                            }
                            else
                            {
                                swScore.WriteLine("Altitude Error 50% |m {0} = -", msgWiFiSid133Name);
                                swScore.WriteLine("Altitude Error 68% |m {0} = -", msgWiFiSid133Name);
                                swScore.WriteLine("Altitude Error 95% |m {0} = -", msgWiFiSid133Name);
                                swScore.WriteLine("Altitude Error Max|m {0} = -", msgWiFiSid133Name);
                            }
                            
                            // The plain counts come from the Exceed N entries and the NotPullIn
                            // counts from the Exceed N 3s entries. Both default to zero if the
                            // inner try could not read them.
                            swScore.WriteLine("Exceed50mCount= {0}", myExceed50Stats72sid7pass);
                            swScore.WriteLine("Exceed50m3sNotPullInCount= {0}", myExceed50Stats72sid7);
                            swScore.WriteLine("Exceed25mCount= {0}", myExceed25Stats72sid7pass);
                            swScore.WriteLine("Exceed25m3sNotPullInCount= {0}", myExceed25Stats72sid7);
                            swScore.WriteLine("Exceed10mCount= {0}", myExceed10Stats72sid7pass);
                            swScore.WriteLine("Exceed10m3sNotPullInCount= {0}", myExceed10Stats72sid7);

                            // Every entry in this block is unboxed or cast directly, so if any one
                            // is missing the block throws. The detailed-block catch then skips the
                            // remaining header lines.
                            if (hasMsg72Sid7Stats)
                            {
                                swScore.WriteLine("Exceed50mCount {0} = {1}", msg72sid7Name, (int)myH["Msg 72sid7 Exceed 50"]);
                                swScore.WriteLine("Exceed50m3sNotPullInCount {0} = {1} ", msg72sid7Name, (int)myH["Msg 72sid7 Exceed 50 3s"]);
                                swScore.WriteLine("Exceed25mCount {0} = {1} ", msg72sid7Name, (int)myH["Msg 72sid7 Exceed 25"]);
                                swScore.WriteLine("Exceed25m3sNotPullInCount {0} = {1}", msg72sid7Name, (int)myH["Msg 72sid7 Exceed 25 3s"]);
                                swScore.WriteLine("Exceed10mCount {0} = {1}", msg72sid7Name, (int)myH["Msg 72sid7 Exceed 10"]);
                                swScore.WriteLine("Exceed10m3sNotPullInCount {0} = {1}", msg72sid7Name, (int)myH["Msg 72sid7 Exceed 10 3s"]);

                                
                                // Each calibration line shows the count GetCount returns for one
                                // state code, written over nSample2X, for example 120/300.
                                swScore.WriteLine("COMPASS_CALIB_UNKNOWN = {0}/{1}", ((Stats)myH["Compass Cal"]).GetCount(0), nSample2X);
                                swScore.WriteLine("COMPASS_CALIBRATED  = {0}/{1}", ((Stats)myH["Compass Cal"]).GetCount(1), nSample2X);
                                swScore.WriteLine("COMPASS_CALIB_REQUIRED  = {0}/{1}", ((Stats)myH["Compass Cal"]).GetCount(2), nSample2X);
                                swScore.WriteLine("COMPASS_MAG_DISTURBED  = {0}/{1}", ((Stats)myH["Compass Cal"]).GetCount(3), nSample2X);

                                swScore.WriteLine("ACCEL_CALIB_UNKNOWN = {0}/{1}", ((Stats)myH["Accel Cal"]).GetCount(0), nSample2X);
                                swScore.WriteLine("ACCEL_CALIBRATED = {0}/{1}", ((Stats)myH["Accel Cal"]).GetCount(1), nSample2X);
                                swScore.WriteLine("ACCEL_CALIB_REQUIRED = {0}/{1}", ((Stats)myH["Accel Cal"]).GetCount(2), nSample2X);

                                swScore.WriteLine("GYRO_CALIB_UNKNOWN  = {0}/{1}", ((Stats)myH["Gyro Cal"]).GetCount(0), nSample2X);
                                swScore.WriteLine("GYRO_CALIBRATED = {0}/{1}", ((Stats)myH["Gyro Cal"]).GetCount(1), nSample2X);
                                swScore.WriteLine("GYRO_CALIB_REQUIRED = {0}/{1}", ((Stats)myH["Gyro Cal"]).GetCount(2), nSample2X);

                                swScore.WriteLine("Max Step Count = {0}", (double)myH["Max Step Count"]);
                                swScore.WriteLine("Step Count (Truth) = {0}", (int)myH["Step Count (Truth)"]);
                                // The delta subtracts the integer truth count from the double
                                // measured maximum, so 105.0 measured against 100 truth prints 5.
                                swScore.WriteLine("Step Count Delta (Measured - Truth) = {0}", (double)myH["Max Step Count"] - (int)myH["Step Count (Truth)"]);

                                swScore.WriteLine("Total Distance|m = {0:F2}", (double)myH["Total Distance"]);
                                swScore.WriteLine("Total Distance|m (Truth) = {0:F2}", (double)myH["Total Distance m (Truth)"]);
                                // The distance delta is measured minus truth, printed with default
                                // formatting rather than the two decimals used just above.
                                swScore.WriteLine("Total Distance Delta (Measured - Truth) = {0}", (double)myH["Total Distance"] - (double)myH["Total Distance m (Truth)"]);
                            }
                            else
                            {
                                swScore.WriteLine("Exceed50mCount {0} = -", msg72sid7Name);
                                swScore.WriteLine("Exceed50m3sNotPullInCount {0} = -", msg72sid7Name);
                                swScore.WriteLine("Exceed25mCount {0} = -", msg72sid7Name);
                                swScore.WriteLine("Exceed25m3sNotPullInCount {0} = -", msg72sid7Name);
                                swScore.WriteLine("Exceed10mCount {0} = -", msg72sid7Name);
                                swScore.WriteLine("Exceed10m3sNotPullInCount {0} = -", msg72sid7Name);

                                swScore.WriteLine("COMPASS_CALIB_UNKNOWN = -");
                                swScore.WriteLine("COMPASS_CALIBRATED  = -");
                                swScore.WriteLine("COMPASS_CALIB_REQUIRED  = -");
                                swScore.WriteLine("COMPASS_MAG_DISTURBED  = -");

                                swScore.WriteLine("ACCEL_CALIB_UNKNOWN = -");
                                swScore.WriteLine("ACCEL_CALIBRATED = -");
                                swScore.WriteLine("ACCEL_CALIB_REQUIRED = -");

                                swScore.WriteLine("GYRO_CALIB_UNKNOWN  = -");
                                swScore.WriteLine("GYRO_CALIBRATED = -");
                                swScore.WriteLine("GYRO_CALIB_REQUIRED = -");

                                swScore.WriteLine("Max Step Count = -");
                                swScore.WriteLine("Step Count (Truth) =-");
                                swScore.WriteLine("Step Count Delta (Measured - Truth) = -");

                                swScore.WriteLine("Total Distance|m = -");
                                swScore.WriteLine("Total Distance|m (Truth) = -");
                                swScore.WriteLine("Total Distance Delta (Measured - Truth) = -");
                            }

                            // A missing Floor Number entry reads as null and prints a dash.
                            // Otherwise the line shows what GetCount returns for -1.
                            if (myH["Floor Number"] == null)
                            {
                                swScore.WriteLine("InValid Floor = -");
                            }
                            else
                            {
                                swScore.WriteLine("InValid Floor = {0}", ((Stats)myH["Floor Number"]).GetCount(-1));
                            }

                            // GLONASS slots print as 1 to 24 from array indexes 0 to 23. Each line
                            // carries frequency, min, max and average C/N0 and the per-slot
                            // availability computed earlier.
                            for (int SlotNum = 0; SlotNum < 24; SlotNum++)
                            {
                                if (maxcno[SlotNum] > 0)
                                {
                                    swScore.WriteLine(" GLO. Slot {0} CNO (Freq|Min|Max|Avg|TrackingAvail %) ={1} | {2:F1} | {3:F1} | {4:F1} | {5:F2} ", SlotNum + 1, freq[SlotNum], mincno[SlotNum], maxcno[SlotNum], avgcno[SlotNum], trackavailGLO[SlotNum]);
                                }
                                else
                                {
                                    swScore.WriteLine(" GLO. Slot {0} CNO (Freq|Min|Max|Avg|TrackingAvail %) = -", SlotNum + 1);
                                }
                            }
                          
                            var distance = new Stats();
                            var exceed10Count = 0;
                            var exceed20Count = 0;
                            var exceed30Count = 0;
                            // Only valid MID69_SID133 solutions are passed to Categorizeinto1x2x.
                            // That call takes the NSigmasErrorElipse value and updates the three
                            // counters by reference.
                            foreach (var data in wifiHarvesterData)
                            {
                                distance.InsertSample(data.MajorLength.Value);

                                if (data.IsWiFiSolutionValid.Value == 1)
                                {
                                    Categorizeinto1x2x(data.NSigmasErrorElipse.Value, ref exceed10Count, ref exceed20Count, ref exceed30Count);
                                }
                            }

                            // Validity is counted again over the same list, so the denominator
                            // matches the records that reached Categorizeinto1x2x.
                            var nValidCnt = wifiHarvesterData.Count(d => d.IsWiFiSolutionValid.Value == 1);

                            // With no valid solutions the three lines are omitted entirely. Each
                            // percentage is count over valid solutions times 100 in default
                            // formatting, so 7 of 8 prints 87.5%.
                            if (nValidCnt != 0)
                            {
                                swScore.WriteLine("Horizontal Position Error Less than 1x Estimated Error = " + exceed10Count + " (" + ((double)exceed10Count / (double)nValidCnt) * 100 + "%)");
                                swScore.WriteLine("Horizontal Position Error Less than 2x Estimated Error = " + exceed20Count + " (" + ((double)exceed20Count / (double)nValidCnt) * 100 + "%)");
                                swScore.WriteLine("Horizontal Position Error Less than 3x Estimated Error = " + exceed30Count + " (" + ((double)exceed30Count / (double)nValidCnt) * 100 + "%)");
                            }

                            // The overall C/N0 lines are always written. The per-system lines
                            // follow isSSV, like the other SSV-only figures.
                            writeCN0ToCSVFile(maxCN0, true, swScore, "Avg Max CN0|dBHz");
                            writeCN0ToCSVFile(maxCN0_GPS, isSSV, swScore, "Avg Max CN0_GPS|dBHz(SSV only)");
                            writeCN0ToCSVFile(maxCN0_GLONASS, isSSV, swScore, "Avg Max CN0_Glonass|dBHz(SSV only)");
                            writeCN0ToCSVFile(avgCN0, true, swScore, "Avg CN0|dBHz");
                            writeCN0ToCSVFile(avgCN0_GPS, isSSV, swScore, "Avg CN0_GPS|dBHz(SSV only)");
                            writeCN0ToCSVFile(avgCN0_GLONASS, isSSV, swScore, "Avg CN0_Glonass|dBHz(SSV only)");
                        }
                        catch (Exception except)
                        {
                            ShowError("Exception after scoring section..." + except.Message);
                        }
                    }

                    // The terminator separates the key=value header from the table below,
                    // whichever path through the header was taken.
                    swScore.WriteLine(Report.END_HEADER_LINE);

                    var p2lData = new P2LFields();
                    // The caption row comes from a fresh P2LFields and names the columns of the
                    // rows written below.
                    swScore.WriteLine(p2lData.CaptionString());
                    // Rows are written in this order: the main report strings, the MID72_SID7
                    // strings, then the MID69_SID133 and MID222_SID128 records. The last two
                    // groups are written through each record's ToString.
                    if (myXtrackStr72sid7 != null)
                    {
                        foreach (var strXTrack in myXtrackStr72sid7)
                        {
                            swScore.WriteLine(strXTrack);
                        }
                    }
                    if (hasMsg72Sid7Stats)
                    {
                        foreach (var strXTrack in myXtrackStr2X)
                        {
                            swScore.WriteLine(strXTrack);
                        }
                    }

                    foreach (var data in wifiHarvesterData)
                    {
                        swScore.WriteLine(data);
                    }

                    foreach (var data in SLASData)
                    {
                        swScore.WriteLine(data);
                    }

                    // Closing flushes and releases the file before
                    // revisedToRemoveUnwantedFieldsFileCSV, which receives only the path, reworks
                    // it.
                    swScore.Close();
                    revisedToRemoveUnwantedFieldsFileCSV(strFilekey);
                }
                catch (Exception ex)
                {
                    // On failure the partial file is closed and left on disk, and the
                    // post-processing step does not run.
                    swScore.Close();
                    ShowError("Exception when generating PDR_CSV file..." + ex.Message);
                }

                //For specs pass.. 
                string strTestName = "P2L";
                // Registration runs even when writing the report failed, since the catch above
                // does not rethrow.
                if (SpecsFromIniFile)
                {
                    // The global table and its P2L list are created on first use, so the first
                    // report in a session sets them up.
                    if (SolraRel.General.clsGlobal.TestsStatus == null)
                    {
                        SolraRel.General.clsGlobal.TestsStatus = new Hashtable();
                    }
                    if (!SolraRel.General.clsGlobal.TestsStatus.ContainsKey(strTestName))
                    {
                        SolraRel.General.clsGlobal.TestsStatus.Add(strTestName, new List<HighLevelTestStatus>());
                    }

                    // Each software version is registered once under P2L. A later report for the
                    // same version adds nothing, so the first recorded detailReportPath stays.
                    bool bSwVersion = false;
                    var currStatus = (List<HighLevelTestStatus>)SolraRel.General.clsGlobal.TestsStatus[strTestName];
                    foreach (HighLevelTestStatus tmp in currStatus)
                    {
                        if (tmp.swVersion == swVersion)
                        {
                            bSwVersion = true;
                            break;
                        }
                    }
                    if (!bSwVersion)
                    {
                        var newStatus = new HighLevelTestStatus();
                        // The summary path points at PointtoLineSummary.html in the data file's
                        // folder, not in the PDR_CSV subfolder.
                        newStatus.detailReportPath = string.Format(@"{0}\PointtoLineSummary.html", fileInfo.DirectoryName);
                        newStatus.swVersion = swVersion;
                        ((List<HighLevelTestStatus>)SolraRel.General.clsGlobal.TestsStatus[strTestName]).Add(newStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is shown and the method returns normally, leaving any report file as
                // far as it was written.
                ShowError("Exception in P2L report..." + ex.Message);
            }
      }
    }
}
