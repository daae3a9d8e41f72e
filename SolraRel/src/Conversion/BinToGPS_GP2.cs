/*
 * Reads a binary capture in 4096-byte chunks, hands each chunk to the CommunicationManager, and
 * writes the text lines it yields to wr1, plus one LogToGP2 line per written message to wr2 when
 * wr2 is supplied. Each line returned by ByteToMsgQueue is split on spaces, and the token at
 * START_INDEX decides how the line is filtered. ConvertRawToFields on the global protocol object
 * turns the hex back into readable fields. After each chunk the progress bar is updated through
 * BeginInvoke and the optional abort callback is polled.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SolraRel.Utilities;
using SolraRel.Communication;
using SolraRel.General;

namespace SolraRel.Conversion
{
    class BinToGPS_GP2
    {
        #region private member
        /// <summary>
        /// Zero-based index of the token the filters test, which is the fifth space-separated hex
        /// value of each line; START_INDEX + 1 is also read for the two-token checks.
        /// </summary>
        const int START_INDEX = 4;

        #endregion //private member

        /// <summary>
        /// Polled once per chunk; returning true stops the conversion and leaves both writers open
        /// with whatever has already been written.
        /// </summary>
        public delegate bool IsAbortDelegate();

        #region constructor and destructor

        /// <summary>
        /// constructor
        /// </summary>
        public BinToGPS_GP2()
        {
        }
        #endregion //constructor and destructor

        #region public members

        /// <summary>
        /// convert (e.g., Binary-->GPS_GP2) and dump to file
        /// </summary>
        /// <param name="sbr1">binary file (input)</param>
        /// <param name="wr1">file where to save the conversions (output)</param>
        /// <param name="progressBar1">progress bar (update)</param>
        /// <param name="inputFileLength">input file length (to calculate %)</param>
        public void DoConversion(FileStream sbr1, StreamWriter wr1, StreamWriter wr2,
                                 ProgressBar progressBar1, double inputFileLength, bool isResponse,ref CommunicationManager comm, IsAbortDelegate isAbort)
        {
            // Running total of bytes read, used only for the progress percentage; because it is
            // still zero here, the first Read also starts at buffer index 0.
            int off = 0;
            int bufferSize = 4096;
            byte[] buff = new byte[bufferSize];

            int bytesRead = sbr1.Read(buff, off, bufferSize);
            // Called once, before any chunk is passed to PopulateData.
            comm.SetupRxCtrl();
            // Header line written ahead of any converted message.
            wr1.WriteLine(string.Format("Convert with {0}", clsGlobal.SolraRelVersion));
            // Persists across lines and chunks, so every FF message between a "CCK Settings Start"
            // line and a "CCK Settings End" line is written even when the block spans several
            // buffers.
            bool isCCKSettingsOutput = false;
            while (bytesRead > 0)
            {
                comm.PopulateData(buff, bytesRead);
                // Returns whatever message text the manager has assembled so far; a null or empty
                // result skips the chunk's output.
                string gpsLines = comm.ByteToMsgQueue();

                string[] newLine = { "\r\n" };

                if (!string.IsNullOrEmpty(gpsLines))
                {
                    // StringSplitOptions.None keeps empty entries, such as the one after a
                    // trailing CRLF, and the next check drops them.
                    string[] results = gpsLines.Split(newLine, StringSplitOptions.None);
                    foreach (string hexString in results)
                    {
                        if (!string.IsNullOrEmpty(hexString))
                        {
                            string[] msgtype = hexString.Split(' ');
                            // In an IsAllMarketingUser session, lines whose token is 44, or E1
                            // followed by 00, are skipped entirely.
                            if (clsGlobal.IsAllMarketingUser())
                            {
                                if (msgtype[START_INDEX] == "44" || (msgtype[START_INDEX] == "E1" && msgtype[START_INDEX + 1] == "00")) { continue; }
                            }
                            //Checking if file has the CCK Settings
                            if (clsGlobal.IsAllMarketingUser() && msgtype[START_INDEX] == "FF")
                            {
                                // FF messages in that session are written only if they are the
                                // start or end marker, fall inside that block, or mention SW
                                // Version or Versions. isResponse is passed by ref, so a value set
                                // by one conversion is seen by the next within this call, but the
                                // caller's argument is not changed.
                                string NewLine = clsGlobal.g_Protocols.ConvertRawToFields(HelperFunctions.HexToByte(hexString), ref isResponse, false);
                                if (NewLine.Contains("CCK Settings Start"))
                                {
                                    isCCKSettingsOutput = true;
                                    wr1.WriteLine(NewLine);
                                    if (wr2 != null)
                                    {
                                        //Log to GP2
                                        wr2.WriteLine(CommonUtilsClassLibrary.CommonUtilsClass.LogToGP2(hexString, string.Empty, 0));
                                    }
                                }
                                else if (NewLine.Contains("CCK Settings End"))
                                {
                                    isCCKSettingsOutput = false;
                                    wr1.WriteLine(NewLine);
                                    if (wr2 != null)
                                    {
                                        //Log to GP2
                                        wr2.WriteLine(CommonUtilsClassLibrary.CommonUtilsClass.LogToGP2(hexString, string.Empty, 0));
                                    }
                                }
                                else if (isCCKSettingsOutput || NewLine.Contains("SW Version") || NewLine.Contains("Versions"))
                                {
                                    wr1.WriteLine(NewLine);
                                    if (wr2 != null)
                                    {
                                        //Log to GP2
                                        wr2.WriteLine(CommonUtilsClassLibrary.CommonUtilsClass.LogToGP2(hexString, string.Empty, 0));
                                    }
                                }
                            }
                            else if (!clsGlobal.IsAllMarketingUser() && msgtype[START_INDEX] == "40" && msgtype[START_INDEX + 1] == "04")
                            {
                                // In other sessions, a 40 04 message has the decode64Message
                                // result of its converted text appended before it is written.
                                string NewLine = clsGlobal.g_Protocols.ConvertRawToFields(HelperFunctions.HexToByte(hexString), ref isResponse, false);
                                NewLine += CommonUtilsClassLibrary.CommonUtilsClass.decode64Message(NewLine);
                                wr1.WriteLine(NewLine);
                                if (wr2 != null)
                                {
                                    //Log to GP2
                                    wr2.WriteLine(CommonUtilsClassLibrary.CommonUtilsClass.LogToGP2(hexString, string.Empty, 0));
                                }
                            }
                            else
                            {
                                //Log if not enclosed in < >
                                string NewLine = clsGlobal.g_Protocols.ConvertRawToFields(HelperFunctions.HexToByte(hexString), ref isResponse, false);
                                // Catch-all: the converted text is written unless it both starts
                                // with < and ends with >, so "<ack>" is dropped while "<ack" is
                                // kept.
                                if (!NewLine.StartsWith("<") || !NewLine.EndsWith(">"))
                                {
                                    wr1.WriteLine(NewLine);
                                    if (wr2 != null)
                                    {
                                        //Log to GP2
                                        wr2.WriteLine(CommonUtilsClassLibrary.CommonUtilsClass.LogToGP2(hexString, string.Empty, 0));
                                    }
                                }
                            }
                        }
                    }
                }

                off += bytesRead;
                // Dividing by the double length avoids integer division. After two chunks of a
                // 10000-byte file, off is 8192, and 8192 / 10000 * 100 gives 81.
                int percent = (int)((off / inputFileLength) * 100);
                // Keeps the value at most 100 when off exceeds the given length.
                if (percent > 100) { percent = 100; }
                if (progressBar1 != null)
                    progressBar1.BeginInvoke((EventHandler)delegate
                    {
                        // percent is declared inside the loop, so each queued delegate sets the
                        // value from its own chunk even though BeginInvoke runs it later on the UI
                        // thread.
                        progressBar1.Value = percent;
                    });

                // Later reads refill the buffer from index 0; a return of 0 at end of file ends
                // the loop.
                bytesRead = sbr1.Read(buff, 0, bufferSize);

                // Checked after the next read but before that data is processed, so an abort
                // discards the chunk just read.
                if (isAbort != null && isAbort.Invoke()) return;
            }
        }
        #endregion public members
    }
}
