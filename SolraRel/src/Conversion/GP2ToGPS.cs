/*
 * Reads a text log line by line, finds a binary message that starts at an "A0 A2" or "A0A2"
 * marker, and turns its hex bytes into a field string through the global protocol table. It writes
 * that string to the output writer. Lines without a marker, and lines whose conversion throws, are
 * copied unchanged. Progress is estimated from the characters read against the given input length
 * and posted to the progress bar. In marketing-user mode some message IDs are dropped and only
 * selected 255 messages are kept; other modes add decoded or formatted follow-up lines for some
 * message types.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.Utilities;
using CommonUtilsClassLibrary;
using SolraRel.General;

namespace SolraRel.Conversion
{
    class GP2ToGPS
    {
        public delegate bool IsAbortDelegate();
        private const int START_INDEX = 4;
        private string line = string.Empty;
        /// <summary>
        /// Running count of characters read, kept on the instance between calls. It feeds the
        /// progress percentage.
        /// </summary>
        private long currentSize = 0;
        public GP2ToGPS()
        {
        }

        /// <summary>
        /// inputFileLength should be in the same units as line lengths. Line terminators are not
        /// counted, so the percentage can stay below the real position.
        /// </summary>
        public void DoConversion(StreamReader sr1, StreamWriter wr1, double inputFileLength, ProgressBar progressBar1, ref CommunicationManager comm, bool IsincludeDateTimeChkBox,IsAbortDelegate isAbort)
        {
            // Passed by ref to every ConvertRawToFields call, so its value carries from one line
            // to the next within a call.
            bool Is7bits = false;
            wr1.WriteLine(String.Format("Convert with {0}", clsGlobal.SolraRelVersion));
            // Tracks whether the loop is inside a CCK settings block, across lines.
            bool isCCKInfoLog = false;
            while ((line = sr1.ReadLine()) != null)
            {
                // Empty lines are neither written nor counted toward progress.
                if (!string.IsNullOrEmpty(line))
                {
                    currentSize += line.Length;
                    // For example, 5,000 characters read of 20,000 gives 25; the value is capped
                    // at 100 so it stays in range for the bar.
                    int percent = (int)(((double)currentSize / inputFileLength) * 100);
                    if(percent>100)
                        percent = 100;
                    // BeginInvoke queues the update on the bar's owning thread without waiting for
                    // it to finish.
                    progressBar1.BeginInvoke(new EventHandler(delegate { progressBar1.Value = percent; }));
                    try
                    {
                      

                        bool IsMsgAvailb = false;
                        int index = 0;
                        // The spaced form is checked first. Index marks the start of the marker,
                        // and the text before it is reused as a prefix when date and time are
                        // included.
                        if (line.Contains("A0 A2"))
                        {
                            index = line.IndexOf("A0 A2");
                            IsMsgAvailb = true;
                        }
                        else if (line.Contains("A0A2"))
                        {
                            index = index = line.IndexOf("A0A2");
                            IsMsgAvailb = true;
                        }
                        else
                            IsMsgAvailb = false;

                        if (IsMsgAvailb)
                        {
                            string binMsgLine = line.Substring(index);
                            string[] vals = binMsgLine.Split(' ');
                            if (clsGlobal.IsAllMarketingUser())
                            {
                                // The message ID and sub ID are the fifth and sixth bytes, with or
                                // without spaces between bytes; a too-short line throws and is
                                // copied raw by the catch.
                                string hex = binMsgLine.Replace(" ", "");
                                if (hex.Substring(8, 2) == "44" || (hex.Substring(8, 2) == "E1" && hex.Substring(10, 2) == "00")) //Skip NL Msgs ID 68 SubID 1 | Skip SDM Msg ID 225 SubID 0
                                    continue;
                            }
                            byte[] payLoad;
                            // A bad hex value throws here and falls into the catch, which writes
                            // the raw line.
                            payLoad = HelperFunctions.HexToByte(binMsgLine);
                            string msg = clsGlobal.g_Protocols.ConvertRawToFields(payLoad, ref Is7bits, false);
                            // Results wrapped in angle brackets are dropped, not written.
                            if (msg.StartsWith("<") && msg.EndsWith(">"))
                                continue;
                            // Falls back to the input-message converter when the normal conversion
                            // reports failure.
                            if (msg.StartsWith("Can't convert:"))
                            {
                                msg = clsGlobal.g_Protocols.ConvertInputRawToFields(payLoad);
                            }
                            if (clsGlobal.IsAllMarketingUser() && msg.StartsWith("255"))
                            {
                                // The CCK Start and End markers toggle isCCKInfoLog, so only lines
                                // between them, plus version lines, are written here; other 255
                                // messages are not written.
                                if (msg.Contains("CCK Settings Start"))
                                {
                                    isCCKInfoLog = true;
                                    wr1.WriteLine(msg);
                                }
                                else if (msg.Contains("CCK Settings End"))
                                {
                                    isCCKInfoLog = false;
                                    wr1.WriteLine(msg);
                                }
                                else if (isCCKInfoLog || msg.Contains("SW Version") || msg.Contains("Versions"))
                                {
                                    wr1.WriteLine(msg);
                                }
                                // Checked here because the continue below skips the check at the
                                // end of the loop.
                                if (isAbort != null && isAbort()) return;
                                continue;
                            }
                            else if (!clsGlobal.IsAllMarketingUser() && msg.StartsWith("64,4"))
                            {
                                // The decoded text is appended directly after the field string.
                                msg = msg + CommonUtilsClass.decode64Message(msg);
                            }
                            // With the prefix, a line such as "12:00:01 A0 A2 ..." is written as
                            // "12:00:01 " followed by a space and msg.
                            if (IsincludeDateTimeChkBox)
                                wr1.WriteLine(line.Substring(0, index) + " " + msg);
                            else
                                wr1.WriteLine(msg);
                            // Messages 69,1 and 7 get an extra formatted line written after the
                            // field line.
                            if (msg.StartsWith("69,1,") && !clsGlobal.IsAllMarketingUser())
                            {
                                wr1.WriteLine(comm.RxCtrl.FormatPositionResponse(msg));
                            }
                            if (msg.StartsWith("7,") && !clsGlobal.IsAllMarketingUser())
                            {
                                wr1.WriteLine(comm.RxCtrl.FormatClkStatusMsg7FromCSV(msg));
                            }

                        }
                        else
                        {
                            wr1.WriteLine(line);
                        }
                    }
                    catch
                    {
                        // Any exception in handling the line writes it unchanged and moves on
                        // without the abort check.
                        wr1.WriteLine(line);
                        continue;
                       
                    }

                    // Lets the caller stop the conversion between lines.
                    if (isAbort != null && isAbort()) return;
                }
            }
        }
    }
}
