namespace SolraRel.Reporting
{
    using Microsoft.Scripting.Hosting;
    using SolraRel.Communication;
    using SolraRel.General;
    using SolraRel.MessageHandling;
    using SolraRel.Utilities;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Speech.Synthesis;
    using System.Text;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using System.Xml;

    public partial class Report : IDisposable
    {
        // Static Methods
        private static bool validateOtherNMEA(XmlElement node, string valStr)
        {
            bool flag = false;
            bool flag2 = false;
            int num = 0;
            // An empty field is never reported as an error. Optional NMEA fields may be blank.
            if (string.IsNullOrEmpty(valStr))
            {
                return flag;
            }
            string attribute = node.GetAttribute("datatype");
            if (node.GetAttribute("value") == string.Empty)
            {
                flag2 = true;
            }
            if (flag2)
            {
                string[] strArray = node.GetAttribute("min").Split(new char[] { '|' });
                string[] strArray2 = node.GetAttribute("max").Split(new char[] { '|' });
                int length = strArray.Length;
                int num4 = strArray2.Length;
                if (length != num4)
                {
                    AppLog(string.Format("XML node: {0} has min and max fields defined Error!!!", node.Name));
                }
                if (attribute == "INT")
                {
                    int num5 = -1;
                    int num10 = 0x270f;
                    int num11 = -9999;
                    try
                    {
                        num5 = Convert.ToInt32(valStr);
                    }
                    catch
                    {
                        num5 = -9999;
                    }
                    num = 0;
                    for (int i = 0; i < length; i++)
                    {
                        try
                        {
                            num10 = Convert.ToInt32(strArray[i]);
                            num11 = Convert.ToInt32(strArray2[i]);
                        }
                        catch
                        {
                            // Unparsable bounds become an inverted range (min 9999, max -9999), so
                            // that pair can never match.
                            num10 = 0x270f;
                            num11 = -9999;
                        }
                        // The -9999 sentinel marks a field that did not parse, so it never counts
                        // as in range, even when a configured range contains -9999.
                        if ((num5 != -9999) && ((num5 >= num10) && (num5 <= num11)))
                        {
                            num++;
                        }
                    }
                }
                else if (attribute == "DOUBLE")
                {
                    double num8 = -9999.0;
                    double num9 = 9999.0;
                    double num12 = -9999.0;
                    try
                    {
                        num8 = Convert.ToDouble(valStr);
                    }
                    catch
                    {
                    }
                    num = 0;
                    for (int num7 = 0; num7 < length; num7++)
                    {
                        try
                        {
                            num9 = Convert.ToDouble(strArray[num7]);
                            num12 = Convert.ToDouble(strArray2[num7]);
                        }
                        catch
                        {
                            // The bounds are inverted here the same way as in the INT branch, so a
                            // bad pair never matches.
                            num9 = 9999.0;
                            num12 = -9999.0;
                        }
                        if ((num8 != -9999.0) && ((num8 >= num9) && (num8 <= num12)))
                        {
                            num++;
                        }
                    }
                }
            }
            else
            {
                string[] strArray3 = node.GetAttribute("value").Split(new char[] { '|' });
                int num3 = strArray3.Length;
                if (attribute == "INT")
                {
                    int num13 = -9999;
                    int num14 = -9999;
                    try
                    {
                        num14 = Convert.ToInt32(valStr);
                    }
                    catch
                    {
                    }
                    num = 0;
                    for (int num6 = 0; num6 < num3; num6++)
                    {
                        try
                        {
                            num13 = Convert.ToInt32(strArray3[num6]);
                        }
                        catch
                        {
                            // An unparsable allowed value becomes 9999, so a field that reads 9999
                            // would match it.
                            num13 = 0x270f;
                        }
                        // This check has no sentinel guard, so a field that fails to parse (left
                        // at -9999) matches a configured value of -9999.
                        if (num14 == num13)
                        {
                            num++;
                        }
                    }
                }
                else if (attribute == "DOUBLE")
                {
                    double num16 = -9999.0;
                    double num17 = -9999.0;
                    try
                    {
                        num16 = Convert.ToDouble(valStr);
                    }
                    catch
                    {
                    }
                    num = 0;
                    for (int num15 = 0; num15 < num3; num15++)
                    {
                        try
                        {
                            num17 = Convert.ToDouble(strArray3[num15]);
                        }
                        catch
                        {
                            num17 = -9999.0;
                        }
                        if ((num16 != -9999.0) && (num16 == num17))
                        {
                            num++;
                        }
                    }
                }
                else if (attribute == "TEXT")
                {
                    num = 0;
                    char[] ch = valStr.ToCharArray();
                    for (int num18 = 0; num18 < ch.Length; num18++)
                    {
                        for (int i = 0; i < strArray3.Length; i++)
                        {
                            if (ch[num18].ToString() == strArray3[i])
                            {
                                num++;
                            }
                        }
                    }
                    // Every character of the field must appear among the allowed "|" values; only
                    // then is the count collapsed to 1 so the single-match test below passes.
                    if (num == ch.Length)
                    {
                        num = 1;
                    }
                }
            }
            // The field counts as valid only when exactly one range or value matched. Zero matches
            // fail, and so do two or more overlapping ranges or duplicate listed values.
            if (num != 1)
            {
                flag = true;
            }
            return flag;
        }

