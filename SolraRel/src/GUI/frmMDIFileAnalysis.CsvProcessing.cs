/*
 * Turns receiver log text files into plot tables and CSV summaries for the file-analysis form.
 * getPlotData_msg6716 streams 67,16 lines into the shared PlotClass plot data. It hands each
 * line's trailing AGC columns to insertGainAGCs, which keeps one maximum pair per time-of-week and
 * flushes it when the time changes. The processFiletoCSV methods each read one log and pick lines
 * by their message-ID prefix. They convert those lines to Hashtables through
 * clsGlobal.g_Protocols.ConvertCSVToHash and pass them to getMsg...DataFromHash helpers that fill
 * PlotClass fields, then format each CSV row from those fields, so within a segment the helper
 * calls must come before the row write. getMsg4DataFromHash fills per-satellite C/N0, elevation
 * and azimuth tables from one decoded message 4.
 */
namespace SolraRel.GUI
{
    #region Using...
    using System;
    using System.IO;
    using System.Collections;
    using System.Windows.Forms;

    using SolraRel.General;
    using SolraRel.Communication;
    using SolraRel.MessageHandling;
    using SolraRel.Data;

    #endregion

    public partial class frmMDIFileAnalysis : Form
    {
        /// <summary>
        /// Builds the 67/16 plot data in myplotclass from the file at _filePath_6716 and updates
        /// the form's progress percentage as it reads. A missing file returns at once and leaves
        /// the plot data untouched. An exception is shown in a message box and stops processing,
        /// keeping whatever was inserted up to that point.
        /// </summary>
        private void getPlotData_msg6716(ref PlotClass myplotclass)
        {
            if(!File.Exists(myplotclass._filePath_6716))
            {
                return;
            }

            // Collects parsed 67,16 lines until UpdateFromMessage67_16GpsLine returns true. After
            // each true result it is replaced with a new instance, so the next message starts from
            // an empty object.
            SatellitesInTrackData lSatInTracks = new SatellitesInTrackData();
            FileInfo fi = new FileInfo(myplotclass._filePath_6716);
            // Held as a double so bytesRead / Filelength divides in floating point rather than
            // integer arithmetic.
            double Filelength = fi.Length;
            double bytesRead = 0;
            int numlines = 0;
            updateProgressStatus("Status: Processing file: MID 67/16 ......", 0);

            // prevTow and prevAGCs carry the current epoch's time and its running L1/L5 AGC maxima
            // across calls to insertGainAGCs; a prevTow of zero means no epoch has started yet.
            double prevTow = 0;
            double[] prevAGCs = new double[2];
            prevAGCs[0] = 0;
            prevAGCs[1] = 0;
            string curLine = string.Empty;
            try
            {
                using (StreamReader sr = new StreamReader(myplotclass._filePath_6716))
                {
                    while ((curLine = sr.ReadLine()) != null)
                    {
                        int lngLineSize = curLine.Length;
                        // Bytes are estimated as characters plus two for a CRLF line ending, so
                        // the count only approximates the file length. With single-character line
                        // endings it overshoots, which is why the percentage is clamped to 100
                        // below.
                        bytesRead += lngLineSize + 2;
                        numlines++;
                        // The percentage is recomputed once every 101 lines. Example: for a
                        // 100000-byte file whose first 101 lines are 48 characters each, bytesRead
                        // is 101 × 50 = 5050, giving 5 percent.
                        if (numlines > 100)
                        {
                            _percent_Progress = (int)((bytesRead / Filelength) * 100);
                            if (_percent_Progress > 100)
                            {
                                _percent_Progress = 100;
                            }
                            numlines = 0;
                        }

                        // Only lines starting with "67,16," are parsed; every other line only
                        // counts toward progress.
                        if (curLine.StartsWith("67,16,"))
                        {
                            if (lSatInTracks.UpdateFromMessage67_16GpsLine(curLine))
                            {
                                // One time-of-week is inserted per successfully parsed message,
                                // before its satellites are walked.
                                myplotclass._dataPlot_6716.InsertTOW(lSatInTracks.TOW);
                                foreach (SatelliteData sdata in lSatInTracks.Satellites)
                                {
                                    // Called once per satellite with the same line and TOW. The
                                    // first call for a new TOW flushes the previous epoch, and
                                    // later calls with that TOW only raise the maxima, so
                                    // repeating the call per satellite adds no extra AGC points.
                                    insertGainAGCs(ref myplotclass, ref prevAGCs, ref prevTow, lSatInTracks.TOW, curLine);
                                    myplotclass._dataPlot_6716.UpdateAvgCNoTable((float)sdata.Elevation, (float)sdata.Azimuth, (float)sdata.AverageCNo);
                                    // Only satellites with an average C/N0 above 1 get a frequency
                                    // entry, a C/N0 sample and track points; the average-C/N0
                                    // table above is updated for every satellite.
                                    if (sdata.AverageCNo > 1)
                                    {
                                        int sv_idx = myplotclass._dataPlot_6716.SVTrkr.getIdx(sdata.Prn);
                                        myplotclass._dataPlot_6716.SVTrkr.SVFreq[sv_idx] = sdata.FrequencyChannel;

                                        myplotclass._dataPlot_6716.InsertCNo(sdata.Prn, sdata.AverageCNo);
                                        // idx_P[sv_idx] is the next write slot in a 2000-entry
                                        // ring kept for each satellite, and these bounds keep the
                                        // two-dimensional elevation and azimuth arrays in range.
                                        if (sv_idx >= 0 && sv_idx < TrackSVRec.MAX_SVT && myplotclass._dataPlot_6716.idx_P[sv_idx] < 2000)
                                        {
                                            myplotclass._dataPlot_6716.elevation[sv_idx, myplotclass._dataPlot_6716.idx_P[sv_idx]] = Convert.ToSingle(sdata.Elevation);
                                            myplotclass._dataPlot_6716.azimuth[sv_idx, myplotclass._dataPlot_6716.idx_P[sv_idx]] = Convert.ToSingle(sdata.Azimuth);
                                            myplotclass._dataPlot_6716.idx_P[sv_idx]++;
                                            // On reaching 2000 the slot wraps to 0, so later
                                            // points overwrite the oldest ones.
                                            if (myplotclass._dataPlot_6716.idx_P[sv_idx] >= 2000)
                                            {
                                                myplotclass._dataPlot_6716.idx_P[sv_idx] = 0;
                                            }

                                            // Remove duplicates of identical az/el
                                            int index = myplotclass._dataPlot_6716.idx_P[sv_idx];
                                            // index is one past the newest point, so index - 1 and
                                            // index - 2 are the two most recent points. If both
                                            // angles match within 0.001, the slot steps back and
                                            // the next point overwrites the duplicate. Example:
                                            // idx_P of 5 with slots 3 and 4 equal becomes 4. Right
                                            // after a wrap, index is 0 or 1 and the check is
                                            // skipped.
                                            if(index >= 2)
                                            {
                                                if((Math.Abs(myplotclass._dataPlot_6716.elevation[sv_idx, index - 1] -
                                                        myplotclass._dataPlot_6716.elevation[sv_idx, index - 2]) < 0.001) &&
                                                   (Math.Abs(myplotclass._dataPlot_6716.azimuth[sv_idx, index - 1] -
                                                        myplotclass._dataPlot_6716.azimuth[sv_idx, index - 2]) < 0.001))
                                                {
                                                    myplotclass._dataPlot_6716.idx_P[sv_idx]--;
                                                }
                                            }
                                        }
                                    }
                                }
                                lSatInTracks = new SatellitesInTrackData();
                            }
                        }
                    }
                    // insertGainAGCs writes an epoch only when a later TOW arrives, so the last
                    // epoch's pair is written here after the loop. This also runs when no 67,16
                    // line parsed, and then inserts the initial pair of zeros.
                    myplotclass._dataPlot_6716.InsertAGCs(prevAGCs[0], prevAGCs[1]);
                }
            }
            catch(Exception exc)
            {
                MessageBox.Show("Exception in processing msg 6716 file: " + exc.ToString());
            }
        }

