/*
 * Turns test-mode logs held in the shared reportDataHash into XML reports, and converts each one
 * to HTML with the installed resetReport.xsl stylesheet. For message 46,
 * writeMsg46TMSummaryXMLFile walks the already filled table by SW version, environment and site.
 * It writes GPS metric rows and, when a second constellation is set, GLO or BDS rows, and hands
 * per-metric results and column names back to its caller. For message 63, Summary_AutoTestMsg63TM
 * first reads every CSV log in a folder into reportDataHash and perRxSetupData, grouped by
 * ReportLayout. It then calls writeMsg63TMSummaryXMLFile, which writes the report and empties both
 * tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using SolraRel.Analysis;
using SolraRel.General;
using SolraRel.Utilities;

namespace SolraRel.Reporting
{
    public partial class Report : IDisposable
    {
        /// <summary>
        /// Returns the HTML report path, or an empty string after any exception. reportDataHash
        /// must already be filled, because this method only reads it. keys gains the column names,
        /// and data gains one table per metric under the same names. Hashtable.Add throws on a
        /// duplicate key, so data must not already hold these names; otherwise the catch returns an
        /// empty string after the XML has been written.
        /// </summary>
        private string writeMsg46TMSummaryXMLFile(ref Hashtable data, string dir, ref List<string> keys, int svNumGPS,
            int svNumGLOorBDS, bool needConvert, bool isTM4)
        {
            // The report name is fixed, so each call overwrites the previous file in dir. The
            // writer is opened before the try, so a failure to create it reaches the caller
            // instead of the catch.
            var reportFileName = dir + "\\TestModePerSW_DetailReport.xml";
            var outputFile = new StreamWriter(reportFileName);

            try
            {
                var imageIndex = 0;
                var imageFileList = new List<string>();
                // These strings only prefix the plot image names; the metric row names come from
                // reportLoggingKeys.
                var TTFF = "Bit Sync Time";
                var CNOmean = "CNO Mean";
                var CNOsigma = "CNO Sigma";
                var TCFOM = "Clock Drift Change";
                var TCDev = "Clock Drift";
                var pli = "Phase Lock Indicator";
                var imgStyle = string.Empty;

                // One table per GPS metric, each keyed by SW version. They are handed to data once
                // the XML is complete.
                var msg46YieldHash = new Hashtable();
                var ttffTestHash = new Hashtable();
                var cnoMeanTestHash = new Hashtable();
                var cnoSigmaTestHash = new Hashtable();
                var TCFOMTestHash = new Hashtable();
                var TCDevTestHash = new Hashtable();
                var pliTestHash = new Hashtable();

                var GLONASSStr = "GLO";
                // A value from 65 to 149 labels the second constellation GLO; anything else, such
                // as 200, labels it BDS. The label only changes the key texts below.
                if (!(svNumGLOorBDS >= 65 && svNumGLOorBDS <= 149)) GLONASSStr = "BDS";
                var msg46GLOYield = string.Format("Message 46 {0} Yield", GLONASSStr);
                var ttffGLO = string.Format("Bit sync time {0} (&lt; 10 seconds)", GLONASSStr);
                var cnoMeanGLO = string.Format("CNo mean {0} (40 +- 0.5 dBHz)", GLONASSStr);
                var cnoSigmaGLO = string.Format("CNo sigma {0} (&lt; 0.5 dBHz)", GLONASSStr);
                var TCFOMGLO = string.Format("Clock drift change {0} (&lt; 4 Hz/sec))", GLONASSStr);
                var TCDevGLO = string.Format("Clock drift {0} (0 +- 2 PPM)", GLONASSStr);
                var pliGLO = string.Format("Phase lock indicator {0} (&gt; 0.8)", GLONASSStr);

                // The first seven entries are the GPS metrics and the last seven are the GLO/BDS
                // ones, in the same order. Index 6 and 13 are the phase lock rows, used only for
                // TM4. The &lt; and &gt; entities are kept because these names end up inside XML
                // text.
                var reportLoggingKeys = new[]
                {
                    "Message 46 GPS Yield", "Bit sync time GPS (&lt; 10 seconds)", "CNo mean GPS (40 +- 0.5 dBHz)",
                    "CNo sigma GPS (&lt; 0.5 dBHz)", "Clock drift change GPS (&lt; 4 Hz/sec))",
                    "Clock drift GPS (0 +- 2 PPM)", "Phase lock indicator GPS (&gt; 0.8)", msg46GLOYield, ttffGLO, cnoMeanGLO,
                    cnoSigmaGLO, TCFOMGLO, TCDevGLO, pliGLO
                };

                // The second-constellation tables exist only when svNumGLOorBDS is above zero.
                // Every later use sits behind that same test, so they are never touched while
                // null.
                Hashtable msg46GLOYieldHash = null;
                Hashtable ttffGLOTestHash = null;
                Hashtable cnoMeanGLOTestHash = null;
                Hashtable cnoSigmaGLOTestHash = null;
                Hashtable TCFOMGLOTestHash = null;
                Hashtable TCDevGLOTestHash = null;
                Hashtable pliGLOTestHash = null;

                if (svNumGLOorBDS > 0)
                {
                    msg46GLOYieldHash = new Hashtable();
                    ttffGLOTestHash = new Hashtable();
                    cnoMeanGLOTestHash = new Hashtable();
                    cnoSigmaGLOTestHash = new Hashtable();
                    TCFOMGLOTestHash = new Hashtable();
                    TCDevGLOTestHash = new Hashtable();
                    pliGLOTestHash = new Hashtable();
                }

                outputFile.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                outputFile.WriteLine("<testmode>");

                // Walks only the GPS half, with j from 0 to 6. The first six names always become
                // columns, and the phase lock name at index 6 only for TM4. The GLO/BDS names are
                // appended after the XML is written, so keys lists every GPS column before any
                // second-constellation one.
                for (var j = 0; j < reportLoggingKeys.Length / 2; j++)
                {
                    if (j < 6)
                    {
                        keys.Add(reportLoggingKeys[j]);
                    }

                    if (j == 6)
                    {
                        if (isTM4)
                        {
                            keys.Add(reportLoggingKeys[j]);
                        }
                    }
                }

                // Each SW version becomes one swVersion element. Hashtable key order is not
                // defined, so element order follows the table, not the order in which versions
                // were added.
                foreach (string swListKey in reportDataHash.Keys)
                {
                    var header1 = (Header1DataClass) reportDataHash[swListKey];
                    outputFile.WriteLine("\t<swVersion name=\"{0}\">", swListKey);

                    var header2List = new ArrayList();
                    foreach (string header2KeyText in header1.Header2DataHash.Keys)
                    {
                        header2List.Add(header2KeyText);
                    }

                    foreach (string header2KeyText in header2List)
                    {
                        var header2DataClass = (PerEnvReport) header1.Header2DataHash[header2KeyText];

                        // Under GroupByResetType the index keeps counting across every environment
                        // of every version, so image names differ even when environment names
                        // repeat. Other layouts restart it at 1 each time. With two versions of
                        // two environments each, that gives 1, 2, 3, 4 against 1, 1, 1, 1.
                        if (ReportLayout == ReportLayoutType.GroupByResetType)
                        {
                            imageIndex++;
                        }
                        else
                        {
                            imageIndex = 1;
                        }

                        // An image name is prefix, underscore, environment key and index, so
                        // environment X with index 2 gives Bit Sync Time_X2.jpg.
                        var ttffImgFullName = TTFF + "_" + header2KeyText + imageIndex + ".jpg";
                        imgStyle = "Style" + imageIndex;
                        imageFileList.Add(ttffImgFullName);

                        var cnoMeanImgFullName = CNOmean + "_" + header2KeyText + imageIndex + ".jpg";
                        imgStyle = "Style" + imageIndex;
                        imageFileList.Add(cnoMeanImgFullName);

                        var cnoSigmaImgFullName = CNOsigma + "_" + header2KeyText + imageIndex + ".jpg";
                        imgStyle = "Style" + imageIndex;
                        imageFileList.Add(cnoSigmaImgFullName);

                        var TCFOMImgFullName = TCFOM + "_" + header2KeyText + imageIndex + ".jpg";
                        imgStyle = "Style" + imageIndex;
                        imageFileList.Add(TCFOMImgFullName);

                        var TCDevImgFullName = TCDev + "_" + header2KeyText + imageIndex + ".jpg";
                        imgStyle = "Style" + imageIndex;
                        imageFileList.Add(TCDevImgFullName);

                        // The phase lock image is listed only for TM4, so each environment adds
                        // five image names, or six for TM4.
                        var phaseLockImgFullName = string.Empty;
                        if (isTM4)
                        {
                            phaseLockImgFullName = pli + "_" + header2KeyText + imageIndex + ".jpg";
                            imgStyle = "Style" + imageIndex;
                            imageFileList.Add(phaseLockImgFullName);
                        }

                        // plotImage carries this display text rather than a file name.
                        // showpicturestyle carries the Style name built from the same index, e.g.
                        // Style2.
                        var imgDisplayText = "6 plots (.jpg) of " + header2KeyText + imageIndex;

                        outputFile.WriteLine(
                            "\t\t<environment name=\"{0}\" plotImage=\"{1}\"  showpicturestyle=\"{2}\">", header2KeyText,
                            imgDisplayText, imgStyle);

                        var header3List = new ArrayList();
                        foreach (string header3KeyText in header2DataClass.PerSiteData.Keys)
                        {
                            header3List.Add(header3KeyText);
                        }

                        var k = 0;
                        foreach (string header3KeyText in header3List)
                        {
                            var perSiteData = (ReportElements) header2DataClass.PerSiteData[header3KeyText];
                            // These strings are the limits that also appear in the key texts:
                            // minVal 10 for bit sync, maxVal 0.5 for CNo sigma, maxValCNO 4 for
                            // clock drift change, maxValFreq 2 for clock drift and maxValTCXO 0.8
                            // for phase lock. Each is joined after the sample count into
                            // additionalText.
                            string minVal = "10";
                            string maxVal = "0.5";
                            string maxValCNO = "4";
                            string maxValFreq = "2";
                            string maxValTCXO = "0.8";
                            var testPowerLevel = Convert.ToDouble(header3KeyText);

                            // With needConvert, the level passes through
                            // HelperFunctions.ConvertDBmToDBHz before it is used as the expected
                            // CNo value below.
                            if (needConvert)
                            {
                                testPowerLevel = HelperFunctions.ConvertDBmToDBHz(testPowerLevel);
                            }

                            // Each site key yields a GPS site element and, when a second
                            // constellation is set, a GLO/BDS site element right after it.
                            outputFile.WriteLine("\t\t\t<site>");

                            // The GPS sample count is read once from CNOSamples and reused as the
                            // count in additionalText for every GPS metric row of this site.
                            var numOfMeas_tcqi = perSiteData.CNOSamples.Samples.ToString();
                            // The yield row comes first in the site. The value it returns is the
                            // result stored for the yield column.
                            var msg46YieldTestResult = printMsg46TMSummary(outputFile, perSiteData, testPowerLevel,
                                svNumGPS);
                            // Each per-metric table holds one entry per SW version. With more than
                            // one site or environment under the same SW version, it keeps the
                            // first nonzero result, or 0 if all pass. The same applies to every
                            // per-metric table below.
                            addVersionResult(msg46YieldHash, swListKey, msg46YieldTestResult);

                            // acc pairs with additionalText. For CNo mean the criteria are
                            // equal-to and plus-minus with a tolerance of 0.5, so a level of 40 is
                            // judged as 40 +- 0.5. The other rows use "=,&lt;" or "=,&gt;" with
                            // the limit as the second item, e.g. "25,10" for 25 samples against
                            // the 10 second bit sync limit.
                            var acc = "=,+-";
                            // Bit sync time (GPS)
                            var additionalText = numOfMeas_tcqi + "," + minVal;
                            // Rows judged against a fixed limit pass -9999 in the three numeric
                            // slots. Only CNo mean passes testPowerLevel there, and clock drift
                            // passes 0.
                            printSampleData(outputFile, perSiteData.Position2DErrorSamples, "=,&lt;", additionalText,
                                -9999, -9999,
                                -9999,
                                perSiteData.NumberOf2DOutOfLimits, "Bit sync time", "sec", false);
                            // The out-of-limits count printed in the row is the same value stored
                            // as this site's result for the version.
                            addVersionResult(ttffTestHash, swListKey, perSiteData.NumberOf2DOutOfLimits);

                            // CN0 mean (GPS)
                            additionalText = numOfMeas_tcqi + ",0.5";
                            // The expected value is this site's power level in both centre slots,
                            // so the mean is compared with the level of its own site row rather
                            // than with a fixed 40.
                            printSampleData(outputFile, perSiteData.CNOSamples, acc, additionalText, testPowerLevel, -9999,
                                testPowerLevel,
                                perSiteData.NumberOfCNoMisses, "CNO mean", "dbHz", false);
                            addVersionResult(cnoMeanTestHash, swListKey, perSiteData.NumberOfCNoMisses);

                            // CN0 sigma (GPS)
                            additionalText = numOfMeas_tcqi + "," + maxVal;
                            printSampleData(outputFile, perSiteData.CNOSamples_GPS, "=,&lt;", additionalText, -9999,
                                -9999, -9999, perSiteData.NumberOfMisses, "CNO sigma", "dbHz", false);
                            addVersionResult(cnoSigmaTestHash, swListKey, perSiteData.NumberOfMisses);

                            // Clock drift rate of change (GPS)
                            additionalText = numOfMeas_tcqi + "," + maxValCNO;
                            printSampleData(outputFile, perSiteData.EphStatusSamples, "=,&lt;", additionalText, -9999,
                                -9999, -9999,
                                perSiteData.NumberOfTTFFOutOfLimits, "Clock drift change", "sec", false);
                            addVersionResult(TCFOMTestHash, swListKey, perSiteData.NumberOfTTFFOutOfLimits);

                            // Clock drift in PPM (GPS)
                            additionalText = numOfMeas_tcqi + "," + maxValFreq;
                            // Clock drift is centred on 0 with the plus-minus criteria, so its
                            // limit of 2 reads as 0 +- 2.
                            printSampleData(outputFile, perSiteData.TTFFSamples, "=,+-", additionalText, 0,
                                -9999, 0,
                                perSiteData.NumberOfTTFFMisses, "Clock drift", "ppm", false);
                            addVersionResult(TCDevTestHash, swListKey, perSiteData.NumberOfTTFFMisses);

                            // Phase lock indicator and response time, TM4 only
                            if (isTM4)
                            {
                                additionalText = numOfMeas_tcqi + "," + maxValTCXO;
                                // Phase lock uses the greater-than criteria, so 0.8 acts as a
                                // lower bound rather than an upper one.
                                printSampleData(outputFile, perSiteData.Position3DErrorSamples, "=,&gt;", additionalText,
                                    -9999, -9999, -9999,
                                    perSiteData.NumberOf2DMisses, "Phase lock indicator", string.Empty, false);
                                addVersionResult(pliTestHash, swListKey, perSiteData.NumberOf2DMisses);

                                // Response time gets an empty count and limit and passes 0 as its
                                // miss count. It is not stored in any result table, so it shows in
                                // the XML but never in data.
                                additionalText = ",";
                                printResponseTime(outputFile, perSiteData.TM4GPSResponseTime, "=,&gt;", additionalText,
                                    -9999,
                                    -9999,
                                    -9999,
                                    0, "Response Time(sec)", string.Empty, false);
                            }

                            outputFile.WriteLine("\t\t\t</site>");

                            // The GLO/BDS metrics use their own sample count from
                            // CNOSamples_Glonass, with the same power level and limits as the GPS
                            // rows.
                            if (svNumGLOorBDS > 0)
                            {
                                outputFile.WriteLine("\t\t\t<site>");

                                numOfMeas_tcqi = perSiteData.CNOSamples_Glonass.Samples.ToString();

                                // svNumGLOorBDS is passed here where the GPS yield call passes
                                // svNumGPS.
                                var msg46GLOYieldTestResult = printMsg46TMGloSummary(outputFile, perSiteData,
                                    testPowerLevel,
                                    svNumGLOorBDS);
                                addVersionResult(msg46GLOYieldHash, swListKey, msg46GLOYieldTestResult);

                                // Bit sync time (GLO/BDS)
                                additionalText = numOfMeas_tcqi + "," + minVal;
                                // The GLO/BDS miss counts come from EphFlagSamples, where index i
                                // belongs to reportLoggingKeys[7 + i]: 1 is bit sync, 2 is CNo
                                // mean, 3 is sigma, 4 is clock drift change, 5 is clock drift and
                                // 6 is phase lock.
                                printSampleData(outputFile, perSiteData.LatErrors, "=,&lt;", additionalText, -9999, -9999,
                                    -9999,
                                    perSiteData.EphFlagSamples[1], "Bit sync time", "sec", false);
                                addVersionResult(ttffGLOTestHash, swListKey, perSiteData.EphFlagSamples[1]);

                                // CN0 mean (GLO/BDS)
                                additionalText = numOfMeas_tcqi + ",0.5";
                                printSampleData(outputFile, perSiteData.CNOSamples_Glonass, acc, additionalText,
                                    testPowerLevel,
                                    -9999,
                                    testPowerLevel,
                                    perSiteData.EphFlagSamples[2], "CNO mean", "dbHz", false);
                                addVersionResult(cnoMeanGLOTestHash, swListKey, perSiteData.EphFlagSamples[2]);

                                // CN0 sigma (GLO/BDS)
                                additionalText = numOfMeas_tcqi + "," + maxVal;
                                printSampleData(outputFile, perSiteData.SVInFixSamples_Glonass, "=,&lt;", additionalText,
                                    -9999,
                                    -9999, -9999,
                                    perSiteData.EphFlagSamples[3], "CNO sigma", "dbHz", false);
                                addVersionResult(cnoSigmaGLOTestHash, swListKey, perSiteData.EphFlagSamples[3]);

                                // Clock drift rate of change (GLO/BDS)
                                additionalText = numOfMeas_tcqi + "," + maxValCNO;
                                printSampleData(outputFile, perSiteData.NumE911Resets, "=,&lt;", additionalText, -9999,
                                    -9999, -9999,
                                    perSiteData.EphFlagSamples[4], "Clock drift change", "sec", false);
                                addVersionResult(TCFOMGLOTestHash, swListKey, perSiteData.EphFlagSamples[4]);

                                // Clock drift in PPM (GLO/BDS)
                                additionalText = numOfMeas_tcqi + "," + maxValFreq;
                                printSampleData(outputFile, perSiteData.VerticalErrorSamples, "=,+-", additionalText, 0,
                                    -9999, 0,
                                    perSiteData.EphFlagSamples[5], "Clock drift", "ppm", false);
                                addVersionResult(TCDevGLOTestHash, swListKey, perSiteData.EphFlagSamples[5]);

                                // As on the GPS side, the phase lock row and response time are
                                // added only for TM4, here from LonErrors and
                                // TM4GLOOrBDSResponseTime.
                                if (isTM4)
                                {
                                    additionalText = numOfMeas_tcqi + "," + maxValTCXO;
                                    printSampleData(outputFile, perSiteData.LonErrors, "=,&gt;", additionalText, -9999,
                                        -9999,
                                        -9999,
                                        perSiteData.EphFlagSamples[6], "Phase lock indicator", string.Empty, false);
                                    addVersionResult(pliGLOTestHash, swListKey, perSiteData.EphFlagSamples[6]);

                                    additionalText = ",";
                                    printResponseTime(outputFile, perSiteData.TM4GLOOrBDSResponseTime, "=,&gt;",
                                        additionalText,
                                        -9999,
                                        -9999, -9999, 0, "Response Time(sec)", string.Empty, false);
                                }

                                outputFile.WriteLine("\t\t\t</site>");
                            }

                            k++;
                        }

                        outputFile.WriteLine("\t\t</environment>");
                    }

                    outputFile.WriteLine("\t</swVersion>");
                }

                // The error log and the image list are written once per report, after all versions
                // and before the closing testmode tag.
                printErrorsLog(dir, outputFile);

                printImageList(outputFile, imageFileList);

                outputFile.WriteLine("</testmode>");
                // The file is closed before the HTML step, so all buffered text is on disk before
                // GenerateHTMLReport is given the file name.
                outputFile.Close();

                // Only perRxSetupData is emptied here; reportDataHash keeps its content after this
                // report.
                perRxSetupData.Clear();

                // The result tables are added to data only after the XML is complete. They use the
                // same names that went into keys, so each column can be looked up by its key text.
                data.Add(reportLoggingKeys[0], msg46YieldHash);
                data.Add(reportLoggingKeys[1], ttffTestHash);
                data.Add(reportLoggingKeys[2], cnoMeanTestHash);
                data.Add(reportLoggingKeys[3], cnoSigmaTestHash);
                data.Add(reportLoggingKeys[4], TCFOMTestHash);
                data.Add(reportLoggingKeys[5], TCDevTestHash);

                if (isTM4)
                {
                    data.Add(reportLoggingKeys[6], pliTestHash);
                }

                if (svNumGLOorBDS > 0)
                {
                    // Same split as the GPS loop, for indices 7 to 13: indices 7 to 12 always
                    // become columns, and 13 only for TM4.
                    for (var j = 7; j < reportLoggingKeys.Length; j++)
                    {
                        if (j < 13)
                        {
                            keys.Add(reportLoggingKeys[j]);
                        }

                        if (j == 13)
                        {
                            if (isTM4)
                            {
                                keys.Add(reportLoggingKeys[j]);
                            }
                        }
                    }

                    data.Add(reportLoggingKeys[7], msg46GLOYieldHash);
                    data.Add(reportLoggingKeys[8], ttffGLOTestHash);
                    data.Add(reportLoggingKeys[9], cnoMeanGLOTestHash);
                    data.Add(reportLoggingKeys[10], cnoSigmaGLOTestHash);
                    data.Add(reportLoggingKeys[11], TCFOMGLOTestHash);
                    data.Add(reportLoggingKeys[12], TCDevGLOTestHash);

                    if (isTM4)
                    {
                        data.Add(reportLoggingKeys[13], pliGLOTestHash);
                    }
                }

                // The HTML goes next to the XML with the extension swapped, e.g.
                // TestModePerSW_DetailReport.html, and that path is what the caller gets back.
                var destFilePath = reportFileName.Replace(".xml", ".html");
                // The stylesheet path is the InstalledDirectory app setting followed by
                // scripts\resetReport.xsl.
                GenerateHTMLReport(reportFileName, destFilePath,
                    ConfigurationManager.AppSettings["InstalledDirectory"] + "\\scripts\\resetReport.xsl");

                return destFilePath;
            }
            catch (Exception ex)
            {
                // On any failure the writer is closed, perRxSetupData is emptied, the message is
                // shown only when clsGlobal.ShowExceptionErr is set, and an empty string is
                // returned. By then keys may already hold the GPS column names.
                perRxSetupData.Clear();
                perRxSetupData.Clear();
                if (outputFile != null)
                {
                    outputFile.Close();
                }

                if (clsGlobal.ShowExceptionErr)
                {
                    MessageBox.Show(ex.Message + "\n\nStack Trace: " + ex.StackTrace, @"Report Generate Error");
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Reads every .csv log directly in dir into reportDataHash and perRxSetupData, then writes
        /// the message 63 report. TMStr selects the row format, "TM7" or "TM8"; with any other
        /// value headers are still grouped but no samples are stored. testFreq is stored as each
        /// site's ClockFreq, and offsetFreq is subtracted from TM7 readings. Errors are shown, not
        /// thrown, and leave both tables empty.
        /// </summary>
        public void Summary_AutoTestMsg63TM(string dir, string TMStr, string testFreq, int offsetFreq, int ReportType)
        {
            // These values live outside the file loop, so cno and duration keep the previous
            // file's numbers when a later file name does not match the pattern.
            double cno = 0;
            double jitter = 0;
            double dopp = 0;
            double rtc = 0;
            double agc = 0;
            double duration = 0;

            StreamReader perTestReader = null;
            var headerLine = string.Empty;

            var testFileList = new List<string>();
            // testFileList collects each header name once, in first-seen order. testHashList
            // collects one list of header values per new DUT, in the order of that DUT's header
            // lines.
            var testHashList = new ArrayList();

            try
            {
                var directory = new DirectoryInfo(dir);
                // Only the top folder is searched. With no logs the method returns without writing
                // a report.
                var fileList = directory.GetFiles("*.csv");

                if (fileList.Length == 0)
                {
                    return;
                }

                foreach (var fileInfo in fileList)
                {
                    perTestReader = fileInfo.OpenText();

                    var txtFileName = fileInfo.Name;
                    var swHeaderKeyText = string.Empty;
                    // The name must contain an underscore, a port kind with its number, an
                    // optional reset word, the test name, a signed CNo and a duration, all
                    // separated by underscores, anywhere in the name. For
                    // log_COM3_resetHot_-130_60.5.csv that gives testName Hot, cno -130 and
                    // duration 60.5. The duration keeps at most one decimal digit.
                    var pattern = @"_(com|COM|tcp|TCP|i2c|I2C)\d+_(reset)*(?<testName>\w+)_(?<cno>-?\d+)_(?<duration>\d+\.*\d?)";
                    var regex_cno = new Regex(pattern, RegexOptions.Compiled);

                    var isTxtFileNameMatched = regex_cno.IsMatch(txtFileName);
                    // Until a name matches, the CNo, test name and duration texts stay Unknown, so
                    // unmatched files group under Unknown.
                    var referenceCNo = "Unknown";
                    var testName = "Unknown";
                    var durationStr = "Unknown";
                    var testHashEntry = new List<string>();
                    var freqList = new List<double>();
                    // TM8 rows divide the fields at index 3 and 4 by BP_Incr, so a raw 4050
                    // becomes 40.5. jitter_threshold is only passed on to the TM7 spur count.
                    var BP_Incr = 100;
                    var jitter_threshold = 30.0;

                    if (isTxtFileNameMatched)
                    {
                        referenceCNo = regex_cno.Match(txtFileName).Result("${cno}");
                        testName = regex_cno.Match(txtFileName).Result("${testName}");
                        durationStr = regex_cno.Match(txtFileName).Result("${duration}");
                        try
                        {
                            // TryParse leaves the value at 0 when the text does not parse. The
                            // duration is later rounded by Convert.ToInt32, which rounds halves to
                            // even, so 60.5 becomes 60 and 61.5 becomes 62.
                            double.TryParse(referenceCNo, out cno);
                            double.TryParse(durationStr, out duration);
                        }
                        catch (Exception ex)
                        {
                            if (clsGlobal.ShowExceptionErr)
                            {
                                MessageBox.Show(
                                    @"Error occurs when convert reference CNo to double" + "\n\nStack Trace: " +
                                    ex.StackTrace, "ERROR");
                            }
                        }
                    }

                    // The first line is expected to read SW Version = value. Without that, the
                    // group name stays SW Version: Not detected, and the line is still consumed.
                    var header1KeyText = "SW Version: Not detected";
                    headerLine = perTestReader.ReadLine();

                    if (!string.IsNullOrEmpty(headerLine))
                    {
                        pattern = @"SW Version\s*=\s*(?<swVer>.*)";
                        var regexSWVer = new Regex(pattern, RegexOptions.Compiled);

                        var isHeaderLineMatched = regexSWVer.IsMatch(headerLine);
                        if (isHeaderLineMatched)
                        {
                            // Every character outside printable ASCII, spaces and tabs included,
                            // becomes a space. Then <, = and > become underscores, & does too, and
                            // the ends are trimmed, so the version can sit inside an XML
                            // attribute. For 1.2<b> & x this gives 1.2_b_ _ x.
                            header1KeyText =
                                System.Text.RegularExpressions.Regex.Replace(
                                    regexSWVer.Match(headerLine).Result("${swVer}").Trim(), @"[^\u0021-\u007E]", " ");
                            header1KeyText =
                                System.Text.RegularExpressions.Regex.Replace(header1KeyText, @"[\u003C-\u003E]", "_");
                            header1KeyText = header1KeyText.Replace("&", "_");
                            header1KeyText = header1KeyText.Trim();
                        }
                    }

                    // The second line is read as the DUT ID even when the first line was not a
                    // version line. If it is not a DUT line, it is consumed and dut stays N/A.
                    var dut = "N/A";
                    var dutHashList = new Hashtable();
                    headerLine = perTestReader.ReadLine();

                    if (!string.IsNullOrEmpty(headerLine))
                    {
                        pattern = @"DUT ID\s*=\s*(?<DUT_ID>.*)";
                        var regexDUT = new Regex(pattern, RegexOptions.Compiled);

                        var isHeaderLinetMatched = regexDUT.IsMatch(headerLine);
                        if (isHeaderLinetMatched)
                        {
                            dut = regexDUT.Match(headerLine).Result("${DUT_ID}").Trim().Replace("&", "_");
                            // The DUT is appended to the group name, so under GroupBySWVersion
                            // each DUT gets its own top group, e.g. 1.2 DUT7.
                            header1KeyText = string.Format("{0} {1}", header1KeyText, dut);
                            // The DUT entry is stored only for the first file of a DUT, since
                            // later files of that DUT skip the header block.
                            if (!perRxSetupData.ContainsKey(dut))
                            {
                                dutHashList.Add("DUT ID ", dut);
                            }

                            // Prefixing the label and splitting on the first = gives the label
                            // back. testFileList gains SW Version and then DUT ID as header names,
                            // while testHashEntry takes the values.
                            var versionTemp = ("SW Version = " + header1KeyText).Split(new[] {'='}, 2);
                            testHashEntry.Add(header1KeyText);
                            swHeaderKeyText = versionTemp[0].Trim();

                            if (!testFileList.Contains(swHeaderKeyText))
                            {
                                testFileList.Add(swHeaderKeyText);
                            }

                            var dutTemp = ("DUT ID =" + dut).Split(new[] {'='}, 2);
                            testHashEntry.Add(dut);
                            swHeaderKeyText = dutTemp[0].Trim();

                            if (!testFileList.Contains(swHeaderKeyText))
                            {
                                testFileList.Add(swHeaderKeyText);
                            }
                        }
                    }

                    var s = 0;
                    // Only the first file of each DUT has its header block parsed; later files of
                    // the same DUT skip ahead to END_HEADER_LINE. All files without a DUT line
                    // share N/A, so only the first of them keeps its header.
                    if (!perRxSetupData.ContainsKey(dut))
                    {
                        while ((headerLine = perTestReader.ReadLine()) != null)
                        {
                            if (headerLine == END_HEADER_LINE)
                            {
                                break;
                            }

                            if (headerLine == string.Empty)
                            {
                                continue;
                            }

                            // Splitting on the first = keeps any later ones in the value, so Mode
                            // = a=b gives key Mode and value a=b. Lines without = are skipped.
                            var headerData = headerLine.Split(new[] {'='}, 2);
                            if (headerData.Length > 1)
                            {
                                swHeaderKeyText = headerData[0].Trim().Replace("&", "_");
                                var dataText = headerData[1].Trim().Replace("&", "_");
                                // A name repeated within one header block makes Hashtable.Add
                                // throw, which aborts the whole summary through the outer catch.
                                dutHashList.Add(swHeaderKeyText, dataText);
                                testHashEntry.Add(dataText);
                                if (!testFileList.Contains(swHeaderKeyText))
                                {
                                    testFileList.Add(swHeaderKeyText);
                                }
                            }

                            s++;
                        }

                        // perRxSetupData is keyed by DUT, which is what the check above uses to
                        // skip repeated headers.
                        perRxSetupData.Add(dut, dutHashList);
                        testHashList.Add(testHashEntry);
                    }
                    else
                    {
                        while ((headerLine = perTestReader.ReadLine()) != null && (headerLine != END_HEADER_LINE))
                        {
                        }
                    }

                    // When the file name gave no test name, the header entry keyed "Test ID " is
                    // used if present.
                    if (testName == "Unknown")
                    {
                        if (dutHashList.ContainsKey("Test ID "))
                        {
                            testName = (string) dutHashList["Test ID "];
                        }
                    }

                    //End Header Data Added

                    var testResultKeyText = string.Empty; //Differs depending on the selected report layout
                    Header1DataClass currentHeader1Key = null;
                    PerEnvReport currentHeader2Data = null;

                    // The layout fixes the three grouping levels and the site key.
                    // GroupBySWVersion nests version with DUT, then test name, then reference CNo.
                    // GroupByResetType nests test name, then reference CNo, then DUT. Any other
                    // layout stores nothing, and the file's sample lines are not read.
                    switch (ReportLayout)
                    {
                        case ReportLayoutType.GroupBySWVersion:
                            testResultKeyText = referenceCNo;
                            if (!reportDataHash.Contains(header1KeyText))
                            {
                                var mainHeaderData = new Header1DataClass();
                                reportDataHash.Add(header1KeyText, mainHeaderData);
                            }

                            currentHeader1Key = (Header1DataClass) reportDataHash[header1KeyText];

                            if (!currentHeader1Key.Header2DataHash.Contains(testName))
                            {
                                var testSuiteSubHeader = new PerEnvReport();
                                currentHeader1Key.Header2DataHash.Add(testName, testSuiteSubHeader);
                            }

                            currentHeader2Data = (PerEnvReport) currentHeader1Key.Header2DataHash[testName];

                            if (!currentHeader2Data.PerSiteData.Contains(referenceCNo))
                            {
                                var reportElements = new ReportElements();
                                currentHeader2Data.PerSiteData.Add(referenceCNo, reportElements);
                            }

                            currentHeader1Key.Header2DataHash[testName] = currentHeader2Data;
                            reportDataHash[header1KeyText] = currentHeader1Key;
                            break;
                        case ReportLayoutType.GroupByResetType:
                            testResultKeyText = dut;
                            if (!reportDataHash.Contains(testName))
                            {
                                var mainHeaderData = new Header1DataClass();
                                reportDataHash.Add(testName, mainHeaderData);
                            }

                            currentHeader1Key = (Header1DataClass) reportDataHash[testName];

                            if (!currentHeader1Key.Header2DataHash.Contains(referenceCNo))
                            {
                                var testSuiteSubHeader = new PerEnvReport();
                                currentHeader1Key.Header2DataHash.Add(referenceCNo, testSuiteSubHeader);
                            }

                            currentHeader2Data = (PerEnvReport) currentHeader1Key.Header2DataHash[referenceCNo];

                            if (!currentHeader2Data.PerSiteData.Contains(dut))
                            {
                                var reportElements = new ReportElements();
                                currentHeader2Data.PerSiteData.Add(dut, reportElements);
                            }

                            currentHeader1Key.Header2DataHash[referenceCNo] = currentHeader2Data;
                            reportDataHash[testName] = currentHeader1Key;
                            break;
                        default:
                            testResultKeyText = string.Empty;
                            break;
                    }

                    // Files that map to the same group and site share one ReportElements. Their
                    // samples add up, while Duration, ClockFreq and TotalEECount take the last
                    // file's values.
                    if (testResultKeyText != string.Empty)
                    {
                        var currentTestResult = (ReportElements) currentHeader2Data.PerSiteData[testResultKeyText];
                        currentTestResult.Duration = Convert.ToInt32(duration);
                        currentTestResult.ClockFreq = testFreq;

                        var totalTestIterations = 0;
                        // Every line starting with 63, counts toward TotalEECount, even when the
                        // TM checks below drop it.
                        while (((headerLine = perTestReader.ReadLine()) != null))
                        {
                            if (headerLine == string.Empty
                                || !headerLine.StartsWith("63,"))
                            {
                                continue;
                            }

                            if (headerLine.StartsWith("63,"))
                            {
                                totalTestIterations++;
                                var tmpLine = headerLine.Split(',');
                                var fIndex = 0;
                                try
                                {
                                    switch (TMStr)
                                    {
                                        // TM7 rows need 7 in the second field, and from index 3
                                        // the values come in pairs. A pair is kept only when both
                                        // values are above 0.001. Its first value minus
                                        // offsetFreq, divided by 1000, is the frequency: 2500 with
                                        // an offset of 1000 gives 1.5. A last unpaired field is
                                        // ignored, so a row of 8 fields yields pairs at 3-4 and
                                        // 5-6.
                                        case "TM7":
                                            fIndex = 3;
                                            if (tmpLine[1] != "7")
                                            {
                                                break;
                                            }

                                            for (; fIndex + 1 < tmpLine.Length; fIndex = fIndex + 2)
                                            {
                                                agc = Convert.ToDouble(tmpLine[fIndex]);
                                                dopp = Convert.ToDouble(tmpLine[fIndex + 1]);
                                                if ((agc > 0.001) && (dopp > 0.001))
                                                {
                                                    rtc = (agc - offsetFreq) / 1000.0;
                                                    // The frequency goes to the raw list and the pair's
                                                    // second value to the data list of
                                                    // Position2DErrorSamples. The pair's first value
                                                    // itself becomes a sample of VerticalErrorSamples.
                                                    currentTestResult.Position2DErrorSamples.InsertRawList(rtc);
                                                    currentTestResult.Position2DErrorSamples.InsertDataList(dopp);
                                                    currentTestResult.VerticalErrorSamples.InsertSample(agc);
                                                    freqList.Add(rtc);
                                                }
                                            }

                                            break;
                                        case "TM8":
                                            // TM8 rows need 8 in the second field and exactly
                                            // eight fields; rows of any other length are skipped.
                                            // A row is stored only when the scaled index 3 and
                                            // index 4 values are both above 0.001.
                                            if ((tmpLine[1] == "8") && (tmpLine.Length == 8))
                                            {
                                                rtc = Convert.ToDouble(tmpLine[2]);
                                                dopp = (Convert.ToDouble(tmpLine[3]) / BP_Incr);
                                                jitter = (Convert.ToDouble(tmpLine[4]) / BP_Incr);
                                                agc = Convert.ToDouble(tmpLine[5]);
                                                var agcSample = Convert.ToDouble(tmpLine[7]);

                                                if ((dopp > 0.001) && (jitter > 0.001))
                                                {
                                                    // Index 2 goes to VerticalErrorSamples, the scaled
                                                    // index 3 and 4 values to Position2DErrorSamples and
                                                    // Position3DErrorSamples, index 5 to LatErrors,
                                                    // index 7 to LonErrors and index 6 to
                                                    // SVInFixSamples.
                                                    currentTestResult.VerticalErrorSamples.InsertSample(rtc);
                                                    currentTestResult.Position2DErrorSamples.InsertSample(dopp);
                                                    currentTestResult.Position3DErrorSamples.InsertSample(jitter);
                                                    currentTestResult.LatErrors.InsertSample(agc);
                                                    currentTestResult.LonErrors.InsertSample(agcSample);
                                                    currentTestResult.SVInFixSamples.InsertSample(
                                                        Convert.ToDouble(tmpLine[6]));
                                                }
                                            }

                                            break;
                                    }
                                }
                                catch (FormatException fe)
                                {
                                    fe.ToString();
                                }
                            }
                        }

                        perTestReader.Close();

                        currentTestResult.TotalEECount = totalTestIterations;
                        if (TMStr == "TM7")
                        {
                            // For TM7, the frequencies of all kept pairs and the 30.0 threshold go
                            // to HelperFunctions.FormTM7SpurCountDataList, with
                            // Position3DErrorSamples passed by reference.
                            HelperFunctions.FormTM7SpurCountDataList(freqList, ref currentTestResult.Position3DErrorSamples,
                                jitter_threshold);
                        }
                    }
                }

                // The report is written once, after every file has been read. The returned HTML
                // path is not used here.
                writeMsg63TMSummaryXMLFile(dir, TMStr);
            }
            catch (Exception ex)
            {
                // A failure in any file abandons the rest. The open reader is closed and both
                // shared tables are emptied, so no partial groups reach a later report.
                if (perTestReader != null)
                {
                    perTestReader.Close();
                }
                perRxSetupData.Clear();
                reportDataHash.Clear();

                if (clsGlobal.ShowExceptionErr)
                {
                    MessageBox.Show(ex.Message + "\n\nStack Trace: " + ex.StackTrace, "ERROR");
                }
            }
        }

        /// <summary>
        /// Walks reportDataHash like the message 46 writer, but writes one site per site key with
        /// four fixed fields followed by the TM7 or TM8 rows. Returns the HTML path, or an empty
        /// string on failure. After success both shared tables are emptied.
        /// </summary>
        private string writeMsg63TMSummaryXMLFile(string dir, string TMStr)
        {
            var reportFileName = dir + @"\TestModeMsg63_PerSWReport.xml";
            var outputFile = new StreamWriter(reportFileName);

            try
            {
                var imageIndex = 0;
                var imageFileList = new List<string>();
                var imageFullName = string.Empty;
                var imgStyle = string.Empty;

                outputFile.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                outputFile.WriteLine("<testmode>");

                foreach (string header1KeyText in reportDataHash.Keys)
                {
                    var header1DataClass = (Header1DataClass) reportDataHash[header1KeyText];
                    outputFile.WriteLine("\t<swVersion name=\"{0}\">", header1KeyText);

                    var header2List = new ArrayList();
                    foreach (string headerKeyText in header1DataClass.Header2DataHash.Keys)
                    {
                        header2List.Add(headerKeyText);
                    }

                    foreach (string header2KeyText in header2List)
                    {
                        var header2DataClass = (PerEnvReport) header1DataClass.Header2DataHash[header2KeyText];

                        if (ReportLayout == ReportLayoutType.GroupByResetType)
                        {
                            imageIndex++;
                        }
                        else
                        {
                            imageIndex = 1;
                        }

                        // Image numbering matches the message 46 writer, but there is one image
                        // per environment, named from the environment key and index, e.g.
                        // Cold1.jpg. Here plotImage holds that file name.
                        imageFullName = header2KeyText + imageIndex + ".jpg";
                        imgStyle = "Style" + imageIndex;
                        imageFileList.Add(imageFullName);

                        outputFile.WriteLine(
                            "\t\t<environment name=\"{0}\" plotImage=\"{1}\"  showpicturestyle=\"{2}\">", header2KeyText,
                            imageFullName, imgStyle);

                        var header3List = new ArrayList();
                        foreach (string headerKeyText in header2DataClass.PerSiteData.Keys)
                        {
                            header3List.Add(headerKeyText);
                        }

                        var k = 0;
                        foreach (string header3KeyText in header3List)
                        {
                            var perSiteData = (ReportElements) header2DataClass.PerSiteData[header3KeyText];

                            outputFile.WriteLine("\t\t\t<site>");
                            // Test Power Level shows the site key. Summary_AutoTestMsg63TM sets
                            // that key to the reference CNo under GroupBySWVersion and to the DUT
                            // under GroupByResetType.
                            outputFile.WriteLine("\t\t\t\t<field name=\"Test time (secs)\" value=\"{0}\" criteria=\"\" units=\"\"/>",
                                perSiteData.Duration);
                            outputFile.WriteLine(
                                "\t\t\t\t<field name=\"Test Power Level (dBm/dBHz)\" value=\"{0}\" criteria=\"\" units=\"\"/>",
                                header3KeyText);
                            outputFile.WriteLine(
                                "\t\t\t\t<field name=\"Test Frequecy CW Injected (MHz)\" value=\"{0}\" criteria=\"\" units=\"\"/>",
                                perSiteData.ClockFreq);
                            outputFile.WriteLine(
                                "\t\t\t\t<field name=\"Samples (Msg63)\" value=\"{0}\" criteria=\"\" units=\"\"/>",
                                perSiteData.TotalEECount);

                            // The rows read what Summary_AutoTestMsg63TM stored. For TM7 that is
                            // Position2DErrorSamples and VerticalErrorSamples. For TM8 it is index
                            // 3 as CNO, index 4 as Jitter, index 2 as Doppler, index 5 as RTC
                            // Frequency and index 7 as AGC. Any other TMStr writes only the four
                            // fixed fields.
                            switch (TMStr)
                            {
                                case "TM7":
                                    printSampleDataMsg63(outputFile, perSiteData.Position2DErrorSamples, string.Empty, -9999,
                                        "Spur SNR", "dbHz", true);
                                    printSampleDataMsg63(outputFile, perSiteData.VerticalErrorSamples, string.Empty, -9999,
                                        "Spur Frequency", "kHz", true);
                                    break;
                                case "TM8":
                                    printSampleDataMsg63(outputFile, perSiteData.Position2DErrorSamples, string.Empty, -9999,
                                        "CNO", "dbHz", false);
                                    printSampleDataMsg63(outputFile, perSiteData.Position3DErrorSamples, string.Empty, -9999,
                                        "Jitter", "dbHz", false);
                                    printSampleDataMsg63(outputFile, perSiteData.VerticalErrorSamples, string.Empty, -9999,
                                        "Doppler", "Hz", false);
                                    printSampleDataMsg63(outputFile, perSiteData.LatErrors, string.Empty, -9999, "RTC Frequency",
                                        "Hz", false);
                                    printSampleDataMsg63(outputFile, perSiteData.LonErrors, string.Empty, -9999, "AGC", "dB", false);
                                    break;
                            }

                            outputFile.WriteLine("\t\t\t</site>");

                            k++;
                        }

                        outputFile.WriteLine("\t\t</environment>");
                    }

                    outputFile.WriteLine("\t</swVersion>");
                }

                printErrorsLog(dir, outputFile);

                printImageList(outputFile, imageFileList);

                outputFile.WriteLine("</testmode>");
                outputFile.Close();
                // Both tables are emptied after a successful write, so the next summary starts
                // from nothing.
                reportDataHash.Clear();
                perRxSetupData.Clear();

                var destFilePath = reportFileName.Replace(".xml", ".html");
                GenerateHTMLReport(reportFileName, destFilePath,
                    ConfigurationManager.AppSettings["InstalledDirectory"] + "\\scripts\\resetReport.xsl");
                return destFilePath;
            }
            catch (Exception ex)
            {
                // On failure only perRxSetupData is emptied, the writer is closed and the error is
                // shown if clsGlobal.ShowExceptionErr is set; reportDataHash keeps its groups.
                perRxSetupData.Clear();
                perRxSetupData.Clear();
                if (outputFile != null)
                {
                    outputFile.Close();
                }

                if (clsGlobal.ShowExceptionErr)
                {
                    MessageBox.Show(ex.Message + "\n\nStack Trace: " + ex.StackTrace, "Report Generate Error");
                }

                return string.Empty;
            }
        }
    }
}
