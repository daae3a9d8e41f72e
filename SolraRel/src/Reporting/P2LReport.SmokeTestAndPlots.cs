/*
 * Writes the P2L smoke-test verdict lines and CN0 fields to a report writer, strips configured
 * fields from a CSV, hands collected statistics to the plotting elements, and turns log files into
 * Excel workbooks of context statistics. writeSmokeTest and storeDataForP2LPlots both read one
 * Hashtable of named results, keyed by strings such as "Msg 41 Stats xTrack", that is filled
 * before they run. In writeSmokeTest, the SmokeTest value picks the check branch, and a missing
 * key prints "-" instead of a value. CreatePMPlots scans each log, collects context lines into a
 * sorted dictionary through FillFCtxt, then passes it to CreateXls. CreateXls drives Excel through
 * COM and quits it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.Excel;
using System.Text.RegularExpressions;


namespace SolraRel.Reporting
{
    public partial class P2LReport : Report
    {

        /// <summary>
        /// Writes one "field = value" line from the mean of the CN0 samples, to one decimal place,
        /// such as "CN0 = 42.3". The dash form is written when isSSV is false or the mean is not
        /// positive. A null Stats writes nothing at all. Any exception, including one from the
        /// writer, is swallowed.
        /// </summary>
        private void writeCN0ToCSVFile(SolraRel.Analysis.Stats CN0Stats, bool isSSV, System.IO.StreamWriter fw, string strCN0Field)
        {
            try
            {
                if (CN0Stats != null)
                {
                    // The -9999 argument is passed on to Stats_Mean, and the dBHz > 0 test below
                    // sends a -9999 result, or any other non-positive mean, to the dash line.
                    double dBHz = CN0Stats.Stats_Mean(-9999);
                    if (isSSV == true && dBHz > 0)
                    {
                        fw.WriteLine(strCN0Field + " = {0:F1}", dBHz);
                    }
                    else
                    {
                        fw.WriteLine(strCN0Field + " = -");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Rewrites the CSV in place without the lines whose key, the text before the first '=', is
        /// listed in unwantedFieldsP2L.cfg. The method returns quietly if the cfg file is missing,
        /// the cfg file has no content, or the CSV is missing. Errors are swallowed after the
        /// temporary writer is closed.
        /// </summary>
        private void revisedToRemoveUnwantedFieldsFileCSV(string fileCSV)
        {
            // The cfg file sits in the scripts folder under the installed directory, one unwanted
            // field name per line.
            string cfgfilepath = General.clsGlobal.InstalledDirectory + "\\scripts\\" + "unwantedFieldsP2L.cfg";
            if (!File.Exists(cfgfilepath))
            {
                return; //No file to remove unwanted items
            }
            var UnwantedItems = new StringBuilder();
            StreamWriter swCollectedFile = null; //Collected filed after removing unwanted
            try
            {
                using (StreamReader readmeText = new StreamReader(cfgfilepath))
                {
                    string line = readmeText.ReadLine();
                    while (line != null)
                    {
                        // Joining every name with a trailing '!' gives, for cfg lines "A" and "B",
                        // the text "A!B!". Prefixing it with '!' later makes "!A!B!", so only
                        // whole names match and "A" does not match a key like "AB".
                        UnwantedItems.Append(line + "!");//Each unwanted item has a delimiter
                        line = readmeText.ReadLine();
                    }
                }
                // Need to remove unwanted items
                if (UnwantedItems.Length <= 0)
                {
                    return; // no unwanted items
                }

                if (!File.Exists(fileCSV))
                {
                    return; // no file to revise
                }
                // The temporary file sits beside the original, so "run.csv" becomes "runTmp.csv".
                // Every ".csv" in the path is replaced, not just the extension.
                string revisedFileCSV = fileCSV.Replace(".csv", "Tmp.csv");
                swCollectedFile = new StreamWriter(revisedFileCSV);

                using (StreamReader readmeText = new StreamReader(fileCSV))
                {
                    string line = readmeText.ReadLine();
                    while (line != null)
                    {
                        // For a line "A = 3" the key is "A" after trimming, so "!A!" is found in
                        // "!A!B!" and the line is dropped. Lines with no '=' fall to the else
                        // branch and are always kept.
                        string[] items = line.Split(new[] { '=' });
                        if (items.Length > 1)
                        {
                            //item is there
                            if (!("!" + UnwantedItems.ToString()).Contains("!" + items[0].Trim() + "!"))
                            {
                                //its not one of the unwanted items..we can Keep it
                                swCollectedFile.WriteLine(line);
                            }
                        }
                        else
                        {
                            //not an item to replaced..we will Keep it 
                            swCollectedFile.WriteLine(line);
                        }
                        line = readmeText.ReadLine();
                    } // end of While
                } // end of using
                // The writer must be closed before the swap so the temporary file is flushed and
                // unlocked. The original is then deleted so that File.Move, which will not
                // overwrite an existing file, can take its name.
                swCollectedFile.Close();
                File.Delete(fileCSV);
                File.Move(revisedFileCSV, fileCSV);
            }
            catch
            {
                // The exception itself is discarded, and the CSV is left in whatever state the
                // failed step reached.
                if (swCollectedFile != null) { swCollectedFile.Close(); }
            }
        }

        /// <summary>
        /// Counts are cumulative, not exclusive: the absolute value is tested against 1, 2 and 3 in
        /// turn. For example, -1.5 becomes 1.5 and adds one to the 2x and 3x counts but not the 1x
        /// count. A value of 0.4 adds one to all three, and 3.2 adds to none.
        /// </summary>
        private void Categorizeinto1x2x(double NSigmasErrorElipse, ref int ErrorLessthan1xCount, ref int ErrorLessthan2xCount, ref int ErrorLessthan3xCount)
        {
            NSigmasErrorElipse = Math.Abs(NSigmasErrorElipse);
            if (NSigmasErrorElipse <= 1)
            {
                ErrorLessthan1xCount = ErrorLessthan1xCount + 1;
            }
            if (NSigmasErrorElipse <= 2)
            {
                ErrorLessthan2xCount = ErrorLessthan2xCount + 1;
            }
            if (NSigmasErrorElipse <= 3)
            {
                ErrorLessthan3xCount = ErrorLessthan3xCount + 1;
            }
        }

        /// <summary>
        /// Writes the smoke-test result lines for the branch chosen by SmokeTest, "Test 1" or "Test
        /// 2"; any other value writes nothing. Each check prints its value and a "(Pass)" or
        /// "(Fail)" verdict, a blank verdict when the value is negative, or "-" when its input is
        /// missing.
        /// </summary>
        protected void writeSmokeTest(string inPath, System.IO.StreamWriter fw, System.Collections.Hashtable myH)
        {
            // The hashtable must hold a P2LData under "P2L data". A missing entry casts to null,
            // and then the WiFi TTFF query below throws.
            P2LData data = (P2LData)myH["P2L data"];
            // PlotsNeeded is cleared on every smoke-test run.
            PlotsNeeded = false;
            SolraRel.Analysis.Stats CrossTrackSamples = null;
            SolraRel.Analysis.Stats WifiCrossTrackSamples = null;


            // Rows whose TTFFWiFi equals -9999 are excluded. wifiTTFF keeps -9999 unless a value
            // is taken from this list, and both branches print "-" when it is still -9999.
            List<double> filteredData = data.DataMsg69Sid133.Where(d => d.TTFFWiFi.Value != -9999).Select(d => d.TTFFWiFi.Value).ToList();
            string passfailString = string.Empty;
            double wifiTTFF = -9999;
            if (filteredData.Count > 1)
            {
                wifiTTFF = filteredData[0];
            }

            if (SmokeTest == "Test 1")
            {               
                if (myH.ContainsKey("Msg 41 Stats xTrack"))
                {
                    CrossTrackSamples = (SolraRel.Analysis.Stats)myH["Msg 41 Stats xTrack"];
                    // Cross-track median verdict: a negative result, which includes -9999, gets no
                    // verdict, 100 or more fails, and anything from 0 up to just under 100 passes.
                    // So 42.0 prints "42.0 (Pass)" and 100.0 prints "100.0 (Fail)".
                    double cteMedian = CrossTrackSamples.GetPercentile(50, -9999); // median
                    if (cteMedian < 0)
                        passfailString = string.Empty;
                    else if (cteMedian >= 100)
                        passfailString = "(Fail)";
                    else
                        passfailString = "(Pass)";

                    fw.WriteLine("Test 1.1: Cross Track Error 50% |m = {0:F1} {1}", cteMedian, passfailString);
                }
                else
                {   // we never changed back to fixed mode
                    fw.WriteLine("Test 1.1: Cross Track Error 50% |m = -");                                       
                }
                // In Test 1 the WiFi cross-track samples are rebuilt from the Msg69Sid133 rows of
                // m_context.Data. In Test 2 they come from the hashtable entry "Msg 69sid133 Stats
                // xTrack" instead.
                List<P2LFields> myXTraclist = m_context.Data.Where(d => d.Message.Value == P2LFields.DataSourceTag.Msg69Sid133).ToList();
                if (myXTraclist.Count > 0)
                {
                    WifiCrossTrackSamples = new SolraRel.Analysis.Stats();
                    foreach (P2LFields xtr in myXTraclist)
                    {
                        WifiCrossTrackSamples.InsertSample(xtr.xTrackError.Value);
                    }

                    double xtrMedian = WifiCrossTrackSamples.GetPercentile(50, -9999); // median
                    if (xtrMedian < 0)
                        passfailString = string.Empty;
                    else if (xtrMedian >= 100)
                        passfailString = "(Fail)";
                    else
                        passfailString = "(Pass)";

                    fw.WriteLine("Test 1.1: Wifi Cross Track Error 50% |m = {0:F1} {1}", xtrMedian, passfailString);
                
                
                }
                else
                {
                    fw.WriteLine("Test 1.1: Wifi Cross Track Error 50% |m = -");
                }

                // The TTFF limit is inclusive: 20.0 passes and 20.1 fails. A negative value other
                // than -9999 prints with a blank verdict.
                if (wifiTTFF != -9999)
                {
                    if (wifiTTFF < 0)
                        passfailString = string.Empty;
                    else if (wifiTTFF > 20)
                        passfailString = "(Fail)";
                    else
                        passfailString = "(Pass)";

                    fw.WriteLine("Test 1.1: WiFI TTFF 50% |= {0:F1} {1}", wifiTTFF, passfailString);
                }
                else
                {
                    fw.WriteLine("Test 1.1: WiFI TTFF = -");
                }
                /*SMOKE TEST 1.1, item#3*/
                if (myH.ContainsKey("Msg 72sid7 Mem Last Status"))
                {
                    // The entry is a comma-separated text of status and confidence. The verdict
                    // starts as Fail and becomes Pass only when status parses to exactly 273 and
                    // confidence to more than zero. So "273, 2" passes, while "273, 0" fails, as
                    // does text that fails to parse, because TryParse then leaves 0.
                    string myLastStatusMems = (string)myH["Msg 72sid7 Mem Last Status"];
                    string[] memsList = myLastStatusMems.Split(',');
                    int sensorCalibrationstatus = 0; int calibrationconfidence = 0;
                    passfailString = "(Fail)";
                    if (memsList.Length > 1)
                    {
                        int.TryParse(memsList[0].Trim(), out sensorCalibrationstatus);
                        int.TryParse(memsList[1].Trim(), out calibrationconfidence);
                        if ((sensorCalibrationstatus == 273) && (calibrationconfidence > 0))
                        {
                            passfailString = "(Pass)";
                        }
                    }
                    fw.WriteLine("Test 1.1: MEMS calibration status, confidence = {0} {1}", myLastStatusMems, passfailString);
                }
                else
                {
                    fw.WriteLine("Test 1.1: MEMS calibration status, confidence = -");
                }

                /* SMOKE TEST 1.1, item#4*/
                writeSmokeTestCellID(fw, inPath);

                // The Harvest entry is "APs, observations", such as "12, 40", which passes because
                // both are above zero. "12, 0", a single field, or unparsable text fails. The raw
                // text is printed unchanged.
                if (myH.ContainsKey("Harvest"))
                {
                    string harvestCount = (string)myH["Harvest"];
                    string[] harvestList = harvestCount.Split(',');
                    int APs = 0; int observations = 0;
                    passfailString = "(Fail)";
                    if (harvestList.Length > 1)
                    {
                        int.TryParse(harvestList[0].Trim(), out APs);
                        int.TryParse(harvestList[1].Trim(), out observations);
                        if ((APs > 0) && (observations > 0))
                        {
                            passfailString = "(Pass)";
                        }
                    }
                    fw.WriteLine("Test 1.2: Harvesting Detected (APs; Obs) = {0} {1}", harvestCount, passfailString);
                }
                else
                {
                    fw.WriteLine("Test 1.2: Harvesting Detected (APs; Obs) = -");
                }

                /*SMOKE TEST 1.2, item#2*/
              
                if (myH.ContainsKey("Harvest Mode 3"))
                {
                    string harvestMode = (string)myH["Harvest Mode 3"];
                    // The verdict depends only on whether the stored text contains "Detected".
                    // When the key is absent, the line is written with no verdict.
                    if (harvestMode.Contains("Detected"))
                    {
                        passfailString = "(Pass)";
                    }
                    else
                    {
                        passfailString = "(Fail)";
                    }
                    fw.WriteLine("Test 1.2: Harvesting Mode Used = {0} {1}", harvestMode, passfailString);
                }
                else
                {
                    fw.WriteLine("Test 1.2: Harvesting Mode Used = Not Detected");
                }
            }
            else if (SmokeTest == "Test 2")
            {               
                
                // Test 2 uses the same cross-track and TTFF thresholds as Test 1, under "Test 2.1"
                // labels.
                if (myH.ContainsKey("Msg 41 Stats xTrack"))
                {
                    CrossTrackSamples = (SolraRel.Analysis.Stats)myH["Msg 41 Stats xTrack"];
                    double cteMedian = CrossTrackSamples.GetPercentile(50, -9999); // median
                    if (cteMedian < 0)
                        passfailString = string.Empty;
                    else if (cteMedian >= 100)
                        passfailString = "(Fail)";
                    else
                        passfailString = "(Pass)";

                    fw.WriteLine("Test 2.1: Cross Track Error 50% |m = {0:F1} {1}", cteMedian, passfailString);
                }
                else
                {   // we never changed back to fixed mode
                    fw.WriteLine("Test 2.1: Cross Track Error 50% |m = -");
                }

                if (myH.ContainsKey("Msg 69sid133 Stats xTrack"))
                {
                    WifiCrossTrackSamples = (SolraRel.Analysis.Stats)myH["Msg 69sid133 Stats xTrack"];
                    double wifiCTEMedian = WifiCrossTrackSamples.GetPercentile(50, -9999); // median
                    
                    if (wifiCTEMedian < 0)
                        passfailString = string.Empty;
                    else if (wifiCTEMedian >= 100)
                        passfailString = "(Fail)";
                    else
                        passfailString = "(Pass)";

                    fw.WriteLine("Test 2.1: Wifi Cross Track Error 50% |m = {0:F1} {1}", wifiCTEMedian, passfailString);
                }
                else
                {
                    fw.WriteLine("Test 2.1: Wifi Cross Track Error 50% |m = -");
                }

                if (wifiTTFF != -9999)
                {
                    if (wifiTTFF < 0)
                        passfailString = string.Empty;
                    else if (wifiTTFF > 20)
                        passfailString = "(Fail)";
                    else
                        passfailString = "(Pass)";

                    fw.WriteLine("Test 2.1: WiFI TTFF = {0:F1} {1}", wifiTTFF, passfailString);
                }
                else
                {
                    fw.WriteLine("Test 2.1: WiFI TTFF = -");
                }
                /*SMOKE TEST 2.1, item#3*/
                writeSmokeTestCellID(fw, inPath);

                /*SMOKE TEST 2.2, item#1*/
                if (myH.ContainsKey("MEMS Calibration Status"))
                {
                    // Each entry is a free-text status line. Only entries with both "Read" and
                    // "for" found after position 0 are split into a type and a status. Any other
                    // entry is printed whole with no verdict.
                    ArrayList memsCalArrayList = (ArrayList)myH["MEMS Calibration Status"];                    
                    foreach (string al in memsCalArrayList)
                    {
                        int readIndex = al.IndexOf("Read");
                        int forIndex = al.IndexOf("for");
                        if ((readIndex> 0) && (forIndex > 0))
                        {
                            // Take "Cal Read Success for AccelParam": "Read" is at index 4 and
                            // "for" at 17. The status is "Read Success" and the type is "for
                            // Accel" once "Param" is removed. The line becomes "Test 2.2: MEMS
                            // Calibration Status for Accel = Read Success (Pass)".
                            string memsCalStatus = al.Substring(readIndex, forIndex - readIndex).Trim();
                            string memsType = al.Substring(forIndex).Replace("Param", string.Empty).Trim();

                            // "Success" is checked before "Fail", so a status containing both
                            // passes. A status containing neither gets a blank verdict.
                            if (memsCalStatus.Contains("Success"))
                            {
                                passfailString = "(Pass)";
                            }
                            else if (memsCalStatus.Contains("Fail"))
                            {
                                passfailString = "(Fail)";
                            }
                            else
                            {
                                passfailString = string.Empty; // dont know
                            }                           
                                                    
                            fw.WriteLine("Test 2.2: MEMS Calibration Status {0} = {1} {2}",memsType, memsCalStatus, passfailString);
                        }
                        else
                        {
                            fw.WriteLine("Test 2.2: MEMS Calibration Status = {0}", al);
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Copies samples from the result hashtable into the ReportElements collections that the
        /// plot code reads, and attaches the current context. A key that is absent leaves its
        /// collection untouched. Samples are appended, so calling this twice on the same elements
        /// doubles them.
        /// </summary>
        private void storeDataForP2LPlots(ReportElements workingElements, Hashtable myH)
        {

            // The plots receive m_context itself rather than a copy of its data.
            workingElements.P2LReportContext = m_context;
            // store the following to draw plots in P2L
            string keyName = string.Empty;

            // Each key feeds one fixed collection whose name does not follow the key; for example,
            // "Compass Cal" goes to CNOSamples and "Step Count" to NotReceivedAiding. Any code
            // reading those collections depends on these exact pairings.
            keyName = "Compass Cal";
            if (myH.ContainsKey(keyName))
            {
                foreach (double cn0 in ((SolraRel.Analysis.Stats)myH[keyName]).DataList)
                {
                    workingElements.CNOSamples.InsertSample(cn0);
                }
            }
            keyName = "Accel Cal";
            if (myH.ContainsKey(keyName))
            {
                foreach (double cn0 in ((SolraRel.Analysis.Stats)myH[keyName]).DataList)
                {
                    workingElements.CNOSamples_Glonass.InsertSample(cn0);
                }
            }
            keyName = "Gyro Cal";
            if (myH.ContainsKey(keyName))
            {
                foreach (double cn0 in ((SolraRel.Analysis.Stats)myH[keyName]).DataList)
                {
                    workingElements.CNOSamples_GPS.InsertSample(cn0);
                }
            }

            keyName = "EPE";
            if (myH.ContainsKey(keyName))
            {
                foreach (double epe in ((SolraRel.Analysis.Stats)myH[keyName]).DataList)
                {

                    workingElements.Position2DErrorSamples.InsertSample(epe);
                }
            }
            // The cross-track samples are the same hashtable entry that writeSmokeTest reads for
            // its Cross Track Error median.
            keyName = "Msg 41 Stats xTrack";
            if (myH.ContainsKey(keyName))
            {
                foreach (double xtrack in ((SolraRel.Analysis.Stats)myH[keyName]).DataList)
                {

                    workingElements.Position3DErrorSamples.InsertSample(xtrack);
                }
            }
            keyName = "TOW";
            if (myH.ContainsKey(keyName))
            {
                foreach (double tow in ((SolraRel.Analysis.Stats)myH[keyName]).DataList)
                {
                    workingElements.TTFFSamples.InsertSample(tow);
                }
            }

            keyName = "Floor Number";
            if (myH.ContainsKey(keyName))
            {
                foreach (double floorsamples in ((SolraRel.Analysis.Stats)myH[keyName]).DataList)
                {
                    workingElements.VerticalErrorSamples.InsertSample(floorsamples);
                }
            }
            keyName = "Context";
            if (myH.ContainsKey(keyName))
            {
                foreach (double E911count in ((SolraRel.Analysis.Stats)myH[keyName]).DataList)
                {
                   
                    workingElements.NumE911Resets.InsertSample(E911count);
                }
            }
            keyName = "Body Pos";
            if (myH.ContainsKey(keyName))
            {
                foreach (double bodypos in ((SolraRel.Analysis.Stats)myH[keyName]).DataList)
                {
                    
                    workingElements.BodyPosSamples.InsertSample(bodypos);
                }
            }
            keyName = "Step Count";
            if (myH.ContainsKey(keyName))
            {
                foreach (double pedSteps in ((SolraRel.Analysis.Stats)myH[keyName]).DataList)
                {
                    
                    workingElements.NotReceivedAiding.InsertSample(pedSteps);
                }
            }
            keyName = "Distance";
            if (myH.ContainsKey(keyName))
            {
                foreach (double motionDistance in ((SolraRel.Analysis.Stats)myH[keyName]).DataList)
                {
                    
                    workingElements.NetworkFailures.InsertSample(motionDistance);
                }
            }
            
        }

        /// <summary>
        /// Builds one "_PMFields.xlsx" workbook per existing input file; paths that do not exist
        /// are skipped. A single catch wraps the whole loop, so the first exception shows a message
        /// box and the remaining files are not processed.
        /// </summary>
        public void CreatePMPlots(IEnumerable<string> toProcessList)
        {
            try
            {
                long counter = 0;
                foreach (string file in toProcessList)
                {
                    FileInfo inputFile = new FileInfo(file);
                    if (File.Exists(inputFile.FullName))
                    {
                        // Each file starts with a fresh sorted dictionary, so data never mixes
                        // between files and entries stay in ascending key order.
                        SortedDictionary<double, msgFCtxt> msgFCtxtDict = new SortedDictionary<double, msgFCtxt>();
                        StreamReader sr = new StreamReader(inputFile.FullName);
                        string line = string.Empty;
                        // The do-while reads once more after the last line; that null read fails
                        // the IsNullOrEmpty test and then ends the loop.
                        do
                        {
                            line = sr.ReadLine();
                            if (!string.IsNullOrEmpty(line))
                            {
                                // Only lines carrying the fCtxt or iCtxt statistics tags are
                                // handed to FillFCtxt, which updates the dictionary by reference.
                                if (line.Contains("HM:Stats:fCtxt:") || line.Contains("HM:Stats:iCtxt:"))
                                {
                                    //Get msgFctxt for every unique timestamp in the log file                                   
                                    FillFCtxt(line, ref msgFCtxtDict);
                                }
                            }
                            ++counter;
                        }
                        while (line != null);

                        string XlsFileName = inputFile.FullName;
                        // The output name replaces the extension text with the suffix, so
                        // "C:\logs\run.log" becomes "C:\logs\run_PMFields.xlsx".
                        XlsFileName = XlsFileName.Replace(inputFile.Extension, "_PMFields.xlsx");
                        // CreateXls runs while the reader is still open, and the reader is closed
                        // only after the workbook is done.
                        CreateXls(XlsFileName, ref msgFCtxtDict);
                        sr.Close();
                    }
                }
            }
            catch(Exception e)
            {
                // Only the exception message is shown. The error does not propagate to the caller.
                MessageBox.Show("PM Plots encountered an error: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Create an excel sheet containing the extracted values for msgFCtxt fields
        /// </summary>
        /// <param name="XlsFileName">Name of the Excel file to be created</param>
        /// <param name="msgFCtxtDict">Dictionary containing the msgFCtxt values, where the key is the timestamp</param>
        private void CreateXls(string XlsFileName, ref SortedDictionary<double, msgFCtxt> msgFCtxtDict)
        {
            // Kept outside the try so the finally block can reach it and quit Excel. This includes
            // the early returns below, which also pass through finally.
            Microsoft.Office.Interop.Excel.Application oXL = null;

            try
            {
                // Excel is started from its COM class ID rather than a ProgID, and the instance is
                // cast to the interop Application interface.
                Type objectType = Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"));
                oXL = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(objectType);
                if (oXL == null)
                {
                    MessageBox.Show("EXCEL could not be started. Check that your office installation and project references are correct.");
                    return;
                }

                //We do not want to display Excel in front, so this is set to false
                oXL.Visible = false;
                // Add Workbook
                Workbook workbook = oXL.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);
                // Worksheets is 1-based, so index 1 is the single sheet the xlWBATWorksheet
                // template creates.
                Worksheet worksheet = (Worksheet)workbook.Worksheets[1];
                if (worksheet == null)
                {
                    MessageBox.Show("Worksheet could not be created. Check that your office installation and project references are correct.");
                    return;
                }
                // Will use array to enter the data
                object[,] dataArray = new object[54, msgFCtxtDict.Count + 1];
                // The data array has 54 rows and one column per dictionary entry plus one.
                // AddToMatrix fills it and leaves columnIndex at a column that the address regex
                // below reads.
                Int32 columnIndex = 1;
                string strProtocolVersion = string.Empty;
                AddToMatrix(msgFCtxtDict, ref dataArray, ref columnIndex);

                // A whole-column address looks like "$D:$D". The regex captures the letters
                // between "$" and ":", so column 4 yields "D". That letter is stored in
                // strProtocolVersion and passed to every chart.
                Regex nameRegex = new Regex("(\\$)(\\w*):");
                // If the address does not match, nothing is written or saved, and the workbook is
                // just closed.
                if (nameRegex.IsMatch(worksheet.Columns[columnIndex].Address))
                {
                    Match colRegMatch = nameRegex.Match(worksheet.Columns[columnIndex].Address);
                    strProtocolVersion = colRegMatch.Groups[2].Value;
                    worksheet.Name = "All stat";

                    // Select Range to store all the data
                    Microsoft.Office.Interop.Excel.Range startRange = worksheet.Cells[1, 1];
                    // Writing the whole array through Value2 in one call, rather than cell by
                    // cell, keeps the COM calls to one for the data block. The range must match
                    // the array's 54 by Count+1 shape.
                    Microsoft.Office.Interop.Excel.Range endRange = worksheet.Cells[54, msgFCtxtDict.Count + 1];
                    Microsoft.Office.Interop.Excel.Range fullRange = worksheet.Range[startRange, endRange];

                    // Set the value
                    fullRange.Value2 = dataArray;



                    // Each pair is a series label and a number, as text, that lies within the 54
                    // rows written above. One CreateChart call is made per group, and the same
                    // sheet's data serves every chart.
                    List<List<string>> delFctxtFields = new List<List<string>>() {
                        new List<string>(){"Motion(Stationary delta)","20"},
                        new List<string>(){"Motion(Pedestrian delta)","22"},
                        new List<string>(){"Motion(Vehicle delta)","24"}
                    };
                    CreateChart(workbook, worksheet, "Motion", strProtocolVersion, delFctxtFields);

                    delFctxtFields = new List<List<string>>() {
                        new List<string>(){"Technology(GNSS delta)","4"},
                        new List<string>(){"Technology(Sniffer delta)","6"},
                        new List<string>(){"Technology(Mems delta)","8"}
                    };
                    CreateChart(workbook, worksheet, "Technologies", strProtocolVersion, delFctxtFields);

                    delFctxtFields = new List<List<string>>() {
                        new List<string>(){"Indoor delta","26"},
                        new List<string>(){"Outdoor delta","28"},
                    };
                    CreateChart(workbook, worksheet, "Indoor_Outdoor", strProtocolVersion, delFctxtFields);

                    delFctxtFields = new List<List<string>>() {
                        new List<string>(){"Dynamics(Unknown delta)","10"},
                        new List<string>(){"Dynamics(Inert delta)","12"},
                        new List<string>(){"Dynamics(Stationary delta)","14"},
                        new List<string>(){"Dynamics(Medium delta)","16"},
                        new List<string>(){"Dynamics(Fast delta)","18"},
                    };
                    CreateChart(workbook, worksheet, "Dynamics", strProtocolVersion, delFctxtFields);

                    delFctxtFields = new List<List<string>>() {
                        new List<string>(){"Motion(Stationary delta) from iCtxt","46"},
                        new List<string>(){"Motion(Pedestrian delta) from iCtxt","48"},
                        new List<string>(){"Motion(Vehicle delta) from iCtxt","50"}
                    };
                    CreateChart(workbook, worksheet, "Motion from iCtxt", strProtocolVersion, delFctxtFields);

                    delFctxtFields = new List<List<string>>() {
                        new List<string>(){"Indoor delta from iCtxt","52"},
                        new List<string>(){"Outdoor delta from iCtxt","54"},
                    };
                    CreateChart(workbook, worksheet, "Indoor_Outdoor from iCtxt", strProtocolVersion, delFctxtFields);

                    delFctxtFields = new List<List<string>>() {
                        new List<string>(){"Dynamics(Unknown delta) from iCtxt","36"},
                        new List<string>(){"Dynamics(Inert delta) from iCtxt","38"},
                        new List<string>(){"Dynamics(Stationary delta) from iCtxt","40"},
                        new List<string>(){"Dynamics(Medium delta) from iCtxt","42"},
                        new List<string>(){"Dynamics(Fast delta) from iCtxt","44"},
                    };
                    CreateChart(workbook, worksheet, "Dynamics from iCtxt", strProtocolVersion, delFctxtFields);


                    // save the file
                    if (File.Exists(XlsFileName))
                        File.Delete(XlsFileName);
                    // Deleting any existing file first keeps SaveAs from meeting a file of the
                    // same name. Setting Saved marks the workbook clean so the Close below does
                    // not treat it as changed.
                    workbook.SaveAs(XlsFileName);
                    workbook.Saved = true;
                }
                // Closing the workbook and then the Workbooks collection releases the documents
                // before finally calls Quit.
                workbook.Close();
                oXL.Workbooks.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Quit runs on success, after an error, and after the early returns. A null check
                // covers the case where the COM instance was never created.
                if (oXL != null)
                    oXL.Quit(); // quit the EXCEL appliocation
            }

        }

    }
}