        /// <summary>
        /// Reduces the AGC values of every line in one epoch to a single L1/L5 pair. The last two
        /// comma-separated columns are taken as L1 and L5 AGC. A column that does not parse, such
        /// as "n/a", becomes 0 through TryParse.
        /// </summary>
        private void insertGainAGCs(ref PlotClass myplotclass, ref double[] prevAGCs,
                                    ref double prevTow6716, double curTow6716, string curMsg6716)
        {
            string[] tmpCurMsg = curMsg6716.Split(new Char[] { ',' });
            int numColumns = tmpCurMsg.Length;
            string l1Agc = tmpCurMsg[numColumns - 2];
            string l5Agc = tmpCurMsg[numColumns - 1];
            double dL1Agc;
            double dL5Agc;

            double.TryParse(l1Agc, out dL1Agc);
            double.TryParse(l5Agc, out dL5Agc);

            // Within the same epoch each band keeps its larger value, and "n/a" columns are
            // skipped. Example: L1 values of 30 and then 32 at TOW 100 leave prevAGCs[0] at 32.
            if(prevTow6716 == curTow6716)
            {
                // Take the max value in the epoch
                if(l1Agc != "n/a")
                {
                    if(prevAGCs[0] < dL1Agc)
                    {
                        prevAGCs[0] = dL1Agc;
                    }
                }
                if (l5Agc != "n/a")
                {
                    if(prevAGCs[1] < dL5Agc)
                    {
                        prevAGCs[1] = dL5Agc;
                    }
                }
            }
            else
            {
                // On a new epoch the finished pair is written only once a real epoch exists,
                // meaning prevTow is above 0. The current line's values then start the new pair,
                // including a 0 taken from an "n/a" column. Example: the first line at TOW 101
                // after TOW 100 writes L1 32 and the L5 maximum, then resets the pair.
                if(prevTow6716 > 0)
                {
                    myplotclass._dataPlot_6716.InsertAGCs(prevAGCs[0], prevAGCs[1]);
                }
                prevAGCs[0] = dL1Agc;
                prevAGCs[1] = dL5Agc;
                prevTow6716 = curTow6716;
            }
        }

