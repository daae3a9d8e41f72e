/*
 * Converts a logged receiver output file into a time-to-first-fix CSV report with one row per
 * reset. readGPSFile reads the log line by line and treats each line starting with "11,128" as the
 * boundary between resets. Within a reset, capture only begins once a "30," line has been followed
 * by a "67,16," line. After that, the first "4,", "2,", "67,1", "69,1" and "225,7" lines are kept,
 * along with the full run of "67,16" pages. At each boundary after the first, and again at end of
 * file, the kept lines are decoded into the shared _rxNavData. CSVDataToString then turns
 * _rxNavData into a row, and all per-reset state is cleared before the next set begins.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.Data;
using SolraRel.General;
using SolraRel.MessageHandling;

namespace SolraRel.Reporting
{
    /// <summary>
    /// Aiding variant of the TTFF report; it overrides readGPSFile and fills the shared _rxNavData,
    /// which CSVDataToString reads back for each output row.
    /// </summary>
    class TTFFReportAiding : TTFFReport
    {
        public TTFFReportAiding(string dir, PositionInLatLonAlt refPosition): base(dir, refPosition) { }

        /// <summary>
        /// Builds one CSV row: the report fields are loaded from _rxNavData first, and the
        /// per-reset values are assigned afterwards so that they are the ones that end up in the
        /// returned string.
        /// </summary>
        private string CSVDataToString(TTFFFields fields, int resetCnt, string strEphStatus)
        {
            fields.ReadFromData(_rxNavData);

            // resetCnt is the 1-based index of the reset set being written, and strEphStatus is
            // the text returned by processMessage30, or empty if none was decoded.
            fields.ResetNumber.Value = resetCnt;
            fields.EphStatus.Value = strEphStatus;
            fields.FirstFix2DPositionError.Value = _rxNavData.FirstFix2DPositionError;
            fields.FirstFixVerticalPositionError.Value = _rxNavData.FirstFixVerticalPositionError;

            return fields.ToString();
        }


        /// <summary>
        /// Computes the average C/N0 over all tracked satellites in a decoded message 4 and stores
        /// it in _rxNavData.AvgCNoValue, together with its one-decimal text form in CNoValueString.
        /// </summary>
        protected void getMsg4DataFromHash(Hashtable msgH)
        {
            double avgCnoSum = 0;
            int avgCNoSvCount = 0;
            _rxNavData.AvgCNoValue = 0;

            // Channel keys are "SVID1" up to "SVID<MAX_CHAN_DISPLAY>"; channels missing from the
            // hash are skipped.
            for (int index = 0; index < clsGlobal.MAX_CHAN_DISPLAY; ++index)
            {
                string SVID = "SVID" + (index + 1).ToString();
                if (msgH.ContainsKey(SVID))
                {
                    byte svid = Convert.ToByte(((MessageHandling.OutputMsg)msgH[SVID]).decodeValue);
                    // Only IDs from 1 to MAX_PRN-1 are averaged, so an idle channel that reports
                    // ID 0 contributes nothing.
                    if ((svid > 0) && (svid < DataForGUI.MAX_PRN))
                    {
                        double cNoSum = 0;
                        double nonZeroTypesCount = 0;
                        // Each satellite carries up to ten C/N0 samples keyed "C/NO1 SVIDn"
                        // through "C/NO10 SVIDn"; every present sample is summed, but only
                        // non-zero ones are counted.
                        for (int cNoIndex = 1; cNoIndex < 11; ++cNoIndex)
                        {
                            string CNo_SVID = "C/NO" + cNoIndex.ToString() + " " + SVID;
                            if (msgH.ContainsKey(CNo_SVID))
                            {
                               double cNoValue = Convert.ToDouble(((MessageHandling.OutputMsg)msgH[CNo_SVID]).decodeValue);
                                cNoSum += cNoValue;
                               if (cNoValue != 0)
                               {
                                   ++nonZeroTypesCount;
                               }
                            }
                        }
                        // When every sample is zero the divisor becomes 1, which avoids division
                        // by zero; the sum is then 0, so the satellite is dropped by the check
                        // below anyway.
                        if (nonZeroTypesCount == 0)
                        {
                            nonZeroTypesCount = 1;
                       }

                        // The zero samples are excluded from the divisor. For example, samples 30,
                        // 32 and eight zeros give a sum of 62 over 2 non-zero samples, so the
                        // average is 31.
                        float avgSvCNoValue = (float)(cNoSum / nonZeroTypesCount);

                        // A satellite counts toward the overall average only if its summed C/N0
                        // exceeds 10. A single sample of 8 is excluded, while a single sample of
                        // 31 is included.
                        if (cNoSum > 10)
                        {
                            avgCnoSum += avgSvCNoValue;
                            ++avgCNoSvCount;
                        }
                    }
                }
            }

            // If no satellite qualifies, the average is 0.0 rather than a division by zero, and
            // CNoValueString becomes "0.0".
            if (avgCNoSvCount > 0)
            {
                _rxNavData.AvgCNoValue = avgCnoSum / avgCNoSvCount;
            }
            else
            {
                _rxNavData.AvgCNoValue = 0.0d;
            }
            _rxNavData.CNoValueString = _rxNavData.AvgCNoValue.ToString("F1");
}

        /// <summary>
        /// Reads inFileFullName and writes the TTFF report to outFileFullName. Each "11,128"
        /// boundary after the first closes the previous set and writes its row; one more row is
        /// written at end of file for the last set.
        /// </summary>
        protected override void readGPSFile(string inFileFullName, string outFileFullName)
        {
            // -9999 marks a TTFF value that was never obtained; the same sentinel is written
            // whenever a set lacks a "225,7" line.
            _rxNavData.TTFFData.TTFFReset = -9999;
            _rxNavData.TTFFData.TTFFAided = -9999;
            _rxNavData.TTFFData.TTFFFirstNav = -9999;

            int index = 0;
            // Filled by getMsg2DataFromHash from the set's message 2 and passed to
            // processMessage30, so message 2 must be decoded before message 30 in each set.
            byte[] opMode = new byte[255];
            for (index = 0; index < opMode.Length; ++index)
            {
                opMode[index] = 0;
            }

            // The writer and reader are opened outside the try block, so a failure to open either
            // file propagates to the caller.
            StreamWriter streamWriter = new StreamWriter(outFileFullName);
            // The header taken from the input file is written before the caption row and the data
            // rows.
            ExtractHeaderFromGPS(inFileFullName, streamWriter);


            StreamReader sr = new StreamReader(inFileFullName);

            TTFFFields fields = new TTFFFields();
            streamWriter.WriteLine(fields.CaptionString());

            _rxNavData.RefLat = RefPosition.latitude;
            _rxNavData.RefLon = RefPosition.longitude;
            _rxNavData.RefAlt = RefPosition.altitude;

            // Each *Avail flag means "already captured for this set": later lines with the same
            // prefix are ignored until the flags are reset at the next boundary.
            bool msg_225_7Avail = false;
            bool msg69Avail = false;
            bool msg67_16Avail = false;
            bool msg2Avail = false;
            bool msg67_01Avail = false;
            bool msg4Avail = false;
            bool msg30Avail = false;
            // Stays false until the first "11,128" line, so nothing logged before the first reset
            // is captured.
            bool firstSetAvail = false;
            // Set when a "30," line appears; the next "67,16," line turns it into msg30Avail,
            // which closes message 30 collection and opens capture of the other messages.
            bool msg30Mode = false;
            string msg = string.Empty;
            int currentResetNum = 0;

            bool firstMsg = true;
            // Holds the most recent "69,1" line seen anywhere, whether gated or not; it is cleared
            // only after being used in the branch for sets that lack a "225,7" line.
            string msg_69_1_byPass = string.Empty;

            string msg69String = string.Empty;
            string msg67_1String = string.Empty;
            string msg4String = string.Empty;
            string msg2String = string.Empty;
            string msg_225_7String = string.Empty;

            List<string> msg67_16List = new List<string>();
            List<string> msg30CSVList = new List<string>();

            String ephStatus = string.Empty;
            int i16NumPageToSend = 0, i16PageNum = 0;
            try
            {
                for (string nextLine = sr.ReadLine(); nextLine != null; nextLine = sr.ReadLine())
                {

                    if (nextLine.StartsWith("11,128"))
                    {
                        // The first boundary has no preceding set to report, so it only enables
                        // capture and writes no row.
                        if (firstMsg)
                        {
                            // do nothing first time
                            firstSetAvail = true;
                            firstMsg = false;
                            continue;
                        }
                        else
                        {
                            firstSetAvail = true;
                        }
                        #region update TTFF report - begin
                        // The "225,7" message is decoded first, before the gating test below.
                        if (msg_225_7Avail)
                        {
                            if (msg_225_7String != string.Empty)
                            {
                                // Spaces are removed from every stored line before it is converted
                                // into a field hash.
                                msg_225_7String = msg_225_7String.Replace(" ", "");
                                Hashtable msgH = clsGlobal.g_Protocols.ConvertCSVToHash(225, 7, "SSB", msg_225_7String);
                                getMsg225_7DataFromHash(msgH);
                            }
                        }
                        // A set is decoded only if its "225,7" line was captured; otherwise it
                        // takes the -9999 branch below.
                        if (msg_225_7Avail)
                        {
                            if (msg69Avail)
                            {
                                if (msg69String != string.Empty)
                                {
                                    msg69String = msg69String.Replace(" ", "");
                                    getMsg69_1DataFromHash(msg69String);
                                }
                            }
                            if (msg4Avail)
                            {
                                if (msg4String != string.Empty)
                                {
                                    msg4String = msg4String.Replace(" ", "");
                                    Hashtable msgH = clsGlobal.g_Protocols.ConvertCSVToHash(4, -1, "SSB", msg4String);
                                    getMsg4DataFromHash(msgH);
                                }
                            }

                            // Message 2 is decoded ahead of message 30 because it fills opMode,
                            // which processMessage30 reads.
                            if (msg2Avail)
                            {
                                if (msg2String != string.Empty)
                                {
                                    msg2String = msg2String.Replace(" ", "");
                                    Hashtable msgH = clsGlobal.g_Protocols.ConvertCSVToHash(2, -1, "SSB", msg2String);
                                    getMsg2DataFromHash(msgH, ref opMode);
                                }
                            }

                            if (msg67_16Avail)
                            {
                                if (msg67_16List.Count > 0)
                                {
                                    Report.processMessage67_16(msg67_16List, _rxNavData);
                                }
                            }
                            if (msg67_01Avail)
                            {
                                if (msg67_1String != string.Empty)
                                {
                                    processMessage67_01(msg67_1String);
                                }
                            }
                            if (msg30Avail)
                            {
                                if (msg30CSVList.Count > 0)
                                {
                                    // processMessage30 returns the ephemeris status text that goes
                                    // into this set's row.
                                    ephStatus = processMessage30(msg30CSVList, opMode);                                
                                }
                            }
                        }
                        #endregion update TTFF report - end
                        else // all msg not available
                        {
                            // A set without "225,7" is marked invalid with all TTFF values at
                            // -9999, but a stray "69,1" line can still supply its message 69 data.
                            _rxNavData.Valid = false;
                            _rxNavData.TTFFData.TTFFReset = -9999;
                            _rxNavData.TTFFData.TTFFAided = -9999;
                            _rxNavData.TTFFData.TTFFFirstNav = -9999;
                            _rxNavData.TTFFData.TTFFReport = -9999;
                            if (msg_69_1_byPass != string.Empty)
                            {
                                msg_69_1_byPass = msg_69_1_byPass.Replace(" ", "");
                                getMsg69_1DataFromHash(msg_69_1_byPass);
                                msg_69_1_byPass = string.Empty;
                            }
                        }
                        // Incremented before writing, so rows are numbered from 1.
                        ++currentResetNum;
                        msg = CSVDataToString(fields, currentResetNum, ephStatus);

                        streamWriter.WriteLine(msg);
                        // clear CNO values
                        _rxNavData.CnoValues_GPS = -9999;
                        _rxNavData.CnoValues_Glonass = -9999;
                        _rxNavData.CnoValues_BDS = -9999;

                        _rxNavData.CNoValueString = "-9999";
                        _rxNavData.NumGPSSVsInFix_Msg67 = 0;
                        _rxNavData.NumSVsInFix_Glonass = 0;
                        _rxNavData.NumGeoBDSSVsInFix = 0;
                        _rxNavData.NumMeoIgsoBDSSVsInFix = 0;
                        _rxNavData.NumGALSVsInFix = 0;

                        // Every stored line, list, opMode and flag is cleared here, so each set is
                        // built only from lines that follow this boundary.
                        msg69String = string.Empty;
                        msg4String = string.Empty;
                        msg2String = string.Empty;
                        msg67_1String = string.Empty;
                        msg_225_7String = string.Empty;
                        msg67_16List.Clear();
                        msg30CSVList.Clear();
                        ephStatus = string.Empty;
                        for (index = 0; index < opMode.Length; ++index)
                        {
                            opMode[index] = 0;
                        }
                        msg_225_7Avail = false;
                        msg69Avail = false;
                        msg67_16Avail = false;
                        msg2Avail = false;
                        msg67_01Avail = false;
                        msg4Avail = false;
                        msg30Avail = false;

                    }
                    // set the flag for the valid msg30
                    if (nextLine.StartsWith("30,"))
                    {
                        // msg30Mode is raised only after the first boundary, so "30," lines before
                        // any reset cannot trigger capture.
                        if (firstSetAvail)
                        {
                            msg30Mode = true;
                        }
               
                        if (firstSetAvail)
                        {
                            // "30," lines are collected until a "67,16," line sets msg30Avail;
                            // later "30," lines in the same set are ignored.
                            if (!msg30Avail)
                            {
                                msg30CSVList.Add(nextLine);
                            }
                        }
                    }
                    if (nextLine.StartsWith("67,16,"))
                    {
                        // The same "67,16," line that sets msg30Avail is also handled as a page
                        // just below, because msg30Avail is already true when the next check runs.
                        if (firstSetAvail)
                        {
                            if (msg30Mode)
                            {
                                msg30Avail = true;
                                msg30Mode = false;
                            }
                        }
                        if (firstSetAvail)
                        {
                            if (msg30Avail)
                            {
                                // Once a complete run of pages has been collected, further
                                // "67,16," lines in this set are ignored.
                                if (!msg67_16Avail)
                                {
                                    string[] outArray = nextLine.Split(',');
                                    // Field 8 packs the page information: the high nibble is the
                                    // total page count and the low nibble is this page's number.
                                    // For example, 0x32 means page 2 of 3. A line with fewer than
                                    // nine fields makes this throw, which ends processing in the
                                    // catch block.
                                    byte p = Convert.ToByte(outArray[8]);
                                    i16NumPageToSend = (p & 0xf0) >> 4;
                                    i16PageNum = (p & 0x0f);
                                    // page 1 starts a new set, clear the previous list
                                    if (i16PageNum == 1)
                                        msg67_16List.Clear();
                                    msg67_16List.Add(nextLine);
                                    // The run counts as complete when the page number equals the
                                    // total; with 3 pages, that is when page 3 arrives.
                                    if (i16PageNum == i16NumPageToSend)
                                        msg67_16Avail = true;
                                }
                            }
                        }
                    }
                    if (nextLine.StartsWith("4,"))
                    {
                        if (firstSetAvail)
                        {
                            if (msg30Avail)
                            {
                                if (!msg4Avail)
                                {
                                    msg4String = nextLine;
                                    msg4Avail = true;
                                }
                            }
                        }
                    }
                    if (nextLine.StartsWith("2,"))
                    {
                        if (firstSetAvail)
                        {
                            if (msg30Avail)
                            {
                                if (!msg2Avail)
                                {
                                    msg2String = nextLine;
                                    msg2Avail = true;
                                }
                            }
                        }
                    }
                    // Both the "67,1," and "67,01," spellings are accepted as the same message.
                    if (nextLine.StartsWith("67,1,") || nextLine.StartsWith("67,01,"))
                    {
                        if (firstSetAvail)
                        {
                            if (msg30Avail)
                            {
                                if (!msg67_01Avail)
                                {
                                    msg67_1String = nextLine;
                                    msg67_01Avail = true;
                                }
                            }

                        }
                    }
                    if (nextLine.StartsWith("69,1,"))
                    {
                        // This line is recorded before any gating, so the fallback branch can
                        // still use a "69,1" line that arrived before message 30 and 67,16.
                        msg_69_1_byPass = nextLine;
                        if (firstSetAvail)
                        {
                            if (msg30Avail)
                            {
                                if (!msg69Avail)
                                {
                                    msg69String = nextLine;
                                    msg69Avail = true;
                                }
                            }
                        }
                    }
                    if (nextLine.StartsWith("225,7"))
                    {
                        if (firstSetAvail)
                        {
                            if (msg30Avail)
                            {
                                if (!msg_225_7Avail)
                                {
                                    msg_225_7Avail = true;
                                    msg_225_7String = nextLine;
                                }
                            }
                        }
                    }

                }

                // End of file closes the last set the same way a boundary does, so the final set
                // gets its row without a trailing "11,128". Here, however, "225,7" is decoded last
                // rather than first.
                if (msg_225_7Avail)
                {
                    if (msg69Avail)
                    {
                        if (msg69String != string.Empty)
                        {
                            msg69String = msg69String.Replace(" ", "");
                            getMsg69_1DataFromHash(msg69String);
                        }
                    }
                    if (msg4Avail)
                    {
                        if (msg4String != string.Empty)
                        {
                            msg4String = msg4String.Replace(" ", "");
                            Hashtable msgH = clsGlobal.g_Protocols.ConvertCSVToHash(4, -1, "SSB", msg4String);
                            getMsg4DataFromHash(msgH);
                        }
                    }

                    if (msg2Avail)
                    {
                        if (msg2String != string.Empty)
                        {
                            msg2String = msg2String.Replace(" ", "");
                            Hashtable msgH = clsGlobal.g_Protocols.ConvertCSVToHash(2, -1, "SSB", msg2String);
                            getMsg2DataFromHash(msgH, ref opMode);
                        }
                    }

                    if (msg67_16Avail)
                    {
                        if (msg67_16List.Count > 0)
                        {
                            Report.processMessage67_16(msg67_16List, _rxNavData);
                        }
                    }
                    if (msg67_01Avail)
                    {
                        if (msg67_1String != string.Empty)
                        {
                            processMessage67_01(msg67_1String);
                        }
                    }
                    if (msg30Avail)
                    {
                        if (msg30CSVList.Count > 0)
                        {
                            ephStatus = processMessage30(msg30CSVList, opMode);
                        }
                    }
                    if (msg_225_7String != string.Empty)
                    {
                        msg_225_7String = msg_225_7String.Replace(" ", "");
                        Hashtable msgH = clsGlobal.g_Protocols.ConvertCSVToHash(225, 7, "SSB", msg_225_7String);
                        getMsg225_7DataFromHash(msgH);
                    }
                }
                else
                {
                    // If the file has no "11,128" line at all, this branch still runs and writes a
                    // single row numbered 1 with -9999 TTFF values.
                    _rxNavData.Valid = false;
                    _rxNavData.TTFFData.TTFFReset = -9999;
                    _rxNavData.TTFFData.TTFFAided = -9999;
                    _rxNavData.TTFFData.TTFFFirstNav = -9999;
                    _rxNavData.TTFFData.TTFFReport = -9999;
                    if (msg_69_1_byPass != string.Empty)
                    {
                        msg_69_1_byPass = msg_69_1_byPass.Replace(" ", "");
                        getMsg69_1DataFromHash(msg_69_1_byPass);
                        msg_69_1_byPass = string.Empty;
                    }
                }

                // The closing row is written whether or not the last set's "225,7" line was
                // captured.
                ++currentResetNum;
                msg = CSVDataToString(fields, currentResetNum, ephStatus);
                streamWriter.WriteLine(msg);
            }
            catch (Exception ex)
            {
                // A message box is shown only when clsGlobal.ShowExceptionErr is set. Either way,
                // rows already written stay in the output file and the exception is not rethrown.
                if (clsGlobal.ShowExceptionErr)
                {
                    MessageBox.Show("Exception in creating csv file: " + ex.ToString() + "\n\nStack Trace: " + ex.StackTrace);
                }

                if (streamWriter != null)
                {
                    streamWriter.Close();
                }
                if (sr != null)
                {
                    sr.Close();
                }
            }


            // Reached both after a normal read and after the catch block, so the streams are
            // closed on either path.
            if (streamWriter != null)
            {
                streamWriter.Close();
            }
            if (sr != null)
            {
                sr.Close();
            }
        }
    }
}
