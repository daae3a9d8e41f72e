/*
 * Builds report files from test-output folders. For the TM9 report, each .bin file is plotted to a
 * JPG of the same base name. Every .csv file in the folder is then parsed into the shared nested
 * table reportDataHash (top key, second key, per-site ReportElements) according to ReportLayout.
 * That table is written as TestMode9_PerSWReport.xml and transformed to HTML with an installed XSL
 * sheet. For the data-logger clear and status reports, each .gps log whose name carries the
 * logging settings is reduced to a per-log CSV in a subfolder, and a summary routine then runs
 * over that subfolder. reportDataHash and perRxSetupData are cleared after each XML write and
 * after any failure in the TM9 path.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Configuration;
using System.Xml.Xsl;
using SolraRel.Analysis;
using SolraRel.General;
using System.Text.RegularExpressions;
using SolraRel.Utilities;
using SolraRel.GUI;
using System.Xml.Serialization;
using System.Diagnostics;

namespace SolraRel.Reporting
{
    public partial class Report : IDisposable
    {
        /// <summary>
        /// Writes up to four field lines for one Stats object into an open report writer: count,
        /// min, max, and the mean when showMean is set. limitStr is split on commas. The first
        /// piece is the criteria for the count, the second is shared by min and max, and any
        /// further pieces are ignored. The value -9999 marks a missing statistic. For example,
        /// "10,3" puts criteria "10" on the count line and "3" on both the min and max lines, while
        /// an empty limitStr leaves every criteria empty.
        /// </summary>
        private void printSampleDataMsg63(StreamWriter f, Stats s, String limitStr, double exclude, String reportType, string unit, bool showMean)
        {
            // A null writer makes the call a no-op, so a caller can pass a writer it never opened.
            if (f == null)
            {
                return;
            }

            String[] t = limitStr.Split(',');

            // Number of Spur or SAW
            int ns = s.Samples;
            if (t[0].Length > 0)
            {
                // When a criteria is present, a missing count is written as the literal NAN so the
                // limit still has a value beside it; without a criteria the value is left empty
                // instead.
                if (ns == -9999)
                    f.WriteLine("\t\t\t\t<field name=\"Number of {0}\" value=\"NAN\" criteria=\"{1}\" units=\"{2}\"/>", reportType, t[0], unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Number of {0}\" value=\"{1}\" criteria=\"{2}\" units=\"{3}\"/>", reportType, ns, t[0], unit);
            }
            else
            {
                if (ns == -9999)
                    f.WriteLine("\t\t\t\t<field name=\"Number of {0}\" value=\"\" criteria=\"\" units=\"{1}\"/>", reportType, unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Number of {0}\" value=\"{1}\" criteria=\"\" units=\"{2}\"/>", reportType, ns, unit);
            }


            // Minimum Spur or SAW
            double nmin = s.Stats_Min(false);
            // With no comma in limitStr there is no second piece, so this check must come before
            // t[1] is read; min and max then get empty criteria.
            if (t.Length <= 1)
            {
                if (nmin == (double)-9999)
                    f.WriteLine("\t\t\t\t<field name=\"Min {0}\" value=\"\" criteria=\"\" units=\"{1}\"/>", reportType, unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Min {0}\" value=\"{1}\" criteria=\"\" units=\"{2}\"/>", reportType, nmin, unit);
            }
            else if (t[1].Length > 0)
            {
                if (nmin == (double)-9999)
                    f.WriteLine("\t\t\t\t<field name=\"Min {0}\" value=\"NAN\" criteria=\"{1}\" units=\"{2}\"/>", reportType, t[1], unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Min {0}\" value=\"{1}\" criteria=\"{2}\" units=\"{3}\"/>", reportType, nmin, t[1], unit);
            }
            else
            {
                if (nmin == (double)-9999)
                    f.WriteLine("\t\t\t\t<field name=\"Min {0}\" value=\"\" criteria=\"\" units=\"{1}\"/>", reportType, unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Min {0}\" value=\"{1}\" criteria=\"\" units=\"{2}\"/>", reportType, nmin, unit);
            }

            // Maximum Spur or SAW
            double nmax = s.Stats_Max(false);
            if (t.Length <= 1)
            {
                if (nmax == (double)-9999)
                    f.WriteLine("\t\t\t\t<field name=\"Max {0}\" value=\"\" criteria=\"\" units=\"{1}\"/>", reportType, unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Max {0}\" value=\"{1}\" criteria=\"\" units=\"{2}\"/>", reportType, nmax, unit);
            }
            else if (t[1].Length > 0)
            {
                if (nmax == (double)-9999)
                    f.WriteLine("\t\t\t\t<field name=\"Max {0}\" value=\"NAN\" criteria=\"{1}\" units=\"{2}\"/>", reportType, t[1], unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Max {0}\" value=\"{1}\" criteria=\"{2}\" units=\"{3}\"/>", reportType, nmax, t[1], unit);
            }
            else
            {
                if (nmax == (double)-9999)
                    f.WriteLine("\t\t\t\t<field name=\"Max {0}\" value=\"\" criteria=\"\" units=\"{1}\"/>", reportType, unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Max {0}\" value=\"{1}\" criteria=\"\" units=\"{2}\"/>", reportType, nmax, unit);
            }

            // Mean Spur or SAW
            if (showMean)
            {
                // exclude is passed to Stats_Mean unchanged; the count, min and max calls do not
                // take it.
                double aver = s.Stats_Mean(exclude);
                // The mean line's value is left empty when the maximum holds the -9999 marker.
                // Otherwise the mean is printed with two decimals, e.g. 12.345 is written as
                // 12.35.
                if (nmax == (double)-9999)
                {
                    f.WriteLine("\t\t\t\t<field name=\"Mean {0}\" value=\"\" criteria=\"\" units=\"{1}\"/>", reportType, unit);
                    return;
                }
                else
                {
                    f.WriteLine("\t\t\t\t<field name=\"Mean {0}\" value=\"{1:F2}\" criteria=\"\" units=\"{2}\"/>", reportType, aver, unit);
                    return;
                }
            }
        }

        #region "Summary_AutoTestTM9"
        /// <summary>
        /// Entry point for the TM9 report. Each .bin file in dir has ".bin" removed, is split on
        /// '_', and its last piece is split on '-' to give the values passed to the plotter. For
        /// example, "A_B_1-2-3.bin" gives the base name "A_B_1-2-3" and the values {"1","2","3"}.
        /// One JPG is made per file, and the image names are collected for the XML image list
        /// before Summary_TM9 runs.
        /// </summary>
        public void Summary_AutoTestTM9(string dir, string TMStr, string powType, int ReportType)
        {
            //Get all the files
            DirectoryInfo di = new DirectoryInfo(dir);
            FileInfo[] inputFiles = di.GetFiles("*.bin"); //Add files extension

            List<string> imageFileNameList = new List<string>();

            // With no .bin files the run ends here, so CSV files in the folder are not summarized
            // either.
            if (inputFiles.Length == 0)
                return;

            foreach (FileInfo fi in inputFiles)
            {
                //File Name is Also use as image name
                string filename = fi.Name.Replace(".bin", string.Empty);
                string[] filehash = filename.Split('_');
                string[] values = filehash[filehash.Length - 1].Split('-');

                createCSVFromBinFile(dir, fi.FullName, filename, values);

                // This name must match the file that Plot writes in createCSVFromBinFile; both use
                // the base name plus ".jpg".
                imageFileNameList.Add(filename + ".jpg");
            }

            // Summary_TM9 reads every .csv file in dir, whatever produced it.
            Summary_TM9(dir, imageFileNameList, ReportType);
            imageFileNameList.Clear();
        }

        /// <summary>
        /// Builds a plotter form for one .bin file and draws its charts under the name fImage. The
        /// charts are saved as fImage + ".jpg" in dir, next to the summary XML, and the form is
        /// disposed after saving.
        /// </summary>
        private void createCSVFromBinFile(string dir, string fname, string fImage, string[] values)
        {
            frmFilePlotsTM9 plotter = new frmFilePlotsTM9(fname, values);

            plotter.CreateCharts(fImage);
            //write the image in the same place as summary result
            plotter.Plot(dir, fImage + ".jpg");
            plotter.Dispose();
        }

        /// <summary>
        /// Parses every .csv in dir into reportDataHash, then writes the XML and HTML report from
        /// it. Each file name ends in an environment piece after the last '_', and the first four
        /// characters of that piece are taken as the software version. The header line containing
        /// "DUT" supplies the site ID. An exception during parsing closes the open reader, clears
        /// both shared tables and, when enabled, shows a message; writeTM9SummaryXMLFile is then
        /// never reached.
        /// </summary>
        private void Summary_TM9(string dir, List<string> imageFileNameList, int ReportType)
        {
            #region Summary.csv
            StreamReader reader = null;
            string strLine = string.Empty, key = string.Empty, value = string.Empty;
            string swVer = string.Empty;
            // siteID is set once, before the file loop. A file whose DUT line is missing or does
            // not match the pattern therefore reuses the previous file's site ID, or "N/A" for the
            // first file.
            string siteID = "N/A", env = string.Empty;
            int ErrorCount = 0;

            try
            {
                //Get all the files
                DirectoryInfo di = new DirectoryInfo(dir);
                FileInfo[] inputFiles = di.GetFiles("*.csv"); //Add files extension

                if (inputFiles.Length == 0)
                    return;

                foreach (FileInfo fhash in inputFiles)
                {
                    // Each file opens a new reader into the same variable, which the catch closes
                    // if an exception occurs.
                    reader = fhash.OpenText();
                    // Reset per file, so the count covers the data rows of this file only.
                    ErrorCount = 0;
                    string filename = fhash.Name;
                    string[] filehash = filename.Split('_');
                    // For "Run_X_ABCD-rest.csv", env becomes "ABCD-rest" and swVer becomes "ABCD".
                    // An env shorter than four characters makes Substring throw, which ends the
                    // whole summary in the catch.
                    env = filehash[filehash.Length - 1].Replace(".csv", string.Empty);
                    swVer = env.Substring(0, 4);

                    // The named group takes everything after "DUT ID =" to the end of the line; it
                    // is trimmed afterwards.
                    string configDataPattern = @"DUT ID\s*=\s*(?<DUT_ID>.*)";
                    Regex configDataReg = new Regex(configDataPattern, RegexOptions.Compiled);

                    //Read Header 1
                    while ((strLine = reader.ReadLine()) != null)
                    {
                        // Skips every line up to the first one containing "DUT". That line stays
                        // in strLine for the site ID match, and key/value reading resumes after
                        // it.
                        if (strLine.Contains("DUT"))
                            break;
                    }


                    //for PerSWVersion and PerCaptureType, Read Header 2, Site ID
                    if (!string.IsNullOrEmpty(strLine))
                    {
                        if (configDataReg.IsMatch(strLine) == true)
                        {
                            // '&' is replaced with '_' because values are later written into XML
                            // attributes without escaping, and the software version is appended.
                            // For example, "Bench&1" with swVer "ABCD" gives "Bench_1_ABCD".
                            siteID = configDataReg.Match(strLine).Result("${DUT_ID}").Trim().Replace("&", "_");
                            siteID = siteID + "_" + swVer;
                        }
                    }

                    string perSiteKey = string.Empty;
                    Header1DataClass perSiteHash1st = null;
                    PerEnvReport perSWHash2nd = null;
                    // GroupBySWVersion nests site ID, then software version, then environment.
                    // GroupByResetType nests software version, then environment, then site ID.
                    // Missing levels are created on first use, so files sharing all three keys
                    // fill one ReportElements. perSiteKey is the innermost key the values go
                    // under; any other layout leaves it empty, and that file's values are not
                    // read.
                    switch (ReportLayout)
                    {
                        case ReportLayoutType.GroupBySWVersion:
                            perSiteKey = env.Replace(".jpg", string.Empty);
                            if (reportDataHash.Contains(siteID) == false)
                            {
                                Header1DataClass tmpHash1st = new Header1DataClass();
                                reportDataHash.Add(siteID, tmpHash1st);
                            }

                            perSiteHash1st = (Header1DataClass)reportDataHash[siteID];

                            if (perSiteHash1st.Header2DataHash.Contains(swVer) == false)
                            {
                                PerEnvReport tempPerEnvReport = new PerEnvReport();
                                perSiteHash1st.Header2DataHash.Add(swVer, tempPerEnvReport);
                            }
                            perSWHash2nd = (PerEnvReport)perSiteHash1st.Header2DataHash[swVer];

                            if (perSWHash2nd.PerSiteData.Contains(env) == false)
                            {
                                ReportElements tempElementHash = new ReportElements();
                                perSWHash2nd.PerSiteData.Add(env, tempElementHash);
                            }

                            perSiteHash1st.Header2DataHash[swVer] = perSWHash2nd;
                            reportDataHash[siteID] = perSiteHash1st;
                            break;
                        case ReportLayoutType.GroupByResetType:
                            perSiteKey = siteID;
                            if (reportDataHash.Contains(swVer) == false)
                            {
                                Header1DataClass tmpHash1st = new Header1DataClass();
                                reportDataHash.Add(swVer, tmpHash1st);
                            }

                            perSiteHash1st = (Header1DataClass)reportDataHash[swVer];

                            if (perSiteHash1st.Header2DataHash.Contains(env) == false)
                            {
                                PerEnvReport tempPerEnvReport = new PerEnvReport();
                                perSiteHash1st.Header2DataHash.Add(env, tempPerEnvReport);
                            }
                            perSWHash2nd = (PerEnvReport)perSiteHash1st.Header2DataHash[env];

                            if (perSWHash2nd.PerSiteData.Contains(siteID) == false)
                            {
                                ReportElements tempElementHash = new ReportElements();
                                perSWHash2nd.PerSiteData.Add(siteID, tempElementHash);
                            }

                            perSiteHash1st.Header2DataHash[env] = perSWHash2nd;
                            reportDataHash[swVer] = perSiteHash1st;
                            break;
                        default:
                            perSiteKey = string.Empty;
                            break;
                    }


                    //read the values for each Platform/Environment
                    if (perSiteKey != string.Empty)
                    {
                        // The ReportElements chosen by the switch; a later file with the same keys
                        // writes into this same object.
                        ReportElements tempElementHash2 = (ReportElements)perSWHash2nd.PerSiteData[perSiteKey];

                        while ((strLine = reader.ReadLine()) != null)
                        {
                            // Header-end lines, blank lines and the "Spur," column heading are
                            // neither stored as settings nor counted as rows.
                            if (strLine == END_HEADER_LINE ||
                                strLine == string.Empty ||
                                strLine.StartsWith("Spur,"))
                                continue;

                            if (strLine.Contains("="))
                            {
                                // Lines containing "=" that mention "Test name" are dropped rather
                                // than stored.
                                if (strLine.Contains("Test name"))
                                    continue;

                                // Splitting into at most two pieces keeps any further '=' inside
                                // the value: "Gain = a=b" gives key "Gain" and value "a=b". "abc="
                                // still gives two pieces, with an empty value.
                                string[] tempStr1 = strLine.Split(new char[] { '=' }, 2);
                                if (tempStr1.Length > 1)
                                {
                                    key = tempStr1[0].Trim().Replace("&", "_");
                                    value = tempStr1[1].Trim().Replace("&", "_");
                                    // A key met again, in this file or in an earlier file with the
                                    // same site and environment keys, takes the later value, as
                                    // the spur count below does.
                                    tempElementHash2.ElementHash[key] = value;
                                }
                            }
                            else
                            {
                                // Every remaining line without '=' counts as a data row; the total
                                // becomes the entry's spur count.
                                ErrorCount++;
                            }
                        }

                        //store total number of spurs for the environment scenarios
                        tempElementHash2.TotalEECount = ErrorCount;
                        reader.Close();
                    }
                }

                // Runs once, after all CSV files are parsed; the HTML path it returns is not used
                // here.
                writeTM9SummaryXMLFile(dir, imageFileNameList);
            }
            catch (Exception exception)
            {
                if (reader != null)
                {
                    reader.Close();
                }
                // Clearing both shared tables drops the partly filled data so a later report does
                // not start from it.
                perRxSetupData.Clear();
                reportDataHash.Clear();
                if (clsGlobal.ShowExceptionErr)
                    MessageBox.Show(exception.Message + "\n\nStack Trace: " + exception.StackTrace, "ERROR");
            }
            #endregion
        }

        /// <summary>
        /// Writes reportDataHash to the XML file: a testmode root, one swVersion element per top
        /// key, one environment per second key and one site per innermost entry, followed by the
        /// error log and the image list. It then clears both shared tables and transforms the XML
        /// into a same-named HTML file with resetReport.xsl. It returns the HTML path, or an empty
        /// string if anything inside the try fails.
        /// </summary>
        private string writeTM9SummaryXMLFile(string dir, List<string> imageFileNameList)
        {
            // The file name is fixed, so each run replaces the previous XML in dir.
            string csvFilename = dir + "\\TestMode9_PerSWReport.xml";
            // The writer is created outside the try, so a failure to open the file propagates to
            // the caller; from Summary_TM9 it lands in that method's catch.
            StreamWriter swriter = new StreamWriter(csvFilename);

            #region "XML file"
            try
            {
                string styleValue = string.Empty;
                int styleNum = 0, i;
                string perSiteA, perSWVersA, key, anEnvironment;
                Header1DataClass perSiteHash1st;
                ArrayList sortedEntriesPerSWVers;
                PerEnvReport perSWHash2nd;
                ArrayList sortedEntriesPerSite;
                int counter;
                string siteKey;
                ReportElements tempElementHash;
                Hashtable tempHash;
                string html = string.Empty, xsl = string.Empty;

                #region "XML Header"
                swriter.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                swriter.WriteLine("<testmode>");
                #endregion


                // The top key is written as the swVersion name even under GroupBySWVersion, where
                // it holds a site ID.
                foreach (string perSite in reportDataHash.Keys)
                {
                    perSiteA = perSite;
                    perSiteHash1st = (Header1DataClass)reportDataHash[perSiteA];

                    swriter.WriteLine("\t<swVersion name=\"{0}\">", perSiteA);

                    // Keys are copied in the Hashtable's enumeration order and are not sorted, so
                    // element order in the XML follows that order rather than file or name order.
                    sortedEntriesPerSWVers = new ArrayList();
                    foreach (string perSWVers in perSiteHash1st.Header2DataHash.Keys)
                    {
                        sortedEntriesPerSWVers.Add((string)perSWVers);
                    }

                    foreach (string tempStrForSWVer in sortedEntriesPerSWVers)
                    {
                        perSWVersA = tempStrForSWVer;
                        perSWHash2nd = (PerEnvReport)perSiteHash1st.Header2DataHash[perSWVersA];

                        // Under GroupBySWVersion the style number keeps rising across all
                        // environments of all top keys. For example, two top keys with two and
                        // three environments give Style1 through Style5. Other layouts use Style1
                        // for every environment.
                        if (ReportLayout == ReportLayoutType.GroupBySWVersion)
                        {
                            styleNum++;
                        }
                        else
                        {
                            styleNum = 1;
                        }

                        styleValue = "Style" + styleNum.ToString();

                        // plotImage is always written empty; the images are listed separately by
                        // printImageList.
                        swriter.WriteLine("\t\t<environment name=\"{0}\" plotImage=\"{1}\"  showpicturestyle=\"{2}\">",
                                            perSWVersA, string.Empty, styleValue);

                        sortedEntriesPerSite = new ArrayList();
                        foreach (object o in perSWHash2nd.PerSiteData.Keys)
                        {
                            sortedEntriesPerSite.Add(o);
                        }

                        counter = 0;
                        siteKey = string.Empty;
                        foreach (string tempStrForEnv in sortedEntriesPerSite)
                        {
                            anEnvironment = tempStrForEnv;
                            tempElementHash = (ReportElements)perSWHash2nd.PerSiteData[anEnvironment];
                            tempHash = tempElementHash.ElementHash;

                            swriter.WriteLine("\t\t\t<site>");

                            // Only these named keys are written, in this fixed order and only when
                            // present. A key stored from the CSV whose text is not one of these
                            // names does not appear in the XML.
                            if (tempHash.Count > 0)
                            {
                                siteKey = "IQ data file";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    // Values go into the attribute as stored; their '&' characters
                                    // were already replaced when the CSV was read.
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "Reference power level (dBm)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "Reference freq. offset (kHz)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "Assumed receiver S.E.N (dBm)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "Number of captures";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "Capture size (kSamples)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "Sampling frequency (MHz)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "C/No (dB-Hz)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "System equivalent noise (dB)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "Spur threshold (dBm)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "Noise floor (dBm-Hz)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "Noise floor (dBm)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "Frequency of the detected ref. (KHz)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "Frequency error (Hz)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "Frequency error (ppm)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "Noise floor (dBm-Hz)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "Noise floor (dBm)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "Spur Threshold (dBm)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                siteKey = "Freq resolution (Hz)";
                                if (tempHash.ContainsKey(siteKey))
                                {
                                    swriter.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" units=\"\"/>", siteKey, (string)tempHash[siteKey]);
                                }

                                // Written from TotalEECount, set in Summary_TM9, even when none of
                                // the named keys were present.
                                swriter.WriteLine("\t\t\t\t<field name=\"Spurs count\" value=\"{0}\" criteria=\"\" units=\"\"/>", tempElementHash.TotalEECount);
                                swriter.WriteLine("\t\t\t</site>");
                            }

                            ++counter;
                        }

                        //XML Body End
                        swriter.WriteLine("\t\t</environment>");
                    }
                    swriter.WriteLine("\t</swVersion>");
                }

                // The error log and image list are written inside the root element, after all
                // swVersion elements and before the root is closed.
                printErrorsLog(dir, swriter);

                printImageList(swriter, imageFileNameList);

                //XML Body End
                swriter.WriteLine("</testmode>");

                // The writer must be closed before the transform so the XML on disk is complete.
                swriter.Close();

                // Clearing the tables here lets a following run start empty.
                reportDataHash.Clear();
                perRxSetupData.Clear();

                // The HTML is placed beside the XML, as TestMode9_PerSWReport.html.
                html = csvFilename.Replace(".xml", ".html");
                // The XSL path comes from the InstalledDirectory app setting; if that setting is
                // absent, the path begins directly with "\scripts".
                xsl = ConfigurationManager.AppSettings["InstalledDirectory"] + @"\scripts\resetReport.xsl";

                GenerateHTMLReport(csvFilename, html, xsl);
                return html;
            }
            catch (Exception ex)
            {
                perRxSetupData.Clear();
                reportDataHash.Clear();
                if (swriter != null)
                {
                    swriter.Close();
                }
                if (clsGlobal.ShowExceptionErr)
                    MessageBox.Show(ex.Message + "\n\nStack Trace: " + ex.StackTrace, "Report Generate Error");

                // An empty return signals that no HTML was produced.
                return string.Empty;
            }
            #endregion
        }
        #endregion

        #region "Summary_DataLoggerClear"
        /// <summary>
        /// Builds the data-logger clear report. Each .gps log in dir whose name matches the
        /// settings pattern becomes a CSV in the dataLoggerCmdClear_CSV subfolder, with logtime
        /// recorded as the duration. Non-matching names are skipped. summaryDataLoggerStatus then
        /// runs over that subfolder under the clear title.
        /// </summary>
        public void Summary_DataLoggerClear(string dir, int logtime)
        {
            //Get all the files
            DirectoryInfo di = new DirectoryInfo(dir);
            // Only the top level of dir is searched.
            FileInfo[] inputFiles = di.GetFiles("*.gps"); //Add files extension

            string csv_folder = @"\dataLoggerCmdClear_CSV";
            string fileName = string.Empty;
            string title = "Data Logging Clear Verification";

            if (inputFiles.Length == 0)
                return;

            //get logging setting [interval, distance, speed, memory option, record type] from the file name
            string settingInterval = "N/A";
            string settingDistance = "N/A";
            string settingSpeed = "N/A";
            string settingMemOption = "N/A";
            string settingRecType = "N/A";
            string storage = "N/A";

            // After a port tag such as "_COM3_" come the storage word, then interval, distance,
            // speed and memory option (each may be negative), then the record type with at most
            // one decimal digit. For "run_COM3_AB_XYZ-5-10-0-1-2.gps" the groups are mem "AB_XYZ",
            // inter "5", dist "10", speed "0", optMem "1" and rec "2".
            string configPattern = @"_(com|COM|tcp|TCP|i2c|I2C)\d+_(?<mem>\w+)-(?<inter>-?\d+)-(?<dist>-?\d+)-(?<speed>-?\d+)-(?<optMem>-?\d+)-(?<rec>\d+(\.\d)?)";
            Regex configReg = new Regex(configPattern, RegexOptions.Compiled);
            bool match;

            foreach (FileInfo fi in inputFiles)
            {
                fileName = fi.Name;
                match = configReg.IsMatch(fileName);
                if (match)
                {
                    // Each group is read from a fresh Match on the same name, so all six values
                    // come from the same match.
                    storage = configReg.Match(fileName).Result("${mem}");
                    settingInterval = configReg.Match(fileName).Result("${inter}");
                    settingDistance = configReg.Match(fileName).Result("${dist}");
                    settingSpeed = configReg.Match(fileName).Result("${speed}");
                    settingMemOption = configReg.Match(fileName).Result("${optMem}");
                    settingRecType = configReg.Match(fileName).Result("${rec}");
                    // The settings are reassigned for every matched file, so each call receives
                    // its own file's values.
                    createCmdClearCSV(fi.FullName, csv_folder, logtime,
                        settingInterval, settingDistance, settingSpeed,
                        settingMemOption, settingRecType, storage);
                }
            }

            // Called even when no file name matched.
            summaryDataLoggerStatus(dir, csv_folder, title);
        }

        /// <summary>
        /// Collects the commands sent and the replies received after the clear test starts (with
        /// fromFirstLine, from the log's first line), and
        /// writes them with the expected settings into a CSV. A missing or empty path writes
        /// nothing.
        /// </summary>
        private void createCmdClearCSV(string filepath, string csvSubPath, int logtime,
            string settingInt, string settingDis, string settingSpeed, string settingOpt, string settingRec, string storage, bool fromFirstLine = false)
        {
            if (filepath == string.Empty || File.Exists(filepath) == false)
            {
                return;
            }

            int startIndex = 0;
            bool isFirstSwV = false;
            bool findCommands = false;
            bool isStartLogging = fromFirstLine;

            List<string> ospCmds = new List<string>();
            List<string> ospResps = new List<string>();
            List<string> nmeaCmds = new List<string>();
            List<string> nmeaResps = new List<string>();
            List<string> nextLines = new List<string>();


            string strLine = string.Empty;
            string errorLine = string.Empty;
            string bytesLine = string.Empty;
            string protocol = "-";
            string ospDecodeStr = string.Empty;
            string swVersion = "-";

            System.IO.StreamReader reader = new System.IO.StreamReader(filepath);
            FileInfo fi = new System.IO.FileInfo(filepath);
            StreamWriter swriter = null;

            DirectoryInfo dir = fi.Directory; //get reports dir
            // csvSubPath begins with a backslash, so the folder is the log's own directory
            // followed by "\dataLoggerCmdClear_CSV\".
            string cmdDir = dir + csvSubPath + "\\";
            if (!Directory.Exists(cmdDir))
            {
                System.IO.Directory.CreateDirectory(cmdDir);
            }
            // "a.gps" becomes "a_DataLoggerClear.csv"; opening the writer later replaces any
            // existing file of that name.
            string csvFilename = cmdDir + fi.Name.Replace(".gps", "_DataLoggerClear.csv");


            // Reads the log once, to its end or to the first "Done: ... verification. Reset to
            // default setting" line, which stops reading. A line that throws is dropped and
            // reading continues.
            while ((strLine = reader.ReadLine()) != null)
            {
                if (strLine == string.Empty)
                    continue;
                // These per-line states are reset for every line, so a line is collected only when
                // it is classified on its own.
                startIndex = 0;
                findCommands = false;
                protocol = "-";
                ospDecodeStr = string.Empty;
                try
                {
                    if (strLine.Contains("SW Version:"))
                    {
                        string swVPattern = @"SW Version\s*:\s*(?<swVersion>.*)";
                        Regex swVerReg = new Regex(swVPattern, RegexOptions.Compiled);
                        bool match = swVerReg.IsMatch(strLine);

                        // Only the first matching "SW Version:" line sets swVersion. Later ones
                        // fall through and add nothing, because findCommands stays false.
                        if (match && isFirstSwV == false)
                        {
                            swVersion = swVerReg.Match(strLine).Result("${swVersion}");
                            isFirstSwV = true;
                            continue;
                        }
                    }
                    else if (strLine.Contains("DL-CLEAR: Wait for"))//start logging
                    {
                        // The marker line switches collection on but is not itself collected.
                        isStartLogging = true;
                        continue;
                    }
                    else //log start logging
                    {
                        if (isStartLogging == false)
                        {
                            continue;
                        }

                        // OSP commands are recognised in two spellings: spaced hex ("A0 A2", "B1
                        // 40") and unspaced hex ("A0A2", "B140"). Lines holding the excluded
                        // sequences are skipped. startIndex marks where "A0 A2" begins, so
                        // decoding starts there.
                        if (isStartLogging && strLine.Contains("(1)") && strLine.Contains("A0 A2")
                            && (strLine.Contains("B1 40") || strLine.Contains("B1 42") || strLine.Contains("B1 43")))
                        {
                            if (strLine.Contains("B1 40 03") || strLine.Contains("B1 40 04"))
                            {
                                continue;
                            }

                            startIndex = strLine.IndexOf("A0 A2");
                            findCommands = true;
                            protocol = "OSP";
                        }
                        else if (isStartLogging && strLine.Contains("(1)") && strLine.Contains("A0A2")
                            && (strLine.Contains("B140") || strLine.Contains("B142") || strLine.Contains("B143")))
                        {
                            if (strLine.Contains("B14003") || strLine.Contains("B14004"))
                            {
                                continue;
                            }

                            startIndex = startIndex = strLine.IndexOf("A0A2");
                            findCommands = true;
                            protocol = "OSP";
                        }
                        else if (isStartLogging && strLine.Contains("(1)")
                            && (strLine.Contains("$PSRF121,") || strLine.Contains("$PSRF123,") || strLine.Contains("$PSRF124,")))
                        {
                            // NMEA commands are "$PSRF121,", "$PSRF123," and "$PSRF124," lines; a
                            // 121 line whose first field is 3 or 4 is skipped.
                            if (strLine.Contains("$PSRF121,3,") || strLine.Contains("$PSRF121,4,"))
                            {
                                continue;
                            }

                            startIndex = strLine.IndexOf("$PSRF");
                            findCommands = true;
                            protocol = "NMEA";
                        }
                        else if (isStartLogging && strLine.StartsWith("$PSRF192,") || strLine.StartsWith("225,34,"))
                        {
                            // Replies are kept as whole lines: "$PSRF192," lines as NMEA replies
                            // and "225,34," lines as OSP replies. They are not matched to the
                            // command they answer.
                            if (strLine.StartsWith("$PSRF192,"))
                            {
                                protocol = "NMEA";
                                nmeaResps.Add(strLine);
                            }
                            else
                            {
                                protocol = "OSP";
                                ospResps.Add(strLine);
                            }
                        }
                        else if (strLine.Contains("Done: ") && strLine.Contains("verification. Reset to default setting"))
                        { break; }
                    }

                    if (findCommands && protocol == "NMEA")
                    {
                        // An NMEA command is kept as the text from "$PSRF" to the end of the line.
                        nmeaCmds.Add(strLine.Substring(startIndex));
                    }
                    else if (findCommands && protocol == "OSP")
                    {
                        bytesLine = strLine.Substring(startIndex);
                        // The hex text from the header to the end of the line is turned into bytes
                        // and decoded to a field string by the shared protocol object.
                        byte[] bytes = HelperFunctions.HexToByte(bytesLine);

                        ospDecodeStr = clsGlobal.g_Protocols.ConvertRawToFieldsForInput(bytes);
                        // Only decoded strings beginning with "177," are kept as OSP commands;
                        // other decoded lines are discarded.
                        if (ospDecodeStr.StartsWith("177,"))
                        {
                            ospCmds.Add(ospDecodeStr);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Only the latest error's text stays in errorLine; the failing line adds
                    // nothing to the lists.
                    errorLine = string.Format("\nERROR: {0}", ex.Message + "\n\nStack Trace: " + ex.StackTrace);
                }
            }

            // The writer is opened only after the whole log has been read.
            swriter = new StreamWriter(csvFilename);
            #region "write header info"
            swriter.WriteLine("FileName = {0}", fi.Name);
            swriter.WriteLine("SW Version = {0}", swVersion);
            swriter.WriteLine("Loggine Duration = {0}", logtime);
            // Only the last three characters of the storage group are written, e.g. "AB_XYZ" gives
            // "XYZ"; "N/A" stays "N/A".
            swriter.WriteLine("Storage Type = {0}", storage.Substring(storage.Length - 3));
            // A log with both OSP and NMEA commands gets both sections, each with its own Protocol
            // line. nextLines starts empty and is passed to each writer together with the reply
            // count.
            if (ospCmds.Count > 0)
            {
                swriter.WriteLine("Protocol = {0}", "OSP");
                errorLine += writeOSPToCSVFile(swriter, ospCmds, ospResps, nextLines, ospResps.Count);
            }

            if (nmeaCmds.Count > 0)
            {
                swriter.WriteLine("Protocol = {0}", "NMEA");
                errorLine += writeNMEAToCSVFile(swriter, nmeaCmds, nmeaResps, nextLines, nmeaResps.Count);
            }

            swriter.WriteLine("Setting Interval = {0}", settingInt);
            swriter.WriteLine("Setting Distance = {0}", settingDis);
            swriter.WriteLine("Setting Speed = {0}", settingSpeed);
            swriter.WriteLine("Setting Memory Option = {0}", settingOpt);
            swriter.WriteLine("Setting Record Type = {0}", settingRec);

            // END_HEADER_LINE separates the key = value header from the table; Summary_TM9 uses
            // the same constant to skip this line when reading.
            swriter.WriteLine(END_HEADER_LINE);

            // The heading names sixteen columns. Each row below writes an entry from nextLines
            // followed by the five settings parsed from the file name, which fill the "Set"
            // columns.
            swriter.WriteLine("Command,Req.Interval,Resp. Interval,Req. Distance,Resp. Distance,Req. Speed,Resp. Speed,Req. MemOption,Resp. MemOption,Req. RecType,Resp. RecType,Set Interval,Set Distance,Set Speed,Set MemOption,Set RecType");

            foreach (string evl in nextLines)
            {
                swriter.WriteLine("{0},{1},{2},{3},{4},{5}", evl, settingInt, settingDis, settingSpeed, settingOpt, settingRec);
            }
            #endregion

            #region "clear"
            ospCmds.Clear();
            ospResps.Clear();
            nmeaResps.Clear();
            nmeaCmds.Clear();
            nextLines.Clear();

            reader.Close();
            if (swriter != null)
            {
                swriter.Close();
            }
            #endregion
        }
        #endregion

        #region Summary_DataLoggerStatus
        /// <summary>
        /// Builds the data-logger status report the same way as Summary_DataLoggerClear, using the
        /// same file-name pattern. Each matched log goes to createCmdsStatusCSV, which takes no
        /// logging time, with the dataLoggerCmdStatus_CSV subfolder. summaryDataLoggerStatus then
        /// runs over that subfolder under the status title.
        /// </summary>
        public void Summary_DataLoggerStatus(string dir)
        {
            //Get all the files
            DirectoryInfo di = new DirectoryInfo(dir);
            FileInfo[] inputFiles = di.GetFiles("*.gps"); //Add files extension

            string csv_folder = @"\dataLoggerCmdStatus_CSV";
            string fileName = string.Empty;
            string title = "Data Logger SW Configuration Verification Status";

            if (inputFiles.Length == 0)
                return;


            //get logging setting [interval, distance, speed, memory option, record type] from the file name
            string settingInterval = "N/A";
            string settingDistance = "N/A";
            string settingSpeed = "N/A";
            string settingMemOption = "N/A";
            string settingRecType = "N/A";
            string storage = "N/A";

            // Same pattern as in Summary_DataLoggerClear; names that do not match are not passed
            // on.
            string configPattern = @"_(com|COM|tcp|TCP|i2c|I2C)\d+_(?<mem>\w+)-(?<inter>-?\d+)-(?<dist>-?\d+)-(?<speed>-?\d+)-(?<optMem>-?\d+)-(?<rec>\d+(\.\d)?)";
            Regex configReg = new Regex(configPattern, RegexOptions.Compiled);
            bool match;

            foreach (FileInfo fi in inputFiles)
            {
                fileName = fi.Name;
                match = configReg.IsMatch(fileName);
                if (match)
                {
                    storage = configReg.Match(fileName).Result("${mem}");
                    settingInterval = configReg.Match(fileName).Result("${inter}");
                    settingDistance = configReg.Match(fileName).Result("${dist}");
                    settingSpeed = configReg.Match(fileName).Result("${speed}");
                    settingMemOption = configReg.Match(fileName).Result("${optMem}");
                    settingRecType = configReg.Match(fileName).Result("${rec}");
                    createCmdsStatusCSV(fi.FullName, csv_folder, settingInterval
                        , settingDistance, settingSpeed, settingMemOption, settingRecType, storage);
                }
            }

            // Called even when no file name matched.
            summaryDataLoggerStatus(dir, csv_folder, title);
        }
        #endregion
    }
}