        /// <summary>
        /// Writes one CSV row per reset segment of the msg 69 log. After each reset marker line it
        /// keeps the first 225,7 and the first qualifying 69,1 of that segment. It writes a row
        /// when the next reset or the end of the file arrives with both present.
        /// </summary>
        private void processFiletoCSV_69(string fileFullName, ref PlotClass myplotclass)
        {
            if(!File.Exists(fileFullName))
            {
                MessageBox.Show("File does not exist", "Error");
                return;
            }

            // Both streams are opened before any try block, and the writer creates or overwrites
            // _csvfilePath_69 at once.
            StreamReader srObj = new StreamReader(myplotclass._filePath_69);
            StreamWriter sw = new StreamWriter(myplotclass._csvfilePath_69);
            if (srObj == null)
            {
                return;
            }
            if (sw == null)
            {
                return;
            }
            string lnLine = string.Empty;

            // The header is written before the search for a reset, so a log with no reset marker
            // yields a CSV holding only this line.
            sw.WriteLine("Time,TTFF Reset,Meas Lat,Meas Lon,Meas Alt,TTFF Aided,TTFF First Nav,Avg CNO,SVs in Fix");

            // The segment flags are set when the segment's 225,7 and 69,1 have been decoded into
            // _navAnaData_69, and cleared at each reset line.
            bool bGot225_7 = false;
            bool bGot69_1 = false;

            string strMsgCSV = string.Empty;
            

            //try to locate first reset
            try
            {
                // Skips everything up to and including the first reset marker line, so data before
                // the first reset is never exported.
                lnLine = srObj.ReadLine();
                while(lnLine != null && !lnLine.Contains("Reset: Restart receiver with init data control"))
                {
                    lnLine = srObj.ReadLine();
                }
            }
            catch(Exception exp)
            {
                // The exception text is shown only when clsGlobal.ScriptDone is set; otherwise the
                // failure produces no message.
                if (clsGlobal.ScriptDone)
                {
                    MessageBox.Show("Exception in reading  msg 69 file: " + exp.ToString());
                }
                if (srObj != null)
                {
                    srObj.Close();
                }
            }

            // A null line means the file ended without a reset marker, so nothing beyond the
            // header is written.
            if (lnLine == null)
            {
                if (sw != null)
                {
                    sw.Close();
                }
                return;
            }

            try
            {
                lnLine = srObj.ReadLine();
                while (lnLine != null)
                {
                    // A reset closes the previous segment. Its row is written only if both
                    // messages were decoded, and both flags are cleared whether or not a row was
                    // written.
                    if (lnLine.StartsWith("Reset: Restart receiver with init data control"))
                    {
                        //write out the line.
                        if (bGot69_1 && bGot225_7)
                        {
                            // Values are formatted with clsGlobal.MyCulture rather than the
                            // thread's culture; TTFF and C/N0 use one decimal place and the
                            // position uses six.
                            strMsgCSV = string.Format(clsGlobal.MyCulture,
                                "{0},{1:F1},{2:F6},{3:F6},{4:F6},{5:F1},{6:F1},{7:F1},{8}",
                                myplotclass._navAnaData_69.TOW,
                                myplotclass._navAnaData_69.TTFFData.TTFFReset,
                                myplotclass._navAnaData_69.FirstFixMeasLat,
                                myplotclass._navAnaData_69.FirstFixMeasLon,
                                myplotclass._navAnaData_69.FirstFixMeasAlt,
                                myplotclass._navAnaData_69.TTFFData.TTFFAided,
                                myplotclass._navAnaData_69.TTFFData.TTFFFirstNav,
                                myplotclass._navAnaData_69.CNoValueString,            //Avg CNo
                                myplotclass._navAnaData_69.NumSVsInFix);
                            sw.WriteLine(strMsgCSV);
                        }
                        bGot69_1 = false;
                        bGot225_7 = false;
                    }
                    // Only the first 225,7 of a segment is decoded, and later ones in the same
                    // segment are skipped.
                    if (lnLine.StartsWith("225,7"))
                    {
                        // Spaces are stripped so each comma-separated field holds only its value
                        // before it is decoded.
                        lnLine = lnLine.Replace(" ", "");
                        if (!bGot225_7)
                        {
                            Hashtable msgH = clsGlobal.g_Protocols.ConvertCSVToHash(225, 7, "SSB", lnLine);
                            getMsg225_7DataFromHash(msgH, ref myplotclass);
                            bGot225_7 = true;
                        }
                    }
                    if (lnLine.StartsWith("69,1"))
                    {
                        lnLine = lnLine.Replace(" ", "");

                        // Check Position Mode
                        string[] tempPosMode69Data = lnLine.Split(new Char[] { ',' });
                        // Fields 3, 4 and 8 of the split line are read as the navigation-mode
                        // byte, the sub-message ID and TTFF. Convert throws on a non-numeric or
                        // out-of-range field, such as a value above 255 for a byte, and that ends
                        // processing through the catch below.
                        byte Navbits_PosMode = Convert.ToByte(tempPosMode69Data[3]);                // 16 bits
                        byte subMsgId = Convert.ToByte(tempPosMode69Data[4]);                       // 16 bits
                        double TTFF = Convert.ToDouble(tempPosMode69Data[8]);                       // 32 bits

                        if (!bGot69_1)
                        {
                            // A 69,1 is accepted only after the segment's 225,7, and only with a
                            // position mode above 0 and sub-message ID 0. A qualifying 69,1 that
                            // arrives before the 225,7 is ignored.
                            if (bGot225_7 && (Navbits_PosMode > 0) && (subMsgId == 0))
                            {
                                Hashtable msgH69 = clsGlobal.g_Protocols.ConvertCSVToHash(69, 1, "OSP", lnLine);
                                getMsg69_1DataFromHash(msgH69, ref myplotclass);
                                bGot69_1 = true;
                            }
                        }
                    }
                    lnLine = srObj.ReadLine();
                }
                // The last segment has no closing reset, so it is written here after the loop if
                // both of its messages were decoded.
                if (bGot69_1)
                {
                    if (bGot225_7)
                    {
                        strMsgCSV = string.Format(clsGlobal.MyCulture,
                            "{0},{1:F1},{2:F6},{3:F6},{4:F6},{5:F1},{6:F1},{7:F1},{8}",
                            myplotclass._navAnaData_69.TOW,
                            myplotclass._navAnaData_69.TTFFData.TTFFReset,
                            myplotclass._navAnaData_69.FirstFixMeasLat,
                            myplotclass._navAnaData_69.FirstFixMeasLon,
                            myplotclass._navAnaData_69.FirstFixMeasAlt,
                            myplotclass._navAnaData_69.TTFFData.TTFFAided,
                            myplotclass._navAnaData_69.TTFFData.TTFFFirstNav,
                            myplotclass._navAnaData_69.CNoValueString,            //Avg CNo
                            myplotclass._navAnaData_69.NumSVsInFix);
                        sw.WriteLine(strMsgCSV);
                    }
                }
            }
            catch(Exception exp)
            {
                MessageBox.Show("Exception in creating csv file: " + exp.ToString());
                if (sw != null)
                {
                    sw.Close();
                }
                if (srObj != null)
                {
                    srObj.Close();
                }
            }

            if (sw != null)
            {
                sw.Close();
            }
            if (srObj != null)
            {
                srObj.Close();
            }
        }

