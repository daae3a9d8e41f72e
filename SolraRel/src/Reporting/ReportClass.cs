/*
 * Turns the console logs of location sessions in one folder into a CSV summary per log, and then
 * into a report for the folder. Summary_AutoSLL picks each file whose name ends in consoleLogs.txt
 * and takes test labels and expected counts from the dash-separated parts of its name. It then
 * hands the file to either a single-case reader or a multi-case reader. Each reader scans the log
 * line by line, counts sessions by <STATE_CONFIG> markers and parses each Loc[ line into a
 * sllResultParams record. TTFF, horizontal error and vertical error go into three Stats objects.
 * The readers then write a key=value header, the END_HEADER_LINE marker and one CSV row per kept
 * sample; WriteReportXML runs only after the loop over files ends.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using System.IO;
using System.Diagnostics;
using SolraRel.General;
using SolraRel.Utilities;
using SolraRel.Analysis;
using SolraRel.Reporting;
using System.Collections.Generic;

using System.Text.RegularExpressions;

namespace SolraRel.Reporting
{
    public partial class Report : IDisposable
    {
        /// <summary>
        /// Reads every matching console log in dir and writes one or more CSV files beside each
        /// log, using refLat, refLon and refAlt as the reference position for every sample. It then
        /// writes the folder report. Any exception thrown here or by a reader outside its per-line
        /// handler ends the whole run, so later files and the XML report are skipped. A message box
        /// appears only when clsGlobal.ShowExceptionErr is set.
        /// </summary>
        public void Summary_AutoSLL(string dir, double refLat, double refLon, double refAlt)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(dir);
                // Only names ending in consoleLogs.txt are read; an empty folder returns before
                // WriteReportXML is called.
                FileInfo[] fi = di.GetFiles("*consoleLogs.txt");
                if (fi.Length == 0) { return; }
                // read all files in the current folder
                foreach (FileInfo f in fi)
                {
                    // These defaults stay in place for names with two or fewer dash-separated
                    // parts, so such a file is still read, with "N/A" counts and "sllConsoleApp"
                    // as the label.
                    string prefix = string.Empty;
                    string totalcase = "N/A";
                    string totalfile = "N/A";
                    string phonemodel = "sllConsoleApp";
                    string testfolder = "N/A";
                    string filename = "N/A";
                    // The split runs on the full name, so the last part is the piece that ends in
                    // consoleLogs.txt; totalcase and totalfile are therefore always the second-
                    // and third-to-last parts.
                    string[] t = f.Name.Split('-');
                    int tlength = t.Length;
                    prefix = f.Name.Replace(".txt", string.Empty);
                    // Seven or more parts: the labels sit at positions 4, 5 and 6, and the counts
                    // are counted from the end, so extra parts between the labels and the counts
                    // are ignored.
                    if (tlength > 6)
                    {
                        phonemodel = t[4];
                        testfolder = t[5];
                        filename = t[6];
                        totalcase = t[tlength - 3];
                        totalfile = t[tlength - 2];
                    }
                    else if (tlength > 2)
                    {
                        // Three parts, e.g. "10-5-consoleLogs.txt": only the counts "10" and "5"
                        // are taken, and the labels keep their defaults.
                        if (tlength == 3)
                        {
                            totalcase = t[tlength - 3];
                            totalfile = t[tlength - 2];
                        }
                        else if (tlength == 6)
                        {
                            phonemodel = t[0];
                            testfolder = t[1];
                            filename = t[2];
                            totalcase = t[tlength - 3];
                            totalfile = t[tlength - 2];
                        }
                        else
                        {
                            // Four or five parts: the first two parts are the folder and file.
                            // With four parts, t[1] is used both as filename and as totalcase.
                            testfolder = t[0];
                            filename = t[1];
                            totalcase = t[tlength - 3];
                            totalfile = t[tlength - 2];
                        }
                    }
                    // An underscore in both counts means the log holds several test cases in a
                    // row, e.g. "10_20" and "5_3". The arguments map onto the reader's parameters
                    // in order: phonemodel becomes testcase(s), testfolder becomes build, filename
                    // becomes configFile, totalcase becomes the expected fixes per session, and
                    // totalfile becomes the session count.
                    if (totalcase.Contains("_") && totalfile.Contains("_"))
                        readAutoSLLMutiSessionsetFiles(f.FullName, prefix, phonemodel, testfolder, filename, totalcase, totalfile, refLat, refLon, refAlt);
                    else
                        readAutoSLLFiles(f.FullName, prefix, phonemodel, testfolder, filename, totalcase, totalfile, refLat, refLon, refAlt);
                }
                WriteReportXML(dir, null, "SLL Summary");
            }
            catch (Exception ex)
            {
                if (clsGlobal.ShowExceptionErr)
                    MessageBox.Show(ex.Message + "\n\nStack Trace: " + ex.StackTrace, "ERROR");
            }
        }
        /// <summary>
        /// Parses one log that holds a single test case and writes a CSV of the same name with
        /// ".csv" in place of ".txt". prefix is not read here. An unparsable line only records its
        /// exception text in errormsg, which ends up in the header. Exceptions outside the per-line
        /// try, such as opening the output or trimming the version string, go to the caller.
        /// </summary>
        private void readAutoSLLFiles(string filepath, string prefix,
                            string testcase, string build, string configFile,
                            string expectedFix, string numSession,
                            double refLat, double refLon, double refAlt)
        {
            // Both an empty path and a missing file return without writing anything.
            if (filepath == string.Empty || !File.Exists(filepath)) { return; }
            string outputFile = filepath.Replace(".txt", ".csv");
            string inputLine = string.Empty;
            string pattern = string.Empty;
            string pattern1 = string.Empty;
            string errormsg = string.Empty;
            Match match;
            String swVersion = "Unknown";
            Double dTTFF, dMeasLat, dMeasLon, dMeasAlt, dMeasErr;
            bool bMatch = false, bFound = false;
            // The reader and writer are closed at the end of the method, so an exception before
            // that point leaves them to the garbage collector.
            StreamReader infile = new StreamReader(filepath);
            FileInfo f = new FileInfo(filepath);
            List<sllResultParams> gleList = new List<sllResultParams>();
            sllResultParams gleSum = null;
            Stats timeStats = new Stats();
            Stats errStats = new Stats();
            Stats altStats = new Stats();
            // nCntNum rises on each <STATE_CONFIG> line; while it is 0 or 1, samples belong to the
            // first session.
            int nCntNum = 0; // starts collecting samples from second session
            int nCollectedSamples = 0;

            while ((inputLine = infile.ReadLine()) != null)
            {
                // Lines containing " STATUS]" are dropped unless they carry <STATE_CONFIG>,
                // because the session count depends on those markers.
                if (inputLine == string.Empty || (inputLine.Contains(" STATUS]") && !inputLine.Contains("<STATE_CONFIG>")))
                    continue;
                try
                {
                    // Only version lines that also contain "SLL_" are considered. The first match
                    // wins, and every later version line is skipped by the continue.
                    if (inputLine.Contains("VER_STRING:") && inputLine.Contains("SLL_"))
                    {
                        pattern = @"VER_STRING\s*:\s*(?<swVersion>.*)";
                        Regex lineReg = new Regex(pattern, RegexOptions.Compiled);
                        bMatch = lineReg.IsMatch(inputLine);
                        if (bMatch && !bFound)
                        {
                            swVersion = lineReg.Match(inputLine).Result("${swVersion}");
                            bFound = true;
                            continue;
                        }
                        continue;
                    }
                    if (inputLine.Contains("<STATE_CONFIG>"))
                    {
                        nCntNum++;  // count sessions
                        continue;
                    }
                    // **********************   Check how many valid samples  **********************
                    // first sample, TTFF longer
                    if (inputLine.Contains("Loc["))
                    {
                        // The line must hold, in this order, Lat, Lon, Alt, TTFF and horErr
                        // numbers, each with an optional sign and decimal part. Lines that do not
                        // match are ignored and are not counted.
                        pattern = @"Lat\s*:\s*(?<lat>[+-]*\d+[.]*\d+)\s*,\s*Lon\s*=\s*(?<lon>[+-]*\d+[.]*\d+)\s*,\s*Alt\s*=\s*(?<alt>[+-]*\d+[.]*\d*)\s*TTFF\s*=\s*(?<ttff>[+-]*\d+[.]*\d*)\s*[a-zA-Z,]+\s*horErr\s*=\s*(?<hrErr>[+-]*\d+[.]*\d*)";
                        Regex sumReg = new Regex(pattern, RegexOptions.Compiled);
                        bMatch = sumReg.IsMatch(inputLine);
                        if (bMatch)
                        {
                            // The count rises before the first-session check, so yield counts
                            // every matched fix while the statistics and rows leave out
                            // first-session fixes unless Include1stSecTTFF is set.
                            nCollectedSamples++;
                            if ((nCntNum <= 1) && (!Include1stSecTTFF)) continue;
                            gleSum = new sllResultParams(refLat, refLon, refAlt);
                            dTTFF = System.Convert.ToDouble(sumReg.Match(inputLine).Result("${ttff}"));
                            timeStats.InsertSample(dTTFF);
                            gleSum.measTTFF = dTTFF;
                            dMeasLat = System.Convert.ToDouble(sumReg.Match(inputLine).Result("${lat}"));
                            dMeasLon = System.Convert.ToDouble(sumReg.Match(inputLine).Result("${lon}"));
                            dMeasAlt = System.Convert.ToDouble(sumReg.Match(inputLine).Result("${alt}"));
                            dMeasErr = System.Convert.ToDouble(sumReg.Match(inputLine).Result("${hrErr}"));
                            // The time text runs from the second character up to the first ']'.
                            // For "[12:00:01.5] Loc[...]" it gives "12:00:01.5". A line whose
                            // first ']' is at index 0 makes Substring throw, and that line is then
                            // recorded as an error.
                            int i = inputLine.IndexOf(']');
                            gleSum.timeString = inputLine.Substring(1, i - 1);
                            gleSum.measLat = dMeasLat;
                            gleSum.measLon = dMeasLon;
                            gleSum.measAlt = dMeasAlt;
                            gleSum.measPosError = dMeasErr;
                            // An altitude of -9999 marks a fix without height. Such a fix gets no
                            // vertical error and adds nothing to altStats, but it still counts
                            // toward TTFF and horizontal error.
                            if (dMeasAlt != -9999)
                            {
                                gleSum.measVerError = Math.Abs(dMeasAlt - refAlt);
                                altStats.InsertSample(gleSum.measVerError);
                            }
                            errStats.InsertSample(dMeasErr);
                            gleList.Add(gleSum);
                        }
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    // Only the latest exception is kept, since each failure replaces the earlier
                    // message.
                    errormsg = string.Format("\nERROR: {0}", ex.Message + "\n\nStack Trace: " + ex.StackTrace);
                }
            }
            double dYield = 0;
            int nTestcaseCnt = 0;
            int nFixes = 0;
            int nNumExpectedFix = 0;
            try
            {
                // TryParse leaves the count at 0 for text that is not a number, such as "N/A".
                // nNumExpectedFix is then 0, and the session, fix, expected and yield lines print
                // "-".
                Int32.TryParse(expectedFix, out nTestcaseCnt);
                Int32.TryParse(numSession, out nFixes);
                nNumExpectedFix = nTestcaseCnt * nFixes;
            }
            catch
            {
                nTestcaseCnt = -9999;
                nFixes = -9999;
            }
            if (nNumExpectedFix > 0)
            {
                // For example, 37 collected of 50 gives 74.00, and 7 of 9 gives 77.78.
                dYield = (nCollectedSamples * 100.0) / nNumExpectedFix;
            }
            // The output file is created or overwritten at outputFile, next to the log.
            StreamWriter output = new StreamWriter(outputFile);
            output.WriteLine("FileName= {0}", f.Name);
            // The last five characters of the captured version text are dropped. When no version
            // line matched, "Unknown" becomes "Un".
            output.WriteLine("SW Version= {0}", swVersion.Substring(0, swVersion.Length - 5));
            output.WriteLine("Build Version= {0}", build);
            output.WriteLine("Config. Filename= {0}", configFile);
            // Test Case shows the label with every "sll" removed, so "sllConsoleApp" prints as
            // "ConsoleApp".
            output.WriteLine("Test Case= {0}", testcase.Replace("sll", string.Empty));
            if (nFixes > 0)
            { output.WriteLine("Number of Session= {0}", nFixes); }
            else
            { output.WriteLine("Number of Session= {0}", "-"); }
            if (nTestcaseCnt > 0)
            { output.WriteLine("Number of Fix Each Session= {0}", nTestcaseCnt); }
            else
            { output.WriteLine("Number of Fix Each Session= {0}", "-"); }
            if (nNumExpectedFix > 0)
            {
                output.WriteLine("Expected Samples= {0}", nNumExpectedFix);
            }
            else
            {
                output.WriteLine("Expected Samples= {0}", "-");
            }
            output.WriteLine("Collected Samples= {0}", nCollectedSamples);
            // A yield of exactly 0, including the case of collected samples against a known
            // expected count, prints "-" rather than 0.00.
            if (dYield > 0)
            {
                output.WriteLine("Yield= {0:F2}", dYield);
            }
            else
            {
                output.WriteLine("Yield= {0:F2}", "-");
            }
            // One line is written per entry of _reportPercentileList; -9999 is passed to
            // GetPercentile along with the percentile.
            foreach (double i in _reportPercentileList)
                output.WriteLine("TTFF {0:F1}%|s= {1:F1}", i, timeStats.GetPercentile(i, -9999));
            output.WriteLine("TTFF Min|s= {0:F1}", timeStats.Stats_Min());
            output.WriteLine("TTFF Max|s= {0:F1}", timeStats.Stats_Max());
            foreach (double i in _reportPercentileList)
                output.WriteLine("All Horz Error {0:F1}0%|m= {1:F1}", i, errStats.GetPercentile(i, -9999));
            output.WriteLine("All Horz Error Min|m= {0:F1}", errStats.Stats_Min());
            output.WriteLine("All Horz Error Max|m= {0:F1}", errStats.Stats_Max());
            foreach (double i in _reportPercentileList)
                output.WriteLine("All Vertical Error {0:F1}0%|m= {1:F1}", i, altStats.GetPercentile(i, -9999));
            output.WriteLine("All Vertical Error Min|m= {0:F1}", altStats.Stats_Min());
            output.WriteLine("All Vertical Error Max|m= {0:F1}", altStats.Stats_Max());
            // The marker separates the key=value header from the CSV table, and any error message
            // sits between the two.
            output.WriteLine(END_HEADER_LINE);
            if (errormsg != string.Empty) output.WriteLine("Error Message = {0}", errormsg);
            output.WriteLine("Time,TTFF,Meas Lat,Meas Lon,Meas Alt,Ref fLatitude,Ref Longitude,Ref Altitude,2D Accuracy, Vertical Accuracy");
            // Rows follow log order, and only kept samples are listed, so the row count can be
            // lower than Collected Samples.
            for (int j = 0; j < gleList.Count; j++)
            {
                sllResultParams outSLLTmp = gleList[j];
                output.WriteLine("{0},{1:F2},{2:F7},{3:F7},{4:F2},{5:F7},{6:F7},{7:F7},{8:F2},{9:F2}",
                        outSLLTmp.timeString, outSLLTmp.measTTFF,
                        outSLLTmp.measLat, outSLLTmp.measLon, outSLLTmp.measAlt,
                        outSLLTmp.refLat, outSLLTmp.refLon, outSLLTmp.refAlt,
                        outSLLTmp.measPosError, outSLLTmp.measVerError);
            }

            timeStats.Dispose();
            timeStats = null;
            errStats.Dispose();
            errStats = null;
            altStats.Dispose();
            altStats = null;
            gleList.Clear();
            output.Close();
            infile.Close();
        }

        /// <summary>
        /// Parses a log that runs several test cases one after another and writes one CSV for each
        /// case. testcases, expectedFixes and numSessions are underscore-separated lists, and entry
        /// nCnt of each belongs to case nCnt. A case ends at the &lt;STATE_REMOVE&gt; line that
        /// arrives when the session count equals that case's entry in numSessions. Its CSV is then
        /// written and all counters and statistics are reset for the next case.
        /// </summary>
        private void readAutoSLLMutiSessionsetFiles(string filepath, string prefix,
                                            string testcases, string build, string configFile,
                                            string expectedFixes, string numSessions,
                                            double refLat, double refLon, double refAlt)
        {
            // Both an empty path and a missing file return without writing anything.
            if (filepath == string.Empty || !File.Exists(filepath)) { return; }
            string outputFile = string.Empty;
            string inputLine = string.Empty;
            string pattern = string.Empty;
            string pattern1 = string.Empty;
            string errormsg = string.Empty;
            Match match;
            String swVersion = "Unknown";
            string phonemodel = "-";
            Double dTTFF, dMeasLat, dMeasLon, dMeasAlt, dMeasErr;
            bool bMatch = false, bFound = false, bEndOfTestCase = false;
            StreamReader infile = new StreamReader(filepath);
            FileInfo f = new FileInfo(filepath);
            List<sllResultParams> gleList = new List<sllResultParams>();
            sllResultParams gleSum = null;
            Stats timeStats = new Stats();
            Stats altStats = new Stats();
            Stats errStats = new Stats();
            // Counts <STATE_CONFIG> lines within the current case only, and is set back to 0 after
            // each case's CSV is written.
            int nCntNum = 0; // starts collecting samples from second session
            int nCollectedSamples = 0;
            // nCnt is the index of the current case in the three lists, and it rises by one each
            // time a case is written.
            int nCnt = 0;
            int nFixes = 0;
            int nTotalFixes = 0;
            // This is the position where the "-testcases" part of the path begins. It falls back
            // to the last plain occurrence when no dash precedes it. Per-case output names keep
            // only the path before this point.
            int splitTestcasesCnt = filepath.IndexOf("-" + testcases);
            if (splitTestcasesCnt < 0) splitTestcasesCnt = filepath.LastIndexOf(testcases);
            outputFile = filepath.Replace(".txt", ".csv");
            // For example, testcases "A_B", expectedFixes "10_20" and numSessions "5_3" describe
            // case A with 5 sessions of 10 fixes and case B with 3 sessions of 20 fixes.
            string[] testcasesArray = testcases.Split('_');
            string[] expectedFixesArray = expectedFixes.Split('_');
            string[] numSessionsArray = numSessions.Split('_');

            while ((inputLine = infile.ReadLine()) != null)
            {
                // <STATE_REMOVE> lines also pass the STATUS filter, because they close a case.
                if (inputLine == string.Empty || (inputLine.Contains(" STATUS]") && !(inputLine.Contains("<STATE_CONFIG>") || inputLine.Contains("<STATE_REMOVE>"))))
                    continue;
                try
                {
                    // The first matching version line is kept. It then falls through to the
                    // end-of-case check, which is still false at that point, while later version
                    // lines are skipped.
                    if (inputLine.Contains("VER_TYPE: 0 VER_STRING:"))
                    {
                        pattern = @"VER_STRING\s*:\s*(?<swVersion>.*)";
                        Regex lineReg = new Regex(pattern, RegexOptions.Compiled);
                        bMatch = lineReg.IsMatch(inputLine);
                        if (bMatch && !bFound)
                        {
                            swVersion = lineReg.Match(inputLine).Result("${swVersion}");
                            bFound = true;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else if (inputLine.Contains("<STATE_CONFIG>"))
                    {
                        nCntNum++;  // count sessions
                    }
                    // **********************   Check how many valid samples  **********************
                    // first sample, TTFF longer
                    else if (inputLine.Contains("Loc["))
                    {
                        pattern = @"Lat\s*:\s*(?<lat>[+-]*\d+[.]*\d+)\s*,\s*Lon\s*=\s*(?<lon>[+-]*\d+[.]*\d+)\s*,\s*Alt\s*=\s*(?<alt>[+-]*\d+[.]*\d*)\s*TTFF\s*=\s*(?<ttff>[+-]*\d+[.]*\d*)\s*[a-zA-Z,]+\s*horErr\s*=\s*(?<hrErr>[+-]*\d+[.]*\d*)";
                        Regex sumReg = new Regex(pattern, RegexOptions.Compiled);
                        bMatch = sumReg.IsMatch(inputLine);
                        if (bMatch)
                        {
                            nCollectedSamples++;
                            // This continue also skips the end-of-case check, which only a
                            // <STATE_REMOVE> line can trigger.
                            if ((nCntNum <= 1) && (!Include1stSecTTFF)) continue;
                            gleSum = new sllResultParams(refLat, refLon, refAlt);
                            dTTFF = System.Convert.ToDouble(sumReg.Match(inputLine).Result("${ttff}"));
                            timeStats.InsertSample(dTTFF);
                            gleSum.measTTFF = dTTFF;
                            dMeasLat = System.Convert.ToDouble(sumReg.Match(inputLine).Result("${lat}"));
                            dMeasLon = System.Convert.ToDouble(sumReg.Match(inputLine).Result("${lon}"));
                            dMeasAlt = System.Convert.ToDouble(sumReg.Match(inputLine).Result("${alt}"));
                            dMeasErr = System.Convert.ToDouble(sumReg.Match(inputLine).Result("${hrErr}"));
                            int i = inputLine.IndexOf(']');
                            gleSum.timeString = inputLine.Substring(1, i - 1);
                            gleSum.measLat = dMeasLat;
                            gleSum.measLon = dMeasLon;
                            gleSum.measAlt = dMeasAlt;
                            gleSum.measPosError = dMeasErr;
                            if (dMeasAlt != -9999)
                            {
                                gleSum.measVerError = Math.Abs(dMeasAlt - refAlt);
                                altStats.InsertSample(gleSum.measVerError);
                            }
                            errStats.InsertSample(dMeasErr);
                            gleList.Add(gleSum);
                        }
                    }
                    else if (inputLine.Contains("<STATE_REMOVE>"))
                    {
                        if (nCnt < numSessionsArray.Length)
                        {
                            Int32.TryParse(numSessionsArray[nCnt], out nFixes);
                        }
                        // must match the total sessions foreach testcase before we calculate and output files.
                        if ((nFixes > 0) && (nCntNum == nFixes))
                        {
                            bEndOfTestCase = true;
                        }
                    }
                    if (bEndOfTestCase)
                    {
                        // Per-case results start from zero here, and a missing or non-numeric
                        // entry in expectedFixes leaves nTestcaseCnt at 0 and yield at 0.
                        double dYield = 0;
                        int nTestcaseCnt = 0;
                        int nNumExpectedFix = 0;
                        if (nCnt < expectedFixesArray.Length)
                        {
                            Int32.TryParse(expectedFixesArray[nCnt], out nTestcaseCnt);
                        }
                        // For example, entries "10" and "5" for this case give 50 expected
                        // samples, and 37 collected give a yield of 74.
                        nNumExpectedFix = nTestcaseCnt * nFixes;
                        if (nNumExpectedFix > 0)
                        {
                            dYield = (nCollectedSamples * 100.0) / nNumExpectedFix;
                        }
                        // The per-case name is built only when the label list holds several
                        // entries. A single label keeps the ".csv" name from the input, which each
                        // case then writes to again.
                        if (testcases.Contains("_"))
                        {
                            if (nCnt < testcasesArray.Length)
                            {
                                phonemodel = testcasesArray[nCnt];
                            }
                            else
                            {
                                phonemodel = "-";
                            }
                            // The kept part of outputFile before the split point is the same for
                            // every case, so each case gets its own file name. For example, base
                            // "C:\logs\run", case "A", build "Y", config "Z", 10 fixes and 5
                            // sessions give "C:\logs\run-A-Y-Z-10-5-consolLogs.csv".
                            outputFile = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-consolLogs.csv", outputFile.Remove(splitTestcasesCnt), phonemodel, build, configFile, nTestcaseCnt, nFixes);
                        }
                        StreamWriter output = new StreamWriter(outputFile);
                        output.WriteLine("FileName= {0}", f.Name);
                        // As in the single-case reader, the last five characters of the version
                        // text are dropped.
                        output.WriteLine("SW Version= {0}", swVersion.Substring(0, swVersion.Length - 5));
                        output.WriteLine("Build Version= {0}", build);
                        output.WriteLine("Config. Filename= {0}", configFile);
                        // Test Case shows the current case's label with "sll" removed, or "-" when
                        // the label list has one entry or runs short.
                        output.WriteLine("Test Case= {0}", phonemodel.Replace("sll", string.Empty));
                        // Unlike the single-case reader, counts and yield are printed as numbers
                        // even when they are 0.
                        output.WriteLine("Number of Session= {0}", nFixes);
                        output.WriteLine("Number of Fix Each Session= {0}", nTestcaseCnt);
                        output.WriteLine("Expected Samples= {0}", nNumExpectedFix);
                        output.WriteLine("Collected Samples= {0}", nCollectedSamples);
                        output.WriteLine("Yield= {0:F2}", dYield);
                        foreach (double i in _reportPercentileList)
                            output.WriteLine("TTFF {0:F1}%|s= {1:F1}", i, timeStats.GetPercentile(i, -9999));
                        output.WriteLine("TTFF Min|s= {0:F1}", timeStats.Stats_Min());
                        output.WriteLine("TTFF Max|s= {0:F1}", timeStats.Stats_Max());
                        foreach (double i in _reportPercentileList)
                            output.WriteLine("All Horz Error {0:F1}0%|m= {1:F1}", i, errStats.GetPercentile(i, -9999));
                        output.WriteLine("All Horz Error Min|m= {0:F1}", errStats.Stats_Min());
                        output.WriteLine("All Horz Error Max|m= {0:F1}", errStats.Stats_Max());
                        foreach (double i in _reportPercentileList)
                            output.WriteLine("All Vertical Error {0:F1}0%|m= {1:F1}", i, altStats.GetPercentile(i, -9999));
                        output.WriteLine("All Vertical Error Min|m= {0:F1}", altStats.Stats_Min());
                        output.WriteLine("All Vertical Error Max|m= {0:F1}", altStats.Stats_Max());
                        output.WriteLine(END_HEADER_LINE);
                        // errormsg is not cleared between cases, so an error recorded earlier is
                        // also written into the headers of later cases.
                        if (errormsg != string.Empty) output.WriteLine("Error Message = {0}", errormsg);
                        output.WriteLine("Time,TTFF,Meas Lat,Meas Lon,Meas Alt,Ref fLatitude,Ref Longitude,Ref Altitude,2D Accuracy, Vertical Accuracy");
                        for (int j = 0; j < gleList.Count; j++)
                        {
                            sllResultParams outSLLTmp = gleList[j];
                            output.WriteLine("{0},{1:F2},{2:F7},{3:F7},{4:F2},{5:F7},{6:F7},{7:F7},{8:F2},{9:F2}",
                                outSLLTmp.timeString, outSLLTmp.measTTFF,
                                outSLLTmp.measLat, outSLLTmp.measLon, outSLLTmp.measAlt,
                                outSLLTmp.refLat, outSLLTmp.refLon, outSLLTmp.refAlt,
                                outSLLTmp.measPosError, outSLLTmp.measVerError);
                        }
                        // These resets must all happen before the next line is read. Otherwise the
                        // next case would inherit the previous case's session count, samples and
                        // statistics.
                        nCnt++;
                        nCollectedSamples = 0;
                        nFixes = 0;
                        nCntNum = 0;
                        bEndOfTestCase = false;
                        // ClearAllData empties the statistics objects so that they can be reused;
                        // they are disposed only after the whole log has been read.
                        timeStats.ClearAllData();
                        errStats.ClearAllData();
                        altStats.ClearAllData();
                        gleList.Clear();
                        output.Close();
                    }
                }
                catch (Exception ex)
                {
                    errormsg = string.Format("\nERROR: {0}", ex.Message + "\n\nStack Trace: " + ex.StackTrace);
                }
            }
            // Sessions after the last completed case produce no CSV, and their samples are dropped
            // here.
            gleList.Clear();
            timeStats.Dispose();
            timeStats = null;
            errStats.Dispose();
            errStats = null;
            altStats.Dispose();
            altStats = null;
            infile.Close();
        }

        /// <summary>
        /// Takes the same route as the first single-case reader with four differences. It accepts
        /// version lines containing "SN" or "Host", always drops first-session fixes, and parses
        /// the counts with Convert. It also, for "GEE" test cases, looks up NVM files in nvmDir and
        /// builds a status text for each.
        /// </summary>
        private void readAutoSLLFiles(string filepath, string prefix,
                            string testcase, string build, string configFile,
                            string expectedFix, string numSession, string nvmDir,
                            double refLat, double refLon, double refAlt)
        {
            if (filepath == string.Empty || !File.Exists(filepath)) { return; }
            string outputFile = filepath.Replace(".txt", ".csv");
            string inputLine = string.Empty;
            string pattern = string.Empty;
            string pattern1 = string.Empty;
            string errormsg = string.Empty;
            Match match;
            String swVersion = "Unknown";
            string gpsNvm = "-", gloNvm = "-";
            Double dTTFF, dMeasLat, dMeasLon, dMeasAlt, dMeasErr;
            bool bMatch = false, bFound = false;
            StreamReader infile = new StreamReader(filepath);
            FileInfo f = new FileInfo(filepath);
            List<sllResultParams> gleList = new List<sllResultParams>();
            sllResultParams gleSum = null;
            Stats timeStats = new Stats();
            Stats errStats = new Stats();
            Stats altStats = new Stats();
            int nCntNum = 0; // starts collecting samples from second session
            int nCollectedSamples = 0;

            while ((inputLine = infile.ReadLine()) != null)
            {
                // As in the other readers, " STATUS]" lines are dropped unless they carry
                // <STATE_CONFIG>.
                if (inputLine == string.Empty || (inputLine.Contains(" STATUS]") && !inputLine.Contains("<STATE_CONFIG>")))
                    continue;
                try
                {
                    // Only the first matching version line is captured, and later ones are
                    // skipped.
                    if (inputLine.Contains("VER_STRING:") && (inputLine.Contains("SN") || inputLine.Contains("Host")))
                    {
                        pattern = @"VER_STRING\s*:\s*(?<swVersion>.*)";
                        Regex lineReg = new Regex(pattern, RegexOptions.Compiled);
                        bMatch = lineReg.IsMatch(inputLine);
                        if (bMatch && !bFound)
                        {
                            swVersion = lineReg.Match(inputLine).Result("${swVersion}");
                            bFound = true;
                            continue;
                        }
                        continue;
                    }
                    if (inputLine.Contains("<STATE_CONFIG>"))
                    {
                        nCntNum++;  // count sessions
                        continue;
                    }
                    // **********************   Check how many valid samples  **********************
                    // first sample, TTFF longer
                    if (inputLine.Contains("Loc["))
                    {
                        pattern = @"Lat\s*:\s*(?<lat>[+-]*\d+[.]*\d+)\s*,\s*Lon\s*=\s*(?<lon>[+-]*\d+[.]*\d+)\s*,\s*Alt\s*=\s*(?<alt>[+-]*\d+[.]*\d*)\s*TTFF\s*=\s*(?<ttff>[+-]*\d+[.]*\d*)\s*[a-zA-Z,]+\s*horErr\s*=\s*(?<hrErr>[+-]*\d+[.]*\d*)";
                        Regex sumReg = new Regex(pattern, RegexOptions.Compiled);
                        bMatch = sumReg.IsMatch(inputLine);
                        if (bMatch)
                        {
                            nCollectedSamples++;
                            // This check has no Include1stSecTTFF option, so first-session fixes
                            // count toward yield but never appear in the statistics or rows.
                            if (nCntNum <= 1) continue;
                            gleSum = new sllResultParams(refLat, refLon, refAlt);
                            dTTFF = System.Convert.ToDouble(sumReg.Match(inputLine).Result("${ttff}"));
                            timeStats.InsertSample(dTTFF);
                            gleSum.measTTFF = dTTFF;
                            dMeasLat = System.Convert.ToDouble(sumReg.Match(inputLine).Result("${lat}"));
                            dMeasLon = System.Convert.ToDouble(sumReg.Match(inputLine).Result("${lon}"));
                            dMeasAlt = System.Convert.ToDouble(sumReg.Match(inputLine).Result("${alt}"));
                            dMeasErr = System.Convert.ToDouble(sumReg.Match(inputLine).Result("${hrErr}"));
                            int i = inputLine.IndexOf(']');
                            gleSum.timeString = inputLine.Substring(1, i - 1);
                            gleSum.measLat = dMeasLat;
                            gleSum.measLon = dMeasLon;
                            gleSum.measAlt = dMeasAlt;
                            gleSum.measPosError = dMeasErr;
                            // An altitude of -9999 leaves the fix without a vertical error and out
                            // of altStats.
                            if (dMeasAlt != -9999)
                            {
                                gleSum.measVerError = Math.Abs(dMeasAlt - refAlt);
                                altStats.InsertSample(gleSum.measVerError);
                            }
                            errStats.InsertSample(dMeasErr);
                            gleList.Add(gleSum);
                        }
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    errormsg = string.Format("\nERROR: {0}", ex.Message + "\n\nStack Trace: " + ex.StackTrace);
                }
            }
            // The NVM lookup runs only when the test case name contains "GEE".
            if (testcase.Contains("GEE"))
            {
                DirectoryInfo di = new DirectoryInfo(nvmDir);
                // This takes every file in nvmDir whose name contains "NVM".
                FileInfo[] fi = di.GetFiles("*NVM*");
                // When there are no such files, GPS is marked "No_NVM_Found", and GLO is marked
                // too only when prefix contains "gsd5".
                if (fi.Length == 0)
                {
                    gpsNvm = "No_NVM_Found";
                    if (prefix.Contains("gsd5"))
                    {
                        gloNvm = "No_NVM_Found";
                    }
                }
                else
                {
                    string gpsName = HelperFunctions.GetNVMFile(testcase, "GPS");
                    string gloName = HelperFunctions.GetNVMFile(testcase, "GLO");
                    foreach (FileInfo file in fi)
                    {
                        // A match needs the exact name prefix + "_" + the GPS file name. For
                        // prefix "p" and name "g" the file must be "p_g", and the status becomes
                        // "g_Size_<length>Bytes".
                        if (file.Name == string.Format("{0}_{1}", prefix, gpsName))
                        {
                            gpsNvm = string.Format("{0}_Size_{1}Bytes", gpsName, file.Length);
                        }
                        // The GLO file is looked for only when prefix contains "gsd5"; otherwise
                        // gloNvm stays "-".
                        if (prefix.Contains("gsd5") && file.Name == string.Format("{0}_{1}", prefix, gloName))
                        {
                            gloNvm = string.Format("{0}_Size_{1}Bytes", gloName, file.Length);
                        }
                    }
                    // A value still at "-" means none of the NVM files had the expected name, so
                    // it is marked NotFound with that name.
                    if (gpsNvm == "-")
                    {
                        gpsNvm = string.Format("NotFound_{0}", gpsName);
                    }
                    if (prefix.Contains("gsd5") && gloNvm == "-")
                    {
                        gloNvm = string.Format("NotFound_{0}", gloName);
                    }
                }
            }
            double dYield = 0;
            int nTestcaseCnt = 0;
            int nFixes = 0;
            int nNumExpectedFix = 0;
            try
            {
                // Convert.ToInt32 throws on non-numeric text such as "N/A". Both counts then
                // become -9999 and nNumExpectedFix stays 0, so yield is 0. A null string converts
                // to 0 without throwing.
                nTestcaseCnt = Convert.ToInt32(expectedFix);
                nFixes = Convert.ToInt32(numSession);
                nNumExpectedFix = nTestcaseCnt * nFixes;
            }
            catch
            {
                nTestcaseCnt = -9999;
                nFixes = -9999;
            }
            if (nNumExpectedFix > 0)
            {
                dYield = (nCollectedSamples * 100.0) / nNumExpectedFix;
            }
            StreamWriter output = new StreamWriter(outputFile);
            output.WriteLine("FileName= {0}", f.Name);
            // As in the other readers, the last five characters of the version text are dropped.
            output.WriteLine("SW Version= {0}", swVersion.Substring(0, swVersion.Length - 5));
            output.WriteLine("Build Version= {0}", build);
            output.WriteLine("Config. Filename= {0}", configFile);
            output.WriteLine("Test Case= {0}", testcase);
            // Counts print as they are, so a failed parse shows -9999. This header writes
            // "Samples" for the expected count and has no Collected Samples line.
            output.WriteLine("Number of Session= {0}", nFixes);
            output.WriteLine("Number of Fix Each Session= {0}", nTestcaseCnt);
            output.WriteLine("Samples= {0}", nNumExpectedFix);
            output.WriteLine("Yield= {0:F2}", dYield);
            foreach (double i in _reportPercentileList)
                output.WriteLine("TTFF {0:F1}%|s= {1:F1}", i, timeStats.GetPercentile(i, -9999));
            output.WriteLine("TTFF Min|s= {0:F1}", timeStats.Stats_Min());
            output.WriteLine("TTFF Max|s= {0:F1}", timeStats.Stats_Max());
            foreach (double i in _reportPercentileList)
                output.WriteLine("All Horz Error {0:F1}0%|m= {1:F1}", i, errStats.GetPercentile(i, -9999));
            output.WriteLine("All Horz Error Min|m= {0:F1}", errStats.Stats_Min());
            output.WriteLine("All Horz Error Max|m= {0:F1}", errStats.Stats_Max());
            foreach (double i in _reportPercentileList)
                output.WriteLine("All Vertical Error {0:F1}0%|m= {1:F1}", i, altStats.GetPercentile(i, -9999));
            output.WriteLine("All Vertical Error Min|m= {0:F1}", altStats.Stats_Min());
            output.WriteLine("All Vertical Error Max|m= {0:F1}", altStats.Stats_Max());
            // The marker ends the header, and the CSV table starts after the optional error line.
            output.WriteLine(END_HEADER_LINE);
            if (errormsg != string.Empty) output.WriteLine("Error Message = {0}", errormsg);
            output.WriteLine("Time,TTFF,Meas Lat,Meas Lon,Meas Alt,Ref fLatitude,Ref Longitude,Ref Altitude,2D Accuracy, Vertical Accuracy");
            for (int j = 0; j < gleList.Count; j++)
            {
                sllResultParams outSLLTmp = gleList[j];
                output.WriteLine("{0},{1:F2},{2:F7},{3:F7},{4:F2},{5:F7},{6:F7},{7:F7},{8:F2},{9:F2}",
                        outSLLTmp.timeString, outSLLTmp.measTTFF,
                        outSLLTmp.measLat, outSLLTmp.measLon, outSLLTmp.measAlt,
                        outSLLTmp.refLat, outSLLTmp.refLon, outSLLTmp.refAlt,
                        outSLLTmp.measPosError, outSLLTmp.measVerError);
            }

            // Statistics are disposed and both streams closed only on this path. An exception
            // above it skips these steps and goes to the caller.
            timeStats.Dispose();
            timeStats = null;
            errStats.Dispose();
            errStats = null;
            altStats.Dispose();
            altStats = null;
            gleList.Clear();
            output.Close();
            infile.Close();
        }
    }
}