        private static bool validateDateNMEA(string valStr)
        {
            bool flag = false;
            if (string.IsNullOrEmpty(valStr))
            {
                return flag;
            }
            int num = -1;
            try
            {
                num = Convert.ToInt32(valStr);
            }
            catch
            {
                // After a parse failure, -9999 splits into day 0 and month -99, so the range
                // checks below flag it.
                num = -9999;
            }
            // The value is read as DDMMYY, for example 230415 gives day 23, month 4, year 15.
            // Parsing is numeric, so a leading zero adds nothing: 010115 reads as 10115 and gives
            // day 1, month 1, year 15.
            int num2 = num / 0x2710;
            num -= num2 * 0x2710;
            int num3 = num / 100;
            int num4 = num - (num3 * 100);
            if ((num2 < 1) || (num2 > 0x1f))
            {
                flag = true;
            }
            if ((num3 < 1) || (num3 > 12))
            {
                flag = true;
            }
            if ((num4 < 0) || (num4 > 0x63))
            {
                flag = true;
            }
            return flag;
        }

        private static bool validateLatLonNMEA(XmlElement node, string valStr)
        {
            bool flag = false;
            if (string.IsNullOrEmpty(valStr))
            {
                return flag;
            }
            int num = -1;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = -1.0;
            double num5 = -1.0;
            // Keys starting with "Lat" get the 90 degree limit, and every other key is treated as
            // longitude with a 180 limit.
            if (node.GetAttribute("key").StartsWith("Lat"))
            {
                num3 = 90.0;
            }
            else
            {
                num3 = 180.0;
            }
            try
            {
                num5 = Convert.ToDouble(valStr);
            }
            catch
            {
                num5 = -9999.0;
            }
            // NMEA coordinates are given as (d)ddmm.mmmm. For 4807.038: 48 + 7.038/60 = 48.1173
            // degrees. The hemisphere is a separate field, so only the 0 to 90 or 0 to 180 range
            // is checked.
            num = (int)(num5 / 100.0);
            num *= 100;
            num4 = (((double)num) / 100.0) + ((num5 - ((double)num)) / 60.0);
            if ((num4 < num2) || (num4 > num3))
            {
                flag = true;
            }
            return flag;
        }

        private static bool validateUTCNMEA(string valStr)
        {
            int num;
            bool flag = false;
            if (string.IsNullOrEmpty(valStr))
            {
                return flag;
            }
            double num2 = -1.0;
            double num3 = 0.0;
            double num4 = -1.0;
            try
            {
                num2 = Convert.ToDouble(valStr);
            }
            catch
            {
                // The -9999 fallback gives a negative hour, so an unparsable time is always
                // flagged.
                num2 = -9999.0;
            }
            // The value is read as hhmmss.sss, for example 123519.25 gives 12 h, 35 min, 19.25 s.
            // Seconds must fall in [0, 60), so a leap second of 60 is flagged.
            num = (int)(num2 / 10000.0);
            num4 = num2 % 10000.0;
            int num5 = (int)(num4 / 100.0);
            num3 = num4 % 100.0;
            if ((num < 0) || (num > 0x17))
            {
                flag = true;
            }
            if ((num5 < 0) || (num5 > 0x3b))
            {
                flag = true;
            }
            if ((num3 < 0.0) || (num3 >= 60.0))
            {
                flag = true;
            }
            return flag;
        }