        /// <summary>
        /// Writes one CSV row for every 69,1 line that leaves _navAnaData_69.Valid true, with no
        /// reset segmentation and no position-mode filter. No 225,7 line is read here, so the TTFF
        /// columns hold only what _navAnaData_69 already contains or what getMsg69_1DataFromHash
        /// sets.
        /// </summary>
        private void processFiletoCSV_69_NoReset(string fileFullName, ref PlotClass myplotclass)
        {
            if(!File.Exists(fileFullName))
            {
                MessageBox.Show("File does not exist", "Error");
                return;
            }

            StreamReader srObj = new StreamReader(myplotclass._filePath_69);
            StreamWriter sw = new StreamWriter(myplotclass._csvfilePath_69);
            if (srObj == null)
            {
                return;
            }
            if (sw == null)
            {
                return;
            }
            string lnLine = string.Empty;

            sw.WriteLine("Time,TTFF Reset,Meas Lat,Meas Lon,Meas Alt,TTFF Aided,TTFF First Nav,Avg CNO,SVs in Fix");

            string strMsgCSV = string.Empty;
            
            try
            {
                lnLine = srObj.ReadLine();
                while (lnLine != null)
                {
                    if (lnLine.StartsWith("69,1"))
                    {
                        lnLine = lnLine.Replace(" ", "");

                        Hashtable msgH69 = clsGlobal.g_Protocols.ConvertCSVToHash(69, 1, "OSP", lnLine);
                        getMsg69_1DataFromHash(msgH69, ref myplotclass);
                        // Valid is read after each decode, so a line whose decode leaves it false
                        // produces no row.
                        if (myplotclass._navAnaData_69.Valid)
                        {
                            strMsgCSV = string.Format(clsGlobal.MyCulture,
                                "{0},{1:F1},{2:F6},{3:F6},{4:F6},{5:F1},{6:F1},{7:F1},{8}",
                                myplotclass._navAnaData_69.TOW,
                                myplotclass._navAnaData_69.TTFFData.TTFFReset,
                                myplotclass._navAnaData_69.FirstFixMeasLat,
                                myplotclass._navAnaData_69.FirstFixMeasLon,
                                myplotclass._navAnaData_69.FirstFixMeasAlt,
                                myplotclass._navAnaData_69.TTFFData.TTFFAided,
                                myplotclass._navAnaData_69.TTFFData.TTFFFirstNav,
                                myplotclass._navAnaData_69.CNoValueString,            //Avg CNo
                                myplotclass._navAnaData_69.NumSVsInFix);
                            sw.WriteLine(strMsgCSV);
                        }
                    }
                    lnLine = srObj.ReadLine();
                }
            }
            catch(Exception exp)
            {
                MessageBox.Show("Exception in creating csv file: " + exp.ToString());
                if (sw != null)
                {
                    sw.Close();
                }
                if (srObj != null)
                {
                    srObj.Close();
                }
            }

            if (sw != null)
            {
                sw.Close();
            }
            if (srObj != null)
            {
                srObj.Close();
            }
        }

        /// <summary>
        /// Reset-segmented export for the msg 41 log. Within each segment after a reset marker it
        /// keeps the first 225,6, which supplies the TTFF values, and the first 41 with a position
        /// mode above 0. It writes a row at the next reset or at the end of the file.
        /// </summary>
        private void processFiletoCSV_41(string fileFullName, ref PlotClass myplotclass)
        {
            if(!File.Exists(fileFullName))
            {
                MessageBox.Show("File does not exist", "Error");
                return;
            }

            StreamReader srObj = new StreamReader(myplotclass._filePath_41);
            StreamWriter sw = new StreamWriter(myplotclass._csvfilePath_41);
            if (srObj == null)
            {
                return;
            }
            if (sw == null)
            {
                return;
            }
            bool bGot225_6 = false;
            bool bGot41 = false;
            string tempStrMsgCSV = string.Empty;
            // lastTOW holds the TOW of the most recent 41 line of any mode and is not cleared at
            // resets; a value above 0 lets an incomplete segment still produce a placeholder row.
            double lastTOW = 0;

            string lnLine = string.Empty;
            sw.WriteLine("Time, Meas Lat, Meas Lon, Meas Alt, Meas Heading, 2D Accuracy, Altitude Error, " +
                "TTFF Reset,TTFF Aided,TTFF First Nav,SVs in Fix,Avg CNO");

            //try to locate first reset
            try
            {
                // Same reset search as for msg 69: data before the first marker is not exported,
                // and a log with no marker ends with a header-only CSV.
                lnLine = srObj.ReadLine();
                while(lnLine != null && !lnLine.Contains("Reset: Restart receiver with init data control"))
                {
                    lnLine = srObj.ReadLine();
                }
            }
            catch(Exception exp)
            {
                if (clsGlobal.ScriptDone)
                {
                    MessageBox.Show("Exception in reading  msg 41 file: " + exp.ToString());
                }
                if (srObj != null)
                {
                    srObj.Close();
                }
            }

            if (lnLine == null)
            {
                if (sw != null)
                {
                    sw.Close();
                }
                return;
            }

            try
            {
                lnLine = srObj.ReadLine();
                while(lnLine != null)
                {
                    if (lnLine.StartsWith("Reset: Restart receiver with init data control"))
                    {
                        //write out the line.
                        if (bGot41 && bGot225_6 != false)
                        {
                            // Twelve columns: TOW, the position to six decimals and heading, the
                            // 2D and altitude errors to three decimals, the three TTFF values to
                            // one decimal, then the SV count and the C/N0 string.
                            tempStrMsgCSV = string.Format(clsGlobal.MyCulture,
                                "{0},{1:F6},{2:F6},{3:F6},{4:F6},{5:F3},{6:F3},{7:F1},{8:F1},{9:F1},{10},{11}",
                                myplotclass._navAnaData_41.TOW,
                                myplotclass._navAnaData_41.FirstFixMeasLat,
                                myplotclass._navAnaData_41.FirstFixMeasLon,
                                myplotclass._navAnaData_41.FirstFixMeasAlt,
                                myplotclass._navAnaData_41.MeasHeading,
                                myplotclass._navAnaData_41.Nav2DPositionError,
                                myplotclass._navAnaData_41.FirstFixVerticalPositionError,
                                myplotclass._navAnaData_41.TTFFData.TTFFReset,
                                myplotclass._navAnaData_41.TTFFData.TTFFAided,
                                myplotclass._navAnaData_41.TTFFData.TTFFFirstNav,
                                myplotclass._navAnaData_41.NumSVsInFix,
                                myplotclass._navAnaData_41.CNoValueString);
                            sw.WriteLine(tempStrMsgCSV);

                            bGot41 = false;
                            bGot225_6 = false;
                        }
                        else if (lastTOW > 0)
                        {
                            // When a segment lacks a decoded 41 or 225,6 but some 41 line has been
                            // seen, a row with lastTOW and -9999 in every other column is written
                            // so the segment still appears. Because lastTOW survives resets, a
                            // segment with no 41 lines repeats the previous TOW. Example: lastTOW
                            // 500 gives 500 followed by -9999.000000 in the fixed-point columns
                            // and -9999 in the last two.
                            tempStrMsgCSV = string.Format(clsGlobal.MyCulture,
                                "{0},{1:F6},{2:F6},{3:F6},{4:F6},{5:F3},{6:F3},{7:F1},{8:F1},{9:F1},{10},{11}",
                                lastTOW,
                                -9999,
                                -9999,
                                -9999,
                                -9999,
                                -9999,
                                -9999,
                                -9999,
                                -9999,
                                -9999,
                                -9999,
                                -9999);
                            sw.WriteLine(tempStrMsgCSV);

                        }
                        // Flags are cleared here as well, so every reset starts a fresh segment
                        // whether or not a row was written.
                        bGot41 = false;
                        bGot225_6 = false;
                    }
                    if (lnLine.StartsWith("225,6"))
                    {
                        lnLine = lnLine.Replace(" ", "");
                        if (!bGot225_6)
                        {
                            Hashtable msgH = clsGlobal.g_Protocols.ConvertCSVToHash(225, 6, "SSB", lnLine);
                            getMsg225_6DataFromHash(msgH, ref myplotclass);
                            bGot225_6 = true;
                        }
                    }
                    // Field 2 is read as the position mode and field 4 as the TOW. lastTOW is
                    // updated from every 41 line before the acceptance checks.
                    if (lnLine.StartsWith("41,"))
                    {
                        lnLine = lnLine.Replace(" ", "");
                        string[] temppos41Data = lnLine.Split(new Char[] { ',' });
                        Convert.ToUInt16(temppos41Data[1]);
                        ushort last41PosMode = Convert.ToUInt16(temppos41Data[2]);
                        lastTOW = Convert.ToDouble(temppos41Data[4]);
                        // A 41 is accepted only after the segment's 225,6 and only with a position
                        // mode above 0; only the first such line per segment is decoded.
                        if (!bGot41)
                        {
                            if (bGot225_6)
                            {
                                if (last41PosMode > 0)
                                {
                                    Hashtable msgH41 = clsGlobal.g_Protocols.ConvertCSVToHash(41, -1, "SSB", lnLine);
                                    getMsg41DataFromHash(msgH41, ref myplotclass);
                                    bGot41 = true;
                                }
                            }
                        }
                    }
                    lnLine = srObj.ReadLine();
                }
                // The trailing segment has no closing reset, so only a complete segment is written
                // here, and no placeholder row is produced at the end of the file.
                if (bGot41)
                {
                    if (bGot225_6)
                    {
                        tempStrMsgCSV = string.Format(clsGlobal.MyCulture,
                            "{0},{1:F6},{2:F6},{3:F6},{4:F6},{5:F3},{6:F3},{7:F1},{8:F1},{9:F1},{10},{11}",
                            myplotclass._navAnaData_41.TOW,
                            myplotclass._navAnaData_41.FirstFixMeasLat,
                            myplotclass._navAnaData_41.FirstFixMeasLon,
                            myplotclass._navAnaData_41.FirstFixMeasAlt,
                            myplotclass._navAnaData_41.MeasHeading,
                            myplotclass._navAnaData_41.Nav2DPositionError,
                            myplotclass._navAnaData_41.FirstFixVerticalPositionError,
                            myplotclass._navAnaData_41.TTFFData.TTFFReset,
                            myplotclass._navAnaData_41.TTFFData.TTFFAided,
                            myplotclass._navAnaData_41.TTFFData.TTFFFirstNav,
                            myplotclass._navAnaData_41.NumSVsInFix,
                            myplotclass._navAnaData_41.CNoValueString);
                        sw.WriteLine(tempStrMsgCSV);
                    }
                }
            }
            catch(Exception exp)
            {
                MessageBox.Show("Exception in creating csv file: " + exp.ToString());
                if (sw != null)
                {
                    sw.Close();
                }
                if (srObj != null)
                {
                    srObj.Close();
                }
            }

            if (sw != null)
            {
                sw.Close();
            }
            if (srObj != null)
            {
                srObj.Close();
            }
        }

