/*
 * Builds protocol coverage reports for a directory tree of receiver logs. Each matching log is
 * parsed into its own count XML file, those files are read back and summed, and the totals go into
 * a summary XML file that an XSL stylesheet from the installed scripts folder turns into HTML. The
 * OSP path (.gps/.gp2) sums into the shared MsgCounts list. The NMEA path sums into a Hashtable
 * keyed by message ID, whose keys come from a configuration XML file and whose values hold four
 * counters. Every public entry point opens the shared pcLogFileSw writer before its first AppLog
 * call and closes it at the end, and most loops poll the shared Abort flag so a cancel stops work
 * early. The summing readers parse the count files line by line, so they depend on the exact line
 * layout the writers produce.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Configuration;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Collections;
using SolraRel.General;
using SolraRel.Communication;
using SolraRel.GUI.General;

namespace SolraRel.Reporting
{
    public partial class Report : IDisposable
    {
        /// <summary>
        /// This subroutine will select appropriate CreateProtocolCoverage--subroutine to create
        /// an XML file that shows the number of times a protocol message has been observed in a .gps
        /// or .gp2 file and also count the number that have decode errors found.
        /// This will return a parameter for the complete file path name of the created XML formated file.
        /// This private subroutine is called by Public Subroutine: CreateProtocolCoverageReport.
        /// </summary>
        private static string CreateProtocolCoverageCountXMLFile(string fp)
        {
            string xmlCountFilePathS = "";
            // The extension is the last three characters, compared case-sensitively. So "a.gps"
            // selects the GPS writer, while "a.GPS" or any other ending matches neither branch and
            // the method returns the empty string, which CreateProtocolCoverageTotalsReport later
            // skips.
            string ext = fp.Substring(fp.Length - 3);

            if (ext == "gps")
            {
                xmlCountFilePathS = NewProtocolGPSCoverageXMLFile(fp);
            }
            else if (ext == "gp2")
            {
                xmlCountFilePathS = NewProtocolGP2CoverageXMLFile(fp);
            }

            return xmlCountFilePathS;
        }

        /// <summary>
        /// This new method should be used to create XML files with V2
        /// </summary>
        private static string CreateProtocolCoverageCountXMLFileV2(CommunicationManager comm, StreamWriter sw, string fp)
        {
            string xmlCountFilePathS = "";

            // Unlike the extension-based selector above, every path goes to the V2 GPS writer,
            // which also receives the communication manager and an already open writer.
            xmlCountFilePathS = NewProtocolGPSCoverageXMLFileV2(comm, sw, fp);

            return xmlCountFilePathS;
        }

        /// <summary>
        /// The StreamReader will be for an XML file created by the method: CreateProtocolCoverageCountXMLFile.
        /// This method will validate the XML file format, extract the message ID mid and subID from the attibutes, 
        /// extract the message line count number from the attribute and read the number of "Decode Errors" from the 
        /// file. This information is used to update the messageCounts objects in member list: MsgCounts.
        /// This private subroutine is called by private subroutine: CreateProtocolCoverageTotalsReport.
        /// </summary>
        private static void UpdateMsgCountTotals(StreamReader xmlSr)
        {
            string line;

            // The first line is read and dropped before the loop, so a marker on the very first
            // line of the file is never counted.
            line = xmlSr.ReadLine();
            // EndOfStream is tested before each read, so the loop ends right after the last line
            // has been consumed; setting Abort leaves MsgCounts only partly updated.
            while (!xmlSr.EndOfStream && !Abort)
            {
                line = xmlSr.ReadLine();

                // IndexOf must be greater than zero, so the marker counts only when something,
                // such as indentation, comes before it on the line.
                if (line.IndexOf("midID_subID number") > 0)
                {
                    // Splitting on commas and quotes with empty entries removed puts the ID pair
                    // at indexes 1 and 2. For example, a line reading <midID_subID number="2,1">
                    // after its indentation gives the tag text, "2", "1" and ">", so mid is 2 and
                    // subID is 1.
                    string[] sTmp = line.Split(new string[] { ",", "\"" }, StringSplitOptions.RemoveEmptyEntries);
                    uint msgMid = Convert.ToUInt32(sTmp[1]);
                    uint msgSubID = Convert.ToUInt32(sTmp[2]);

                    // The two lines after a marker are taken as the message count and then the
                    // decode-error count, each value being the second token of the same split; a
                    // count file with any other layout shifts or breaks these reads.
                    line = xmlSr.ReadLine();
                    string[] sTmp2 = line.Split(new string[] { ",", "\"" }, StringSplitOptions.RemoveEmptyEntries);
                    uint msgCount = Convert.ToUInt32(sTmp2[1]);
                    // When the lookup gives a negative index, the pair is not in the master list
                    // and its message count is not added.
                    int index = MidSubIDMsgCountsIndexOf(msgMid, msgSubID);
                    if (index >= 0)
                    {
                        MsgCounts[index].count += msgCount;
                    }

                    line = xmlSr.ReadLine();
                    string[] sTmp3 = line.Split(new string[] { ",", "\"" }, StringSplitOptions.RemoveEmptyEntries);
                    int badCount = Convert.ToInt32 (sTmp3[1]);
                    if (badCount > 0 && index >= 0)
                    {
                        // The decode-error line is always read, but the count is added only when
                        // the pair was found in the master list.
                        MsgCounts[index].BadCount += badCount;
                    }
                }
            }
        }
        /// <summary>
        /// This private subroutine is called by public subroutine: CreateDirectoryProtocolCoverageReport.
        /// This will add Log File List contents that may be there and the current log file path to the XML file.
        /// </summary>
        private static string AddLogFileListToPrtclCoverageXMLFile(List<string> pcxmllist, string pcsumXML)
        {
            // Copies the summary XML file line by line into a new file, inserting a LogFileList
            // element with one filepath entry per log path directly after the line that opens
            // OSPProtocolCoverageTest; every other line is copied unchanged.
            string startTag = "<LogFileList>";
            string endTag = "</LogFileList>";
            string newXMLFile = "";

            //Create Header Path
            string newpath = pcsumXML.Substring(0, pcsumXML.LastIndexOf("\\") + 1);
            string fName = pcsumXML.Substring(pcsumXML.LastIndexOf("\\") + 1);
            // For "C:\out\ProtocolCoverageSummary.xml" the directory part is "C:\out\" and the
            // result is "C:\out\LogFileHeader_ProtocolCoverageSummary.xml"; with no backslash,
            // LastIndexOf gives -1, the directory part is empty, and the prefix goes on the whole
            // name.
            newXMLFile = newpath + "LogFileHeader_" + fName;

            // Source and output are different paths, so the summary is read while the copy is
            // written and the original file stays in place.
            StreamReader xmlSr = new StreamReader(pcsumXML);
            StreamWriter sw1 = new StreamWriter(newXMLFile);

            while (!xmlSr.EndOfStream && !Abort)
            {
                string line = xmlSr.ReadLine();

                if (line.IndexOf("<OSPProtocolCoverageTest") >= 0)
                {
                    sw1.WriteLine(line);
                    sw1.WriteLine(startTag);
                    foreach (string xmlF in pcxmllist)
                    {
                        if (Abort)
                        {
                            // On Abort the remaining paths are skipped, but the closing tag is
                            // still written so the list element is closed.
                            break;
                        }

                        // A raw ampersand is not allowed in XML attribute text, so it is replaced
                        // by "And" rather than escaped; a listed path therefore differs from the
                        // real file name whenever that name contains "&".
                        string fnameStr = string.Format("\t<filepath name=\"{0}\"/>", xmlF.Replace("&","And"));
                        sw1.WriteLine(fnameStr);
                    }
                    sw1.WriteLine(endTag);
                }
                else
                {
                    sw1.WriteLine(line);
                }
            }
            // An Abort in the outer loop leaves the rest of the source uncopied; the truncated
            // copy is still closed and its path returned.
            xmlSr.Close();
            sw1.Close();

            return newXMLFile;
        }

        /// <summary>
        /// This will add the passed-in file list after the line holding the indicator in the XML file.
        /// </summary>
        private static string AddFailFileListToPrtclCoverageXMLFile(List<string> badFilelist, string pcsumXML, string indicator)
        {
            // Uses the same copy-and-insert scheme as AddLogFileListToPrtclCoverageXMLFile, but
            // the list goes after any line containing the caller's indicator text, and its tags
            // are indented by one tab.
            string startTag = "\t<LogFileList>";
            string endTag = "\t</LogFileList>";
            string newXMLFile = "";

            //Create Header Path
            string newpath = pcsumXML.Substring(0, pcsumXML.LastIndexOf("\\") + 1);
            string fName = pcsumXML.Substring(pcsumXML.LastIndexOf("\\") + 1);
            // The output name uses the same "LogFileHeader_" prefix as
            // AddLogFileListToPrtclCoverageXMLFile, so running both on one summary file writes to
            // the same target path.
            newXMLFile = newpath + "LogFileHeader_" + fName;

            StreamReader xmlSr = new StreamReader(pcsumXML);
            StreamWriter sw1 = new StreamWriter(newXMLFile);

            while (!xmlSr.EndOfStream && !Abort)
            {
                string line = xmlSr.ReadLine();

                // An indicator that never appears yields a plain copy with no list, while an empty
                // indicator matches every line, because IndexOf of an empty string returns 0.
                if (line.IndexOf(indicator) >= 0)
                {
                    sw1.WriteLine(line);
                    sw1.WriteLine(startTag);
                    foreach (string xmlF in badFilelist)
                    {
                        if (Abort)
                        {
                            break;
                        }

                        string fnameStr = string.Format("\t<filepath name=\"{0}\"/>", xmlF.Replace("&", "And"));
                        sw1.WriteLine(fnameStr);
                    }
                    sw1.WriteLine(endTag);
                }
                else
                {
                    sw1.WriteLine(line);
                }
            }
            xmlSr.Close();
            sw1.Close();

            return newXMLFile;
        }

        /// <summary>
        /// The Protocol Count XML files that reside in the passed-in pcxmllist parameter will be
        /// read by the private subroutine: UpdateMsgCountTotals. And the Member List: MsgCounts will
        /// be updated with message counts and number of messages with decode (parsing) errors found.
        /// This private subroutine is called by public subroutine: CreateDirectoryProtocolCoverageReport.
        /// </summary>
        private static string CreateProtocolCoverageTotalsReport(string dirPath, List<string> pcxmllist, List<string> filelist)
        {
            // Returns the HTML path, or the empty string when Abort stops the summing loop or is
            // set before the HTML step.
            string outSumHtml = "";
            string sumProcessLog = "Starting to create summary report";

            if (!Abort)
            {
                AppLog(sumProcessLog);
            }
            /**************************************************************************
             **  Initialize Member list MsgCounts: reads OSP master list from installed
             **  directory and initializes all the mid/subids MsgCounts to zero count
             **  and dotted line.
             *************************************************************************/
            ReadOSPMasterListIntoMsgCounts();

            /********************************************************************************
             **  Update Member List: MsgCounts with message ID and subID counts that are
             **  in the XML message string from each of the Message ID counts XML file located
             **  at the file path found in the input list, pcxmllist.
             *******************************************************************************/
            foreach (string pcFp in pcxmllist)
            {
                // Returning here leaves MsgCounts partly summed and writes no summary files.
                if (Abort)
                {
                    return string.Empty;
                }

                // Empty entries, such as those CreateProtocolCoverageCountXMLFile returns for
                // other extensions, are skipped instead of opened.
                if (pcFp != string.Empty)
                {
                    StreamReader pcXmlSr = new StreamReader(pcFp);
                    UpdateMsgCountTotals(pcXmlSr);
                    pcXmlSr.Close();
                }
            }
            /********************************************************************************
             **  Create a Summery XML File
            *******************************************************************************/
            string smXmlPath = dirPath + "\\ProtocolCoverageSummary.xml";
            // This runs only after the loop above has summed every count file. The log list is
            // then added into a LogFileHeader_ copy, and that copy, not smXmlPath, is the file the
            // stylesheet transforms below.
            CreatePrtclCoverageXMLFile(smXmlPath);
            string newGpsLogXMLfile = AddLogFileListToPrtclCoverageXMLFile(filelist, smXmlPath);

            /********************************************************************************
             **  Create the HTML version of the Summary Totals XML file
            *******************************************************************************/
            sumProcessLog = "Beginning translation into HTML";
            if (!Abort)
            {
                AppLog(sumProcessLog);

                try
                {
                    // The stylesheet path is built from the InstalledDirectory application
                    // setting, so a missing setting gives a path starting with "\scripts" and the
                    // load fails into the catch below.
                    string installedDirS = ConfigurationManager.AppSettings["InstalledDirectory"];
                    string xslStrURL = installedDirS + "\\scripts\\ProtocolHeaderCoverageReport.xsl";
                    outSumHtml = dirPath + "\\ProtocolCoverageSummary.html";
                    XPathDocument myPathDoc = new XPathDocument(newGpsLogXMLfile);
                    //Create XSTL Document Object
                    XslCompiledTransform myXslTrans = new XslCompiledTransform();
                    //Create an XmlTextWriter for output
                    XmlTextWriter myWriter = new XmlTextWriter(outSumHtml, null);

                    // Load the XsItCompiledTransform
                    myXslTrans.Load(xslStrURL);

                    // Transform from the Document to Output 
                    myXslTrans.Transform(myPathDoc, null, myWriter);

                    // Close the writer
                    myWriter.Close();
                }
                catch (Exception ex)
                {
                    // Any failure while loading, transforming or writing is caught here. It is
                    // shown to the user only when ShowExceptionErr is set and is otherwise
                    // dropped, and the method still returns outSumHtml as assigned before the
                    // failure.
                    if (clsGlobal.ShowExceptionErr)
                    {
                        MessageBox.Show(ex.Message + "\n from source: " + ex.Source + "\n\nStack Trace: " + ex.StackTrace, "ERROR!");
                    }
                }
            }
            return outSumHtml;
        }

        /// <summary>
        /// Appending the Protocol Coverage log file process message
        /// Process messages are prepended with a time stamp.
        /// </summary>
        private static void AppLog(string ln)
        {
            // The format gives a 19-character stamp: two-digit month, two-digit day and four-digit
            // year run together, then hours:minutes:seconds.hundredths, with no separator between
            // year and hour.
            string tmS = DateTime.Now.ToString("MMddyyyyHH:mm:ss.ff");
            string wrlnS = tmS + ": " + ln;
            // AppLog depends on pcLogFileSw being open, which each report entry point arranges
            // before its first log line and undoes after its last one.
            pcLogFileSw.WriteLine(wrlnS);
        }

        /// <summary>
        /// Public Subroutine for creating a Protocol Coverage Report. The Directory Path is passed-in by
        /// calling routine. All the accessable *.gps files in that directory tree branch from DirPath will
        /// have counts taken for all messages based on the OSP Master protocol List. Follows steps:
        /// 1.	Creates a log file of processing status
        /// 2.	Creates the XML file for the OSPMasterList.xml and those of each *.gps or *.gp2 logfile(s)
        /// 3.	Creates the XML Summary report file and the html version in the specified directory
        /// </summary>
        /// <param name="dirPath"></param>
        public static void CreateDirectoryProtocolCoverageReport(string dirPath)
        {
            // filelist holds log paths, and pcxmllist holds the matching count-file paths at the
            // same positions; both live only for this call.
            List<string> filelist = new List<string>();
            List<string> pcxmllist = new List<string>();

            /********************************************************************************
             **  Setup & Create Log file to capture processing events and time markers
            *******************************************************************************/
            string nowTime = System.DateTime.Now.ToString("MMddyyyy_HHmmss");
            // The log name carries a timestamp to the second, so separate runs in one directory
            // get separate logs unless two start within the same second, in which case the later
            // one overwrites the earlier.
            string logPath = dirPath + "\\ProtocolCoverageSummary-" + nowTime + ".log";
            pcLogFileSw = new StreamWriter(logPath);

            string sumProcessLog = string.Format("Starting Protocol Coverage Summary processing of directory {0}", dirPath);
            AppLog(sumProcessLog);

            List<string> dirFileListGps = RecuresivelyBuildFilenameList("*.gps", dirPath);
            List<string> dirFileListGp2 = RecuresivelyBuildFilenameList("*.gp2", dirPath);
            // .gps files are listed before .gp2 files, so count files and log-list entries follow
            // that order.
            foreach (string f in dirFileListGps)
            {
                filelist.Add(f);
            }
            foreach (string ff in dirFileListGp2)
            {
                filelist.Add(ff);
            }

            /********************************************************************************
             **  Write a message to the log file to start creating XML count files
            *******************************************************************************/
            sumProcessLog = "Starting to create Protocol Coverage Count XML files";
            AppLog(sumProcessLog);

            /********************************************************************************
             **  Parse the log file and calculate the protocol count occurrences for 
             **  OSP received messages and keep track of the number that have decode errors.
             **  An XML file is created for each log file that is found.
            *******************************************************************************/
            foreach (string lpath in filelist)
            {
                // Every log adds one entry, even an empty path, so pcxmllist stays aligned with
                // filelist.
                string xmlCountFilePath = CreateProtocolCoverageCountXMLFile(lpath);
                pcxmllist.Add(xmlCountFilePath);
            }

            /********************************************************************************
             **  Write a message to the log file that all of the XML file(s) were created
            *******************************************************************************/
            sumProcessLog = "Completed creating Protocol Coverage Count XML files";
            AppLog(sumProcessLog);

            /********************************************************************************
             **  Total all the Protocol Count XML files for messages observed and messages
             **  with PARSING (decode) Errors
            *******************************************************************************/

            CreateProtocolCoverageTotalsReport(dirPath, pcxmllist, filelist);

            sumProcessLog = string.Format("*** Completed Protocol Coverage Summary Report for {0} ***", dirPath);
            Console.WriteLine(sumProcessLog);
            AppLog(sumProcessLog);


            // The log writer is closed only after the final AppLog call, because AppLog writes
            // through it.
            pcLogFileSw.Close();
            pcxmllist.Clear();
            filelist.Clear();
            // This variant sets GenProtocolCovDone to true whatever the Abort flag holds and does
            // not poll Abort in its loops, while CreateProtocolCoverageReport sets it to !Abort.
            clsGlobal.GenProtocolCovDone = true;
        }

        /// <summary>
        /// Follows the same steps as CreateDirectoryProtocolCoverageReport, but checks Abort before
        /// each stage and inside every loop; on a cancel it skips straight to the closing log line
        /// and cleanup.
        /// </summary>
        public static void CreateProtocolCoverageReport(string dirPath)
        {
            List<string> filelist = new List<string>();
            List<string> pcxmllist = new List<string>();

            /********************************************************************************
             **  Setup & Create Log file to capture processing events and time markers
            *******************************************************************************/
            string nowTime = System.DateTime.Now.ToString("MMddyyyy_HHmmss");
            string logPath = dirPath + "\\ProtocolCoverageSummary-" + nowTime + ".log";
            pcLogFileSw = new StreamWriter(logPath);

            string sumProcessLog = string.Format("Starting Protocol Coverage Summary processing of directory {0}", dirPath);

            // When Abort is already set on entry, only the log file is created, the completion
            // line is written, and GenProtocolCovDone ends false.
            if (!Abort)
            {
                AppLog(sumProcessLog);

                /********************************************************************************
                 **  Initialize Member list MsgCounts: reads OSP master list from installed
                 **  directory and initializes all the mid/subids MsgCounts to zero count
                 **  and dotted line.
                *******************************************************************************/
                ReadOSPMasterListIntoMsgCounts();

                List<string> dirFileListGps = RecuresivelyBuildFilenameList("*.gps", dirPath);
                List<string> dirFileListGp2 = RecuresivelyBuildFilenameList("*.gp2", dirPath);
                foreach (string f in dirFileListGps)
                {
                    // Breaking here keeps the paths gathered so far, and the later stages then
                    // stop on their own Abort checks.
                    if (Abort)
                    {
                        break;
                    }
                    filelist.Add(f);
                }
                foreach (string ff in dirFileListGp2)
                {
                    if (Abort)
                    {
                        break;
                    }
                    
                    filelist.Add(ff);
                }

                /********************************************************************************
                 **  Write a message to the log file to start creating XML count files
                *******************************************************************************/
                sumProcessLog = "Starting to create Protocol Coverage Count XML files";
                if (!Abort)
                {
                    AppLog(sumProcessLog);
                }

                /********************************************************************************
                 **  Parse the log file and calculate the protocol count occurrences for 
                 **  OSP received messages and keep track of the number that have decode errors.
                 **  An XML file is created for each log file that is found.
                *******************************************************************************/

                foreach (string lpath in filelist)
                {
                    if (Abort)
                    {
                        break;
                    }
                    string xmlCountFilePath = CreateProtocolCoverageCountXMLFile(lpath);
                    pcxmllist.Add(xmlCountFilePath);
                }

                /********************************************************************************
                 **  Write a message to the log file that all of the XML file(s) were created
                *******************************************************************************/
                sumProcessLog = "Completed creating Protocol Coverage Count XML files";
                if (!Abort)
                {
                    AppLog(sumProcessLog);
                }

                /********************************************************************************
                 **  Total all the Protocol Count XML files for messages observed and messages
                 **  with PARSING (decode) Errors
                *******************************************************************************/

                CreateProtocolCoverageTotalsReport(dirPath, pcxmllist, filelist);
            }

            sumProcessLog = string.Format("*** Completed Protocol Coverage Summary Report for {0} ***", dirPath);
            Console.WriteLine(sumProcessLog);
            AppLog(sumProcessLog);


            pcxmllist.Clear();
            filelist.Clear();

            pcLogFileSw.Close();
            // GenProtocolCovDone reports success only when the run was not cancelled.
            clsGlobal.GenProtocolCovDone = !Abort;
        }

        /// <summary>
        /// Runs the NMEA coverage report. It gathers .gps, .gp2, .nmea and .txt logs under dirPath
        /// and loads the message definitions from ProtocolsValNMEA.xml in the installed
        /// Protocol_Coverage folder. It then writes a count XML, an HTML report and an error CSV
        /// for each log, and finally sums them into ProtocolCoverageSummaryNMEA.xml and .html.
        /// </summary>
        public static void CreateProtocolCoverageReportNMEA(string dirPath)
        {
            List<string> filelist = new List<string>();
            List<string> xmllist = new List<string>();
            string installedDirS = ConfigurationManager.AppSettings["InstalledDirectory"];
            string nmeaConfig = installedDirS + "\\Protocols\\Protocol_Coverage\\ProtocolsValNMEA.xml";

            /********************************************************************************
             **  Setup & Create Log file to capture processing events and time markers
            *******************************************************************************/
            string nowTime = System.DateTime.Now.ToString("MMddyyyy_HHmmss");

            // The NMEA log name differs from the OSP one, so both reports can be run on one
            // directory without sharing a log file.
            string logPath = dirPath + "\\ProtocolCoverageNMEASummary-" + nowTime + ".log";
            pcLogFileSw = new StreamWriter(logPath);

            string sumProcessLog = string.Format("Starting Protocol Coverage Summary processing of directory {0}", dirPath);

            if (!Abort)
            {
                AppLog(sumProcessLog);

                List<string> dirFileListGps = RecuresivelyBuildFilenameList("*.gps", dirPath);
                List<string> dirFileListGp2 = RecuresivelyBuildFilenameList("*.gp2", dirPath);
                List<string> dirFileListNmea = RecuresivelyBuildFilenameList("*.nmea", dirPath);
                List<string> dirFileListTxt = RecuresivelyBuildFilenameList("*.txt", dirPath);

                foreach (string f in dirFileListGps)
                {
                    if (Abort)
                    {
                        break;
                    }
                    filelist.Add(f);
                }
                foreach (string f in dirFileListGp2)
                {
                    if (Abort)
                    {
                        break;
                    }

                    filelist.Add(f);
                }

                foreach (string f in dirFileListNmea)
                {
                    if (Abort)
                    {
                        break;
                    }

                    filelist.Add(f);
                }

                foreach (string f in dirFileListTxt)
                {
                    if (Abort)
                    {
                        break;
                    }

                    filelist.Add(f);
                }

                dirFileListGps.Clear();
                dirFileListGp2.Clear();
                dirFileListNmea.Clear();

                // With no candidate files the method logs the reason, closes the log and returns
                // without setting GenProtocolCovDone.
                if (filelist.Count == 0)
                {
                    AppLog(String.Format("No expected extensions (.gps, .gp2, .nmea, .txt) found in the directory, {0}, and its subdirectories", dirPath));
                    pcLogFileSw.Close();
                    return;
                }

                XmlDocument configXMLdoc = new XmlDocument();
                // With XmlResolver set to null, loading does not fetch any external DTD or entity
                // the configuration file refers to.
                configXMLdoc.XmlResolver = null;
                try
                {
                    configXMLdoc.Load(nmeaConfig);
                }
                catch
                {
                    // Any load failure, such as a missing file or malformed XML, becomes a null
                    // document; the run then logs it and ends the same way as for an empty file
                    // list.
                    configXMLdoc = null;
                }

                if (configXMLdoc == null)
                {
                    AppLog(String.Format("Error loading xml configuration file, {0}", nmeaConfig));
                    pcLogFileSw.Close();
                    return;
                }

                /********************************************************************************
                 **  Write a message to the log file to start creating XML count files
                *******************************************************************************/
                sumProcessLog = "Starting to create Protocol Coverage Count XML files";
                if (!Abort)
                {
                    AppLog(sumProcessLog);
                }

                /********************************************************************************
                 **  Parse the log file and calculate the protocol count occurrences for 
                 **  NMEA messages and keep track of the number that have format errors.
                 **  An XML file is created for each log file that is found.
                *******************************************************************************/
                Hashtable tmpConfigHashT = CreateHashFromXMLConfigFile(configXMLdoc);
                // Every log is validated against the same mid-keyed table of definition elements;
                // a log that yields no XML path, as happens when the table is empty, is left out
                // of the summary list.
                foreach (string lpath in filelist)
                {
                    if (Abort)
                    {
                        break;
                    }
                    string xmlCountFilePath = CreateProtocolCoverageCountXMLFileNMEA(tmpConfigHashT, lpath);
                    if (!string.IsNullOrEmpty(xmlCountFilePath))
                    {
                        xmllist.Add(xmlCountFilePath);
                    }
                }

                // The summary table gets the same keys, each with four zeroed counters in this
                // order: message count, checksum failures, field-count failures and format
                // failures, matching the four lines per message in each count file.
                Hashtable sumH = new Hashtable();
                foreach (string key in tmpConfigHashT.Keys)
                {
                    uint[] val = new uint[4] { 0, 0, 0, 0 };
                    sumH.Add(key, val);
                }

                if (tmpConfigHashT != null)
                {
                    // The definitions are cleared only after every log has been validated, since
                    // the per-file work reads elements from this table; the summary needs only the
                    // keys copied above.
                    tmpConfigHashT.Clear();
                }

                /********************************************************************************
                 **  Write a message to the log file that all of the XML file(s) were created
                *******************************************************************************/
                sumProcessLog = "Completed creating Protocol Coverage Count XML files";
                if (!Abort)
                {
                    AppLog(sumProcessLog);
                }

                /********************************************************************************
                 **  Total all the Protocol Count XML files for messages observed and messages
                 **  with format errors
                *******************************************************************************/

                CreateProtocolCoverageTotalsReportNMEA(dirPath, xmllist, sumH);
                sumH.Clear(); 
            }
            sumProcessLog = string.Format("*** Completed Protocol Coverage Summary Report for {0} ***", dirPath);
            AppLog(sumProcessLog);

            pcLogFileSw.Close();
            xmllist.Clear();
            filelist.Clear();
            clsGlobal.GenProtocolCovDone = !Abort;
        }
        /// <summary>
        /// Reads each per-file NMEA count XML back into sumH and collects the files that hold any
        /// failure. It then writes ProtocolCoverageSummaryNMEA.xml and turns it into HTML with the
        /// NMEA stylesheet, returning the HTML path or the empty string on Abort.
        /// </summary>
        private static string CreateProtocolCoverageTotalsReportNMEA(string dirPath, List<string> pcxmllist, Hashtable sumH)
        {
            string outSumXml = "";
            List<string> failLogs = new List<string>();
            string sumProcessLog = "Starting to create summary report";
            if (!Abort)
            {
                AppLog(sumProcessLog);
            }
            
            int total = 0;
            foreach (string pcFp in pcxmllist)
            {
                if (Abort)
                {
                    return string.Empty;
                }
                if (pcFp != string.Empty)
                {
                    StreamReader pcXmlSr = new StreamReader(pcFp);
                    // total counts the files actually opened and becomes the process attribute of
                    // the summary.
                    total++;
                    if (UpdateMsgNMEACountTotals(pcXmlSr, sumH))
                    {
                        // The count-file path itself is recorded, so
                        // appendFailLogToPrtCoverageFileXML turns each of these ".xml" entries
                        // into a link to the matching ".html" report.
                        failLogs.Add(pcFp);
                    }
                    pcXmlSr.Close();
                }

            }
            /********************************************************************************
             **  Create a Summery XML File
            *******************************************************************************/
            string smXmlPath = dirPath + "\\ProtocolCoverageSummaryNMEA.xml";
            // ext is empty and smXmlPath already contains ".xml", so
            // CreatePrtclCoverageXMLFileForNMEA writes to smXmlPath as given; it also empties
            // failLogs once written.
            CreatePrtclCoverageXMLFileForNMEA(sumH, failLogs, total, smXmlPath, string.Empty);

            /********************************************************************************
             **  Create the HTML version of the Summary Totals XML file
            *******************************************************************************/
            sumProcessLog = "Beginning translation into statistic summary to HTML";
            if (!Abort)
            {
                AppLog(sumProcessLog);

               
                outSumXml = dirPath + "\\ProtocolCoverageSummaryNMEA.html";
                string installedDirS = ConfigurationManager.AppSettings["InstalledDirectory"];
                string xslStrURL = installedDirS + "\\scripts\\ProtocolHeaderCoverageReportNMEA.xsl";
                GenerateHTMLReport(smXmlPath,outSumXml,xslStrURL);
            }
            return outSumXml;
        }
        /// <summary>
        /// Adds the four counters of every message block in one NMEA count XML file into sumH.
        /// Returns true when any block in that file has a nonzero checksum, field-count or format
        /// failure.
        /// </summary>
        private static bool UpdateMsgNMEACountTotals(StreamReader xmlSr, Hashtable sumH)
        {
            string line = xmlSr.ReadLine();
            bool failFound = false;
            while (!xmlSr.EndOfStream && !Abort)
            {
                line = xmlSr.ReadLine();

                // Relies on the exact layout CreatePrtclCoverageXMLFileForNMEA writes: an opening
                // line with name and total, then checksumFail, numberOfFields and formatValues
                // lines, each holding its number as the second token after the split.
                if (line.IndexOf("midID_subID name") > 0)
                {
                    // For a line reading <midID_subID name="GPGGA" total="5"> after its tabs, the
                    // tokens are the tag text, "GPGGA", " total=", "5" and ">", so index 1 is the
                    // key and index 3 the total.
                    string[] sTmp = line.Split(new string[] { ",", "\"" }, StringSplitOptions.RemoveEmptyEntries);
                    string id = sTmp[1];

                    // The ID is looked up in sumH, whose keys come from the same configuration
                    // table the count files were written from, and the array is updated in place.
                    uint[] tmp = (uint[])sumH[id];

                    uint val = Convert.ToUInt32(sTmp[3]);
                    tmp[0] += val;

                    line = xmlSr.ReadLine();
                    string[] sTmp2 = line.Split(new string[] { ",", "\"" }, StringSplitOptions.RemoveEmptyEntries);
                    val = Convert.ToUInt32(sTmp2[1]);
                    tmp[1] += val;
                    // fails sums only this block's three failure counters; the message count
                    // itself is not a failure.
                    uint fails = val;

                    line = xmlSr.ReadLine();
                    string[] sTmp3 = line.Split(new string[] { ",", "\"" }, StringSplitOptions.RemoveEmptyEntries);
                    val = Convert.ToUInt32(sTmp3[1]);
                    tmp[2] += val;
                    fails += val;

                    line = xmlSr.ReadLine();
                    string[] sTmp4 = line.Split(new string[] { ",", "\"" }, StringSplitOptions.RemoveEmptyEntries);
                    val = Convert.ToUInt32(sTmp4[1]);
                    tmp[3] += val;
                    fails += val;

                    sumH[id] = tmp;
                    if (fails > 0)
                    {
                        failFound = true;
                    }
                }
            }
            return failFound;
        }
        /// <summary>
        /// Indexes the message definitions. For each non-comment child of the root, every
        /// non-comment node under its input or output children is cast to an element and stored
        /// under its mid attribute. This table is both the definition lookup and the set of IDs
        /// that get counted.
        /// </summary>
        private static Hashtable CreateHashFromXMLConfigFile(XmlDocument xmlDocument)
        {
            Hashtable xmlNodes = new Hashtable();
            XmlElement xmlRoot = xmlDocument.DocumentElement;
            try
            {
                foreach (XmlNode xmlNode in xmlRoot)
                {
                    if (xmlNode.NodeType != XmlNodeType.Comment)
                    {
                        foreach (XmlNode xnode in xmlNode.ChildNodes)
                        {
                            if (xnode.NodeType != XmlNodeType.Comment)
                            {
                                if (xnode.Name == "input" || xnode.Name == "output")
                                {
                                    for (int i = 0; i < xnode.ChildNodes.Count; i++)
                                    {
                                        if (xnode.ChildNodes[i].NodeType != XmlNodeType.Comment)
                                        {
                                            XmlElement tmpElement = (XmlElement)xnode.ChildNodes[i];
                                            // A repeated mid makes Hashtable.Add throw, as does a
                                            // non-element node failing the cast; the catch below
                                            // logs it, and the table keeps only the entries added
                                            // before the failure.
                                            xmlNodes.Add(tmpElement.GetAttribute("mid"), tmpElement);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                AppLog("Exception Error on forming Hashtable for xmlnodes"); 
            }
            return xmlNodes;
        }

        /// <summary>
        /// Passes straight through to NewProtocolCoverageXMLileNMEA; an empty return means no count
        /// file was made for this log.
        /// </summary>
        private static string CreateProtocolCoverageCountXMLFileNMEA(Hashtable myH, string fp)
        {
            string xmlCountFilePathS = "";
            xmlCountFilePathS = NewProtocolCoverageXMLileNMEA(myH,fp);
            return xmlCountFilePathS;
        }

        /// <summary>
        /// Validates one log against the definitions. Each NMEA sentence whose ID is in myH is
        /// counted and checked for checksum, field count and field formats. Failure rows go to a
        /// CSV beside the log, and the per-message counters become a count XML and an HTML report
        /// beside it. Returns the XML path, or the empty string when the table is empty, the run is
        /// cancelled, or an exception comes before the XML is written.
        /// </summary>
        private static string NewProtocolCoverageXMLileNMEA(Hashtable myH,string filepath)
        {
            if (myH.Count == 0)
            {
                return string.Empty;
            }
            Hashtable counterH = new Hashtable();
            List<string> detailsFailed = new List<string>();
            // The path must contain a dot, which holds for files found by extension. For
            // "C:\logs\run1.nmea", ext is ".nmea" and the error CSV is
            // "C:\logs\run1_ErrsCheckSum.csv".
            string ext = filepath.Substring(filepath.LastIndexOf('.'));
            string newpath = filepath.Remove(filepath.LastIndexOf('.')) + "_ErrsCheckSum.csv";
            string xmlPath = "";
            string line = string.Empty;
            string mid = string.Empty;
            int startIndex = -1;
            int endIndex = -1;
            int total = 0;
            if (!Abort)
            {
                AppLog(string.Format("Starting to process {0}", filepath));
            }
            // Both streams are opened before the try, so a failure to open either one reaches the
            // caller; once the try has run, both are closed below.
            StreamReader sr = new StreamReader(filepath); 
            StreamWriter sw1 = new StreamWriter(newpath);// save errors in csv
            try
            {
                sw1.WriteLine("Parsed File = {0}", filepath);
                // The header names five columns, matching the rows the validators write, in which
                // the sentence's own commas have been turned into semicolons.
                sw1.WriteLine("Message ID,Msg. Count,Fail Type,Indicator,Fail Message (commas were replaced by semicolon)");
                foreach (string key in myH.Keys)
                {
                    // Each configured ID gets its own int[4] of zeros, kept in counterH for this
                    // log only, so counts never carry over between files.
                    int[] val = new int[4] { 0, 0, 0, 0 };
                    counterH.Add(key, val);
                }

                int bad_checksum = 0;
                int count_fields = 0;
                int false_fields = 0;
                int BadCount = 0;

                while (!sr.EndOfStream)
                {
                    if (Abort)
                    {
                        break;
                    }

                    line = sr.ReadLine();
                    if (line == string.Empty)
                    {
                        continue;
                    }

                    // Only lines holding both a dollar sign and an asterisk are treated as
                    // sentences; all other lines are skipped without being counted.
                    if (!(line.Contains("$") && line.Contains("*")))
                        continue;
                    
                    // trim proprietary message, only validate NMEA
                    startIndex = line.IndexOf('$');
                    line = line.Substring(startIndex);

                    // The first comma must be at index 5 or later. So "$GPGGA,..." (comma at 6)
                    // yields the ID "GPGGA", while "$GGA," (comma at 4) is skipped, and a sentence
                    // with no comma gives -1 and is skipped too.
                    endIndex = line.IndexOf(',');
                    if (endIndex < 5)
                        continue;

                    mid = line.Substring(1, endIndex - 1);
                    // IDs not defined in the configuration are ignored rather than reported as
                    // failures.
                    if (!myH.ContainsKey(mid))
                        continue;

                    // The array is changed in place inside counterH. total becomes this ID's
                    // running count and is passed to the validators as the sentence's ordinal in
                    // their CSV rows; for example, the third GPGGA gets 3.
                    int[] tmp = (int[])counterH[mid];
                    total = tmp[0] + 1;
                    tmp[0] = total;
                    bad_checksum = validateChecksumNMEA(sw1, total, mid, line);
                    tmp[1] += bad_checksum;
                    // BadCount sums failures across all IDs and is used only to decide whether
                    // this log is listed as failed.
                    BadCount += bad_checksum;

                    // number of field is within bound
                    count_fields = validateNumberOfFieldsNMEA((XmlElement)myH[mid], sw1, total, mid, line);
                    tmp[2] += count_fields;
                    BadCount += count_fields;

                    // field is validated against the format
                    false_fields = validateFieldsNMEA((XmlElement)myH[mid], sw1, total, mid, line);
                    // Each counted sentence goes through all three checks, so one sentence can
                    // raise all three of its ID's failure counters.
                    tmp[3] += false_fields;
                    BadCount += false_fields;
                }
                // This line is logged even after a cancel, but the XML and HTML steps below are
                // skipped when Abort is set.
                AppLog(string.Format("Completed parsing: {0}", filepath)); 
                if (!Abort)
                {
                    if (BadCount > 0)
                    {
                        detailsFailed.Add(filepath);
                    }
                    // total is passed as 1 because this file describes a single log, and ext lets
                    // the XML name replace the log's extension; for example, "C:\logs\run1.nmea"
                    // gives "C:\logs\run1.xml".
                    xmlPath = CreatePrtclCoverageXMLFileForNMEA(counterH, detailsFailed, 1, filepath, ext);

                    if (!string.IsNullOrEmpty(xmlPath))
                    {
                        string installedDirS = ConfigurationManager.AppSettings["InstalledDirectory"];
                        string xslStrURL = installedDirS + "\\scripts\\ProtocolHeaderCoverageReportNMEA.xsl";
                        // The HTML report goes beside the XML, with "run1.xml" becoming
                        // "run1.html".
                        string htmlpath = xmlPath.Replace(".xml", ".html");
                        GenerateHTMLReport(xmlPath, htmlpath, xslStrURL);
                    }
                }
            }
            catch (Exception ex)
            {
                 // Any exception inside the try is only logged; the method then closes the streams
                 // and returns whatever xmlPath holds at that point.
                 AppLog(ex.ToString()); 
            }
            if (!Abort)
            {
                AppLog(string.Format("Completed creating: {0}", xmlPath)); 
            }
            
            sr.Close();
            sw1.Close();
            counterH.Clear();
            detailsFailed.Clear();
            
            return xmlPath;
        }

        /// <summary>
        /// Writes an NMEA coverage XML file: a swVersion element summarising the table, one
        /// midID_subID block per key with its four counters, and a LogFailList of failed files. It
        /// serves both a single log and the directory summary, and it empties failsList before
        /// returning.
        /// </summary>
        private static string CreatePrtclCoverageXMLFileForNMEA(Hashtable sumH, List<string> failsList, int total, string filepath, string ext)
        {
            string xmlPath = "";
            if (Abort)
            {
               return xmlPath;
            }

            // A path already containing ".xml" past its first character is used as is; otherwise
            // every occurrence of ext is replaced by ".xml". If neither holds, xmlPath stays empty
            // and opening the writer throws.
            if (filepath.IndexOf(".xml") > 0)
            {
                xmlPath = filepath;
            }
            else if (filepath.IndexOf(ext) > 0)
            {
                xmlPath = filepath.Replace(ext, ".xml");
            }
            StreamWriter swx = new StreamWriter(xmlPath);
            string dirpath = filepath.Substring(0, filepath.LastIndexOf("\\") + 1);
            // The directory goes into an attribute, so ampersands are replaced for the same XML
            // reason as in the file lists.
            dirpath = dirpath.Replace("&", "And");
            string xmlstart = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>";

            string xmlend = "\t</swVersion>";
            string starttag = "<NMEAProtocolCoverageTest>";
            string endtag = "</NMEAProtocolCoverageTest>";
            string subtotalID = "\t\t</midID_subID>";

            if (!Abort)
            {
                swx.WriteLine(xmlstart);
            }
            if (!Abort)
            {
                swx.WriteLine(starttag);
            }
               
            string sw = string.Format("SolraRel {0}", SolraRelVersion.VersionNum);
            string st = "PASS";
            // status is FAIL when at least one failed file was passed in and PASS otherwise;
            // msg-count is the number of message IDs in the table, not the number of sentences
            // seen.
            int failed = failsList.Count;
            if (failed > 0)
            {
                st = "FAIL";
            }
            // For a directory summary with 12 IDs, 40 processed files and 3 failing ones, the tag
            // reads msg-count="12" process="40" fail="3" status="FAIL".
            string swVer = string.Format("\t<swVersion name=\"{0}\" msg-count=\"{1}\" process=\"{2}\" fail=\"{3}\" status=\"{4}\" dir=\"{5}\">", sw, sumH.Count, total, failed, st, dirpath);
            swx.WriteLine(swVer);
            foreach (string key in sumH.Keys)
            {
                if (Abort)
                {
                    // A cancel here leaves the file without its closing tags, and its path is
                    // still returned.
                    swx.Close();
                    return xmlPath;
                }

                int[] vals = (int[])sumH[key];
                // name comes before total, and the three counter lines follow in this fixed order,
                // because UpdateMsgNMEACountTotals reads them back by position.
                swx.WriteLine(string.Format("\t\t<midID_subID name=\"{0}\" total=\"{1}\">", key, vals[0]));
                swx.WriteLine(string.Format("\t\t\t<checksumFail value=\"{0}\"/>",vals[1]));
                swx.WriteLine(string.Format("\t\t\t<numberOfFields value=\"{0}\"/>",vals[2]));
                swx.WriteLine(string.Format("\t\t\t<formatValues value=\"{0}\"/>",vals[3]));
                swx.WriteLine(subtotalID);
            }
            swx.WriteLine(xmlend);
            // The fail list is written after swVersion closes and before the root element closes.
            appendFailLogToPrtCoverageFileXML(swx, failsList);
            swx.WriteLine(endtag);

            string tmp = string.Format("Completed {0}", xmlPath);
            AppLog(tmp);
            swx.Close();
            // Clearing the caller's list here means detailsFailed and failLogs are empty once this
            // returns.
            failsList.Clear();
            return xmlPath;
        }
        /// <summary>
        /// Writes a LogFailList element with one link per failed file, derived from its path: a
        /// count-file path ending in ".xml" becomes its ".html" report, and a log path becomes its
        /// "_ErrsCheckSum.csv" error file.
        /// </summary>
        private static void appendFailLogToPrtCoverageFileXML(StreamWriter sw, List<string> failLogs)
        {
            string startTag = "\t<LogFailList>";
            string endTag = "\t</LogFailList>";

            string outpath = string.Empty;
            string filepath = string.Empty;

            sw.WriteLine(startTag);
            int startIndex;
            foreach (string tmp in failLogs)
            {
                if (Abort)
                {
                    break;
                }
                filepath = tmp.Replace("&","And");
               // For example, "C:\logs\run1.nmea" gives "C:\logs\run1.html" and then, since it
               // does not end in ".xml", "C:\logs\run1_ErrsCheckSum.csv", while "C:\logs\run1.xml"
               // becomes "C:\logs\run1.html". With no dot after position 0, outpath keeps the
               // previous entry's value, or stays empty for the first entry.
               startIndex = filepath.LastIndexOf('.');
               if (startIndex > 0)
                  outpath = filepath.Substring(0, startIndex) + ".html";

               if (!filepath.EndsWith(".xml"))
                   outpath = outpath.Replace(".html", "_ErrsCheckSum.csv");

               // The same derived path goes into both the dest attribute and the element text.
               filepath = outpath;

               sw.WriteLine("\t\t<filepath dest=\"{0}\">{1}</filepath>", outpath, filepath);
            }
            sw.WriteLine(endTag);
        }

        /// <summary>
        /// Writes one line unchanged to a writer the caller owns and closes.
        /// </summary>
        private static void writeErrorToFileCSV(StreamWriter sw, string strToWrite)
        {
            sw.WriteLine(strToWrite);
        }
        /// <summary>
        /// Writes a standalone error report: the parsed file name, four count lines per message ID
        /// from sumH, END_HEADER_LINE, a semicolon-separated column header, then each detailsFailed
        /// entry on its own line. It opens its own writer, overwriting errChkFile, and closes it at
        /// the end.
        /// </summary>
        private static void writeToFileCSV(Hashtable sumH, List<string> detailsFailed,string errChkFile, string parsedFile)
        {
            StreamWriter sw = new StreamWriter(errChkFile);
            sw.WriteLine("Parsed File = {0}", parsedFile);
            foreach (string key in sumH.Keys)
            {
                int[] vals = (int[])sumH[key];
                sw.WriteLine("{0} Count = {1}",key,  vals[0]);
                sw.WriteLine("{0} Checksum Fail = {1}", key, vals[1]);
                sw.WriteLine("{0} Number of Fields Fail = {1}", key, vals[2] );
                sw.WriteLine("{0} Field Format Fail = {1}", key, vals[3]);
            }
            sw.WriteLine(END_HEADER_LINE);
            sw.WriteLine("Message ID;Msg. Count;Fail Type;Indicator;Fail Message");
            foreach(string detail in detailsFailed)
            {
                sw.WriteLine(detail);
            }
            sw.Close(); 
        }

        /// <summary>
        /// Checks one sentence against its definition's non-comment child elements in document
        /// order, the n-th child matching the n-th comma-separated field, where field 0 is the
        /// "$ID" token. Writes one CSV row and returns 1 when anything fails, otherwise 0, however
        /// many fields are bad.
        /// </summary>
        private static int validateFieldsNMEA(XmlElement myElement, StreamWriter sw, int cnt, string msgID, string message)
        {
            string[] fields = message.Split(new char[] { ',' });
            int counter = 0;
            int badField = 0;
            int starIndex = -1;
            int msgLength = fields.Length;
            string tmp = string.Empty;
            string dataStatus = string.Empty;
            string posMode = string.Empty;
            XmlElement child = null;
            for (int i = 0; i < myElement.ChildNodes.Count; i++)
            {
                if (myElement.ChildNodes[i].NodeType != XmlNodeType.Comment)
                { 
                    child = (XmlElement)myElement.ChildNodes[i];
                    // A child marked validate="n" still takes up a field position, so the counter
                    // moves on without checking that field.
                    if (child.GetAttribute("validate") == "n")
                    {
                        counter++;
                        continue;
                    }

                    // When the definition lists more checked fields than the sentence has,
                    // checking stops at the last field.
                    if (counter >= msgLength)
                    {
                        break;
                    }

                    // The last field carries the "*hh" checksum, which is cut off before
                    // validation, so "A*6C" is checked as "A".
                    starIndex = fields[counter].IndexOf('*');
                    if (starIndex >= 0)
                    {
                        tmp = fields[counter].Remove(starIndex);
                    }
                    else
                    {
                        tmp = fields[counter];
                    }

                    // Data Status and Position Mode values are kept for the GLL/RMC cross-check
                    // below.
                    if (child.GetAttribute("key") == "Data Status")
                    {
                        dataStatus = tmp;
                    }
                    else if(child.GetAttribute("key") == "Position Mode")
                    {
                        posMode = tmp;
                    }
                    
                    badField += validateValueNMEA(child, tmp);
                    counter++;
                }
            }

            // For GLL and RMC sentences, the number of positions the loop consumed must equal the
            // field count, or one failure is added; when they match and both values were seen,
            // status and mode must also agree.
            if (msgID.Contains("GLL") || msgID.Contains("RMC"))
            {
                if (counter != msgLength)
                {
                    badField++;
                }
                else if (dataStatus != string.Empty && posMode != string.Empty)
                {
                    badField += validateSysStatusAndModeDependency(dataStatus, posMode);
                } 
            }
            
            if (badField > 0)
            {
                // Commas in the sentence become semicolons so it stays one CSV column; the third
                // RMC with two bad fields gives "GPRMC,3,Value Error,FailFieldsCount =
                // 2,$GPRMC;...".
                sw.WriteLine(string.Format("{0},{1},Value Error,FailFieldsCount = {2},{3}", msgID, cnt, badField, message.Replace(",", ";")));
                return 1;
            }
           
            return 0;
        }

        /// <summary>
        /// Returns 1 when status and mode disagree, otherwise 0. Status "A" allows modes A and D,
        /// status "V" allows E, M, S and N, and any other status fails. The test is a substring
        /// check on a pipe-delimited list, so "V" with "A" fails while "A" with "D" passes.
        /// </summary>
        private static int validateSysStatusAndModeDependency(string status, string mode)
        {
            int ret = 0;
            string validmodesA = "|A|D|";
            string invalidmodesV = "|E|M|S|N|";
            if (status == "A")
            {
                if (!validmodesA.Contains(mode))
                {
                    ret++;
                }
            }
            else if (status == "V")
            {
                if (!invalidmodesV.Contains(mode))
                {
                    ret++;
                }
            }
            else
            {
                ret++;
            }

            return ret;
        }

        /// <summary>
        /// Returns 0 or 1 for one field. An empty field is bad only when the definition has
        /// notnull="y" and is otherwise accepted with no further checks. A non-empty field is sent
        /// by its key to the lat/lon, time, date or general checker, each of which returns true on
        /// failure.
        /// </summary>
        private static int validateValueNMEA(XmlElement node, string field)
        {
            int counter = 0;
            
            if(node.GetAttribute("notnull") == "y" && string.IsNullOrEmpty(field))
            {
                counter++;
            }

            if(string.IsNullOrEmpty(field))
            {
                return counter;
            }
            
            string key = node.GetAttribute("key");
            // The case labels must match the key attribute text in the configuration exactly,
            // including the semicolon-joined composite keys; any other key goes to
            // validateOtherNMEA.
            switch (key)
            {
                case "Lat Degree":
                case "Lon Degree":
                    if (validateLatLonNMEA(node, field))
                    {
                        counter++;
                    }
                    break;
                case "Hour;Minute;Second":
                    if (validateUTCNMEA(field))
                    {
                        counter++;
                    }
                    break;
                case "DD;MM;YY":
                    if (validateDateNMEA(field))
                    {
                        counter++;
                    }
                    break;
                default:
                    if (validateOtherNMEA(node, field))
                    {
                        counter++;
                    }
                    break;
            }
           
            return counter;
        }
    }
}
