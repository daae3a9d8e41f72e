/*
 * Turns receiver text logs (*.gps) into per-log CSV summaries of position accuracy, satellite use,
 * signal strength and current draw. The constructor sets the reference position; DoReport then
 * empties or creates the LTA_CSV folder, and Summary_LTA hands each log to readLTAMsgDataFromFile.
 * That method groups message lines into per-epoch samples inside a fresh LTAContext, and
 * WriteSummary reduces them to key=value header lines, optional rollover and pass/fail checks,
 * then one row per sample. Pass/fail entries gather in the shared clsGlobal.TestsStatus table
 * keyed by log folder, and WriteReportXML runs once after the loop over logs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SolraRel.Data;
using System.IO;
using SolraRel.Analysis;
using System.Text.RegularExpressions;
using SolraRel.MessageHandling;
using SolraRel.General;
using Msg;

namespace SolraRel.Reporting
{
    /// <summary>
    /// Holds only the target folder and the inherited reference position between calls; each log is
    /// parsed and summarised on its own, so no sample data carries from one file to the next except
    /// entries added to clsGlobal.TestsStatus.
    /// </summary>
    public class LTAReport : Report
    {
        /// <summary>
        /// Folder holding the .gps logs; the LTA_CSV output folder is created beneath it and
        /// WriteReportXML is pointed at it.
        /// </summary>
        protected internal string _dir;

        /// <summary>
        /// Per-log accumulator. The reader fills the pending FixData, SatellitesInFix,
        /// SatellitesInTrack and PowerUsage slots as lines arrive, and SaveCollected turns them
        /// into one LTAFields row and clears them for the next epoch. The six error Stats instead
        /// run across the whole log and are read only by WriteSummary through calGOSTHorError and
        /// calERAAltitudeErr.
        /// </summary>
        private class LTAContext
        {
            // Collected data every point
            public ulong totalFix = 0; //included only valid fix
            /// <summary>
            /// Signed measured-minus-reference differences, one per valid fix, with latitude and
            /// longitude in the degrees the fix reports and altitude in its own units; these feed
            /// the (ERA) rows of the summary.
            /// </summary>
            public Stats altErrorSamples = new Stats();
            public Stats latErrorSamples = new Stats();
            public Stats longErrorSamples = new Stats();
            /// <summary>
            /// Absolute values of the same differences, feeding the (eCALL) rows; the mean of these
            /// is never smaller than the size of the signed mean, so the mean term of each formula
            /// is at least as large as in the (ERA) case.
            /// </summary>
            public Stats altErrorAbsSamples = new Stats();
            public Stats latErrorAbsSamples = new Stats();
            public Stats longErrorAbsSamples = new Stats();
            /// <summary>
            /// Null until a 67,1 line supplies the used-satellite counts for the current epoch;
            /// SaveCollected sets it back to null after each row.
            /// </summary>
            public SatellitesInFixData SatellitesInFix = null;
            /// <summary>
            /// Starts as an empty object rather than null, so SaveCollected tests its Satellites
            /// member instead; the reader also takes a 67,16 line only while that member is null,
            /// which limits it to one such line per epoch.
            /// </summary>
            public SatellitesInTrackData SatellitesInTrack = new SatellitesInTrackData();
            /// <summary>
            /// Pending fix for the current epoch. A non-null value is what makes the reader flush a
            /// sample, so setting it to null drops the epoch without a row.
            /// </summary>
            public FixData FixData = null;
            /// <summary>
            /// Set from a "### Current Measure" line and cleared after each sample, so a row only
            /// shows readings logged since the previous row.
            /// </summary>
            public PowerMeasurementData PowerUsage = null;
            /// <summary>
            /// Unlike the other slots, the two gain values are never reset by SaveCollected: the
            /// last 91,3 reading is copied into every later row until a new one arrives, and rows
            /// before the first reading get 0.
            /// </summary>
            public int AGCGain_GPS_GAL = 0;
            public int AGCGain_GLO_BDS = 0;
            //Collected data every sample
            public List<ReportFields> Data = new List<ReportFields>();

            /////////////////////////////////////////////////////
            //  Save Data
            /////////////////////////////////////////////////////
            public void SaveCollected(PositionInLatLonAlt refPosition)
            {
                //create new data structure
                LTAFields sample = new LTAFields();
                // Builds one row from whichever slots are filled, appends it to Data and resets
                // the per-epoch slots. Fields left unassigned keep their LTAFields defaults, so a
                // row without FixData still exists but has no time or error values. Only valid
                // fixes raise totalFix and add error samples, which is why Nav Yield can fall
                // below 100%.
                if (FixData != null)
                {
                    sample.gpsWeek.Value = FixData.GPSWeek;
                    sample.TOW.Value = FixData.TOW;

                    sample.NavType.Value = FixData.SolutionInfo;
                    sample.NavValid.Value = FixData.navValid;
                    sample.FixType.Value = FixData.NavigationFixType;
                    // Bit 7 of SolutionInfo shifted down to 0 or 1, e.g. 0x84 gives (0x84 & 0x80)
                    // >> 7 = 1 and 0x04 gives 0; WriteSummary averages these flags into the DGPS
                    // percentage.
                    sample.DGPSApplied.Value = (FixData.SolutionInfo & 0x80) >> 7;

                    sample.Heading.Value = FixData.Heading;
                    sample.HDOP.Value = FixData.HDOP;
                    sample.EHPE.Value = FixData.EHPE;

                    // Reference coordinates go into every row that has FixData, valid or not, so
                    // each timed row shows what its error is measured against.
                    sample.RefLat.Value = refPosition.latitude;
                    sample.RefLon.Value = refPosition.longitude;
                    sample.RefAlt.Value = refPosition.altitude;
                    sample.CalendarDate.Value = FixData.CalendarDate;
                    
                    // An invalid fix still yields a row with time and navigation status, but
                    // measured position and error columns keep their defaults and no error sample
                    // is recorded.
                    if (FixData.IsValid)
                    {
                        totalFix++;

                        sample.MeasLat.Value = FixData.MeasPosition.latitude;
                        sample.MeasLon.Value = FixData.MeasPosition.longitude;
                        sample.MeasAlt.Value = FixData.MeasPosition.altitude;

                        // error supplies the metric 2D, 3D and vertical values, while the six
                        // Stats below get raw coordinate differences, e.g. measured latitude
                        // 10.0001 against reference 10.0000 adds about 0.0001 degrees.
                        PositionErrorCalc error = FixData.CalculateError(refPosition);

                        latErrorSamples.InsertSample(sample.MeasLat.Value - refPosition.latitude);
                        longErrorSamples.InsertSample(sample.MeasLon.Value - refPosition.longitude);
                        altErrorSamples.InsertSample(sample.MeasAlt.Value - refPosition.altitude);
                        latErrorAbsSamples.InsertSample(Math.Abs(sample.MeasLat.Value - refPosition.latitude));
                        longErrorAbsSamples.InsertSample(Math.Abs(sample.MeasLon.Value - refPosition.longitude));
                        altErrorAbsSamples.InsertSample(Math.Abs(sample.MeasAlt.Value - refPosition.altitude));

                        sample.PositionError2D.Value = error.HorizontalError;
                        sample.PositionError3D.Value = error.Position3DError;
                        sample.PositionErrorVertical.Value = error.VerticalErrorInMeter;
                    }
                }
                // Used-in-solution counts and the time source come only from 67,1 parsing; an
                // epoch without such a line leaves these columns at their defaults.
                if (SatellitesInFix != null)
                {
                    sample.NumSVsInFix.Value = SatellitesInFix.TotalCount();
                    sample.NumGPSInFix.Value = SatellitesInFix.GpsCount();
                    sample.NumGlonassInFix.Value = SatellitesInFix.GlonassCount();
                    sample.NumSBASInFix.Value = SatellitesInFix.SbasCount();
                    sample.NumQZSSInFix.Value = SatellitesInFix.QzssCount();
                    sample.NumBDSInFix.Value = SatellitesInFix.BdsCount();
                    sample.NumGALInFix.Value = SatellitesInFix.GalCount();

                    sample.TimeSource.Value = SatellitesInFix.TimeSource;
                }

                // Tracked counts and average CNo values are copied only when a 67,16 line was
                // taken for this epoch.
                if (SatellitesInTrack.Satellites != null)
                {
                    sample.NumGPSInTrack.Value = SatellitesInTrack.GPSVisibleCount;
                    sample.NumGlonassInTrack.Value = SatellitesInTrack.GlonassVisibleCount;
                    sample.NumSBASInTrack.Value = SatellitesInTrack.SbasVisibleCount;
                    sample.NumQZSSInTrack.Value = SatellitesInTrack.QzssVisibleCount;
                    sample.NumBDSInTrack.Value = SatellitesInTrack.BdsVisibleCount;
                    sample.NumGALInTrack.Value = SatellitesInTrack.GALVisibleCount;
                    sample.AverageCNo.Value = SatellitesInTrack.AverageCNoAllVisible;
                    sample.avgGPSCNo.Value = SatellitesInTrack.AverageCNoGPS;
                    sample.avgGLOCNo.Value = SatellitesInTrack.AverageCNoGlonass;
                    sample.avgSBASCNo.Value = SatellitesInTrack.AverageCNoSbas;
                    sample.avgQZSSCNo.Value = SatellitesInTrack.AverageCNoQzss;
                    sample.avgBDSCNo.Value = SatellitesInTrack.AverageCNoBds;
                    sample.avgGALCNo.Value = SatellitesInTrack.AverageCNoGal;
                }

                // Current readings are copied only if a measurement line arrived since the last
                // row.
                if (PowerUsage != null)
                {
                    sample.VAUX.Value = PowerUsage.VAUX;
                    sample.VMAIN.Value = PowerUsage.VMAIN;
                    sample.VIO.Value = PowerUsage.VIO;
                }
                // Written unconditionally, so the most recent gain reading carries into this row.
                sample.AgcGain_GPS_GAL.Value = AGCGain_GPS_GAL;
                sample.AgcGain_BDS_GLO.Value = AGCGain_GLO_BDS;

                //save
                Data.Add(sample);
                // The row is already in Data, so these fresh objects only prepare the next epoch;
                // the new SatellitesInTrack has a null Satellites member again, which lets the
                // reader accept the next 67,16 line.
                SatellitesInTrack = new SatellitesInTrackData();
                SatellitesInFix = null;
                FixData = null;
                PowerUsage = null;
            }
        }

        /// <summary>
        /// One report row as a set of typed fields, each with its own Stats. The same class serves
        /// as a per-epoch sample in SaveCollected and, after CollectStats, as the aggregate that
        /// WriteSummary reads its figures from.
        /// </summary>
        protected class LTAFields : ReportFields
        {
            public GPSWeekReportField gpsWeek = new GPSWeekReportField();
            public TOWReportField TOW = new TOWReportField();
            public CalendarDateReportField CalendarDate = new CalendarDateReportField();
            public TimeSourceReportField TimeSource = new TimeSourceReportField();
            public NavTypeReportField NavType = new NavTypeReportField();
            public NavValidReportField NavValid = new NavValidReportField();
            /// <summary>
            /// WriteSummary looks fields up in FieldsMap by text keys such as "Nav Valid", "Time
            /// Source", "TOW" and "Calendar Date", so any change to how these fields are named must
            /// keep those keys working or the casts there fail.
            /// </summary>
            public IntReportField FixType = new IntReportField("GPS Position Fix Type");
            public SIntReportField DGPSApplied = new SIntReportField("DGPS applied?");

            public PositionError2DReportField PositionError2D = new PositionError2DReportField();
            public PositionError3DReportField PositionError3D = new PositionError3DReportField();
            public PositionErrorVerticalReportField PositionErrorVertical = new PositionErrorVerticalReportField();
            public MeasLatReportField MeasLat = new MeasLatReportField();
            public MeasLonReportField MeasLon = new MeasLonReportField();
            public MeasAltReportField MeasAlt = new MeasAltReportField();
            public RefLatReportField RefLat = new RefLatReportField();
            public RefLonReportField RefLon = new RefLonReportField();
            public RefAltReportField RefAlt = new RefAltReportField();
            public HeadingReportField Heading = new HeadingReportField();
            public HDOPReportField HDOP = new HDOPReportField();
            public EHPEReportField EHPE = new EHPEReportField();

            public NumSVsInFixReportField NumSVsInFix = new NumSVsInFixReportField();
            public NumGPSInFixReportField NumGPSInFix = new NumGPSInFixReportField();
            public NumGlonassInFixReportField NumGlonassInFix = new NumGlonassInFixReportField();
            public NumSBASInFixReportField NumSBASInFix = new NumSBASInFixReportField();
            public NumQZSSInFixReportField NumQZSSInFix = new NumQZSSInFixReportField();
            public NumBDSInFixReportField NumBDSInFix = new NumBDSInFixReportField();
            public NumGALInFixReportField NumGALInFix = new NumGALInFixReportField();
            
            public NumGPSInTrackReportField NumGPSInTrack = new NumGPSInTrackReportField();
            public NumGlonassInTrackReportField NumGlonassInTrack = new NumGlonassInTrackReportField();
            public NumSBASInTrackReportField NumSBASInTrack = new NumSBASInTrackReportField();
            public NumQZSSInTrackReportField NumQZSSInTrack = new NumQZSSInTrackReportField();
            public NumBDSInTrackReportField NumBDSInTrack = new NumBDSInTrackReportField();
            public NumGALInTrackReportField NumGALInTrack = new NumGALInTrackReportField();

            /// <summary>
            /// The second argument is a numeric format string: "F1" writes one decimal, e.g. 38.46
            /// as 38.5, and the VAUX, VMAIN and VIO fields below use "F6" for six decimals.
            /// </summary>
            public SDoubleReportField AverageCNo = new SDoubleReportField("Avg CNo", "F1");
            public SDoubleReportField avgGPSCNo = new SDoubleReportField("Avg GPS CNo", "F1");
            public SDoubleReportField avgGLOCNo = new SDoubleReportField("Avg GLO CNo", "F1");
            public SDoubleReportField avgSBASCNo = new SDoubleReportField("Avg SBAS CNo", "F1");
            public SDoubleReportField avgQZSSCNo = new SDoubleReportField("Avg QZSS CNo", "F1");
            public SDoubleReportField avgBDSCNo = new SDoubleReportField("Avg BDS CNo", "F1");
            public SDoubleReportField avgGALCNo = new SDoubleReportField("Avg GAL CNo", "F1");

            public IntReportField AgcGain_GPS_GAL = new IntReportField("Agc Gain GPS_GAL");
            public IntReportField AgcGain_BDS_GLO = new IntReportField("Agc Gain BDS_GLO");
            public SDoubleReportField VAUX = new SDoubleReportField("VAUX", "F6");
            public SDoubleReportField VMAIN = new SDoubleReportField("VMAIN", "F6");
            public SDoubleReportField VIO = new SDoubleReportField("VIO", "F6");

            /// <summary>
            /// Returns the fields in the order listed; the base receives its fields through this
            /// override, so a field added to the class must be placed in this array as well as
            /// assigned in SaveCollected.
            /// </summary>
            protected override ReportField[] GetFields()
            {
                return new ReportField[]
                {
                    TimeSource, gpsWeek, TOW, CalendarDate, NavType, NavValid,FixType, DGPSApplied,
                    PositionError2D, PositionError3D, PositionErrorVertical, MeasLat,MeasLon,MeasAlt,RefLat,RefLon,RefAlt,
                    Heading, HDOP,EHPE,
                    NumSVsInFix, NumGPSInFix, NumGlonassInFix,NumSBASInFix,NumQZSSInFix,NumBDSInFix, NumGALInFix,
                    NumGPSInTrack, NumGlonassInTrack, NumSBASInTrack, NumQZSSInTrack,NumBDSInTrack, NumGALInTrack,
                    AverageCNo, avgGPSCNo, avgGLOCNo, avgSBASCNo, avgQZSSCNo, avgBDSCNo,avgGALCNo, AgcGain_GPS_GAL, AgcGain_BDS_GLO, VAUX, VMAIN, VIO,
                };
            }
        }

        /////////////////////////////////////////////////////
        // Construction
        /////////////////////////////////////////////////////
        public LTAReport(string dir,double refLat, double refLon, double refAlt)
        {
            // Stores the log folder and writes the reference coordinates into the inherited
            // RefPosition, which every later error calculation uses; nothing is read from disk
            // until DoReport.
            _dir = dir;
            RefPosition.latitude = refLat;
            RefPosition.longitude = refLon;
            RefPosition.altitude = refAlt;
            // Marks this report as the LTA kind for code that reads ReportType.
            ReportType = eReportType.LTA;
        }

        /////////////////////////////////////////////////////
        //  Derived from Abstract Report
        /////////////////////////////////////////////////////
        public override void DoReport()
        {
            // Prepares a clean output folder before any log is parsed: a missing folder is
            // created, and an existing one has its top-level files deleted while subfolders stay,
            // so CSVs from an earlier run do not mix with new ones.
            string csvDir = _dir + "\\LTA_CSV";
            if (!Directory.Exists(csvDir))                          // not exists
            {
                Directory.CreateDirectory(csvDir);
            }
            else                                                    // exists  
            {
                DirectoryInfo folder = new DirectoryInfo(csvDir);
                FileInfo[] files = folder.GetFiles("*.*");          // the files will be deleted.

                foreach (FileInfo file in files)
                {
                    File.Delete(file.FullName);
                }
            }
            // Parsing and writing happen only after the folder is ready.
            Summary_LTA();
        }

        /////////////////////////////////////////////////////
        //  Summary_LTA
        /////////////////////////////////////////////////////
        public void Summary_LTA()
        {
            // Holds the name of the log being processed so the error message can name the file
            // that failed.
            string filepath = string.Empty;
            try
            {
                DirectoryInfo di = new DirectoryInfo(_dir);
                // Only .gps files directly in _dir are read, not those in subfolders; with none
                // found the method returns before WriteReportXML, and any file whose extension is
                // not exactly .gps is skipped by the check in readLTAMsgDataFromFile.
                FileInfo[] RFiles = di.GetFiles("*.gps");            // Get validate
                if (RFiles.Length == 0)
                    return;

                // Each log is parsed and written independently; an exception that escapes
                // readLTAMsgDataFromFile ends the loop, so later logs and WriteReportXML are
                // skipped.
                foreach (FileInfo file in RFiles)
                {
                    filepath = file.Name;
                    readLTAMsgDataFromFile(file.FullName);
                }
                // Runs once after the loop, over the whole folder and its LTA_CSV output.
                WriteReportXML(_dir, "\\LTA_CSV", "LTA Summary");
            }
            catch (Exception exc)
            {
                // Errors are shown only when clsGlobal.ShowExceptionErr is set; otherwise they are
                // swallowed and the method returns normally.
                if (clsGlobal.ShowExceptionErr)
                {
                    MessageBox.Show(string.Format("Error process file {0}\n\n {1}", filepath, exc.Message) + "\n\nStack Trace: " + exc.StackTrace, "ERROR");
                }
                
            }
            // Forces a full collection once the per-log contexts, which can hold many samples, are
            // out of scope.
            GC.Collect();
        }

        /// <summary>
        /// Returns |mean| + 2 × sample standard deviation of the given differences, dividing by n −
        /// 1. Example: samples 1 and 3 give mean 2, squared deviations 1 and 1, sum 2, divisor 1,
        /// deviation √2 ≈ 1.414, result 2 + 2.83 = 4.83. With one sample the divisor is 0 and
        /// double division yields NaN rather than throwing; 0.0 comes back only if a step throws.
        /// </summary>
        private double calERAAltitudeErr(Stats altErrorSamples)
        {
            double result = 0.0;
            try
            {
                {
                    Stats diffSquareStat = new Stats();
                    double altMean = 0.0;
                    altMean = altErrorSamples.Stats_Mean();

                    foreach (double sample in altErrorSamples.DataList)
                    {
                        double tmp = (double)sample;
                        double val = Math.Pow(tmp - altMean, 2);
                        diffSquareStat.InsertSample(val);
                    }
                    double sum = diffSquareStat.GetSum();
                    // n − 1 gives the sample deviation rather than the population one.
                    double numSamples = diffSquareStat.DataList.Count - 1;
                    double rms = Math.Sqrt(sum / numSamples);
                    // The absolute mean makes a consistent bias add to the result whichever
                    // direction it points.
                    result = Math.Abs(altMean) + 2 * rms;
                }

            }
            catch (ArithmeticException)
            {
                //ignore
            }
            catch (ArgumentOutOfRangeException)
            {
                //ignore
            }
            catch (Exception)
            {
                //ignore
            }
            return result;
        }

        /// <summary>
        /// Horizontal counterpart of calERAAltitudeErr: mean and n − 1 deviation are taken
        /// separately for latitude and longitude in degrees, each pair is converted by
        /// gostErrDegToM, and the result is √(latMean² + lonMean²) + 2 × √(latDev² + lonDev²).
        /// Example: converted means 3 and 4 with converted deviations 0.6 and 0.8 give 5 + 2 × 1 =
        /// 7. The result comes back through the ref parameter; callers set it to 0.0 beforehand,
        /// and an exception other than the two arithmetic kinds leaves that value in place.
        /// </summary>
        private void calGOSTHorError(Stats latErrorSamples, Stats longErrorSamples, ref double gostHrError)
        {
            try
            {
                double latAvg = latErrorSamples.Stats_Mean();
                double longAvg = longErrorSamples.Stats_Mean();

                double latAvgInM = 0.0;
                double longAvgInM = 0.0;

                PositionErrorCalc posErrc = new PositionErrorCalc();
                // The two means are converted together as a latitude/longitude pair, and both
                // outputs are used as meters below.
                posErrc.gostErrDegToM(latAvg, longAvg, ref latAvgInM, ref longAvgInM);

                double tempLat = latAvgInM * latAvgInM;
                double tempLong = longAvgInM * longAvgInM;

                double temp2DMean = Math.Sqrt(tempLat + tempLong);


                // Squared deviations from each mean are gathered so that their sums give the
                // variance numerators.
                Stats latDiffSquareStat = new Stats();
                Stats longDiffSquareStat = new Stats();

                foreach (double sample in latErrorSamples.DataList)
                {
                    double tmp = (double)sample;
                    double val = Math.Pow(tmp - latAvg, 2);
                    latDiffSquareStat.InsertSample(val);
                }
                foreach (double sample in longErrorSamples.DataList)
                {
                    double tmp = (double)sample;
                    double val = Math.Pow(tmp - longAvg, 2);
                    longDiffSquareStat.InsertSample(val);
                }
                double latSum = latDiffSquareStat.GetSum();
                double lonSum = longDiffSquareStat.GetSum();
                // n − 1 divisors, as in the altitude case; one sample gives 0 and a NaN deviation.
                double latNumSamples = latDiffSquareStat.DataList.Count - 1;
                double lonNumSamples = longDiffSquareStat.DataList.Count - 1;
                double latRms = Math.Sqrt(latSum / latNumSamples);
                double lonRms = Math.Sqrt(lonSum / lonNumSamples);

                
                //convert RMS_latitude and RMS_longitude to meter
                double latRmsinM = 0.0;
                double lonRmsinM = 0.0;
                // Deviations are taken in degrees first and converted afterwards with the same
                // routine as the means.
                posErrc.gostErrDegToM(latRms, lonRms, ref latRmsinM, ref lonRmsinM);

                
                double temp2DRMS = Math.Sqrt(
                             (latRmsinM * latRmsinM) + 
                                (lonRmsinM * lonRmsinM));

                // Mean distance plus twice the combined deviation, as in the example above.
                gostHrError = temp2DMean + 2 * temp2DRMS;
            }
            catch (ArithmeticException)
            {
                gostHrError = 0.0;
                //ignore
            }
            catch (ArgumentOutOfRangeException)
            {
                gostHrError = 0.0;
                //ignore
            }
            catch (Exception)
            {
                //ignore
            }
            return;
        }
        /////////////////////////////////////////////////////
        //  WriteSummary
        /////////////////////////////////////////////////////
        private void WriteSummary(LTAContext context, StreamWriter writeHdlr, String gpsFileNameFull, String gpsFileName, string swVersion)
        {
            // Writes one CSV: key=value header lines, END_HEADER_LINE, an optional status step
            // that writes nothing, then the caption and one line per sample. summaryData is a
            // fresh LTAFields given every sample through CollectStats, and most header figures
            // read its per-field Stats; the (ERA) and (eCALL) rows use the raw difference Stats in
            // context instead. -9999 is passed as the fallback for empty statistics and is
            // compared against throughout as the no-value marker.
            LTAFields summaryData = new LTAFields();
            summaryData.CollectStats(context.Data);

            
            writeHdlr.WriteLine("SW Version={0}", swVersion);

            writeHdlr.WriteLine("File={0}", gpsFileName);

            // The sample count shown here is also the denominator of Nav Yield.
            writeHdlr.WriteLine("Samples={0}", summaryData.PositionError2D.Stats.Samples);
            

            // Calculate Nav Yield
            if (summaryData.PositionError2D.Stats.Samples > 0)
            {
                try
                {
                    // Yield is valid fixes over that count, e.g. 2 valid of 3 gives
                    // 66.66666666666667, which is cut, not rounded, to its first five characters,
                    // 66.66; an exact 100 prints whole as 100.
                    double yield = (double)context.totalFix / (double)summaryData.PositionError2D.Stats.Samples * 100.0;
                    string tempStr = yield.ToString();
                    // check with 51.666666666666666 error
                    if (tempStr.Length > 5)
                    {
                        writeHdlr.WriteLine("Nav Yield(%)={0}", tempStr.Substring(0, 5));
                    }
                    else
                    {
                        writeHdlr.WriteLine("Nav Yield(%)={0}", tempStr);
                    }
                }
                catch (Exception e1)
                {
                    e1.ToString();
                }
            }
            else
            {
                writeHdlr.WriteLine("Nav Yield(%)=0");
            }

            //// 2D Position Error
            double _2dPercen50 = summaryData.PositionError2D.Stats.GetPercentile(50, -9999);
            double _2dPercen68 = summaryData.PositionError2D.Stats.GetPercentile(68, -9999);
            double _2dPercen95 = summaryData.PositionError2D.Stats.GetPercentile(95, -9999);

            writeHdlr.WriteLine("50% 2D Error(m)={0:F2}", _2dPercen50);
            writeHdlr.WriteLine("68% 2D Error(m)={0:F2}", _2dPercen68);
            writeHdlr.WriteLine("95% 2D Error(m)={0:F2}", _2dPercen95);

            double erH = 0.0;
            // The (ERA) row uses the signed differences and the (eCALL) row the absolute ones,
            // both through the same formula.
            calGOSTHorError(context.latErrorSamples, context.longErrorSamples, ref erH);

            writeHdlr.WriteLine("(ERA)2D Error(m)={0:F2}", erH);

            // Reset so a swallowed exception in the second call cannot repeat the first result.
            erH = 0.0;
            calGOSTHorError(context.latErrorAbsSamples, context.longErrorAbsSamples, ref erH);
            writeHdlr.WriteLine("(eCALL)2D Error(m)={0:F2}", erH);

            writeHdlr.WriteLine("Max 2D Error(m)={0:F2}", summaryData.PositionError2D.Stats.Stats_Max(-9999));
            writeHdlr.WriteLine("Min 2D Error(m)={0:F2}", summaryData.PositionError2D.Stats.Stats_Min(-9999));
            writeHdlr.WriteLine("Mean 2D Error(m)={0:F2}", summaryData.PositionError2D.Stats.Stats_Mean(-9999));

            //// 3D Position Error
            writeHdlr.WriteLine("50% 3D Error(m)={0:F2}", summaryData.PositionError3D.Stats.GetPercentile(50, -9999));
            writeHdlr.WriteLine("68% 3D Error(m)={0:F2}", summaryData.PositionError3D.Stats.GetPercentile(68, -9999));
            writeHdlr.WriteLine("95% 3D Error(m)={0:F2}", summaryData.PositionError3D.Stats.GetPercentile(95, -9999));
            writeHdlr.WriteLine("Max 3D Error(m)={0:F2}", summaryData.PositionError3D.Stats.Stats_Max(-9999));
            writeHdlr.WriteLine("Min 3D Error(m)={0:F2}", summaryData.PositionError3D.Stats.Stats_Min(-9999));
            writeHdlr.WriteLine("Mean 3D Error(m)={0:F2}", summaryData.PositionError3D.Stats.Stats_Mean(-9999));

            //// Vertical Position Error
            writeHdlr.WriteLine("50% Vert Error(m)={0:F2}", summaryData.PositionErrorVertical.Stats.GetPercentile(50, -9999));
            writeHdlr.WriteLine("68% Vert Error(m)={0:F2}", summaryData.PositionErrorVertical.Stats.GetPercentile(68, -9999));
            writeHdlr.WriteLine("95% Vert Error(m)={0:F2}", summaryData.PositionErrorVertical.Stats.GetPercentile(95, -9999));
            // Same pairing for altitude: signed differences for (ERA), absolute ones for (eCALL).
            double era = calERAAltitudeErr(context.altErrorSamples);
            writeHdlr.WriteLine("(ERA)Vert Error(m)={0:F2}", era);

            double Tal = calERAAltitudeErr(context.altErrorAbsSamples);
            writeHdlr.WriteLine("(eCALL)Vert Error(m)={0:F2}", Tal);
            
            writeHdlr.WriteLine("Max Vert Error(m)={0:F2}", summaryData.PositionErrorVertical.Stats.Stats_Max(-9999));
            writeHdlr.WriteLine("Min Vert Error(m)={0:F2}", summaryData.PositionErrorVertical.Stats.Stats_Min(-9999));
            writeHdlr.WriteLine("Mean Vert Error(m)={0:F2}", summaryData.PositionErrorVertical.Stats.Stats_Mean(-9999));

            // CNo rows summarise the per-epoch averages, so they are means of means rather than of
            // single satellites.
            writeHdlr.WriteLine("Avg CNO={0:F2}", summaryData.AverageCNo.Stats.Stats_Mean(-9999));
            writeHdlr.WriteLine("Max CNO={0:F2}", summaryData.AverageCNo.Stats.Stats_Max(-9999));
            writeHdlr.WriteLine("Min CNO={0:F2}", summaryData.AverageCNo.Stats.Stats_Min(-9999));
            writeHdlr.WriteLine("Avg #GPS CNO={0:F2}", summaryData.avgGPSCNo.Stats.Stats_Mean(-9999));
            writeHdlr.WriteLine("Avg #GLO CNO={0:f2}", summaryData.avgGLOCNo.Stats.Stats_Mean(-9999));
            writeHdlr.WriteLine("Avg #SBAS CNO={0:f2}", summaryData.avgSBASCNo.Stats.Stats_Mean(-9999));
            writeHdlr.WriteLine("Avg #QZSS CNO={0:f2}", summaryData.avgQZSSCNo.Stats.Stats_Mean(-9999));
            writeHdlr.WriteLine("Avg #BDS CNO={0:f2}", summaryData.avgBDSCNo.Stats.Stats_Mean(-9999));
            writeHdlr.WriteLine("Avg #GAL CNO={0:f2}", summaryData.avgGALCNo.Stats.Stats_Mean(-9999));

            writeHdlr.WriteLine("Avg #GPS in solution={0:F2}", summaryData.NumGPSInFix.Stats.Stats_Mean());
            writeHdlr.WriteLine("Avg #GLO in solution={0:F2}", summaryData.NumGlonassInFix.Stats.Stats_Mean());
            writeHdlr.WriteLine("Avg #SBAS in solution={0:F2}", summaryData.NumSBASInFix.Stats.Stats_Mean());
            writeHdlr.WriteLine("Avg #QZSS in solution={0:F2}", summaryData.NumQZSSInFix.Stats.Stats_Mean());
            writeHdlr.WriteLine("Avg #BDS in solution={0:F2}", summaryData.NumBDSInFix.Stats.Stats_Mean());
            writeHdlr.WriteLine("Avg #GAL in solution={0:F2}", summaryData.NumGALInFix.Stats.Stats_Mean());

            writeHdlr.WriteLine("Avg # GPS in Track={0:F2}", summaryData.NumGPSInTrack.Stats.Stats_Mean());
            writeHdlr.WriteLine("Avg # Glonass in Track={0:F2}", summaryData.NumGlonassInTrack.Stats.Stats_Mean());
            writeHdlr.WriteLine("Avg # SBAS in Track={0:F2}", summaryData.NumSBASInTrack.Stats.Stats_Mean());
            writeHdlr.WriteLine("Avg # QZSS in Track={0:F2}", summaryData.NumQZSSInTrack.Stats.Stats_Mean());
            writeHdlr.WriteLine("Avg # BDS in Track={0:F2}", summaryData.NumBDSInTrack.Stats.Stats_Mean());
            writeHdlr.WriteLine("Avg # GAL in Track={0:F2}", summaryData.NumGALInTrack.Stats.Stats_Mean());

            // Percent BDS in solution = BDS in solution / BDS in Track

            double perBDSinfix = -9999;
            // Percent in solution is the mean used-count over the mean tracked-count, e.g. 3 over
            // 6 gives 50.00; a tracked mean of exactly 0 prints 0, and a tracked mean of -9999
            // keeps the -9999 marker.
            double tempInSol = summaryData.NumBDSInFix.Stats.Stats_Mean();
            double tempInTrack = summaryData.NumBDSInTrack.Stats.Stats_Mean();

            if (tempInTrack == 0)
            {
                perBDSinfix = 0;
            }
            else if (tempInTrack != -9999)
            {
                perBDSinfix = (tempInSol / tempInTrack) * 100;
            }
            writeHdlr.WriteLine(String.Format("Percent BDS in solution={0:F2}", perBDSinfix));

            double perGALinfix = -9999;
            // Same rule for Galileo counts, reusing the two temporaries.
            tempInSol = summaryData.NumGALInFix.Stats.Stats_Mean();
            tempInTrack = summaryData.NumGALInTrack.Stats.Stats_Mean();

            if (tempInTrack == 0)
            {
                perGALinfix = 0;
            }
            else if (tempInTrack != -9999)
            {
                perGALinfix = (tempInSol / tempInTrack) * 100;
            }
            writeHdlr.WriteLine(String.Format("Percent GAL in solution={0:F2}", perGALinfix));

            double perQZSSinfix = -9999;
            // Same rule for QZSS counts.
            tempInTrack = summaryData.NumQZSSInTrack.Stats.Stats_Mean();
            tempInSol = summaryData.NumQZSSInFix.Stats.Stats_Mean();

            if (tempInTrack == 0)
            {
                perQZSSinfix = 0;
            }
            else if (tempInTrack != -9999)
            {
                perQZSSinfix = (tempInSol / tempInTrack) * 100;
            }
            
            writeHdlr.WriteLine(String.Format("Percent QZSS in solution={0:F2}", perQZSSinfix));


            double dgps = -9999;
            // Each DGPSApplied value is 0 or 1, so the sum over the count is the share of samples
            // with bit 7 set, e.g. 15 of 60 gives 25.00; with no samples the -9999 marker is
            // written.
            if (summaryData.DGPSApplied.Stats.Samples != 0)
            {
                dgps = summaryData.DGPSApplied.Stats.GetSum() / summaryData.DGPSApplied.Stats.Samples * 100;
            }
            writeHdlr.WriteLine("Percent DGPS Correction={0:F2}", dgps);

            writeHdlr.WriteLine("50% VAUX(mA)={0:F2}", summaryData.VAUX.Stats.GetPercentile(50, -9999));
            writeHdlr.WriteLine("68% VAUX(mA)={0:F2}", summaryData.VAUX.Stats.GetPercentile(68, -9999));
            writeHdlr.WriteLine("95% VAUX(mA)={0:F2}", summaryData.VAUX.Stats.GetPercentile(95, -9999));
            writeHdlr.WriteLine("Avg VAUX(mA)={0:F2}", summaryData.VAUX.Stats.Stats_Mean());
            writeHdlr.WriteLine("Max VAUX(mA)={0:F2}", summaryData.VAUX.Stats.Stats_Max(-9999));

            writeHdlr.WriteLine("50% VMAIN(mA)={0:F2}", summaryData.VMAIN.Stats.GetPercentile(50, -9999));
            writeHdlr.WriteLine("68% VMAIN(mA)={0:F2}", summaryData.VMAIN.Stats.GetPercentile(68, -9999));
            writeHdlr.WriteLine("95% VMAIN(mA)={0:F2}", summaryData.VMAIN.Stats.GetPercentile(95, -9999));
            writeHdlr.WriteLine("Avg VMAIN(mA)={0:F2}", summaryData.VMAIN.Stats.Stats_Mean());
            writeHdlr.WriteLine("Max VMAIN(mA)={0:F2}", summaryData.VMAIN.Stats.Stats_Max(-9999));

            writeHdlr.WriteLine("Avg VIO(mA)={0:F2}", summaryData.VIO.Stats.Stats_Mean());
            writeHdlr.WriteLine("Max VIO(mA)={0:F2}", summaryData.VIO.Stats.Stats_Max(-9999));

            // Sums whichever averages are present, skipping -9999, e.g. VAUX 10, VIO missing and
            // VMAIN 20 give 30. If none is present the total stays 0.0 and becomes -9999; present
            // values that add to exactly 0.0 are written as -9999 too.
            double averageVAUX = summaryData.VAUX.Stats.Stats_Mean();
            double averageVIO = summaryData.VIO.Stats.Stats_Mean();
            double averageVMAIN = summaryData.VMAIN.Stats.Stats_Mean();
            double averageVAUX_VIO_VMAIN = 0.0;

            if (averageVAUX != -9999)
            {
                averageVAUX_VIO_VMAIN = averageVAUX_VIO_VMAIN + averageVAUX;
            }
            if (averageVIO != -9999)
            {
                averageVAUX_VIO_VMAIN = averageVAUX_VIO_VMAIN + averageVIO;
            }
            if (averageVMAIN != -9999)
            {
                averageVAUX_VIO_VMAIN = averageVAUX_VIO_VMAIN + averageVMAIN;
            }
            if (averageVAUX_VIO_VMAIN == 0.0)
            {
                averageVAUX_VIO_VMAIN = -9999;
            }

            writeHdlr.WriteLine("Avg VAUX + VMAIN + VIO(mA)={0:F2}", averageVAUX_VIO_VMAIN);

            // Same combining rule for the maxima.
            double maxVAUX = summaryData.VAUX.Stats.Stats_Max(-9999);
            double maxVIO = summaryData.VIO.Stats.Stats_Max(-9999);
            double maxVMAIN = summaryData.VMAIN.Stats.Stats_Max(-9999);
            double maxVAUX_VIO_VMAIN = 0.0;

            if (maxVAUX != -9999)
            {
                maxVAUX_VIO_VMAIN = maxVAUX_VIO_VMAIN + maxVAUX;
            }
            if (maxVIO != -9999)
            {
                maxVAUX_VIO_VMAIN = maxVAUX_VIO_VMAIN + maxVIO;
            }
            if (maxVMAIN != -9999)
            {
                maxVAUX_VIO_VMAIN = maxVAUX_VIO_VMAIN + maxVMAIN;
            }
            if (maxVAUX_VIO_VMAIN == 0.0)
            {
                maxVAUX_VIO_VMAIN = -9999;
            }

            writeHdlr.WriteLine("Max VAUX + VMAIN + VIO(mA)={0:F2}", maxVAUX_VIO_VMAIN);


            //Extended Week Number Rollover Test

            if (rollOverTest)
            {
                // Runs only under the inherited rollOverTest flag and walks samples in log order,
                // looking only at those whose Nav Valid value is 0. GPS and BDS week numbers are
                // tracked separately: once a nonzero week is seen, each later one must equal it or
                // be one higher, e.g. 100 then 101 passes and 100 then 102 fails. Weeks of 0 or
                // less are ignored, and any failure ends the walk.
                bool isThereGps = false;
                bool isThereBDS = false;
                string technologyContraint = string.Empty;
                string resultEw = "Pass";
                string resultTow = "Pass";
                double prevWeek = 0.0;
                double currWeek = 0.0;

                foreach (ReportFields sample in context.Data)
                {
                    NavValidReportField nav_valid = (NavValidReportField)sample.FieldsMap["Nav Valid"];

                    if (nav_valid.Value == 0)   //nav is valid
                    {
                        StringReportField timeSource_field = (StringReportField)sample.FieldsMap["Time Source"];
                        DoubleReportField ews_field = (DoubleReportField)sample.FieldsMap["Extended Week Number"];
                        DoubleReportField tow_field = (DoubleReportField)sample.FieldsMap["TOW"];

                        if (timeSource_field.Value.Equals("GPS"))
                        {
                            if (!isThereGps)
                            {
                                isThereGps = true;
                                technologyContraint = "_GPS";
                            }
                            if (ews_field.Value > 0)   //extended week number is supported in message
                            {
                                if (prevWeek != 0 && ews_field.Value != prevWeek + 1
                                    && ews_field.Value != prevWeek)
                                {
                                    resultEw = "Fail";
                                    break;
                                }

                                prevWeek = ews_field.Value;
                            }
                           

                        }
                        else if (timeSource_field.Value.Equals("BDS"))
                        {
                            if (!isThereBDS)
                            {
                                isThereBDS = true;
                                technologyContraint += "_BDS";
                            }

                            if (ews_field.Value > 0)   //extended week number is supported in message
                            {
                                if (currWeek != 0 && ews_field.Value != currWeek + 1
                                    && ews_field.Value != currWeek)
                                {
                                    resultEw = "Fail";
                                    break;
                                }

                                currWeek = ews_field.Value;
                            }
                        }

                        // A TOW of 604800 (7 × 86400) or more fails the TOW check and ends the
                        // walk.
                        if (tow_field.Value >= 604800)
                        {
                            resultTow = "Fail";
                            break;
                        }
                    }

                }
                // A week failure breaks out before TOW is checked for that sample, so it is
                // reported as a TOW failure as well.
                if (resultEw == "Fail")
                {
                    resultTow = "Fail";
                }
                // The label is "_GPS", "_BDS" or, with GPS seen first, "_GPS_BDS"; it stays empty
                // when neither source appears in a valid sample.
                writeHdlr.WriteLine("Technology Constraint={0}", technologyContraint);
                writeHdlr.WriteLine("Extended WN RollOver={0}", resultEw);
                writeHdlr.WriteLine("TOW RollOver={0}", resultTow);

            }

            //Calendar year rollover - GSD5t
            if (isCalendarRollOverTest)
            {
                // Runs only under the inherited isCalendarRollOverTest flag. A sample at 12/31
                // 11:59 with seconds above 50 and PM arms the check and remembers its year; the
                // next dated sample must be 1/1 of the following year or still 12/31 at 11:59,
                // otherwise the test fails. Any parse or index error also gives Fail.
                string resultCalendarTest = "Pass";
                try
                {
                    bool isRollOver = false;
                    short prevYear = 0;
                    foreach (ReportFields sample in context.Data)
                    {
                        StringReportField calendarField = (StringReportField)sample.FieldsMap["Calendar Date"];   //full date:month/day/year hr:min:sec PM/AM
                        // Splitting on '/', ' ' and ':' yields month, day, year, hour, minute,
                        // second and AM/PM at indexes 0 to 6; the comparisons use unpadded text,
                        // so "1" matches while "01" would not.
                        string[] output = calendarField.ToString().Split(new char[] {'/', ' ', ':'});

                        //month/day/year hr:min:sec PM
                        if (!output[0].Contains("-9999"))
                        {
                            // An armed check is settled by the first dated sample after the arming
                            // one, then disarmed; the check below may re-arm it at once.
                            if (isRollOver)
                            {
                                // Year Y must be followed by Y + 1 on New Year's Day.
                                if (output[0].Equals("1") && output[1].Equals("1"))
                                {
                                    short year = Convert.ToInt16(output[2]);
                                    if (year == prevYear + 1)
                                    {
                                        resultCalendarTest = "Pass";
                                    }
                                    else
                                    {
                                        resultCalendarTest = "Fail";
                                        break;
                                    }
                                }
                                else if (!output[1].Equals("31") || !output[0].Equals("12") || !output[3].Equals("11") || !output[4].Equals("59"))
                                {
                                    // Any other date or time after arming means the rollover was
                                    // skipped or went backwards.
                                    resultCalendarTest = "Fail";
                                    break;
                                }
                                isRollOver = false;
                            }

                            // Samples whose date text begins with -9999 never reach this test,
                            // since the enclosing check skips them.
                            if (output[1].Equals("31") && output[0].Equals("12") && output[3].Equals("11") && output[4].Equals("59") && Convert.ToInt16(output[5]) > 50 && output[6].Equals("PM"))
                            {
                                isRollOver = true;
                                prevYear = Convert.ToInt16(output[2]);
                            }

                        }

                    }

                }
                catch
                {
                    resultCalendarTest = "Fail";
                }

                writeHdlr.WriteLine("Calendar Year RollOver={0}", resultCalendarTest);


            }

            // Ends the key=value block; the caption row and samples follow.
            writeHdlr.WriteLine(END_HEADER_LINE);

            // Only in this mode is a pass/fail entry recorded. tpath is the folder holding the
            // log, taken as the second-to-last piece of the full path split on backslashes, and
            // keys clsGlobal.TestsStatus, which is created on first use.
            if (SpecsFromIniFile)
            {
                var filenameSplit = gpsFileNameFull.Split('\\');
               
                string tpath = filenameSplit[filenameSplit.Length - 2];


                if (clsGlobal.TestsStatus == null)
                {
                    clsGlobal.TestsStatus = new Hashtable();
                }

                if (!clsGlobal.TestsStatus.ContainsKey(tpath))
                {
                    clsGlobal.TestsStatus.Add(tpath, new List<HighLevelTestStatus>());
                }

                // An entry is added at most once per folder and version: a version that contains,
                // or is contained in, an existing entry's version counts as a match, so later logs
                // with that version in the same folder add nothing.
                bool isSwExist = false;
                List<HighLevelTestStatus> tmpstatus = (List<HighLevelTestStatus>)clsGlobal.TestsStatus[tpath];

                foreach(HighLevelTestStatus htmpstat in tmpstatus)
                {
                    if (htmpstat.swVersion.Contains(swVersion) || swVersion.Contains(htmpstat.swVersion))
                    {
                        isSwExist = true; 
                        break;
                    }
                }

                if (!isSwExist)
                {
                    HighLevelTestStatus li = new HighLevelTestStatus();
                    // Receiver label defaults to its first value and is replaced by the first
                    // substring match in the chain below.
                    string hlrdr = "GSD5t";

                    li.swVersion = swVersion;

                    if (filenameSplit.Length >= 2)//read a raw data folder
                    {
                        // Relative link from the summary page back to the raw log in its folder.
                        li.rawDataPath = string.Format("..\\{0}\\{1}", filenameSplit[filenameSplit.Length - 2], gpsFileName);
                    }
                    else    // align raw data and summary html at the same folder
                    {
                        li.rawDataPath = string.Format("..\\LTA_Summary\\{0}", gpsFileName);
                    }

                    // Names here always end in .gps, so a dot exists and only the last extension
                    // is removed, e.g. run.1.gps becomes run.1.
                    li.rtRaiseFileSubPath = gpsFileName.Remove(gpsFileName.LastIndexOf('.'));

                    //GSD 5t by default
                    if (swVersion.Contains("5t"))
                    {
                        hlrdr = "GSD5t";
                    }
                    else if (swVersion.Contains("GSD5xp"))
                    {
                        hlrdr = "GSD5xp";
                    }
                    else if (swVersion.Contains("GSD4t"))
                    {
                        hlrdr = "GSD4t";
                    }
                    else if (swVersion.Contains("GSD4e"))
                    {
                        hlrdr = "GSD4e";
                    }

                    // Lookup keys and the four spec values, all starting at 0.0, are passed to
                    // getTestSpecFromFile by reference, and grading runs only when it returns
                    // true.
                    List<string> sts = new List<string>() { hlrdr, tpath, "OpenSky", "", "", tpath, "40" };
                    Hashtable specs = new Hashtable();
                    specs.Add("Pos-2D-50", 0.0);
                    specs.Add("Pos-2D-67", 0.0);
                    specs.Add("Pos-2D-95", 0.0);
                    specs.Add("DGPS", 0.0);
                    if (getTestSpecFromFile(sts, ref specs))
                    {
                        int isFail = 0; //default val

                        StringBuilder stbComnt = new StringBuilder();

                        // A percentile at or above its limit, or missing as -9999, counts as a
                        // failure and adds a note; each unboxing cast needs the spec value to be a
                        // boxed double.
                        if (_2dPercen50 >= (double)specs["Pos-2D-50"] || _2dPercen50 == -9999)
                        {
                            isFail += 1;
                            stbComnt.AppendFormat("2D 50% Accuracy = {0:F2}", _2dPercen50);
                        }

                        if (_2dPercen68 >= (double)specs["Pos-2D-67"] || _2dPercen68 == -9999)
                        {
                            isFail += 1 ;
                            stbComnt.AppendFormat("2D 68% Accuracy = {0:F2}", _2dPercen68);
                        }

                        if (_2dPercen95 >= (double)specs["Pos-2D-95"] || _2dPercen95 == -9999)
                        {
                            isFail += 1;
                            stbComnt.AppendFormat("2D 95% Accuracy = {0:F2}", _2dPercen95);
                        }

                        // DGPS is graded only when its limit is nonzero; usage at or below the
                        // limit fails, and that includes the -9999 no-data marker.
                        double need2D50DGPS = (double)specs["DGPS"];
                        if (dgps <= need2D50DGPS && need2D50DGPS != 0)
                        {
                            isFail += 1;
                            stbComnt.AppendFormat("DGPS usage = {0:F2}", dgps);
                        }

                        // One or more failures marks the entry FAIL with the gathered notes;
                        // otherwise it is PASS.
                        if (isFail != 0)
                        {
                            li.passFail = eTestStatus.FAIL;
                            li.shortComments = stbComnt.ToString();
                        }
                        else
                        {
                            li.passFail = eTestStatus.PASS;
                        }
                        // The builder, key list and spec table are emptied once grading is done.
                        stbComnt.Remove(0, stbComnt.Length);
                        sts.Clear();
                        specs.Clear();
                    }

                    // Detail link follows the same two-case layout as rawDataPath above.
                    if (filenameSplit.Length >= 2)  //read a raw data folder
                    {
                        li.detailReportPath = string.Format("..\\{0}\\LTASummary.html", filenameSplit[filenameSplit.Length - 2]);
                    }
                    else // align raw data and summary html at the same folder
                    {
                        li.detailReportPath = string.Format("..\\LTA_Summary\\LTASummary.html");
                    }

                    ((List<HighLevelTestStatus>)clsGlobal.TestsStatus[tpath]).Add(li);
                }
            }

            // Caption line and one line per sample, in the order SaveCollected stored them.
            writeHdlr.WriteLine(summaryData.CaptionString());
            foreach (ReportFields sample in context.Data)
            {
                writeHdlr.WriteLine(sample.ToString());
            }
        }

        /////////////////////////////////////////////////////
        //  functions read gps file 
        /////////////////////////////////////////////////////
        private void readLTAMsgDataFromFile(string fileName)
        {
            // Parses one log line by line and writes its CSV. One epoch stays pending in
            // context.FixData: a 41 line, or a 67,1 line with a new time of week, flushes the
            // previous epoch through SaveCollected before starting the next, and time holds the
            // last accepted TOW so that messages within 0.05 of it join the same epoch. Other line
            // types only fill slots of the pending epoch. A parse error stops reading, but rows
            // saved so far are still written.
            double time = 0.0;
            double tow = 0.0;
            double TOWMin = 0.0;
            if (string.IsNullOrEmpty(fileName))
                return;

            if (!File.Exists(fileName))
                return;

            FileInfo fileInfo = new FileInfo(fileName);
            // The extension test is case-insensitive, so .GPS is accepted too.
            if (fileInfo.Extension.ToLower() != ".gps")
                return;

            DirectoryInfo dir = fileInfo.Directory;
            // Output goes into an LTA_CSV folder beside the log, created here if DoReport has not
            // already done so.
            string csvPath = dir.FullName + "\\LTA_CSV\\";
            if (!Directory.Exists(csvPath))
                Directory.CreateDirectory(csvPath);

            // Replace swaps each occurrence of the extension text in the name, e.g. log.gps
            // becomes log.csv.
            string csv = csvPath + fileInfo.Name.Replace(fileInfo.Extension, ".csv");

            // A fresh context per log keeps statistics from mixing between files; _rxNavData is
            // also reset and given the reference position.
            LTAContext context = new LTAContext();
            _rxNavData.initialize();
            _rxNavData.RefLat = RefPosition.latitude;
            _rxNavData.RefLon = RefPosition.longitude;
            _rxNavData.RefAlt = RefPosition.altitude;

            string version = "Version Unknown";
            StreamReader readHdlr = new StreamReader(fileName);
            if (readHdlr == null)
                return;
            string strLine = string.Empty;

            // Used only when SpecsFromIniFile is set: lines before the first "Start logging for"
            // line are skipped, except version lines, which are handled before this check.
            bool isFoldingFileStart = false;

            try
            {
                while ((strLine = readHdlr.ReadLine()) != null)
                {
                    if (string.IsNullOrEmpty(strLine))
                        continue;

                    // get version
                    if (strLine.Contains("SW Version:"))
                    {
                        // Version is the text after the first colon on the line. Characters
                        // outside the apostrophe-to-tilde range become spaces, then '<', '=' and
                        // '>' do too, so the value cannot put another '=' into the "SW Version="
                        // header line; the last such line in the log wins.
                        int s = strLine.IndexOf(":");
                        version = strLine.Substring(s, strLine.Length - s);
                        version = version.TrimStart(':');
                        version = Regex.Replace(version, @"[^\u0027-\u007E]", " ");
                        version = Regex.Replace(version, @"[\u003C-\u003E]", " ");
                        version = version.Trim();
                        continue;
                    }
                    
                    if (SpecsFromIniFile && !isFoldingFileStart)
                    {
                        if (!strLine.Contains("Start logging for"))
                            continue;
                        else
                        {
                            isFoldingFileStart = true;
                        }
                    }


                    // Collect data
                    // NavData Message
                    if (strLine.StartsWith("41,"))
                    {
                        // A new 41 line closes the pending epoch first. If its TOW is within 0.05
                        // of the last accepted time the new fix is dropped, e.g. last time 100.00
                        // with TOW 100.03 discards it, while TOW 100.10 starts a new epoch.
                        if (context.FixData != null)
                        {
                            context.SaveCollected(RefPosition);
                        }
                        // Spaces are removed before the line is converted to a field table.
                        strLine = strLine.Replace(" ", "");
                        Hashtable tempHashtable = clsGlobal.g_Protocols.ConvertCSVToHash(41, -1, "SSB", strLine);
                        context.FixData = FixData.CreateFromMessage41(tempHashtable);
                        tow = context.FixData.TOW;
                        if (Math.Abs(tow - time) > 0.05)
                        {
                            time = tow;
                        }
                        else
                        {
                            context.FixData = null;
                        }
                    }
                    else if (strLine.Contains("### Current Measure"))
                    {
                        // Each reading overwrites the previous one, so only the last before the
                        // flush reaches the row.
                        context.PowerUsage = PowerMeasurementData.CreateFromGPSLine(strLine);
                        continue;
                    }
                    else if (strLine.StartsWith("67,16") && context.SatellitesInTrack.Satellites == null)
                    {
                        // Channel Message from GPS
                        context.SatellitesInTrack.UpdateFromMessage67_16GpsLine(strLine);
                        continue;
                    }
                    else if (strLine.StartsWith("67,1,") || strLine.StartsWith("67,01,"))
                    {
                        // MeasNavData Message
                        BaseMessage msg = Factory.Instance().CreateFromString(strLine);
                        // A first parse reads only the TOW, to decide whether this line starts a
                        // new epoch; the fix is then built again from the same message.
                        TOWMin = FixData.CreateFromMessage67_1(msg).TOW;
                        // A 67,1 line within 0.05 of the last time replaces the pending fix
                        // without saving, so the later message's fields win for that epoch; a
                        // different time flushes the pending fix first, and with no pending fix
                        // the new one is simply stored.
                        if (context.FixData != null && Math.Abs(TOWMin - time) > 0.05)
                        {
                            context.SaveCollected(RefPosition);

                            context.FixData = FixData.CreateFromMessage67_1(msg);
                        }
                        else
                        {
                            context.FixData = FixData.CreateFromMessage67_1(msg);
                        }

                        // Unlike the 41 branch, time is updated on every 67,1 line, even one that
                        // joined the pending epoch.
                        context.SatellitesInFix = SatellitesInFixData.GetDataFromMsg6701(strLine);
                        time = TOWMin;
                    }
                    else if(strLine.StartsWith("91,3,"))  //Agc gain message
                    {
                        
                        // Both gains go through Convert.ToByte, so stored values lie in 0–255; a
                        // decoded value outside that range throws and ends reading of the log.
                        Hashtable ht = clsGlobal.g_Protocols.ConvertCSVToHash(91, 3, "SSB", strLine);
                        context.AGCGain_GPS_GAL = Convert.ToByte(((OutputMsg)ht["AGC Gain1"]).decodeValue);
                        context.AGCGain_GLO_BDS = Convert.ToByte(((OutputMsg)ht["AGC Gain2"]).decodeValue);                        
                    }

                }
                // Flushes the last pending epoch, which no later line is left to close.
                if (context.FixData != null)
                {
                    context.SaveCollected(RefPosition);
                }
            }
            catch (System.Exception e)
            {
                // Reading errors are shown only when clsGlobal.ShowExceptionErr is set; the method
                // then goes on to write whatever rows were saved.
                if (clsGlobal.ShowExceptionErr)
                {
                    MessageBox.Show("Exception when detection Version-  " + e.ToString() + "\n\nStack Trace: " + e.StackTrace);
                }
                if (readHdlr != null)
                {
                    readHdlr.Close();
                }
            }

            // The reader is closed once reading ends, whether or not it failed.
            if (readHdlr != null)
            {
                readHdlr.Close();
            }

            // The CSV is created, replacing any file of that name, even after a reading failure;
            // the finally block disposes the writer, which also flushes it, even if WriteSummary
            // throws.
            StreamWriter writeHdlr = new StreamWriter(csv);
            try
            {
                WriteSummary(context, writeHdlr, fileName, fileInfo.Name, version);
            }
            finally
            {
                if (writeHdlr != null)
                {
                    writeHdlr.Dispose();
                }
            }
        }
    }
}