        /// <summary>
        /// Writes one row for every 41 line whose position mode in field 2 is above 0, ignoring
        /// reset markers. No 225,6 is read here, so the TTFF columns reflect only what
        /// _navAnaData_41 holds after getMsg41DataFromHash.
        /// </summary>
        private void processFiletoCSV_41_NoReset(string fileFullName, ref PlotClass myplotclass)
        {
            if(!File.Exists(fileFullName))
            {
                MessageBox.Show("File does not exist", "Error");
                return;
            }

            StreamReader srObj = new StreamReader(myplotclass._filePath_41);
            StreamWriter sw = new StreamWriter(myplotclass._csvfilePath_41);
            if (srObj == null)
            {
                return;
            }
            if (sw == null)
            {
                return;
            }
            string tempStrMsgCSV = string.Empty;

            string lnLine = string.Empty;
            sw.WriteLine("Time,Meas Lat,Meas Lon,Meas Alt,Meas Heading,2D Accuracy,Altitude Error,TTFF Reset,TTFF Aided,TTFF First Nav,SVs in Fix,Avg CNO");

            try
            {
                lnLine = srObj.ReadLine();
                while(lnLine != null)
                {
                    if (lnLine.StartsWith("41,"))
                    {
                        lnLine = lnLine.Replace(" ", "");
                        string[] temppos41Data = lnLine.Split(new Char[] { ',' });
                        Convert.ToUInt16(temppos41Data[1]);
                        ushort last41PosMode = Convert.ToUInt16(temppos41Data[2]);
                        if (last41PosMode > 0)
                        {
                            Hashtable msgH41 = clsGlobal.g_Protocols.ConvertCSVToHash(41, -1, "SSB", lnLine);
                            getMsg41DataFromHash(msgH41, ref myplotclass);
                            tempStrMsgCSV = string.Format(clsGlobal.MyCulture,
                                "{0},{1:F6},{2:F6},{3:F6},{4:F6},{5:F3},{6:F3},{7:F1},{8:F1},{9:F1},{10},{11}",
                                myplotclass._navAnaData_41.TOW,
                                myplotclass._navAnaData_41.FirstFixMeasLat,
                                myplotclass._navAnaData_41.FirstFixMeasLon,
                                myplotclass._navAnaData_41.FirstFixMeasAlt,
                                myplotclass._navAnaData_41.MeasHeading,
                                myplotclass._navAnaData_41.Nav2DPositionError,
                                myplotclass._navAnaData_41.FirstFixVerticalPositionError,
                                myplotclass._navAnaData_41.TTFFData.TTFFReset,
                                myplotclass._navAnaData_41.TTFFData.TTFFAided,
                                myplotclass._navAnaData_41.TTFFData.TTFFFirstNav,
                                myplotclass._navAnaData_41.NumSVsInFix,
                                myplotclass._navAnaData_41.CNoValueString);

                            sw.WriteLine(tempStrMsgCSV);
                        }
                    }
                    lnLine = srObj.ReadLine();
                }
            }
            catch(Exception exp)
            {
                MessageBox.Show("Exception in creating csv file: " + exp.ToString());
                if (sw != null)
                {
                    sw.Close();
                }
                if (srObj != null)
                {
                    srObj.Close();
                }
            }

            if (sw != null)
            {
                sw.Close();
            }
            if (srObj != null)
            {
                srObj.Close();
            }
        }

