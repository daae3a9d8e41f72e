/*
 * Parses receiver test logs in CSV form into per-file statistics and writes them out as XML and
 * HTML summary reports, and converts APM .gps captures before summarising them. SummaryModeACT
 * reads each CSV's header lines and data rows, files the samples under a three-level grouping in
 * the shared reportDataHash, then calls writeSummaryXMLFileACT. That method walks the grouping,
 * writes a navigation XML file and a power XML file, clears the shared tables and renders both
 * files to HTML through one XSL sheet. In the software-version layout the parse also records one
 * pass entry per version in clsGlobal.TestsStatus. The Summary_APM overloads take labels from .gps
 * file names, create CSVs from those files and hand off to a further summary overload, while
 * createTimeDiff counts oversized and negative gaps in a list of times.
 */
using SolraRel.Analysis;
using SolraRel.Data;
using SolraRel.General;

using System;
using System.IO;
using System.Linq;
using System.Configuration;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolraRel.Reporting
{
    public partial class Report : IDisposable
    {
        /// <summary>
        /// Reads every .csv in csvDir and adds its samples to reportDataHash. The index arguments
        /// are column positions in a data row, and DUTNameList supplies one name per new status
        /// entry, which is removed from the list as it is used. Nothing is returned: results stay
        /// in the shared tables until writeSummaryXMLFileACT runs at the end of a pass that throws
        /// no exception.
        /// </summary>
        private void SummaryModeACT(string dir, string csvDir, int latIdx, int lonIdx, int altIdx, int refLatIdx, int refLonIdx, int refAltIdx, int svInFixIdx, List<String> DUTNameList)
        {
            // -9999.0 is the missing-value marker. Each per-row variable starts at it, and the
            // storage checks below compare against it to decide what gets stored.
            const double unavailableData = -9999.0;
            // Stored in lonErr when a row's state column reads ON; noPowerLevel is stored when it
            // reads OFF.
            const double powerLevel = 15.5;
            const double noPowerLevel = 10.5;

            // GetFiles returns the files in its own order, and DUTNameList names are paired with
            // new status entries in that same order.
            DirectoryInfo d = new DirectoryInfo(csvDir);

            FileInfo[] fileList = d.GetFiles("*.csv");

            // Declared outside the loop so the final catch can close whichever file was open when
            // an exception hit.
            StreamReader streamReader = null;

            // rxName and swVersion keep their values across files. A file whose first two lines do
            // not match keeps the previous file's labels, and rxName is also used in the error
            // message.
            string rxName = "Unknown Filename";
            string swVersion = "Version Unknown";
            // The 2-D error column sits two columns before latIdx, and the first CNO column sits
            // just after refAltIdx. For example, latIdx 5 gives posErrIdx 3, and refAltIdx 12
            // gives cnoIdx 13.
            int posErrIdx = latIdx - 2;
            int cnoIdx = refAltIdx + 1;
            try
            {
                // With no CSV files, no report is written at all, not even an empty one.
                if (fileList.Length == 0)
                {
                    return;
                }
                foreach (FileInfo fi in fileList)
                {
                    string sLine;
                    string regexPattern;

                    // "Unknown" means the header line was absent, and it also acts as a flag so
                    // that the first matching line wins for three of these values.
                    string totalEECount = "Unknown";
                    string clockFreq = "Unknown";
                    string tfom = "Unknown";
                    string rtc = "Unknown";
                    int maxCycle = 0;
                    int maxMargin = 0;
                    int onStateCount = 0;
                    int resetCount = 0;
                    int duration = 0;
                    int minSigCount = 0;
                    double threshold = 0;
                    double thresholdLevel = 0;

                    bool validReportData = false;
                    streamReader = fi.OpenText();
                    //Get Software version
                    sLine = streamReader.ReadLine();
                    if (!String.IsNullOrEmpty(sLine))
                    {
                        regexPattern = @"SW Version\s*=\s*(?<swVer>.*)";
                        Regex regexObjc = new Regex(regexPattern, RegexOptions.Compiled);
                        validReportData = regexObjc.IsMatch(sLine);
                        if (validReportData)
                        {
                            swVersion = regexObjc.Match(sLine).Result("${swVer}").Trim();
                            // Every character outside printable ASCII 0x21-0x7E becomes a space.
                            // Then '<', '=', '>' and '&' become '_', so the version can go into
                            // XML attributes and table keys. For example, "FW<2>&x" becomes
                            // "FW_2__x".
                            swVersion = Regex.Replace(swVersion, @"[^\u0021-\u007E]", " ");
                            swVersion = Regex.Replace(swVersion, @"[\u003C-\u003E]", "_");
                            swVersion = swVersion.Replace("&", "_");
                        }
                    }
                    Hashtable h2Data = new Hashtable();
                    sLine = streamReader.ReadLine();
                    if (!String.IsNullOrEmpty(sLine))
                    {
                        regexPattern = @"DUT ID\s*=\s*(?<DUT_ID>.*)";
                        Regex regexObjc = new Regex(regexPattern, RegexOptions.Compiled);
                        validReportData = regexObjc.IsMatch(sLine);
                        if (validReportData)
                        {
                            // Only '&' is replaced here. The DUT ID becomes both rxName and
                            // siteName below.
                            rxName = regexObjc.Match(sLine).Result("${DUT_ID}").Trim().Replace("&", "_");
                        }
                    }
                    //Get Summary Info
                    // Reset Type   2
                    // Signal Level dB  185 dBm: 51 dB-Hz(EE)
                    // Test Duration 65535 s
                    // Min Short Duration
                    // Number of Instances 10
                    // Initial Reset BINARY_RESET_HOT TTFFRestart
                    // Start State ON
                    // Start Duration 10 s
                    // Start Period 50 s
                    // Min Signal On Count
                    // Min Signal Off Count
                    // Max TTFF On
                    // Max TTFF Off
                    // Max Acq On
                    // Max Acq Off
                    // Max Avg On
                    // Max Avg Off
                    // Max Cycle
                    // Max Margin
                    // Threshold 1
                    // Min Above Thresh 
                    // Reference Location 36.014701,-115.176102,587.000000
                    // End Summary   
                    sLine = streamReader.ReadLine();
                    // The summary block runs until END_HEADER_LINE, an empty line or end of file.
                    // Each line is split on its first '=' only, so values that contain '=' stay
                    // whole.
                    while (sLine != null)
                    {
                        if (sLine == END_HEADER_LINE || String.IsNullOrEmpty(sLine))
                        {
                            break;
                        }
                        string[] sValue = sLine.Split(new char[] { '=' }, 2);
                        // Keys are matched with case-sensitive Contains in this order, so a key
                        // containing several phrases takes the first branch. Reference Location,
                        // the max values, Threshold and Min Above Thresh keep their last
                        // occurrence; Signal Level, Test Name and Test Duration keep their first.
                        if (sValue[0].Contains("Reference Location"))
                        {
                            clockFreq = sValue[1].Trim();//clockFreq stores Ref position
                        }
                        else if (totalEECount == "Unknown" && sValue[0].Contains("Signal Level"))
                        {
                            totalEECount = sValue[1].Trim();
                            // The raw text is kept for the status key. A value that is not a plain
                            // number leaves threshold at 0, and that 0 is what ends up in
                            // TotalEECount.
                            double.TryParse(totalEECount, out threshold);
                        }
                        else if (tfom == "Unknown" && sValue[0].Contains("Test Name"))
                        {
                            // tfom holds the Test Name text and becomes a grouping key below.
                            // Without that header line, every file shares the key "Unknown".
                            tfom = sValue[1].Trim();
                        }
                        else if (rtc == "Unknown" && sValue[0].Contains("Test Duration"))
                        {
                            rtc = sValue[1].Trim();
                            // duration stays 0 when the text is not an integer.
                            int.TryParse(rtc, out duration);
                        }
                        else if (sValue[0].Contains("MAX Cycle"))
                        {
                            int.TryParse(sValue[1].Trim(), out maxCycle);
                        }
                        else if (sValue[0].Contains("MAX Margin"))
                        {
                            int.TryParse(sValue[1].Trim(), out maxMargin);
                        }
                        else if (sValue[0].Contains("Threshold"))
                        {
                            Double.TryParse(sValue[1].Trim(), out thresholdLevel);
                        }
                        else if (sValue[0].Contains("Min Above Thresh"))
                        {
                            int.TryParse(sValue[1].Trim(), out minSigCount);
                        }

                        sLine = streamReader.ReadLine();
                    }
                    //Get Header-2 Data
                    string reportKey = String.Empty;
                    Header1DataClass tmpSWVerData = null;
                    PerEnvReport tmpSWVerData2 = null;
                    string siteName = rxName;
                    // GroupBySWVersion nests software version, then test name, then DUT ID.
                    // GroupByResetType nests test name, then DUT ID at both lower levels, since
                    // siteName equals rxName. Any other layout leaves reportKey empty, and the
                    // file's data rows are not read.
                    switch (ReportLayout)
                    {
                        case ReportLayoutType.GroupBySWVersion:
                            reportKey = siteName;
                            // Each level is created the first time its key is seen, so files
                            // sharing the same keys append to the same ReportElements record.
                            if (!reportDataHash.Contains(swVersion))
                            {
                                Header1DataClass tmp1 = new Header1DataClass();
                                reportDataHash.Add(swVersion, tmp1);
                            }
                            tmpSWVerData = (Header1DataClass)reportDataHash[swVersion];
                            if (!tmpSWVerData.Header2DataHash.Contains(tfom))
                            {
                                PerEnvReport tmp2 = new PerEnvReport();
                                tmpSWVerData.Header2DataHash.Add(tfom, tmp2);
                            }
                            tmpSWVerData2 = (PerEnvReport)tmpSWVerData.Header2DataHash[tfom];
                            if (!tmpSWVerData2.PerSiteData.Contains(siteName))
                            {
                                ReportElements tmp3 = new ReportElements();
                                tmpSWVerData2.PerSiteData.Add(siteName, tmp3);
                            }
                            tmpSWVerData.Header2DataHash[tfom] = tmpSWVerData2;
                            reportDataHash[swVersion] = tmpSWVerData;
                            //hastdict<fwv, headerdata>
                            try
                            {
                                // totalEECount is a string, so the F2 format leaves it as written.
                                // The key is the test name plus the signal-level text; for
                                // example, test name T1 and level 130 give "T1 130".
                                string statuskey = String.Format("{0} {1:F2}", tfom, totalEECount);
                                // The global table is created on first use, is shared across
                                // report runs, and maps each key to a list of status entries.
                                if (clsGlobal.TestsStatus == null)
                                    clsGlobal.TestsStatus = new Hashtable();

                                if (!clsGlobal.TestsStatus.ContainsKey(statuskey))
                                    clsGlobal.TestsStatus.Add(statuskey, new List<HighLevelTestStatus>());

                                bool find = false;
                                List<HighLevelTestStatus> CurStatus = (List<HighLevelTestStatus>)(clsGlobal.TestsStatus[statuskey]);
                                foreach (HighLevelTestStatus status in CurStatus)
                                {
                                    // Versions match if either contains the other, so "1.2" and
                                    // "1.2.3" count as the same and only the first file per
                                    // version adds an entry.
                                    if (status.swVersion.Contains(swVersion) ||
                                        swVersion.Contains(status.swVersion))
                                    {
                                        find = true;
                                        break;
                                    }
                                }
                                if (!find)
                                {
                                    HighLevelTestStatus hstatus = new HighLevelTestStatus();
                                    hstatus.rawDataPath = string.Format("..\\ACT\\ACT_CSV\\{0}", fi.Name);
                                    hstatus.passFail = eTestStatus.PASS; // initial as passed
                                    hstatus.detailReportPath = string.Format("..\\ACT\\SummaryReportNavACT.html");
                                    // Pairs the version with the first entry of DUTNameList, then
                                    // removes that entry. An empty list makes First throw, and the
                                    // empty catch drops the status entry without stopping the
                                    // parse.
                                    hstatus.swVersion = string.Format("{0} {1}", swVersion, DUTNameList.First());
                                    DUTNameList.RemoveAt(0);
                                    // The name is kept up to its last '_', so "run_07.csv" gives
                                    // "run". A name without '_' makes Remove throw, and the empty
                                    // catch swallows it.
                                    hstatus.rtRaiseFileSubPath = fi.Name.Remove(fi.Name.LastIndexOf('_')); // firmware version-based report has to be package by file name
                                    CurStatus.Add(hstatus);
                                }
                            }
                            catch { }
                            break;

                        case ReportLayoutType.GroupByResetType:
                            reportKey = rxName;
                            if (!reportDataHash.Contains(tfom))
                            {
                                Header1DataClass tmp1 = new Header1DataClass();
                                reportDataHash.Add(tfom, tmp1);
                            }

                            tmpSWVerData = (Header1DataClass)reportDataHash[tfom];
                            if (!tmpSWVerData.Header2DataHash.Contains(siteName))
                            {
                                PerEnvReport tmp2 = new PerEnvReport();
                                tmpSWVerData.Header2DataHash.Add(siteName, tmp2);
                            }

                            tmpSWVerData2 = (PerEnvReport)tmpSWVerData.Header2DataHash[siteName];
                            if (!tmpSWVerData2.PerSiteData.Contains(rxName))
                            {
                                ReportElements tmp3 = new ReportElements();
                                tmpSWVerData2.PerSiteData.Add(rxName, tmp3);
                            }

                            tmpSWVerData.Header2DataHash[siteName] = tmpSWVerData2;
                            reportDataHash[tfom] = tmpSWVerData;
                            break;

                        default:
                            reportKey = String.Empty;
                            break;
                    }

                    // reportKey is empty only in the default layout, where tmpSWVerData2 stays
                    // null and the row section is skipped.
                    if (reportKey != string.Empty)
                    {
                        // The key is the site name in the version layout and rxName in the reset
                        // layout. Samples are added to this object, which lives inside
                        // reportDataHash.
                        ReportElements tmpTTFFData = (ReportElements)tmpSWVerData2.PerSiteData[reportKey];
                        //skip Header 3
                        sLine = streamReader.ReadLine();
                        sLine = streamReader.ReadLine();

                        // Declared outside the loop; most of these are reset to the missing marker
                        // at the start of each row.
                        double Lat = unavailableData;
                        double Lon = unavailableData;
                        double HError = unavailableData;
                        double VError = unavailableData;
                        double svInFix = unavailableData;
                        double latErr = unavailableData;
                        double lonErr = unavailableData;
                        double TTFF = unavailableData;
                        double commFail = unavailableData;
                        double NumGPS = unavailableData;
                        double NumGLO = unavailableData;
                        double cno_GPS = unavailableData;
                        double cno_Glonass = unavailableData;
                        double ephStatus = unavailableData;
                        double E911Reset = unavailableData;

                        while (sLine != null)
                        {
                            // Blank lines are skipped without ending the loop, unlike the header
                            // loop, where a blank line ends the block.
                            if (String.IsNullOrEmpty(sLine))
                            {
                                sLine = streamReader.ReadLine();
                                continue;
                            }
                            // Rows are split on every comma, with no handling of quoted fields.
                            string[] parseData = sLine.Split(',');
                            Lat = unavailableData;
                            Lon = unavailableData;
                            HError = unavailableData;
                            VError = unavailableData;
                            svInFix = unavailableData;
                            lonErr = unavailableData;
                            NumGPS = unavailableData;
                            NumGLO = unavailableData;
                            cno_GPS = unavailableData;
                            cno_Glonass = unavailableData;
                            E911Reset = unavailableData;
                            //GPSWeek,GPSMSec,0:2DPosError(m),0:HorError(m),0:VerError(m),0:Lat,0:Lon,0:Alt,0:SNPowerEstimateDbHz_CH(0),0:SNPowerEstimateDbHz_CH(1),0:SNPowerEstimateDbHz_CH(2),0:SNPowerEstimateDbHz_CH(3),0:SNPowerEstimateDbHz_CH(4),0:SNPowerEstimateDbHz_CH(5),0:SNPowerEstimateDbHz_CH(6),0:SNPowerEstimateDbHz_CH(7),0:SNPowerEstimateDbHz_CH(8),0:SNPowerEstimateDbHz_CH(9),0:SNPowerEstimateDbHz_CH(10),0:SNPowerEstimateDbHz_CH(11),0:SNPowerEstimateDbHz_CH(12),0:SNPowerEstimateDbHz_CH(13),0:SNPowerEstimateDbHz_CH(14),0:SNPowerEstimateDbHz_CH(15),0:SNPowerEstimateDbHz_CH(16),0:SNPowerEstimateDbHz_CH(17),0:SNPowerEstimateDbHz_CH(18),0:SNPowerEstimateDbHz_CH(19),0:SNPowerEstimateDbHz_CH(20),0:SNPowerEstimateDbHz_CH(21),0:SNPowerEstimateDbHz_CH(22),0:SNPowerEstimateDbHz_CH(23),0:SVsInFix,0:statusMid42,0:NumberOfGPSInFix,0:NumberOfGLOInFix,0:NumValidReceivedMeasurements,0:MeasurementDrivenSvMask,0:CalcSvMask,0:navigationMode,0:padding1,0:padding2,0:PrnNoList(0) 
                            //or 
                            //GPSWeek,GPSMSec,0:2DPosError(m),0:HorError(m),0:VerError(m),0:Lat,0:Lon,0:Alt,0:SNPowerEstimateDbHz_CH(0),0:SNPowerEstimateDbHz_CH(1),0:SNPowerEstimateDbHz_CH(2),0:SNPowerEstimateDbHz_CH(3),0:SNPowerEstimateDbHz_CH(4),0:SNPowerEstimateDbHz_CH(5),0:SNPowerEstimateDbHz_CH(6),0:SNPowerEstimateDbHz_CH(7),0:SNPowerEstimateDbHz_CH(8),0:SNPowerEstimateDbHz_CH(9),0:SNPowerEstimateDbHz_CH(10),0:SNPowerEstimateDbHz_CH(11),0:SNPowerEstimateDbHz_CH(12),0:SNPowerEstimateDbHz_CH(13),0:SNPowerEstimateDbHz_CH(14),0:SNPowerEstimateDbHz_CH(15),0:SNPowerEstimateDbHz_CH(16),0:SNPowerEstimateDbHz_CH(17),0:SNPowerEstimateDbHz_CH(18),0:SNPowerEstimateDbHz_CH(19),0:SNPowerEstimateDbHz_CH(20),0:SNPowerEstimateDbHz_CH(21),0:SNPowerEstimateDbHz_CH(22),0:SNPowerEstimateDbHz_CH(23),0:SVsInFix,0:statusMid42,0:NumberOfGPSInFix,0:NumberOfGLOInFix,0:NumValidReceivedMeasurements,0:MeasurementDrivenSvMask,0:CalcSvMask,0:navigationMode,0:padding1,0:padding2,0:PrnNoList(0),0:HVelMps,0:HVelMpsUnc,0:HeadingDeg,0:HeadingDegUnc,0:ClockBiasM,0:ClockDriftMps,0:GpsTimeBias,0:ClockBiasUnc,0:ClockDriftUncMps,0:SBASflags,0:WAAS_PRN,0:TimeBasedMetrics:0:ClockFreqBiasEstimateNs,0:ClockFreqBiasUncertaintyNs,0:TimeSinceClockFreqBiasUpdateNs 
                            if (parseData.Length >= 30) // Normal message 20 for PE + 10 for normal mon
                            {
                                // In rows of 30-37 columns, every index from the svInFixIdx column
                                // onward moves left by six. For example, svInFixIdx 32 reads
                                // column 26, and the CNO loop covers six fewer channels.
                                int padOffset = 0;
                                if (parseData.Length < (38)) // With 8 pad of PE for extra 3 velocities, heading, 4 clock drift(TTW1)
                                    padOffset = 6; // due to not counting "NumberOfReceivedMeasurementsMeasUpdate" but counted in the header            

                                try
                                {
                                    // A '-' in column 0 or in the svInFixIdx column skips the
                                    // position block. Otherwise Lat takes column 0, Lon the 2-D
                                    // error column, HError the column after it, and VError the
                                    // svInFixIdx column.
                                    if ((!parseData[0].Contains("-")) && (!parseData[svInFixIdx - padOffset].Contains("-")))
                                    {
                                        Lat = System.Convert.ToDouble(parseData[0].Trim()); //NumberOfSBASInFix;
                                        Lon = System.Convert.ToDouble(parseData[posErrIdx]); //Position2DErrorSamples;
                                        HError = System.Convert.ToDouble(parseData[posErrIdx + 1]); //VerticalErrorSamples;
                                        VError = System.Convert.ToDouble(parseData[svInFixIdx - padOffset]); //SVInFixSamples;
                                        // With ReCalcError set, Lon and HError are replaced by
                                        // errors the engine computes from the row's position
                                        // against RefPosition. Summary_APM turns this flag off.
                                        if (ReCalcError)
                                        {
                                            // re-calc horizontal and vertical error
                                            double truthLat = unavailableData;
                                            double truthLon = unavailableData;
                                            double truthAlt = unavailableData;
                                            try
                                            {
                                                // refLatIdx -1 means the row carries no reference,
                                                // so RefPosition keeps whatever earlier rows or
                                                // callers set. It is a member shared across rows and
                                                // files.
                                                if (refLatIdx != -1)
                                                {
                                                    RefPosition.latitude = System.Convert.ToDouble(parseData[refLatIdx]);
                                                    RefPosition.longitude = System.Convert.ToDouble(parseData[refLonIdx]);
                                                    RefPosition.altitude = System.Convert.ToDouble(parseData[refAltIdx]);
                                                }
                                                truthLat = System.Convert.ToDouble(parseData[latIdx]);
                                                truthLon = System.Convert.ToDouble(parseData[lonIdx]);
                                                truthAlt = System.Convert.ToDouble(parseData[altIdx]);
                                            }
                                            catch
                                            {
                                                // A conversion failure marks the reference as
                                                // missing. Truth values parsed before the failure
                                                // keep their numbers.
                                                RefPosition.latitude = unavailableData;
                                                RefPosition.longitude = unavailableData;
                                                RefPosition.altitude = unavailableData;
                                            }
                                            // If either truth latitude or longitude is still
                                            // missing, the horizontal error is set to the missing
                                            // marker.
                                            if (truthLat == unavailableData || truthLon == unavailableData)
                                            {
                                                Lon = unavailableData;
                                            }
                                            else
                                            {
                                                // HorizontalError and VerticalErrorInMeter are read
                                                // back after this call, so the call must come first.
                                                _positionErrorCalcEngine.GetPositionErrorsInMeter(truthLat, truthLon, truthAlt, RefPosition.latitude, RefPosition.longitude, RefPosition.altitude);
                                                Lon = _positionErrorCalcEngine.HorizontalError;
                                            }
                                            // A truth altitude still at -9999 makes the vertical
                                            // error missing, even when the horizontal error was
                                            // computed.
                                            if (truthAlt == unavailableData)
                                            {
                                                HError = unavailableData;
                                            }
                                            else
                                            {
                                                HError = _positionErrorCalcEngine.VerticalErrorInMeter;
                                            }
                                        }
                                        // Reads MAX_CHAN_MSG4 channel columns starting at cnoIdx,
                                        // six fewer in short rows. Zero readings are left out of
                                        // CNOSamples.
                                        for (int j = 0; j < clsGlobal.MAX_CHAN_MSG4 - padOffset; j++)
                                        {
                                            double cno = System.Convert.ToDouble(parseData[cnoIdx + j]);
                                            if (cno != 0)
                                            {
                                                tmpTTFFData.CNOSamples.InsertDataList(cno);
                                            }
                                        }
                                    }

                                    // The status block requires columns +1, +2, +5 and +6 to be
                                    // free of '-'. Columns +3, +4 and +7 to +9 are not checked, so
                                    // a bad value there throws into the catch below.
                                    if (!parseData[svInFixIdx + 1 - padOffset].Contains("-") && !parseData[svInFixIdx + 2 - padOffset].Contains("-")
                                       && !parseData[svInFixIdx + 5 - padOffset].Contains("-") && !parseData[svInFixIdx + 6 - padOffset].Contains("-"))
                                    {
                                        svInFix = System.Convert.ToDouble(parseData[svInFixIdx + 1 - padOffset].Trim());
                                        // State text starting with "ACT_" maps to a code, checked
                                        // in order: containing "idle" gives 1, "cycle" 2,
                                        // "pending" 3, anything else 0. Text without that prefix
                                        // must be numeric.
                                        if (parseData[svInFixIdx + 2 - padOffset].StartsWith("ACT_"))
                                        {
                                            if (parseData[svInFixIdx + 2 - padOffset].Contains("idle")) latErr = 1.0;
                                            else if (parseData[svInFixIdx + 2 - padOffset].Contains("cycle")) latErr = 2.0;
                                            else if (parseData[svInFixIdx + 2 - padOffset].Contains("pending")) latErr = 3.0;
                                            else latErr = 0.0;
                                        }
                                        else
                                            latErr = System.Convert.ToDouble(parseData[svInFixIdx + 2 - padOffset].Trim());
                                        // ON stores powerLevel and counts toward onStateCount. OFF
                                        // stores noPowerLevel. Any other text leaves the missing
                                        // marker set at the start of the row.
                                        if (parseData[svInFixIdx + 3 - padOffset].Trim().ToUpper() == "ON")
                                        {
                                            lonErr = powerLevel;
                                            ++onStateCount;
                                        }
                                        else if (parseData[svInFixIdx + 3 - padOffset].Trim().ToUpper() == "OFF")
                                            lonErr = noPowerLevel;
                                        // A pair such as "7:3" gives NumGPS 7 and NumGLO 3.
                                        // Without ':', both stay missing.
                                        if (!parseData[svInFixIdx + 4 - padOffset].Contains("-") && parseData[svInFixIdx + 4 - padOffset].Contains(":"))
                                        {
                                            string[] GPSGLOSVS = parseData[svInFixIdx + 4 - padOffset].Trim().Split(':');
                                            NumGPS = System.Convert.ToDouble(GPSGLOSVS[0].Trim());
                                            NumGLO = System.Convert.ToDouble(GPSGLOSVS[1].Trim());
                                        }
                                        commFail = System.Convert.ToDouble(parseData[svInFixIdx + 5 - padOffset].Trim());
                                        // The CNO pair is split the same way: the first part goes
                                        // to GPS and the second to Glonass.
                                        if (!parseData[svInFixIdx + 6 - padOffset].Contains("-") && parseData[svInFixIdx + 6 - padOffset].Contains(":"))
                                        {
                                            string[] cinoGPSGLO = parseData[svInFixIdx + 6 - padOffset].Trim().Split(':');
                                            cno_GPS = System.Convert.ToDouble(cinoGPSGLO[0].Trim());
                                            cno_Glonass = System.Convert.ToDouble(cinoGPSGLO[1].Trim());
                                        }
                                        // Columns +7 to +9 fill TTFF, ephStatus and E911Reset. The
                                        // power report later prints these as "Cnt Margin" and
                                        // "Loss", and uses the mean of E911Reset as the saving
                                        // percentage.
                                        TTFF = System.Convert.ToDouble(parseData[svInFixIdx + 7 - padOffset].Trim());
                                        ephStatus = System.Convert.ToDouble(parseData[svInFixIdx + 8 - padOffset].Trim());
                                        E911Reset = System.Convert.ToDouble(parseData[svInFixIdx + 9 - padOffset].Trim());
                                        // Each row with a positive value adds one to resetCount,
                                        // which is reported as the first number of the state
                                        // count.
                                        if (E911Reset > 0)
                                        {
                                            ++resetCount;
                                        }
                                    }
                                }
                                catch
                                {
                                    // After any parse failure in the row, both blocks are marked
                                    // missing, so nothing more from this row is stored below.
                                    Lat = unavailableData;
                                    latErr = unavailableData;
                                    Lon = unavailableData;
                                    HError = unavailableData;
                                    VError = unavailableData;
                                    svInFix = unavailableData;
                                    commFail = unavailableData;
                                    TTFF = unavailableData;
                                    ephStatus = unavailableData;
                                    cno_GPS = unavailableData;
                                    cno_Glonass = unavailableData;
                                    E911Reset = unavailableData;
                                }

                                // Lists are filled per block: position lists when the first block
                                // parsed, status lists when the second did. Their sample counts
                                // can therefore differ.
                                if (Lat != unavailableData)
                                {
                                    tmpTTFFData.NumberOfSBASInFix.InsertDataList(Lat);
                                    tmpTTFFData.Position2DErrorSamples.InsertDataList(Lon);
                                    tmpTTFFData.VerticalErrorSamples.InsertDataList(HError);
                                    tmpTTFFData.SVInFixSamples.InsertDataList(VError);
                                }

                                if (svInFix != unavailableData)
                                {
                                    tmpTTFFData.NumberOfSVsInFix.InsertDataList(svInFix);
                                    tmpTTFFData.LatErrors.InsertDataList(latErr);
                                    tmpTTFFData.LonErrors.InsertDataList(lonErr);
                                    tmpTTFFData.NumberOfGPSInFix.InsertDataList(NumGPS);
                                    tmpTTFFData.NumberOfGLOInFix.InsertDataList(NumGLO);
                                    tmpTTFFData.NetworkFailures.InsertDataList(commFail);
                                    tmpTTFFData.CNOSamples_GPS.InsertDataList(cno_GPS);
                                    tmpTTFFData.CNOSamples_Glonass.InsertDataList(cno_Glonass);
                                    tmpTTFFData.TTFFSamples.InsertDataList(TTFF);
                                    tmpTTFFData.EphStatusSamples.InsertDataList(ephStatus);
                                    tmpTTFFData.NumE911Resets.InsertDataList(E911Reset);
                                }
                            }
                            sLine = streamReader.ReadLine();
                        }

                        streamReader.Close();

                        // File-level values go onto the site record. For example, maxCycle lands
                        // in NumberOf2DMisses and resetCount in NumberOfTTFFOutOfLimits. A later
                        // file with the same keys overwrites these fields while its samples are
                        // appended.
                        tmpTTFFData.RxName = fi.Name.Replace(".csv", String.Empty);
                        tmpTTFFData.ClockFreq = clockFreq;
                        tmpTTFFData.Duration = duration;
                        tmpTTFFData.TotalEECount = threshold;
                        tmpTTFFData.NumberOf2DMisses = maxCycle;
                        tmpTTFFData.NumberOf2DOutOfLimits = maxMargin;
                        tmpTTFFData.NumberOfTTFFMisses = onStateCount;
                        tmpTTFFData.NumberOfTTFFOutOfLimits = resetCount;
                    }
                } // end of foreach
                // Runs once, after all files are parsed. It reads reportDataHash and then clears
                // it.
                writeSummaryXMLFileACT(dir);//
            }
            catch (Exception ex)
            {
                // On any failure, the open file is closed and both shared tables are emptied, so
                // no XML is written from a partial pass. The message box appears only when
                // ShowExceptionErr is set.
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                perRxSetupData.Clear();
                reportDataHash.Clear();
                if (SolraRel.General.clsGlobal.ShowExceptionErr)
                    MessageBox.Show(String.Format("Error process file {0}\n\n {1}", rxName, ex.Message) +
                        "\n\nStack Trace: " + ex.StackTrace, "ERROR");
            }
            GC.Collect();
        }

        //
        //write out the xml summary files
        //
        private void writeSummaryXMLFileACT(string dir)
        {
            // Writes SummaryReportNavACT.xml and SummaryReportPowerACT.xml into dir from
            // reportDataHash: one swVersion element per top key, one environment per second-level
            // key and one site per record. Both files are then converted to HTML. The -9999 marker
            // is passed to printSampleData with each series.
            const double unavailableData = -9999.0;

            string keyname_a = @" - ACT Nav Performance";
            string keyname_b = @" - ACT Mode Performance";

            string deviceName = "ACT";
            string filenameReport = dir + @"\SummaryReportNavACT.xml";
            string filenamePower = dir + @"\SummaryReportPowerACT.xml";

            // Both writers are opened before the try, so a failure to create either file goes to
            // the caller rather than to the catch below.
            StreamWriter swReport = new StreamWriter(filenameReport);
            StreamWriter swPower = new StreamWriter(filenamePower);

            int cnt = 1;
            // pictureStyle is fixed once as "Style1"; later changes to cnt do not alter it.
            string pictureStyle = String.Format("Style{0}", cnt);
            try
            {
                swReport.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                swReport.WriteLine("<ACT>");
                swPower.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                swPower.WriteLine("<ACT>");
                List<String> imageNameList = new List<string>();
                List<String> imageNameListPower = new List<string>();
                foreach (string swVer in reportDataHash.Keys)
                {
                    Header1DataClass tmpSWVerData = (Header1DataClass)reportDataHash[swVer];
                    swReport.WriteLine("\t<swVersion name=\"{0}\">", swVer + keyname_a);
                    swPower.WriteLine("\t<swVersion name=\"{0}\">", swVer + keyname_b);
                    //Add rx processing here
                    ArrayList header2Keys = new ArrayList();
                    // Keys are copied and sorted so that environments appear in sorted order
                    // rather than in Hashtable order.
                    foreach (string header2Key in tmpSWVerData.Header2DataHash.Keys)
                    {
                        header2Keys.Add(header2Key);
                    }
                    header2Keys.Sort();
                    foreach (string header2Key in header2Keys)
                    {
                        // Image names use cnt before it changes. In GroupBySWVersion, cnt rises
                        // per environment across all versions (1, 2, 3 ...); otherwise it is reset
                        // to 1, so every name ends in 1. Each environment adds one nav image name
                        // and five power image names.
                        string lastnameReport = String.Format("Nav Accuracy_{0}{1}.jpg", deviceName, cnt);
                        string lastnamePowerA = String.Format("ACT States_{0}{1}.jpg", deviceName, cnt);
                        string lastnamePowerB = String.Format("ACT MinCNO_{0}{1}.jpg", deviceName, cnt);
                        string lastnamePowerC = String.Format("ACT Margin_{0}{1}.jpg", deviceName, cnt);
                        string lastnamePowerD = String.Format("ACT CntMargin_{0}{1}.jpg", deviceName, cnt);
                        string lastnamePowerE = String.Format("ACT Loss_{0}{1}.jpg", deviceName, cnt);
                        imageNameList.Add(lastnameReport);
                        imageNameListPower.Add(lastnamePowerA);
                        imageNameListPower.Add(lastnamePowerB);
                        imageNameListPower.Add(lastnamePowerC);
                        imageNameListPower.Add(lastnamePowerD);
                        imageNameListPower.Add(lastnamePowerE);
                        PerEnvReport tmp = (PerEnvReport)tmpSWVerData.Header2DataHash[header2Key];
                        if (ReportLayout == ReportLayoutType.GroupBySWVersion)
                        {
                            cnt++;
                        }
                        else
                        {
                            cnt = 1;
                        }
                        // The environment name attribute is always empty. The power file's entry
                        // shows fixed text instead of an image file name.
                        swReport.WriteLine("\t\t<environment name=\"{0}\" plotImage=\"{1}\"  showpicturestyle=\"{2}\">", string.Empty, lastnameReport, pictureStyle);
                        swPower.WriteLine("\t\t<environment name=\"{0}\" plotImage=\"{1}\"  showpicturestyle=\"{2}\">", string.Empty, "5 plots (.jpg) of ACT Power Mode", pictureStyle);
                        //Add Site Information Here
                        ArrayList siteKeys = new ArrayList();
                        foreach (string siteKey in tmp.PerSiteData.Keys)
                        {
                            siteKeys.Add(siteKey);
                        }
                        // Sites are sorted the same way, so site order within an environment is
                        // stable.
                        siteKeys.Sort();
                        double cntpow_On = 0;

                        foreach (string siteKey in siteKeys)
                        {
                            ReportElements site = (ReportElements)tmp.PerSiteData[siteKey];
                            swReport.WriteLine("\t\t\t<site>");		
                            swReport.WriteLine("\t\t\t\t<field name=\"File\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", site.RxName);
                            swReport.WriteLine("\t\t\t\t<field name=\"Signal Level (dBm/dB-Hz)\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", site.TotalEECount);
                            // ClockFreq holds the Reference Location text from the CSV header.
                            swReport.WriteLine("\t\t\t\t<field name=\"Reference Latitude/Lontitude/Altitude\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", site.ClockFreq);
                            swReport.WriteLine("\t\t\t\t<field name=\"Logging Duration (sec)\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", site.Duration);

                            swReport.WriteLine("\t\t\t\t<field name=\"Position Samples\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", site.Position2DErrorSamples.Samples);
                            printSampleData(swReport, site.Position2DErrorSamples, _percentile, _hrErrLimit, unavailableData, "2-D Error", "m");
                            printSampleData(swReport, site.VerticalErrorSamples, _percentile, _verErrLimit, unavailableData, "Vertical Error", "m");
                            printSampleData(swReport, site.CNOSamples, _percentile, String.Empty, unavailableData, "CNO", "dbHz");
                            swReport.WriteLine("\t\t\t</site>");

                            // The mean of the E911Reset column is printed with three decimals as
                            // the saving percentage.
                            cntpow_On = site.NumE911Resets.Stats_Mean(unavailableData);

                            swPower.WriteLine("\t\t\t<site>");
                            swPower.WriteLine("\t\t\t\t<field name=\"File\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", site.RxName);
                            swPower.WriteLine("\t\t\t\t<field name=\"Signal Level (dBm/dB-Hz)\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", site.TotalEECount);
                            swPower.WriteLine("\t\t\t\t<field name=\"Logging Duration (sec)\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", site.Duration);

                            swPower.WriteLine("\t\t\t\t<field name=\"ACT Samples\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", site.NumberOfSVsInFix.Samples);
                            // Written as resets over ON rows; for example, 4 resets and 20 ON rows
                            // give "4/20".
                            swPower.WriteLine("\t\t\t\t<field name=\"State (On with Saving/On) Count\" value=\"{0}/{1}\" criteria=\"\" direction=\"\" units=\"\"/>", site.NumberOfTTFFOutOfLimits, site.NumberOfTTFFMisses);
                            swPower.WriteLine("\t\t\t\t<field name=\"Est. Saving Percentage Ave (%)\" value=\"{0:F3}\" criteria=\"\" direction=\"\" units=\"\"/>", cntpow_On);

                            // These statistics come from status columns +5, +7 and +8 of the data
                            // rows.
                            printSampleData(swPower, site.NetworkFailures, _percentile, "", unavailableData, "Min CNO", "dbHz");
                            printSampleData(swPower, site.TTFFSamples, _percentile, "", unavailableData, "Cnt Margin", String.Empty);
                            printSampleData(swPower, site.EphStatusSamples, _percentile, String.Empty, unavailableData, "Loss", String.Empty);
                            swPower.WriteLine("\t\t\t</site>");
                        }//end of foreach

                        swReport.WriteLine("\t\t</environment>");
                        swPower.WriteLine("\t\t</environment>");
                    } //end foreach

                    swReport.WriteLine("\t</swVersion>");
                    swPower.WriteLine("\t</swVersion>");
                }                    
                
                // The error log and image list go inside the root element, so they must be written
                // before the closing </ACT> tags.
                printErrorsLog(dir, swReport);
                printErrorsLog(dir, swPower);
                printImageList(swReport, imageNameList);
                printImageList(swPower, imageNameListPower);
                swReport.WriteLine("</ACT>");
                // Each writer is closed before the HTML step, so the transform reads a complete
                // file.
                swReport.Close();
                swPower.WriteLine("</ACT>");
                swPower.Close();
                // Clearing here lets the next summary start from empty tables, since
                // SummaryModeACT only adds to them.
                reportDataHash.Clear();
                perRxSetupData.Clear();

                string htmlReportName = filenameReport.Replace(".xml", ".html");
                // Both reports use the same resetReport.xsl, found under the InstalledDirectory
                // app setting.
                string fxslName = ConfigurationManager.AppSettings["InstalledDirectory"] + @"\scripts\resetReport.xsl";
                GenerateHTMLReport(filenameReport, htmlReportName, fxslName);

                string htmlPowerName = filenamePower.Replace(".xml", ".html");
                GenerateHTMLReport(filenamePower, htmlPowerName, fxslName);
            }
            catch (System.Exception ex)
            {
                // On failure, any open writers are closed. Partly written XML files may remain in
                // dir.
                perRxSetupData.Clear();
                perRxSetupData.Clear();
                if (swReport != null)
                {
                    swReport.Close();
                }
                if (swPower != null)
                {
                    swPower.Close();
                }
                if (SolraRel.General.clsGlobal.ShowExceptionErr)
                {
                    MessageBox.Show(ex.Message + "\n\nStack Trace: " + ex.StackTrace, "Report Generate Error");
                }
            }
        }


        /// <summary>
        /// Inserts each gap between consecutive entries of timeGPS into gpsTimes and returns how
        /// many gaps exceed period plus percent of it; negative gaps are counted into below0Count.
        /// For example, period "10" and percent 50 give maxDiff 15, and times 0, 10, 26, 20 give
        /// gaps 10, 16 and -6, so the method returns 1 and sets below0Count to 1.
        /// </summary>
        protected int createTimeDiff(ref Analysis.Stats gpsTimes, ArrayList timeGPS, string period, int percent, ref int below0Count)
        {
            int cnt = 0;
            int MinusCount = 0;
            try
            {
                int periodValue = Convert.ToInt32(period);
                // Integer arithmetic: period 10 with percent 15 gives 10 + 150/100 = 11, not 11.5.
                int maxDiff = periodValue + periodValue * percent / 100;
                double diff = 0.0;
                // Starting at 1 means fewer than two times produce no gaps, and the method returns
                // 0.
                for (int f = 1; f < timeGPS.Count; f++)
                {
                    diff = (double)timeGPS[f] - (double)timeGPS[f - 1];
                    gpsTimes.InsertDataList(diff);
                    if (diff > maxDiff)
                        cnt++;
                    if (diff < 0)
                    {
                        MinusCount++;
                    }
                }
            }
            catch { }
            // A non-numeric period, or an entry that is not a boxed double, stops the loop. Counts
            // made before that point are still reported.
            below0Count = MinusCount;
            return cnt;
        }


        /// <summary>
        /// Sets _limitVal and report type 3, returns early when dir holds no .gps files, and
        /// otherwise delegates. A backslash is appended, so dir is expected without a trailing one.
        /// </summary>
        public void Summary_APM(string dir, double refLat, double refLon, double refAlt, string limitVal)
        {
            dir += @"\";
            DirectoryInfo d = new DirectoryInfo(dir);
            FileInfo[] fileList = d.GetFiles("*.gps");
            _limitVal = limitVal;
            _ttffReportType = 3;
            if (fileList.Length == 0)
            {
                return;
            }


            Summary_APM(dir, refLat, refLon, refAlt);
            GC.Collect();
        }

        /// <summary>
        /// Turns off error recomputation, stores the reference position in _rxNavData, converts
        /// each .gps file to CSV, then summarises through the overload that takes fixed column
        /// indices.
        /// </summary>
        public void Summary_APM(string dir, double refLat, double refLon, double refAlt)
        {
            ReCalcError = false;
            DirectoryInfo d = new DirectoryInfo(dir);
            FileInfo[] fileList = d.GetFiles("*.gps");
            string reportLimit = string.Empty;  //"1 fix 15 sec window";
            string csvLimit = string.Empty;     //"1 fix 15 seconds - ACQ rate = 46";
            string binaryFileName_noExtension = string.Empty;
            string resetType = string.Empty;
            string priority = string.Empty;
            int MIntervals = 0;
            if (fileList.Length == 0)
            {
                return;
            }
            _rxNavData.RefLat = refLat;
            _rxNavData.RefLon = refLon;
            _rxNavData.RefAlt = refAlt;
            foreach (FileInfo fi in fileList)
            {
                // The name is split on '-': part 1 is the reset type, part 2 the priority, part 3
                // the base name, the last part without ".gps" the report limit, and the
                // second-to-last part goes through getPriority. For "x-R-1-N-2-L.gps" this gives
                // R, 1, N, "L" and "Duty Cycle". A name with fewer than four parts throws here.
                var binaryFileNameList = fi.Name.Split(new char[] { '-' });
                MIntervals = binaryFileNameList.Length;
                resetType = binaryFileNameList[1];
                priority = binaryFileNameList[2];
                binaryFileName_noExtension = binaryFileNameList[3];
                reportLimit = binaryFileNameList[MIntervals - 1].Replace(".gps", string.Empty);
                csvLimit = getPriority(binaryFileNameList[MIntervals - 2]);

                // The full path is passed, together with the labels taken from the name.
                createCSVFromGPSforAPM(dir + fi.Name, binaryFileName_noExtension, reportLimit, csvLimit, resetType, priority);
            }
            // Runs once, after every file has been converted.
            Summary_APM(dir, 13, 14, 15, 10, 11, 12, TTFFReportType, 20);
            GC.Collect();
        }

        /// <summary>
        /// Maps "1" to "TBF" and "2" to "Duty Cycle". Any other text, including null, gives an
        /// empty string.
        /// </summary>
        private string getPriority(string prior)
        {
            string csvLimit = String.Empty;
            switch (prior)
            {
                case "1":
                    csvLimit = "TBF";
                    break;

                case "2":
                    csvLimit = "Duty Cycle";
                    break;

                default:
                    break;
            }
            return csvLimit;
        }
    }
}
