
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Globalization;
using System.Configuration;

using SolraRel.Analysis;
using SolraRel.Data;
using SolraRel.General;

using SolraRel.MessageHandling;
using System.Windows.Forms;



namespace SolraRel.Reporting
{
    public class PTFReport:Report
    {
        #region constructors
        private string m_LogsDirectory = null;
        private string m_Level = "Default";
        private PositionInLatLonAlt m_RefPosition = PositionInLatLonAlt.GetInvalid();
        // The VAUX, VMAIN and VIO samples of each log, keyed by the name of its _ptf.csv.
        private Hashtable m_PowerStats = new Hashtable();
        public PTFReport(string dir) : this(dir, -9999.0, -9999.0, -9999.0, "Unknown") { }
        public PTFReport(string logsDir, double refLat, double refLon, double refAlt, string level)
        {
            m_LogsDirectory = logsDir;
            m_RefPosition = new PositionInLatLonAlt();
            m_RefPosition.latitude = refLat;
            m_RefPosition.longitude = refLon;
            m_RefPosition.altitude = refAlt;
            m_Level = level;
        }
        #endregion constructors

        #region public
        public override void DoReport()
        {
            Summary_PTF(m_LogsDirectory, m_RefPosition.latitude, m_RefPosition.longitude, m_RefPosition.altitude, m_Level);
        }
        #endregion Public

        #region private
        /// <summary>
        /// Generate  EE summary report
        /// </summary>
        /// <param name="dir">Logging directory</param>
        private void Summary_PTF(string dir, double refLat, double refLon, double refAlt, string powLevel)
        {
            this.RefPosition.latitude = refLat;
            this.RefPosition.longitude = refLon;
            this.RefPosition.altitude = refAlt;

            int fMNum = -1;
            string fMName = string.Empty;
                
            string DUT = "Unknown";
            string fBuff = string.Empty;
            string csveefilePath = string.Empty;

            DateTime dateTimegpsfile = new DateTime();

            dir += '\\';


            DirectoryInfo getDir = new DirectoryInfo(dir);
            FileInfo[] GTfile = getDir.GetFiles("*.gps");
            if (GTfile.Length == 0)
                return;

            string newDir;
            newDir = getDir.FullName + "\\PTFSummaryEE\\";
            if (!Directory.Exists(newDir))
            {
                Directory.CreateDirectory(newDir);
            }


            string cnoLevel;
            string period;
            foreach (FileInfo file in GTfile)
            {
                vauxStats = new Stats();
                vmainStats = new Stats();
                vioStats = new Stats();

                
                cnoLevel = "Unknown";
                period = "Unknown";

                fBuff = file.Name.Replace(".gps", string.Empty);
                string[] splitArray = fBuff.Split(new char[] { '-' });
                fMNum = splitArray.Length;
                if (fMNum > 1) 
                {
                    fMName = splitArray[1];
                }
                else
                {
                    fMName = fBuff;
                }

                
                string testPattern = @"-(com|COM|tcp|TCP|i2c|I2C)\d+-(reset)*(?<testName>\w+)-(?<cno>-?\d+)-(?<period>-?\d+)-(?<duration>\d+\.*\d?)";
                Regex RgxExpTest = new Regex(testPattern, RegexOptions.Compiled);
                bool testInfoCheck = RgxExpTest.IsMatch(fBuff);
                if (testInfoCheck)
                {
                    cnoLevel = RgxExpTest.Match(fBuff).Result("${cno}");
                    string test = RgxExpTest.Match(fBuff).Result("${testName}");
                    period = RgxExpTest.Match(fBuff).Result("${period}");
                    DUT = RgxExpTest.Match(fBuff).Result("${duration}");
                }
                else
                {
                    cnoLevel = powLevel;
                    DUT = splitArray[fMNum - 1];
                    if (fMNum > 1)
                    {
                        period = splitArray[fMNum - 2];
                    }
                    else
                    {
                        period = splitArray[0];
                    }
                }
                csveefilePath = file.FullName.Replace(".gps", "_ptf.csv");
                createCSVFromGPSforPTF(file.FullName, csveefilePath, fMName, cnoLevel, DUT, period,ref dateTimegpsfile);
                PowerDataCalculation(dir, file.FullName, dateTimegpsfile);
                m_PowerStats[Path.GetFileName(csveefilePath)] = new Stats[] { vauxStats, vmainStats, vioStats };
            }
            
            Summary_PTF(dir, newDir, DUT, 12, 13, 14, 9, 10, 11, 2, 19);
            System.GC.Collect();
 
            return;

        }