        /// <summary>
        /// Writes one row per message 2 line, splitting its Mode 1 byte into bit fields. A line
        /// missing "Mode 1" or "GPS TOW" reuses the value from the previous line, or 0 before any
        /// line supplied one.
        /// </summary>
        private void processFiletoCSV_2_Allmsgs(string fileFullName, ref PlotClass myplotclass)
        {
            if(!File.Exists(fileFullName))
            {
                MessageBox.Show("File does not exist", "Error");
                return;
            }

            StreamReader srObj = new StreamReader(myplotclass._filePath_2);
            StreamWriter sw = new StreamWriter(myplotclass._csvfilePath_2);
            if (srObj == null)
            {
                return;
            }
            if (sw == null)
            {
                return;
            }
            string tempStrMsgCSV = string.Empty;

            string lnLine = string.Empty;
            sw.WriteLine("Time, Pmode, TPMode, ALTMode, DOP-Mask, DGPS");

            byte mode1 = 0;
            byte nvMode = 0; 
            byte pMode = 0;
            byte tpMode = 0; 
            byte altMode = 0; 
            byte dgpsMode = 0; 
            double TOW = 0;


            try
            {
                lnLine = srObj.ReadLine();
                while(lnLine != null)
                {
                    if (lnLine.StartsWith("2,"))
                    {
                        lnLine = lnLine.Replace(" ", "");
                        Hashtable msgH2 = clsGlobal.g_Protocols.ConvertCSVToHash(2, -1, "SSB", lnLine);
                        if (msgH2.ContainsKey("Mode 1"))
                        {
                            mode1 = Convert.ToByte(((OutputMsg)msgH2["Mode 1"]).decodeValue);
                        }
                        if (msgH2.ContainsKey("GPS TOW"))
                        {
                            // GPS TOW is divided by 100, so a raw value of 12345600 is written as
                            // 123456.
                            TOW = Convert.ToDouble(((OutputMsg)msgH2["GPS TOW"]).decodeValue) / 100.0;
                        }
                        // Bit layout used: bits 0-2 give pMode, bit 3 nvMode, bits 4-5 tpMode, bit
                        // 6 altMode and bit 7 dgpsMode. Example: mode1 0xB5 (1011 0101) gives
                        // pMode 5, nvMode 0, tpMode 3, altMode 0 and dgpsMode 1.
                        pMode = (byte)(mode1 & 7);
                        nvMode = (byte)(mode1 & 0x8);
                        nvMode = (byte)(nvMode >> 0x3);
                        
                        tpMode = (byte)(mode1 & 0x30);
                        tpMode = (byte)(tpMode >> 0x4);
                        
                        altMode = (byte)(mode1 & 64);
                        altMode = (byte)(altMode >> 6);
                        
                        dgpsMode = (byte)(mode1 & 128);
                        dgpsMode = (byte)(dgpsMode >> 7);

                        // Columns are written in the order TOW, pMode, nvMode, tpMode, altMode,
                        // dgpsMode under the six header names above.
                        tempStrMsgCSV = string.Format(clsGlobal.MyCulture,
                            "{0},{1},{2},{3},{4},{5}",
                            TOW,
                            pMode,
                            nvMode,
                            tpMode,
                            altMode,
                            dgpsMode);
                        sw.WriteLine(tempStrMsgCSV);
                    }
                    lnLine = srObj.ReadLine();
                }
            }
            catch(Exception exp)
            {
                MessageBox.Show("Exception in creating csv file: " + exp.ToString());
                if (sw != null)
                {
                    sw.Close();
                }
                if (srObj != null)
                {
                    srObj.Close();
                }
            }

            if (sw != null)
            {
                sw.Close();
            }
            if (srObj != null)
            {
                srObj.Close();
            }
        }

