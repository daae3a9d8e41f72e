/*
 * Reads CSV files produced by an earlier analysis step and loads their rows into the per-message
 * plot containers held by a PlotClass, and supplies small helpers that turn those containers into
 * plot axes and labels. Each loader follows the same pattern: return quietly if the file is
 * missing, clear the target lists, skip a header line, then split each row on commas and append
 * parsed columns to parallel lists. Progress is estimated from bytes consumed versus file length
 * and published every 101 lines, mostly through the shared _percent_Progress field after
 * updateProgressStatus has reset the status text. Parsing errors are caught per file and shown in
 * a message box, leaving whatever rows were read before the failure in the lists.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace SolraRel.GUI
{
    public partial class frmMDIFileAnalysis : Form
    {
        /// <summary>
        /// Builds the Y series of GLONASS AGC values for a track-vs-time plot, sized to the same
        /// sample count that GetXArray uses, so X and Y stay the same length.
        /// </summary>
        private double[] GetYDataForAGC_GLO(SolraRel.Communication.DataForPlotting dataForPlot)
        {
            int count = dataForPlot.GetNumSamplesTrackVsTimePlot();
            double[] arrayA = new double[count];
            // gloAGCs must hold at least count entries, because Array.Copy throws when the source
            // is shorter than the requested length; extra entries beyond count are dropped.
            System.Array.Copy(dataForPlot.gloAGCs.ToArray(), arrayA, count);
            return arrayA;
        }

        /// <summary>
        /// Builds the X series for a track-vs-time plot, either as a 1-based sequence or as the
        /// recorded time-of-week values, depending on the form-wide _isPlotBySequenceNum flag.
        /// </summary>
        private double[] GetXArray(SolraRel.Communication.DataForPlotting dataForPlot)
        {
            //=====X=========
            int count = dataForPlot.GetNumSamplesTrackVsTimePlot();
            double[] arrayA = new double[count];

            // For count = 3 in sequence mode this yields 1, 2, 3; in time mode it yields tows[0],
            // tows[1], tows[2], so tows must have at least count entries.
            for (int i = 0; i < count; i++)
            {
                if (_isPlotBySequenceNum)
                {
                    arrayA[i] = (i + 1);
                }
                else
                {
                    arrayA[i] = dataForPlot.tows[i];
                }
            }

            return arrayA;
        }

        /// <summary>
        /// Picks which plotting data set goes with the chosen message; any value other than
        /// Msg6701, including Msg69, falls back to _dataPlot_4.
        /// </summary>
        private SolraRel.Communication.DataForPlotting GetDataByMsg(PlotClass plotClass, MsgToPlot msg)
        {
            switch (msg)
            {
                case MsgToPlot.Msg41:
                    return plotClass._dataPlot_4;
                case MsgToPlot.Msg6701:
                    return plotClass._dataPlot_6716;
                case MsgToPlot.Msg69:
                default:
                    return plotClass._dataPlot_4;
            }
        }

        /// <summary>
        /// Chooses how GLONASS satellites are labelled for the chosen message: slot plus frequency
        /// for Msg6701, frequency only for everything else.
        /// </summary>
        private GlonassSvIdFormat GetGlonassFormatByMsgToPlot(MsgToPlot msg)
        {
            switch (msg)
            {
                case MsgToPlot.Msg41:
                    return GlonassSvIdFormat.Freq;
                case MsgToPlot.Msg6701:
                    return GlonassSvIdFormat.SlotFreq;
                case MsgToPlot.Msg69:
                default:
                    return GlonassSvIdFormat.Freq;
            }
        }

        /// <summary>
        /// Produces the legend text for one satellite, using the family that
        /// SolraRel.Data.Common.GetSatelliteFamily derives from the prn to pick the format.
        /// </summary>
        private string GetPrnToString(GlonassSvIdFormat glonassFormat, byte prn, int freq)
        {
            var result = string.Empty;
            var satelliteFamily = SolraRel.Data.Common.GetSatelliteFamily(prn);

            if (satelliteFamily == SolraRel.Data.SatelliteFamily.Glonass)
            {
                // The Freq check comes first, so with Freq format a prn of 0 still gives "GLO Freq
                // n"; "GLO undefined" is reached only when the format is not Freq and prn is 0. A
                // GLONASS prn that is non-zero with a format other than Freq or SlotFreq leaves
                // result empty.
                if (glonassFormat == GlonassSvIdFormat.Freq)
                {
                   result = string.Format("GLO Freq {0}", freq);
                }
                else if (glonassFormat == GlonassSvIdFormat.SlotFreq && prn != 0)
                {
                    // Example: SlotFreq with a non-zero prn gives "GLO SV s, Freq f", where s is
                    // whatever clsGlobal.GlonassPrnToSlot returns for that prn.
                    int SV = SolraRel.General.clsGlobal.GlonassPrnToSlot(prn);
                    result = string.Format("GLO SV {0}, Freq {1}", SV, freq);
                }
                else if (prn == 0)
                    result = "GLO undefined";
            }
            else if (satelliteFamily == SolraRel.Data.SatelliteFamily.Galileo)
            {
                result = string.Format("GAL SV {0}", SolraRel.Data.Common.GetPrnForGUI(prn, false));
            }
            else
            {
                // Any family other than GLONASS and Galileo is labelled with the enum name of its
                // family followed by the raw prn.
                result = string.Format("{0} SV {1}", satelliteFamily, prn);
            }

            return result;
        }

        /// <summary>
        /// Sets a radio button's state through BeginInvoke so the loaders can call it from a worker
        /// thread; the change runs asynchronously on the UI thread, and it needs the control's
        /// window handle to exist.
        /// </summary>
        private void setRadioButtonCheckStatus(RadioButton myRadioBtn, bool check)
        {
            myRadioBtn.BeginInvoke((EventHandler)delegate { myRadioBtn.Checked = check; });
        }

        /// <summary>
        /// Loads a dynamic analysis result file, either point-to-point or point-to-line depending
        /// on the PlotClass flag, into the Msg41 or Msg67/01 navigation plot data. The file's
        /// message type is read from the second line after the "End Summary" marker, which also
        /// sets the form's radio buttons and _msgtoPlot.
        /// </summary>
        private void getPlotData_Dynamic(ref PlotClass myplotclass)
        {
            string filePath = string.Empty;

            // Defaults to Msg41, so a file whose message line names neither "Msg 41" nor "Msg 67"
            // is still loaded into the Msg41 lists, with the radio buttons and _msgtoPlot left
            // unchanged.
            string msgString = "Msg41";
            // isPtoP selects the column layout used for every row below, since the two analysis
            // kinds write different columns.
            bool isPtoP = true;
            if (myplotclass._isPointToPointAnalysis == true)
            {
                filePath = myplotclass._csvfilPath_PToPAnalysis;
                isPtoP = true;
            }
            else
            {
                filePath = myplotclass._csvfilPath_PToLineAnalysis;
                isPtoP = false;
            }

            if (System.IO.File.Exists(filePath) == false)//if file location is invalid return
                return;

            StreamReader reader = new StreamReader(filePath);
            String line = String.Empty;
            try
            {
                line = reader.ReadLine();

                // Skips the summary block; if the marker is never found the reads run to end of
                // file and line ends up null.
                while (line != null && !(line.Contains("End Summary")))
                {
                    line = reader.ReadLine();
                }
                line = reader.ReadLine();
                line = reader.ReadLine(); //Third line should contain the message  

                if (line == null)
                {
                    MessageBox.Show("csv file does not contains valid data", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    reader.Close();
                    return;
                }

                // "Msg 41" is tested before "Msg 67", so a line containing both is treated as
                // Msg41.
                if (line.Contains("Msg 41"))
                {
                    setRadioButtonCheckStatus(radioButton_Msg41, true);
                    setRadioButtonCheckStatus(radioButton_Msg69, false);
                    setRadioButtonCheckStatus(radioButton_Msg67_1, false);
                    setRadioButtonCheckStatus(radioButton_Msg2, false);

                    msgString = "Msg41";
                    _msgtoPlot = MsgToPlot.Msg41;
                }
                else if (line.Contains("Msg 67"))
                {
                    setRadioButtonCheckStatus(radioButton_Msg41, false);
                    setRadioButtonCheckStatus(radioButton_Msg69, false);
                    setRadioButtonCheckStatus(radioButton_Msg67_1, true);
                    setRadioButtonCheckStatus(radioButton_Msg2, false);

                    msgString = "Msg67";
                    _msgtoPlot = MsgToPlot.Msg6701;
                }

            }
            catch (Exception objException)
            {
                MessageBox.Show("Error in reading csv file:" + objException.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // From here on the reader keeps its position after the message line, and the data loop
            // below starts with that same line already held in line rather than reading a new one
            // first.
            double curBytesInFile = 0.0;
            int progressCount = 0;
            FileInfo fileInfo = new FileInfo(filePath);
            double totalBytesInFile = fileInfo.Length;
            if (msgString == "Msg41")
            {
                updateProgressStatus("Status: Processing file: MID 41, Dynamic......", 0.0);
                myplotclass._navPlotData_41.DataList_tow.Clear();
                myplotclass._navPlotData_41.DataList_2DErr.Clear();
                myplotclass._navPlotData_41.DataList_svinfix.Clear();
                myplotclass._navPlotData_41.DataList_VelocityErr.Clear();
                myplotclass._navPlotData_41.DataList_VerticalErr.Clear();
                myplotclass._navPlotData_41.DataList_Heading.Clear();
                myplotclass._navPlotData_41.DataList_HeadingErr.Clear();
                try
                {
                    while (line != null)
                    {
                        // The byte count assumes a two-character line ending, so the estimate can
                        // run ahead of the real file size; the clamp to 100 below keeps the
                        // progress value in range.
                        curBytesInFile = curBytesInFile + line.Length + 2.0; //Two bytes for is new line character 
                        progressCount++;
                        // Progress is refreshed every 101 lines. Example: 5,000 bytes consumed of
                        // a 20,000-byte file gives (5000 / 20000) * 100 = 25 percent.
                        if (progressCount > 100)
                        {
                            int percent = (int)((curBytesInFile / totalBytesInFile) * 100);
                            if (percent > 100)
                                percent = 100;
                            // This branch pushes the percentage straight to the progress bar on
                            // the UI thread, whereas the Msg67 branch and the other loaders store
                            // it in _percent_Progress instead.
                            progressBar1.BeginInvoke((EventHandler)delegate { progressBar1.Value = percent; });
                            progressCount = 0;
                        }
                        string[] subStrings = line.Split(',');

                        double tow = Convert.ToDouble(subStrings[0]);
                        double d2ds = 0.0;
                        double vs = 0.0;
                        double vss = 0.0;
                        double hs = 0.0;
                        double hes = 0.0;
                        int numsv = 0;
                        // Point-to-point rows carry heading in column 8, 2D error in 10, vertical
                        // error in 11, heading error in 12, velocity error in 13 and satellites in
                        // fix in 17.
                        if (isPtoP == true)
                        {
                            hs = Convert.ToDouble(subStrings[8]); //heading
                            d2ds = Convert.ToDouble(subStrings[10]);
                            vss = Convert.ToDouble(subStrings[11]); //Vertical error
                            hes = Convert.ToDouble(subStrings[12]);
                            vs = Convert.ToDouble(subStrings[13]); //Velocity error

                            numsv = Convert.ToInt32(subStrings[17]);
                        }
                        else        //Point to Line analysis
                        {
                            // Point-to-line rows carry vertical error in column 5, 2D error in 6
                            // and satellites in fix in 7; velocity, heading and heading error stay
                            // 0.0.
                            d2ds = Convert.ToDouble(subStrings[6]);
                            vs = 0.0;
                            vss = Convert.ToDouble(subStrings[5]);

                            numsv = Convert.ToInt32(subStrings[7]);
                        }
                        myplotclass._navPlotData_41.DataList_tow.Add(tow);
                        myplotclass._navPlotData_41.DataList_2DErr.Add(d2ds);
                        myplotclass._navPlotData_41.DataList_Heading.Add(hs);
                        myplotclass._navPlotData_41.DataList_HeadingErr.Add(hes);
                        myplotclass._navPlotData_41.DataList_VerticalErr.Add(vss);
                        myplotclass._navPlotData_41.DataList_VelocityErr.Add(vs);
                        myplotclass._navPlotData_41.DataList_svinfix.Add(numsv);
                        // ttff gets a constant 0.0 for each row; DataList_ttff is not among the
                        // lists cleared above, so repeated loads append to it.
                        myplotclass._navPlotData_41.DataList_ttff.Add(0.0);

                        line = reader.ReadLine();
                    }
                }
                catch (Exception objException)
                {
                    MessageBox.Show("Error PToP csv data: " + objException.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (msgString == "Msg67")
            {
                // Same parsing as the Msg41 branch but into the Msg67/01 container, reporting
                // progress through _percent_Progress.
                updateProgressStatus("Status: Processing file: MID 67, Dynamic......", 0.0);
                myplotclass._navPlotData_6701.DataList_tow.Clear();
                myplotclass._navPlotData_6701.DataList_2DErr.Clear();
                myplotclass._navPlotData_6701.DataList_svinfix.Clear();
                myplotclass._navPlotData_6701.DataList_VelocityErr.Clear();
                myplotclass._navPlotData_6701.DataList_VerticalErr.Clear();
                myplotclass._navPlotData_6701.DataList_Heading.Clear();
                myplotclass._navPlotData_6701.DataList_HeadingErr.Clear();
                try
                {
                    while (line != null)
                    {
                        curBytesInFile = curBytesInFile + line.Length + 2.0; //Two bytes for is new line character 
                        progressCount++;
                        if (progressCount > 100)
                        {
                            int percent = (int)((curBytesInFile / totalBytesInFile) * 100);
                            if (percent > 100)
                                percent = 100;
                            _percent_Progress = percent;
                            progressCount = 0;
                        }
                        string[] subStrings = line.Split(',');

                        double tow = Convert.ToDouble(subStrings[0]);
                        double d2ds = 0.0;
                        double vs = 0.0;
                        double vss = 0.0;
                        double hs = 0.0;
                        double hes = 0.0;
                        int numsv = 0;
                        if (isPtoP == true)
                        {
                            hs = Convert.ToDouble(subStrings[8]); //heading
                            d2ds = Convert.ToDouble(subStrings[10]);
                            vss = Convert.ToDouble(subStrings[11]); //Vertical error
                            hes = Convert.ToDouble(subStrings[12]);
                            vs = Convert.ToDouble(subStrings[13]); //Velocity error

                            numsv = Convert.ToInt32(subStrings[17]);
                        }
                        else        //Point to Line analysis
                        {
                            d2ds = Convert.ToDouble(subStrings[6]);
                            vs = 0.0;
                            vss = Convert.ToDouble(subStrings[5]);

                            numsv = Convert.ToInt32(subStrings[7]);
                        }
                        myplotclass._navPlotData_6701.DataList_tow.Add(tow);
                        myplotclass._navPlotData_6701.DataList_2DErr.Add(d2ds);
                        myplotclass._navPlotData_6701.DataList_Heading.Add(hs);
                        myplotclass._navPlotData_6701.DataList_HeadingErr.Add(hes);
                        myplotclass._navPlotData_6701.DataList_VerticalErr.Add(vss);
                        myplotclass._navPlotData_6701.DataList_VelocityErr.Add(vs);
                        myplotclass._navPlotData_6701.DataList_svinfix.Add(numsv);
                        myplotclass._navPlotData_6701.DataList_ttff.Add(0.0);

                        line = reader.ReadLine();
                    }
                }
                catch (Exception objException)
                {
                    MessageBox.Show("Error PToP csv data: " + objException.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Runs on every path past the file check, including after the message-line read failed
            // and was reported, since that catch does not return.
            reader.Close();
        }

        /// <summary>
        /// Loads the Msg69/01 CSV into the Msg69 plot data, computing each fix's horizontal error
        /// against the reference position held by _plotting1 instead of reading it from the file.
        /// </summary>
        private void getPlotData_69_1_225_7(ref PlotClass myplotclass)
        {
            if (System.IO.File.Exists(myplotclass._csvfilePath_69) == false)//if file location is invalid return
                return;
            myplotclass._navPlotData_69.DataList_tow.Clear();
            myplotclass._navPlotData_69.DataList_2DErr.Clear();
            myplotclass._navPlotData_69.DataList_lat.Clear();
            myplotclass._navPlotData_69.DataList_lon.Clear();
            myplotclass._navPlotData_69.DataList_svinfix.Clear();
            myplotclass._navPlotData_69.DataList_ttff.Clear();
            StreamReader reader = new StreamReader(myplotclass._csvfilePath_69);

            String line = String.Empty;

            // The reference position is read once before the loop, so every row is measured
            // against the same point.
            double refLat = _plotting1._ref_lat;
            double refLon = _plotting1._ref_lon;
            double refAlt = _plotting1._ref_alt;

            SolraRel.Analysis.PositionErrorCalc myPosErrorCalc = new SolraRel.Analysis.PositionErrorCalc();
            updateProgressStatus("Status: Processing file: MID 69/01 ......", 0.0);
            double curBytesInFile = 0.0;
            int progressCount = 0;
            FileInfo fileInfo = new FileInfo(myplotclass._csvfilePath_69);
            double totalBytesInFile = fileInfo.Length;
            //Process header
            line = reader.ReadLine();
            // The header line is skipped but still counted toward the bytes consumed so the
            // percentage reflects the whole file.
            if (line != null)
            {
                curBytesInFile = curBytesInFile + line.Length + 2.0;
                progressCount++;
            }

            try
            {
                line = reader.ReadLine();
                while (line != null)
                {
                    curBytesInFile = curBytesInFile + line.Length + 2.0;
                    progressCount++;
                    if (progressCount > 100)
                    {
                        int percent = (int)((curBytesInFile / totalBytesInFile) * 100);
                        if (percent > 100)
                            percent = 100;
                        _percent_Progress = percent;
                        progressCount = 0;
                    }
                    string[] subStrings = line.Split(',');

                    // Columns used: 0 time of week, 1 ttff, 2 latitude, 3 longitude, 4 altitude, 7
                    // speed, 8 satellites in fix.
                    double tow = Convert.ToDouble(subStrings[0]);
                    double ttff = Convert.ToDouble(subStrings[1]);
                    double lat = Convert.ToDouble(subStrings[2]);
                    double lon = Convert.ToDouble(subStrings[3]);
                    double alt = Convert.ToDouble(subStrings[4]);
                    double speed = Convert.ToDouble(subStrings[7]);
                    int numsv = Convert.ToInt32(subStrings[8]);

                    // One PositionErrorCalc instance is reused; HorizontalError must be read right
                    // after this call, before the next row overwrites it.
                    myPosErrorCalc.GetPositionErrorsInMeter(lat, lon, alt, refLat, refLon, refAlt);
                    double d2d = myPosErrorCalc.HorizontalError;

                    myplotclass._navPlotData_69.DataList_tow.Add(tow);
                    myplotclass._navPlotData_69.DataList_lat.Add(lat);
                    myplotclass._navPlotData_69.DataList_lon.Add(lon);
                    myplotclass._navPlotData_69.DataList_2DErr.Add(d2d);
                    myplotclass._navPlotData_69.DataList_svinfix.Add(numsv);
                    myplotclass._navPlotData_69.DataList_ttff.Add(ttff);

                    line = reader.ReadLine();
                }
            }
            catch (Exception objException)
            {
                // Lists keep the rows appended before the failing row, so a bad line truncates the
                // data rather than emptying it.
                MessageBox.Show(objException.ToString());
            }
            reader.Close();
        }

        /// <summary>
        /// Loads the Msg2 CSV of positioning modes and flags into the mode plot container, one
        /// entry per row for each of six parallel lists.
        /// </summary>
        private void getPlotData_2(ref PlotClass myplotclass)
        {
            if (System.IO.File.Exists(myplotclass._csvfilePath_2) == false)//if file location is invalid return
                return;
            myplotclass._msg2ModePlot.clearData();
            StreamReader reader = new StreamReader(myplotclass._csvfilePath_2);
            String line = String.Empty;

            double curBytesInFile = 0.0;
            int progressCount = 0;
            FileInfo fileInfo = new FileInfo(myplotclass._csvfilePath_2);
            double totalBytesInFile = fileInfo.Length;

            updateProgressStatus("Status: Processing file: MID 2 ......", 0.0);
            line = reader.ReadLine(); //Process header
            if (line != null)
            {
                curBytesInFile = curBytesInFile + line.Length + 2.0;
                progressCount++;
            }

            try
            {
                line = reader.ReadLine();
                while (line != null)
                {
                    curBytesInFile = curBytesInFile + line.Length + 2.0;
                    progressCount++;
                    if (progressCount > 100)
                    {
                        int percent = (int)((curBytesInFile / totalBytesInFile) * 100);
                        if (percent > 100)
                            percent = 100;
                        _percent_Progress = percent;
                        progressCount = 0;
                    }
                    string[] subStrings = line.Split(',');

                    double tow = Convert.ToDouble(subStrings[0]);
                    // Columns 1 to 5 are converted to byte, so a value outside 0 to 255 or a
                    // non-integer throws and ends the load at that row through the catch below.
                    byte posMode = Convert.ToByte(subStrings[1]);
                    byte subPosMode = Convert.ToByte(subStrings[2]);
                    byte sysAlt = Convert.ToByte(subStrings[3]);
                    byte dopMask = Convert.ToByte(subStrings[4]);
                    byte dgpsFlag = Convert.ToByte(subStrings[5]);

                    myplotclass._msg2ModePlot.DataList_msg2_tow.Add(tow);
                    myplotclass._msg2ModePlot.DataList_msg2_PMode.Add(posMode);
                    myplotclass._msg2ModePlot.DataList_msg2_TPMode.Add(subPosMode);
                    myplotclass._msg2ModePlot.DataList_msg2_AltMode.Add(sysAlt);
                    myplotclass._msg2ModePlot.DataList_msg2_DopMask.Add(dopMask);
                    myplotclass._msg2ModePlot.DataList_msg2_DGPS.Add(dgpsFlag);
                    line = reader.ReadLine();
                }
            }
            catch (Exception objException)
            {
                MessageBox.Show("Error Processing msg 41 csv file: " + objException.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            reader.Close();
        }

        /// <summary>
        /// Loads the Msg41 CSV into the Msg41 navigation plot data, taking 2D and vertical error
        /// directly from the file's columns.
        /// </summary>
        private void getPlotData_41_225_6(ref PlotClass myplotclass)
        {
            if (System.IO.File.Exists(myplotclass._csvfilePath_41) == false)//if file location is invalid return
                return;
            myplotclass._navPlotData_41.DataList_tow.Clear();
            myplotclass._navPlotData_41.DataList_lat.Clear();
            myplotclass._navPlotData_41.DataList_lon.Clear();
            myplotclass._navPlotData_41.DataList_2DErr.Clear();
            myplotclass._navPlotData_41.DataList_VerticalErr.Clear();
            myplotclass._navPlotData_41.DataList_Heading.Clear();
            myplotclass._navPlotData_41.DataList_svinfix.Clear();
            myplotclass._navPlotData_41.DataList_ttff.Clear();

            StreamReader reader = new StreamReader(myplotclass._csvfilePath_41);
            String line = String.Empty;

            double curBytesInFile = 0.0;
            int progressCount = 0;
            FileInfo fileInfo = new FileInfo(myplotclass._csvfilePath_41);
            double totalBytesInFile = fileInfo.Length;

            updateProgressStatus("Status: Processing file: MID 41 ......", 0.0);

            line = reader.ReadLine(); //Process header
            if (line != null)
            {
                curBytesInFile = curBytesInFile + line.Length + 2.0; //Two bytes for is new line character 
                progressCount++;
            }

            try
            {
                line = reader.ReadLine();
                while (line != null)
                {
                    curBytesInFile = curBytesInFile + line.Length + 2.0; //Two bytes for is new line character 
                    progressCount++;
                    if (progressCount > 100)
                    {
                        int percent = (int)((curBytesInFile / totalBytesInFile) * 100);
                        if (percent > 100)
                            percent = 100;
                        _percent_Progress = percent;
                        progressCount = 0;
                    }
                    string[] subStrings = line.Split(',');

                    // Columns used: 0 time of week, 1 latitude, 2 longitude, 3 altitude, 4
                    // heading, 5 2D error, 6 vertical error, 7 ttff, 10 satellites in fix, 11
                    // speed.
                    double tow = Convert.ToDouble(subStrings[0]);
                    double lat = Convert.ToDouble(subStrings[1]);
                    double lon = Convert.ToDouble(subStrings[2]);
                    double alt = Convert.ToDouble(subStrings[3]);
                    double heading = Convert.ToDouble(subStrings[4]);
                    double ttff = Convert.ToDouble(subStrings[7]);
                    int numsv = Convert.ToInt32(subStrings[10]);

                    double speed = Convert.ToDouble(subStrings[11]);
                    double d2d = Convert.ToDouble(subStrings[5]);//Get 2DRMS (i.e. 95% accuracy) from 2DRMS-m
                    double vss = Convert.ToDouble(subStrings[6]);//Get Vertical RMSE from Vertical RMSE-m

                    myplotclass._navPlotData_41.DataList_tow.Add(tow);
                    myplotclass._navPlotData_41.DataList_lat.Add(lat);
                    myplotclass._navPlotData_41.DataList_lon.Add(lon);
                    myplotclass._navPlotData_41.DataList_2DErr.Add(d2d);
                    myplotclass._navPlotData_41.DataList_VerticalErr.Add(vss);
                    myplotclass._navPlotData_41.DataList_Heading.Add(heading);
                    myplotclass._navPlotData_41.DataList_svinfix.Add(numsv);
                    myplotclass._navPlotData_41.DataList_ttff.Add(ttff);

                    line = reader.ReadLine();
                }
            }
            catch (Exception objException)
            {
                MessageBox.Show("Error Processing msg 41 csv file: " + objException.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            reader.Close();
        }

        /// <summary>
        /// Loads the Msg67/01 CSV, including per-constellation counts of satellites in fix and in
        /// track, into the Msg67/01 navigation plot data.
        /// </summary>
        private void getPlotData_6701_225_6(ref PlotClass myplotclass)
        {
            if (System.IO.File.Exists(myplotclass._csvfilePath_6701) == false)//if file location is invalid return
                return;

            // A single field parser is reused for every row; each FromString call replaces its
            // values, and only the extracted Values are stored in the lists.
            var line6701 = new frmMDIFileAnalysis_Process.Msg6701CsvFields();

            // Every list the loop appends to is cleared here, so all of them start empty and grow
            // together, keeping equal indexes aligned to the same row.
            myplotclass._navPlotData_6701.DataList_tow.Clear();
            myplotclass._navPlotData_6701.DataList_lat.Clear();
            myplotclass._navPlotData_6701.DataList_lon.Clear();
            myplotclass._navPlotData_6701.DataList_2DErr.Clear();
            myplotclass._navPlotData_6701.DataList_VerticalErr.Clear();
            myplotclass._navPlotData_6701.DataList_Heading.Clear();
            myplotclass._navPlotData_6701.DataList_svinfix.Clear();
            myplotclass._navPlotData_6701.DataList_svinfix_GPS.Clear();
            myplotclass._navPlotData_6701.DataList_svinfix_Glonass.Clear();
            myplotclass._navPlotData_6701.DataList_svinfix_Sbas.Clear();
            myplotclass._navPlotData_6701.DataList_svinfix_BDS.Clear();
            myplotclass._navPlotData_6701.DataList_svinfix_GAL.Clear();
            myplotclass._navPlotData_6701.DataList_ttff.Clear();
            myplotclass._navPlotData_6701.DataList_svinTrack_GPS.Clear();
            myplotclass._navPlotData_6701.DataList_svinTrack_Glonass.Clear();
            myplotclass._navPlotData_6701.DataList_svinTrack_Sbas.Clear();
            myplotclass._navPlotData_6701.DataList_svinTrack_BDS.Clear();
            myplotclass._navPlotData_6701.DataList_svinTrack_GAL.Clear();



            StreamReader reader = new StreamReader(myplotclass._csvfilePath_6701);
            String line = String.Empty;

            double curBytesInFile = 0.0;
            int progressCount = 0;
            FileInfo fileInfo = new FileInfo(myplotclass._csvfilePath_6701);
            double totalBytesInFile = fileInfo.Length;

            updateProgressStatus("Status: Processing file: MID 67/01 ......", 0.0);

            line = reader.ReadLine(); //Process header
            if (line != null)
            {
                curBytesInFile = curBytesInFile + line.Length + 2.0; //Two bytes for is new line character 
                progressCount++;
            }

            try
            {
                line = reader.ReadLine();
                while (line != null)
                {
                    curBytesInFile = curBytesInFile + line.Length + 2.0; //Two bytes for is new line character 
                    progressCount++;
                    if (progressCount > 100)
                    {
                        int percent = (int)((curBytesInFile / totalBytesInFile) * 100);
                        if (percent > 100)
                            percent = 100;
                        _percent_Progress = percent;
                        progressCount = 0;
                    }

                    // Column positions are handled by Msg6701CsvFields, so a layout change belongs
                    // there rather than in this loop.
                    line6701.FromString(line);

                    myplotclass._navPlotData_6701.DataList_tow.Add(line6701.TOW.Value);
                    myplotclass._navPlotData_6701.DataList_lat.Add(line6701.MeasLat.Value);
                    myplotclass._navPlotData_6701.DataList_lon.Add(line6701.MeasLon.Value);
                    myplotclass._navPlotData_6701.DataList_2DErr.Add(line6701.Position2DError.Value);
                    myplotclass._navPlotData_6701.DataList_VerticalErr.Add(line6701.VerticalPositionError.Value);
                    myplotclass._navPlotData_6701.DataList_Heading.Add(line6701.MeasHeading.Value);
                    myplotclass._navPlotData_6701.DataList_svinfix.Add(line6701.NumSVsInFix.Value);

                    myplotclass._navPlotData_6701.DataList_svinfix_GPS.Add(line6701.NumGPSInFix.Value);
                    myplotclass._navPlotData_6701.DataList_svinfix_Glonass.Add(line6701.NumGLOInFix.Value);
                    myplotclass._navPlotData_6701.DataList_svinfix_Sbas.Add(line6701.NumSBASInFix.Value);
                    myplotclass._navPlotData_6701.DataList_svinfix_BDS.Add(line6701.NumBDSInFix.Value);
                    myplotclass._navPlotData_6701.DataList_svinfix_GAL.Add(line6701.NumGALInFix.Value);

                    myplotclass._navPlotData_6701.DataList_ttff.Add(line6701.TTFFReset.Value);

                    myplotclass._navPlotData_6701.DataList_svinTrack_GPS.Add(line6701.NumGPSInTrack.Value);
                    myplotclass._navPlotData_6701.DataList_svinTrack_Glonass.Add(line6701.NumGLOInTrack.Value);
                    myplotclass._navPlotData_6701.DataList_svinTrack_Sbas.Add(line6701.NumSBASInTrack.Value);
                    myplotclass._navPlotData_6701.DataList_svinTrack_BDS.Add(line6701.NumBDSInTrack.Value);
                    myplotclass._navPlotData_6701.DataList_svinTrack_GAL.Add(line6701.NumGALInTrack.Value);


                    line = reader.ReadLine();
                }
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.ToString());
            }
            reader.Close();
        }

        /// <summary>
        /// Loads the multi-fix Msg67/01 CSV, keeping only rows whose sequence number lies in the
        /// inclusive range from..to.
        /// </summary>
        private void getPlotData_6701_multifixes(ref PlotClass myplotclass, int from, int to)
        {
            if (System.IO.File.Exists(myplotclass._csvfilePath_6701_multifixes) == false)//if file location is invalid return
                return;

            // Zero means no bound was chosen: from becomes 1 and to becomes 15, so calling with
            // (0, 0) keeps sequence numbers 1 through 15.
            if (from == 0)
                from = 1;

            if (to == 0)
                to = 15;

            myplotclass._navPlotData_6701_multiFixes.clearData();

            StreamReader reader = new StreamReader(myplotclass._csvfilePath_6701_multifixes);
            String line = String.Empty;

            double curBytesInFile = 0.0;
            int progressCount = 0;
            FileInfo fileInfo = new FileInfo(myplotclass._csvfilePath_6701_multifixes);
            double totalBytesInFile = fileInfo.Length;

            updateProgressStatus("Status: Processing file: MID 67/01 multifix ......", 0.0);

            line = reader.ReadLine(); //Process header
            if (line != null)
            {
                curBytesInFile = curBytesInFile + line.Length + 2.0; //Two bytes for is new line character 
                progressCount++;
            }

            try
            {
                line = reader.ReadLine();
                while (line != null)
                {
                    curBytesInFile = curBytesInFile + line.Length + 2.0; //Two bytes for is new line character 
                    progressCount++;
                    if (progressCount > 100)
                    {
                        int percent = (int)((curBytesInFile / totalBytesInFile) * 100);
                        if (percent > 100)
                            percent = 100;
                        _percent_Progress = percent;
                        progressCount = 0;
                    }


                    string[] subStrings = line.Split(',');

                    /*
                    SeqNo,TOW,Latitude,Longitude,Altitude,2DRMS,VerticalRMS,NumSV, 
                    GPSSV in Fix,Glo SV in Fix,Sbas SV in Fix,BDS SV in Fix,Gal SV in Fix, Error Mask, RefCount,  
                    GPSSV in Track,Glo SV in Track,Sbas SV in Track,BDS SV in Track,Gal SV in Track,IonoCalib,TropoCalib
                    */
                    int seqNumInCsvFile     = Convert.ToInt32(subStrings[0]);

                    double tow              = Convert.ToDouble(subStrings[1]);
                    // Only columns 0, 1, 5, 6 and 7 are read; the remaining columns listed in the
                    // layout comment above are not parsed.
                    double d2ds             = Convert.ToDouble(subStrings[5]);
                    double vss              = Convert.ToDouble(subStrings[6]);
                    int numsv               = Convert.ToInt32(subStrings[7]);

                    // Example: with from = 3 and to = 5, rows numbered 3, 4 and 5 are stored and
                    // all others are read but skipped.
                    if ((seqNumInCsvFile >= from) && (seqNumInCsvFile <= to))
                    {
                        myplotclass._navPlotData_6701_multiFixes.DataList_tow.Add(tow);
                        myplotclass._navPlotData_6701_multiFixes.DataList_2DErr.Add(d2ds);
                        myplotclass._navPlotData_6701_multiFixes.DataList_VerticalErr.Add(vss);
                        myplotclass._navPlotData_6701_multiFixes.DataList_svinfix.Add(numsv);
                        // ttff and the per-constellation counts get zeros so every list grows in
                        // step with DataList_tow and indexes stay aligned for plotting.
                        myplotclass._navPlotData_6701_multiFixes.DataList_ttff.Add(0.0);

                        myplotclass._navPlotData_6701_multiFixes.DataList_svinfix_GPS.Add(0);
                        myplotclass._navPlotData_6701_multiFixes.DataList_svinfix_Glonass.Add(0);
                        myplotclass._navPlotData_6701_multiFixes.DataList_svinfix_Sbas.Add(0);
                        myplotclass._navPlotData_6701_multiFixes.DataList_svinfix_BDS.Add(0);
                        myplotclass._navPlotData_6701_multiFixes.DataList_svinfix_GAL.Add(0);

                        myplotclass._navPlotData_6701_multiFixes.DataList_svinTrack_GPS.Add(0);
                        myplotclass._navPlotData_6701_multiFixes.DataList_svinTrack_Glonass.Add(0);
                        myplotclass._navPlotData_6701_multiFixes.DataList_svinTrack_Sbas.Add(0);
                        myplotclass._navPlotData_6701_multiFixes.DataList_svinTrack_BDS.Add(0);
                        myplotclass._navPlotData_6701_multiFixes.DataList_svinTrack_GAL.Add(0);
                    }

                    line = reader.ReadLine();
                }
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.ToString());
                if(reader != null)
                    reader.Close();
            }
            if (reader != null)
                reader.Close();
        }

        /// <summary>
        /// Appends one PowerUsageCsvFields object per data row of the power measurement CSV to
        /// _powerMeasurementData; that list is not cleared here, so calling twice adds the rows
        /// again.
        /// </summary>
        private void getPlotData_PowerMeasurement(PlotClass myplotclass)
        {
            if (System.IO.File.Exists(myplotclass._csvfilePath_PowerMeasurement) == false)//if file location is invalid
                return;      

            updateProgressStatus("Status: Processing file: PowerUsage ......", 0.0);

            // The using block disposes the reader even if FromString throws, in which case the
            // exception propagates to the caller since there is no catch here.
            using (StreamReader reader = new StreamReader(myplotclass._csvfilePath_PowerMeasurement))
            {
                var line = string.Empty;

                //process header
                reader.ReadLine();

                while (reader.EndOfStream == false)
                {
                    // A fresh object is created for each row because the list stores the object
                    // itself, so reusing one instance would make every entry show the last row.
                    PowerUsageCsvFields powerUsageCsvFiels = new PowerUsageCsvFields();

                    line = reader.ReadLine();
                    powerUsageCsvFiels.FromString(line);
                    myplotclass._powerMeasurementData.Add(powerUsageCsvFiels);
                }
            }
        }

        /// <summary>
        /// Scans the Msg4 file for rows starting with "4,", hands each to the protocol converter
        /// and getMsg4DataFromHash to fill the plot data, and records the row's GPS and GLONASS AGC
        /// values. No header line is skipped, and no list is cleared here.
        /// </summary>
        private void getPlotData_msg4(ref PlotClass myplotclass)
        {
            if (!System.IO.File.Exists(myplotclass._filePath_4))//if file location is invalid return
                return;

            StreamReader reader = new StreamReader(myplotclass._filePath_4);
            if (reader == null)
                return;

            String line = string.Empty;

            double curBytesInFile = 0.0;
            int progressCount = 0;
            FileInfo fileInfo = new FileInfo(myplotclass._filePath_4);
            double totalBytesInFile = fileInfo.Length;

            updateProgressStatus("Status: Processing file: MID 4 ......", 0.0);

            try
            {
                line = reader.ReadLine();
                while (line != null)
                {
                    curBytesInFile = curBytesInFile + line.Length + 2.0; //Two bytes for is new line character 
                    progressCount++;
                    if (progressCount > 100)
                    {
                        int percent = (int)((curBytesInFile / totalBytesInFile) * 100);
                        if (percent > 100)
                            percent = 100;
                        _percent_Progress = percent;
                        progressCount = 0;
                    }

                    // Only rows starting with "4," are parsed; all other lines are still counted
                    // toward progress.
                    if (line.StartsWith("4,") == true)
                    {
                        // The protocol table turns the CSV row into a field hashtable that
                        // getMsg4DataFromHash reads to add the tracking data for this row to
                        // _dataPlot_4.
                        Hashtable tHash = SolraRel.General.clsGlobal.g_Protocols.ConvertCSVToHash(4, 0, "SSB", line);

                        getMsg4DataFromHash(tHash, ref myplotclass); //Fill up the dataPlot

                        string[] subStrings = line.Split(',');
                        int itemCount = subStrings.Length;

                        double gpsAgcValue;
                        // The AGC values are taken as the last two fields, GPS then GLONASS.
                        // Example: a row ending ",37,41" inserts 37 for GPS and 41 for GLONASS; a
                        // field that does not parse becomes 0 because TryParse leaves its output
                        // at zero on failure.
                        double.TryParse(subStrings[itemCount - 2], out gpsAgcValue);

                        double glonassAgcValue;
                        double.TryParse(subStrings[itemCount - 1], out glonassAgcValue);

                        // These AGC entries are what GetYDataForAGC_GLO later copies out, so each
                        // "4," row must add exactly one pair for the Y series to line up with the
                        // sample count.
                        myplotclass._dataPlot_4.InsertAGCs(gpsAgcValue, glonassAgcValue);
                    }

                    line = reader.ReadLine();
                }
            }
            catch (Exception objException)
            {
                MessageBox.Show("Exception in processing msg 4 file: " + objException.ToString());
                if (reader != null)
                    reader.Close();
            }
            if (reader != null)
                reader.Close();
        }
    }
}