        private static int validateNumberOfFieldsNMEA(XmlElement myElement, StreamWriter sw, int cnt, string msgID, string message)
        {
            string[] strArray = message.Split(new char[] { ',' });
            int num = 0;
            int item = 0;
            // GSV sentences vary in length with the satellites in view, so the fixed count of XML
            // child elements cannot be used for them.
            if ((msgID == "GPGSV") || (msgID == "GLGSV"))
            {
                item = validateNumOfFieldsMsgGSV(msgID, strArray);
            }
            else
            {
                // Comment nodes are skipped so that only real field definitions make up the
                // expected comma-separated field count.
                for (int i = 0; i < myElement.ChildNodes.Count; i++)
                {
                    if (myElement.ChildNodes[i].NodeType != XmlNodeType.Comment)
                    {
                        num++;
                    }
                }
                if (strArray.Length != num)
                {
                    item++;
                }
            }
            if (item > 0)
            {
                // Commas are replaced with ";" so the raw sentence stays in a single CSV column.
                sw.WriteLine(string.Format("{0},{1},Total Fields Error,{2},{3}", new object[] { msgID, cnt, num, message.Replace(",", ";") }));
            }
            return item;
        }

        private static int validateNumOfFieldsMsgGSV(string msgID, string[] fields)
        {
            int num = 0;
            int length = fields.Length;
            int num2 = 0;
            int num3 = -1;
            if (length < 3)
            {
                num++;
                return num;
            }
            // Fields 1 and 2 are the total message count and this message's number. When both are
            // empty, the sentence cannot be placed in its sequence.
            if ((fields[1] == string.Empty) && (fields[2] == string.Empty))
            {
                num++;
                return num;
            }
            // The split length must be a multiple of 4 (the header plus 4-field satellite blocks),
            // and the quotient is compared with 5. A full sentence, 4 satellites plus the header
            // group, gives 20 fields and 5 groups.
            num2 = length / 4;
            num3 = length % 4;
            if (num3 != 0)
            {
                num++;
                return num;
            }
            // Only the last message of a group (number == total) may carry fewer satellites. Every
            // earlier one must be full.
            if (fields[2] == fields[1])
            {
                if (num2 > 5)
                {
                    num++;
                }
                return num;
            }
            if (num2 != 5)
            {
                num++;
            }
            return num;
        }

        private static int validateChecksumNMEA(StreamWriter sw, int cnt, string msgID, string message)
        {
            string str = HelperFunctions.GetNMEAChecksum(message);
            if (!message.Contains("*"))
            {
                writeErrorToFileCSV(sw, string.Format("{0},{1},Checksum Error,{2},{3}", new object[] { msgID, cnt, str, message.Replace(",", ";") }));
                return 1;
            }
            // The text after "*" is compared as-is with the computed checksum, so any case
            // difference or trailing characters count as an error.
            string str2 = message.Substring(message.IndexOf('*') + 1);
            if (str2 != str)
            {
                writeErrorToFileCSV(sw, string.Format("{0},{1},Checksum Error,{2},{3}", new object[] { msgID, cnt, str, message.Replace(",", ";") }));
                return 1;
            }
            return 0;
        }