        /// <summary>
        /// Writes up to 15 numbered fixes per reset from the 67,1 log. After each reset marker the
        /// counter restarts at 1. Each 67,1 line with a non-zero position mode is then decoded and
        /// written with its ordinal until 15 rows have been written.
        /// </summary>
        private void processFiletoCSV_67_1_MultiFixes(string fileFullName, ref PlotClass myplotclass)
        {
            if(!File.Exists(fileFullName))
            {
                MessageBox.Show("File does not exist", "Error");
                return;
            }

            StreamReader srObj = new StreamReader(myplotclass._filePath_6701);
            StreamWriter sw = new StreamWriter(myplotclass._csvfilePath_6701_multifixes);
            if (srObj == null)
            {
                return;
            }
            if (sw == null)
            {
                return;
            }
            string lnLine = string.Empty;
            // The marker text depends on the file name: a name containing "CGEE" switches to the
            // alternative reset line.
            string str_LogEventToDetect = "Reset: Restart receiver with init data control";
            if(fileFullName.Contains("CGEE"))
            {
                str_LogEventToDetect = "####### Reset Number";
            }
            //try to locate first reset
            try
            {
                // Lines before the first marker are skipped; a read failure in this loop closes
                // both streams and returns.
                lnLine = srObj.ReadLine();
                while(lnLine != null && !lnLine.Contains(str_LogEventToDetect))
                {
                    lnLine = srObj.ReadLine();
                }
            }
            catch(Exception exp)
            {
                if (clsGlobal.ScriptDone)
                {
                    MessageBox.Show("Exception in creating csv file: " + exp.ToString());
                }
                if (srObj != null)
                {
                    srObj.Close();
                }
                if (sw != null)
                {
                    sw.Close();
                }
                return;
            }

            if (lnLine == null)
            {
                if (srObj != null)
                {
                    srObj.Close();
                }
                if (sw != null)
                {
                    sw.Close();
                }
                return;
            }
            string tempStrMsgCSV = string.Empty;
            // The header is written only after a marker is found, so a log without one leaves an
            // empty CSV file.
            sw.WriteLine("NthFix, Time, Meas Lat, Meas Lon, Meas Alt, 2D Accuracy, Altitude Error, Num SVs in Fix");
            // Starts at 1 because the search above has already consumed the first marker line.
            int lastResetCounter = 1;
            try
            {
                lnLine = srObj.ReadLine();
                while(lnLine != null)
                {
                    // The counter caps rows at 15 per reset, and further fixes are skipped until
                    // the next marker. Example: 20 qualifying fixes after one reset give rows
                    // numbered 1 to 15.
                    if (lnLine.StartsWith("67,1,") && lastResetCounter <= 15)
                    {
                        lnLine = lnLine.Replace(" ", "");
                        string[] temppos6701Data = lnLine.Split(new Char[] { ',' });
                        Convert.ToUInt16(temppos6701Data[2]);
                        // Field 3 is read as the 16-bit Mode 1 word; its low three bits give the
                        // position mode, and lines where those bits are 0 are skipped.
                        ushort mode1 = Convert.ToUInt16(temppos6701Data[3]);  // 16 bits                   
                        byte posMode = (byte)(mode1 & 7);
                        if (posMode > 0)
                        {
                            Hashtable msgH6701 = clsGlobal.g_Protocols.ConvertCSVToHash(67, 1, "SSB", lnLine);
                            getMsg6701DataFromHash_MultiFixes(msgH6701, ref myplotclass);
                            tempStrMsgCSV = string.Format(clsGlobal.MyCulture,
                                "{0},{1},{2:F6},{3:F6},{4:F6},{5:F3},{6:F3},{7}",
                                lastResetCounter,
                                myplotclass._navAnaData_6701_MultiFixes.TOW,
                                myplotclass._navAnaData_6701_MultiFixes.FirstFixMeasLat,
                                myplotclass._navAnaData_6701_MultiFixes.FirstFixMeasLon,
                                myplotclass._navAnaData_6701_MultiFixes.FirstFixMeasAlt,
                                myplotclass._navAnaData_6701_MultiFixes.Nav2DPositionError,
                                myplotclass._navAnaData_6701_MultiFixes.FirstFixVerticalPositionError,
                                myplotclass._navAnaData_6701_MultiFixes.NumSVsInFix);
                            sw.WriteLine(tempStrMsgCSV);
                            lastResetCounter++;
                        }
                    }
                    // Here the marker must start the line, unlike the Contains search above; it is
                    // checked after the 67,1 test, so the counter restarts from the next line on.
                    if(lnLine.StartsWith(str_LogEventToDetect))
                    {
                        lastResetCounter = 1;
                    }
                    lnLine = srObj.ReadLine();
                }
            }
            catch(Exception exp)
            {
                MessageBox.Show("Exception in creating csv file: " + exp.ToString());
                if (sw != null)
                {
                    sw.Close();
                }
                if (srObj != null)
                {
                    srObj.Close();
                }
            }

            if (sw != null)
            {
                sw.Close();
            }
            if (srObj != null)
            {
                srObj.Close();
            }
        }

