/*
 * Builds a CW test summary from every .csv log in one directory, writes it as summary_cw.xml and
 * then turns it into summary_cw.html. For each log, the file name gives an RF state, a power level
 * and a message type, and the first line gives a software version. The lines after that give a
 * receive setup, which is stored once per RX mode in the shared perRxSetupData table. The
 * remaining comma-separated lines are tallied into nested Hashtables keyed by software version,
 * environment type, RF/power label and the column-2 frequency key, with a "Total" bucket beside
 * each frequency. Only after all files are read is the XML written from those tables, followed by
 * printTestSetup, and then both tables are cleared.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using SolraRel.MessageHandling;
using SolraRel.General;

namespace SolraRel.Reporting
{
    public partial class Report : IDisposable
    {
        /// <summary>
        /// Returns without writing anything when dir is missing, and leaves an empty summary_cw.xml
        /// and no HTML when dir holds no .csv files. Any exception during parsing or writing is
        /// caught below, so callers never see it.
        /// </summary>
        public void CW_Summary(String dir)
        {
            // Top level of the tally: the key is the cleaned software version string and the value
            // is a Header1DataClass, whose Header2DataHash holds one PerEnvReport per environment
            // type.
            Hashtable swVersionCWDataHash = new Hashtable();
            string swVersionSummaryFilePath = dir + @"\summary_cw.xml";
            StreamWriter swVersionSummary = null;
            // Declared outside the loop so the catch block can close whichever log was open when
            // an exception hit.
            StreamReader cwLog = null;
            // Stays empty if the failure happens before the first log is opened, so the error
            // message then names no file.
            string fileName = string.Empty;

            try
            {
                if (!Directory.Exists(dir))
                {
                    MessageBox.Show(string.Format("Directory Not Found!\n\n{0}", dir), "Report Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Creating the writer creates or truncates summary_cw.xml before any log is
                // checked.
                swVersionSummary = new StreamWriter(swVersionSummaryFilePath);

                DirectoryInfo tempDir = new DirectoryInfo(dir);

                // Only the top directory is searched, so logs in subfolders are not read.
                FileInfo[] logFiles = tempDir.GetFiles("*.csv");

                if (logFiles.Length == 0)
                {
                    swVersionSummary.Close();
                    return;
                }
                foreach (FileInfo logFile in logFiles)
                {
                    // Created fresh for each file, but every msg2, msg28 and msg41 line repoints
                    // it at the "Total" bucket of the current PerPowerReport before counting.
                    Invalid_Data tmpInvalidSVData = new Invalid_Data();
                    cwLog = logFile.OpenText();
                    fileName = logFile.Name;

                    #region Process File name
                    // Example: "run_P1_-130.5_msg2.csv" gives state "1", power "-130.5" and msgID
                    // "msg2". The power group needs an optional minus sign, at least one digit,
                    // one more character of any kind, and then an optional digit. If the name does
                    // not match, all four labels stay "Unknown".
                    string pattern = @"_P(?<state>\d)_(?<power>-?\d+.\d?)_(?<msgID>msg\d+)";
                    Regex regEx = new Regex(pattern, RegexOptions.Compiled);
                    bool ifMatchPattern = regEx.IsMatch(fileName); 

                    string rfState       = "Unknown";
                    string msgID         = "Unknown";
                    string powerState    = "Unknown";
                    string envType       = "Unknown";

                    if (ifMatchPattern)
                    {
                        rfState     = regEx.Match(fileName).Result(@"${state}");
                        msgID       = regEx.Match(fileName).Result(@"${msgID}");
                        powerState  = regEx.Match(fileName).Result(@"${power}");
                    }

                    string readLine     = string.Empty;
                    string tmpSWVersion = string.Empty;
                    string envData      = string.Empty;

                    // Anything but "0" is labelled RF ON, including "Unknown" from an unmatched
                    // name, so the example above becomes "RF ON -- CW(-130.5)".
                    if (rfState.Equals("0"))
                    {
                        envData = "RF OFF -- CW(" + powerState + ")";
                    }
                    else
                    {
                        envData = "RF ON -- CW(" + powerState + ")";
                    }

                    // msg2 and msg41 logs share the "Nav" group and msg28 logs go to "Track". Any
                    // other msgID, or an unmatched name, is grouped under "Unknown".
                    switch (msgID)
                    {
                        case "msg2":
                        case "msg41":
                            envType = "Nav";
                            break;
                        case "msg28":
                            envType = "Track";
                            break;
                    }
                    #endregion

                    // sw version
                    readLine = cwLog.ReadLine();
                    // A file whose first line is missing, empty or lacks the "SW Version:" prefix
                    // is filed under the literal version "SW Version: Not detected", so all such
                    // files merge into one group.
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        pattern = @"SW Version:(?<swVer>.*)";
                        Regex regExSWVer = new Regex(pattern, RegexOptions.Compiled);
                        ifMatchPattern = regExSWVer.IsMatch(readLine);

                        if (ifMatchPattern)
                        {
                            tmpSWVersion = regExSWVer.Match(readLine).Result(@"${swVer}").Trim();
                            // Every character outside printable ASCII 0x21–0x7E, spaces included,
                            // becomes a space. The next line turns '<', '=' and '>' into spaces,
                            // and '&' is then dropped, because the result is later written raw
                            // into an XML attribute. Example: " 1.2 <beta>" ends as "1.2  beta".
                            tmpSWVersion = Regex.Replace(tmpSWVersion, @"[^\u0021-\u007E]", " ");
                            tmpSWVersion = Regex.Replace(tmpSWVersion, @"[\u003C-\u003E]", " ");
                            tmpSWVersion = tmpSWVersion.Replace("&", ""); // Xml Reseverd Symbol
                            tmpSWVersion = tmpSWVersion.Trim();
                        }
                        else
                        {
                            tmpSWVersion = "SW Version: Not detected";
                        }
                    }
                    else
                    {
                        tmpSWVersion = "SW Version: Not detected";
                    }

                    Header1DataClass header1 = null;
                    // Get-or-create: the same version found in several logs reuses one
                    // Header1DataClass, so their counts add up. Hashtable enumeration does not
                    // follow insertion order, so the XML order of versions does not follow file
                    // order.
                    if (swVersionCWDataHash.Contains(tmpSWVersion))
                    {
                        header1 = (Header1DataClass)swVersionCWDataHash[tmpSWVersion];
                    }
                    else
                    {
                        Header1DataClass tmpRawData = new Header1DataClass();
                        swVersionCWDataHash.Add(tmpSWVersion, tmpRawData);
                        header1 = (Header1DataClass)swVersionCWDataHash[tmpSWVersion];
                    }

                    PerEnvReport header2 = null;
                    // Second level, keyed by "Nav", "Track" or "Unknown". This key becomes the msg
                    // element's name in the XML.
                    if (header1.Header2DataHash.Contains(envType))
                    {
                        header2 = (PerEnvReport)header1.Header2DataHash[envType];
                    }
                    else
                    {
                        PerEnvReport tmpRawData = new PerEnvReport();
                        header1.Header2DataHash.Add(envType, tmpRawData);
                        header2 = (PerEnvReport)header1.Header2DataHash[envType];
                    }

                    PerPowerReport tmpPerEnvData = null;
                    // Third level, keyed by the RF/power label. Logs with the same version, type
                    // and label pool their counts into one PerPowerReport.
                    if (header2.PerSiteData.Contains(envData))
                    {
                        tmpPerEnvData = (PerPowerReport)header2.PerSiteData[envData];
                    }
                    else
                    {
                        PerPowerReport tmpRawData = new PerPowerReport();
                        header2.PerSiteData.Add(envData, tmpRawData);
                        tmpPerEnvData = (PerPowerReport)header2.PerSiteData[envData];
                    }

                    // read test Setups
                    readLine = cwLog.ReadLine();
                    int parsedLines = 0;

                    // Stays "N/A" when the second line is empty or has no '='. That line is then
                    // left in readLine and parsed as data below.
                    string rxMode = "N/A";
                    Hashtable testSetup = new Hashtable();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        // Splits at the first '=' only, so a value that contains '=' is kept
                        // whole.
                        string[] options = readLine.Split(new char[] { '=' }, 2);
                        // Number of setup lines after the RX-mode line that either loop below
                        // consumes.
                        int testSetupLine = 5;
                        if (options.Length > 1)
                        {
                            rxMode = options[1];

                            // perRxSetupData lives on the Report rather than in this method. An RX
                            // mode already seen in an earlier log keeps its first setup, and later
                            // copies are read past without being stored.
                            if (perRxSetupData.ContainsKey(rxMode))
                            {
                                // there is a duplicate data
                                while ((readLine = cwLog.ReadLine()) != null && parsedLines < testSetupLine)
                                {
                                    // The loop condition reads a line before it tests the counter.
                                    // Five lines are consumed, and a sixth is read when
                                    // parsedLines reaches 5. That sixth line stays in readLine and
                                    // becomes the first data line of the loop below. The storing
                                    // loop behaves the same way.
                                    parsedLines++;
                                }
                            }
                            else
                            {
                                if (options.Length > 1)
                                {
                                    // Keys lose their spaces, so "SV List = 1,2" is stored under
                                    // "SVList". Hashtable.Add throws on a repeated key, which ends
                                    // the whole report in the catch block.
                                    testSetup.Add(options[0].Replace(" ", ""), options[1]);
                                }

                                while ((readLine = cwLog.ReadLine()) != null && parsedLines < testSetupLine)
                                {
                                    options = readLine.Split(new char[] { '=' }, 2);
                                    if (options.Length > 1)
                                    {
                                        testSetup.Add(options[0].Replace(" ", ""), options[1]);
                                    }

                                    parsedLines++;
                                }

                                perRxSetupData.Add(rxMode, testSetup);
                            }
                        }
                    }

                    // load default SV setting
                    List<string> defaultSVIDs = new List<string>();

                    // The SV list comes from whichever log first stored this RX mode. If no setup
                    // was stored, or it has no SVList key, the list stays empty. Every nonzero SV
                    // ID then counts as invalid in the msg2 scan, and no masked msg28 line is
                    // filtered.
                    if (perRxSetupData.ContainsKey(rxMode))
                    {
                        Hashtable innerData = (Hashtable)perRxSetupData[rxMode];
                        string key = "SVList";
                        if (innerData.ContainsKey(key))
                        {
                            // Spaces are removed before the comma split, so " 1, 5,12" gives 1, 5
                            // and 12. Repeated IDs are added only once.
                            string[] cwData = ((string)(innerData[key])).Replace(" ", "").Split(',');

                            foreach (string tempSVID in cwData)
                            {
                                if (!defaultSVIDs.Contains(tempSVID))
                                {
                                    defaultSVIDs.Add(tempSVID);
                                }
                            }
                        }
                    }

                    // This instance is shared across all lines of the file. In the msg2 branch
                    // that reports four or fewer visible SVs, it is pointed at the line's
                    // frequency bucket before an invalid SV is counted.
                    Invalid_Data tmpSVData = new Invalid_Data();

                    // Reads until end of file. Empty lines and lines with fewer than five fields
                    // are skipped. Message types other than 2, 28 and 41 are read past without
                    // effect.
                    while (readLine != null)
                    {
                        if (string.IsNullOrEmpty(readLine))
                        {
                            readLine = cwLog.ReadLine();
                            continue;
                        }

                        string[] splitData = readLine.Split(',');

                        if (splitData.Length < 5)
                        {
                            readLine = cwLog.ReadLine();
                            continue;
                        }

                        // Column 2 is the frequency key that becomes the freq value in the XML.
                        // Column 3 is the fix type and column 4 the message type.
                        string cal         = splitData[2];
                        string fixType     = splitData[3];
                        string messageType = splitData[4];

                        switch (messageType)
                        {
                            case "2":
                                {
                                    // Column 16 is read before the length check further down. A
                                    // msg2 line with fewer than 17 fields reads it as "0" and is
                                    // skipped there.
                                    string visiableSV = splitData.Length > 16 ? splitData[16] : "0";
                                    // Total's EpochCount is raised before the broken-line check,
                                    // so short msg2 lines still count as epochs in Total.
                                    if (tmpPerEnvData.PerFreqData.Contains("Total"))
                                    {
                                        tmpInvalidSVData = (Invalid_Data)tmpPerEnvData.PerFreqData["Total"];
                                    }
                                    else
                                    {
                                        Invalid_Data tempInvalidSVData = new Invalid_Data();
                                        tmpPerEnvData.PerFreqData.Add("Total", tempInvalidSVData);
                                        tmpInvalidSVData = (Invalid_Data)tmpPerEnvData.PerFreqData["Total"];
                                    }

                                    // take out effect of msg41
                                    tmpInvalidSVData.EpochCount++;

                                    if (splitData.Length < 20)
                                    {
                                        // omit broken line
                                        break;
                                    }

                                    // Convert.ToInt16 throws on a non-numeric column 16, which
                                    // aborts the report through the catch block. More than four
                                    // visible SVs counts the line once as invalid for its
                                    // frequency and for Total, whichever SVs they are.
                                    if (Convert.ToInt16(visiableSV) > 4)
                                    {
                                        if (tmpPerEnvData.PerFreqData.Contains(cal))
                                        {
                                            tmpSVData = (Invalid_Data)tmpPerEnvData.PerFreqData[cal];
                                        }
                                        else
                                        {
                                            Invalid_Data tempInvalidSVData = new Invalid_Data();
                                            tmpPerEnvData.PerFreqData.Add(cal, tempInvalidSVData);
                                            tmpSVData = (Invalid_Data)tmpPerEnvData.PerFreqData[cal];
                                        }

                                        tmpSVData.InvalidSVsCount++;
                                        tmpInvalidSVData.InvalidSVsCount++;
                                    }
                                    else
                                    {
                                        // Scans columns 17 to 28 and stops early on a shorter
                                        // line. Example with SVList 1,2,3: the columns
                                        // "1","5","0","7" add 2 to both the frequency bucket and
                                        // Total, because 5 and 7 are not listed and "0" is an
                                        // empty slot.
                                        for (int i = 0; i < 12 && i + 17 < splitData.Length; i++)
                                        {
                                            if (splitData[i + 17] != "0")
                                            {
                                                string svid = splitData[i + 17];
                                                if (!defaultSVIDs.Contains(svid))
                                                {
                                                    if (!tmpPerEnvData.PerFreqData.Contains(cal))
                                                    {
                                                        tmpPerEnvData.PerFreqData.Add(cal, new Invalid_Data());
                                                    }
                                                    tmpSVData = (Invalid_Data)tmpPerEnvData.PerFreqData[cal];
                                                    tmpSVData.InvalidSVsCount++;
                                                    tmpInvalidSVData.InvalidSVsCount++;
                                                }
                                            }
                                        }
                                    }


                                    // The frequency's epoch is counted only when its bucket
                                    // already exists. Any earlier invalid SV, msg28 line or msg41
                                    // line for this frequency in the same PerPowerReport creates
                                    // that bucket. Otherwise the line adds no epoch for the
                                    // frequency.
                                    if (tmpPerEnvData.PerFreqData.Contains(cal))
                                    {
                                        tmpSVData = (Invalid_Data)tmpPerEnvData.PerFreqData[cal];
                                        tmpSVData.EpochCount++;
                                    }


                                    break;
                                }

                            case "28":
                                {
                                    // Needs at least 24 fields because columns 13 to 23 are read
                                    // below.
                                    if (splitData.Length < 24)
                                    {
                                        // omit broken line
                                        break;
                                    }
                                    int cnoMask = Convert.ToInt16(splitData[13]);
                                    string firstTrackedSV = splitData[7];
                                    // The Total bucket is created even when the mask check below
                                    // skips the line, so Total has real data for this environment.
                                    if (tmpPerEnvData.PerFreqData.Contains("Total"))
                                    {
                                        tmpInvalidSVData = (Invalid_Data)tmpPerEnvData.PerFreqData["Total"];
                                    }
                                    else
                                    {
                                        Invalid_Data tempInvalidSVData = new Invalid_Data();
                                        tmpPerEnvData.PerFreqData.Add("Total", tempInvalidSVData);
                                        tmpInvalidSVData = (Invalid_Data)tmpPerEnvData.PerFreqData["Total"];
                                    }


                                    // Only lines with bit 0 of column 13 set go on. For example,
                                    // mask 6 is skipped and mask 7 continues.
                                    if ((cnoMask & 1) == 0)
                                    {
                                        break;
                                    }

                                    // calculate total
                                    int tmpCN0 = 0;
                                    for (int i = 0; i < 10; i++)
                                    {
                                        tmpCN0 += Convert.ToInt16(splitData[i + 14]);
                                    }

                                    // filter
                                    if (fixType != "0" && defaultSVIDs.Contains(firstTrackedSV))
                                    {
                                        break;
                                    }

                                    // Reaching here means the fix type is "0" or the first tracked
                                    // SV in column 7 is not in the default list. Each such line
                                    // adds one invalid SV to its frequency bucket and to Total.
                                    if (tmpPerEnvData.PerFreqData.Contains(cal))
                                    {
                                        tmpSVData = (Invalid_Data)tmpPerEnvData.PerFreqData[cal];
                                    }
                                    else
                                    {
                                        Invalid_Data tempInvalidSVData = new Invalid_Data();
                                        tmpPerEnvData.PerFreqData.Add(cal, tempInvalidSVData);
                                        tmpSVData = (Invalid_Data)tmpPerEnvData.PerFreqData[cal];
                                    }

                                    tmpSVData.InvalidSVsCount++;
                                    tmpInvalidSVData.InvalidSVsCount++;
                                    break;
                                }

                            case "41":
                                {
                                    if (tmpPerEnvData.PerFreqData.Contains("Total"))
                                    {
                                        tmpInvalidSVData = (Invalid_Data)tmpPerEnvData.PerFreqData["Total"];
                                    }
                                    else
                                    {
                                        Invalid_Data tempInvalidSVData = new Invalid_Data();
                                        tmpPerEnvData.PerFreqData.Add("Total", tempInvalidSVData);
                                        tmpInvalidSVData = (Invalid_Data)tmpPerEnvData.PerFreqData["Total"];
                                    }

                                    // Both msg2 and msg41 lines raise Total's EpochCount. Later
                                    // the Nav output halves it, so 150 msg2 plus 150 msg41 lines
                                    // give 300, which is reported as 150.
                                    tmpInvalidSVData.EpochCount++;

                                    // The frequency bucket is always created here, which later
                                    // lets msg2 lines of the same frequency count epochs. Only
                                    // Total's EpochCount is raised by msg41.
                                    if (tmpPerEnvData.PerFreqData.Contains(cal))
                                    {
                                        tmpSVData = (Invalid_Data)tmpPerEnvData.PerFreqData[cal];
                                    }
                                    else
                                    {
                                        Invalid_Data tempInvalidSVData = new Invalid_Data();
                                        tmpPerEnvData.PerFreqData.Add(cal, tempInvalidSVData);
                                        tmpSVData = (Invalid_Data)tmpPerEnvData.PerFreqData[cal];
                                    }

                                    // Only fix type "1" lines are checked. The last column is
                                    // parsed as a double in the current culture and compared with
                                    // _hrErrLimit. For example, limit "50" and a last column of
                                    // "62.3" add one HrErrCount to the frequency bucket and to
                                    // Total. A non-numeric value throws and ends the report.
                                    if (fixType == "1")
                                    {
                                        double hrErr = Convert.ToDouble(splitData[splitData.Length - 1]);
                                        if (hrErr > Convert.ToDouble(_hrErrLimit))
                                        {
                                            tmpSVData.HrErrCount++;
                                            tmpInvalidSVData.HrErrCount++;
                                        }
                                    }

                                    break;
                                }
                        }

                        readLine = cwLog.ReadLine();
                    } // end of one file

                    // Closed here on success, and by the catch block on failure.
                    cwLog.Close();
                }

                // The whole XML is written in one pass after every log is read. A failure while
                // parsing therefore leaves summary_cw.xml empty, and a failure while writing
                // leaves it partly written.
                swVersionSummary.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                swVersionSummary.WriteLine("<cw>");
                // The nesting is swVersion, then msg (environment type), then environment
                // (RF/power label), then freq (frequency key or "Total"), then field elements.
                foreach (string swVersion in swVersionCWDataHash.Keys)
                {
                    swVersionSummary.WriteLine("\t<swVersion name=\"{0}\">", swVersion);
                    Header1DataClass tmpRawData1 = (Header1DataClass)swVersionCWDataHash[swVersion];

                    // Reset per software version but not per environment. A Track group therefore
                    // writes whatever epoch figures an earlier Nav group of the same version left
                    // behind, or 0.
                    int numOfParsedEpochs = 0;
                    int numOfParsedFixEpochs = 0;
                    foreach (string msg in tmpRawData1.Header2DataHash.Keys)
                    {
                        swVersionSummary.WriteLine("\t\t<msg name=\"{0}\">", msg);
                        PerEnvReport dataEachMsg = (PerEnvReport)tmpRawData1.Header2DataHash[msg];

                        foreach (string envType in dataEachMsg.PerSiteData.Keys)
                        {
                            swVersionSummary.WriteLine("\t\t\t<environment name=\"{0}\">", envType);
                            PerPowerReport finalEnvData = (PerPowerReport)dataEachMsg.PerSiteData[envType];

                            foreach (string svID in finalEnvData.PerFreqData.Keys)
                            {
                                Invalid_Data finalStat1 = (Invalid_Data)finalEnvData.PerFreqData[svID];

                                // fill the msg2 result
                                if (msg == "Nav")
                                {
                                    // Halves the bucket's EpochCount. For a frequency bucket that
                                    // count comes from msg2 lines only, and for Total it comes
                                    // from msg2 and msg41 lines. Total is also visited in this
                                    // loop, so it can set the value too.
                                    numOfParsedEpochs = finalStat1.EpochCount / 2;
                                }

                                // Frequencies with no invalid SVs and no horizontal errors are
                                // left out. Total is skipped here and written once after the loop.
                                if (finalStat1.InvalidSVsCount != 0 || finalStat1.HrErrCount != 0)
                                {
                                    if (svID != "Total")
                                    {
                                        swVersionSummary.WriteLine("\t\t\t\t<freq value=\"{0}\">", svID);
                                        // Literal &lt; and &gt; are used because these strings are
                                        // written raw into attributes, and a bare '<' would make
                                        // the file invalid XML.
                                        swVersionSummary.WriteLine("\t\t\t\t\t<field name=\"# Invalid SV\" value=\"{0}\" criteria=\"{1}\" direction=\"&lt;\" units=\"\"/>", finalStat1.InvalidSVsCount, _invalidSV);
                                        swVersionSummary.WriteLine("\t\t\t\t\t<field name=\"# Hr Error &gt;{0} m\" value=\"{1}\" criteria=\"{2}\" direction=\"&lt;\" units=\"\"/>", _hrErrLimit, finalStat1.HrErrCount, _limitVal);
                                        swVersionSummary.WriteLine("\t\t\t\t\t<field name=\"# Epoch\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", numOfParsedEpochs);
                                        swVersionSummary.WriteLine("\t\t\t\t</freq>");
                                    }
                                }
                            }

                            string sTotal = "Total";
                            // Hashtable's indexer returns null for a missing key. An environment
                            // whose logs had no msg2, msg28 or msg41 lines gets an all-zero Total,
                            // and its epoch figure is whatever numOfParsedFixEpochs already held.
                            Invalid_Data tempTotalStat = (Invalid_Data)finalEnvData.PerFreqData[sTotal];
                            swVersionSummary.WriteLine("\t\t\t\t<freq value=\"{0}\">", sTotal);

                            if (tempTotalStat != null)
                            {
                                // fill the msg2 result
                                if (msg == "Nav")
                                {
                                    numOfParsedFixEpochs = tempTotalStat.EpochCount / 2;
                                }
                                swVersionSummary.WriteLine("\t\t\t\t\t<field name=\"# Invalid SV\" value=\"{0}\" criteria=\"{1}\" direction=\"&lt;\" units=\"\"/>", tempTotalStat.InvalidSVsCount, _invalidSV);
                                swVersionSummary.WriteLine("\t\t\t\t\t<field name=\"# Hr Error &gt;{0} m\" value=\"{1}\" criteria=\"{2}\" direction=\"&lt;\" units=\"\"/>", _hrErrLimit, tempTotalStat.HrErrCount, _limitVal);
                                swVersionSummary.WriteLine("\t\t\t\t\t<field name=\"# Epoch\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", numOfParsedFixEpochs);
                                swVersionSummary.WriteLine("\t\t\t\t</freq>");
                            }
                            else
                            {
                                swVersionSummary.WriteLine("\t\t\t\t\t<field name=\"# Invalid SV\" value=\"0\" criteria=\"{0}\" direction=\"&lt;\" units=\"\"/>", _invalidSV);
                                swVersionSummary.WriteLine("\t\t\t\t\t<field name=\"# Hr Error &gt;{0} m\" value=\"0\" criteria=\"{1}\" direction=\"&lt;\" units=\"\"/>", _hrErrLimit, _limitVal);
                                swVersionSummary.WriteLine("\t\t\t\t\t<field name=\"# Epoch\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", numOfParsedFixEpochs);
                                swVersionSummary.WriteLine("\t\t\t\t</freq>");
                            }

                            swVersionSummary.WriteLine("\t\t\t</environment>");
                        }

                        swVersionSummary.WriteLine("\t\t</msg>");
                    }
                    swVersionSummary.WriteLine("\t</swVersion>");
                }

                // Test setups are written inside <cw> before the element is closed, and before
                // perRxSetupData is cleared on the following lines.
                printTestSetup(swVersionSummary);
                swVersionSummary.WriteLine("</cw>");
                swVersionSummary.Close();
                // clear memeory
                swVersionCWDataHash.Clear();
                // Clearing here lets the next call store RX-mode setups afresh instead of skipping
                // them as already seen.
                perRxSetupData.Clear();

                // convert xml to html
                {
                    string htmlFilePath = dir + @"\summary_cw.html";
                    // The stylesheet path comes from the InstalledDirectory app setting, and the
                    // HTML is written next to the XML in dir.
                    string xslFilePath = ConfigurationManager.AppSettings[@"InstalledDirectory"] + @"\scripts\cwReport.xsl";

                    GenerateHTMLReport(swVersionSummaryFilePath, htmlFilePath, xslFilePath);
                }
            }
            catch (Exception e)
            {
                // Both tables are also cleared on failure, so a later call starts without partial
                // counts or setups.
                perRxSetupData.Clear();
                swVersionCWDataHash.Clear();

                if (swVersionSummary != null)
                {
                    swVersionSummary.Close();
                }
                if (cwLog != null)
                {
                    cwLog.Close();
                }
                // When the flag is off, the error is dropped without a message and no HTML is
                // produced.
                if (clsGlobal.ShowExceptionErr)
                {
                    MessageBox.Show(String.Format("Error process file {0}\n\n {1}",
                                                  fileName, e.Message) + "\n\nStack Trace: " + e.StackTrace, "ERROR");
                }

            } // end try and catch
        }
    }
}
