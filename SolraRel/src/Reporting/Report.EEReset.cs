/*
 * Summarises each reset-test CSV in a folder (files ending in ttff.csv) into its own summary file,
 * and records a status entry for the test. Summary_EEReset reads a file's header lines for
 * software version, DUT name and a few settings, then parses each data row through EEResetFields.
 * Some results are pooled for the whole file: TTFF, power, satellite counts, CNo and EE status.
 * Others are split by reset type: TTFF and position errors. writeEECalDataErrorPerResetType prints
 * the per-type statistics, and getEEType tallies EE status codes into numbered buckets. Files may
 * add entries to the shared clsGlobal.TestsStatus table, which HighLevelReportGen later turns into
 * the high-level XML and HTML report.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Configuration;

using SolraRel.Analysis;
using SolraRel.Data;
using SolraRel.General;
using System.Collections.Generic;
using System.Text.RegularExpressions;
namespace SolraRel.Reporting
{
    public partial class Report : IDisposable
    {
        #region writeEECalDataErrorPerResetType
        /// <summary>
        /// Writes three blocks in a fixed order: horizontal error, then altitude error, then TTFF.
        /// Each block covers every reset type in resetH and lists the 50, 68 and 95 percentiles,
        /// then max and min. Those percentiles land in the locals named ninetyFive, eightySix and
        /// seventyFive, in that order. Each block clears its own sample set once it is printed, so
        /// this call consumes the per-type data it reports.
        /// </summary>
        private void writeEECalDataErrorPerResetType(StreamWriter fw, Hashtable resetH)
        {
            ReportElements _wk;
            // Keys come out in Hashtable enumeration order, not the order they were added, so the
            // reset types may appear in any order within a block.
            foreach(string _resetType in resetH.Keys)
            {
                _wk = (ReportElements)resetH[_resetType];
                // Whether a type gets numbers or dashes depends on its TTFF sample count, even in
                // the error blocks. A type with no TTFF samples prints "-" for every statistic.
                if(_wk.TTFFSamples.Samples > 0)
                {
                    // -9999 is passed as the fallback argument to each statistic call; the same
                    // marker is treated as "no value" elsewhere in this class.
                    double ninetyFive = _wk.Position2DErrorSamples.GetPercentile(50, -9999);
                    double eightySix = _wk.Position2DErrorSamples.GetPercentile(68, -9999);
                    double seventyFive = _wk.Position2DErrorSamples.GetPercentile(95, -9999);
                    double max = _wk.Position2DErrorSamples.Stats_Max(-9999);
                    double min = _wk.Position2DErrorSamples.Stats_Min(-9999);
                    double mean = _wk.Position2DErrorSamples.Stats_Mean(-9999);
                    fw.WriteLine("Horizontal Error (reset {1}) 50% CEP|m= {0:F1}", ninetyFive,_resetType);
                    fw.WriteLine("Horizontal Error (reset {1}) 68% CEP|m= {0:F1}", eightySix,_resetType);
                    fw.WriteLine("Horizontal Error (reset {1}) 95% CEP|m= {0:F1}", seventyFive, _resetType);
                    fw.WriteLine("Horizontal Error (reset {1}) Max|m= {0:F1}", max, _resetType);
                    fw.WriteLine("Horizontal Error (reset {1}) Min|m= {0:F1}", min, _resetType);
                }
                else
                {
                    fw.WriteLine("Horizontal Error (reset {0}) 50% CEP|m= -", _resetType);
                    fw.WriteLine("Horizontal Error (reset {0}) 68% CEP|m= -", _resetType);
                    fw.WriteLine("Horizontal Error (reset {0}) 95% CEP|m= -", _resetType);
                    fw.WriteLine("Horizontal Error (reset {0}) Max|m= -", _resetType);
                    fw.WriteLine("Horizontal Error (reset {0}) Min|m= -", _resetType);
                }
                // This clears only the horizontal-error set; the TTFF set must stay filled because
                // it still gates the next two loops.
                _wk.Position2DErrorSamples.Clear();
            }

            foreach (string _resetType in resetH.Keys)
            {
                _wk = (ReportElements)resetH[_resetType];
                // The same TTFF gate as the first loop, which works only because the TTFF samples
                // have not been cleared yet.
                if (_wk.TTFFSamples.Samples > 0)
                {
                    double ninetyFive = _wk.VerticalErrorSamples.GetPercentile(50, -9999);
                    double eightySix = _wk.VerticalErrorSamples.GetPercentile(68, -9999);
                    double seventyFive = _wk.VerticalErrorSamples.GetPercentile(95, -9999);
                    double max = _wk.VerticalErrorSamples.Stats_Max(-9999);
                    double min = _wk.VerticalErrorSamples.Stats_Min(-9999);
                    fw.WriteLine("Altitude Error (reset {1}) 50% CEP|m= {0:F1}", ninetyFive, _resetType);
                    fw.WriteLine("Altitude Error (reset {1}) 68% CEP|m= {0:F1}", eightySix, _resetType);
                    fw.WriteLine("Altitude Error (reset {1}) 95% CEP|m= {0:F1}", seventyFive, _resetType);
                    fw.WriteLine("Altitude Error (reset {1}) Max|m= {0:F1}", max, _resetType);
                    fw.WriteLine("Altitude Error (reset {1}) Min|m= {0:F1}", min, _resetType);
                }
                else
                {
                    fw.WriteLine("Altitude Error (reset {0}) 50% CEP|m= -", _resetType);
                    fw.WriteLine("Altitude Error (reset {0}) 68% CEP|m= -", _resetType);
                    fw.WriteLine("Altitude Error (reset {0}) 95% CEP|m= -", _resetType);
                    fw.WriteLine("Altitude Error (reset {0}) Max|m= -", _resetType);
                    fw.WriteLine("Altitude Error (reset {0}) Min|m= -", _resetType);
                }
                _wk.VerticalErrorSamples.Clear();
            }
           
            // TTFF values are printed in seconds; the third loop is last so that its clearing of
            // TTFF samples cannot blank out the earlier blocks.
            foreach (string _resetType in resetH.Keys)
            {
                _wk = (ReportElements)resetH[_resetType];
                if (_wk.TTFFSamples.Samples > 0)
                {
                    double ninetyFive = _wk.TTFFSamples.GetPercentile(50, -9999);
                    double eightySix = _wk.TTFFSamples.GetPercentile(68, -9999);
                    double seventyFive = _wk.TTFFSamples.GetPercentile(95, -9999);
                    double max = _wk.TTFFSamples.Stats_Max(-9999);
                    double min = _wk.TTFFSamples.Stats_Min(-9999);
                    double mean = _wk.TTFFSamples.Stats_Mean(-9999);
                    fw.WriteLine("TTFF 50% (reset {1}) CEP|s= {0:F1}", ninetyFive, _resetType);
                    fw.WriteLine("TTFF 68% (reset {1}) CEP|s= {0:F1}", eightySix, _resetType);
                    fw.WriteLine("TTFF 95% (reset {1}) CEP|s= {0:F1}", seventyFive, _resetType);
                    fw.WriteLine("TTFF (reset {1}) Max|s= {0:F1}", max, _resetType);
                    fw.WriteLine("TTFF (reset {1}) Min|s= {0:F1}", min, _resetType);
                }
                else
                {
                    fw.WriteLine("TTFF 50% (reset {0}) CEP|s= -", _resetType);
                    fw.WriteLine("TTFF 68% (reset {0}) CEP|s= -", _resetType);
                    fw.WriteLine("TTFF 95% (reset {0}) CEP|s= -", _resetType);
                    fw.WriteLine("TTFF (reset {0}) Max|s= -", _resetType);
                    fw.WriteLine("TTFF (reset {0}) Min|s= -", _resetType);
                }
                // Clearing TTFF last is what keeps the gate valid for the first two loops; moving
                // this earlier would turn later blocks into dashes.
                _wk.TTFFSamples.Clear();
            }
        }
        #endregion

        #region summary_EEReset
        // Summary report for raw EE data file
        // EEResetType,   TTFFrpt,      Accuracy2D,   MeasAlt,     VertAccuracy,  TTFF1stFix,    Num1stFixSVs         ,   RefLat,       RefLon,       RefAlt,       MeasLat,   MeasLon,   VAUX,  VMAIN,EEStatus,CNo1,CNo2,CNo3,CNo4,CNo5,CNo6,CNo7,CNo8,CNo9,CNo10,GblTimeSinceLastEE,GPSSVsInFix,GALSVsInFix,GLOSVsInFix,SBASSVsInFix,BDSSVsInFix,, GPSCNTRecOrLess12, GALCNTRecOrLess12, GLOCNTRecOrLess12, SBASCNTRecOrLess12, BDSCNTRecOrLess12
        public void Summary_EEReset(string dir, PositionInLatLonAlt refPos)
        {
            // RefPosition is the reference used when ReCalcError is set. When refPos is not valid
            // it is overwritten from each row's own reference columns.
            RefPosition = refPos;
            double avg_cno = 0;
            StreamReader fr = null;
            StreamWriter fw = null;
            try
            {
                reportDataHash.Clear();
                DirectoryInfo folder = new DirectoryInfo(dir);

                // Summaries go to a ResetSummary subfolder of dir, created if absent; for example,
                // a dir of C:\data writes into C:\data\ResetSummary\.
                string rptFilePath = folder.FullName + "\\ResetSummary\\";
                if (!Directory.Exists(rptFilePath)) Directory.CreateDirectory(rptFilePath);

                // With no matching file the method returns early, so neither per-file summaries
                // nor the folder XML report are written.
                FileInfo[] files = folder.GetFiles("*ttff.csv");
                if (files.Length == 0)
                {
                    return;
                }

                // The six known reset types are seeded so they always get lines in each summary,
                // printing dashes when a file has no rows for them. Any other ResetType value met
                // in a row is added as it appears and stays in the table for all later files.
                Hashtable perResetData = new Hashtable();
                perResetData.Add("HOT", new ReportElements());
                perResetData.Add("WARM_INIT", new ReportElements());
                perResetData.Add("WARM_NO_INIT", new ReportElements());
                perResetData.Add("COLD", new ReportElements());
                perResetData.Add("FACTORY", new ReportElements());
                perResetData.Add("FACTORY_XO", new ReportElements());
                ReportElements wk = null;

                string swVer = string.Empty;
                string line;
                string resetType;
                string productType;
                bool foundHeader;
                string hdrPtrn;

                // Each file is handled on its own: header, data rows, summary file, then a status
                // entry. Only the per-type table and the global status table carry over between
                // files.
                foreach (FileInfo file in files)
                {
                    fr = file.OpenText();
                    swVer = string.Empty;
                    foundHeader = true;

                    line = fr.ReadLine();
                    // found a SW version
                    if(!string.IsNullOrEmpty(line))
                    { 
                        hdrPtrn = @"SW Version\s*=\s*(?<swVer>.*)";
                        Regex hdrRegEx = new Regex(hdrPtrn, RegexOptions.Compiled);
                        if(hdrRegEx.IsMatch(line))
                        {
                            swVer = hdrRegEx.Match(line).Result("${swVer}").Trim();
                            // Characters outside printable ASCII become spaces, and '<', '=', '>'
                            // and '&' become underscores. This keeps those characters out of the
                            // version, which HighLevelReportGen later writes into XML attribute
                            // text.
                            swVer = Regex.Replace(swVer, @"[^\u0021-\u007E]", " ");
                            swVer = Regex.Replace(swVer, @"[\u003C-\u003E]", "_");
                            swVer = swVer.Replace("&", "_");
                            swVer = swVer.Trim();
                        }
                        else
                        {
                            swVer = "SW Version: Not detected";
                        }
                    }
                    else
                    {
                        swVer = "SW Version: Not detected";
                    }

                    string dutName = "N/A";
                    line = fr.ReadLine();
                    if (line == null) continue;

                    if (line.Length > 0)
                    {
                        hdrPtrn = @"DUT ID\s*=\s*(?<DUT_ID>.*)";
                        Regex dutIdHdrRegEx = new Regex(hdrPtrn, RegexOptions.Compiled);
                        if (dutIdHdrRegEx.IsMatch(line))
                        {
                            dutName = dutIdHdrRegEx.Match(line).Result("${DUT_ID}").Trim();
                            dutName = dutName.Replace("&", "_");
                            swVer = string.Format("{0} {1}", swVer, dutName);
                        }
                        else if (line.Contains(END_HEADER_LINE))
                        {
                            foundHeader = false;
                        }
                    }

                    // Header values are reset per file so one file's settings never leak into the
                    // next.
                    productType = string.Empty;
                    string testScript = string.Empty;
                    String GPS_PCT_GLO = string.Empty;

                    string signalLevel = string.Empty;

                    // Reads header lines until the END_HEADER_LINE marker or end of file.
                    // GPS_PCT_GLO keeps the whole matching line; it is copied verbatim into the
                    // summary and switches CNo sampling to the per-row average.
                    while (foundHeader && (line = fr.ReadLine()) != null)
                    {
                        if (string.IsNullOrEmpty(line)) continue;
                        if (line.Contains(END_HEADER_LINE)) break;
                        if (line.StartsWith("Percent Glonass Fixes%")) GPS_PCT_GLO = line;
                        if (line.StartsWith("DUT Product Family"))
                        {
                            hdrPtrn = @"DUT Product Family\s*=\s*(?<productType>.*)";
                            Regex dutRegEx = new Regex(hdrPtrn, RegexOptions.Compiled);
                            if (dutRegEx.IsMatch(line))
                            {
                                try
                                {
                                    productType = dutRegEx.Match(line).Result("${productType}").Trim();
                                }
                                catch { }
                            }
                        }
                        else if (line.StartsWith("Signal Level|dBm"))
                        {
                            string[] data = line.Split(new char[] { '=' }, 2);
                            if (data.Length > 1)
                            {
                                try
                                {
                                    double signal = Convert.ToDouble(data[1].Trim());
                                    signalLevel = signal.ToString();
                                }
                                catch { }
                            }
                        }
                        else if (line.StartsWith("Test Script"))
                        {
                            hdrPtrn = @"Test Script\s*=\s*(?<testScript>.*)";
                            Regex tsRegEx = new Regex(hdrPtrn, RegexOptions.Compiled);
                            if (tsRegEx.IsMatch(line))
                            {
                                try
                                {
                                    testScript = tsRegEx.Match(line).Result("${testScript}").Trim();
                                }
                                catch { }
                            }
                        }
                        else if (line.StartsWith("Test Name"))
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(line))
                                {
                                    bool isCOARSE = line.Contains("COARSE");
                                    bool isPRECISE = line.Contains("PRECISE");
                                    bool isMSA2 = line.Contains("MSA2") || line.Contains("MSB");
                                    bool isMSAB = line.Contains("MSAB");
                                    string[] hdr = line.Split(new char[] { '-' });
                                    if (hdr.Length > 1)
                                    {
                                        string strCond = hdr[hdr.Length - 1].Trim().ToLower();
                                    }

                                }
                            }
                            catch { }
                        }
                    }

                    // Both limits come from fields of the class. _hrErrLimit is a comma list and
                    // only its last entry is taken, so "60,180" gives 180. A value that fails to
                    // convert throws and ends the whole run through the outer catch.
                    double lmt = Convert.ToDouble(_limitVal);
                    string[] errLimits = _hrErrLimit.Split(new char[] { ',' });
                    double horErrLimit = Convert.ToDouble(errLimits[errLimits.Length - 1]);

                    ReportElements allResetTypesData = new ReportElements();
                    line = fr.ReadLine();
                    line = fr.ReadLine();
                    while (line != null)
                    {
                        // Blank lines between rows are skipped without being counted as rows or
                        // misses.
                        if (string.IsNullOrEmpty(line))
                        {
                            line = fr.ReadLine();
                            continue;
                        }

                        EEResetFields fields = new EEResetFields();
                        fields.FromString(line);

                        resetType = fields.ResetType.Value;
                        // Rows are routed to their reset type's ReportElements, creating one for
                        // an unseen type name.
                        if (perResetData.ContainsKey(resetType))
                        {
                            wk = (ReportElements)perResetData[resetType];
                        }
                        else
                        {
                            wk = new ReportElements();
                            perResetData.Add(resetType, wk);
                        }
                        
                        avg_cno = fields.AvgCNo.Value;
                        double timetofix = fields.TTFFReport.Value;
                        double h2d_error = fields.Accuracy2D.Value;
                        double measured_alt = fields.MeasAlt.Value;
                        double vert_error = fields.VertAccuracy.Value;
                        int svsInFix = fields.SVInFix.Value;

                        // A row is a miss when its TTFF is zero or negative, or is at or above the
                        // limit. With _limitVal 60, times 0 and 60 are misses and 59.9 is counted.
                        // Misses still add their TTFF below, so the yield divides misses by all
                        // rows.
                        bool toCountMeas = false;
                        if (timetofix <= 0)
                        {
                            allResetTypesData.NumberOfMisses += 1;
                        }
                        else if (timetofix >= lmt)
                        {
                            allResetTypesData.NumberOfMisses += 1;
                        }
                        else
                        {
                            toCountMeas = true;
                        }

                        // With ReCalcError the logged horizontal and vertical errors are replaced
                        // by values recomputed against RefPosition.
                        if (ReCalcError)
                        {
                            if (!refPos.IsValid())
                            {
                                RefPosition.latitude = fields.RefLat.Value;
                                RefPosition.longitude = fields.RefLon.Value;
                                RefPosition.altitude = fields.RefAlt.Value;
                            }

                            // recalc horizontal error, vertial error
                            double measured_lat = fields.MeasLat.Value;
                            double measured_lon = fields.MeasLon.Value;
                            double measured_alti = fields.MeasAlt.Value;

                            // Any measured coordinate equal to -9999 makes the horizontal error
                            // -9999 instead of a computed distance.
                            if (measured_lat == -9999 || measured_lon == -9999 || measured_alti == -9999)
                            {
                                h2d_error = -9999;
                            }
                            else
                            {
                                // The engine keeps its result in HorizontalError, so that property
                                // is read straight after this call for this row.
                                _positionErrorCalcEngine.GetPositionErrorsInMeter(measured_lat, measured_lon, measured_alti,
                                    RefPosition.latitude, RefPosition.longitude, RefPosition.altitude);

                                h2d_error = _positionErrorCalcEngine.HorizontalError;
                            }
                            // Vertical error depends on altitude alone: a measured 120 m against a
                            // reference of 100 m gives 20. A missing latitude or longitude
                            // therefore does not stop it.
                            if (measured_alt != -9999)
                            {
                                vert_error = Math.Abs(measured_alt - RefPosition.altitude);
                            }
                            else
                            {
                                vert_error = -9999;
                            }
                        }
                        
                        // Satellite counts and EE status tallies use counted rows only. A row with
                        // 0 to 3 satellites in fix also adds one to NumberOf3SVOrLessFix.
                        if (toCountMeas)
                        {
                            allResetTypesData.NumberOfSVsInFix.InsertSample(svsInFix);
                            if(svsInFix >=0 && svsInFix <=3)
                            {
                                allResetTypesData.NumberOf3SVOrLessFix += 1;
                            }
                            // A malformed EE status is ignored so that one bad row does not stop
                            // the file.
                            try
                            {
                                getEEType(ref allResetTypesData, fields.EEStatus.Value);
                            }
                            catch { }
                            allResetTypesData.NumberOfGPSInFix.InsertSample(fields.GPS_SVInFix.Value);
                            allResetTypesData.NumberOfGALInFix.InsertSample(fields.GAL_SVInFix.Value);
                            allResetTypesData.NumberOfGLOInFix.InsertSample(fields.GLO_SVInFix.Value);
                            allResetTypesData.NumberOfSBASInFix.InsertSample(fields.SBAS_SVInFix.Value);
                            allResetTypesData.NumberOfBDSInFix.InsertSample(fields.BDS_SVInFix.Value);
                        } // end if toCountmeas

                        // TTFF, power and per-type errors are sampled for every row, misses
                        // included. A FormatException skips the remaining samples of that row
                        // only.
                        try
                        {
                            allResetTypesData.TTFFSamples.InsertSample(timetofix);
                            allResetTypesData.PowerUsageVAUX.InsertSample(fields.VAUX.Value);
                            allResetTypesData.PowerUsageVMAIN.InsertSample(fields.VMAIN.Value);
                            allResetTypesData.PowerUsageVIO.InsertSample(fields.VIO.Value);

                            wk.TTFFSamples.InsertSample(timetofix);
                            wk.Position2DErrorSamples.InsertSample(h2d_error);
                            wk.VerticalErrorSamples.InsertSample(vert_error);

                            // When the header carried the Glonass percentage line, the row's
                            // average CNo is sampled. Otherwise each per-satellite CNo is sampled
                            // on its own.
                            if (GPS_PCT_GLO != string.Empty)
                            {
                                allResetTypesData.CNOSamples.InsertSample(avg_cno);
                            }
                            else
                            {
                                foreach (double cno in fields.CNo.Values)
                                {
                                    double cn = (double)cno;
                                    // Zero CNo entries are left out, so empty channel slots do not
                                    // drag down min and mean.
                                    if (cn != 0) allResetTypesData.CNOSamples.InsertSample(cn);
                                }
                            }
                        }
                        catch (FormatException ex)
                        {
                            ex.ToString();
                        }
                        // The next line is read here because the blank-line branch above has
                        // already read its own.
                        line = fr.ReadLine();
                    }// end of while in csv file
                    fr.Close();

                    // A file with no data rows writes no summary but still goes through the status
                    // step below.
                    if (allResetTypesData.TTFFSamples.Samples > 0)
                    {

                        // Yield is the share of rows that are not misses. Example: 2 misses in 40
                        // rows gives 100 - 5 = 95.00.
                        double yieldPct = 100 - ((double)allResetTypesData.NumberOfMisses / allResetTypesData.TTFFSamples.Samples) * 100;
                        // X_ttff.csv becomes X_ttff_sum.csv in the ResetSummary folder. An
                        // existing file of that name is overwritten.
                        string rptFileName = file.Name.Replace(".csv", "_sum.csv");
                        fw = new StreamWriter(rptFilePath + rptFileName);
                        fw.WriteLine(string.Format("SW Version = {0}", swVer));
                        fw.WriteLine(string.Format("DUT Name = {0}", dutName));
                        fw.WriteLine(string.Format("FileName = {0}", file.Name));
                        fw.WriteLine("Samples= {0:F1}", allResetTypesData.TTFFSamples.Samples);
                        fw.WriteLine("Yeild%= {0:F2}", yieldPct);
                        if (GPS_PCT_GLO != string.Empty)
                        {
                            fw.WriteLine(GPS_PCT_GLO);
                        }
                        else
                        {
                            fw.WriteLine("Percent Glonass Fixes%=-");
                        }

                        double cno_max = allResetTypesData.CNOSamples.Stats_Max(-9999);
                        double cno_min = allResetTypesData.CNOSamples.Stats_Min(-9999);
                        double cno_mean = allResetTypesData.CNOSamples.Stats_Mean(-9999);
                        // The per-type blocks sit between the header lines and the CNo lines, and
                        // this call empties the per-type error and TTFF sets.
                        writeEECalDataErrorPerResetType(fw, perResetData);
                        fw.WriteLine("CNo Max|s= {0:F1}", cno_max);
                        fw.WriteLine("CNo Min|s= {0:F1}", cno_min);
                        fw.WriteLine("Cno Mean|s= {0:F1}", cno_mean);
                        fw.WriteLine("Avg Number of SVs in Fix = {0:F1}", allResetTypesData.NumberOfSVsInFix.Stats_Mean());
                        fw.WriteLine("Max Number of SVs in Fix = {0}", allResetTypesData.NumberOfSVsInFix.Stats_Max());
                        fw.WriteLine("Min Number of SVs in Fix = {0}", allResetTypesData.NumberOfSVsInFix.Stats_Min());

                        fw.WriteLine("Avg Number of GPS SVs in Fix = {0:F1}", allResetTypesData.NumberOfGPSInFix.Stats_Mean());
                        fw.WriteLine("Max Number of GPS SVs in Fix = {0}", allResetTypesData.NumberOfGPSInFix.Stats_Max());
                        fw.WriteLine("Min Number of GPS SVs in Fix = {0}", allResetTypesData.NumberOfGPSInFix.Stats_Min());

                        fw.WriteLine("Avg Number of GLO SVs in Fix = {0:F1}", allResetTypesData.NumberOfGLOInFix.Stats_Mean());
                        fw.WriteLine("Max Number of GLO SVs in Fix = {0}", allResetTypesData.NumberOfGLOInFix.Stats_Max());
                        fw.WriteLine("Min Number of GLO SVs in Fix = {0}", allResetTypesData.NumberOfGLOInFix.Stats_Min());

                        fw.WriteLine("Avg Number of SBAS SVs in Fix = {0:F1}", allResetTypesData.NumberOfSBASInFix.Stats_Mean());
                        fw.WriteLine("Max Number of SBAS SVs in Fix = {0}", allResetTypesData.NumberOfSBASInFix.Stats_Max());
                        fw.WriteLine("Min Number of SBAS SVs in Fix = {0}", allResetTypesData.NumberOfSBASInFix.Stats_Min());

                        fw.WriteLine("Avg Number of BDS SVs in Fix = {0:F1}", allResetTypesData.NumberOfBDSInFix.Stats_Mean());
                        fw.WriteLine("Max Number of BDS SVs in Fix = {0}", allResetTypesData.NumberOfBDSInFix.Stats_Max());
                        fw.WriteLine("Min Number of BDS SVs in Fix = {0}", allResetTypesData.NumberOfBDSInFix.Stats_Min());

                        fw.WriteLine("Avg Number of GAL SVs in Fix = {0:F1}", allResetTypesData.NumberOfGALInFix.Stats_Mean());
                        fw.WriteLine("Max Number of GAL SVs in Fix = {0}", allResetTypesData.NumberOfGALInFix.Stats_Max());
                        fw.WriteLine("Min Number of GAL SVs in Fix = {0}", allResetTypesData.NumberOfGALInFix.Stats_Min());

                        fw.WriteLine("50% VAUX={0:F2}", allResetTypesData.PowerUsageVAUX.GetPercentile(50, -9999));
                        fw.WriteLine("68% VAUX={0:F2}", allResetTypesData.PowerUsageVAUX.GetPercentile(68, -9999));
                        fw.WriteLine("95% VAUX={0:F2}", allResetTypesData.PowerUsageVAUX.GetPercentile(95, -9999));
                        fw.WriteLine("Avg VAUX={0:F2}", allResetTypesData.PowerUsageVAUX.Stats_Mean());
                        fw.WriteLine("Max VAUX={0:F2}", allResetTypesData.PowerUsageVAUX.Stats_Max(-9999));

                        fw.WriteLine("50% VMAIN={0:F2}", allResetTypesData.PowerUsageVMAIN.GetPercentile(50, -9999));
                        fw.WriteLine("68% VMAIN={0:F2}", allResetTypesData.PowerUsageVMAIN.GetPercentile(68, -9999));
                        fw.WriteLine("95% VMAIN={0:F2}", allResetTypesData.PowerUsageVMAIN.GetPercentile(95, -9999));
                        fw.WriteLine("Avg VMAIN={0:F2}", allResetTypesData.PowerUsageVMAIN.Stats_Mean());
                        fw.WriteLine("Max VMAIN={0:F2}", allResetTypesData.PowerUsageVMAIN.Stats_Max(-9999));

                        fw.WriteLine("Avg VIO={0:F2}", allResetTypesData.PowerUsageVIO.Stats_Mean());
                        fw.WriteLine("Max VIO={0:F2}", allResetTypesData.PowerUsageVIO.Stats_Max(-9999));

                        double vaux_avg = allResetTypesData.PowerUsageVAUX.Stats_Mean();
                        double vio_avg = allResetTypesData.PowerUsageVIO.Stats_Mean();
                        double vmain_avg = allResetTypesData.PowerUsageVMAIN.Stats_Mean();

                        // Sums the three averages, skipping any that equal -9999; if the sum is 0
                        // it is written as -9999. Averages 1.2, -9999 and 3.0 give 4.2.
                        double vaux_vio_vmain_avg = 0;

                        if (vaux_avg != -9999) vaux_vio_vmain_avg += vaux_avg;
                        if (vio_avg != -9999) vaux_vio_vmain_avg += vio_avg;
                        if (vmain_avg != -9999) vaux_vio_vmain_avg += vmain_avg;

                        if (vaux_vio_vmain_avg == 0)
                        {
                            vaux_vio_vmain_avg = -9999;
                        }

                        fw.WriteLine("Avg VAUX + VMAIN + VIO={0:F2}", vaux_vio_vmain_avg);

                        double vaux_max = allResetTypesData.PowerUsageVAUX.Stats_Max(-9999);
                        double vio_max = allResetTypesData.PowerUsageVIO.Stats_Max(-9999);
                        double vmain_max = allResetTypesData.PowerUsageVMAIN.Stats_Max(-9999);

                        // The same rule as the average sum, applied to the three maxima; a total
                        // of 0 is written as -9999.
                        double vaux_vio_vmain_total_max = 0;

                        if (vaux_max != -9999) vaux_vio_vmain_total_max += vaux_max;
                        if (vio_max != -9999) vaux_vio_vmain_total_max += vio_max;
                        if (vmain_max != -9999) vaux_vio_vmain_total_max += vmain_max;

                        if (vaux_vio_vmain_total_max == 0)
                        {
                            vaux_vio_vmain_total_max = -9999;
                        }

                        fw.WriteLine("Max VAUX + VMAIN + VIO={0:F2}", vaux_vio_vmain_total_max);

                        // Percentages divide by the number of EE status tokens seen, or by 1 when
                        // there were none. Each bucket index is cast to EEDay for its label, so
                        // the two must stay aligned. A bucket holding 5 of 40 tokens prints
                        // 5/12.50. Glonass counts use the same total.
                        double div = (allResetTypesData.TotalEECount == 0) ? 1 : allResetTypesData.TotalEECount;
                        for (int i = 0; i < allResetTypesData.EphFlagSamples.Length; i++)
                        {
                            fw.WriteLine("{0} Count/Percentage = {1}/{2:F2}  {3}/{4:F2}",
                                (EEDay)i, allResetTypesData.EphFlagSamples[i],
                                (allResetTypesData.EphFlagSamples[i] * 100) / div,
                                allResetTypesData.EphFlagSamples_Glonass[i],
                                (allResetTypesData.EphFlagSamples_Glonass[i] * 100) / div);
                        }
                        // The end-of-header marker closes the summary file.
                        fw.WriteLine(END_HEADER_LINE);
                        fw.Close();
                    }

                    allResetTypesData.TTFFSamples.Clear();
                    allResetTypesData.Position2DErrorSamples.Clear();
                    allResetTypesData.VerticalErrorSamples.Clear();
                    allResetTypesData.CNOSamples.Clear();

                    // ReportElements.Clear resets each per-type entry before the next file, while
                    // the reset-type keys themselves stay.
                    foreach (string rt in perResetData.Keys)
                    {
                        ((ReportElements)perResetData[rt]).Clear();
                    }
                    // grab test info from filename
                    try
                    {
                        // name example : "C:\TEST_DATA\resetAutonomousHot_CGEE\resetAutonomousHot_CGEE_ON_ON_GSC3Fv2MR_20121023_1041311_resetAutonomousHot_CGEE_I_COM15_ttff.csv"
                        string[] testPrefix = Regex.Split(file.Name, @"COM\d+");
                        // The test name is the text after the first "COM<digits>" in the file
                        // name, minus its last 14 characters. Where that text is no longer, as in
                        // the example, the test is named after the folder of its logs. With no COM
                        // port, the exception is swallowed and this file adds no status entry.
                        string testCondition = testPrefix[1];
                        // In the example name the text after COM15 is "_ttff.csv", 9 characters,
                        // so the folder name is used.
                        string testNameNoRxSetup = testCondition.Length > 14 ? testCondition.Remove(testCondition.Length - 14, 14) : folder.Name;

                        string testName = string.Format("{0}", testNameNoRxSetup);
                        // The status table is shared through clsGlobal and created on first use;
                        // it is filled here and read by HighLevelReportGen.
                        if (clsGlobal.TestsStatus == null)
                        {
                            clsGlobal.TestsStatus = new Hashtable();
                        }
                        if (!clsGlobal.TestsStatus.ContainsKey(testName))
                        {
                            clsGlobal.TestsStatus.Add(testName, new List<HighLevelTestStatus>());
                        }

                        // An entry is added only if no existing entry for this test has a version
                        // that contains, or is contained in, this file's version. A later file
                        // with the same version leaves the first entry in place.
                        bool foundOldData = false;
                        List<HighLevelTestStatus> swStats = (List<HighLevelTestStatus>)clsGlobal.TestsStatus[testName];

                        foreach (HighLevelTestStatus hlTS in swStats)
                        {
                            if (hlTS.swVersion.Contains(swVer) || swVer.Contains(hlTS.swVersion))
                            {
                                foundOldData = true;
                                break;
                            }
                        }

                        if (!foundOldData)
                        {
                            // New entries start as PASS. Both paths are relative to the parent of
                            // dir, such as ..\folder\ResetSummary\EEResetSummary.html.
                            HighLevelTestStatus hlTS = new HighLevelTestStatus();
                            hlTS.rawDataPath = string.Format("..\\{0}\\{1}", folder.Name, file.Name);
                            hlTS.swVersion = swVer;
                            hlTS.passFail = eTestStatus.PASS;
                            hlTS.detailReportPath = string.Format("..\\{0}\\ResetSummary\\EEResetSummary.html", folder.Name);
                            // Cuts the name at its last underscore, so A_COM15_ttff.csv gives
                            // A_COM15.
                            hlTS.rtRaiseFileSubPath = file.Name.Remove(file.Name.LastIndexOf('_'));

                            ((List<HighLevelTestStatus>)(clsGlobal.TestsStatus[testName])).Add(hlTS);
                        }
                    }
                    catch { }

                }   // end of foreach file in folder

                // One XML report for the whole folder is written only after every file has been
                // processed.
                WriteReportXML(rptFilePath, null, "EE Reset Summary");

            }
            catch (Exception ex)
            {
                // Any uncaught error ends the run for all remaining files: open streams are
                // closed, the report tables are emptied, and the message box appears only when
                // ShowExceptionErr is set.
                if (fr != null) fr.Close();
                if (fw != null) fw.Close();
                perRxSetupData.Clear();
                reportDataHash.Clear();

                if (clsGlobal.ShowExceptionErr)
                    MessageBox.Show(ex.Message + "\n\nStack Trace: " + ex.StackTrace, "ERROR");
            }
            // Runs whether or not the run failed.
            GC.Collect();
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Builds highLevelReport.xml from clsGlobal.TestsStatus, then renders it and the test
        /// specs to HTML with XSL files under the InstalledDirectory app setting. Nothing is
        /// written when path is empty or no status was recorded.
        /// </summary>
        public static void HighLevelReportGen(string path, string title)
        {
            if (string.IsNullOrEmpty(path)) return;
            if (clsGlobal.TestsStatus == null) return;
            // create the direcotry is it doesn't already exist.
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            // dest xml file name
            string _xmlFile = path + "\\highLevelReport.xml";
            // The writer lives outside the try so that the catch can close it.
            StreamWriter sw = null;
            try
            {
                // create the xml file                
                sw = new StreamWriter(_xmlFile);

                sw.WriteLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                sw.WriteLine(@"<GeneralReport>");

                // report title
                sw.WriteLine(string.Format(@"	<reportTitle name=""{0}""></reportTitle>", title));
                // buguzilla link
                if (string.IsNullOrEmpty(clsGlobal.BugDBLink))
                    sw.WriteLine(@"	<bugDB name=""http://bugdb.example""></bugDB>");
                else
                    sw.WriteLine(string.Format(@"	<bugDB name=""{0}""></bugDB>", clsGlobal.BugDBLink));

                // test sw versions
                List<string> sortedTestScriptNames = new List<string>();
                // Test names are copied to a list and sorted so the report order does not depend
                // on Hashtable enumeration order.
                foreach (string testScriptName in clsGlobal.TestsStatus.Keys)
                {
                    sortedTestScriptNames.Add(testScriptName);
                }

                sortedTestScriptNames.Sort();

                // test groups
                List<string> swVersions = new List<string>();
                // Collects distinct versions in the order first seen while walking the sorted
                // tests; these become the DUTSWVersion list.
                foreach (string testScriptName in sortedTestScriptNames)
                {
                    List<HighLevelTestStatus> swStats = (List<HighLevelTestStatus>)clsGlobal.TestsStatus[testScriptName];
                    foreach (HighLevelTestStatus swStat in swStats)
                    {
                        if (!swVersions.Contains(swStat.swVersion)) //if does not exist => add
                        {
                            swVersions.Add(swStat.swVersion);
                        }
                    }
                }

                sw.WriteLine("\t<DUTSWVersion>");
                foreach (string swVersion in swVersions)
                {
                    sw.WriteLine(string.Format("\t\t<SW version=\"{0}\"/>", swVersion));
                }
                sw.WriteLine("\t</DUTSWVersion>");
                swVersions.Clear();

                foreach (string testScriptName in sortedTestScriptNames)
                {
                    sw.WriteLine(string.Format("\t<testScript name=\"{0}\">", testScriptName));

                    List<HighLevelTestStatus> swStats = (List<HighLevelTestStatus>)clsGlobal.TestsStatus[testScriptName];
                    foreach (HighLevelTestStatus swStat in swStats)
                    {
                        // When no config path is set but a detail path is, the second link is
                        // derived by name replacement. For a detail path of EEResetSummary.html
                        // nothing matches, so both links are the same.
                        string cfgDataPath = swStat.configDataPath;
                        if (!string.IsNullOrEmpty(swStat.detailReportPath) && string.IsNullOrEmpty(cfgDataPath))
                        {
                            cfgDataPath = swStat.detailReportPath.Replace("PerSW_SummaryReport.html", "PerReset_TypeSummaryReport.html");
                        }

                        sw.WriteLine(string.Format("\t\t<field name=\"{0}\" value=\"{1}\" comments=\"{2}\" fullLink1=\"{3}\" fullLink2=\"{4}\" rawData=\"{5}\" criteria=\"Pass/Fail\" direction=\"\" units=\"\"/>",
                            swStat.swVersion,
                            swStat.passFail.ToString(),
                            swStat.shortComments,
                            swStat.detailReportPath,
                            cfgDataPath,
                            swStat.rawDataPath));
                    }
                    sw.WriteLine("\t</testScript>");
                }

                sw.WriteLine("</GeneralReport>");

                sw.Close();

                // highLevelReport.xml renders to highLevelReport.html.
                string htmlFile = _xmlFile.Replace(".xml", ".html");
                GenerateHTMLReport(_xmlFile, htmlFile, ConfigurationManager.AppSettings["InstalledDirectory"] + "\\scripts\\highLevelReport.xsl");

                // A separate specs page, highLevelReport_Specs.html, is rendered from
                // TestSpecs.xml next to the XSL files.
                GenerateHTMLReport(ConfigurationManager.AppSettings["InstalledDirectory"] + "\\scripts\\TestSpecs.xml", _xmlFile.Replace(".xml", "_Specs.html"), ConfigurationManager.AppSettings["InstalledDirectory"] + "\\scripts\\ResetSpecs.xsl");
            }
            catch
            {
                // Errors are swallowed after closing the writer, so a failed render leaves the XML
                // in place without notice.
                if (sw != null)
                {
                    sw.Close();
                }
            }

        }
        #endregion
        #region Private methods
        /// <summary>
        /// Splits a space-separated EE status string into tokens and counts each token into one
        /// bucket of EphFlagSamples or EphFlagSamples_Glonass. Bucket positions match the EEDay
        /// labels used by Summary_EEReset.
        /// </summary>
        protected void getEEType(ref ReportElements wk, string ephFlag)
        {
            if (wk == null) return;
            if (string.IsNullOrEmpty(ephFlag)) return;
            string flag = ephFlag.Trim();
            string[] eeStatus = flag.Split(new char[]{' '});
            // The total counts every token before any parsing, so it also includes tokens that
            // later fail.
            wk.TotalEECount += eeStatus.Length;
            try
            {
                foreach (string s in eeStatus)
                {
                    string v = string.Empty;
                    int ageInSeconds = 0;
                    // A token is either a plain number or "age_number"; plain tokens keep an age
                    // of 0 and therefore always go to the main array.
                    if (!s.Contains("_")) // prior to 5.1.4.X
                    {
                        v = s;
                    }
                    else // 5.1.4.1+
                    {
                        string[] subEEStatus = s.Split(new char[] { '_' });
                        // A parse failure here or on the number below ends the loop through the
                        // catch, leaving the remaining tokens untallied.
                        ageInSeconds = int.Parse(subEEStatus[0]);
                        v = subEEStatus[1];
                    }

                    // Codes 0 to 4 map to buckets 0 to 4. Ages 70 to 83 go to the _Glonass array,
                    // all others to the main array.
                    int day = int.Parse(v);
                    if (day <= 4)
                    {
                        if (ageInSeconds >= 70 && ageInSeconds <= 83) //this is GLONASS
                        {
                            wk.EphFlagSamples_Glonass[day]++;
                        }
                        else
                        {
                            wk.EphFlagSamples[day]++;
                        }
                    }
                    else if (day >= 33 && day <= 39)
                    {
                        if (ageInSeconds >= 70 && ageInSeconds <= 83) //this is GLONASS
                        {
                            // Codes 33 to 39 map to buckets 5 to 11; 35 becomes 35 - 30 + 2 = 7.
                            wk.EphFlagSamples_Glonass[day - 30 + 2]++;
                        }
                        else
                        {
                            wk.EphFlagSamples[day - 30 + 2]++;
                        }
                    }
                    else if (day >= 17 && day <= 31)
                    {
                        if (ageInSeconds >= 70 && ageInSeconds <= 83) //this is GLONASS
                        {
                            // Codes 17 to 31 map to buckets 12 to 26; 20 becomes 20 - 10 + 5 = 15.
                            wk.EphFlagSamples_Glonass[day - 10 + 5]++;
                        }
                        else
                        {
                            wk.EphFlagSamples[day - 10 + 5]++;
                        }
                    }
                    else if (day >= 80 && day <= 95)
                    {
                        if (ageInSeconds >= 70 && ageInSeconds <= 83) //this is GLONASS
                        {
                            // Codes 80 to 95 map to buckets 27 to 42; 85 becomes 85 - 80 + 27 =
                            // 32.
                            wk.EphFlagSamples_Glonass[day - 80 + 27]++;
                        }
                        else
                        {
                            wk.EphFlagSamples[day - 80 + 27]++;
                        }
                    }
                    else
                    {
                        // Any other code counts in bucket 0 of the main array, whatever its age.
                        wk.EphFlagSamples[0]++;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets the _hrErrLimit pair from the first of TEST1 to TEST5 that the name contains,
        /// checked in that order. If none matches, the previous value stays. Summary_EEReset takes
        /// the last entry, so "25,75" gives 75.
        /// </summary>
        private void setTIA916_2DErrorLimit(string testName)
        {
            if (testName.Contains(@"TEST1"))
            {
                _hrErrLimit = "60,180";
            }
            else if (testName.Contains(@"TEST2"))
            {
                _hrErrLimit = "25,75";
            }
            else if (testName.Contains(@"TEST3"))
            {
                _hrErrLimit = "50,150";
            }
            else if (testName.Contains(@"TEST4"))
            {
                _hrErrLimit = "60,180";
            }
            else if (testName.Contains(@"TEST5"))
            {
                _hrErrLimit = "35,105";
            }
        }

        #endregion
    }
}