        public static void CreateProtocolCoverageReportV2(string dirPath)
        {
            List<string> logFiles = new List<string>();
            List<string> xmlFiles = new List<string>();
            string timeStamp = DateTime.Now.ToString("MMddyyyy_HHmmss");
            string summaryPath = dirPath + "\\ProtocolCoverageSummary-" + timeStamp + ".log";
            // pcLogFileSw is a shared static writer that later summary steps write to. This method
            // must open it before they run and close it at the end.
            pcLogFileSw = new StreamWriter(summaryPath);
            string errorPath = summaryPath.Replace(".log", "-ErrorDetails.csv");
            StreamWriter errorSw = new StreamWriter(errorPath);
            // This communication manager and its receiver objects are used only to decode the log
            // files. They are disposed after the run.
            CommunicationManager comm = new CommunicationManager(false);
            comm.RxCtrl = new OSPReceiver();
            comm.RxCtrl.ResetCtrl = new OSPReset();
            string msg = string.Format("Starting Protocol Coverage Summary processing of directory {0}", dirPath);
            if (!Abort)
            {
                AppLog(msg);
                // The master message list must be loaded before any log is counted, so that every
                // coverage count starts from the known message set.
                ReadOSPMasterListIntoMsgCounts();
                List<string> gpsFiles = RecuresivelyBuildFilenameList("*.gps", dirPath);
                List<string> gp2Files = RecuresivelyBuildFilenameList("*.gp2", dirPath);
                foreach (string file in gpsFiles)
                {
                    // The abort check is made per file. A partial list still goes to the totals
                    // report below.
                    if (Abort)
                    {
                        break;
                    }
                    logFiles.Add(file);
                }
                foreach (string file in gp2Files)
                {
                    if (Abort)
                    {
                        break;
                    }
                    logFiles.Add(file);
                }
                msg = "Starting to create Protocol Coverage Count XML files";
                if (!Abort)
                {
                    AppLog(msg);
                    errorSw.WriteLine("File,Mid_Sid,Type,Value,Expected Value,Fail,Line Number");
                }
                foreach (string file in logFiles)
                {
                    if (Abort)
                    {
                        break;
                    }
                    string xmlFile = CreateProtocolCoverageCountXMLFileV2(comm, errorSw, file);
                    xmlFiles.Add(xmlFile);
                }
                msg = "Completed creating Protocol Coverage Count XML files";
                if (!Abort)
                {
                    AppLog(msg);
                }
                // The totals run even when an abort interrupted the XML creation.
                // GenProtocolCovDone records whether the run finished.
                CreateProtocolCoverageTotalsReport(dirPath, xmlFiles, logFiles);
            }
            msg = string.Format("*** Completed Protocol Coverage Summary Report for {0} ***", dirPath);
            Console.WriteLine(msg);
            AppLog(msg);
            errorSw.Close();
            pcLogFileSw.Close();
            comm.Dispose();
            xmlFiles.Clear();
            logFiles.Clear();
            clsGlobal.GenProtocolCovDone = !Abort;
        }

        /// <summary>
        /// This rebuilds only the totals from ProtocolCoverage*.xml files already in the folder.
        /// The log list stays empty, so no log is decoded again.
        /// </summary>
        public static void ResumeCreationOfDirectoryProtocolCoverageReport(string dirPath)
        {
            List<string> logFiles = new List<string>();
            string timeStamp = DateTime.Now.ToString("MMddyyyy_HHmmss");
            string summaryPath = dirPath + "\\ProtocolCoverageSummary-" + timeStamp + ".log";
            pcLogFileSw = new StreamWriter(summaryPath);
            string msg = string.Format("Starting Protocol Coverage Summary processing of directory {0}", dirPath);
            AppLog(msg);
            List<string> xmlFiles = RecuresivelyBuildFilenameList("ProtocolCoverage*.xml", dirPath);
            msg = "Completed creating Protocol Coverage Count XML files";
            AppLog(msg);
            CreateProtocolCoverageTotalsReport(dirPath, xmlFiles, logFiles);
            msg = string.Format("*** Completed Protocol Coverage Summary Report for {0} ***", dirPath);
            Console.WriteLine(msg);
            AppLog(msg);
            pcLogFileSw.Close();
            xmlFiles.Clear();
            logFiles.Clear();
        }

        public void Summary_PMS(string dir, string testname, string xmlConfigFile, string protocol, bool isAidingTest)
        {
            if (protocol == "NMEA")
            {
                SummaryNMEA_PMS(dir, testname, xmlConfigFile, isAidingTest);
                return;
            }
            SummaryOSP_PMS(dir, testname, xmlConfigFile, isAidingTest);
        }

        private void SummaryNMEA_PMS(string dir, string testname, string xmlConfigFile, bool isAidingTest)
        {
        }