        /// <summary>
        /// Decodes one message 4 Hashtable into _dataPlot_4: the TOW, an averaged C/N0 per
        /// satellite, and elevation/azimuth track points. Keys are built from the channel number,
        /// such as "SVID1", "Elev SVID1" and "C/NO1 SVID1".
        /// </summary>
        private void getMsg4DataFromHash(Hashtable msgH, ref PlotClass myplotclass)
        {
            bool bSignalLevelAdded = false;

            //update CNO
            double tow = 0;
            if (msgH.ContainsKey("GPS TOW"))
            {
                tow = Convert.ToDouble(((OutputMsg)msgH["GPS TOW"]).decodeValue);
                // TOW is stored divided by 100.
                myplotclass._dataPlot_4.InsertTOW(tow / 100.0);
            }

            // Keys number channels from 1, so loop index i uses "SVID" + (i + 1); a channel
            // missing from the Hashtable is skipped.
            for (int i = 0; i < clsGlobal.MAX_CHAN_DISPLAY; i++)
            {
                string strPRN = "SVID" + Convert.ToString(i + 1);
                string strelev = "Elev " + strPRN;
                string strazimuth = "Azimuth " + strPRN;
                if (msgH.ContainsKey(strPRN))
                {
                    byte prn = Convert.ToByte(((OutputMsg)msgH[strPRN]).decodeValue);
                    // A PRN of 0, or one at or above DataForGUI.MAX_PRN, is ignored.
                    if (prn > 0 && prn < DataForGUI.MAX_PRN)
                    {
                        double cno = 0;
                        double idx = 0;
                        // Sums up to ten C/N0 samples and counts the non-zero ones, so empty
                        // samples do not pull the average down. Example: 40, 42 and eight zeros
                        // give 82 / 2 = 41.
                        for (int l = 1; l < 11; l++)
                        {
                            string strcno = "C/NO" + Convert.ToString(l) + " " + strPRN;
                            if (msgH.ContainsKey(strcno))
                            {
                                double dCNo = Convert.ToDouble(((OutputMsg)msgH[strcno]).decodeValue);
                                cno += dCNo;

                                if (dCNo != 0)
                                {
                                    idx++;
                                }
                            }
                        }
                        // When every sample is zero the divisor becomes 1, so the average is 0
                        // rather than the NaN of 0 / 0.
                        if (idx == 0.0)
                        {
                            idx = 1;
                        }
                        float AverageCNo = (float)(cno / idx);
                        int sv_idx = -1;

                        // add cno sample to table
                        if (cno > 10)
                        {
                            // The threshold of 10 is applied to the summed C/N0, not the average;
                            // two samples of 6 pass even though their average is 6.
                            sv_idx = myplotclass._dataPlot_4.SVTrkr.getIdx(prn);

                            // GLONASS PRNs also record their frequency channel in the satellite's
                            // tracker slot.
                            if (clsGlobal.IsPrnGlonassFrequency(prn))
                            {
                                myplotclass._dataPlot_4.SVTrkr.SVFreq[sv_idx] = clsGlobal.GlonassPrnToFrequency(prn);
                            }

                            myplotclass._dataPlot_4.InsertCNo(prn, AverageCNo);
                        }

                        // add elevation angle to table
                        if (msgH.ContainsKey(strelev) && (cno > 10) &&
                            (sv_idx >= 0) && (sv_idx < TrackSVRec.MAX_SVT) &&
                            (myplotclass._dataPlot_4.idx_P[sv_idx] < 2000))
                        {
                            // The elevation goes into the current slot, but only the azimuth
                            // branch below advances idx_P, so an elevation stored without an
                            // azimuth is overwritten by the next point.
                            myplotclass._dataPlot_4.elevation[sv_idx, myplotclass._dataPlot_4.idx_P[sv_idx]] = Convert.ToSingle(((OutputMsg)msgH[strelev]).decodeValue);
                        }
                        // add azimuth angle to table
                        if (msgH.ContainsKey(strazimuth) && (cno > 10) &&
                            (sv_idx >= 0) && (sv_idx < TrackSVRec.MAX_SVT) &&
                            (myplotclass._dataPlot_4.idx_P[sv_idx] < 2000))
                        {
                            myplotclass._dataPlot_4.azimuth[sv_idx, myplotclass._dataPlot_4.idx_P[sv_idx]] = Convert.ToSingle(((OutputMsg)msgH[strazimuth]).decodeValue);
                            // bSignalLevelAdded marks that a full point was stored, which enables
                            // the duplicate check below.
                            bSignalLevelAdded = true;
                            myplotclass._dataPlot_4.idx_P[sv_idx]++;
                            if (myplotclass._dataPlot_4.idx_P[sv_idx] >= 2000)
                            {
                                myplotclass._dataPlot_4.idx_P[sv_idx] = 0;
                            }
                        }

                        // remove the last point if it is the same as the new one.
                        if (cno > 10)
                        {
                            // As in getPlotData_msg6716, if the two newest points match within
                            // 0.001 the slot steps back so the duplicate is overwritten; the flag
                            // is then cleared for the next channel.
                            if ((bSignalLevelAdded) && (sv_idx >= 0) && (sv_idx < TrackSVRec.MAX_SVT))
                            {
                                int index = myplotclass._dataPlot_4.idx_P[sv_idx];
                                // check for duplicates in az/el
                                if (index >= 2)
                                {
                                    if (Math.Abs(myplotclass._dataPlot_4.elevation[sv_idx, index - 1] -
                                        myplotclass._dataPlot_4.elevation[sv_idx, index - 2]) < 0.001
                                        && Math.Abs(myplotclass._dataPlot_4.azimuth[sv_idx, index - 1] -
                                        myplotclass._dataPlot_4.azimuth[sv_idx, index - 2]) < 0.001)
                                    {
                                        myplotclass._dataPlot_4.idx_P[sv_idx]--;
                                    }
                                }
                                bSignalLevelAdded = false;
                            }
                        }


                        // add to average cnos
                        myplotclass._dataPlot_4.UpdateAvgCNoTable(Convert.ToSingle(((OutputMsg)msgH[strelev]).decodeValue),
                                                            Convert.ToSingle(((OutputMsg)msgH[strazimuth]).decodeValue),
                                                           (float)AverageCNo);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the three TTFF values of a decoded 225,6 into _navAnaData_41.TTFFData, each
        /// divided by 10; a raw 123 becomes 12.3. A key that is not present leaves the earlier
        /// value in place.
        /// </summary>
        private void getMsg225_6DataFromHash(Hashtable msgH, ref PlotClass myplotclass)
        {
            if (msgH.ContainsKey("TTFF since reset"))
            {
                myplotclass._navAnaData_41.TTFFData.TTFFReset = Convert.ToDouble(((OutputMsg)msgH["TTFF since reset"]).decodeValue) / 10.0;
            }

            if (msgH.ContainsKey("TTFF since all aiding received"))
            {
                myplotclass._navAnaData_41.TTFFData.TTFFAided = Convert.ToDouble(((OutputMsg)msgH["TTFF since all aiding received"]).decodeValue) / 10.0;
            }

            if (msgH.ContainsKey("TTFF first nav since reset"))
            {
                myplotclass._navAnaData_41.TTFFData.TTFFFirstNav = Convert.ToDouble(((OutputMsg)msgH["TTFF first nav since reset"]).decodeValue) / 10.0;
            }
        }

        /// <summary>
        /// Same decoding as getMsg225_6DataFromHash, but the values are written into
        /// _navAnaData_6701, so the 67,1 analysis keeps TTFF values separate from the msg 41
        /// export.
        /// </summary>
        private void getMsg225_6DataFromHash_for6701(Hashtable msgH, ref PlotClass myplotclass)
        {
            if (msgH.ContainsKey("TTFF since reset"))
            {
                myplotclass._navAnaData_6701.TTFFData.TTFFReset = Convert.ToDouble(((OutputMsg)msgH["TTFF since reset"]).decodeValue) / 10.0;
            }

            if (msgH.ContainsKey("TTFF since all aiding received"))
            {
                myplotclass._navAnaData_6701.TTFFData.TTFFAided = Convert.ToDouble(((OutputMsg)msgH["TTFF since all aiding received"]).decodeValue) / 10.0;
            }

            if (msgH.ContainsKey("TTFF first nav since reset"))
            {
                myplotclass._navAnaData_6701.TTFFData.TTFFFirstNav = Convert.ToDouble(((OutputMsg)msgH["TTFF first nav since reset"]).decodeValue) / 10.0;
            }
        }
    }
}
