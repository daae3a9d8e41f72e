/*
 * Builds report data for the Report class from log and CSV files on disk.
 * getAidingMessagesFromFileGPS reads a log line by line. It matches command lines and response
 * lines against snapshots of the global sent and response lists, and files each matched line into
 * a per-sequence list of strings. Summary_CompareWithRef reads a fixed block of values from every
 * CSV file in a folder and writes them, section by section, into summary_RoadTest.xml. It then
 * passes that XML and a stylesheet to GenerateHTMLReport. reportStringegnos turns a list of
 * position records, compared against a reference point, into fix percentages, statistics and CNO
 * figures stored in reportDataHash.
 */
using System;
using System.Text.RegularExpressions;
using System.IO;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using SolraRel.Utilities;
using SolraRel.Analysis;
using SolraRel.MessageHandling;
using SolraRel.General;

namespace SolraRel.Reporting
{
    public partial class Report : IDisposable
    {
        #region get aiding message out from file
        /// <summary>
        /// Returns the table built by prepareSeqsDataStorage from myH, in which each value is a
        /// List&lt;string&gt; of log lines. Input command lines are inserted at the front and
        /// response lines are appended, keyed by the text after the last '-' of the matched list
        /// item. swVersion and solraRelVer are overwritten only when their labelled lines appear,
        /// so the caller's values survive otherwise and the last such line wins. Any exception
        /// inside the scan ends it silently, and whatever was filed so far is returned.
        /// </summary>
        private Hashtable getAidingMessagesFromFileGPS(Hashtable myH, string filename,
                                                        ref string swVersion, ref String solraRelVer)
        {
            // Stays null until prepareSeqsDataStorage runs, so the early return below hands the
            // caller null.
            Hashtable mySeqNumsHash = null;
            ArrayList inputMsg = null;
            ArrayList outputMsg = null;
            // The reader is opened outside the try block, so a missing or unreadable file raises
            // its exception straight to the caller.
            StreamReader fileStream = new StreamReader(filename);
            // A null myH returns null before any line is read.
            if (fileStream == null || myH == null)
            {
                return mySeqNumsHash;
            }

            try
            {
                string lineInput = string.Empty;
                string sMsgIDSubID = null;
                string sKeyInMyH = null;
                string keyInSeqNumsHash = null;
                // Counts input lines matched to an entry of the inputMsg snapshot; it stays 0
                // until the first message with ID 128 is matched.
                int inputMsgIndex = 0;
                // Counts response lines actually filed into a list; lines that find no storage key
                // leave it unchanged.
                int outputMsgIndex = 0;

                // Works on shallow copies of the global sent and response lists, so the Clear
                // calls at the end empty only these copies and the global lists keep their
                // contents.
                inputMsg = (ArrayList)SolraRel.General.clsGlobal.MsgInputsSent.Clone();
                outputMsg = (ArrayList)SolraRel.General.clsGlobal.ResponseMsgs.Clone();

                // The storage is keyed by the short key cut from a list item, while myH is checked
                // further down with the full list item.
                mySeqNumsHash = prepareSeqsDataStorage(myH);
                // An empty myH, or storage that produced no keys, means nothing could be filed, so
                // null is returned instead of an empty table.
                if ((myH.Count == 0) || (mySeqNumsHash.Count == 0))
                {
                    return null;
                }

                // Each non-empty line falls into exactly one branch, tested in this order:
                // software version, SolraRel version, skipped lines, input command lines, and
                // otherwise a comma-separated response. Because the "(2)", "(3)" and "(255)" test
                // runs before the "(1)" test, a line holding both "(1)" and one of those markers
                // is skipped.
                while ((lineInput = fileStream.ReadLine()) != null)
                {
                    if (lineInput != string.Empty)
                    {
                        if (lineInput.Contains("SW Version:"))
                        {
                            // Keeps the text after the first colon with leading spaces removed;
                            // e.g. "SW Version:  4.1.2" gives "4.1.2".
                            swVersion = lineInput.Substring(lineInput.IndexOf(':') + 1).TrimStart(' ');
                        }
                        else if (lineInput.Contains("SolraRel Version:"))
                        {
                            // Same extraction as above; the label test uses Contains, so the label
                            // may appear anywhere in the line.
                            solraRelVer = lineInput.Substring(lineInput.IndexOf(':') + 1).TrimStart(' ');
                        }
                        else if (lineInput.Contains("(2)") || lineInput.Contains("(3)") || lineInput.Contains("(255)"))
                        {
                            //purely nmea
                        }
                        else if (lineInput.Contains("(1)"))
                        {
                            // Reading stops once both counters have moved past the sizes of their
                            // snapshot lists; lines after that point are not examined.
                            if (inputMsgIndex > inputMsg.Count && outputMsgIndex > outputMsg.Count)
                            {
                                break;
                            }

                            if (inputMsgIndex <= inputMsg.Count)
                            {
                                // Parses the hex text of the line into bytes. Byte 4 is taken as
                                // the message ID and byte 5 as the sub ID, so a line that yields
                                // too few bytes throws and ends the scan through the outer catch.
                                byte[] myByteArray = HelperFunctions.HexCmdToByte(lineInput);
                                sMsgIDSubID = myByteArray[4].ToString();
                                if (false == HelperFunctions.IsInputMessageWithoutSID(sMsgIDSubID))
                                {
                                    // Builds the lookup prefix; e.g. bytes 4 and 5 holding 166 and
                                    // 1 give "166-1-", while IDs flagged as having no sub ID give
                                    // only "166-".
                                    sMsgIDSubID = string.Format("{0}-{1}-", sMsgIDSubID, myByteArray[5]);
                                }
                                else
                                {
                                    sMsgIDSubID = string.Format("{0}-", sMsgIDSubID);
                                }
                                // Until the first input is matched, only a message with ID 128 is
                                // looked up, so input lines logged before it are ignored; after
                                // that, every input line is looked up.
                                if ((inputMsgIndex != 0) || (sMsgIDSubID.StartsWith("128-")))
                                {
                                    // getItemFromList picks an entry of the inputMsg snapshot for
                                    // this prefix. A match counts only when the returned text
                                    // starts with the prefix; a null result would make StartsWith
                                    // throw and end the scan.
                                    keyInSeqNumsHash = getItemFromList(inputMsg, sMsgIDSubID);
                                    if (keyInSeqNumsHash.StartsWith(sMsgIDSubID))
                                    {
                                        inputMsgIndex++;
                                        // The full item must be a key of myH; the storage table
                                        // below is then checked separately with the shortened key.
                                        if (myH.ContainsKey(keyInSeqNumsHash))
                                        {
                                            // A 211-2 line containing the byte run B0 B3 A0 A2,
                                            // written with or without spaces, carries two commands
                                            // in one line. Each half is filed under its own
                                            // sequence key.
                                            if (sMsgIDSubID == "211-2-")
                                            {
                                                if (lineInput.Contains("B0 B3 A0 A2") ||
                                                    lineInput.Contains("B0B3A0A2"))
                                                {
                                                    // The first element is filed under the 211-2 item's
                                                    // key and the second under a 211-11 item's key.
                                                    string[] arrayDividedCmds = separate2InputMessages(lineInput);
                                                    // The storage key is the text after the last '-';
                                                    // e.g. an item "211-2-7" gives "7".
                                                    sKeyInMyH = keyInSeqNumsHash.Substring(keyInSeqNumsHash.LastIndexOf('-') + 1);
                                                    if (mySeqNumsHash.ContainsKey(sKeyInMyH))
                                                    {
                                                        ((List<string>)mySeqNumsHash[sKeyInMyH]).Insert(0, arrayDividedCmds[0]);
                                                    }

                                                    // The second half goes under whichever item
                                                    // getItemFromList returns for the 211-11 prefix,
                                                    // without the StartsWith check applied to the first
                                                    // half.
                                                    keyInSeqNumsHash = getItemFromList(inputMsg, "211-11-");
                                                    sKeyInMyH = keyInSeqNumsHash.Substring(keyInSeqNumsHash.LastIndexOf('-') + 1);
                                                    if (mySeqNumsHash.ContainsKey(sKeyInMyH))
                                                    {
                                                        ((List<string>)mySeqNumsHash[sKeyInMyH]).Insert(0, arrayDividedCmds[1]);
                                                    }
                                                    // The second increment accounts for the second
                                                    // command in the line. continue skips the
                                                    // single-message filing below, so the undivided line
                                                    // is not stored as well.
                                                    inputMsgIndex++;
                                                    continue;
                                                }
                                            }

                                            // Input lines are inserted at index 0 so they sit
                                            // ahead of the response lines appended later under the
                                            // same key; two inputs under one key end up newest
                                            // first.
                                            sKeyInMyH = keyInSeqNumsHash.Substring(keyInSeqNumsHash.LastIndexOf('-') + 1);
                                            if (mySeqNumsHash.ContainsKey(sKeyInMyH))
                                            {
                                                ((List<string>)mySeqNumsHash[sKeyInMyH]).Insert(0, lineInput);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (inputMsgIndex > inputMsg.Count && outputMsgIndex > outputMsg.Count)
                            {
                                break;
                            }

                            if (outputMsgIndex <= outputMsg.Count)
                            {
                                // Responses are split on commas: field 0 is the message ID and
                                // field 1 the sub ID. E.g. "41,2,..." gives "41-2-", while a line
                                // with a single field, or an ID flagged as having no sub ID, gives
                                // "41-".
                                string[] strSplit = lineInput.Split(',');
                                if (strSplit.Length >= 1)
                                {
                                    sMsgIDSubID = strSplit[0];
                                    if (strSplit.Length > 1 && false == HelperFunctions.IsOutputMessageWithoutSID(sMsgIDSubID))
                                    {
                                        sMsgIDSubID = string.Format("{0}-{1}-", strSplit[0], strSplit[1]);
                                    }
                                    else
                                    {
                                        sMsgIDSubID = string.Format("{0}-", sMsgIDSubID);
                                    }
                                    // getKeyToAdd picks the storage key for this response from the
                                    // outputMsg snapshot and the full line. Lines whose key is not
                                    // in the table are dropped and do not advance outputMsgIndex.
                                    sKeyInMyH = getKeyToAdd(outputMsg, sMsgIDSubID, lineInput);
                                    if (mySeqNumsHash.ContainsKey(sKeyInMyH))
                                    {
                                        ((List<string>)mySeqNumsHash[sKeyInMyH]).Add(lineInput);
                                        outputMsgIndex++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // This cleanup runs after the catch, so on this path the reader is closed and the
            // copies are cleared whether the scan finished, broke off early or threw.
            if (fileStream != null)
            {
                fileStream.Close();
            }

            if (inputMsg != null)
            {
                inputMsg.Clear();
            }

            if (outputMsg != null)
            {
                outputMsg.Clear();
            }
            return mySeqNumsHash;
        }
        #endregion  // get aiding messages from file
 

        /// <summary>
        /// Collects a fixed block of values from every *.csv file directly under dir and writes
        /// them to summary_RoadTest.xml in dir. The XML has one &lt;data&gt; section per measure,
        /// each holding one &lt;field&gt; per file, and the HTML summary is then rendered from it.
        /// Each file contributes a list whose entry 0 names its fields and whose entries 1 to 37
        /// fill the sections in order. Any exception closes the open streams, shows a message box
        /// when clsGlobal.ShowExceptionErr is set, and skips the HTML step.
        /// </summary>
        public void Summary_CompareWithRef(string dir)
        {
            // The path is joined with a Windows backslash; the writer below creates or overwrites
            // this file before any CSV is read.
            string dataFileFullName = dir + "\\summary_RoadTest.xml";
            StreamWriter dataWriter = new StreamWriter(dataFileFullName);
            StreamReader sr = null;
            string rptFile = string.Empty;

            try
            {
                //iterate goes thru .cvs files
                DirectoryInfo di = new DirectoryInfo(dir);
                // Only files directly in dir match. The .xml output does not match *.csv, so it is
                // never read back as input.
                FileInfo[] aFiles = di.GetFiles("*.csv");

                // With no CSV files, the output file is closed with nothing written, so an empty
                // summary_RoadTest.xml is left and no HTML is produced.
                if (aFiles.Length == 0) { dataWriter.Close(); return; }

                // Everything goes inside a single <P2P> root element, which is closed only after
                // the last section.
                dataWriter.WriteLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                dataWriter.WriteLine(@"<P2P>");
                ArrayList AllCycleData = new ArrayList();
                // Files are processed in the order GetFiles returns them, and that order is also
                // the order of the fields inside every section.
                foreach (FileInfo fileItem in aFiles)
                {
                    // rptFile is kept outside the loop so the error message can name the file last
                    // opened.
                    rptFile = fileItem.Name;
                    sr = fileItem.OpenText();

                    List<string> oneCycleData = new List<string>();

                    // The first line is read and discarded, so values start at the file's second
                    // line.
                    string line = sr.ReadLine();
                    line = sr.ReadLine();

                    string value = string.Empty;
                    // Exactly 39 lines are consumed per file. An empty line adds "9999", as does a
                    // missing line past the end of the file, because ReadLine then returns null. A
                    // non-empty line that the pattern does not match adds nothing, which shifts
                    // every later value to a lower index.
                    for (int i = 0; i < 39; i++)
                    {
                        if (false == string.IsNullOrEmpty(line))
                        {
                            string pattern = string.Empty;
                            if (line.Contains("SW Version"))
                            {
                                // For the SW Version line, the whole rest of the line after '=' is
                                // taken, inner spaces included.
                                pattern = @"=\s*(?<Data>.*)";
                                Regex extractP2PData = new Regex(pattern, RegexOptions.Compiled);
                                if (true == extractP2PData.IsMatch(line))
                                {
                                    value = extractP2PData.Match(line).Result("${Data}");
                                    value = Regex.Replace(value, @"[^\u0027-\u007E]", " ");  //remove non-printable characters from the field
                                    value = Regex.Replace(value, @"[\u003C-\u003E]", " ");  // < >
                                    value = value.Trim(); //remove white spaces from begin and end
                                    oneCycleData.Add(value);
                                }
                            }
                            else
                            {
                                // Other lines yield the first token after '=' and optional spaces:
                                // optional signs, word characters, optional dots, then word
                                // characters. E.g. "Value = -1.25 m" gives "-1.25", and "x = 3"
                                // gives "3".
                                pattern = @"=\s*(?<Data>[+-]*\w+\.*\w*)";
                                Regex extractP2PData = new Regex(pattern, RegexOptions.Compiled);
                                if (true == extractP2PData.IsMatch(line))
                                {
                                    oneCycleData.Add(extractP2PData.Match(line).Result("${Data}"));
                                }
                            }
                        }
                        else
                        {
                            // "9999" fills the slot of a blank or absent line, so positions stay
                            // aligned with the file's lines.
                            oneCycleData.Add("9999");
                        }
                        line = sr.ReadLine();
                    }
                    // The list is stored even when it is short; a list with fewer than 38 entries
                    // makes the section loops below throw when they index past its end.
                    AllCycleData.Add(oneCycleData);
                    sr.Close();
                }  // for - .cvs files under one path

                {
                    // CycleDataIndex steps through entries 1 to 37 in the same order as the
                    // sections below. Adding, removing or reordering a section means keeping these
                    // increments in line with the CSV line order.
                    int CycleDataIndex = 1;
                    int dataIdx;
                    dataWriter.WriteLine("<data name=\"SW Version\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        // Entry 0 of each file's list becomes the field name and the current entry
                        // becomes its value. Only the SW Version value was cleaned, so other text
                        // goes into the attributes as extracted.
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    // Entries 2 to 6 fill MaxCN0 Ave, Samples, Tracking Availability, HDOP Ave and
                    // Satellite Number Ave, in that order.
                    dataWriter.WriteLine("<data name=\"MaxCN0 Ave (dBHz)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Samples\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Tracking Availability\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"HDOP Ave\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Satellite Number Ave\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    // Entries 7 to 10 fill the four horizontal error sections, 50%, 68%, 95% and
                    // Max.
                    dataWriter.WriteLine("<data name=\"Horizontal Error 50% (m)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Horizontal Error 68% (m)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Horizontal Error 95% (m)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Horizontal Error Max (m)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    // Entries 11 to 14 fill the altitude error sections in the same percentile
                    // order.
                    dataWriter.WriteLine("<data name=\"Altitude Error 50% (m)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Altitude Error 68% (m)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Altitude Error 95% (m)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Altitude Error Max (m)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    // Entries 15 to 18 fill the cross track sections.
                    dataWriter.WriteLine("<data name=\"Cross Track Error 50% (m)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Cross Track Error 68% (m)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Cross Track Error 95% (m)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Cross Track Error Max (m)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    // Entries 19 to 22 fill the along track sections.
                    dataWriter.WriteLine("<data name=\"Along Track Error 50% (m)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Along Track Error 68% (m)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Along Track Error 95% (m)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Along Track Error Max (m)\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    // Entries 23 to 28 fill the six count sections, alternating each plain count
                    // with its 3s variant.
                    dataWriter.WriteLine("<data name=\"Exceed50mCount\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Exceed50m3sNotPullInCount\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Exceed25mCount\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Exceed25m3sNotPullInCount\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Exceed10mCount\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Exceed10m3sNotPullInCount\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    // Entries 29 to 31 fill Heading Error 50%, 68% and 95%. Unlike the earlier
                    // blocks, no increment follows the 95% section's closing tag.
                    dataWriter.WriteLine("<data name=\"Heading Error 50%\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Heading Error 68%\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Heading Error 95%\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");

                    dataWriter.WriteLine("<data name=\"Heading Error Max%\">");
                    // The increment sits after the opening tag here, so Heading Error Max still
                    // reads entry 32 and the sequence stays aligned.
                    CycleDataIndex++;
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    // Entries 33 to 35 fill the velocity percentile sections.
                    dataWriter.WriteLine("<data name=\"Velocity Error 50%\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Velocity Error 68%\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");
                    CycleDataIndex++;

                    dataWriter.WriteLine("<data name=\"Velocity Error 95%\">");
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");

                    dataWriter.WriteLine("<data name=\"Velocity Error Max\">");
                    // As with Heading Error Max, the increment follows the opening tag; Velocity
                    // Error Max reads entry 36.
                    CycleDataIndex++;
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");

                    dataWriter.WriteLine("<data name=\"MivoMexCity Count\">");
                    // Entry 37 is the last one read, which is why each list needs at least 38
                    // entries.
                    CycleDataIndex++;
                    for (dataIdx = 0; dataIdx < AllCycleData.Count; dataIdx++)
                    {
                        dataWriter.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            ((List<string>)AllCycleData[dataIdx])[0], ((List<string>)AllCycleData[dataIdx])[CycleDataIndex]);
                    }
                    dataWriter.WriteLine("</data>");

                    dataWriter.WriteLine(@"</P2P>");
                    // Closing the writer before the HTML step flushes the complete XML to disk for
                    // GenerateHTMLReport to read.
                    dataWriter.Close();

                    //generate HTML file for summary
                    {
                        string rptFileName = dir + "\\summary_RoadTest.html";
                        // The stylesheet path is the InstalledDirectory app setting plus
                        // \scripts\p2pReport.xsl. A missing setting reads as null, leaving only
                        // that tail as the path.
                        GenerateHTMLReport(dataFileFullName, rptFileName,
                            System.Configuration.ConfigurationManager.AppSettings["InstalledDirectory"] + @"\scripts\p2pReport.xsl");
                    }
                }
            }
            catch (Exception exc)
            {
                // Closes whichever streams are still open; the writer may already have been closed
                // if the failure came during the HTML step.
                if (dataWriter != null)
                {
                    dataWriter.Close();
                }

                if (sr != null)
                {
                    sr.Close();
                }

                // rptFile names the last CSV opened, which is the failing file only when the error
                // came from reading or indexing that file's data.
                if (clsGlobal.ShowExceptionErr)
                {
                    System.Windows.Forms.MessageBox.Show
                        (string.Format("Error process file {0}\n\n {1}",
                    rptFile,
                    exc.Message) + "\n\nStack Trace: " + exc.StackTrace,
                    "ERROR");
                }
            }
            GC.Collect();
        }
        /// <summary>
        /// Aggregates a list of PositionInfo.PositionStruct records into reportDataHash. Epochs
        /// with FixMode above zero feed the position, speed, HDOP, satellite-count and CNO
        /// statistics, plus a horizontal error against refLat, refLon and refAlt; the other epochs
        /// count as no fix. An empty list returns without adding anything. Hashtable.Add throws on
        /// an existing key, so none of the added keys may already be in reportDataHash, and a
        /// second call on the same table throws.
        /// </summary>
        private void reportStringegnos(ArrayList dataFileData, string msgTag, double refLat, double refLon, double refAlt)
        {
            Stats Lat;
            Stats Lon; // Longitude
            Stats Alt; // Altitude
            Stats HDOP;
            Stats Speed;
            Stats SVsUsed;
            Stats HError;
            Stats CM_Avg;
            Stats CM_Min;
            Stats CM_Max;
            Stats CMFix_Avg;
            Stats CMFix_Min;
            Stats CMFix_Max;
            HError = new Stats();
            Lat = new Stats();
            Lon = new Stats();
            Alt = new Stats();
            HDOP = new Stats();
            Speed = new Stats();
            SVsUsed = new Stats();
            CM_Max = new Stats();
            CM_Min = new Stats();
            CM_Avg = new Stats();
            CMFix_Max = new Stats();
            CMFix_Min = new Stats();
            CMFix_Avg = new Stats();
            PositionInfo.PositionStruct Item = new PositionInfo.PositionStruct();
            int nSize = dataFileData.Count;
            if (nSize < 1)
                return;
            // DGPS fixes are counted as a subset of fixed epochs, so they are subtracted from the
            // plain Fix percentage below.
            int DGPSFixCount = 0;
            int NoFixCount = 0;
            for (int i = 0; i < nSize; i++)
            {
                // Every element must be a boxed PositionStruct; anything else throws
                // InvalidCastException here.
                Item = (PositionInfo.PositionStruct)dataFileData[i];
                // Only epochs with a fix contribute samples, so the statistics describe fixed
                // epochs alone, while the percentages use all epochs.
                if (Item.FixMode > 0)
                {
                    Lat.InsertSample(Item.Latitude);
                    Lon.InsertSample(Item.Longitude);
                    Alt.InsertSample(Item.Altitude);
                    SVsUsed.InsertSample(Item.NumSVInFix_MID2);
                    Speed.InsertSample(Item.Speed);
                    HDOP.InsertSample(Item.HDOP);

                    // Each epoch supplies its own minimum, maximum and average CNO, for tracked
                    // satellites and for satellites used in the fix; these per-epoch values are
                    // collected here.
                    CM_Max.InsertSample(Item.MaxCNO_TrackedSVs);
                    CM_Min.InsertSample(Item.MinCNO_TrackedSVs);
                    CM_Avg.InsertSample(Item.AvgCNO_TrackedSVs);
                    CMFix_Max.InsertSample(Item.MaxCNO_inFixSVs);
                    CMFix_Min.InsertSample(Item.MinCNO_inFixSVs);
                    CMFix_Avg.InsertSample(Item.AvgCNO_inFixSVs);

                    if (Item.flag_DGPS_Solution != 0)
                    {
                        DGPSFixCount++;
                    }
                    // A new calculator is used for each epoch; only the HorizontalError it
                    // produces from this fix against the reference point is kept.
                    PositionErrorCalc EDT = new PositionErrorCalc();
                    EDT.GetPositionErrorsInMeter(Item.Latitude, Item.Longitude, Item.Altitude,
                         refLat, refLon, refAlt);
                    HError.InsertSample(EDT.HorizontalError);
                }
                else
                {
                    NoFixCount++;
                }
            }

            string SW_Version = (string)reportDataHash["SW Version"];

            // These are percentages of all epochs, unfixed ones included. With 200 epochs, 20 of
            // them without a fix and 30 DGPS: No Fix is 10, Fix is (200 - 20 - 30) / 200 * 100 =
            // 75, and DGPS Fix is 15, so the three add up to 100.
            reportDataHash.Add("No Fix", (double)NoFixCount / (double)nSize * 100.0);
            reportDataHash.Add("Fix", ((double)nSize - (double)NoFixCount - (double)DGPSFixCount) / (double)nSize * 100.0);
            reportDataHash.Add("DGPS Fix", (double)DGPSFixCount / (double)nSize * 100.0);
            // These keys store the Stats objects themselves, leaving later code to choose which
            // figures to read; the CNO keys below store single numbers.
            reportDataHash.Add("Num SVs in Fix", SVsUsed);
            reportDataHash.Add("sog", Speed);
            reportDataHash.Add("HDOP", HDOP);
            reportDataHash.Add("Lat", Lat);
            reportDataHash.Add("Lon", Lon);
            reportDataHash.Add("2DError", HError);
            // Stats_Min is taken over the per-epoch minimums, Stats_Max over the per-epoch
            // maximums and Stats_Mean over the per-epoch averages, each called with 0.0.
            reportDataHash.Add("Min CNO Tracked", CM_Min.Stats_Min(0.0));
            reportDataHash.Add("Max CNO Tracked", CM_Max.Stats_Max(0.0));
            reportDataHash.Add("Avg CNO Tracked", CM_Avg.Stats_Mean(0.0));

            // The same reduction is applied to the CNO values of satellites used in the fix.
            reportDataHash.Add("Min CNO usedinFix", CMFix_Min.Stats_Min(0.0));
            reportDataHash.Add("Max CNO usedinFix", CMFix_Max.Stats_Max(0.0));
            reportDataHash.Add("Avg CNO usedinFix", CMFix_Avg.Stats_Mean(0.0));

        }
    }
}
