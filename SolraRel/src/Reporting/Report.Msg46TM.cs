/*
 * Turns a directory of receiver log .csv files into a message-46 summary report, in two overloads
 * that follow the same path: one scores a single reference SV, the other routes each record to a
 * GPS SV or to a second SV derived from a combined number. For each .csv whose name lacks
 * TM4Clock, test settings are taken from the file name. The header block up to END_HEADER_LINE is
 * stored in perRxSetupData and valueList only the first time a DUT ID is seen, while headerList
 * gathers header names. The file then gets a ReportElements entry, found or created in the
 * three-level reportDataHash along the key path set by ReportLayout, and its records starting with
 * 4 feed that entry's sample sets and counters. After the last file, writeMsg46TMSummaryXMLFile
 * fills finalHash and returns a path that WriteSumMsg46ReportXML consumes, so those two calls must
 * run in that order; perRxSetupData and reportDataHash are emptied once the run is over.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Management;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Security;
using System.Linq;

using SolraRel.General;
using SolraRel.Utilities;


namespace SolraRel.Reporting
{
    public partial class Report : IDisposable
    {
        /// <summary>
        /// Generate a specific summary report for specific test.
        /// New message 46 for TM
        /// </summary>
        /// <param name="dir">The directory for summary report generation.</param>
        /// <param name="svNum">The Prn number of reference SV.</param>
        /// <param name="startCNoIdx">The Index of field for SVCno.</param>
        /// <param name="ReportType">The test report type: 1-multiple enviroments, 2- only GPS, 3- only Glonass, 4- GPS + Glonass.</param>
        public void Summary_AutoTestMsg46TM(string dir, bool needConvert, bool isTM4, int svNum, int startCNoIdx, int ReportType)
        {
            // These parse values are declared outside the file loop and overwritten as each record
            // is read; what lasts per file is what gets inserted into its ReportElements entry.
            double GPSCNo_Data = 0.0;
            double GPSCNo_Data_GPS = 0.0;
            int PosErrValue = 0;
            double Pos3DErrValue = 0.0;
            double CNoRef = 0.0;
            int period = 0;
            double duration = 0;
            double count = 0;
            double clockFreq = 0.5; // GPS CNO should be 0.5 dB, RD-1891
            double numOfSVInFix = 0;
            // One reader is reused for each file in turn; it is closed after a file's data lines
            // are read, and again in the catch and at the end for whichever file was open last.
            StreamReader sr = null;
            string sLine = string.Empty;
            string processingFile = string.Empty;
            double ttffTimes = 0;
            string clkVal = string.Empty;
            List<string> headerList = new List<string>(); // be used to restore all the header information
            float[] responsetimes = null;

            // Gets one List<string> of header values for each DUT ID seen for the first time, in
            // file order; together with headerList it is handed to WriteSumMsg46ReportXML, and
            // both are cleared after the run.
            ArrayList valueList = new ArrayList();

            try
            {
                DirectoryInfo di = new DirectoryInfo(dir);
                // The order of this array decides which file of a DUT supplies its header block,
                // since later files for the same DUT ID skip theirs, and GetFiles does not promise
                // any particular order.
                FileInfo[] rgFiles = di.GetFiles("*.csv");

                    
                if (rgFiles.Length == 0)
                {
                    // With no .csv files nothing is parsed or written, and the shared tables are
                    // left as they were.
                    return;

                }

                // _limitVal is the divisor for the field two past startCNoIdx. Because the
                // dividend is a double, a limit of 0 yields infinity or NaN rather than an
                // exception; a non-numeric _limitVal throws here, and the outer catch ends the run
                // before any file is read.
                int limitVal = Convert.ToInt32(_limitVal);

                List<string> CheckFiles = new List<string>();

                foreach (FileInfo fi in rgFiles)
                {
                    // Files with TM4Clock anywhere in the name are not parsed as logs; every other
                    // .csv in the directory is read as a message-46 log.
                    if (!fi.Name.Contains("TM4Clock"))  // we'll handle any TM4 clock file separately
                    {
                        sr = fi.OpenText();
                        processingFile = fi.Name;

                        // The file name carries the test settings after a port token. For
                        // Log_COM3_resetHot_-130_5_2.5.csv the groups are testName Hot (the
                        // optional reset prefix is consumed), cno -130, period 5 and duration 2.5;
                        // the hyphen stops the greedy testName group, so cno keeps its sign.
                        string pattern = @"_(com|COM|tcp|TCP|i2c|I2C)\d+_(reset)*(?<testName>\w+)_(?<cno>-?\d+)_(?<period>\d+)_(?<duration>\d+\.*\d?)";
                        var regex = new Regex(pattern, RegexOptions.Compiled);
                        bool match = regex.IsMatch(processingFile);
                        // When the name does not match, these Unknown texts are used as they
                        // stand, and refCno Unknown becomes a grouping key below.
                        string refCno = "Unknown";
                        string resetType = "Unknown";
                        string back2BackPeriod = "Unknown";
                        string durationValue = "Unknown";
                        string gnssOptions = string.Empty, headerData = string.Empty;
                        // fFlag records whether any scored 46 record was seen, and decides the
                        // -9999 marking after the data loop.
                        bool fFlag = false;
                        List<string> headerDataList = new List<string>();

                        if (match == true)
                        {
                            // Each Result call reruns the match on the same name and expands the
                            // named group into its text.
                            refCno = regex.Match(processingFile).Result("${cno}");
                            resetType = regex.Match(processingFile).Result("${testName}");
                            back2BackPeriod = regex.Match(processingFile).Result("${period}"); // number of resets between summary reports;
                            durationValue = regex.Match(processingFile).Result("${duration}"); // amount in time in hours to run test, if == 0 then no time constraints;

                            try
                            {
                                // A conversion failure skips the remaining assignments and only
                                // shows a message when clsGlobal.ShowExceptionErr is set; the file
                                // is still parsed afterwards.
                                CNoRef = Convert.ToDouble(refCno);
                                if (needConvert)
                                {
                                    // With needConvert set, the reference from the file name goes
                                    // through HelperFunctions.ConvertDBmToDBHz before it becomes
                                    // the centre of the CNo window used below.
                                    CNoRef = HelperFunctions.ConvertDBmToDBHz(CNoRef);
                                }
                                period = Convert.ToInt32(back2BackPeriod);
                                // duration stays a double here, so 2.5 survives parsing; it
                                // becomes an int only when stored in preData.Duration.
                                duration = Convert.ToDouble(durationValue);
                            }
                            catch (Exception ex)
                            {
                                if (clsGlobal.ShowExceptionErr)
                                    MessageBox.Show("Error occurs when convert reference CNo to double\n\nStack Trace: " + ex.StackTrace, "ERROR");
                            }
                        }

                        // ReadLine 1 = sw ver  for TM4
                        string header1 = "SW Version: Not detected";
                        // The first line must hold SW Version = value; if it does not, header1
                        // keeps its Not detected text and the line is consumed anyway.
                        sLine = sr.ReadLine();
                        if (!string.IsNullOrEmpty(sLine))
                        {
                            pattern = @"SW Version\s*=\s*(?<swVer>.*)";
                            var regexSwVer = new Regex(pattern, RegexOptions.Compiled);
                            bool matchSwVer = regexSwVer.IsMatch(sLine);
                            if (matchSwVer == true)
                            {
                                header1 = regexSwVer.Match(sLine).Result("${swVer}").Trim();
                                // The three cleanups run in order: characters outside ! to ~
                                // (spaces, tabs, non-ASCII) become spaces, then < = > become
                                // underscores, then &. For example v1.2<rc>&x becomes v1.2_rc__x.
                                header1 = Regex.Replace(header1, @"[^\u0021-\u007E]", " ");//Cleanup Ascii Control Characters
                                header1 = Regex.Replace(header1, @"[\u003C-\u003E]", "_"); //Cleanup Html Ascii Restricted tags
                                header1 = header1.Replace("&", "_");
                            }
                        }

                        // ReadLine 2 = DUT ID
                        string dutID = "N/A";
                        // Holds this file's header name/value pairs; it is stored in
                        // perRxSetupData only when the DUT ID is new, so for a repeated DUT it
                        // stays empty.
                        Hashtable perRxHash = new Hashtable();

                        // The second line must hold DUT ID = value. If it does not, dutID stays
                        // N/A, so all such files share the N/A entry and only the first of them
                        // records a header block.
                        sLine = sr.ReadLine();
                        if (!string.IsNullOrEmpty(sLine))
                        {
                            pattern = @"DUT ID\s*=\s*(?<DUT_ID>.*)";
                            var regexDUTID = new Regex(pattern, RegexOptions.Compiled);
                            bool matchSwVer = regexDUTID.IsMatch(sLine);
                            if (matchSwVer == true)
                            {
                                dutID = regexDUTID.Match(sLine).Result("${DUT_ID}").Trim().Replace("&", "_");
                                // header1 becomes the SW version and DUT ID joined by a space,
                                // e.g. 1.0 DUT7, and is the top-level key under GroupBySWVersion,
                                // so each DUT gets its own group.
                                header1 = string.Format("{0} {1}", header1, dutID);
                                if (!perRxSetupData.ContainsKey(dutID))
                                {
                                    perRxHash.Add("DUT ID ", dutID); //want to preserve the leading blank for this item
                                }
                                // Building a name=value text and splitting it on the first =
                                // yields the header name SW Version, which is appended to
                                // headerList once across all files; the value goes to
                                // headerDataList.
                                headerData = "SW Version = " + header1;
                                string[] gnssOptionSplit = headerData.Split(new char[] { '=' }, 2);
                                headerDataList.Add(header1);
                                gnssOptions = gnssOptionSplit[0].Trim();
                                if (!headerList.Contains(gnssOptions))
                                {
                                    headerList.Add(gnssOptions);
                                }

                                // The same is done for DUT ID, so a headerDataList built from a
                                // file whose DUT ID line matched starts with the SW version and
                                // then the DUT ID.
                                headerData = "DUT ID =" + dutID;
                                gnssOptionSplit = headerData.Split(new char[] { '=' }, 2);
                                headerDataList.Add(dutID);
                                gnssOptions = gnssOptionSplit[0].Trim();
                                if (!headerList.Contains(gnssOptions))
                                {
                                    headerList.Add(gnssOptions);
                                }
                            }
                        }
                        // any remaining header lines: put into headerDataList & headerList
                        int numHeaders = 0;
                        // Only the first file for a DUT ID collects the remaining header lines;
                        // perRxSetupData persists across files until the end of the run, which is
                        // what sends later files to the else branch.
                        if (!perRxSetupData.ContainsKey(dutID))
                        {
                            //start count at 3 {DUT ID and SW Version are 1 & 2 }
                            while ((sLine = sr.ReadLine()) != null)
                            {
                                // END_HEADER_LINE must equal the whole line; if it is never found,
                                // the loop reads to end of file and the data section below finds
                                // nothing.
                                if (sLine == END_HEADER_LINE)
                                {
                                    break;
                                }
                                else if (sLine == string.Empty)
                                {
                                    // Blank lines inside the header are ignored and not counted.
                                    continue;
                                }
                                else
                                {
                                    // Splitting on the first = keeps any later = in the value:
                                    // Mode = A=B gives name Mode and value A=B. A line with no =
                                    // is counted in numHeaders but otherwise dropped.
                                    string[] headerParts = sLine.Split(new char[] { '=' }, 2);
                                    if (headerParts.Length > 1)
                                    {
                                        gnssOptions = headerParts[0].Trim().Replace("&", "_");
                                        string tempValue = headerParts[1].Trim().Replace("&", "_");
                                        // Hashtable.Add throws on a name repeated within one
                                        // file's header, and the outer catch turns that into the
                                        // end of the whole run.
                                        perRxHash.Add(gnssOptions, tempValue);
                                        headerDataList.Add(tempValue);
                                        // headerList is the union of header names over all files
                                        // in first-seen order, while headerDataList holds only
                                        // this file's values, so a DUT whose header lacks a name
                                        // has fewer values than headerList has names.
                                        if (!headerList.Contains(gnssOptions))
                                        {
                                            headerList.Add(gnssOptions);
                                        }
                                    }
                                    numHeaders++;
                                }
                            }
                            // The ContainsKey test above guarantees dutID is new here, so this Add
                            // does not collide.
                            perRxSetupData.Add(dutID, perRxHash);
                            valueList.Add(headerDataList);
                        }
                        else
                        {
                            // A repeated DUT ID only moves the reader past END_HEADER_LINE, so its
                            // data section starts at the same place as it does for a first file.
                            while ((sLine = sr.ReadLine()) != null)
                            {
                                if (sLine == END_HEADER_LINE)
                                {
                                    break;
                                }
                            }
                        }

                        if ((resetType == "Unknown") && perRxHash.ContainsKey("Test ID "))
                        {
                            resetType = (string)perRxHash["Test ID "];
                        }

                        string searchKey = string.Empty;

                        Header1DataClass header1Data = null;
                        PerEnvReport perEnvData = null;


                        // ReportLayout picks the three-level key path into reportDataHash and the
                        // key of the ReportElements entry this file fills. Files that end up with
                        // the same three keys share one entry, so their samples accumulate
                        // together.
                        switch (ReportLayout)
                        {
                            case ReportLayoutType.GroupBySWVersion:
                                // GroupBySWVersion uses header1 (SW version plus DUT ID), then the
                                // test name, then the unconverted CNo text from the file name,
                                // such as -130.
                                searchKey = refCno;
                                if (!reportDataHash.Contains(header1))
                                {
                                    // Each level is created on first use, so the casts that follow
                                    // always find an object under the key.
                                    Header1DataClass d1 = new Header1DataClass();
                                    reportDataHash.Add(header1, d1);
                                }
                                header1Data = (Header1DataClass)reportDataHash[header1];

                                if (!header1Data.Header2DataHash.Contains(resetType))
                                {
                                    PerEnvReport d2 = new PerEnvReport();
                                    header1Data.Header2DataHash.Add(resetType, d2);
                                }
                                perEnvData = (PerEnvReport)header1Data.Header2DataHash[resetType];
                                if (!perEnvData.PerSiteData.Contains(refCno))
                                {
                                    ReportElements re = new ReportElements();
                                    perEnvData.PerSiteData.Add(refCno, re);
                                }
                                // persist the data
                                header1Data.Header2DataHash[resetType] = perEnvData;
                                reportDataHash[header1] = header1Data;

                                break;
                            case ReportLayoutType.GroupByResetType:
                                // GroupByResetType uses the test name, then the CNo text, then the
                                // DUT ID, so different DUTs at the same level sit side by side
                                // under one entry.
                                searchKey = dutID;
                                if (!reportDataHash.Contains(resetType))
                                {
                                    Header1DataClass d1 = new Header1DataClass();
                                    reportDataHash.Add(resetType, d1);
                                }
                                // Get the objects from the dataHash
                                header1Data = (Header1DataClass)reportDataHash[resetType];

                                if (!header1Data.Header2DataHash.Contains(refCno))
                                {
                                    PerEnvReport d2 = new PerEnvReport();
                                    header1Data.Header2DataHash.Add(refCno, d2);
                                }
                                perEnvData = (PerEnvReport)header1Data.Header2DataHash[refCno];
                                if (!perEnvData.PerSiteData.Contains(dutID))
                                {
                                    ReportElements re = new ReportElements();
                                    perEnvData.PerSiteData.Add(dutID, re);
                                }
                                // persist the data
                                header1Data.Header2DataHash[refCno] = perEnvData;
                                reportDataHash[resetType] = header1Data;
                                break;
                            default:
                                // Any other layout leaves searchKey empty, and the file's data
                                // lines are not read.
                                searchKey = string.Empty;
                                break;
                        }

                        if (searchKey != string.Empty)
                        {

                            // preData is the entry created or reused above; all counters and
                            // sample sets below are added to it.
                            ReportElements preData = (ReportElements)perEnvData.PerSiteData[searchKey];
                            // Convert.ToInt32 rounds half to even, so a duration of 2.5 is stored
                            // as 2 and 3.5 as 4.
                            preData.Duration = Convert.ToInt32(duration);
                            // Slot 0 of EphFlagSamples carries the back-to-back period from the
                            // file name; a later file mapped to the same entry overwrites it.
                            preData.EphFlagSamples[0] = period;
                            if (isTM4)
                            {
                                // Response times come from CheckResponseTime for this directory,
                                // the reference SV and this DUT; each is rounded to four decimals
                                // before insertion, e.g. 1.23456 becomes 1.2346.
                                responsetimes = CheckResponseTime(dir, svNum, dutID).ToArray();
                                for (int i = 0; i < responsetimes.Length; i++)
                                {
                                    preData.TM4GPSResponseTime.InsertSample(Math.Round((double)((float)responsetimes[i]), 4));
                                }
                            }

                            // Reading resumes right after END_HEADER_LINE, or at end of file if
                            // the header was never closed.
                            sLine = sr.ReadLine();

                            while (sLine != null)
                            {
                                if (sLine == string.Empty)
                                {
                                    // skip any empty line
                                    sLine = sr.ReadLine();
                                    continue;
                                }
                                else if (!sLine.StartsWith("4"))
                                {
                                    sLine = sr.ReadLine();
                                    continue;
                                }
                                else if (sLine.Contains("4 Ref. clock frequency :"))
                                {
                                    string[] clkLine = sLine.Split(':');
                                    // Thousands separators and the = and / characters are removed
                                    // before conversion: for 4 Ref. clock frequency : 26,000,000
                                    // the text after the colon becomes 26000000.
                                    if (clkLine[1].IndexOfAny(new char[] { ',', '=', '/' }) >= 0)
                                    {
                                        clkLine[1] = clkLine[1].Replace(",", string.Empty);
                                        clkLine[1] = clkLine[1].Replace("=", string.Empty);
                                        clkLine[1] = clkLine[1].Replace("/", string.Empty);
                                    }
                                    clkVal = clkLine[1].Trim();
                                    // Convert.ToInt32 throws on a decimal or empty value, or on
                                    // one above Int32.MaxValue, and that exception ends the whole
                                    // run in the outer catch.
                                    double TotalEECount = getRefClockDrift(Convert.ToInt32(clkVal));
                                    preData.ClockFreq = clkVal;
                                    preData.TotalEECount = TotalEECount;

                                    sLine = sr.ReadLine();
                                    continue;
                                }
                                else
                                {
                                    // Fields are split on commas with no quoting, so positions are
                                    // fixed: field 0 is the record id.
                                    string[] splitData = sLine.Split(',');

                                    if (splitData[0] == "4")
                                    {
                                        try
                                        {
                                            // Field 3 of a 4 record is the SV count; a value that
                                            // does not convert, or a record too short to have it,
                                            // sets the count to 0 and adds no sample.
                                            numOfSVInFix = Convert.ToDouble(splitData[3]);
                                            preData.SVInFixSamples.InsertSample(numOfSVInFix);
                                        }
                                        catch
                                        {
                                            numOfSVInFix = 0;
                                        }

                                        // Each 4 record whose SV count equals svNum adds one 1.0
                                        // sample, so the sample count is the number of records
                                        // that reached the reference count.
                                        if (svNum == numOfSVInFix)
                                            preData.NumberOfSVsInFix.InsertSample(1.0);
                                    }

                                    // Eph health = 1 - 254
                                    if (splitData[0] == "46" && splitData.Length == 25) // CR RD573 C1759645
                                    {
                                        // Only 46 records with exactly 25 fields are scored;
                                        // seeing one marks the file as having message-46 data even
                                        // if its fields then fail to parse.
                                        fFlag = true;

                                        try
                                        {
                                            // Field 3 is the 2D position error parsed as an int,
                                            // so a decimal such as 3.5 raises FormatException and
                                            // the rest of this record is skipped. Values of 10 or
                                            // more count as out of limits.
                                            PosErrValue = Convert.ToInt32(splitData[3]);
                                            preData.Position2DErrorSamples.InsertSample(PosErrValue);
                                            if (PosErrValue >= 10)
                                                preData.NumberOf2DOutOfLimits++;

                                            GPSCNo_Data = Convert.ToDouble(splitData[startCNoIdx]);
                                            preData.CNOSamples.InsertSample(GPSCNo_Data);
                                            // The CNo at startCNoIdx is a miss when it falls
                                            // outside CNoRef plus or minus 0.5: with CNoRef 35, a
                                            // value of 34.6 passes and 35.6 counts.
                                            if (GPSCNo_Data < CNoRef - clockFreq || GPSCNo_Data > CNoRef + clockFreq)
                                                preData.NumberOfCNoMisses++;

                                            // The next field counts toward NumberOfMisses when it
                                            // exceeds 0.5; no lower bound is applied.
                                            GPSCNo_Data_GPS = Convert.ToDouble(splitData[startCNoIdx + 1]);
                                            preData.CNOSamples_GPS.InsertSample(GPSCNo_Data_GPS);
                                            if (GPSCNo_Data_GPS > clockFreq)
                                                preData.NumberOfMisses++;

                                            // Eph health/ limit = 1 - 20
                                            count = Convert.ToDouble(splitData[startCNoIdx + 2]) / limitVal;
                                            // The field two past startCNoIdx, divided by limitVal,
                                            // is stored, and a ratio above 4 counts as out of
                                            // limits. With limitVal 5, a field of 25 gives 5 and
                                            // counts, while 20 gives 4 and does not.
                                            preData.EphStatusSamples.InsertSample(count);
                                            if (count > 4)
                                                preData.NumberOfTTFFOutOfLimits++;

                                            // TTFF is the last field, index 24 given the 25-field
                                            // check, and counts as a miss outside -2 to 2; exactly
                                            // -2 or 2 pass.
                                            ttffTimes = Convert.ToDouble(splitData[splitData.Length - 1]);
                                            preData.TTFFSamples.InsertSample(ttffTimes);
                                            if (ttffTimes < -2 || ttffTimes > 2)
                                                preData.NumberOfTTFFMisses++;

                                            if (isTM4)
                                            {
                                                // New in Message 46
                                                Pos3DErrValue = Convert.ToDouble(splitData[17]);//GpsFix
                                                // With isTM4 set, field 17 is also stored as a 3D
                                                // error sample, and values of 0.8 or less increment
                                                // NumberOf2DMisses.
                                                preData.Position3DErrorSamples.InsertSample(Pos3DErrValue);
                                                if (Pos3DErrValue <= 0.8)
                                                    preData.NumberOf2DMisses++;
                                            }
                                        }
                                        catch (System.FormatException FmtEx)
                                        {
                                            // A FormatException ends scoring of this record only,
                                            // and samples already inserted from it remain: a bad
                                            // TTFF field still leaves its position and CNo
                                            // samples. Other exceptions, such as an index past the
                                            // record end when startCNoIdx is too large, or an
                                            // overflow, reach the outer catch.
                                            FmtEx.ToString();
                                        }
                                    }

                                    // Each data-line path reads the next line before looping;
                                    // without that the while would spin on the same text.
                                    sLine = sr.ReadLine(); // Get the next string
                                }
                            }

                            sr.Close();

                            // -9999 replaces the six counters when no scored 46 record was seen,
                            // so a file with no message-46 data reads differently from one with
                            // zero misses.
                            if (!fFlag)
                            {
                                preData.NumberOf2DOutOfLimits = -9999;
                                preData.NumberOfCNoMisses = -9999;
                                preData.NumberOfMisses = -9999;
                                preData.NumberOfTTFFOutOfLimits = -9999;
                                preData.NumberOfTTFFMisses = -9999;
                                preData.NumberOf2DMisses = -9999;
                            }
                        }
                    }
                } // end loop the file information

                // do any remaining summary report writing than is common for all cases


                Hashtable finalHash = new Hashtable();

                {
                    // writeMsg46TMSummaryXMLFile fills finalHash through ref and returns the
                    // per-receiver XML path; WriteSumMsg46ReportXML needs both, plus headerList
                    // and valueList, so these two calls cannot swap. svNum here is the method
                    // argument.
                    string perRxXmlFile = writeMsg46TMSummaryXMLFile(ref finalHash, dir, svNum, needConvert, isTM4);
                    WriteSumMsg46ReportXML(dir, finalHash, perRxXmlFile, headerList, valueList);
                    CheckFiles.Clear();
                }
            }
            catch (Exception ex)
            {
                // An exception from any file stops the loop, so none of the remaining files are
                // parsed and neither writer runs.
                if (sr != null)
                    sr.Close();

                perRxSetupData.Clear();
                reportDataHash.Clear();

                // When shown, the message names the file that was being processed.
                if (clsGlobal.ShowExceptionErr)
                    MessageBox.Show(string.Format("Error process file {0}\n\n {1}", processingFile, ex.Message) + "\n\nStack Trace: " + ex.StackTrace, "ERROR");

            }

            if (sr != null)
                sr.Close();

            // headerList and valueList are locals created with new and never reassigned, so they
            // are not null here; clearing them only releases their contents early.
            if (headerList != null)
            {
                headerList.Clear();
            }

            if (valueList != null)
            {
                valueList.Clear();
            }

            // perRxSetupData and reportDataHash are class fields, so they must be emptied after
            // the report is written; otherwise the next call would find old DUT IDs and skip their
            // headers, and would add to old groups.
            perRxSetupData.Clear();
            reportDataHash.Clear();

            // A full collection is forced on every call that gets this far, including failed runs.
            GC.Collect();
        }

        /// <summary>
        /// Generate a specific summary report for specific test.
        /// New message 46 for TM
        /// </summary>
        /// <param name="dir">The directory for summary report generation.</param>
        /// <param name="testmode">The test mode used to group the report data.</param>
        /// <param name="svNumTotal">The combined Prn number of the reference SVs.</param>
        /// <param name="startCNoIdx">The Index of field for SVCno.</param>
        /// <param name="ReportType">The test report type: 1-multiple enviroments, 2- only GPS, 3- only Glonass, 4- GPS + Glonass.</param>
        public void Summary_AutoTestMsg46TM(string dir, string testmode, bool needConvert, bool isTM4, int svNumTotal, int startCNoIdx, int ReportType)
        {
            // Same flow as the single-SV overload, but each 46 record is routed by its PRN either
            // to the GPS reference numSV or to a second SV numSVGlonass, both taken from the file
            // name and svNumTotal.
            double GPSCNo_Data = 0.0;
            double GPSCNo_Data_GPS = 0.0;
            int PosErrValue = 0;
            double Pos3DErrValue = 0.0;
            double CNoRef = 0.0;
            // numSV and numSVGlonass are declared outside the file loop, so the values from the
            // last parsed file are the ones passed to writeMsg46TMSummaryXMLFile after the loop.
            int numSV = 0;
            int numSVGlonass = 0;
            int period = 0;
            // Duration is parsed as a number and rounded to an int here, so a file name with a
            // decimal duration such as "2.5" is accepted.
            int duration = 0;


            // The SV counts are ints in this overload, so a decimal count in field 3 or 4 throws
            // and is swallowed by the empty catch below.
            int numOfSVInFix = 0;
            int numOfSVInFixGlonass = 0;

            double clockFreq = 0.5; // GPS CNO should be 0.5 dB, RD-1891


            double count = 0;

            StreamReader sr = null;
            string sLine = string.Empty;
            string processingFile = string.Empty;

            ArrayList valueList = new ArrayList();
            List<string> headerList = new List<string>(); // be used to restore all the header information
            double ttffTimes = 0;
            double RefClkDrift = 0;
            float[] responsetimes = null;


            string clkVal = string.Empty;

            try
            {

                DirectoryInfo di = new DirectoryInfo(dir);
                FileInfo[] rgFiles = di.GetFiles("*.csv");


                if (rgFiles.Length == 0)
                {
                    return;

                }

                int limitVal = Convert.ToInt32(_limitVal);

                List<string> CheckFiles = new List<string>();

                foreach (FileInfo fi in rgFiles)
                {
                    if (!fi.Name.Contains("TM4Clock"))  // we'll handle any TM4 clock file separately
                    {
                        sr = fi.OpenText();
                        processingFile = fi.Name;

                        // Like the single-SV pattern, with an extra numSV group before the
                        // duration: Log_COM3_resetHot_-130_5_12_2.5.csv gives testName Hot, cno
                        // -130, period 5, numSV 12 and duration 2.5.
                        string pattern = @"_(com|COM|tcp|TCP|i2c|I2C)\d+_(reset)*(?<testName>\w+)_(?<cno>-?\d+)_(?<period>\d+)_(?<numSV>\d+)_(?<duration>\d+\.*\d?)";
                        var regex = new Regex(pattern, RegexOptions.Compiled);
                        bool match = regex.IsMatch(processingFile);
                        string refCno = "Unknown";
                        string resetType = "Unknown";
                        string back2BackPeriod = "Unknown";
                        string numOfSVInPreparation = "Unknown";
                        string durationValue = "Unknown";
                        string gnssOptions = string.Empty, headerData = string.Empty;
                        // fileFlag and glonassFlag track separately whether any scored record
                        // carried each PRN; each decides its own -9999 marking after the data
                        // loop.
                        bool fileFlag = false;
                        bool glonassFlag = false;
                        List<string> headerDataList = new List<string>();

                        if (match == true)
                        {
                            refCno = regex.Match(processingFile).Result("${cno}");
                            resetType = regex.Match(processingFile).Result("${testName}");
                            back2BackPeriod = regex.Match(processingFile).Result("${period}"); // number of resets between summary reports;
                            numOfSVInPreparation = regex.Match(processingFile).Result("${numSV}"); // Prn of the GPS reference SV;
                            durationValue = regex.Match(processingFile).Result("${duration}"); // amount in time in hours to run test, if == 0 then no time constraints;

                            try
                            {
                                CNoRef = Convert.ToDouble(refCno);
                                if (needConvert)
                                {
                                    CNoRef = HelperFunctions.ConvertDBmToDBHz(CNoRef);
                                }
                                period = Convert.ToInt32(back2BackPeriod);
                                numSV = Convert.ToInt32(numOfSVInPreparation);
                                duration = Convert.ToInt32(Convert.ToDouble(durationValue));


                                // When svNumTotal differs from the file's numSV, the second SV
                                // comes from integer division: numSV 12 and svNumTotal 16652 give
                                // (16652 - 12) / 256 = 65. When they are equal, numSVGlonass is
                                // not assigned here.
                                if (numSV != svNumTotal)
                                {
                                    numSVGlonass = (svNumTotal - numSV) / 256;
                                }
                            }
                            catch (Exception ex)
                            {
                                if (clsGlobal.ShowExceptionErr)
                                    MessageBox.Show("Error occurs when convert reference CNo to double\n\nStack Trace: " + ex.StackTrace, "ERROR");
                            }
                        }

                        // ReadLine 1 = sw ver  for TM4
                        string header1 = "SW Version: Not detected";
                        sLine = sr.ReadLine();
                        if (!string.IsNullOrEmpty(sLine))
                        {
                            pattern = @"SW Version\s*=\s*(?<swVer>.*)";
                            var regexSwVer = new Regex(pattern, RegexOptions.Compiled);
                            bool matchSwVer = regexSwVer.IsMatch(sLine);
                            if (matchSwVer == true)
                            {
                                header1 = regexSwVer.Match(sLine).Result("${swVer}").Trim();
                                header1 = Regex.Replace(header1, @"[^\u0021-\u007E]", " ");//Cleanup Ascii Control Characters
                                header1 = Regex.Replace(header1, @"[\u003C-\u003E]", "_"); //Cleanup Html Ascii Restricted tags
                                header1 = header1.Replace("&", "_");
                                // The cleaned text is trimmed again, because characters at either
                                // end that the cleanup turned into spaces would otherwise stay in
                                // the key.
                                header1 = header1.Trim();
                            }
                        }

                        // ReadLine 2 = DUT ID
                        string dutID = "N/A";
                        Hashtable perRxHash = new Hashtable();

                        sLine = sr.ReadLine();
                        if (!string.IsNullOrEmpty(sLine))
                        {
                            pattern = @"DUT ID\s*=\s*(?<DUT_ID>.*)";
                            var regexDUTID = new Regex(pattern, RegexOptions.Compiled);
                            bool matchSwVer = regexDUTID.IsMatch(sLine);
                            if (matchSwVer == true)
                            {
                                dutID = regexDUTID.Match(sLine).Result("${DUT_ID}").Trim().Replace("&", "_");
                                // header1 here also carries the reference CNo text, e.g. 1.0 DUT7
                                // -130, so under GroupBySWVersion each DUT and level pair gets its
                                // own top-level group.
                                header1 = string.Format("{0} {1} {2}", header1, dutID, refCno);
                                if (!perRxSetupData.ContainsKey(dutID))
                                {
                                    perRxHash.Add("DUT ID ", dutID); //want to preserve the leading blank for this item
                                }
                                headerData = "SW Version = " + header1;
                                string[] gnssOptionSplit = headerData.Split(new char[] { '=' }, 2);
                                headerDataList.Add(header1);
                                gnssOptions = gnssOptionSplit[0].Trim();
                                if (!headerList.Contains(gnssOptions))
                                {
                                    headerList.Add(gnssOptions);
                                }

                                headerData = "DUT ID =" + dutID;
                                gnssOptionSplit = headerData.Split(new char[] { '=' }, 2);
                                headerDataList.Add(dutID);
                                gnssOptions = gnssOptionSplit[0].Trim();
                                if (!headerList.Contains(gnssOptions))
                                {
                                    headerList.Add(gnssOptions);
                                }
                            }
                        }
                        // any remaining header lines: put into headerDataList & headerList
                        int numHeaders = 0;
                        if (!perRxSetupData.ContainsKey(dutID))
                        {
                            //start count at 3 {DUT ID and SW Version are 1 & 2 }
                            while ((sLine = sr.ReadLine()) != null)
                            {
                                if (sLine == END_HEADER_LINE)
                                {
                                    break;
                                }
                                else if (sLine == string.Empty)
                                {
                                    continue;
                                }
                                else
                                {
                                    string[] headerParts = sLine.Split(new char[] { '=' }, 2);
                                    if (headerParts.Length > 1)
                                    {
                                        gnssOptions = headerParts[0].Trim().Replace("&", "_");
                                        string tempValue = headerParts[1].Trim().Replace("&", "_");
                                        perRxHash.Add(gnssOptions, tempValue);
                                        headerDataList.Add(tempValue);
                                        if (!headerList.Contains(gnssOptions))
                                        {
                                            headerList.Add(gnssOptions);
                                        }
                                    }
                                    numHeaders++;
                                }
                            }
                            perRxSetupData.Add(dutID, perRxHash);
                            valueList.Add(headerDataList);
                        }
                        else
                        {
                            while ((sLine = sr.ReadLine()) != null)
                            {
                                if (sLine == END_HEADER_LINE)
                                {
                                    break;
                                }
                            }
                        }

                        if ((resetType == "Unknown") && perRxHash.ContainsKey("Test ID "))
                        {
                            resetType = (string)perRxHash["Test ID "];
                        }

                        string searchKey = string.Empty;

                        Header1DataClass header1Data = null;
                        PerEnvReport perEnvData = null;


                        switch (ReportLayout)
                        {
                            case ReportLayoutType.GroupBySWVersion:
                                searchKey = refCno;
                                if (!reportDataHash.Contains(header1))
                                {
                                    Header1DataClass d1 = new Header1DataClass();
                                    reportDataHash.Add(header1, d1);
                                }
                                header1Data = (Header1DataClass)reportDataHash[header1];

                                // The second level is keyed by the testmode argument instead of
                                // the test name, so all files of one call share it.
                                if (!header1Data.Header2DataHash.Contains(testmode))
                                {
                                    PerEnvReport d2 = new PerEnvReport();
                                    header1Data.Header2DataHash.Add(testmode, d2);
                                }
                                perEnvData = (PerEnvReport)header1Data.Header2DataHash[testmode];
                                if (!perEnvData.PerSiteData.Contains(refCno))
                                {
                                    ReportElements re = new ReportElements();
                                    perEnvData.PerSiteData.Add(refCno, re);
                                }
                                // persist the data
                                header1Data.Header2DataHash[testmode] = perEnvData;
                                reportDataHash[header1] = header1Data;

                                break;
                            case ReportLayoutType.GroupByResetType:
                                searchKey = dutID;
                                if (!reportDataHash.Contains(resetType))
                                {
                                    Header1DataClass d1 = new Header1DataClass();
                                    reportDataHash.Add(resetType, d1);
                                }
                                // Get the objects from the dataHash
                                header1Data = (Header1DataClass)reportDataHash[resetType];

                                if (!header1Data.Header2DataHash.Contains(refCno))
                                {
                                    PerEnvReport d2 = new PerEnvReport();
                                    header1Data.Header2DataHash.Add(refCno, d2);
                                }
                                perEnvData = (PerEnvReport)header1Data.Header2DataHash[refCno];
                                if (!perEnvData.PerSiteData.Contains(dutID))
                                {
                                    ReportElements re = new ReportElements();
                                    perEnvData.PerSiteData.Add(dutID, re);
                                }
                                // persist the data
                                header1Data.Header2DataHash[refCno] = perEnvData;
                                reportDataHash[resetType] = header1Data;
                                break;
                            default:
                                searchKey = string.Empty;
                                break;
                        }

                        if (searchKey != string.Empty)
                        {
                            ReportElements preData = (ReportElements)perEnvData.PerSiteData[searchKey];
                            preData.Duration = Convert.ToInt32(duration);
                            preData.EphFlagSamples[0] = period;
                            // Slots 1 to 8 of EphFlagSamples are zeroed before the second-SV
                            // counters below increment them: 1 position, 2 CNo, 3 second CNo
                            // field, 4 ratio, 5 TTFF, 6 field 17, and 8 matching SV count; slot 7
                            // is only zeroed.
                            for (int indx = 1; indx < 9; indx++)
                            {
                                preData.EphFlagSamples[indx] = 0;
                            }
                            if (isTM4)
                            {
                                // Response times are fetched twice for the same DUT: once for
                                // numSV into TM4GPSResponseTime and once for numSVGlonass into
                                // TM4GLOOrBDSResponseTime, each rounded to four decimals.
                                responsetimes = CheckResponseTime(dir, numSV, dutID).ToArray();
                                for (int i = 0; i < responsetimes.Length; i++)
                                {
                                    preData.TM4GPSResponseTime.InsertSample(Math.Round((double)((float)responsetimes[i]), 4));
                                }
                                responsetimes = CheckResponseTime(dir, numSVGlonass, dutID).ToArray();
                                for (int i = 0; i < responsetimes.Length; i++)
                                {
                                    preData.TM4GLOOrBDSResponseTime.InsertSample(Math.Round((double)((float)responsetimes[i]), 4));
                                }
                            }

                            sLine = sr.ReadLine();

                            while (sLine != null)
                            {
                                if (sLine == string.Empty)
                                {
                                    // skip any empty line
                                    sLine = sr.ReadLine();
                                    continue;
                                }
                                else if (!sLine.StartsWith("4"))
                                {
                                    sLine = sr.ReadLine();
                                    continue;
                                }
                                else if (sLine.Contains("4 Ref. clock frequency :"))
                                {
                                    string[] clkLine = sLine.Split(':');
                                    if (clkLine[1].IndexOfAny(new char[] { ',', '=', '/' }) >= 0)
                                    {
                                        clkLine[1] = clkLine[1].Replace(",", string.Empty);
                                        clkLine[1] = clkLine[1].Replace("=", string.Empty);
                                        clkLine[1] = clkLine[1].Replace("/", string.Empty);
                                    }
                                    clkVal = clkLine[1].Trim();
                                    RefClkDrift = getRefClockDrift(Convert.ToInt32(clkVal));
                                    preData.ClockFreq = clkVal;
                                    preData.TotalEECount = RefClkDrift;

                                    sLine = sr.ReadLine();
                                    continue;
                                }
                                else
                                {
                                    string[] splitData = sLine.Split(',');

                                    if (splitData[0] == "4")
                                    {
                                        try
                                        {
                                            // If field 3 fails, field 4 is not read either, and
                                            // the empty catch adds no sample for this record.
                                            numOfSVInFix = Convert.ToInt32(splitData[3]);
                                            preData.SVInFixSamples.InsertSample(numOfSVInFix);
                                            if (numSVGlonass > 0) // 910 systems
                                            {
                                                // Field 4 is read only when a second SV exists, and
                                                // its count is stored in SVInFixSamples_GPS.
                                                numOfSVInFixGlonass = Convert.ToInt32(splitData[4]);
                                                preData.SVInFixSamples_GPS.InsertSample(numOfSVInFixGlonass);
                                            }
                                        }
                                        catch
                                        {
                                        }

                                        if (numSV == numOfSVInFix)
                                            preData.NumberOfSVsInFix.InsertSample(1.0);

                                        // Slot 8 counts the 4 records whose second count equals
                                        // numSVGlonass, which is the same tally NumberOfSVsInFix
                                        // keeps for the GPS count.
                                        if ((numSVGlonass > 0) && (numSVGlonass == numOfSVInFixGlonass))
                                            preData.EphFlagSamples[8]++;
                                    }

                                    // Eph health = 1 - 254
                                    if (splitData[0] == "46" && splitData.Length == 25) // CR RD573 C1759645
                                    {
                                        try
                                        {
                                            // Field 1 is the record's SV PRN. It decides whether
                                            // the record feeds the GPS sets, the second SV's sets,
                                            // or neither; the fields are still parsed when it
                                            // matches neither, so a bad value still ends the
                                            // record.
                                            int SVPrn = Convert.ToInt32(splitData[1]);
                                            // A flag set by any record keeps that SV's counters
                                            // from being replaced with -9999 after the loop.
                                            if (SVPrn == numSV) // GPS
                                                fileFlag = true;
                                            if (SVPrn == numSVGlonass) // Glonass
                                                glonassFlag = true;

                                            PosErrValue = Convert.ToInt32(splitData[3]);
                                            // When the PRN equals both numSV and numSVGlonass, the
                                            // GPS branch wins in each else-if below.
                                            if (SVPrn == numSV) // GPS
                                            {
                                                preData.Position2DErrorSamples.InsertSample(PosErrValue);
                                                if (PosErrValue >= 10)
                                                    preData.NumberOf2DOutOfLimits++;
                                            }
                                            else if (SVPrn == numSVGlonass) // Glonass
                                            {
                                                // The second SV's position error is stored in
                                                // LatErrors and counted in slot 1 at 10 or more.
                                                preData.LatErrors.InsertSample(PosErrValue);
                                                if (PosErrValue >= 10)
                                                    preData.EphFlagSamples[1]++;
                                            }

                                            GPSCNo_Data = Convert.ToDouble(splitData[startCNoIdx]);
                                            if (SVPrn == numSV) // GPS
                                            {
                                                preData.CNOSamples.InsertSample(GPSCNo_Data);
                                                if (GPSCNo_Data < CNoRef - clockFreq || GPSCNo_Data > CNoRef + clockFreq)
                                                    preData.NumberOfCNoMisses++;
                                            }
                                            else if (SVPrn == numSVGlonass) // Glonass
                                            {
                                                // The second SV uses the same plus or minus 0.5
                                                // window around CNoRef, with samples in
                                                // CNOSamples_Glonass and misses counted in slot 2.
                                                preData.CNOSamples_Glonass.InsertSample(GPSCNo_Data); // Glonass store
                                                if (GPSCNo_Data < CNoRef - clockFreq || GPSCNo_Data > CNoRef + clockFreq)
                                                    preData.EphFlagSamples[2]++;
                                            }

                                            GPSCNo_Data_GPS = Convert.ToDouble(splitData[startCNoIdx + 1]);
                                            if (SVPrn == numSV) // GPS
                                            {
                                                preData.CNOSamples_GPS.InsertSample(GPSCNo_Data_GPS);
                                                if (GPSCNo_Data_GPS > clockFreq)
                                                    preData.NumberOfMisses++;
                                            }
                                            else if (SVPrn == numSVGlonass) // Glonass
                                            {
                                                // The second SV's next field goes into
                                                // SVInFixSamples_Glonass and counts in slot 3 when
                                                // above 0.5.
                                                preData.SVInFixSamples_Glonass.InsertSample(GPSCNo_Data_GPS); // Glonass store
                                                if (GPSCNo_Data_GPS > clockFreq)
                                                    preData.EphFlagSamples[3]++;
                                            }

                                            // Eph health/ limit = 1 - 20
                                            count = Convert.ToDouble(splitData[startCNoIdx + 2]) / limitVal;
                                            // GPS keeps the single-SV rule: the ratio goes into
                                            // EphStatusSamples and counts when above 4.
                                            if (SVPrn == numSV) // GPS
                                            {
                                                preData.EphStatusSamples.InsertSample(count);
                                                if (count > 4)
                                                    preData.NumberOfTTFFOutOfLimits++;
                                            }
                                            else if (SVPrn == numSVGlonass) // Glonass
                                            {
                                                // For the second SV the ratio is stored in
                                                // NumE911Resets and counted in slot 4 when above 4.
                                                preData.NumE911Resets.InsertSample(count); // Glonass store
                                                if (count > 4)
                                                    preData.EphFlagSamples[4]++;
                                            }

                                            ttffTimes = Convert.ToDouble(splitData[splitData.Length - 1]);
                                            if (SVPrn == numSV) // GPS
                                            {
                                                preData.TTFFSamples.InsertSample(ttffTimes);
                                                if (ttffTimes < -2 || ttffTimes > 2)
                                                    preData.NumberOfTTFFMisses++;
                                            }
                                            else if (SVPrn == numSVGlonass) // Glonass
                                            {
                                                // The second SV's last field goes into
                                                // VerticalErrorSamples, and a value outside -2 to 2
                                                // counts in slot 5.
                                                preData.VerticalErrorSamples.InsertSample(ttffTimes); // Glonass store
                                                if (ttffTimes < -2 || ttffTimes > 2)
                                                    preData.EphFlagSamples[5]++;
                                            }


                                            if (isTM4)
                                            {
                                                // New in Message 46
                                                Pos3DErrValue = Convert.ToDouble(splitData[17]);//GpsFix
                                                if (SVPrn == numSV) // GPS
                                                {
                                                    preData.Position3DErrorSamples.InsertSample(Pos3DErrValue);
                                                    if (Pos3DErrValue <= 0.8)
                                                        preData.NumberOf2DMisses++;
                                                }
                                                else if (SVPrn == numSVGlonass) // Glonass
                                                {
                                                    // With isTM4 set, the second SV's field 17 goes into
                                                    // LonErrors and counts in slot 6 at 0.8 or less.
                                                    preData.LonErrors.InsertSample(Pos3DErrValue); // Glonass store
                                                    if (Pos3DErrValue <= 0.8)
                                                        preData.EphFlagSamples[6]++;
                                                }

                                            }
                                        }
                                        catch (System.FormatException FmtEx)
                                        {
                                            FmtEx.ToString();
                                        }
                                    }

                                    sLine = sr.ReadLine(); // Get the next string
                                }
                            }

                            sr.Close();

                            // The GPS counters become -9999 when no 25-field 46 record carried PRN
                            // numSV.
                            if (!fileFlag)
                            {
                                preData.NumberOf2DOutOfLimits = -9999;
                                preData.NumberOfCNoMisses = -9999;
                                preData.NumberOfMisses = -9999;
                                preData.NumberOfTTFFOutOfLimits = -9999;
                                preData.NumberOfTTFFMisses = -9999;
                                preData.NumberOf2DMisses = -9999;
                            }

                            if (!glonassFlag) // means no Glonass data can be captured, then mark the flags
                            {
                                // Slot 0 keeps the period and slots 7 and 8 keep their counts;
                                // only the six per-record second-SV counters are marked.
                                preData.EphFlagSamples[1] = -9999;
                                preData.EphFlagSamples[2] = -9999;
                                preData.EphFlagSamples[3] = -9999;
                                preData.EphFlagSamples[4] = -9999;
                                preData.EphFlagSamples[5] = -9999;
                                preData.EphFlagSamples[6] = -9999;
                            }
                        }
                    }
                } // end loop the file information

                // do any remaining summary report writing than is common for all cases

                Hashtable finalHash = new Hashtable();
                {
                    // CheckFiles is still empty here and is passed by reference, so whatever
                    // writeMsg46TMSummaryXMLFile puts in it reaches WriteSumMsg46ReportXML before
                    // it is cleared. numSV and numSVGlonass are those of the last parsed file.
                    string perRxXmlFile = writeMsg46TMSummaryXMLFile(ref finalHash, dir, ref CheckFiles, numSV, numSVGlonass, needConvert, isTM4);
                    WriteSumMsg46ReportXML(dir, finalHash, CheckFiles, perRxXmlFile, headerList, valueList);
                    CheckFiles.Clear();
                }
            }
            catch (Exception ex)
            {
                if (sr != null)
                    sr.Close();

                // perRxSetupData and reportDataHash are cleared on failure here and again after
                // the run, so nothing carries into the next call.
                perRxSetupData.Clear();
                reportDataHash.Clear();

                // When shown, the message names the file being processed when the run stopped, so
                // no further files were read.
                if (clsGlobal.ShowExceptionErr)
                    MessageBox.Show(string.Format("Error process file {0}\n\n {1}", processingFile, ex.Message) + "\n\nStack Trace: " + ex.StackTrace, "ERROR");
            }

            if (headerList != null)
            {
                headerList.Clear();
            }

            if (valueList != null)
            {
                valueList.Clear();
            }

            perRxSetupData.Clear();
            reportDataHash.Clear();

            // A full collection is forced on every call that gets this far, including failed runs.
            GC.Collect();

        }

    }
}