        public void SummaryOSP_PMS(string dir, string testname, string xmlConfigFile, bool isAidingTest)
        {
            DirectoryInfo directory = new DirectoryInfo(dir);
            FileInfo[] files = directory.GetFiles("*.gps");
            // Without .gps logs there is nothing to check, and no report or global state is
            // touched.
            if (files.Length == 0)
            {
                return;
            }
            string protocol = null;
            string result = "Not Detect";
            string csvDir = "\\messageSequences_CSV";
            string title = "Protocol Input Message Sequencing Verification";
            // The global lists are filled by createMsgItem while sequences are built. They must
            // exist before buildMsgSequences and are cleared and set to null afterwards.
            clsGlobal.MsgInputsSent = new ArrayList();
            if (isAidingTest)
            {
                clsGlobal.ResponseMsgs = new ArrayList();
            }
            // A null result means the config failed to load or held an NMEA section; the run then
            // stops without a report.
            Hashtable sequences = buildMsgSequences(dir, ref protocol, xmlConfigFile, isAidingTest);
            if (sequences == null)
            {
                return;
            }
            int reportCount = 0;
            int status = -1;
            foreach (FileInfo file in files)
            {
                result = "Not Detect";
                if (isAidingTest)
                {
                    status = createProtocolMsgAidingSeqsCSV(sequences, ref result, file.FullName, csvDir, testname, xmlConfigFile, protocol);
                }
                else
                {
                    status = createProtocolMsgSequencesCSV(sequences, ref result, file.FullName, csvDir, testname, xmlConfigFile, protocol);
                }
                if (status > 0)
                {
                    reportCount++;
                }
                // A status of 0 is reported as UNKNOWN. Any other value is cast straight to
                // eTestStatus, and only positive values count toward writing the report.
                if (status == 0)
                {
                    buildSumTestResultItem(file, xmlConfigFile, testname, result, eTestStatus.UNKNOWN);
                }
                else
                {
                    buildSumTestResultItem(file, xmlConfigFile, testname, result, (eTestStatus)status);
                }
            }
            clsGlobal.MsgInputsSent.Clear();
            clsGlobal.MsgInputsSent = null;
            if (isAidingTest)
            {
                clsGlobal.ResponseMsgs.Clear();
                clsGlobal.ResponseMsgs = null;
            }
            sequences.Clear();
            PlotsNeeded = false;
            if (reportCount > 0)
            {
                WriteReportXML(dir, csvDir, title);
            }
            GC.Collect();
        }

        private Hashtable buildMsgSequences(string outDir, ref string protocol, string xmlConfigFile, bool isAidingTest)
        {
            string configPath = string.Empty;
            string installedDir = ConfigurationManager.AppSettings["InstalledDirectory"];
            // Names starting with "Sequences" already include that subfolder, so it is not added
            // twice.
            if (xmlConfigFile.StartsWith("Sequences"))
            {
                configPath = installedDir + "\\Protocols\\Protocol_Coverage\\" + xmlConfigFile;
            }
            else
            {
                configPath = installedDir + "\\Protocols\\Protocol_Coverage\\Sequences\\" + xmlConfigFile;
            }
            XmlDocument document = new XmlDocument();
            // With no resolver set, the config load never fetches external DTDs or entities.
            document.XmlResolver = null;
            try
            {
                document.Load(configPath);
            }
            catch
            {
                return null;
            }
            XmlElement documentElement = document.DocumentElement;
            Hashtable sequences = new Hashtable();
            foreach (XmlNode protocolNode in documentElement)
            {
                if (protocolNode.NodeType == XmlNodeType.Comment)
                {
                    continue;
                }
                // Each non-comment root child needs a "name" attribute, or this throws. The last
                // protocol read is what the caller receives.
                protocol = protocolNode.Attributes["name"].Value;
                foreach (XmlNode childNode in protocolNode.ChildNodes)
                {
                    if ((childNode.NodeType == XmlNodeType.Comment) || (childNode.Name != "input"))
                    {
                        continue;
                    }
                    XmlElement inputElement = (XmlElement)childNode;
                    for (int i = 0; i < inputElement.ChildNodes.Count; i++)
                    {
                        if (inputElement.ChildNodes[i].NodeType == XmlNodeType.Comment)
                        {
                            continue;
                        }
                        if (protocol == "OSP")
                        {
                            createMsgItem(sequences, (XmlElement)inputElement.ChildNodes[i], isAidingTest);
                        }
                        else if (protocol == "NMEA")
                        {
                            // NMEA sequence configs are not handled; returning null makes the
                            // caller skip the report.
                            return null;
                        }
                    }
                }
            }
            FileInfo configFile = new FileInfo(configPath);
            // The config is copied next to the results so a report keeps the sequence definition
            // it was checked against. An existing copy is overwritten.
            configFile.CopyTo(outDir + "\\" + configFile.Name, true);
            return sequences;
        }

        private void createMsgItemNMEA(Hashtable myH, XmlElement myElement, bool isAidingTest)
        {
        }

