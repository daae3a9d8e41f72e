/*
 * Verifies a recorded session against configured protocol expectations and writes a CSV report.
 * The two create methods pair each sent input command with the ack, nack and response lines that
 * follow it, using the messageCounts entries in myH keyed by clsGlobal.MsgInputsSent, and pack
 * each command into one comma-separated row. writeSequenceToFileCSV writes a header, then
 * per-command Pass/Fail lines worked out by the detail, response and value-pair checks, then the
 * raw rows, and its status becomes the int result. buildSumTestResultItem records a status per
 * test and version in the shared clsGlobal.TestsStatus table; the other helpers split or look up
 * message strings.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using SolraRel.General;
using SolraRel.Utilities;

namespace SolraRel.Reporting
{
	public partial class Report : IDisposable
	{
		#region "Protocol Input Message Sequencing Methods ..."
		/// <summary>
		/// Walks the log once, in order. Each line containing "(1)" is a sent command: it first
		/// closes the previous command's row, then opens a new one if its ID matches the next
		/// unconsumed entry of the sent-input list, loading ack, nack and response expectations
		/// from myH. Other lines are checked against the open command's expectations and collected.
		/// Returns the writer's eTestStatus cast to int, or 0 when no row was built or an exception
		/// was thrown before writing.
		/// </summary>
		private int createProtocolMsgSequencesCSV(Hashtable myH, ref string swVersion,
			string filename, string csvSubPath, string testname, string xmlConfigFile, string protocol)
		{
			int result = 0;
			ArrayList copyMidList = null;
			List<string> detailData = new List<string>();
			string procedureName = "Not Detect";
			string str;
			string prevMsgKey = string.Empty;

			string value = string.Empty;
			// The "-" defaults double as "nothing seen" markers: later code tests for "-", and
			// TrimStart('-') strips it before the first '|'-joined item is appended.
			string keyUsed = "-";
			string responseUsed = "-";
			string expectResp = "-";
			string recvResp = "-";
			string recvData = "-";
			string order = string.Empty;
			string recvRespOrder = "-";
			string expectRespMsg = "-";
			string sentMsg = "-";
			string ackNack = "-";
			string respName = "Unknown";
			string ackName = "-";
			string nackName = "-";
			string outputName = "-";
			bool hasAck = false;
			bool hasNack = false;
			bool hasResp = false;
			bool isMultiResps = false;
			// True while a command row is open and not yet added to detailData; the two toggles
			// keep it alternating between open and closed.
			bool processed = false;
			// Set for keys containing "132-"; while set, "SW Version:" lines are not read as
			// header data.
			bool isBinaryMsg = false;

			StreamReader sr = new StreamReader(filename);
			if (sr == null)
			{
				return result;
			}

			try
			{
				messageCounts na = null;
				// Cloned so entries can be removed as commands are matched without changing the
				// global list; the head is always the next command expected in the log.
				copyMidList = (ArrayList)clsGlobal.MsgInputsSent.Clone();
				while ((str = sr.ReadLine()) != null)
				{
					if (str == string.Empty)
					{
						continue;
					}
					// While a 132 command is open, such lines fall through to response matching,
					// where an expected "SW Version:" response is handled.
					if (str.Contains("SW Version:") && !isBinaryMsg)
					{
						swVersion = str.Substring(str.IndexOf(':') + 1).TrimStart(' ');
						continue;
					}
					if (str.Contains("SolraRel Version:"))
					{
						procedureName = str.Substring(str.IndexOf(':') + 1).TrimStart(' ');
						continue;
					}
					// A command line closes the open row before anything else, so every row ends
					// either at the next command line or at end of file.
					if (str.Contains("(1)"))
					{
						if (processed)
						{
							if (hasResp)
							{
								// The row gets the full configured response, not the ID prefix
								// used for matching, because writeEachResponseToCSV splits it on
								// '|' and validates each part.
								expectRespMsg = na.responseVal;
								if (recvRespOrder == "-")
								{
									recvRespOrder = "Not Found";
								}
							}
							// For wildcard expectations the matching values were cut at the '*';
							// the full configured strings are restored so the row carries the '*'
							// and writeDetailSequenceToCSV compares field by field with
							// validateValuePair instead of by exact text.
							if (na.ackVal.Contains("*") || na.nackVal.Contains("*"))
							{
								expectResp = na.ackVal;
								sentMsg = na.nackVal;
							}
							// When both ack and nack are configured, the expected column names
							// whichever one was received, or both joined by " / " when neither
							// arrived.
							if (hasAck && hasNack != false)
							{
								if (ackNack.Contains(ackName))
								{
									responseUsed = string.Format("{0} ({1})", expectResp, ackName);
								}
								else if (ackNack.Contains(nackName))
								{
									responseUsed = string.Format("{0} ({1})", sentMsg, nackName);
								}
								else
								{
									responseUsed = string.Format("{0} ({1}) / {2} ({3})", expectResp, ackName, sentMsg, nackName);
								}
							}
							else if (hasAck)
							{
								responseUsed = string.Format("{0} ({1})", expectResp, ackName);
							}
							else if (hasNack)
							{
								responseUsed = string.Format("{0} ({1})", sentMsg, nackName);
							}
							// Something was expected but no ack or nack line matched.
							if (ackNack == "-" && responseUsed != "-")
							{
								ackNack = "Not Found";
							}
							// Drops the text after the key's last '-', e.g. a key "10-2-Name"
							// gives "10-2 (respName)" as the first column. The last field,
							// keyUsed, is the raw command line, which the detail writer reads as
							// the row's last comma field.
							int index = prevMsgKey.LastIndexOf('-');
							value = string.Format("{0} ({1}),{2},{3},{4},{5},{6},{7},", prevMsgKey.Substring(0, index), respName, responseUsed, ackNack, expectRespMsg, recvRespOrder, recvData, outputName);
							detailData.Add(value + keyUsed);
							processed = !processed;

							// Reset so output lines that come before the next accepted command
							// match nothing, since hasAck, hasNack and hasResp are all false.
							ackNack = "-";
							recvData = "-";
							recvRespOrder = "-";
							responseUsed = "-";
							expectResp = "-";
							sentMsg = "-";
							expectRespMsg = "-";
							recvResp = "-";
							respName = "Unknown";
							outputName = "Unknown";
							hasAck = false;
							hasNack = false;
							hasResp = false;
							isBinaryMsg = false;
						}
						// The fifth byte of the parsed command is its ID; for messages with a
						// sub-ID the sixth byte is appended, e.g. bytes 10 and 2 give "10-2". A
						// line that parses to too few bytes throws, and the catch discards all
						// rows.
						byte[] tempData = HelperFunctions.HexCmdToByte(str);
						order = tempData[4].ToString();
						if (!HelperFunctions.IsInputMessageWithoutSID(order))
						{
							order = string.Format("{0}-{1}", order, tempData[5]);
						}
						// Once every sent input has been matched, the rest of the file is ignored.
						if (copyMidList.Count <= 0)
						{
							break;
						}
						prevMsgKey = (string)copyMidList[0];
						// A command whose ID is not at the head of the list is skipped without
						// consuming the entry, so commands must appear in the log in the order
						// they were sent; the previous row has already been closed.
						if (!prevMsgKey.StartsWith(order))
						{
							continue;
						}
						// The entry is consumed even when myH has no expectations for it; such a
						// command gets no row.
						copyMidList.RemoveAt(0);
						if (!myH.ContainsKey(prevMsgKey))
						{
							continue;
						}
						keyUsed = str;
						na = (messageCounts)myH[prevMsgKey];
						respName = na.name;
						if (na.hasAck)
						{
							hasAck = true;
							expectResp = na.ackVal;

							// Only the text before '*' is kept, for prefix matching of incoming
							// lines; the full value is restored when the row is closed.
							if (expectResp.Contains("*"))
							{
								int starIndx = expectResp.IndexOf('*');
								expectResp = expectResp.Substring(0, starIndx);
							}
							ackName = na.ackName;
						}
						else
						{
							hasAck = false;
							expectResp = "-";
							ackName = "-";
						}
						if (na.hasNack)
						{
							hasNack = true;
							sentMsg = na.nackVal;
							
							if (sentMsg.Contains("*"))
							{
								int starIndx = sentMsg.IndexOf('*');
								sentMsg = sentMsg.Substring(0, starIndx);
							}
							nackName = na.nackName;
						}
						else
						{
							hasNack = false;
							sentMsg = "-";
							nackName = "-";
						}
						if (na.hasResponse)
						{
							hasResp = true;
							outputName = na.respName;
							// A '|' in the configured response means several responses; they are
							// kept whole in recvResp, and expectRespMsg stays "-" until a
							// multi-response line is recognized.
							if (na.responseVal.Contains("|"))
							{
								recvResp = na.responseVal;
								isMultiResps = na.isMultiRespMsgs;
								expectRespMsg = "-";
							}
							else
							{
								expectRespMsg = na.responseVal;
								//Remove the multi-fields messages takes up 2 fields upfront
								int sepCharPos = expectRespMsg.IndexOf(';');
								// The ID keeps a second field (sid true) only when the text after
								// the first ';' is not a wildcard: "41;*;3" yields the first
								// field's ID alone, while "41;1;*" keeps both, as built by
								// extractMessageID.
								if (expectRespMsg.Substring(sepCharPos + 1).StartsWith("*"))
								{
									expectRespMsg = extractMessageID(expectRespMsg, ';', false);
								}
								else
								{
									expectRespMsg = extractMessageID(expectRespMsg, ';', true);
								}

								isMultiResps = false;
							}
						}
						else
						{
							hasResp = false;
							expectRespMsg = "-";
							outputName = "-";
						}

						processed = !processed;
						if (prevMsgKey.Contains("132-"))
						{
							//Need to change from MID 132 8-bit value checksum
							//into SolraRel decode value
							isBinaryMsg = true;
							expectRespMsg = ConvertMidToSolraRelDecode(expectRespMsg);
						}
						continue;
					}

					// commaPos is taken from the raw line, while tempStr uses ';' so it can be
					// compared with configured values, which are ';'-separated.
					int commaPos = str.IndexOf(',');
					string tempStr = str.Replace(',', ';');
					//Is it interested in this multiple response?
					//only work for Message has 2 expected reply values
					if (isMultiResps && isInterestedResponse(ref recvResp, ref recvRespOrder, tempStr, expectRespMsg))
					{
						// isInterestedResponse can update recvResp and recvRespOrder through ref;
						// once it accepts a line, expectRespMsg becomes what getSingleResponseMsg
						// returns from recvResp, reduced to its ID as for a single response.
						expectRespMsg = getSingleResponseMsg(ref recvResp);
						int sepCharPosi = expectRespMsg.IndexOf(';');
						if (expectRespMsg.Substring(sepCharPosi + 1).StartsWith("*"))
						{
							expectRespMsg = extractMessageID(expectRespMsg, ';', false);
						}
						else
						{
							expectRespMsg = extractMessageID(expectRespMsg, ';', true);
						}
					}

					// && binds tighter than ||, so this reads (ack expected and the line starts
					// with its ID field) or (nack expected and likewise). Lines taken here
					// continue, so an ack or nack line is never also counted as a response.
					if (hasAck && str.StartsWith(getMidFieldStr(expectResp, ';', ","))
						|| hasNack && str.StartsWith(getMidFieldStr(sentMsg, ';', ",")))
					{
						if (hasAck && tempStr.StartsWith(expectResp))
						{
							if (na.ackVal.Contains("*"))
							{
								ackNack = string.Format("{0} ({1})", tempStr, ackName);
							}
							else
							{
								// Without a wildcard the received text is cut to the expected
								// length, so on a match ackNack equals the responseUsed built at
								// close and the detail writer's exact comparison passes.
								ackNack = string.Format("{0} ({1})", tempStr.Substring(0, expectResp.Length), ackName);
							}
							// TrimStart removes the "-" placeholder before the first append; each
							// collected line is prefixed with '|', and writeEachResponseToCSV
							// trims the leading one.
							recvData = recvData.TrimStart('-') + "|" + tempStr;
						}
						else if (hasNack && tempStr.StartsWith(sentMsg))
						{
							if (na.nackVal.Contains("*"))
							{
								ackNack = string.Format("{0} ({1})", tempStr, nackName);
							}
							else
							{
								ackNack = string.Format("{0} ({1})", tempStr.Substring(0, sentMsg.Length), nackName);
							}
							recvData = recvData.TrimStart('-') + "|" + tempStr;
						}
						continue;
					}
					// Three shapes of expected ID are handled: no ';' with a comma-separated line,
					// a two-field ID containing ';', and no ';' with a line that has no comma.
					if (hasResp && str.StartsWith(getMidFieldStr(expectRespMsg, ';', ",")))
					{
						//We just have 1 order number
						if (!expectRespMsg.Contains(";") && commaPos > 0)
						{
							if (isMultiResps)
							{
								if (recvRespOrder == "-")
								{
									// The received order is the line's first field; with multiple
									// responses each further match is appended after '|'.
									recvRespOrder = str.Substring(0, commaPos);
									recvData = recvData.TrimStart('-') + "|" + tempStr;
								}
								else
								{
									recvRespOrder = recvRespOrder + "|" + str.Substring(0, commaPos);
									recvData = recvData.TrimStart('-') + "|" + tempStr;
								}
							}
							else
							{
								recvRespOrder = str.Substring(0, commaPos);
								recvData = recvData.TrimStart('-') + "|" + tempStr;
							}
						}
						//Mid 4, which has no order number in recvRespOrder
						else if (expectRespMsg.Contains(";") && commaPos > 0)
						{
							// Together the two checks below skip any line whose ';' form does not
							// start with the full two-field ID; the second comma position is used
							// for nothing else.
							commaPos = str.IndexOf(',', commaPos + 1);
							if (commaPos <= 0 && !tempStr.StartsWith(expectRespMsg))
							{
								continue;
							}
							if (commaPos > 0 && !tempStr.StartsWith(expectRespMsg))
							{
								continue;
							}
							if (isMultiResps)
							{
								if (recvRespOrder == "-")
								{
									recvRespOrder = getSubstringFromNumOfFields(expectRespMsg, tempStr, ';');
									recvData = recvData.TrimStart('-') + "|" + tempStr;
								}
								else
								{
									recvRespOrder = recvRespOrder + "|" + getSubstringFromNumOfFields(expectRespMsg, tempStr, ';');
									recvData = recvData.TrimStart('-') + "|" + tempStr;
								}
							}
							else
							{
								recvRespOrder = getSubstringFromNumOfFields(expectRespMsg, tempStr, ';');
								recvData = recvData.TrimStart('-') + "|" + tempStr;
							}
						}
						//This is for MID 129 0xE5 Internal Test Results Message
						else if (!expectRespMsg.Contains(";") && commaPos < 0)
						{
							if (isMultiResps)
							{
								if (recvRespOrder == "-")
								{
									// With no comma in the line, the received order is its first
									// expectRespMsg.Length characters; a shorter line makes
									// Substring throw, and the outer catch then drops all rows.
									recvRespOrder = tempStr.Substring(0, expectRespMsg.Length);
									recvData = recvData.TrimStart('-') + "|" + tempStr;
								}
								else
								{
									recvRespOrder = recvRespOrder + "|" + tempStr.Substring(0, expectRespMsg.Length);
									recvData = recvData.TrimStart('-') + "|" + tempStr;
								}
							}
							else
							{
								recvRespOrder = tempStr.Substring(0, expectRespMsg.Length);
								recvData = recvData.TrimStart('-') + "|" + tempStr;
							}
							//When Key = 6 is not supplied from device due to the firmware or time limit
							//We check here whether input '6' is there to replace with Check for SW Version here
							if (expectRespMsg.StartsWith("SW Version:"))
							{
								// na.responseVal is rewritten as well because closing the row
								// rereads it, so the expectation, received order and data all
								// carry the same "6;" form.
								recvRespOrder = recvRespOrder.Replace("SW Version:", "6;");
								na.responseVal = na.responseVal.Replace("SW Version:", "6;");
								recvData = recvData.Replace("SW Version:", "6;");
							}
						}
					}
				}
				// The last command has no following command line to close it, so its row is built
				// here the same way.
				if (processed)
				{
					if (hasResp)
					{
						expectRespMsg = na.responseVal;
						if (recvRespOrder == "-")
						{
							recvRespOrder = "Not Found";
						}
					}
					if (na.ackVal.Contains("*") || na.nackVal.Contains("*"))
					{
						expectResp = na.ackVal;
						sentMsg = na.nackVal;
					}
					if (hasAck && hasNack != false)
					{
						if (ackNack.Contains(ackName))
						{
							responseUsed = string.Format("{0} ({1})", expectResp, ackName);
						}
						else if (ackNack.Contains(nackName))
						{
							responseUsed = string.Format("{0} ({1})", sentMsg, nackName);
						}
						else
						{
							responseUsed = string.Format("{0} ({1}) / {2} ({3})", expectResp, ackName, sentMsg, nackName);
						}
					}
					else if (hasAck)
					{
						responseUsed = string.Format("{0} ({1})", expectResp, ackName);
					}
					else if (hasNack)
					{
						responseUsed = string.Format("{0} ({1})", sentMsg, nackName);
					}
					if (ackNack == "-" && responseUsed != "-")
					{
						ackNack = "Not Found";
					}
					int lastDashIndex = prevMsgKey.LastIndexOf('-');
					value = string.Format("{0} ({1}),{2},{3},{4},{5},{6},{7},", prevMsgKey.Substring(0, lastDashIndex), respName, responseUsed, ackNack, expectRespMsg, recvRespOrder, recvData, outputName);
					detailData.Add(value + keyUsed);
				}
				// The file is written only when at least one row exists; the writer's status
				// becomes the int result.
				if (detailData.Count > 0)
				{
					eTestStatus createStat = writeSequenceToFileCSV(filename, csvSubPath,
						detailData, string.Format("{0}|{1}|{2}|{3}|{4}", swVersion, procedureName, testname, xmlConfigFile, protocol));
					result = (int)createStat;
				}
			}
			catch
			{
				if (sr != null)
				{
					sr.Close();
				}
				detailData.Clear();
			}
			if (sr != null)
			{
				sr.Close();
			}
			//Clear some clone lists
			detailData.Clear();
			if (copyMidList != null)
			{
				copyMidList.Clear();
			}

			return result;
		}

		/// <summary>
		/// Writes the report into the csvSubPath subfolder of the input file's directory, creating
		/// it if missing, named as the input with ".gps" replaced by "_pms.csv". generalInfos must
		/// be the five '|'-joined values the callers build; a '|' inside any of them would shift
		/// the later header values. Verification lines come before END_HEADER_LINE, then the column
		/// titles and the raw rows laid out to match them. Returns the status from
		/// writeDetailSequenceToCSV.
		/// </summary>
		private eTestStatus writeSequenceToFileCSV(string fullFilename,
			string csvSubPath, List<string> detailInfos, string generalInfos)
		{
			FileInfo fi = new FileInfo(fullFilename);
			string subDir = fi.Directory + csvSubPath + "\\";
			if (!Directory.Exists(subDir))
			{
				Directory.CreateDirectory(subDir);
			}
			string newFilename = subDir + fi.Name.Replace(".gps", "_pms.csv");//For GPS recorded file
			string[] factors = generalInfos.Split('|');

			StreamWriter sw = new StreamWriter(newFilename);
			sw.WriteLine("FileName = {0}", fullFilename);
			sw.WriteLine("SW Version = {0}", factors[0]);
			sw.WriteLine("SolraRel Version = {0}", factors[1]);
			sw.WriteLine("Script Name = {0}", factors[2]);
			sw.WriteLine("XML Config. File = {0}", factors[3]);
			sw.WriteLine("Protocol = {0}", factors[4]);

			eTestStatus wrtDetailStat = writeDetailSequenceToCSV(sw, detailInfos);

			sw.WriteLine(END_HEADER_LINE);
			sw.WriteLine("Message Sent,Ack/Nack Expected,Ack/Nack Received,Response Expected,Reponse Received,Received Data,Response Name,Sent Data");
			foreach (string dtItem in detailInfos)
			{
				sw.WriteLine(dtItem);
			}

			if (sw != null)
			{
				sw.Close();
			}

			return wrtDetailStat;
		}

		/// <summary>
		/// Writes per-command verification lines, numbering commands by their position in
		/// detailData, and counts each ack/nack and response verdict. Rows with fewer than six
		/// comma fields are skipped. Returns UNKNOWN when nothing was judged, FAIL when any verdict
		/// failed, otherwise PASS.
		/// </summary>
		private eTestStatus writeDetailSequenceToCSV(StreamWriter sw, List<string> detailData)
		{
			string defValue = "-";
			string sentMsg = defValue;
			string ackExpect = defValue;
			string ackRecv = defValue;
			string respExpect = defValue;
			string respRecv = defValue;
			int numOfFailed = 0;
			int numOfPassed = 0;
			bool verifyRes;

			for (int i = 0; i < detailData.Count; i++)
			{
				string[] items = detailData[i].Split(',');
				if (items.Length > 5)
				{
					sentMsg = items[0];
					ackExpect = items[1];
					ackRecv = items[2];
					respExpect = items[3];
					respRecv = items[4];
					string rawMsg = items[items.Length - 1];
					//Write the Sent Msg HeaderLine
					if (rawMsg == defValue)
					{
						sw.WriteLine("Input Command {0} = {1} (Not Found)", i, sentMsg);
					}
					else
					{
						sw.WriteLine("Input Command {0} = {1}", i, sentMsg);
					}
					//Write the Expected Ack/Nack HeaderLine
					sw.WriteLine("Expected Ack/Nack {0} = {1}", i, ackExpect);
					//Write the Received Ack/Nack HeaderLine
					sw.WriteLine("Received Ack/Nack {0} = {1}", i, ackRecv);

					// Nothing expected and nothing received gives "-" and counts neither way.
					if (ackExpect == defValue && ackRecv == defValue)
					{
						sw.WriteLine("Ack/Nack to Msg {0} Command {1} = -", 
							sentMsg, i);
					}
					else
					{
						// A row whose raw command is "-" fails whenever an ack or nack was
						// expected, since no command was matched. Wildcard expectations use the
						// field-wise check; others need exact text, e.g. "A (Ack)" against "A
						// (Ack)" passes while "Not Found" fails.
						if (rawMsg != defValue && ackExpect.Contains("*"))
						{
							if (validateValuePair(ackExpect, ackRecv))
							{
								sw.WriteLine("Ack/Nack to Msg {0} Command {1} = Pass",
									sentMsg, i);
								numOfPassed++;
							}
							else
							{
								sw.WriteLine("Ack/Nack to Msg {0} Command {1} = Fail",
									sentMsg, i);
								numOfFailed++;
							}
						}
						else if (rawMsg != defValue && ackExpect == ackRecv)
						{
							sw.WriteLine("Ack/Nack to Msg {0} Command {1} = Pass",
								sentMsg, i);
							numOfPassed++;
						}
						else
						{
							sw.WriteLine("Ack/Nack to Msg {0} Command {1} = Fail",
								sentMsg, i);
							numOfFailed++;
						}
					}

					//Let's handle the Response here
					if (respExpect == defValue && respRecv == defValue)
					{
						sw.WriteLine("Expected Response {0} = {1}", i, respExpect);
						//Write the Received Response HeaderLine
						sw.WriteLine("Received Response {0} = {1}", i, respRecv);
						sw.WriteLine("Response to Msg {0} Command {1} = -",
							sentMsg, i);
					}
					else
					{
						// Otherwise every configured response must be found and valid for a Pass.
						verifyRes = writeEachResponseToCSV(sw, i, items);
						if (verifyRes)
						{
							sw.WriteLine("Response to Msg {0} Command {1} = Pass", 
								sentMsg, i);
							numOfPassed++;
						}
						else
						{
							sw.WriteLine("Response to Msg {0} Command {1} = Fail", 
								sentMsg, i);
							numOfFailed++;
						}
					}
				}
			}

			if (numOfFailed == 0 && numOfPassed == 0)//If Verification is not available
			{
				return eTestStatus.UNKNOWN;
			}
			else if (numOfFailed > 0)
			{
				return eTestStatus.FAIL;
			}
			return eTestStatus.PASS;
		}

		/// <summary>
		/// Builds the ID used for prefix matching: the leading value from getMidFieldStr and, when
		/// sid is set and a separator above position 0 has text after it, ';' plus the leading
		/// value of the rest. With sid false or no usable separator, only the first part is
		/// returned.
		/// </summary>
		private string extractMessageID(string inStr, char separator, bool sid)
		{
			string midPrefix = 
				getMidFieldStr(inStr, separator, String.Empty);
			int sepPos = inStr.IndexOf(separator);
			if (sid && sepPos > 0 && (sepPos + 1) < inStr.Length)
			{
				midPrefix = string.Format("{0};{1}",
					midPrefix,
					getMidFieldStr(inStr.Substring(sepPos + 1), separator, String.Empty));
			}

			return midPrefix;
		}

		/// <summary>
		/// Writes an expected and a received line for each '|'-separated configured response and
		/// returns true only if every one validated. With several responses the lines get ordinal
		/// labels; with one, the label is empty. Each ID is built by the same wildcard rule as in
		/// the create methods, e.g. for "41;*;3|42;1;*" the first uses one field and the second
		/// two. A response whose ID appears nowhere in the received data is reported Not Found and
		/// counts as unmatched.
		/// </summary>
		private bool writeEachResponseToCSV(StreamWriter sw, 
			int inOrder, string[] infoArr)
		{
			string defValue = "-";
			string msgPrefix = defValue;
			string order = string.Empty;
			// With the row layout the create methods build, field 3 is the full configured
			// response, and the third- and second-to-last fields are the '|'-joined received lines
			// and the response name.
			string expectResps = infoArr[3];
			string recvResps = infoArr[infoArr.Length - 3].Trim('|');
			string respName = infoArr[infoArr.Length - 2];
			string[] arrOfResps = expectResps.Split('|');
			int numMatched = 0;
			int prefixPos = -1;
			int respLen = arrOfResps.Length;
			bool bMulIdMsg = false;
			bool result = false;

			for (int arrIdx = 0; arrIdx < respLen; arrIdx++)
			{
				if (respLen > 1)
				{
					if (arrIdx == 0)
					{
						order = "1st ";
					}
					else if (arrIdx == 1)
					{
						order = "2nd ";
					}
					else if (arrIdx == 2)
					{
						order = "3rd ";
					}
					else
					{
						order = string.Format("{0}th ", arrIdx + 1);
					}
				}

				sw.WriteLine("{0}Expected Response {1} = {2} ({3})",
					order, inOrder, arrOfResps[arrIdx], respName);

				// recvData stays "-" when no line was collected, so every expected response is Not
				// Found.
				if (recvResps == defValue)
				{
					sw.WriteLine("{0}Received Response {1} = {2}", order,
						inOrder, "Not Found");
				}
				else
				{
					prefixPos = arrOfResps[arrIdx].IndexOf(';');
					bMulIdMsg = false;
					//The next character right after the PREFIX STRING value is ';'
					if (!arrOfResps[arrIdx].Substring(prefixPos + 1).StartsWith("*"))
					{
						bMulIdMsg = true;
					}
					msgPrefix = extractMessageID(arrOfResps[arrIdx], ';', bMulIdMsg);
					if (!recvResps.Contains(msgPrefix))
					{
						sw.WriteLine("{0}Received Response {1} = {2}", order,
							inOrder, "Not Found");
						continue;
					}
					result = validateResponseMsgValue(sw, order, inOrder, arrOfResps[arrIdx],
						msgPrefix, recvResps, respName);

					if (result)
					{
						numMatched++;
					}
				}
			}

			if (numMatched == respLen)
			{
				result = true;
			}
			else
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Checks the run of received lines that start with msgID. Text before the first occurrence
		/// of the ID is removed (Replace also drops any repeat of that text), then lines are
		/// checked in order with validateValuePair until one does not start with the ID, which also
		/// trims what is reported. E.g. ID "41" and received "2;x|41;a|41;b|7;c": "41;a|41;b" is
		/// checked and written, and the result is true only if both matched.
		/// </summary>
		private bool validateResponseMsgValue(StreamWriter sw, string order,
			int inOrder, string expectResp, string msgID, string actualRecv,
			string respName)
		{
			bool bMatched = false;
			int numOfSubMsgs = 0;
			int wildCardPos = -1;
			int numRecvResp = 0;
			string recvMsg = actualRecv;

			if (!actualRecv.StartsWith(msgID))
			{
				wildCardPos = actualRecv.IndexOf(msgID);
				if (wildCardPos > 0)
				{
					recvMsg = actualRecv.Replace(actualRecv.Substring(0, wildCardPos), string.Empty);
				}
			}

			string[] arrOfRecvResps = recvMsg.Split('|');
			for (numRecvResp = 0; numRecvResp < arrOfRecvResps.Length; numRecvResp++)
			{
				if (!arrOfRecvResps[numRecvResp].StartsWith(msgID))
				{
					wildCardPos = recvMsg.IndexOf(arrOfRecvResps[numRecvResp]);
					if (wildCardPos > 0)
					{
						recvMsg = recvMsg.Substring(0, wildCardPos).Trim('|');
					}
					break;
				}
				bMatched = validateValuePair(expectResp, arrOfRecvResps[numRecvResp]);
				if (bMatched)
				{
					numOfSubMsgs += 1;
				}
			}
			sw.WriteLine("{0}Received Response {1} = {2} ({3})", order,
				inOrder, recvMsg, respName);

			// numRecvResp is the count of lines checked; it equals the count that matched only
			// when none failed.
			if (numRecvResp <= arrOfRecvResps.Length && numOfSubMsgs == numRecvResp)
			{
				bMatched = true;
			}
			else
			{
				bMatched = false;
			}

			return bMatched;
		}

		/// <summary>
		/// Compares ';'-separated fields pairwise from the left: an expected field starting with
		/// '*' matches anything, an empty one or one starting with "**" ends the check keeping the
		/// result so far, and any mismatch returns false. E.g. "6;*;12" against "6;5;12" is true,
		/// "6;**" against "6;9;9" is true, and "6;5" against "7;5" is false. An expected value
		/// whose first field is empty returns false.
		/// </summary>
		private bool validateValuePair(string expectResp, string recvResp)
		{
			bool result = false;
			string[] arrOfExps = expectResp.Split(';');
			string[] arrOfRecvs = recvResp.Split(';');

			for (int i = 0; i < arrOfExps.Length; i++)
			{
				if (string.IsNullOrEmpty(arrOfExps[i]) || arrOfExps[i].StartsWith("**"))
				{
					break;
				}
				if (arrOfExps[i].StartsWith("*") || arrOfExps[i] == arrOfRecvs[i])
				{
					result = true;
				}
				else
				{
					result = false;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Adds a summary entry for testname to clsGlobal.TestsStatus, created on first use, unless
		/// an entry with an overlapping version string already exists. A port tag such as "com3" or
		/// "tcp12" found in the file name after '-' or '_' is appended to the version, so runs on
		/// different ports get separate entries. Paths are stored as "..\" plus the file's folder
		/// name and a file name.
		/// </summary>
		private void buildSumTestResultItem(FileInfo fiInfo, string xmlConfigFile,
			string testname, string swVersion, eTestStatus reportStatus)
		{
			string rxCom = String.Empty;
			string module = xmlConfigFile;
			string fName = fiInfo.Name;
			// Only the text after the first backslash of the config path is kept as the module
			// file name.
			int folderIdx = xmlConfigFile.IndexOf('\\');
			if (folderIdx > 0)
			{
				module = xmlConfigFile.Substring(folderIdx + 1);
			}
			string rxComPattern = @"(-|_)(?<rxCom>(com|COM|tcp|TCP|i2c|I2C)\d+)(-|_|.)";
			// Any regex error is ignored, and the version stays as passed.
			try
			{
				Regex regNum = new Regex(rxComPattern, RegexOptions.Compiled);
				bool isMatched = regNum.IsMatch(fName);
				if (isMatched)
				{
					rxCom = regNum.Match(fName).Result("${rxCom}");
					swVersion = string.Format("{0} {1}", swVersion, rxCom);
				}
			}
			catch
			{
			}

			string testName = testname;
			if (clsGlobal.TestsStatus == null)
			{
				clsGlobal.TestsStatus = new Hashtable();
			}
			if (!clsGlobal.TestsStatus.ContainsKey(testName))
			{
				clsGlobal.TestsStatus.Add(testName, new List<HighLevelTestStatus>());
			}

			bool bExist = false;
			List<HighLevelTestStatus> stat = (List<HighLevelTestStatus>)
				clsGlobal.TestsStatus[testName];
			foreach (HighLevelTestStatus item in stat)
			{
				// Overlap is tested both ways with Contains, so "5.1" and "5.1 com3" count as the
				// same version, and an empty version matches any existing entry.
				if (item.swVersion.Contains(swVersion) || swVersion.Contains(item.swVersion))
				{
					bExist = true;
					break;
				}
			}

			if (!bExist)
			{
				HighLevelTestStatus otem = new HighLevelTestStatus();
				otem.rawDataPath = string.Format("..\\{0}\\{1}", fiInfo.Directory.Name, fiInfo.Name);
				otem.configDataPath = string.Format("..\\{0}\\{1}", fiInfo.Directory.Name, module);
				otem.detailReportPath = string.Format("..\\{0}\\{1}", fiInfo.Directory.Name, "ProtocolInputMessageSequencingVerification.html");

				otem.swVersion = swVersion;
				otem.passFail = reportStatus;
				((List<HighLevelTestStatus>)clsGlobal.TestsStatus[testName]).Add(otem);
			}
		}
		#endregion
		/// <summary>
		/// Splits a line holding two messages into two lines that share the text before the first
		/// start marker "A0 A2" (or "A0A2" when the spaced form is absent). The first result runs
		/// from the first marker to the last one, trimmed; the second from the last marker to the
		/// end. E.g. "T (1) A0 A2 01 A0 A2 02" gives "T (1) A0 A2 01" and "T (1) A0 A2 02". With no
		/// marker the first result is empty and the second is the whole line; with one marker the
		/// first is only the leading text.
		/// </summary>
		private string[] separate2InputMessages(string line)
		{
			int aidingStartMsgIndex = 0;
			int binaryStartMsgIndex = 0;
			string[] twoMsgsResult;
			if (line.Contains("A0 A2"))
			{
				aidingStartMsgIndex = line.IndexOf("A0 A2");
				binaryStartMsgIndex = line.LastIndexOf("A0 A2");
			}
			else if (line.Contains("A0A2"))
			{
				aidingStartMsgIndex = line.IndexOf("A0A2");
				binaryStartMsgIndex = line.LastIndexOf("A0A2");
			}
			string tempCmd = line.Substring(0, aidingStartMsgIndex);
			string aidingCmd = line.Substring(aidingStartMsgIndex, binaryStartMsgIndex
					- aidingStartMsgIndex).TrimEnd();
			string binaryCmd = line.Substring(binaryStartMsgIndex, line.Length
					- binaryStartMsgIndex);
			twoMsgsResult = new string[2];
			twoMsgsResult[0] = string.Format("{0}{1}", tempCmd, aidingCmd);
			twoMsgsResult[1] = string.Format("{0}{1}", tempCmd, binaryCmd);

			return twoMsgsResult;
		}
		#region "Verify GPS Aiding File for Protocol Messages ..."
		/// <summary>
		/// Unlike the sequential method, this one walks the sent-input list rather than the log:
		/// getAidingMessagesFromFileGPS returns a table of line lists looked up by na.name and
		/// fills swVersion and the procedure name through ref. Each sent key that has expectations
		/// in myH and a list under its name gets one row built from that list. Within a list the
		/// last "(1)" line becomes the raw command, and the other lines are matched as in
		/// createProtocolMsgSequencesCSV. Returns the writer's status as int, or 0 when there are
		/// no rows or an exception occurs.
		/// </summary>
		private int createProtocolMsgAidingSeqsCSV(Hashtable myH, ref string swVersion, 
			string filename, string csvSubPath, string testname, 
			string xmlConfigFile, string protocol)
		{
			int result = 0;
			List<string> detailInfos = new List<string>();
			List<string> singleMids = null;
			Hashtable detailData = null;
			string defProcName = "Not Detect";
			string nameKey = "Unknown";

			string value = string.Empty;
			string keyUsed = "-";
			string responseUsed = "-";
			string expectResp = "-";
			string recvResp = "-";
			string recvData = "-";
			string recvRespOrder = "-";
			string expectRespMsg = "-";
			string sentMsg = "-";
			string ackNack = "-";
			string respName = "-";
			string ackName = "-";
			string nackName = "-";
			bool hasAck = false;
			bool hasNack = false;
			bool hasResp = false;
			bool isMultiResps = false;

			try
			{
				messageCounts na = null;
				// Not cloned: the list is only read here.
				ArrayList allMids = clsGlobal.MsgInputsSent;
				detailData = getAidingMessagesFromFileGPS(myH, filename,
					ref swVersion, ref defProcName);
				foreach (string inKey in allMids)
				{
					if (!myH.ContainsKey(inKey))
					{
						continue;
					}
					na = (messageCounts)myH[inKey];
					nameKey = na.name;

					if (na.hasAck)
					{
						hasAck = true;
						expectResp = na.ackVal;
						ackName = na.ackName;
					}
					else
					{
						hasAck = false;
						expectResp = "-";
						ackName = "-";
					}
					if (na.hasNack)
					{
						hasNack = true;
						sentMsg = na.nackVal;
						nackName = na.nackName;
					}
					else
					{
						hasNack = false;
						sentMsg = "-";
						nackName = "-";
					}
					if (na.hasResponse)
					{
						hasResp = true;
						respName = na.respName;
						if (na.responseVal.Contains("|"))
						{
							recvResp = na.responseVal;
							isMultiResps = na.isMultiRespMsgs;
							expectRespMsg = "-";
						}
						else
						{
							expectRespMsg = na.responseVal;
							//Remove the multi-fields messages takes up 2 fields upfront
							int firstSepCharPos = expectRespMsg.IndexOf(';');
							if (expectRespMsg.Substring(firstSepCharPos + 1).StartsWith("*"))
							{
								expectRespMsg = extractMessageID(expectRespMsg, ';', false);
							}
							else
							{
								expectRespMsg = extractMessageID(expectRespMsg, ';', true);
							}

							isMultiResps = false;
						}
					}
					else
					{
						hasResp = false;
						expectRespMsg = "-";
						respName = "-";
					}

					// A key with no lines under its name is skipped without a row; its
					// expectations are overwritten by the next key.
					if (!detailData.ContainsKey(nameKey))
					{
						continue;
					}
					singleMids = (List<string>)detailData[nameKey];
					foreach (string item in singleMids)
					{
						if (item.Contains("(1)"))
						{
							keyUsed = item;
							continue;
						}

						int commaPos = item.IndexOf(',');
						string tempStr = item.Replace(',', ';');
						//Is it interested in this multiple response?
						//only work for Message has 2 expected reply values
						if (isMultiResps && isInterestedResponse(ref recvResp, ref recvRespOrder, tempStr, expectRespMsg))
						{
							expectRespMsg = getSingleResponseMsg(ref recvResp);
							int firstSepCharPos = expectRespMsg.IndexOf(';');
							if (expectRespMsg.Substring(firstSepCharPos + 1).StartsWith("*"))
							{
								expectRespMsg = extractMessageID(expectRespMsg, ';', false);
							}
							else
							{
								expectRespMsg = extractMessageID(expectRespMsg, ';', true);
							}
						}

						if (hasAck && item.StartsWith(getMidFieldStr(expectResp, ';', ","))
							|| hasNack && item.StartsWith(getMidFieldStr(sentMsg, ';', ",")))
						{
							// Expected values keep their '*', so only the text before it is
							// matched, and a wildcard ack is shown in full. Other ack text is
							// cut to the expected length.
							if (hasAck && tempStr.StartsWith(expectResp.Split('*')[0]))
							{
								ackNack = string.Format("{0} ({1})",
									expectResp.Contains("*") ? tempStr : tempStr.Substring(0, expectResp.Length),
									ackName);
								recvData = recvData.TrimStart('-') + "|" + tempStr;
							}
							else if (hasNack && tempStr.StartsWith(sentMsg.Split('*')[0]))
							{
								ackNack = string.Format("{0} ({1})",
									sentMsg.Contains("*") ? tempStr : tempStr.Substring(0, sentMsg.Length),
									nackName);
								recvData = recvData.TrimStart('-') + "|" + tempStr;
							}
						}
						else if (hasResp && item.StartsWith(getMidFieldStr(expectRespMsg, ';', ",")))
						{
							//We just have 1 order number
							if (!expectRespMsg.Contains(";") && commaPos > 0)
							{
								if (isMultiResps)
								{
									if (recvRespOrder == "-")
									{
										recvRespOrder = item.Substring(0, commaPos);
										recvData = recvData.TrimStart('-') + "|" + tempStr;
									}
									else
									{
										recvRespOrder = recvRespOrder + "|" + item.Substring(0, commaPos);
										recvData = recvData.TrimStart('-') + "|" + tempStr;
									}
								}
								else
								{
									recvRespOrder = item.Substring(0, commaPos);
									recvData = recvData.TrimStart('-') + "|" + tempStr;
								}
							}
							//Mid 4, which has no order number in recvRespOrder
							else if (expectRespMsg.Contains(";") && commaPos > 0)
							{
								commaPos = item.IndexOf(',', commaPos + 1);
								if (commaPos <= 0 && !tempStr.StartsWith(expectRespMsg))
								{
									continue;
								}
								if (commaPos > 0 && !tempStr.StartsWith(expectRespMsg))
								{
									continue;
								}
								if (isMultiResps)
								{
									if (recvRespOrder == "-")
									{
										recvRespOrder = getSubstringFromNumOfFields(expectRespMsg, tempStr, ';');
										recvData = recvData.TrimStart('-') + "|" + tempStr;
									}
									else
									{
										recvRespOrder = recvRespOrder + "|" + getSubstringFromNumOfFields(expectRespMsg, tempStr, ';');
										recvData = recvData.TrimStart('-') + "|" + tempStr;
									}
								}
								else
								{
									recvRespOrder = getSubstringFromNumOfFields(expectRespMsg, tempStr, ';');
									recvData = recvData.TrimStart('-') + "|" + tempStr;
								}
							}
							//This is for MID 129 0xE5 Internal Test Results Message
							else if (!expectRespMsg.Contains(";") && commaPos < 0)
							{
								if (isMultiResps)
								{
									if (recvRespOrder == "-")
									{
										recvRespOrder = tempStr.Substring(0, expectRespMsg.Length);
										recvData = recvData.TrimStart('-') + "|" + tempStr;
									}
									else
									{
										recvRespOrder = recvRespOrder + "|" + tempStr.Substring(0, expectRespMsg.Length);
										recvData = recvData.TrimStart('-') + "|" + tempStr;
									}
								}
								else
								{
									recvRespOrder = tempStr.Substring(0, expectRespMsg.Length);
									recvData = recvData.TrimStart('-') + "|" + tempStr;
								}
								//When Key = 6 is not supplied from device due to the firmware or time limit
								//We check here whether input '6' is there to replace with Check for SW Version here
								if (expectRespMsg.StartsWith("SW Version:"))
								{
									recvRespOrder = recvRespOrder.Replace("SW Version:", "6;");
									// Here the configured response takes the rewritten ID prefix,
									// which the close step then copies into the row's
									// expected-response field.
									na.responseVal = expectRespMsg.Replace("SW Version:", "6;");
									recvData = recvData.Replace("SW Version:", "6;");
								}
							}
						}
					}
					// Each key's row is closed right after its list is scanned; the expected
					// response reverts to the full configured value for the detail checks.
					if (hasResp)
					{
						expectRespMsg = na.responseVal;
						if (recvRespOrder == "-")
						{
							recvRespOrder = "Not Found";
						}
					}
					if (hasAck && hasNack != false)
					{
						if (ackNack.Contains(ackName))
						{
							responseUsed = string.Format("{0} ({1})", expectResp, ackName);
						}
						else if (ackNack.Contains(nackName))
						{
							responseUsed = string.Format("{0} ({1})", sentMsg, nackName);
						}
						else
						{
							responseUsed = string.Format("{0} ({1}) / {2} ({3})", expectResp, ackName, sentMsg, nackName);
						}
					}
					else if (hasAck)
					{
						responseUsed = string.Format("{0} ({1})", expectResp, ackName);
					}
					else if (hasNack)
					{
						responseUsed = string.Format("{0} ({1})", sentMsg, nackName);
					}
					if (ackNack == "-" && responseUsed != "-")
					{
						ackNack = "Not Found";
					}
					int lastDashIndex = inKey.LastIndexOf('-');
					value = string.Format("{0} ({1}),{2},{3},{4},{5},{6},{7},", inKey.Substring(0, lastDashIndex), nameKey, responseUsed, ackNack, expectRespMsg, recvRespOrder, recvData, respName);
					detailInfos.Add(value + keyUsed);
					// keyUsed is reset too, so a list without a "(1)" line gives "-" as the raw
					// command, and the detail writer marks that command Not Found.
					keyUsed = "-";
					ackNack = "-";
					recvData = "-";
					recvRespOrder = "-";
					responseUsed = "-";
					expectResp = "-";
					sentMsg = "-";
					expectRespMsg = "-";
					recvResp = "-";
					nameKey = "Unknown";
					hasAck = false;
					hasNack = false;
					hasResp = false;
				}
				if (detailInfos.Count > 0)
				{
					eTestStatus createStat = writeSequenceToFileCSV(filename, csvSubPath, detailInfos,
						string.Format("{0}|{1}|{2}|{3}|{4}", swVersion, defProcName, testname, xmlConfigFile, protocol));
					result = (int)createStat;
				}
			}
			catch
			{
			}

			if (detailInfos != null)
			{
				detailInfos.Clear();
			}
			if (detailData != null)
			{
				detailData.Clear();
			}

			return result;
		}

		/// <summary>
		/// Builds an empty line list for each key suffix, the text after the last '-' of each myH
		/// key, e.g. "10-2-Name" gives "Name"; returns null when myH is empty. Two keys with the
		/// same suffix make Hashtable.Add throw ArgumentException.
		/// </summary>
		private Hashtable prepareSeqsDataStorage(Hashtable myH)
		{
			Hashtable results = null;
			if (myH.Count > 0)
			{
				results = new Hashtable();
				foreach (string myKey in myH.Keys)
				{
					results.Add(myKey.Substring(myKey.LastIndexOf('-') + 1),
						new List<string>());
				}
			}

			return results;
		}

		/// <summary>
		/// Returns the text after the last '-' of an output entry starting with midStr, or
		/// "Unknown". An entry without "ACK" ends the search at once. For an "ACK" entry, the part
		/// before '(' with '-' turned into ';' must prefix msg (commas turned into ';') to end the
		/// search; otherwise the suffix of the last entry tried is returned. E.g. midStr "11",
		/// entry "11-6(ACK)-Name" and msg "11,6,0": "11;6" prefixes "11;6;0", giving "Name".
		/// </summary>
		private string getKeyToAdd(ArrayList outputMsgs, string midStr, string msg)
		{
			string result = "Unknown";
			string temp = "";
			if (outputMsgs != null && outputMsgs.Count > 0)
			{
				int index = -1;
				foreach (string tempIn in outputMsgs)
				{
					if (tempIn.StartsWith(midStr))
					{
						index = tempIn.LastIndexOf('-');
						result = tempIn.Substring(index + 1);
						if (!tempIn.Contains("ACK"))
						{
							break;
						}
						msg = msg.Replace(',', ';');
						temp = tempIn.Remove(tempIn.IndexOf('('));
						if (msg.StartsWith(temp.Replace('-', ';')))
						{
							break;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the first entry starting with midStr, or "Unknown" for a null, empty or
		/// non-matching list.
		/// </summary>
		private string getItemFromList(ArrayList inList, string midStr)
		{
			string result = "Unknown";
			if (inList != null && inList.Count > 0)
			{
				foreach (string outStr in inList)
				{
					if (outStr.StartsWith(midStr))
					{
						result = outStr;
						break;
					}
				}
			}

			return result;
		}
		#endregion
	}
}