        private void PowerDataCalculation(string dir, string dataFile, DateTime dateTimegpsFile)
        {
            try
            {
                if (Directory.Exists(dir + "\\PowerMeasurement"))
                {

                    // get a list of all the power measurement files in dir
                    DirectoryInfo getDir = new DirectoryInfo(dir + "\\PowerMeasurement");
                    FileInfo[] csvFile = getDir.GetFiles("*_powerMeas.csv");

                    StreamReader f = null;
                    string readFile;
                    // Open file and loop through to create the file lines

                    bool startFile = false;
                    foreach (FileInfo file in csvFile)
                    {
                        if (file.Name.Contains(Path.GetFileNameWithoutExtension(dataFile)))
                        {

                            f = file.OpenText();
                            while ((readFile = f.ReadLine()) != null)
                            {
                                if (!String.IsNullOrEmpty(readFile))
                                {
                                    if (!startFile)
                                    {
                                        string[] powStrData = readFile.Split(',');

                                        
                                            DateTime tempTime;
                                            if (DateTime.TryParseExact(powStrData[0].Trim(), new[] { "HH:mm:ss.fff", "HH:mm:ss.fffffff" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out tempTime))
                                            if (TimeSpan.Compare(tempTime.TimeOfDay, dateTimegpsFile.TimeOfDay) > 0)
                                            {
                                            startFile = true;
                                            }
                                    }
                                    if (startFile)
                                    {
                                        string[] powStrData = readFile.Split(',');

                                        if (powStrData.Length >= 4)
                                        {
                                            vauxStats.InsertSample(Convert.ToDouble(powStrData[1]));
                                            vmainStats.InsertSample(Convert.ToDouble(powStrData[2]));
                                            vioStats.InsertSample(Convert.ToDouble(powStrData[3]));
    }
                                    }
                                }
                            }

                            break;
                        }
                    }
                }
            }
            catch { }


            

        }
        private void createCSVFromGPSforPTF(string fileFullName, string csvFilePath, string dutID, string powLevel, string logTime, string period,ref DateTime dateTimegpsFile)
        {
            byte[] aidingFlags = new byte[sizeof(byte) * 255];
            string endHeader = END_HEADER_LINE;
            string n41 = string.Empty;
            string n4 = string.Empty;
            string n2 = string.Empty;
            string n67_1 = string.Empty;
            string n225_6 = string.Empty;
            string line = string.Empty;
            string strLine = string.Empty;
            string powerFields = string.Empty;

            int pttfCount = 0;

            int iLogTime = -1;
            int iPeriod = -1;
            int iPowLevel = -1;

            List<string> MsgBuffer = new List<string>(30);

            StreamReader fin = new StreamReader(fileFullName);
            StreamWriter fout = new StreamWriter(csvFilePath);
            int indexDataStart = 0;
            if (fin == null)
                return;

            if (fout == null)
                return;

            string SW_Ver = "Not Detect"; ;
            bool check0E = false;
            bool check0EFinished = true;
            bool ptfFinished = false;
            bool geoPosDone = false;
            bool checkMsg67_1 = false;
            bool checkMsgTTFF6 = false;
            bool getFirst0E = false;
            bool hdopazl = false;
            Int16 nSatInFix = 0;
            for (int i = 0; i < aidingFlags.Length; i++)
                aidingFlags[i] = 0;

            try
            {
                Int32.TryParse(powLevel, out iPowLevel);
                Int32.TryParse(period, out iPeriod);
                Int32.TryParse(logTime, out iLogTime);


                line = fin.ReadLine();

                indexDataStart = 0;
                if (line != null && line.Contains("(1)") && line.Contains("A0 A2"))
                {
                    //Retrieve index position of "A0A2...."
                    indexDataStart = line.IndexOf("A0 A2");
                    strLine = line.Substring(indexDataStart);
                }
                else
                    strLine = line;

                while (strLine != null)
                {
                    #region end of file

                    if (strLine.Contains("PTF stops"))
                    {
                        ptfFinished = true;
                    }
                    if (strLine.Contains("******passed all checks"))
                    {
                        pttfCount++;
                    }

                    #endregion end of file
                    #region SW ver
                    if (strLine.Contains("SW Version:"))
                    {
                        if (strLine.Contains("GSD"))
                        {
                            int i1 = strLine.IndexOf("GSD");
                            SW_Ver = strLine.Substring(i1, strLine.Length - i1);
                            SW_Ver = SW_Ver.TrimEnd(new char[] { '#' });
                            SW_Ver = SW_Ver.TrimEnd(new char[] { ' ' });
                            SW_Ver = SW_Ver.Replace("=", "_");
                        }
                        else
                        {
                            SW_Ver = strLine.Substring(strLine.IndexOf(':') + 1).TrimStart(new char[] { ' ' });
                        }
                    }
                    #endregion SW ver

                    #region ref position
                    if (strLine.Contains("Ref Location") && !ReCalcError)
                    {
                        string[] temp = strLine.Split(new char[] { ',' });
                        _rxNavData.RefLat = Convert.ToDouble(temp[1]);
                        _rxNavData.RefLon = Convert.ToDouble(temp[2]);
                        _rxNavData.RefAlt = Convert.ToDouble(temp[3]);
                        this.RefPosition.latitude = _rxNavData.RefLat;
                        this.RefPosition.longitude = _rxNavData.RefLon;
                        this.RefPosition.altitude = _rxNavData.RefAlt;

                        geoPosDone = true;

                    }
                    if ((strLine.StartsWith("A0 A2 00 0E DA 04 ") || strLine.StartsWith("A0 A2 00 16 DA 05 ") || strLine.StartsWith("A0 A2 00 2A DA 06 01 ")
                        || strLine.StartsWith("A0 A2 00 10 DA 08 ") && !strLine.Contains("A0 A2 00 10 DA 08 00 00 00 0A 00 00 00 00 00 00 00 00 00 00 00 EC B0 B3")))
                    {
                        if (!getFirst0E)
                        {

                            fout.WriteLine("SW Version = " + SW_Ver);
                            fout.WriteLine("DUT ID = " + dutID);
                            fout.WriteLine("Signal Level = {0}", iPowLevel);
                            fout.WriteLine("PTF Period = {0}", iPeriod);
                            fout.WriteLine("Test Duration = {0}", iLogTime);
                            fout.WriteLine(endHeader);
                            check0E = true;
                            getFirst0E = true;


                            int index = line.Trim().IndexOf("(1)");
                            string time = line.Trim().Substring(0, index - 1);
                            dateTimegpsFile = DateTime.ParseExact(time, "MM/dd/yyyy HH:mm:ss.fff", CultureInfo.InvariantCulture);


                        }
                    }
                    #endregion ref position


                    #region position msgs

                    if (check0E)
                    {
                        if (!geoPosDone)
                        {
                            _rxNavData.RefLat = RefPosition.latitude;
                            _rxNavData.RefLon = RefPosition.longitude;
                            _rxNavData.RefAlt = RefPosition.altitude;

                        }

                        #region check0E
                        if (strLine.StartsWith("30,"))
                        {

                            if (check0EFinished)//Record the msg data when check0E is false. Retrieving the msg data when check0E == true.
                            {
                                MsgBuffer.Add(strLine);
                            }
                            else//Clear the old data.
                            {
                                MsgBuffer.Clear();
                                MsgBuffer.Add(strLine);
                                check0EFinished = true;//Reset the flag when receive new message 0x41
                            }
                        }

                        if (strLine.StartsWith("41,"))
                        {
                            if (n41 != string.Empty)//for RXEE protocol case, every new msg 511 will overwrite the previous data due to there is only one "if (n41 == string.Empty)" judgeement
                            {
                                check0EFinished = false;
                            }
                            n41 = strLine;

                            string[] strDataArray = strLine.Split(new char[] { ',' });
                            ushort usTotalMsg = Convert.ToUInt16(strDataArray[2]);

                            byte bTotalMeas = (byte)(usTotalMsg & 0x7);
                            if (bTotalMeas > 0)
                            {
                                nSatInFix++;
                                hdopazl = true;
                            }

                        }
                        #endregion check0E

                        if (strLine.StartsWith("4,"))
                        {
                            n4 = strLine;
                            nSatInFix++;
                        }


                        if (strLine.StartsWith("2,"))
                        {
                            n2 = strLine;
                            nSatInFix++;
                        }


                        if (strLine.StartsWith("67,1,"))
                        {
                            if(n41==string.Empty)
                                check0EFinished = false;
                            n67_1 = strLine;

                        }

                        if (strLine.StartsWith("225,6") || strLine.StartsWith("225,06"))
                        {
                            n225_6 = strLine;
                            checkMsgTTFF6 = true;
                        }

                        if (checkMsgTTFF6)
                        {
                            //required messages
                            PTFFields fields = new PTFFields();
                            if (n41 != string.Empty)
                            {
                                n41 = n41.Replace(" ", "");
                                Hashtable m41 = clsGlobal.g_Protocols.ConvertCSVToHash(41, -1, "SSB", n41);
                                if (getMsg41DataFromHash(m41))
                                {
                                }
                                n41 = string.Empty;
                            }
                            if (n4 != string.Empty)
                            {
                                n4 = n4.Replace(" ", "");
                                Hashtable m4 = clsGlobal.g_Protocols.ConvertCSVToHash(4, -1, "SSB", n4);
                                string[] s4 = n4.Split(new char[] { ',' });
                                if (!checkMsg67_1)
                                {
                                    fout.WriteLine(fields.CaptionString());
                                    checkMsg67_1 = true;
                                }
                                if (getMsg4DataFromHash(m4, s4.Length,true))
                                {
                                }
                                n4 = string.Empty;
                            }
                            if (n2 != string.Empty)
                            {
                                n2 = n2.Replace(" ", "");
                                Hashtable m225 = clsGlobal.g_Protocols.ConvertCSVToHash(2, -1, "SSB", n2);
                                if (getMsg2DataFromHash(m225, ref aidingFlags))
                                {
                                }
                                n2 = string.Empty;
                            }
                            if (n67_1 != string.Empty)
                            {
                                n67_1 = n67_1.Replace(" ", "");
                                if (getMsg6701DataFromHash(n67_1, ref aidingFlags))
                                {

                                }
                                n67_1 = string.Empty;
                            }

                            if (MsgBuffer.Count > 0)
                            {
                                powerFields = processMessage30(MsgBuffer, aidingFlags);
                                MsgBuffer.Clear();
                                check0EFinished = true;//Clear MsgBuffer and reset flag when to write a new line.
                            }
                            if (n225_6 != string.Empty)
                            {
                                n225_6 = n225_6.Replace(" ", "");
                                Hashtable m225 = clsGlobal.g_Protocols.ConvertCSVToHash(225, 6, "SSB", n225_6);
                                if (getMsg225_6DataFromHash(m225))
                                {

                                }
                                n225_6 = string.Empty;
                                checkMsgTTFF6 = false;
                            }
                            fields.Tow.Value = _rxNavData.TOW;

                            fields.PowerType.Value   = "PTF";
                            fields.TTFFReport.Value  = _rxNavData.TTFFData.TTFFReport;
                            fields.TTFFSolraRel.Value = _rxNavData.TTFFData.TTFFSolraRel;
                            
                            fields.TTFFReset.Value   = _rxNavData.TTFFData.TTFFReset;
                            fields.TTFFAided.Value   = _rxNavData.TTFFData.TTFFAided;
                            fields.TTFFFirstNav.Value = _rxNavData.TTFFData.TTFFFirstNav;
                            
                            fields.Accuracy2D.Value = _rxNavData.FirstFix2DPositionError;
                            fields.AccuracyVertical.Value = _rxNavData.FirstFixVerticalPositionError;

                            fields.MeasLat.Value = _rxNavData.MeasLat;
                            fields.MeasLon.Value = _rxNavData.MeasLon;
                            fields.MeasAlt.Value = _rxNavData.MeasAlt;

                            fields.RefLat.Value = _rxNavData.RefLat;
                            fields.RefLon.Value = _rxNavData.RefLon;
                            fields.RefAlt.Value = _rxNavData.RefAlt;

                            fields.TimeError.Value = _rxNavData.TTFFData.TimeErr;
                            fields.TimeUnc.Value = _rxNavData.TTFFData.TimeUncer;
                            fields.FreqError.Value = _rxNavData.TTFFData.FreqErr;
                            fields.FreqUnc.Value = _rxNavData.TTFFData.FreqUncer;

                            fields.CNo.FromString(_rxNavData.CNoValueString);
                            fields.AvgCNo.Value = _rxNavData.AvgCNoValue;
                            fields.SvInFix.Value = _rxNavData.NumSVsInFix;

                            fields.AidingFlag.Value = _rxNavData.TTFFData.AidingFlags;
                            fields.EEStatus.Value = powerFields;

                            fields.GPSInFix.Value = _rxNavData.NumGPSSVsInFix_Msg67;
                            fields.GLOInFix.Value = _rxNavData.NumSVsInFix_Glonass;
                            fields.SBASInFix.Value = _rxNavData.NumSVsInFix_SBAS;

                            fields.HDop.Value = _rxNavData.FirstFixHDop;

                            fout.WriteLine(fields.ToString());
                            _rxNavData.initialize();
                            powerFields = string.Empty;

                            for (int i = 0; i < aidingFlags.Length; i++)
                                aidingFlags[i] = 0;
                            geoPosDone = false;
                            hdopazl = false;
                        }
                    }
                    #endregion position msgs

                    if (!hdopazl)
                    {
                        nSatInFix = 0;
                    }
                    //If PTF test been completed, further searching log file is meaningless.
                    if (ptfFinished)
                        break;

                    line = fin.ReadLine();

                    if (line != null && line.Contains("(1)") && line.Contains("A0 A2"))
                    {
                        //Retrieve index position of "A0A2...."
                        indexDataStart = line.IndexOf("A0 A2");
                        strLine = line.Substring(indexDataStart);
                    }
                    else
                        strLine = line;
                }

            }
            catch (Exception e)
            {
                if (clsGlobal.ScriptDone)
                {
                    MessageBox.Show("Exception in creating csv file: " + e.ToString() + "\n\nStack Trace: " + e.StackTrace);
                }
                if (fout != null)
                    fout.Close();
                if (fin != null)
                    fin.Close();
            }


            if (fout != null)
                fout.Close();
            if (fin != null)
                fin.Close();

            MsgBuffer.Clear();
        }

        private void Summary_PTF(string dir, string subDir, string logTime, int refLatIdx, int refLonIdx, int refAltIdx, int latIdx, int lonIdx,
            int altIdx, int ttffIdx, int startCNoIdx)
        {
            int numGpsChannel = 8;

            int maxMsg4 = clsGlobal.MAX_CHAN_MSG4;

            int numSatInFixIdx = maxMsg4 + startCNoIdx + 1;

            int hPosEstimateIdx = numSatInFixIdx + 2;

            string file = string.Empty;
            System.IO.StreamReader f = null;
            StreamWriter outFile = null;
            try
            {

                // get a list of all the ptf csv files in dir
                DirectoryInfo getDir = new DirectoryInfo(dir);
                FileInfo[] xmlFile = getDir.GetFiles("*_ptf.csv");
                string rxName = "N/A";
                if (xmlFile.Length == 0)
                    return;




                ArrayList mTTFFarray;

                #region Loop through files

                // Open file and loop through to create the file lines
                foreach (FileInfo file2 in xmlFile)
                {

                    if (file2.Length == 0)
                        continue;


                    f = file2.OpenText();

                    file = file2.Name;

                    mTTFFarray = new ArrayList();
                    //Get the cnoLevel, period, and duration from the logfile Name:"logFileName-COM1-reset-2-15-2400.csv"(Powerlevel-period-duration)
                    string testPattern = @"-(com|COM|tcp|TCP|i2c|I2C)\d+-(reset)*(?<testName>\w+)-(?<cno>-?\d+)-(?<period>-?\d+)-(?<duration>\d+\.*\d?)";
                    Regex RgxExpTest = new Regex(testPattern, RegexOptions.Compiled);
                    bool testInfoCheck = RgxExpTest.IsMatch(file);
                    string cnoLevel = "Unknown";
                    string testPeriod = "PTFwithReport";
                    string period = "Unknown";
                    string duration = "Unknown"; ;

                    if (testInfoCheck)
                    {
                        cnoLevel = RgxExpTest.Match(file).Result("${cno}");
                        testPeriod = RgxExpTest.Match(file).Result("${testName}");
                        period = RgxExpTest.Match(file).Result("${period}");
                        duration = RgxExpTest.Match(file).Result("${duration}");
                    }

                    #region SW_Ver
                    string readfield = "SW Version: Not detected";
                    string sw_line = f.ReadLine();

                    if (!String.IsNullOrEmpty(sw_line))
                    {
                        testPattern = @"SW Version\s*=\s*(?<swVer>.*)";
                        Regex RgxExpTestSW = new Regex(testPattern, RegexOptions.Compiled);
                        testInfoCheck = RgxExpTestSW.IsMatch(sw_line);
                        if (testInfoCheck)
                        {
                            readfield = RgxExpTestSW.Match(sw_line).Result("${swVer}").Trim();
                            readfield = Regex.Replace(readfield, @"[^\u0021-\u007E]", " ");
                            readfield = Regex.Replace(readfield, @"[\u003C-\u003E]", "_");
                            readfield = readfield.Replace("&", "_");
                        }
                    }
                    #endregion SW_Ver
                    #region RXNAME
                    Hashtable setupHeader = new Hashtable();
                    sw_line = f.ReadLine();
                    if (!String.IsNullOrEmpty(sw_line))
                    {
                        testPattern = @"DUT ID\s*=\s*(?<DUT_ID>.*)";
                        Regex RgxExpTestDUT = new Regex(testPattern, RegexOptions.Compiled);
                        testInfoCheck = RgxExpTestDUT.IsMatch(sw_line);
                        if (testInfoCheck)
                        {
                            rxName = RgxExpTestDUT.Match(sw_line).Result("${DUT_ID}").Trim();
                            rxName = rxName.Replace("&", "_");
                            readfield = string.Format("{0} {1}", readfield, rxName);

                            if (!perRxSetupData.ContainsKey(rxName))
                            {
                                setupHeader.Add("DUT ID ", rxName);
                            }
                        }
                    }
                    #endregion RXNAME
                    //Read Signal Level, Logging Duration, PTF Period here 
                    for (int hRead = 0; hRead < 3; hRead++)
                    {
                        sw_line = f.ReadLine();

                        if (sw_line == END_HEADER_LINE || String.IsNullOrEmpty(sw_line)) break;

                        string[] fields_str = sw_line.Split(new char[] { '=' }, 2);
                        if (cnoLevel == "Unknown" && fields_str[0].Contains("Signal Level"))
                            cnoLevel = fields_str[1].Trim();
                        else if (period == "Unknown" && fields_str[0].Contains("PTF Period"))
                            period = fields_str[1].Trim();
                        else if (duration == "Unknown" && fields_str[0].Contains("Test Duration"))
                            duration = fields_str[1].Trim();
                    }

                    int i = 0;
                    // Just in case the DUT info is not detectable, instead of counting by 14, judge by END_HEADER_LINE is safer for reading next .csv file, if all info very many, may result in fault such as NUMofLines >14, thus read wrong lines.
                    if (!perRxSetupData.ContainsKey(rxName))
                    {
                        while ((sw_line = f.ReadLine()) != null)
                        {
                            if (sw_line == END_HEADER_LINE) break;

                            if (sw_line == string.Empty) continue;

                            string[] setupItem = sw_line.Split(new char[] { '=' }, 2);
                            if (setupItem.Length > 1)
                            {
                                setupHeader.Add(setupItem[0].Trim().Replace("&", "_"), setupItem[1].Trim().Replace("&", "_"));
                            }
                            i++;

                        }
                        perRxSetupData.Add(rxName, setupHeader);
                    }
                    else
                    {
                        //Loop till until see End comment line
                        while ((sw_line = f.ReadLine()) != null && sw_line != END_HEADER_LINE) continue;
                    }

                    #region add to reportdatahash
                    if (testPeriod == "Unknown" && setupHeader.ContainsKey("Test ID "))
                        testPeriod = (string)setupHeader["Test ID "];

                    string line;
                    string strKeyByPeriod = string.Empty;
                    Header1DataClass aHeader1 = null;
                    PerEnvReport aPerEnv = null;
                    string generalInfo;

                    generalInfo = cnoLevel + ":" + period + ":" + duration;
                    switch (ReportLayout)
                    {
                        case ReportLayoutType.GroupBySWVersion:
                            {
                                strKeyByPeriod = generalInfo;
                                if (!reportDataHash.Contains(readfield))
                                {
                                    Header1DataClass aHeader = new Header1DataClass();

                                    reportDataHash.Add(readfield, aHeader);
                                }
                                aHeader1 = (Header1DataClass)reportDataHash[readfield];


                                if (!aHeader1.Header2DataHash.Contains(testPeriod))
                                {
                                    PerEnvReport aPerEnv1 = new PerEnvReport();
                                    aHeader1.Header2DataHash.Add(testPeriod, aPerEnv1);
                                }
                                aPerEnv = (PerEnvReport)aHeader1.Header2DataHash[testPeriod];

                                if (!aPerEnv.PerSiteData.Contains(generalInfo))
                                {
                                    ReportElements newElement = new ReportElements();
                                    aPerEnv.PerSiteData.Add(generalInfo, newElement);
                                }

                                aHeader1.Header2DataHash[testPeriod] = aPerEnv;
                                reportDataHash[readfield] = aHeader1;

                                #region save high level info to testsStatus
                                try
                                {
                                    string testStatusKey = string.Format("{0}_{1:F2}", testPeriod, generalInfo);
                                    if (clsGlobal.TestsStatus == null)
                                        clsGlobal.TestsStatus = new Hashtable();
                                    if (!clsGlobal.TestsStatus.ContainsKey(testStatusKey))
                                    {
                                        clsGlobal.TestsStatus.Add(testStatusKey, new System.Collections.Generic.List<HighLevelTestStatus>());
                                    }
                                    Boolean match = false;
                                    foreach (HighLevelTestStatus result in (System.Collections.Generic.List<HighLevelTestStatus>)clsGlobal.TestsStatus[testStatusKey])
                                    {
                                        if (result.swVersion.Contains(readfield) || readfield.Contains(result.swVersion))
                                        {
                                            match = true;
                                            break;
                                        }
                                    }
                                    if (!match)
                                    {
                                        HighLevelTestStatus testResult = new HighLevelTestStatus();
                                        testResult.rawDataPath = string.Format(@"..\{0}\{1}", testPeriod, file);
                                        testResult.swVersion = readfield;
                                        testResult.rtRaiseFileSubPath = file.Remove(file.LastIndexOf('_'));
                                        ((System.Collections.Generic.List<HighLevelTestStatus>)clsGlobal.TestsStatus[testStatusKey]).Add(testResult);
                                    }
                                }
                                catch { }
                                #endregion save high level info to testsStatus
                                break;
                            }
                        case ReportLayoutType.GroupByResetType:
                            {
                                strKeyByPeriod = rxName;
                                if (!reportDataHash.Contains(testPeriod))
                                {
                                    Header1DataClass aHeader = new Header1DataClass();
                                    reportDataHash.Add(testPeriod, aHeader);
                                }
                                aHeader1 = (Header1DataClass)reportDataHash[testPeriod];

                                if (!aHeader1.Header2DataHash.Contains(generalInfo))
                                {
                                    PerEnvReport aPerEnv1 = new PerEnvReport();
                                    aHeader1.Header2DataHash.Add(generalInfo, aPerEnv1);
                                }
                                aPerEnv = (PerEnvReport)aHeader1.Header2DataHash[generalInfo];

                                if (!aPerEnv.PerSiteData.Contains(rxName))
                                {
                                    ReportElements newElement = new ReportElements();
                                    aPerEnv.PerSiteData.Add(rxName, newElement);
                                }

                                aHeader1.Header2DataHash[generalInfo] = aPerEnv;
                                reportDataHash[testPeriod] = aHeader1;

                                break;
                            }
                        default:
                            strKeyByPeriod = string.Empty;
                            break;
                    }
                    #endregion add to reportdatahash

                    if (strKeyByPeriod != string.Empty)
                    {





                    ReportElements element = (ReportElements)aPerEnv.PerSiteData[strKeyByPeriod];
                    element.RxName = file;
                    Stats[] power = (Stats[])m_PowerStats[file];
                    if (power != null)
                    {
                        element.PowerUsageVAUX.DataList.AddRange(power[0].DataList);
                        element.PowerUsageVMAIN.DataList.AddRange(power[1].DataList);
                        element.PowerUsageVIO.DataList.AddRange(power[2].DataList);
                    }
                    line = f.ReadLine();
                    line = f.ReadLine();
                    while (line != null)
                    {
                        if (String.IsNullOrEmpty(line))
                        {
                            line = f.ReadLine();
                            continue;
                        }

                        PTFFields fields = new PTFFields();
                        fields.FromString(line);

                        double altError = -9999;
                        double tow = fields.Tow.Value;

                        double tttfReport = fields.TTFFReport.Value; //TTFF

                        double pos2DError = fields.Accuracy2D.Value; //pos2DError
                        double measAlt = fields.MeasAlt.Value; //measAlt

                        bool tow_OK = false;
                        if (tow == -9999)
                        {
                            tow_OK = false;
                        }
                        else
                        {
                            tow_OK = true;
                        }

                        int numSatInFix = fields.SvInFix.Value;

                        if (ReCalcError)//RecalcEE Flag
                        {

                            this.RefPosition.latitude = fields.RefLat.Value;
                            this.RefPosition.longitude = fields.RefLon.Value;
                            this.RefPosition.altitude = fields.RefAlt.Value;

                            double measLat = fields.MeasLat.Value;
                            double measLon = fields.MeasLon.Value;
                            double measAlt1 = fields.MeasAlt.Value;

                            if (measLat == -9999 || measLon == -9999)
                            {
                                pos2DError = -9999;
                            }
                            else
                            {
                                _positionErrorCalcEngine.GetPositionErrorsInMeter(measLat, measLon, measAlt1, RefPosition.latitude, RefPosition.longitude, RefPosition.altitude);
                                pos2DError = _positionErrorCalcEngine.HorizontalError;
                            }
                        }

                        //if meas alt is -9999, altError
                        if (measAlt != -9999)
                        {
                            altError = Math.Abs(measAlt - RefPosition.altitude);
                        }



                        if (tow_OK && numSatInFix > 0)
                        {

                            #region parse numSatInFix
                            if (numSatInFix > 0 && numSatInFix <= 3)
                            {
                                element.NumberOf3SVOrLessFix += 1;
                            }
                            #endregion parse numSatInFix



                            try
                            {

                                getEEType(ref element, fields.EEStatus.Value);
                            }
                            catch { }

                            element.NumberOfGPSInFix.InsertSample(fields.GPSInFix.Value);
                            element.NumberOfGLOInFix.InsertSample(fields.GLOInFix.Value);
                            element.NumberOfSBASInFix.InsertSample(fields.SBASInFix.Value);
                        }

                        try
                        {
                            if (tttfReport != -9999)
                            {
                                element.TTFFSamples.InsertDataList(tttfReport);
                            }
                            if (tow_OK)
                            {
                                mTTFFarray.Add(tow);
                                element.Position2DErrorSamples.InsertDataList(pos2DError);
                                element.VerticalErrorSamples.InsertDataList(altError);
                                foreach (double data in fields.CNo.Values)
                                {
                                    double cno = (double)data;
                                    if (cno != 0) element.CNOSamples.InsertDataList(cno);
                                }
                            }

                        }
                        catch (FormatException e)
                        {
                            string d;
                            d = e.ToString();
                        }
                        line = f.ReadLine();
                    }

                    int timeIntervalLimit = Convert.ToInt32(LimitVal);

                    element.NumberOfMisses = createTimeDiff(ref element.Position3DErrorSamples, mTTFFarray, period, timeIntervalLimit, ref element.NumberOf2DOutOfLimits);



                    //Finished reading input file
                    f.Close();

                    #region EE_result
                    if (element.TotalEECount > 0)
                    {
                        string newFilePath = subDir + file.Replace(".csv", "EE.csv");
                        outFile = new System.IO.StreamWriter(newFilePath);

                        outFile.WriteLine(string.Format("SW Version = {0}", readfield));
                        outFile.WriteLine(string.Format("DUT Name = {0}", rxName));
                        outFile.WriteLine(string.Format("FileName = {0}", file2.Name));

                        double totalCount = element.TotalEECount == 0 ? 1 : element.TotalEECount;

                        for (int i1 = 0; i1 < element.EphFlagSamples.Length; i1++)
                        {
                            outFile.WriteLine(string.Format("{0} Count/Percentage = {1}/{2:F2}  {3}/{4:F2}", (EEDay)i1,
                                element.EphFlagSamples[i1], element.EphFlagSamples[i1] * 100 / totalCount,
                                element.EphFlagSamples_Glonass[i1], element.EphFlagSamples_Glonass[i1] * 100 / totalCount));
                        }
                        //Add comment line
                        outFile.WriteLine(END_HEADER_LINE);
                        outFile.Close();
                    }
                    #endregion EE_result

                }

                }
                writeSummaryXMLFilePTF(dir);
                WriteReportXML(subDir, null, "EE PTF Summary");
                #endregion Loop through files
            }
            catch (Exception e)
            {
                if (f != null)
                {
                    f.Close();
                }
                if (outFile != null)
                    outFile.Close();
                perRxSetupData.Clear();
                reportDataHash.Clear();
                if (clsGlobal.ScriptDone)
                    MessageBox.Show(string.Format("Error process file {0}\n\n {1}", file, e.Message) + "\n\nStack Trace: " + e.StackTrace, "ERROR");
                return;
            }
            if (f != null)
            {
                f.Close();
            }
            if (outFile != null)
                outFile.Close();
            perRxSetupData.Clear();
            reportDataHash.Clear();
        }

        #region create report
        private void writeSummaryXMLFilePTF(string dir)
        {
            string newFile = dir + "\\SummaryReportPTF.xml";
            HighLevelTestStatus testResult=null;
            StreamWriter outFile = new System.IO.StreamWriter(newFile);
            try
            {
                outFile.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                outFile.WriteLine("<PTF>");
                int seqNum = 0;
                List<string> imagesList = new List<string>();

                foreach (string swVer in reportDataHash.Keys)
                {
                    Header1DataClass aHeader1 = (Header1DataClass)reportDataHash[swVer];
                    outFile.WriteLine("\t<swVersion name=\"{0}\">", swVer + " PTF Test");
                    ArrayList keyList = new ArrayList();
                    foreach (string key in aHeader1.Header2DataHash.Keys)
                    {
                        keyList.Add(key);

                    }

                    keyList.Sort();

                    foreach (string keyItem in keyList)
                    {
                        PerEnvReport aPerEnv = (PerEnvReport)aHeader1.Header2DataHash[keyItem];

                        //For Group By Reset Type
                        if (ReportLayout == ReportLayoutType.GroupByResetType)
                        {
                            seqNum++;
                        }
                        //For Group By SW Version
                        else
                        {
                            seqNum = 1;
                        }

                        string imagefileName = keyItem + seqNum.ToString() + ".jpg";
                        string showPicStyle = "Style" + seqNum.ToString();

                        imagesList.Add(imagefileName);

                        outFile.WriteLine("\t\t<environment name=\"{0}\" plotImage=\"{1}\"  showpicturestyle=\"{2}\">", string.Empty, imagefileName, showPicStyle);

                        //Sort dataset by period
                        ArrayList sortKeyList = new ArrayList(aPerEnv.PerSiteData.Keys);
                        sortKeyList.Sort();

                        int count = 0;
                        int maxslevel = 0;

                        foreach (string childItem in sortKeyList)
                        {
                            ReportElements element = (ReportElements)aPerEnv.PerSiteData[childItem];
                            string[] levelvalues = childItem.Split(':');

                            int svalue;
                            try
                            {
                                svalue = Convert.ToInt32(levelvalues[1]);
                            }
                            catch
                            {
                                svalue = -9999;
                            }
                            if (maxslevel < svalue)
                                maxslevel = svalue;

                            #region Inputs Matlab
                            try
                            {
                                string testStatusKey = string.Format("{0}_{1},{2}", keyItem, childItem, swVer);

                                testResult = getHighLevelTestStatusBySW(testStatusKey);

                                if (testResult != null)
                                {
                                    testResult.detailReportPath = string.Format(@"..\{0}\SummaryReportPTF.html", keyItem);
                                    testResult.passFail = eTestStatus.PASS;
                                }

                            }
                            catch { }
                            #endregion Inputs Matlab

                            count++;
                            outFile.WriteLine("\t\t\t<site>");
                            printPTFSummary(outFile, ReportLayout == ReportLayoutType.GroupByResetType ? keyItem : childItem, element);

                            printSampleData(outFile, element.TTFFSamples, Percentile, TTFFLimit, -9999, "TTFF", "sec");
                            printSampleData(outFile, element.Position2DErrorSamples, Percentile, HrErrLimit, -9999, "2-D Error", "m");
                            printSampleData(outFile, element.VerticalErrorSamples, Percentile, VerticalErrLimit, -9999, "Vertical Error", "m");
                            printSampleData(outFile, element.CNOSamples, Percentile, "", -9999, "CNO", "dbHz");
                            printSampleData(outFile, element.PowerUsageVAUX, Percentile, "", -9999, "VAUX", "mA");
                            printSampleData(outFile, element.PowerUsageVMAIN, Percentile, "", -9999, "VMAIN", "mA");
                            printSampleData(outFile, element.PowerUsageVIO, Percentile, "", -9999, "VIO", "mA");

                            outFile.WriteLine("\t\t\t</site>");
                        }
                        outFile.WriteLine("\t\t</environment>");
                    }
                    outFile.WriteLine("\t</swVersion>");
                }


                printErrorsLog(dir, outFile);
                printImageList(outFile, imagesList);
                outFile.WriteLine("</PTF>");
                outFile.Close();
                reportDataHash.Clear();
                perRxSetupData.Clear();
                string htmlFilePath = newFile.Replace(".xml", ".html");
                GenerateHTMLReport(newFile, htmlFilePath, ConfigurationManager.AppSettings["InstalledDirectory"] + "\\scripts" + "\\resetReport.xsl");


            }
            catch (Exception e1)
            {
                perRxSetupData.Clear();
                perRxSetupData.Clear();
                if (outFile != null)
                    outFile.Close();
                if (clsGlobal.ScriptDone)
                    MessageBox.Show(e1.Message + "\n\nStack Trace: " + e1.StackTrace, "Report Generate Error");
                return;
            }
            GC.Collect();
        }
        #endregion create report
        private void printPTFSummary(StreamWriter f, string generalInfo, ReportElements workingElement)
        {

            string[] generalInfoToken = generalInfo.Split(':');
            double refLat = RefPosition.latitude;
            double refLon = RefPosition.longitude;
            double refAlt = RefPosition.altitude;

            int nttffSamples = workingElement.TTFFSamples.Samples;
            int numberOf3SVOrLessFix = workingElement.NumberOf3SVOrLessFix;

            if (f == null) return;

            try
            {
                Convert.ToDouble(generalInfoToken[1]);
                Convert.ToDouble(generalInfoToken[2]);
            }
            catch
            {

            }

            f.WriteLine("\t\t\t\t<field name=\"Signal Level (dBm/dB-Hz)\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", generalInfoToken[0]);
            f.WriteLine("\t\t\t\t<field name=\"Reference Latitude/Lontitude/Altitude\" value=\"{0}/{1}/{2}\" criteria=\"\" direction=\"\" units=\"\"/>", refLat, refLon, refAlt);
            f.WriteLine("\t\t\t\t<field name=\"Logging Duration (sec)\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", generalInfoToken[2]);
            f.WriteLine("\t\t\t\t<field name=\"PTF Period (sec)\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", generalInfoToken[1]);
            f.WriteLine("\t\t\t\t<field name=\"# TTFF Samples\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", nttffSamples);

            if (numberOf3SVOrLessFix >= 0)
                f.WriteLine("\t\t\t\t<field name=\"3SVs Fix Count\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", numberOf3SVOrLessFix);
        }
        #endregion private

    }
}