        private void createMsgItem(Hashtable myH, XmlElement myElement, bool isAidingTest)
        {
            uint mid;
            try
            {
                mid = Convert.ToUInt32(myElement.GetAttribute("mid"));
            }
            catch
            {
                return;
            }
            // A mid of 0 or an unparsable mid is silently skipped.
            if (mid == 0)
            {
                return;
            }
            string key = string.Empty;
            string subId = string.Empty;
            string name = string.Empty;
            try
            {
                // Request entries only record what was sent and never become an expected-reply
                // entry in the table.
                if (myElement.GetAttribute("type") == "request")
                {
                    subId = myElement.GetAttribute("subid");
                    name = myElement.GetAttribute("name");
                    if (string.IsNullOrEmpty(subId))
                    {
                        clsGlobal.MsgInputsSent.Add(string.Format("{0}-{1}", mid.ToString(), name));
                    }
                    else
                    {
                        clsGlobal.MsgInputsSent.Add(string.Format("{0}-{1}-{2}", mid.ToString(), subId, name));
                    }
                    return;
                }
                Report.messageCounts counts = new Report.messageCounts(mid);
                subId = myElement.GetAttribute("subid");
                name = myElement.GetAttribute("name");
                string hasAck = myElement.GetAttribute("hasAck");
                string hasNack = myElement.GetAttribute("hasNack");
                string hasResponse = myElement.GetAttribute("hasResponse");
                counts.name = name;
                if (string.IsNullOrEmpty(subId))
                {
                    counts.subIDFlag = false;
                    key = string.Format("{0}-{1}", mid, name);
                }
                else
                {
                    key = string.Format("{0}-{1}-{2}", mid, subId, name);
                    // A non-numeric subid throws here, and the empty catch drops the whole entry
                    // without a log line.
                    counts.subID = Convert.ToUInt32(subId);
                    counts.subIDFlag = true;
                }
                counts.hasAck = hasAck == "true";
                counts.hasNack = hasNack == "true";
                counts.hasResponse = hasResponse == "true";
                counts.Type = "In";
                for (int i = 0; i < myElement.ChildNodes.Count; i++)
                {
                    if (myElement.ChildNodes[i].NodeType == XmlNodeType.Comment)
                    {
                        continue;
                    }
                    XmlElement replyElement = (XmlElement)myElement.ChildNodes[i];
                    string replyType = replyElement.GetAttribute("name");
                    if (replyType == "ACK")
                    {
                        counts.ackName = replyElement.GetAttribute("ackName");
                        counts.ackHex = replyElement.GetAttribute("hex");
                        counts.ackVal = replyElement.GetAttribute("value");
                    }
                    else if (replyType == "NACK")
                    {
                        counts.nackName = replyElement.GetAttribute("nackName");
                        counts.nackHex = replyElement.GetAttribute("hex");
                        counts.nackVal = replyElement.GetAttribute("value");
                    }
                    else if (replyType == "RESPONSE")
                    {
                        counts.respName = replyElement.GetAttribute("respName");
                        counts.responseHex = replyElement.GetAttribute("hex");
                        counts.responseVal = replyElement.GetAttribute("value");
                        // A "|" in hex or value means the input can bring several response
                        // messages, and each one is matched separately.
                        if (counts.responseHex.Contains("|") || counts.responseVal.Contains("|"))
                        {
                            counts.isMultiRespMsgs = true;
                        }
                    }
                }
                if (isAidingTest)
                {
                    int index = -1;
                    string msgId = string.Empty;
                    string value = string.Empty;
                    if (counts.hasAck)
                    {
                        value = counts.ackVal;
                        clsGlobal.ResponseMsgs.Add(string.Format("{0}(ACK)-{1}", value.Replace(';', '-'), name));
                    }
                    if (counts.hasNack)
                    {
                        value = counts.nackVal;
                        clsGlobal.ResponseMsgs.Add(string.Format("{0}(NACK)-{1}", value.Replace(';', '-'), name));
                    }
                    if (counts.hasResponse)
                    {
                        foreach (string response in counts.responseVal.Split(new char[] { '|' }))
                        {
                            value = response;
                            index = value.IndexOf(';');
                            // A response value is "mid;sid;..."; the text before the first ";" is
                            // the message ID.
                            if (index > 0)
                            {
                                msgId = value.Substring(0, index);
                            }
                            else
                            {
                                msgId = value;
                            }
                            if (HelperFunctions.IsOutputMessageWithoutSID(msgId))
                            {
                                clsGlobal.ResponseMsgs.Add(string.Format("{0}-{1}", msgId, name));
                            }
                            else
                            {
                                // Replace removes every occurrence of the mid text, not just the
                                // leading one, so a sid holding the same digits would be altered.
                                value = value.Replace(msgId, string.Empty).Trim(new char[] { ';' });
                                index = value.IndexOf(';');
                                if (index > 0)
                                {
                                    subId = value.Substring(0, index);
                                }
                                else
                                {
                                    subId = value;
                                }
                                clsGlobal.ResponseMsgs.Add(string.Format("{0}-{1}-{2}", msgId, subId, name));
                            }
                        }
                    }
                }
                // A duplicate key throws in Hashtable.Add and is swallowed, so the first
                // definition wins.
                myH.Add(key, counts);
            }
            catch
            {
            }
        }

