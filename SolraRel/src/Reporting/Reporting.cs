/*
 * Validates NMEA sentence fields against ranges, allowed-value lists, date, time and position
 * formats, field counts and checksums, writing failed checks as CSV rows. It also drives protocol
 * coverage reports over a directory of .gps/.gp2 logs, and builds OSP input-message sequence
 * expectations from an XML config to verify the message sequencing of each log. Shared state is
 * the static pcLogFileSw writer, the Abort flag and the clsGlobal lists. SummaryOSP_PMS must
 * create clsGlobal.MsgInputsSent (and ResponseMsgs for aiding tests) before buildMsgSequences
 * runs, because createMsgItem appends to them. The lists are cleared and nulled once every log has
 * been processed.
 */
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
            // Returns true when the field is invalid, so an empty field counts as valid. The field
            // is valid only when exactly one range or allowed value matches it.
            bool isInvalid = false;
            bool hasRange = false;
            int matchCount = 0;
            if (string.IsNullOrEmpty(valStr))
            {
                return isInvalid;
            }
            string dataType = node.GetAttribute("datatype");
            // An empty "value" attribute switches to range mode, where "min" and "max" hold
            // pipe-separated bounds paired by position.
            if (node.GetAttribute("value") == string.Empty)
            {
                hasRange = true;
            }
            if (hasRange)
            {
                string[] mins = node.GetAttribute("min").Split(new char[] { '|' });
                string[] maxs = node.GetAttribute("max").Split(new char[] { '|' });
                int minCount = mins.Length;
                int maxCount = maxs.Length;
                // A count mismatch is only logged. The loops below still index both arrays by the
                // min count.
                if (minCount != maxCount)
                {
                    AppLog(string.Format("XML node: {0} has min and max fields defined Error!!!", node.Name));
                }
                if (dataType == "INT")
                {
                    int fieldValue = -1;
                    // The starting bounds put min (9999) above max (-9999), an empty range that no
                    // value can fall into.
                    int min = 0x270f;
                    int max = -9999;
                    try
                    {
                        fieldValue = Convert.ToInt32(valStr);
                    }
                    catch
                    {
                        // -9999 marks an unparsable field and is excluded from matching. For
                        // example, min "0|10", max "5|20" and value "12" match only the second
                        // pair, so matchCount is 1 and the field is valid.
                        fieldValue = -9999;
                    }
                    matchCount = 0;
                    for (int i = 0; i < minCount; i++)
                    {
                        try
                        {
                            min = Convert.ToInt32(mins[i]);
                            max = Convert.ToInt32(maxs[i]);
                        }
                        catch
                        {
                            // A bound that fails to parse resets its pair to the empty range, so
                            // that pair never matches.
                            min = 0x270f;
                            max = -9999;
                        }
                        if ((fieldValue != -9999) && ((fieldValue >= min) && (fieldValue <= max)))
                        {
                            matchCount++;
                        }
                    }
                }
                else if (dataType == "DOUBLE")
                {
                    // On a parse failure fieldValue keeps the -9999.0 sentinel, which the check
                    // below rejects.
                    double fieldValue = -9999.0;
                    double min = 9999.0;
                    double max = -9999.0;
                    try
                    {
                        fieldValue = Convert.ToDouble(valStr);
                    }
                    catch
                    {
                    }
                    matchCount = 0;
                    for (int i = 0; i < minCount; i++)
                    {
                        try
                        {
                            min = Convert.ToDouble(mins[i]);
                            max = Convert.ToDouble(maxs[i]);
                        }
                        catch
                        {
                            min = 9999.0;
                            max = -9999.0;
                        }
                        if ((fieldValue != -9999.0) && ((fieldValue >= min) && (fieldValue <= max)))
                        {
                            matchCount++;
                        }
                    }
                }
            }
            else
            {
                // Exact-value mode: "value" holds pipe-separated allowed values.
                string[] values = node.GetAttribute("value").Split(new char[] { '|' });
                int valueCount = values.Length;
                if (dataType == "INT")
                {
                    int allowed = -9999;
                    int fieldValue = -9999;
                    try
                    {
                        // Unlike the other branches, this one has no sentinel check, so an
                        // unparsable field (-9999) matches only an allowed entry of -9999.
                        fieldValue = Convert.ToInt32(valStr);
                    }
                    catch
                    {
                    }
                    matchCount = 0;
                    for (int i = 0; i < valueCount; i++)
                    {
                        try
                        {
                            allowed = Convert.ToInt32(values[i]);
                        }
                        catch
                        {
                            // An unparsable allowed entry becomes 9999, so it matches only a field
                            // of 9999.
                            allowed = 0x270f;
                        }
                        if (fieldValue == allowed)
                        {
                            matchCount++;
                        }
                    }
                }
                else if (dataType == "DOUBLE")
                {
                    double fieldValue = -9999.0;
                    double allowed = -9999.0;
                    try
                    {
                        fieldValue = Convert.ToDouble(valStr);
                    }
                    catch
                    {
                    }
                    matchCount = 0;
                    for (int i = 0; i < valueCount; i++)
                    {
                        try
                        {
                            allowed = Convert.ToDouble(values[i]);
                        }
                        catch
                        {
                            allowed = -9999.0;
                        }
                        if ((fieldValue != -9999.0) && (fieldValue == allowed))
                        {
                            matchCount++;
                        }
                    }
                }
                else if (dataType == "TEXT")
                {
                    // Each character of the field is compared with every allowed single-character
                    // entry. For example, values "A|V" with field "AV" give 2 matches, equal to
                    // the length 2, so the count becomes 1 and the field passes.
                    matchCount = 0;
                    char[] ch = valStr.ToCharArray();
                    for (int charIndex = 0; charIndex < ch.Length; charIndex++)
                    {
                        for (int i = 0; i < values.Length; i++)
                        {
                            if (ch[charIndex].ToString() == values[i])
                            {
                                matchCount++;
                            }
                        }
                    }
                    // If every character matched once, the count collapses to 1. A stray character
                    // leaves the count short of the length, so the field fails unless the count
                    // happens to be exactly 1.
                    if (matchCount == ch.Length)
                    {
                        matchCount = 1;
                    }
                }
            }
            // Zero matches, overlapping ranges or duplicate entries that match twice, and an
            // unknown datatype (count stays 0) all mark the field invalid.
            if (matchCount != 1)
            {
                isInvalid = true;
            }
            return isInvalid;
        }

        /// <summary>
        /// Checks a ddmmyy date packed as an integer and returns true when it is invalid; an empty
        /// string is valid.
        /// </summary>
        private static bool validateDateNMEA(string valStr)
        {
            bool isInvalid = false;
            if (string.IsNullOrEmpty(valStr))
            {
                return isInvalid;
            }
            int value = -1;
            try
            {
                value = Convert.ToInt32(valStr);
            }
            catch
            {
                // -9999 yields day 0 below, because integer division truncates toward zero, so an
                // unparsable date always fails.
                value = -9999;
            }
            // For example, "230394" becomes 230394: day 23, remainder 394, month 3, year 94. A
            // leading zero is harmless: "010120" gives day 1, month 1, year 20.
            int day = value / 0x2710;
            value -= day * 0x2710;
            int month = value / 100;
            int year = value - (month * 100);
            if ((day < 1) || (day > 0x1f))
            {
                isInvalid = true;
            }
            if ((month < 1) || (month > 12))
            {
                isInvalid = true;
            }
            if ((year < 0) || (year > 0x63))
            {
                isInvalid = true;
            }
            return isInvalid;
        }

        /// <summary>
        /// Checks an NMEA ddmm.mmmm (or dddmm.mmmm) position and returns true when it is invalid;
        /// an empty string is valid.
        /// </summary>
        private static bool validateLatLonNMEA(XmlElement node, string valStr)
        {
            bool isInvalid = false;
            if (string.IsNullOrEmpty(valStr))
            {
                return isInvalid;
            }
            int degreesPart = -1;
            double minDegrees = 0.0;
            double maxDegrees = 0.0;
            double degrees = -1.0;
            double value = -1.0;
            // The XML key decides the limit: 90 degrees for keys starting "Lat", 180 for all
            // others.
            if (node.GetAttribute("key").StartsWith("Lat"))
            {
                maxDegrees = 90.0;
            }
            else
            {
                maxDegrees = 180.0;
            }
            try
            {
                value = Convert.ToDouble(valStr);
            }
            catch
            {
                value = -9999.0;
            }
            // Splits whole degrees from minutes. For example, 4807.038 gives degreesPart 4800 and
            // degrees 48 + 7.038/60 ≈ 48.117.
            degreesPart = (int)(value / 100.0);
            degreesPart *= 100;
            degrees = (degreesPart / 100.0) + ((value - degreesPart) / 60.0);
            // The minimum is 0, so any negative value fails. The parse-failure value -9999 gives
            // about -100.65 and is rejected.
            if ((degrees < minDegrees) || (degrees > maxDegrees))
            {
                isInvalid = true;
            }
            return isInvalid;
        }

        /// <summary>
        /// Checks an hhmmss.ss UTC time and returns true when it is invalid; an empty string is
        /// valid.
        /// </summary>
        private static bool validateUTCNMEA(string valStr)
        {
            int hours;
            bool isInvalid = false;
            if (string.IsNullOrEmpty(valStr))
            {
                return isInvalid;
            }
            double value = -1.0;
            double seconds = 0.0;
            double minutesAndSeconds = -1.0;
            try
            {
                value = Convert.ToDouble(valStr);
            }
            catch
            {
                value = -9999.0;
            }
            // For example, 123519.5 gives hours 12, minutesAndSeconds 3519.5, minutes 35 and
            // seconds 19.5.
            hours = (int)(value / 10000.0);
            // The C# remainder keeps the dividend's sign, so the failure value -9999 gives minutes
            // -99 and is rejected below.
            minutesAndSeconds = value % 10000.0;
            int minutes = (int)(minutesAndSeconds / 100.0);
            seconds = minutesAndSeconds % 100.0;
            if ((hours < 0) || (hours > 0x17))
            {
                isInvalid = true;
            }
            if ((minutes < 0) || (minutes > 0x3b))
            {
                isInvalid = true;
            }
            if ((seconds < 0.0) || (seconds >= 60.0))
            {
                isInvalid = true;
            }
            return isInvalid;
        }

        /// <summary>
        /// Returns 0 or 1 and writes a "Total Fields Error" row when the comma-split field count is
        /// wrong.
        /// </summary>
        private static int validateNumberOfFieldsNMEA(XmlElement myElement, StreamWriter sw, int cnt, string msgID, string message)
        {
            string[] fields = message.Split(new char[] { ',' });
            int expectedCount = 0;
            int errorCount = 0;
            // GSV sentences have a variable length, so they use the group rule in
            // validateNumOfFieldsMsgGSV rather than a fixed count.
            if ((msgID == "GPGSV") || (msgID == "GLGSV"))
            {
                errorCount = validateNumOfFieldsMsgGSV(msgID, fields);
            }
            else
            {
                // Expects one field per non-comment child of the message's XML element.
                for (int i = 0; i < myElement.ChildNodes.Count; i++)
                {
                    if (myElement.ChildNodes[i].NodeType != XmlNodeType.Comment)
                    {
                        expectedCount++;
                    }
                }
                if (fields.Length != expectedCount)
                {
                    errorCount++;
                }
            }
            if (errorCount > 0)
            {
                // For GSV the reported expected value stays 0. Commas become semicolons so the
                // whole sentence fits in one CSV column.
                sw.WriteLine(string.Format("{0},{1},Total Fields Error,{2},{3}", new object[] { msgID, cnt, expectedCount, message.Replace(",", ";") }));
            }
            return errorCount;
        }

        /// <summary>
        /// Applies the GSV length rule to the comma-split fields and returns 1 on failure or 0
        /// otherwise.
        /// </summary>
        private static int validateNumOfFieldsMsgGSV(string msgID, string[] fields)
        {
            int errorCount = 0;
            int length = fields.Length;
            int groups = 0;
            int remainder = -1;
            if (length < 3)
            {
                errorCount++;
                return errorCount;
            }
            // In standard NMEA GSV, fields 1 and 2 are the total message count and the message
            // number; both empty is an error.
            if ((fields[1] == string.Empty) && (fields[2] == string.Empty))
            {
                errorCount++;
                return errorCount;
            }
            // The field count must be a whole number of 4-field groups. For example, 20 fields
            // give 5 groups with no remainder.
            groups = length / 4;
            remainder = length % 4;
            if (remainder != 0)
            {
                errorCount++;
                return errorCount;
            }
            // Equal fields 1 and 2 mark the last message, which may hold fewer groups, up to 5.
            if (fields[2] == fields[1])
            {
                if (groups > 5)
                {
                    errorCount++;
                }
                return errorCount;
            }
            // Any message other than the last must be exactly 5 groups long.
            if (groups != 5)
            {
                errorCount++;
            }
            return errorCount;
        }

        /// <summary>
        /// Returns 1 and writes a "Checksum Error" row, holding the computed checksum, when the '*'
        /// is missing or the text after the first '*' differs from it; otherwise returns 0.
        /// </summary>
        private static int validateChecksumNMEA(StreamWriter sw, int cnt, string msgID, string message)
        {
            string checksum = HelperFunctions.GetNMEAChecksum(message);
            if (!message.Contains("*"))
            {
                writeErrorToFileCSV(sw, string.Format("{0},{1},Checksum Error,{2},{3}", new object[] { msgID, cnt, checksum, message.Replace(",", ";") }));
                return 1;
            }
            // The comparison is ordinal and case-sensitive, and it includes any trailing
            // characters the message still carries.
            string givenChecksum = message.Substring(message.IndexOf('*') + 1);
            if (givenChecksum != checksum)
            {
                writeErrorToFileCSV(sw, string.Format("{0},{1},Checksum Error,{2},{3}", new object[] { msgID, cnt, checksum, message.Replace(",", ";") }));
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Collects every .gps and .gp2 log under dirPath, writes a count XML per log, then builds
        /// the totals report. Progress goes to a timestamped summary log and per-field failures to
        /// a companion -ErrorDetails.csv.
        /// </summary>
        public static void CreateProtocolCoverageReportV2(string dirPath)
        {
            List<string> logFiles = new List<string>();
            List<string> xmlFiles = new List<string>();
            string timeStamp = DateTime.Now.ToString("MMddyyyy_HHmmss");
            string summaryPath = dirPath + "\\ProtocolCoverageSummary-" + timeStamp + ".log";
            // The static writer is shared with AppLog and the report helpers, so it must be open
            // before any of them run. It is closed at the end of this method.
            pcLogFileSw = new StreamWriter(summaryPath);
            string errorPath = summaryPath.Replace(".log", "-ErrorDetails.csv");
            StreamWriter errorSw = new StreamWriter(errorPath);
            // One receiver and reset controller is set up once and passed to every count-file
            // creation.
            CommunicationManager comm = new CommunicationManager(false);
            comm.RxCtrl = new OSPReceiver();
            comm.RxCtrl.ResetCtrl = new OSPReset();
            string msg = string.Format("Starting Protocol Coverage Summary processing of directory {0}", dirPath);
            if (!Abort)
            {
                AppLog(msg);
                // The master OSP message list is loaded into the message counts before any log is
                // decoded.
                ReadOSPMasterListIntoMsgCounts();
                List<string> gpsFiles = RecuresivelyBuildFilenameList("*.gps", dirPath);
                List<string> gp2Files = RecuresivelyBuildFilenameList("*.gp2", dirPath);
                foreach (string file in gpsFiles)
                {
                    // Abort is checked between files, so a raised flag stops collection early but
                    // keeps the files already gathered.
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
                // Runs even if Abort was raised during the loops, using whatever files and XML
                // outputs were collected.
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
            // Marks generation done only when the run was not aborted.
            clsGlobal.GenProtocolCovDone = !Abort;
        }

        /// <summary>
        /// Rebuilds only the totals report from ProtocolCoverage*.xml files already in the
        /// directory tree, without decoding any logs. The log list stays empty.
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
            // Any protocol other than "NMEA" takes the OSP path.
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

        /// <summary>
        /// Verifies input message sequencing for each top-level .gps file in dir, against sequences
        /// built from the XML config. Each file gets a test result item, and the report XML is
        /// written when at least one file produced a positive status.
        /// </summary>
        public void SummaryOSP_PMS(string dir, string testname, string xmlConfigFile, bool isAidingTest)
        {
            DirectoryInfo directory = new DirectoryInfo(dir);
            // GetFiles without a search option looks only in the top directory.
            FileInfo[] files = directory.GetFiles("*.gps");
            if (files.Length == 0)
            {
                return;
            }
            string protocol = null;
            string result = "Not Detect";
            string csvDir = "\\messageSequences_CSV";
            string title = "Protocol Input Message Sequencing Verification";
            // These lists must exist before buildMsgSequences, because createMsgItem appends to
            // them.
            clsGlobal.MsgInputsSent = new ArrayList();
            if (isAidingTest)
            {
                clsGlobal.ResponseMsgs = new ArrayList();
            }
            // A null result means the config failed to load or named NMEA. The method then stops
            // without writing anything.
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
                // Only positive statuses count toward writing the report.
                if (status > 0)
                {
                    reportCount++;
                }
                // A status of 0 is recorded as UNKNOWN; any other value, negative ones included,
                // is cast straight to eTestStatus.
                if (status == 0)
                {
                    buildSumTestResultItem(file, xmlConfigFile, testname, result, eTestStatus.UNKNOWN);
                }
                else
                {
                    buildSumTestResultItem(file, xmlConfigFile, testname, result, (eTestStatus)status);
                }
            }
            // The global lists are cleared and nulled so later runs start fresh.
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

        /// <summary>
        /// Loads the sequence config and returns a hashtable of expected OSP input messages keyed
        /// by mid, optional subid and name. Returns null on a load failure or when a protocol is
        /// NMEA.
        /// </summary>
        private Hashtable buildMsgSequences(string outDir, ref string protocol, string xmlConfigFile, bool isAidingTest)
        {
            string configPath = string.Empty;
            string installedDir = ConfigurationManager.AppSettings["InstalledDirectory"];
            // A name starting "Sequences" is taken to already include the subfolder. For example,
            // "Sequences\\A.xml" and "A.xml" both resolve under Protocol_Coverage\\Sequences.
            if (xmlConfigFile.StartsWith("Sequences"))
            {
                configPath = installedDir + "\\Protocols\\Protocol_Coverage\\" + xmlConfigFile;
            }
            else
            {
                configPath = installedDir + "\\Protocols\\Protocol_Coverage\\Sequences\\" + xmlConfigFile;
            }
            XmlDocument document = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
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
                // Set for each protocol element, so the caller receives the name of the last one.
                protocol = protocolNode.Attributes["name"].Value;
                foreach (XmlNode childNode in protocolNode.ChildNodes)
                {
                    // Only "input" elements are read; their non-comment children are the message
                    // definitions.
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
                            // An NMEA protocol stops the whole build and returns null.
                            return null;
                        }
                    }
                }
            }
            FileInfo configFile = new FileInfo(configPath);
            // The config is copied into the output directory, overwriting any earlier copy, so the
            // report keeps the file it was built from.
            configFile.CopyTo(outDir + "\\" + configFile.Name, true);
            return sequences;
        }

        private void createMsgItemNMEA(Hashtable myH, XmlElement myElement, bool isAidingTest)
        {
        }

        /// <summary>
        /// Turns one message definition into a messageCounts entry, or into a sent-request record
        /// for type "request". Any exception inside the try block is swallowed, so the item is
        /// skipped.
        /// </summary>
        private void createMsgItem(Hashtable myH, XmlElement myElement, bool isAidingTest)
        {
            uint mid;
            try
            {
                mid = Convert.ToUInt32(myElement.GetAttribute("mid"));
            }
            catch
            {
                // A missing or non-numeric mid, or a mid of 0, skips the element.
                return;
            }
            if (mid == 0)
            {
                return;
            }
            string key = string.Empty;
            string subId = string.Empty;
            string name = string.Empty;
            try
            {
                // Requests are only recorded in MsgInputsSent, as "mid-name" or "mid-subid-name",
                // and never enter the hashtable.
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
                    // A non-numeric subid throws here and the whole item is skipped by the catch
                    // below.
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
                    // A non-comment child that is not an element throws on this cast and is
                    // likewise swallowed.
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
                        // A pipe in the response hex or value marks several acceptable responses.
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
                        // ACK and NACK values have their ';' separators turned into '-', giving
                        // entries like "a-b(ACK)-name".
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
                            // The message id is the text before the first ';', or the whole value
                            // when it has none or starts with ';'.
                            index = value.IndexOf(';');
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
                                // Replace removes every occurrence of the id text, not only the
                                // leading one. The next ';'-separated token is then taken as the
                                // subid. For example, "41;1;x" gives "41-1-name".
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
                // Hashtable.Add throws on a duplicate key, so a repeated definition is dropped
                // silently, though its aiding entries were already added.
                myH.Add(key, counts);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reduces a message string to its id followed by end. For example, "41;1;7" with ';' and
        /// "," gives "41,"; text with no separator gets end appended whole.
        /// </summary>
        private string getMidFieldStr(string inStr, char separator, string end)
        {
            if (inStr.StartsWith("SW Version"))
            {
                return "SW Version:";
            }
            // "71" is returned exactly, without end appended.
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

        /// <summary>
        /// Returns true when inStr starts with the id of a queued response other than respExpected.
        /// A match past the first entry means the earlier expected response was skipped, so it is
        /// logged as "Not Found" and dropped from the queue.
        /// </summary>
        private bool isInterestedResponse(ref string multiResps, ref string respMsg, string inStr, string respExpected)
        {
            bool found = false;
            string[] responses = multiResps.Split(new char[] { '|' });
            string msgId = "Unknown";
            for (int i = 0; i < responses.Length; i++)
            {
                if (HelperFunctions.IsOutputMessageWithoutSID(responses[i]))
                {
                    // The flag tells extractMessageID whether the id should include a subid.
                    msgId = extractMessageID(responses[i], ';', false);
                }
                else
                {
                    msgId = extractMessageID(responses[i], ';', true);
                }
                if (inStr.StartsWith(msgId) && (respExpected != responses[i]))
                {
                    found = true;
                    if (i > 0)
                    {
                        // "-" is the empty placeholder, so the first miss replaces it and later
                        // misses are appended after a pipe.
                        if (respMsg == "-")
                        {
                            respMsg = "Not Found";
                        }
                        else
                        {
                            respMsg = respMsg + "|Not Found";
                        }
                        // Only the front entry is dropped, however far into the list the match was
                        // found.
                        getSingleResponseMsg(ref multiResps);
                    }
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Pops the first pipe-separated response. For example, "2|41;1" returns "2" and leaves
        /// "41;1". Without a pipe the whole string is returned and multiResps is left unchanged.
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

        /// <summary>
        /// Renames mid 6 to "SW Version:", keeping the rest of the string. For example, "6;abc"
        /// becomes "SW Version:abc".
        /// </summary>
        private string ConvertMidToSolraRelDecode(string inStr)
        {
            string mid = inStr;
            if (mid.Contains(";"))
            {
                // The prefix includes the ';', and Replace swaps every occurrence of that prefix
                // in the string.
                mid = inStr.Substring(0, inStr.IndexOf(';') + 1);
            }
            if ((mid == "6") || (mid == "6;"))
            {
                return inStr.Replace(mid, "SW Version:");
            }
            return inStr;
        }

        /// <summary>
        /// Keeps as many leading token-separated fields of strToget as numOfFieldStr contains. For
        /// example, "a;b" with "41;1;7;9" gives "41;1". The final Trim also strips leading and
        /// trailing tokens, so empty edge fields disappear.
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
