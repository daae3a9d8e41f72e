/*
 * Builds the Message 46 test-mode reports as XML and turns each one into HTML through an XSL
 * sheet. writeMsg46TMSummaryXMLFile walks reportDataHash by software version, environment and
 * site. It writes per-site statistics through printMsg46TMSummary, printSampleData and
 * printResponseTime, and folds each site's miss counts into per-version tables with
 * addVersionResult. It then adds those tables to the caller's data table under test titles. The
 * WriteSumMsg46ReportXML overloads read those tables back as Pass or Fail per version, next to a
 * link to the detail report and setup tables built from FilesData. Both summary writers clear
 * reportDataHash and data on success, so they must run after the detail writer has used them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Configuration;
using System.Windows.Forms.DataVisualization.Charting;
using SolraRel.Analysis;
using SolraRel.Utilities;
using SolraRel.MessageHandling;
using SolraRel.General;

namespace SolraRel.Reporting
{
    public partial class Report : IDisposable
    {
        /// <summary>
        /// Writes the summary XML for a caller-chosen list of titles in flags, then renders it to
        /// HTML. Each title found in data becomes a data block with one Pass/Fail cell per version
        /// in reportDataHash, and each FilesData column with any real value becomes a setup block.
        /// </summary>
        public void WriteSumMsg46ReportXML(string dir, Hashtable data, List<string> flags, string filename, List<string> EachFileKey, ArrayList FilesData)
        {
            // The file name is fixed, so this overload and the private one write the same path,
            // and a later call overwrites an earlier summary.
            string fileName = dir + string.Format("\\{0}.xml", "SummaryReportTestModePerSW");
            // The writer is created before the try block, so a failure to open the file, such as a
            // missing directory, is not caught here and reaches the caller.
            StreamWriter sw = new StreamWriter(fileName);
            try
            {
                List<string> rxKeys = new List<string>();
                sw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                sw.WriteLine("<Summary>");
                sw.WriteLine("<reportTitle name=\"{0}\"></reportTitle>", "Summary Report");
                sw.WriteLine("<data name=\"{0}\">", "Data file path");
                // rxKeys records the versions in the order this Hashtable enumerates them, which
                // is not sorted. Every later row loops over rxKeys, so its cells line up with this
                // header row.
                foreach (string hKey in reportDataHash.Keys)
                {
                    sw.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", hKey, hKey);
                    rxKeys.Add(hKey);
                }
                sw.WriteLine("</data>");
                Hashtable fieldData = new Hashtable();
                string flagStatus = string.Empty;
                // Titles that have no table in data are skipped entirely, so the summary only
                // shows tests that the detail writer actually produced.
                foreach (string flag in flags)
                {
                    if (data.ContainsKey(flag))
                    {
                        sw.WriteLine("<data name=\"{0}\">", flag);
                        fieldData = (Hashtable)data[flag];
                        foreach (string rKey in rxKeys)
                        {
                            if (fieldData.ContainsKey(rKey))
                            {
                                // Only a stored 0 counts as a pass; any other value, including the
                                // -9999 "no result" marker from printMsg46TMSummary, gives Fail.
                                // The cast throws if a stored value is not a boxed int, and the
                                // catch block handles that.
                                if ((int)fieldData[rKey] == 0)
                                    flagStatus = "Pass";
                                else
                                    flagStatus = "Fail";
                                sw.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"Pass/Fail\" direction=\"\" units=\"\"/>", rKey, flagStatus);
                            }
                            else
                            {
                                // A version with no entry in this title's table gets "-" and no
                                // Pass/Fail criteria.
                                sw.WriteLine("\t<field name=\"{0}\" value=\"-\" criteria=\"\" direction=\"\" units=\"\"/>", rKey);
                            }
                        }
                        sw.WriteLine("</data>");
                    }
                }

                // Only the last path segment is linked, so the detail report must sit beside the
                // summary. If there is no backslash, LastIndexOf gives -1 and Substring(0) keeps
                // the whole string.
                int pos = filename.LastIndexOf('\\');
                string detailReport = filename.Substring(pos + 1);
                sw.WriteLine("<link dest=\"{0}\">{1}</link>", detailReport, "Detail Report");
                //TestSetup
                sw.WriteLine("<testSetup name=\"{0}\"></testSetup>", "Test Setup");

                int i;
                string groupName = "Unknown";
                bool needTestTable;
                // Column 0 of each FilesData row holds the row label used as the field name, so
                // setup columns start at 1. For example, with EachFileKey ["File","A","B"] and
                // rows ["f1","-","x"] and ["f2","-","-"], column A is all "-" and is skipped,
                // while B is written with f1=x and f2=-.
                for (int j = 1; j < EachFileKey.Count; j++)
                {
                    needTestTable = true;
                    // A column is worth a table as soon as one row has something other than "-";
                    // the scan stops at the first such row.
                    for (i = 0; i < FilesData.Count; i++)
                    {
                        if (((List<string>)FilesData[i])[j] != "-")
                        {
                            needTestTable = false;
                            break;
                        }
                    }
                    if (!needTestTable)
                    {
                        groupName = EachFileKey[j];
                        sw.WriteLine("<setup name=\"{0}\">", groupName);
                        for (i = 0; i < FilesData.Count; i++)
                        {
                            // Every FilesData entry must be a List<string> with at least
                            // EachFileKey.Count items; a shorter row throws
                            // ArgumentOutOfRangeException and aborts the summary through the catch
                            // block.
                            sw.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)FilesData[i])[0], ((List<string>)FilesData[i])[j]);
                        }
                        sw.WriteLine("</setup>");
                    }
                }

                sw.WriteLine("</Summary>");
                // The writer is closed before the XSL transform so the XML is flushed to disk
                // before it is read back.
                sw.Close();

                // The shared tables are cleared only on this success path; after an exception they
                // keep their contents.
                reportDataHash.Clear();
                data.Clear();
                rxKeys.Clear();

                string resultHTML = fileName.Replace(".xml", ".html");
                // The stylesheet path comes from the InstalledDirectory app setting; if that
                // setting is absent, the null concatenates as an empty string and the path becomes
                // relative to the current drive root.
                string xslFile = ConfigurationManager.AppSettings["InstalledDirectory"] + "\\scripts\\generalSumReport.xsl";
                GenerateHTMLReport(fileName, resultHTML, xslFile);

            }
            catch (Exception err)
            {

                // Errors are swallowed here: the XML is left partly written, no HTML is produced,
                // and the user sees a message only when clsGlobal.ShowExceptionErr is set.
                sw.Close();
                if (clsGlobal.ShowExceptionErr == true)
                    System.Windows.Forms.MessageBox.Show(err.Message + "\n\nStack Trace: " + err.StackTrace, "ERROR");
            }
        }

        /// <summary>
        /// Writes the per-site detail report and returns the path of its HTML rendering, or an
        /// empty string on any error. As a side effect it adds one per-version result table per
        /// test title to data. The summary writers consume these tables, with 0 meaning pass.
        /// </summary>
        private string writeMsg46TMSummaryXMLFile(ref Hashtable data, string dir, double svNum, bool needConvert, bool isTM4)
        {
            // The detail file name is fixed inside dir; the summary writers only link to the last
            // segment of the name they are given.
            string fileName = dir  + @"\TestModePerSW_DetailReport.xml";
            StreamWriter sw = new StreamWriter(fileName);
            try
            {
                // The counter is declared outside the version loop, so in the SNRInTotal layout it
                // keeps climbing across every version and environment and each plot name stays
                // unique.
                int imageNumberFileName = 0;
                List<string> imgList = new List<string>();
                string vname_3 = "Bit Sync Time", vname_4 = "CNO Mean", vname_5 = "CNO Sigma", vname_6 = "Clock Drift Change", vname_7 = "Clock Drift", vname_8 = "Phase Lock Indicator", figStyle = string.Empty;
                // These titles are the keys added to data, and they are written into an XML
                // attribute by the summary writers, so the comparison signs are already escaped as
                // &lt; and &gt;.
                string[] testTitles = { "Message 46 Yield", "Bit sync time (&lt; 10 seconds)", "CNo mean (40 +- 0.5 dBHz)", "CNo sigma (&lt; 0.5 dBHz)", "Clock drift change (&lt; 4 Hz/sec))", "Clock drift (0 +- 2 PPM)", "Phase lock indicator (&gt; 0.8)" };
                // Each table maps a version key to an int count, and each is filled only through
                // addVersionResult.
                Hashtable msg46Summary = new Hashtable();
                Hashtable baseLineDrift = new Hashtable();
                Hashtable ttffReport = new Hashtable();
                Hashtable freqReport = new Hashtable();
                Hashtable glonassDrift = new Hashtable();
                Hashtable glonassFreq = new Hashtable();
                Hashtable glonassArivialTime = new Hashtable();
                sw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                sw.WriteLine("<testmode>");
                // Each key of reportDataHash is a software version whose value must be a
                // Header1DataClass; any other type makes the cast throw and sends control to the
                // catch block.
                foreach (string hKey in reportDataHash.Keys)
                {
                    Header1DataClass h1d = (Header1DataClass)reportDataHash[hKey];

                    sw.WriteLine("\t<swVersion name=\"{0}\">", hKey);
                    ArrayList envKeys = new ArrayList();
                    foreach (string eKey in h1d.Header2DataHash.Keys)
                    {
                        envKeys.Add(eKey);
                    }
                    foreach (string envKey in envKeys)
                    {
                        PerEnvReport perEnvReport = (PerEnvReport)h1d.Header2DataHash[envKey];
                        // In the SNRInTotal layout, envs "Open" then "Urban" give "Bit Sync
                        // Time_Open1.jpg" and "Bit Sync Time_Urban2.jpg". In any other layout both
                        // use 1, so the same environment name under two versions yields identical
                        // image names.
                        if (ReportLayout == ReportLayoutType.SNRInTotal)
                            imageNumberFileName++;
                        else
                            imageNumberFileName = 1;
                        // The same index is appended to every plot name and to the style name, so
                        // all plots of one environment share one style.
                        string reportFileName3 = vname_3 + "_" + envKey + imageNumberFileName.ToString() + ".jpg";
                        figStyle = "Style" + imageNumberFileName.ToString();
                        imgList.Add(reportFileName3);

                        string reportFileName4 = vname_4 + "_" + envKey + imageNumberFileName.ToString() + ".jpg";
                        figStyle = "Style" + imageNumberFileName.ToString();
                        imgList.Add(reportFileName4);

                        string reportFileName5 = vname_5 + "_" + envKey + imageNumberFileName.ToString() + ".jpg";
                        figStyle = "Style" + imageNumberFileName.ToString();
                        imgList.Add(reportFileName5);

                        string reportFileName6 = vname_6 + "_" + envKey + imageNumberFileName.ToString() + ".jpg";
                        figStyle = "Style" + imageNumberFileName.ToString();
                        imgList.Add(reportFileName6);

                        string reportFileName7 = vname_7 + "_" + envKey + imageNumberFileName.ToString() + ".jpg";
                        figStyle = "Style" + imageNumberFileName.ToString();
                        imgList.Add(reportFileName7);

                        // The phase lock plot exists only for TM4, so non-TM4 environments list
                        // five images.
                        if (isTM4)
                        {
                            string reportFileName8 = vname_8 + "_" + envKey + imageNumberFileName.ToString() + ".jpg";
                            figStyle = "Style" + imageNumberFileName.ToString();
                            imgList.Add(reportFileName8);
                        }
                        string insertImage = "6 plots (.jpg) of " + envKey + imageNumberFileName.ToString();
                        // The environment element carries the image description and style that the
                        // report stylesheet uses to place this environment's plots.
                        sw.WriteLine("\t\t<environment name=\"{0}\" plotImage=\"{1}\"  showpicturestyle=\"{2}\">", envKey, insertImage, figStyle);
                        ArrayList siteKeys = new ArrayList();

                        foreach (string sKey in perEnvReport.PerSiteData.Keys)
                            siteKeys.Add(sKey);
                        int i = 0;
                        foreach (string siteKey in siteKeys)
                        {
                            ReportElements workingElement = (ReportElements)perEnvReport.PerSiteData[siteKey];
                            // These strings are the criteria written into the XML. By value they
                            // match the test titles: 10 s bit sync, 0.5 CNo mean and sigma, 4
                            // clock drift change, 2 clock drift and 0.8 phase lock.
                            string ttffLimit = "10";
                            string cnoMeanLimit = "0.5";
                            string cnoSigmaLimit = "4";
                            string positionMeanLimit = "2";
                            string clockLimit = "0.8";
                            double edigits_db = 0;
                            // The site key is read as a level in dB. A key that does not parse
                            // leaves edigits_db at 0, since TryParse writes 0 on failure.
                            double.TryParse(siteKey, out edigits_db);
                            // The conversion is applied only when the caller asks for it, so the
                            // reference value written for CNO mean is in dBHz either way.
                            if (needConvert)
                                edigits_db = HelperFunctions.ConvertDBmToDBHz(edigits_db);

                            sw.WriteLine("\t\t\t<site>");
                            // The Message 46 sample count is the "match" criterion for every
                            // metric below, not each metric's own sample count.
                            string actualNumber = workingElement.CNOSamples.Samples.ToString();
                            // svNum is truncated toward zero by the cast, so 12.7 is reported as
                            // SV 12.
                            int subzero = printMsg46TMSummary(sw, workingElement, edigits_db, (int)svNum);
                            // These tables are keyed by version alone, so a version with more
                            // than one site keeps its first nonzero result, or 0 if all pass.
                            addVersionResult(msg46Summary, hKey, subzero);
                            string rdirectionSymbol5 = "=,+-";
                            string limitStrPart5 = actualNumber + "," + ttffLimit;
                            // Each metric reads a reused ReportElements field. Bit sync time uses
                            // Position2DErrorSamples with NumberOf2DOutOfLimits as its miss count,
                            // and the same miss count is recorded for the version.
                            printSampleData(sw, workingElement.Position2DErrorSamples, "=,&lt;", limitStrPart5, -9999, -9999, -9999, workingElement.NumberOf2DOutOfLimits, "Bit sync time", "sec", false);
                            addVersionResult(baseLineDrift, hKey, workingElement.NumberOf2DOutOfLimits);

                            limitStrPart5 = actualNumber + ",0.5";
                            // CNO mean is the only metric with a reference and a range: both are
                            // the site's dB level, and the "+-" direction applies the 0.5
                            // tolerance around it.
                            printSampleData(sw, workingElement.CNOSamples, rdirectionSymbol5, limitStrPart5, edigits_db, -9999, edigits_db, workingElement.NumberOfCNoMisses, "CNO mean", "dbHz", false);
                            addVersionResult(ttffReport, hKey, workingElement.NumberOfCNoMisses);

                            limitStrPart5 = actualNumber + "," + cnoMeanLimit;
                            // CNO sigma uses the GPS CNo samples and NumberOfMisses.
                            printSampleData(sw, workingElement.CNOSamples_GPS, "=,&lt;", limitStrPart5, -9999, -9999, -9999, workingElement.NumberOfMisses, "CNO sigma", "dbHz", false);
                            addVersionResult(freqReport, hKey, workingElement.NumberOfMisses);

                            limitStrPart5 = actualNumber + "," + cnoSigmaLimit;
                            // Clock drift change uses EphStatusSamples and
                            // NumberOfTTFFOutOfLimits, with 4 as its upper limit.
                            printSampleData(sw, workingElement.EphStatusSamples, "=,&lt;", limitStrPart5, -9999, -9999, -9999, workingElement.NumberOfTTFFOutOfLimits, "Clock drift change", "sec", false);
                            addVersionResult(glonassDrift, hKey, workingElement.NumberOfTTFFOutOfLimits);

                            limitStrPart5 = actualNumber + "," + positionMeanLimit;
                            // Clock drift is checked as 0 plus or minus 2, so both the reference
                            // and the range are 0.
                            printSampleData(sw, workingElement.TTFFSamples, "=,+-", limitStrPart5, 0, -9999, 0, workingElement.NumberOfTTFFMisses, "Clock drift", "ppm", false);
                            addVersionResult(glonassFreq, hKey, workingElement.NumberOfTTFFMisses);
                            if (isTM4)
                            {
                                limitStrPart5 = actualNumber + "," + clockLimit;
                                printSampleData(sw, workingElement.Position3DErrorSamples, "=,&gt;", limitStrPart5, -9999, -9999, -9999, workingElement.NumberOf2DMisses, "Phase lock indicator", string.Empty, false);
                                addVersionResult(glonassArivialTime, hKey, workingElement.NumberOf2DMisses);

                                // A bare "," gives two empty limits, so printResponseTime writes
                                // min and max with no criteria.
                                limitStrPart5 = ",";
                                printResponseTime(sw, workingElement.TM4GPSResponseTime, "=,&gt;", limitStrPart5, -9999, -9999, -9999, 0, "Response Time(sec)", string.Empty, false);
                            }
                            
                            sw.WriteLine("\t\t\t</site>");
                            i++;
                        }

                        sw.WriteLine("\t\t</environment>");
                    }

                    sw.WriteLine("\t</swVersion>");
                }

                // The error log and the image list are written once, after all versions, and still
                // inside the root element.
                printErrorsLog(dir, sw);
                printImageList(sw, imgList);

                sw.WriteLine("</testmode>");
                sw.Close();

                // reportDataHash is deliberately left intact because the summary writers still
                // list its keys; only perRxSetupData is cleared here.
                perRxSetupData.Clear();
                // Hashtable.Add throws if data already holds a title, for example when data was
                // not cleared since an earlier run. That exception lands in the catch block and
                // the method returns an empty string even though the XML was already written.
                data.Add(testTitles[0], msg46Summary);
                data.Add(testTitles[1], baseLineDrift);
                data.Add(testTitles[2], ttffReport);
                data.Add(testTitles[3], freqReport);
                data.Add(testTitles[4], glonassDrift);
                data.Add(testTitles[5], glonassFreq);
                // The phase lock table is added only for TM4, so the summary shows that row only
                // then.
                if (isTM4)
                    data.Add(testTitles[6], glonassArivialTime);

                string resultHTML = fileName.Replace(".xml", ".html");
                // The detail report uses resetReport.xsl, not the general summary sheet.
                string xslFile = ConfigurationManager.AppSettings["InstalledDirectory"] + "\\scripts\\resetReport.xsl";
                GenerateHTMLReport(fileName, resultHTML, xslFile);

                return resultHTML;
            }
            catch (Exception err)
            {
                // On failure, data receives no tables and the caller gets an empty string instead
                // of an HTML path.
                perRxSetupData.Clear();
                perRxSetupData.Clear();
                if (sw != null)
                    sw.Close();
                if (clsGlobal.ShowExceptionErr == true)
                    System.Windows.Forms.MessageBox.Show(err.Message + "\n\nStack Trace: " + err.StackTrace, "Report Generate Error");

                return string.Empty;
            }
        }

        /// <summary>
        /// Same summary as the public overload, but the title list is fixed to the titles
        /// writeMsg46TMSummaryXMLFile adds to data. Titles are therefore always emitted in test
        /// order, and a missing phase lock table is simply skipped.
        /// </summary>
        private void WriteSumMsg46ReportXML(string dir, Hashtable data, string filename, List<string> EachFileKey, ArrayList FilesData)
        {
            string fileName = dir + string.Format("\\{0}.xml", "SummaryReportTestModePerSW");
            StreamWriter sw = new StreamWriter(fileName);
            try
            {
                List<string> rxKeys = new List<string>();
                sw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                sw.WriteLine("<Summary>");
                sw.WriteLine("<reportTitle name=\"{0}\"></reportTitle>", "Summary Report");
                sw.WriteLine("<data name=\"{0}\">", "Data file path");
                foreach (string hKey in reportDataHash.Keys)
                {
                    sw.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", hKey, hKey);
                    rxKeys.Add(hKey);
                }
                sw.WriteLine("</data>");
                Hashtable fieldData = new Hashtable();
                string flagStatus = string.Empty;

                // These strings must match testTitles in writeMsg46TMSummaryXMLFile exactly, or
                // the lookups into data find nothing and the rows vanish.
                string[] flags = { "Message 46 Yield", "Bit sync time (&lt; 10 seconds)", "CNo mean (40 +- 0.5 dBHz)", "CNo sigma (&lt; 0.5 dBHz)", "Clock drift change (&lt; 4 Hz/sec))", "Clock drift (0 +- 2 PPM)", "Phase lock indicator (&gt; 0.8)" };
                for (int i = 0; i < flags.Length; i++)
                {
                    if (data.ContainsKey(flags[i]))
                    {
                        sw.WriteLine("<data name=\"{0}\">", flags[i]);
                        fieldData = (Hashtable)data[flags[i]];
                        foreach (string rKey in rxKeys)
                        {
                            if (fieldData.ContainsKey(rKey))
                            {
                                // 0 is Pass and any other count is Fail, exactly as in the public
                                // overload.
                                if ((int)fieldData[rKey] == 0)
                                    flagStatus = "Pass";
                                else
                                    flagStatus = "Fail";
                                sw.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"Pass/Fail\" direction=\"\" units=\"\"/>", rKey, flagStatus);
                            }
                            else
                            {
                                sw.WriteLine("\t<field name=\"{0}\" value=\"-\" criteria=\"\" direction=\"\" units=\"\"/>", rKey);
                            }
                        }
                        sw.WriteLine("</data>");
                    }
                }

                // The link holds just the file name after the last backslash, or the whole string
                // when there is none.
                int pos = filename.LastIndexOf('\\');
                string detailReport = filename.Substring(pos + 1);
                sw.WriteLine("<link dest=\"{0}\">{1}</link>", detailReport, "Detail Report");
                //TestSetup
                sw.WriteLine("<testSetup name=\"{0}\"></testSetup>", "Test Setup");

                int j;
                string groupName = "Unknown";
                bool needTestTable;
                // Column 0 holds the row labels, so setup columns start at 1. A column made only
                // of "-" gets no setup table.
                for (int r = 1; r < EachFileKey.Count; r++)
                {
                    needTestTable = true;
                    for (j = 0; j < FilesData.Count; j++)
                    {
                        if (((List<string>)FilesData[j])[r] != "-")
                        {
                            needTestTable = false;
                            break;
                        }
                    }
                    if (!needTestTable)
                    {
                        groupName = EachFileKey[r];
                        sw.WriteLine("<setup name=\"{0}\">", groupName);
                        for (j = 0; j < FilesData.Count; j++)
                        {
                            sw.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)FilesData[j])[0], ((List<string>)FilesData[j])[r]);
                        }
                        sw.WriteLine("</setup>");
                    }
                }

                sw.WriteLine("</Summary>");
                sw.Close();

                // Both shared tables are emptied only after a successful write, before rendering;
                // the local key list is not cleared.
                reportDataHash.Clear();
                data.Clear();

                string resultHTML = fileName.Replace(".xml", ".html");
                string xslFile = ConfigurationManager.AppSettings["InstalledDirectory"] + "\\scripts\\generalSumReport.xsl";
                GenerateHTMLReport(fileName, resultHTML, xslFile);

            }
            catch (Exception err)
            {
                sw.Close();
                if (clsGlobal.ShowExceptionErr == true)
                    System.Windows.Forms.MessageBox.Show(err.Message + "\n\nStack Trace: " + err.StackTrace, "ERROR");
            }
        }

        /// <summary>
        /// Stores a per-version result, keeping an earlier nonzero result for the same version.
        /// </summary>
        private static void addVersionResult(Hashtable table, string key, int value)
        {
            // A result is replaced only while the stored one is 0. Site results 0, 3, 0 for one
            // version therefore store 0, then 3, then keep 3, and a -9999 also sticks once stored.
            if (!table.ContainsKey(key) || (int)table[key] == 0)
                table[key] = value;
        }

        /// <summary>
        /// Writes the Message 46 header fields for one site and returns 0 when the sample count is
        /// close enough to the expected count, else -9999. Returns -9999 with no output if there is
        /// no writer.
        /// </summary>
        private int printMsg46TMSummary(StreamWriter f, ReportElements workingElement, double rCNo, int svNum)
        {
            if (f == null)
                return -9999;
            // The first EphFlagSamples entry is treated as the interval between Message 46
            // outputs, and the test duration divided by it gives the expected count.
            int epStatusRepeatInterval = workingElement.EphFlagSamples[0];
            double tTime = workingElement.Duration;

            string clockDrift = workingElement.ClockFreq;
            int fieldNum = (int)workingElement.NumberOfSVsInFix.Stats_Sum();
            int sampleNum = workingElement.CNOSamples.Samples;
            // A duration of 600 with an interval of 5 expects 120 samples, and the cast truncates
            // any fraction.
            int actNum = (int)(tTime / epStatusRepeatInterval);
            int subzero = -9999;
            // One sample either way is tolerated: with 120 expected, 119 to 121 samples give 0
            // (pass), while 118 gives -9999, which the summary shows as Fail.
            if (actNum - 1 <= sampleNum && actNum + 1 >= sampleNum)
            {
                subzero = 0;
            }

            f.WriteLine("\t\t\t\t<field name=\"Receiver TXC0\" value=\"{0:F6}\" criteria=\"\" direction=\"\" units=\"\"/>", clockDrift);
            f.WriteLine("\t\t\t\t<field name=\"Test time (secs)\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", tTime);
            // The Message 4 count is the sum of the SVs-in-fix statistic, checked against the test
            // time with a tolerance of 1.
            f.WriteLine("\t\t\t\t<field name=\"Msg 4 yield\" value=\"{0}\" criteria=\"1\" range=\"{1}\" direction=\"+-\" units=\"\"/>", fieldNum, tTime);
            f.WriteLine("\t\t\t\t<field name=\"Samples (Msg46)\" value=\"{0}\" criteria=\"\"  range=\"\" direction=\"\" units=\"\"/>", sampleNum);
            // The Message 46 yield row shows the actual samples against the expected count with
            // the same tolerance of 1 that decides the return value.
            f.WriteLine("\t\t\t\t<field name=\"Msg 46 yield\" value=\"{0}\" criteria=\"1\"  range=\"{1}\" direction=\"+-\" units=\"\"/>", sampleNum, actNum);
            f.WriteLine("\t\t\t\t<field name=\"Test SV ID\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", svNum);

            return subzero;
        }

        /// <summary>
        /// Same check as printMsg46TMSummary but for the GLONASS sample set. It uses
        /// EphFlagSamples[8] as the Message 4 count, and every label gets a constellation tag.
        /// </summary>
        private int printMsg46TMGloSummary(StreamWriter f, ReportElements workingElement, double rCNo, int svNum)
        {
            if (f == null)
                return -9999;
            int epStatusRepeatInterval = workingElement.EphFlagSamples[0];
            double tTime = workingElement.Duration;

            string clockDrift = workingElement.ClockFreq;
            int fieldNum = workingElement.EphFlagSamples[8];
            // The yield check compares the GLONASS sample count with duration over interval, using
            // the same one-sample tolerance.
            int sampleNum = workingElement.CNOSamples_Glonass.Samples;
            int actNum = (int)(tTime / epStatusRepeatInterval);
            int subzero = -9999;
            if (actNum - 1 <= sampleNum && actNum + 1 >= sampleNum)
            {
                subzero = 0;
            }
            string glonassUsage = "GLO";
            // SV numbers 65 through 149 are tagged GLO and any other number BDS, so 70 gives GLO
            // while 10 or 200 give BDS.
            if (svNum < 65 || svNum > 149)
                glonassUsage = "BDS";
            f.WriteLine("\t\t\t\t<field name=\"Receiver TXC0\" value=\"{0:F6}\" criteria=\"\" direction=\"\" units=\"\"/>", clockDrift);
            f.WriteLine("\t\t\t\t<field name=\"Test time (secs)\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", tTime);
            f.WriteLine("\t\t\t\t<field name=\"Msg 4 ({2}) yield\" value=\"{0}\" criteria=\"1\" range=\"{1}\" direction=\"+-\" units=\"\"/>", fieldNum, tTime, glonassUsage);
            f.WriteLine("\t\t\t\t<field name=\"Samples (Msg46 - {1})\" value=\"{0}\" criteria=\"\"  range=\"\" direction=\"\" units=\"\"/>", sampleNum, glonassUsage);
            f.WriteLine("\t\t\t\t<field name=\"Msg 46 yield - {2}\" value=\"{0}\" criteria=\"1\"  range=\"{1}\" direction=\"+-\" units=\"\"/>", sampleNum, actNum, glonassUsage);
            f.WriteLine("\t\t\t\t<field name=\"Test {1}. SV ID\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", svNum, glonassUsage);

            return subzero;
        }

        /// <summary>
        /// Writes min, max and the 50, 68 and 95 percentile rows for a statistic, with no match
        /// count or reference row. -9999 from the statistics marks a missing value and is written
        /// as NAN or an empty value.
        /// </summary>
        private void printResponseTime(StreamWriter f, Stats s, string direction, string limitStr, double range, double exclude, double refNumber, int misses, string reportType, string unit, bool showMean)
        {
            if (f == null)
                return;
            // Both strings must contain a comma: index 1 is read unconditionally, so a string
            // without one throws IndexOutOfRangeException.
            string[] limit = limitStr.Split(',');
            string[] directions = direction.Split(',');
            double statsMinValue = s.Stats_Min(false);
            // A non-empty second limit switches min and max to the rows that carry criteria, range
            // and direction; with the "," passed for response time, both take the plain branch.
            if (limit[1].Length > 0)
            {
                if (statsMinValue == -9999)
                    f.WriteLine("\t\t\t\t<field name=\"Min {0}\" value=\"NAN\" criteria=\"{1}\" range=\"{2}\" direction=\"{3}\" units=\"{4}\"/>", reportType, limit[1], range, directions[1], unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Min {0}\" value=\"{1}\" criteria=\"{2}\" range=\"{3}\" direction=\"{4}\" units=\"{5}\"/>", reportType, statsMinValue, limit[1], range, directions[1], unit);
            }
            else
            {
                if (statsMinValue == -9999)
                    f.WriteLine("\t\t\t\t<field name=\"Min {0}\" value=\"\" criteria=\"\" range=\"\" direction=\"\" units=\"{1}\"/>", reportType, unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Min {0}\" value=\"{1}\" criteria=\"\" range=\"\" direction=\"\" units=\"{2}\"/>", reportType, statsMinValue, unit);
            }

            double statsMaxValue = s.Stats_Max(false);
            if (limit[1].Length > 0)
            {
                if (statsMaxValue == -9999)
                    f.WriteLine("\t\t\t\t<field name=\"Max {0}\" value=\"NAN\" criteria=\"{1}\" range=\"{2}\" direction=\"{3}\" units=\"{4}\"/>", reportType, limit[1], range, directions[1], unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Max {0}\" value=\"{1}\" criteria=\"{2}\" range=\"{3}\" direction=\"{4}\" units=\"{5}\"/>", reportType, statsMaxValue, limit[1], range, directions[1], unit);
            }
            else
            {
                if (statsMaxValue == -9999)
                    f.WriteLine("\t\t\t\t<field name=\"Max {0}\" value=\"\" criteria=\"\" range=\"\" direction=\"\" units=\"{1}\"/>", reportType, unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Max {0}\" value=\"{1}\" criteria=\"\" range=\"\" direction=\"\" units=\"{2}\"/>", reportType, statsMaxValue, unit);
            }
            // Rounding to 4 places keeps the -9999 marker intact, so the NAN checks below still
            // catch a missing percentile.
            double vmedian = System.Math.Round(s.GetPercentile(50, 0), 4);
            double v68 = System.Math.Round(s.GetPercentile(68, 0), 4);
            double v95 = System.Math.Round(s.GetPercentile(95, 0), 4);

            // The percentile rows always carry the second limit and direction, which are empty
            // when the limits string is ",".
            if (vmedian == -9999)
                f.WriteLine("\t\t\t\t<field name=\"{0} (50%)\" value=\"NAN\" criteria=\"{1}\" range=\"{2}\" direction=\"{3}\" units=\"{4}\"/>", reportType, limit[1], range, directions[1], unit);
            else
                f.WriteLine("\t\t\t\t<field name=\"{0} (50%)\" value=\"{1}\" criteria=\"{2}\" range=\"{3}\" direction=\"{4}\" units=\"{5}\"/>", reportType, vmedian, limit[1], range, directions[1], unit);
            if (v68 == -9999)
                f.WriteLine("\t\t\t\t<field name=\"{0} (68%)\" value=\"NAN\" criteria=\"{1}\" range=\"{2}\" direction=\"{3}\" units=\"{4}\"/>", reportType, limit[1], range, directions[1], unit);
            else
                f.WriteLine("\t\t\t\t<field name=\"{0} (68%)\" value=\"{1}\" criteria=\"{2}\" range=\"{3}\" direction=\"{4}\" units=\"{5}\"/>", reportType, v68, limit[1], range, directions[1], unit);
            if (v95 == -9999)
                f.WriteLine("\t\t\t\t<field name=\"{0} (95%)\" value=\"NAN\" criteria=\"{1}\" range=\"{2}\" direction=\"{3}\" units=\"{4}\"/>", reportType, limit[1], range, directions[1], unit);
            else
                f.WriteLine("\t\t\t\t<field name=\"{0} (95%)\" value=\"{1}\" criteria=\"{2}\" range=\"{3}\" direction=\"{4}\" units=\"{5}\"/>", reportType, v95, limit[1], range, directions[1], unit);

            // The mean row is written only on request; every call in this file passes false.
            if (showMean)
            {
                double statsMeanValue = s.Stats_Mean(exclude);
                if (statsMaxValue == -9999)
                    f.WriteLine("\t\t\t\t<field name=\"Mean {0}\" value=\"\" criteria=\"\" direction=\"\" units=\"{1}\"/>", reportType, unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Mean {0}\" value=\"{1:F2}\" criteria=\"\" direction=\"\" units=\"{2}\"/>", reportType, statsMeanValue, unit);
            }
        }

        /// <summary>
        /// Writes the rows for one metric: an optional reference row, the match count, then min and
        /// max, each with criteria from the comma-separated limits. -9999 marks both "no reference"
        /// and "no value".
        /// </summary>
        private void printSampleData(StreamWriter f, Stats s, string direction, string limitStr, double range, double exclude, double refNumber, int misses, string reportType, string unit, bool showMean)
        {
            if (f == null)
                return;
            // limitStr and direction are pairs split on a comma; index 0 goes to the match count
            // and index 1 to min and max. Each must contain a comma, or index 1 throws.
            string[] limit = limitStr.Split(',');
            string[] directions = direction.Split(',');
            // The match count is the sample count minus the metric's misses, so 120 samples with 3
            // misses reports 117 against the criterion in limit[0].
            int samplesNum = s.Samples - misses;
            // Only callers that pass a real reference, such as the site level for CNO mean or 0
            // for clock drift, get a reference row; it is formatted to one decimal.
            if (refNumber != -9999)
            {
                f.WriteLine("\t\t\t\t<field name=\"Ref. {0}({2})\" value=\"{1:F1}\" criteria=\"\" range=\"\" direction=\"\" units=\"{2}\"/>", reportType, refNumber, unit);
            }

            // An empty first limit drops the "Number of ... match" wording and writes the count as
            // a bare row without criteria.
            if (limit[0].Length > 0)
            {
                if (samplesNum == -9999)
                    f.WriteLine("\t\t\t\t<field name=\"Number of {0} match\" value=\"NAN\" criteria=\"{1}\" range=\"{2}\" direction=\"{3}\" units=\"{4}\"/>", reportType, limit[0], range, directions[0], unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Number of {0} match\" value=\"{1}\" criteria=\"{2}\" range=\"{3}\" direction=\"{4}\" units=\"{5}\"/>", reportType, samplesNum, limit[0], range, directions[0], unit);
            }
            else
            {
                if (samplesNum == -9999)
                    f.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"\" criteria=\"\" range=\"\" direction=\"\" units=\"{1}\"/>", reportType, unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" range=\"\" direction=\"\" units=\"{2}\"/>", reportType, samplesNum, unit);
            }

            // Min and max are taken with the false argument and compared to -9999, which becomes
            // NAN when criteria apply and an empty value otherwise.
            double statsMinValue = s.Stats_Min(false);
            if (limit[1].Length > 0)
            {
                if (statsMinValue == -9999)
                    f.WriteLine("\t\t\t\t<field name=\"Min {0}\" value=\"NAN\" criteria=\"{1}\" range=\"{2}\" direction=\"{3}\" units=\"{4}\"/>", reportType, limit[1], range, directions[1], unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Min {0}\" value=\"{1}\" criteria=\"{2}\" range=\"{3}\" direction=\"{4}\" units=\"{5}\"/>", reportType, statsMinValue, limit[1], range, directions[1], unit);
            }
            else
            {
                if (statsMinValue == -9999)
                    f.WriteLine("\t\t\t\t<field name=\"Min {0}\" value=\"\" criteria=\"\" range=\"\" direction=\"\" units=\"{1}\"/>", reportType, unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Min {0}\" value=\"{1}\" criteria=\"\" range=\"\" direction=\"\" units=\"{2}\"/>", reportType, statsMinValue, unit);
            }

            double statsMaxValue = s.Stats_Max(false);
            if (limit[1].Length > 0)
            {
                if (statsMaxValue == -9999)
                    f.WriteLine("\t\t\t\t<field name=\"Max {0}\" value=\"NAN\" criteria=\"{1}\" range=\"{2}\" direction=\"{3}\" units=\"{4}\"/>", reportType, limit[1], range, directions[1], unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Max {0}\" value=\"{1}\" criteria=\"{2}\" range=\"{3}\" direction=\"{4}\" units=\"{5}\"/>", reportType, statsMaxValue, limit[1], range, directions[1], unit);
            }
            else
            {
                if (statsMaxValue == -9999)
                    f.WriteLine("\t\t\t\t<field name=\"Max {0}\" value=\"\" criteria=\"\" range=\"\" direction=\"\" units=\"{1}\"/>", reportType, unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Max {0}\" value=\"{1}\" criteria=\"\" range=\"\" direction=\"\" units=\"{2}\"/>", reportType, statsMaxValue, unit);
            }

            // The mean is taken with the exclude value passed in, and is written only when
            // showMean is true.
            if (showMean)
            {
                double statsMeanValue = s.Stats_Mean(exclude);
                if (statsMaxValue == -9999)
                    f.WriteLine("\t\t\t\t<field name=\"Mean {0}\" value=\"\" criteria=\"\" direction=\"\" units=\"{1}\"/>", reportType, unit);
                else
                    f.WriteLine("\t\t\t\t<field name=\"Mean {0}\" value=\"{1:F2}\" criteria=\"\" direction=\"\" units=\"{2}\"/>", reportType, statsMeanValue, unit);
            }
        }
    }
}