        private string getMidFieldStr(string inStr, char separator, string end)
        {
            if (inStr.StartsWith("SW Version"))
            {
                return "SW Version:";
            }
            // MID 71 is returned without the end suffix, unlike every other ID.
            if (inStr == "71")
            {
                return inStr;
            }
            if (!inStr.Contains(separator.ToString()))
            {
                return string.Format("{0}{1}", inStr, end);
            }
            int index = inStr.IndexOf(separator);
            return string.Format("{0}{1}", inStr.Substring(0, index), end);
        }

        private bool isInterestedResponse(ref string multiResps, ref string respMsg, string inStr, string respExpected)
        {
            bool found = false;
            string[] responses = multiResps.Split(new char[] { '|' });
            string msgId = "Unknown";
            for (int i = 0; i < responses.Length; i++)
            {
                if (HelperFunctions.IsOutputMessageWithoutSID(responses[i]))
                {
                    msgId = extractMessageID(responses[i], ';', false);
                }
                else
                {
                    msgId = extractMessageID(responses[i], ';', true);
                }
                // A response that starts with one of the expected IDs but differs from
                // respExpected is treated as an extra, unexpected reply. If it is not the first
                // one listed, "Not Found" is recorded for the one skipped and the list advances.
                if (inStr.StartsWith(msgId) && (respExpected != responses[i]))
                {
                    found = true;
                    if (i > 0)
                    {
                        if (respMsg == "-")
                        {
                            respMsg = "Not Found";
                        }
                        else
                        {
                            respMsg = respMsg + "|Not Found";
                        }
                        getSingleResponseMsg(ref multiResps);
                    }
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// This removes and returns the first "|" entry, so repeated calls walk a multi-response
        /// list in order. The last entry is returned without emptying the list.
        /// </summary>
        private string getSingleResponseMsg(ref string multiResps)
        {
            string response = "-";
            if (multiResps.Contains("|"))
            {
                int index = multiResps.IndexOf('|');
                response = multiResps.Substring(0, index);
                multiResps = multiResps.Substring(index + 1);
            }
            else
            {
                response = multiResps;
            }
            return response;
        }

        private string ConvertMidToSolraRelDecode(string inStr)
        {
            string mid = inStr;
            if (mid.Contains(";"))
            {
                // The trailing ";" is kept so "6;" is replaced as a whole and the remaining fields
                // stay separated.
                mid = inStr.Substring(0, inStr.IndexOf(';') + 1);
            }
            if ((mid == "6") || (mid == "6;"))
            {
                return inStr.Replace(mid, "SW Version:");
            }
            return inStr;
        }

        /// <summary>
        /// This keeps only as many leading fields of strToget as numOfFieldStr has. For "a;b"
        /// against "1;2;3;4", the result is "1;2".
        /// </summary>
        private string getSubstringFromNumOfFields(string numOfFieldStr, string strToget, char token)
        {
            StringBuilder builder = new StringBuilder();
            string[] fields = strToget.Split(new char[] { token });
            int count = numOfFieldStr.Split(new char[] { token }).Length;
            for (int i = 0; i < count; i++)
            {
                if (i >= fields.Length)
                {
                    break;
                }
                builder.Append(fields[i] + token.ToString());
            }
            return builder.ToString().Trim(new char[] { token });
        }
    }
}
