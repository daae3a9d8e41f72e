/*
 * Turns receiver reset-test logs into one CSV row per reset, and reads such CSVs back into an XML
 * and HTML summary. DoReport uses plain-text NMEA logs when the directory holds any .txt whose
 * path lacks "error"; otherwise it uses binary .gp2 logs. Every log is parsed twice, once plain
 * and once in position-bias mode, and each pass writes its own CSV. A line loop splits a log into
 * resets at start markers and gates fix messages with addData and doNotAddData; it feeds lines to
 * a ResetStatus, whose FixDataCompleted trackers capture the first fix, its satellites and its
 * time, and StatsToCsvLine turns each ResetStatus into a TTFFFields row. Receiver type and RF
 * delay settings travel through clsGlobal, so each pass resets them before reading, and
 * Summary_Reset aggregates rows through ReadHeader and ProcessFile per SW version, environment and
 * site.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Common;
using Msg;
using SolraRel.Analysis;
using SolraRel.Data;
using SolraRel.General;
using SolraRel.MessageHandling;
using SolraRel.Utilities;

namespace SolraRel.Reporting
{
    public partial class TTFFReport : Report
    {
        /// <summary>
        /// Directory scanned for logs; every output path in the processing methods is built from it
        /// by plain string concatenation with a backslash.
        /// </summary>
        string m_Dir;
        /// <summary>
        /// Describes one TTFF CSV row, with one public field per column value. StatsToCsvLine uses
        /// this class to build rows and ProcessFile uses it to parse them again.
        /// </summary>
        protected class TTFFFields : ReportFields
        {
            /// <summary>
            /// Maps a clsGlobal.TTFFReportTypeEnum value, passed as an int, to the TTFF field of
            /// this row that it names; for example TTFFReset returns the TTFFReset field. Only five
            /// TTFF fields can be selected: TTFFReportDR has no case here, and any unlisted value
            /// throws ArgumentException with the number in the message.
            /// </summary>
            public DoubleReportField GetTTFFFieldByType(int TTFFReportType)
            {
                switch (TTFFReportType)
                {
                    case (int)clsGlobal.TTFFReportTypeEnum.TTFFReport:      return TTFFReport;
                    case (int)clsGlobal.TTFFReportTypeEnum.TTFFSolraRel:    return TTFFSolraRel;
                    case (int)clsGlobal.TTFFReportTypeEnum.TTFFReset:       return TTFFReset;
                    case (int)clsGlobal.TTFFReportTypeEnum.TTFFAided:       return TTFFAided;
                    case (int)clsGlobal.TTFFReportTypeEnum.TTFFFirstNav:    return TTFFFirstNav;
                    default: throw new ArgumentException("Invalid TTFFReportType " + TTFFReportType.ToString());
                }
            }

            /// <summary>
            /// Returns all of the fields declared below, in the order listed. The array and the
            /// declarations have to be kept in step when a column is added or moved.
            /// </summary>
            protected override ReportField[] GetFields()
            {
                return new ReportField[]
                {
                    TOW, ResetNumber, ResetType, TTFFReport, TTFFSolraRel, TTFFReportDR , TTFFReset, TTFFAided, TTFFFirstNav, FirstFix2DPositionError, FirstFixVerticalPositionError, MeasLat, MeasLon, MeasAlt, RefLat, RefLon, RefAlt, 
                    MeasSOG, TimeErr, TimeUncer, FreqErr, FreqUncer, CNo, AvrCNo, NumSVsInFix, AidingFlags, FirstFixTOW, EphStatus,
                    NumGPSInFix, NumGlonassInFix,NumSBASInFix, NumBDSInFix, NumGALInFix, HDOP, EHPE, TTFFWithBDS,TTFFWithGAL, AvrCnoGPSInFix, AvrCnoGlonassInFix, 
                    AvrCnoBDSInFix,AvrCnoGALInFix , AvrBDSCNoWithBDS , AvrGALCNoWithGAL,
                    AGCGain_GPS_GAL, AGCGain_GLO_BDS, VAUX, VMAIN, VIO
                };
            }
                   
            public TOWReportField TOW = new TOWReportField();
            public ResetNumberReportField ResetNumber = new ResetNumberReportField();
            public ResetTypeReportField ResetType = new ResetTypeReportField();
            /// <summary>
            /// Main TTFF column and the one ProcessFile samples. StatsToCsvLine fills it from
            /// FixedTTFF, from FixedDR on DR receivers, or from the reset message's TTFFReset when
            /// that value is positive and smaller and the pass is not in position-bias mode.
            /// </summary>
            public TTFFReportReportField TTFFReport = new TTFFReportReportField();            
            /// <summary>
            /// Always the plain tracker's FixedTTFF, set only when that tracker reached a fix, so
            /// it keeps the log-derived time even where TTFFReport was replaced by TTFFReset.
            /// </summary>
            public TTFFSolraRelReportField TTFFSolraRel = new TTFFSolraRelReportField();
            /// <summary>
            /// Filled only for DR receivers, with the same FixedDR value that also goes into
            /// TTFFReport.
            /// </summary>
            public TTFFReportDRReportField TTFFReportDR = new TTFFReportDRReportField();
            public TTFFResetReportField TTFFReset = new TTFFResetReportField();
            public TTFFAidedReportField TTFFAided = new TTFFAidedReportField();
            public TTFFFirstNavReportField TTFFFirstNav = new TTFFFirstNavReportField();
            /// <summary>
            /// Horizontal and vertical error of the first fix against RefPosition;
            /// fillFixedInfoToFieldCSV fills them only when the fix passed its validity check.
            /// </summary>
            public PositionError2DReportField FirstFix2DPositionError = new PositionError2DReportField();
            public PositionErrorVerticalReportField FirstFixVerticalPositionError = new PositionErrorVerticalReportField();
            public MeasLatReportField MeasLat = new MeasLatReportField();
            public MeasLonReportField MeasLon = new MeasLonReportField();
            public MeasAltReportField MeasAlt = new MeasAltReportField();
            public RefLatReportField RefLat = new RefLatReportField();
            public RefLonReportField RefLon = new RefLonReportField();
            public RefAltReportField RefAlt = new RefAltReportField();
            public MeasSOGReportField MeasSOG = new MeasSOGReportField();
            public TimeErrReportField TimeErr = new TimeErrReportField();
            public TimeUncerReportField TimeUncer = new TimeUncerReportField();
            public FreqErrReportField FreqErr = new FreqErrReportField();
            public FreqUncerReportField FreqUncer = new FreqUncerReportField();
            /// <summary>
            /// Multi-value column. fillFixedInfoToFieldCSV writes per-satellite average C/N0 into
            /// CNo.Values, skipping satellites below 1, until the array is full.
            /// </summary>
            public CNoReportField CNo = new CNoReportField();
            public AverageCNoReportField AvrCNo = new AverageCNoReportField();
            public NumSVsInFixReportField NumSVsInFix = new NumSVsInFixReportField();
            public AidingFlagsReportField AidingFlags = new AidingFlagsReportField();
            /// <summary>
            /// TOW of the first fix. StatsToCsvLine sets it from the plain tracker, then lets the
            /// BDS tracker and lastly the GAL tracker overwrite it when they have a fix.
            /// </summary>
            public FirstFixTOWReportField FirstFixTOW = new FirstFixTOWReportField();
            public EphStatusReportField EphStatus = new EphStatusReportField();
            public NumGPSInFixReportField NumGPSInFix = new NumGPSInFixReportField();
            public NumGlonassInFixReportField NumGlonassInFix = new NumGlonassInFixReportField();
            public NumSBASInFixReportField NumSBASInFix = new NumSBASInFixReportField();
            public NumBDSInFixReportField NumBDSInFix = new NumBDSInFixReportField();
            public NumGALInFixReportField NumGALInFix = new NumGALInFixReportField();
            public HDOPReportField HDOP = new HDOPReportField();
            public EHPEReportField EHPE = new EHPEReportField();
            public TTFFWithBDSReportField TTFFWithBDS = new TTFFWithBDSReportField();
            public TTFFWithGALReportField TTFFWithGAL = new TTFFWithGALReportField();
            public AvrCnoGPSInFixReportField AvrCnoGPSInFix = new AvrCnoGPSInFixReportField();
            public AvrCnoGlonassInFixReportField AvrCnoGlonassInFix = new AvrCnoGlonassInFixReportField();
            public AvrCnoBDSInFixReportField AvrCnoBDSInFix = new AvrCnoBDSInFixReportField();
            public AvrCnoGALInFixReportField AvrCnoGALInFix = new AvrCnoGALInFixReportField();
            public AvrBDSCNoWithBDSReportField AvrBDSCNoWithBDS = new AvrBDSCNoWithBDSReportField();
            public AvrGALCNoWithGALReportField AvrGALCNoWithGAL = new AvrGALCNoWithGALReportField();
            /// <summary>
            /// AGC gains are plain integers with captions given here. ResetStatus takes them from
            /// the latest 91,3 line passed to it, and they stay 0 on the NMEA path, which never
            /// parses that message.
            /// </summary>
            public IntReportField AGCGain_GPS_GAL = new IntReportField("AGC Gain GPS_GAL");
            public IntReportField AGCGain_GLO_BDS = new IntReportField("AGC Gain GLO_BDS");
            /// <summary>
            /// Supply voltages from the power measurement line, each built with the format string
            /// F6.
            /// </summary>
            public DoubleReportField VAUX = new DoubleReportField("VAUX", "F6");
            public DoubleReportField VMAIN = new DoubleReportField("VMAIN", "F6");
            public DoubleReportField VIO = new DoubleReportField("VIO", "F6");
        }
        /// <summary>
        /// Describes one row of the _LossOfFix.csv written by createFilesResetCSVFromGP2: the TOW
        /// of an invalid fix message seen after the first fix, the reset it belongs to, and that
        /// reset's first-fix TOW.
        /// </summary>
        protected class LossOfFixFields : ReportFields
        {
            /// <summary>
            /// Same mapping as TTFFFields.GetTTFFFieldByType, but the field returned belongs to a
            /// new TTFFFields built on each call, so its value is not tied to this object or to any
            /// row.
            /// </summary>
            public DoubleReportField GetTTFFFieldByType(int TTFFReportType)
            {
                TTFFFields T1FFFieldobj = new TTFFFields();
                switch (TTFFReportType)
                {
                    case (int)clsGlobal.TTFFReportTypeEnum.TTFFReport: return T1FFFieldobj.TTFFReport;
                    case (int)clsGlobal.TTFFReportTypeEnum.TTFFSolraRel: return T1FFFieldobj.TTFFSolraRel;
                    case (int)clsGlobal.TTFFReportTypeEnum.TTFFReset: return T1FFFieldobj.TTFFReset;
                    case (int)clsGlobal.TTFFReportTypeEnum.TTFFAided: return T1FFFieldobj.TTFFAided;
                    case (int)clsGlobal.TTFFReportTypeEnum.TTFFFirstNav: return T1FFFieldobj.TTFFFirstNav;
                    default: throw new ArgumentException("Invalid TTFFReportType " + TTFFReportType.ToString());
                }
            }
            /// <summary>
            /// Only these four fields form a loss-of-fix row, in this order.
            /// </summary>
            protected override ReportField[] GetFields()
            {
                return new ReportField[]
                {
                    TOW, ResetNumber, ResetType, FirstFixTOW
                };
            }
            /// <summary>
            /// Holds the TOW of the invalid fix message itself, not the TOW of the first fix, and
            /// uses its own field type, LossOfFixTOWReportField.
            /// </summary>
            public LossOfFixTOWReportField TOW = new LossOfFixTOWReportField();
            public ResetNumberReportField ResetNumber = new ResetNumberReportField();
            public ResetTypeReportField ResetType = new ResetTypeReportField();
            public FirstFixTOWReportField FirstFixTOW = new FirstFixTOWReportField();

        }

        /// <summary>
        /// Three-column reader, used only by ReadStaticRefPositionFromCsv, that pulls the reference
        /// latitude, longitude and altitude out of a TTFF row by caption.
        /// </summary>
        class RefPositionFields: ReportFields
        {
            public RefLatReportField Latitude = new RefLatReportField();
            public RefLonReportField Longitude = new RefLonReportField();
            public RefAltReportField Altitude = new RefAltReportField();

            protected override ReportField[] GetFields()
            {
                return new ReportField[]
                {
                    Latitude, Longitude, Altitude
                };
            }
        }
        /// <summary>
        /// Follows one reset until its first fix is fully described: the fix itself, the satellites
        /// used, a tracking snapshot and the ephemeris status. A ResetStatus owns up to four of
        /// these: a plain one, plus variants that accept a fix only with BDS, only with GAL, or
        /// only when it passes the DR check. Each tracker is fed every line and records its own
        /// times from StartT and StopT.
        /// </summary>
        class FixDataCompleted
        {
            /// <summary>
            /// Wait after the first fix before a 67,1 fix may become fixData; every construction in
            /// this file passes 0.
            /// </summary>
            private double _secAfterFirstFix;
            /// <summary>
            /// Select the tracker variant. withBds and withGal delay the system's fix time until
            /// that system is in the fix, and withDR additionally requires IsValidDR on the OSP
            /// path.
            /// </summary>
            private bool _withBds;
            private bool _withGal;
            private bool _withDR;

            /// <summary>
            /// Wall-clock text of the reset start and of the line being processed, copied in by
            /// ResetStatus before every call. GetFixedTime reads them at the moment a fix is
            /// accepted, so that line's time stamp becomes the TTFF.
            /// </summary>
            public string StartT;
            public string StopT;
            /// <summary>
            /// -9999 is the not-set marker for each of these times. ProcessFile later counts a TTFF
            /// of 0 or less as a miss.
            /// </summary>
            public double FixedTTFF = -9999;
            public double FixedDR = -9999;
            public double FixedBDS = -9999;
            public double FixedGAL = -9999;
            /// <summary>
            /// Set by ResetStatus from the blocking-DUT flag. On the OSP path it decides whether
            /// message 41 alone produces a complete first fix (true), or only records the first-fix
            /// time and leaves the rest to message 67,1 (false).
            /// </summary>
            public bool IsSSIV;
            /// <summary>
            /// Set once a valid GGA or GNS fix line has been accepted on the NMEA path; a GSV
            /// snapshot is kept only while it is true.
            /// </summary>
            public bool IsFixCheckForNMEA;

            /// <summary>
            /// Tracking snapshot. Its Satellites list stays null until a snapshot is accepted, and
            /// replacing it with a new object is how a rejected snapshot is discarded.
            /// </summary>
            public SatellitesInTrackData satellitesInTrack = new SatellitesInTrackData();
            /// <summary>
            /// Invalid fix messages that arrive after fixData is set, keyed by TOW. The sorted key
            /// order is the row order of the loss-of-fix output, and a repeated TOW is kept only
            /// once.
            /// </summary>
            public SortedDictionary <double, FixData > LossOfFixSortedDict =new SortedDictionary<double,FixData>();
            public SatellitesInFixData satellitesInFix;
            public FixData fixData;
            public string ephStatus;

            /// <summary>
            /// Filled from message 30 lines until ephStatus is set, then combined with
            /// satellitesInFix to build the ephemeris status string.
            /// </summary>
            private SatellitesStateData satellitesStateData = new SatellitesStateData();
            /// <summary>
            /// GSA lines seen after the accepted GGA or GNS fix line, held until the next RMC line
            /// turns them into satellitesInFix.
            /// </summary>
            private List<string> gsaList = new List<string>();
            /// <summary>
            /// The first accepted fix. fixData is usually the same object, but on the OSP path with
            /// IsSSIV false, message 41 sets only this and a later 67,1 fix supplies fixData.
            /// </summary>
            private FixData firstFixData;
            /// <summary>
            /// True from the accepted GGA or GNS fix line until an RMC line has processed at least
            /// one buffered GSA line.
            /// </summary>
            private bool isGGA;

            public FixDataCompleted(double secAfterFirstFix, bool withBds, bool withGal, bool withDR)
            {
                _secAfterFirstFix = secAfterFirstFix;
                _withBds = withBds;
                _withGal = withGal;
                _withDR = withDR;
            }

            /// <summary>
            /// Seconds of TOW between the current fixData and the first fix. Returns 0 when either
            /// is missing or both are the same object; for example, a first-fix TOW of 1000.0 and a
            /// fixData TOW of 1012.5 give 12.5.
            /// </summary>
            public double GetTimeFromFirstFix()
            {
                if (fixData != null &&
                   firstFixData != null &&
                   fixData != firstFixData)
                    return fixData.TOW - firstFixData.TOW;

                return 0;
            }

            /// <summary>
            /// Converts StartT and StopT to DateTime, takes the difference in seconds and removes
            /// clsGlobal.DelayTimeRF; for example, 35.5 s between the two texts with a delay of 5
            /// gives 30.5. Any text that Convert.ToDateTime cannot parse makes it return -9999.
            /// </summary>
            public double GetFixedTime()
            {
                try
                {
                    DateTime T1 = Convert.ToDateTime(StopT);
                    DateTime T2 = Convert.ToDateTime(StartT);
                    long TotalTicks = T1.Ticks - T2.Ticks;
                    double TimeofFix = TotalTicks / (double)TimeSpan.TicksPerSecond;
                    // DelayTimeRF is the Delay time header value, reset to 0 at the start of each
                    // pass; subtracting it makes the result count from StartT plus that many
                    // seconds.
                    return TimeofFix - clsGlobal.DelayTimeRF;
                }
                catch
                {
                    return -9999;
                }
            }

            /// <summary>
            /// NMEA counterpart of CollectDataFromLine. The first GGA or GNS line whose fix passes
            /// the validity checks becomes the first fix and is timed. The GSA lines that follow,
            /// up to an RMC line, give the satellites in that fix, and one GSV snapshot after the
            /// fix gives the tracking data. RMC lines also refresh speed, heading and date in
            /// CurrentPositionNMEA, which is passed by ref and shared by every tracker of the same
            /// reset.
            /// </summary>
            public void CollectDataFromLineForNMEA(string line, ref PositionInfo.PositionStruct CurrentPositionNMEA, bool IsPositionBias)
            {
                // GSV handling starts only after the first fix and stops once a snapshot is held.
                // A GSV line inside that window returns here whatever happens in the update.
                if (firstFixData != null)
                {
                    if (satellitesInTrack.Satellites == null)
                    {
                        if (line.StartsWith("$GPGSV") || line.StartsWith("$GLGSV") || line.StartsWith("$GBGSV") || line.StartsWith("$GAGSV"))
                        {
                            try
                            {
                               
                                satellitesInTrack.UpdateFromNMEA_GSV(line);
                                // A snapshot taken before any fix line has been accepted is thrown
                                // away by replacing the tracking data with a fresh object.
                                if (satellitesInTrack.Satellites != null && !IsFixCheckForNMEA)
                                {
                                     satellitesInTrack = new SatellitesInTrackData();
                                }
                               
                            }
                            catch
                            {
                            }
                            return;
                        }
                    }
                }
               
                // Fix lines are considered only until fixData is set. After that they fall through
                // to the RMC and GSA checks, which they do not match.
                if (fixData == null)
                {
                    if (line.StartsWith("$GPGGA") || line.StartsWith("$GNGNS") || line.StartsWith("$GLGNS") || line.StartsWith("$GPGNS") || line.StartsWith("$GBGNS") || line.StartsWith("$GAGNS"))
                    {
                        if (firstFixData != null)
                        {
                            return;
                        }
                        // The line is decoded through the global protocol table and turned into a
                        // FixData. CurrentPositionNMEA, last updated by RMC lines, is passed in by
                        // ref.
                        Hashtable lineHashTable = clsGlobal.g_Protocols.ConvertRawToHash_NMEAMsgs(line);
                        FixData fd = FixData.CreateFromFixedMessage(lineHashTable, ref CurrentPositionNMEA, IsSSIV);
                        // Plain mode needs IsValid; position-bias mode also needs IsNavValid. A
                        // rejected line leaves every field untouched, so the next fix line is
                        // tried.
                        if (!IsPositionBias)
                        {
                            if (!fd.IsValid)
                                return;
                        }
                        else if (!fd.IsValid || !fd.IsNavValid)
                            return;

                        IsFixCheckForNMEA = true;
                        // On the NMEA path a DR tracker uses the same IsValid and IsNavValid
                        // checks as the plain tracker, not IsValidDR.
                        if (!IsPositionBias)
                        {
                            if (_withDR)
                                if (!fd.IsValid)
                                    return;
                        }
                        else if (_withDR)
                            if (!fd.IsValid || !fd.IsNavValid)
                                return;

                        // Each time is taken from GetFixedTime at this line. The DR time is
                        // written only once, while the BDS and GAL times may later be reset to
                        // -9999 at the RMC line if GSA shows that system was not in the fix.
                        if (_withDR && FixedDR == -9999)
                            FixedDR = GetFixedTime();
                        if (_withBds)
                            FixedBDS = GetFixedTime();
                        if (_withGal)
                            FixedGAL = GetFixedTime();
                        // Sets the first fix, its TTFF and fixData together, so HasAllData's
                        // fixData test and the GSV window above both open from here.
                        if(firstFixData == null)
                        {
                            firstFixData = fd;
                            FixedTTFF = GetFixedTime();
                            this.fixData = fd;     
                        }
                        // Arms GSA buffering for this fix; the return keeps the fix line itself
                        // out of the RMC and GSA checks.
                        isGGA = true;
                        return;
                    }
                }
                // RMC is matched anywhere in the line, so any talker prefix is accepted. Speed and
                // course are copied into the shared CurrentPositionNMEA, and an empty or
                // unparsable value is stored as 0.
                if (line.Contains("RMC"))
                {
                    Hashtable lineHashTable = clsGlobal.g_Protocols.ConvertRawToHash_NMEAMsgs(line);
                    if (lineHashTable.ContainsKey("Speed Over Ground"))
                    {
                        try
                        {
                            string spdOvrGrnd = (string)lineHashTable["Speed Over Ground"];
                            if (!string.IsNullOrEmpty(spdOvrGrnd))
                            {
                                CurrentPositionNMEA.Speed = Convert.ToDouble(spdOvrGrnd);
                            }
                            else
                            {
                                CurrentPositionNMEA.Speed = 0;
                            }
                        }
                        catch
                        {
                            CurrentPositionNMEA.Speed= 0;
                        }
                    }
                    if (lineHashTable.ContainsKey("Course Over Ground"))
                    {
                        try
                        {
                            string crsOvrGrnd = (string)lineHashTable["Course Over Ground"];
                            if (!string.IsNullOrEmpty(crsOvrGrnd))
                            {
                                CurrentPositionNMEA.Heading = Convert.ToDouble(crsOvrGrnd);
                            }
                            else
                            {
                                CurrentPositionNMEA.Heading= 0;
                            }
                        }
                        catch
                        {
                            CurrentPositionNMEA.Heading = 0;
                        }
                    }
                    // The Hashtable indexer returns null for a missing Date key, so Date becomes
                    // null instead of the call throwing.
                    CurrentPositionNMEA.Date = (string)lineHashTable["Date"];

                    // The first fix takes the date and heading from every RMC line seen after it,
                    // so the values left at the end of collection are the last ones seen.
                    if (firstFixData != null)
                    {
                        firstFixData.CalendarDate = CurrentPositionNMEA.Date;
                        firstFixData.Heading = CurrentPositionNMEA.Heading;
                    }

                    // When at least one GSA line was buffered, isGGA is cleared and the BDS and
                    // GAL times are checked against the in-fix counts. With none buffered,
                    // satellitesInFix becomes an empty set and isGGA stays true, so later GSA
                    // lines are still buffered for the next RMC line.
                    if (isGGA)
                    {
                        try
                        {
                            SatellitesInFixData fixedsat = new SatellitesInFixData();
                            foreach (string gsa in gsaList)
                            {
                                fixedsat.UpdateFromNMEA_GSA(gsa);
                                isGGA = false;
                            }
                            gsaList.Clear();
                            satellitesInFix = fixedsat;
                            // Once the in-fix set is known, a BDS or GAL time is dropped if that
                            // system was not used in the fix.
                            if (!isGGA)
                            {
                                if (_withBds && fixedsat.BdsCount() == 0)
                                    FixedBDS = -9999;
                                if (_withGal && fixedsat.GalCount() == 0)
                                    FixedGAL = -9999;
                            }
                        }
                        catch
                        {
                        }
                    }

                }
                else if (line.Contains("GSA"))
                {
                    // GSA lines count only while isGGA is set. A line whose fourth comma field is
                    // empty is skipped, and a line with fewer than four fields throws out of this
                    // method.
                    if (isGGA)
                    {
                        string[] gsalines = line.Trim().Split(',');
                        if (gsalines[3] != string.Empty)
                            gsaList.Add(line);
                    }
                }
            }
            /// <summary>
            /// OSP/MivoMex binary path, fed with comma-decoded messages: 30 gives satellite state,
            /// 4 and 67,16 give tracking, 41 and 67,1 give fixes. It is only called until
            /// HasAllData() is true.
            /// </summary>
            public void CollectDataFromLine(string line, bool IsPositionBias)
            {
                // Message 30 lines feed satellite state only until ephStatus exists; after that
                // they pass through the whole chain without matching anything.
                if (ephStatus == null && line.StartsWith("30,"))
                {
                    satellitesStateData.UpdateStatusFromMessage30(line);
                }
                else if (firstFixData != null && satellitesInTrack.Satellites == null && line.StartsWith("4,"))
                {
                    // Message 4 tracking is used only by IsSSIV trackers, only after the first
                    // fix, and only until a snapshot is held. It is given satellitesInFix, and its
                    // InFixCount decides whether the snapshot is kept.
                    if (!IsSSIV)
                        return;
                    satellitesInTrack.UpdateFromMessage4GpsLine(line, satellitesInFix);
                    // A snapshot with at most one satellite counted as in fix is discarded and the
                    // next message 4 is tried; for example, an InFixCount of 1 is dropped and 2 is
                    // kept.
                    if (satellitesInTrack.Satellites != null &&
                        satellitesInTrack.InFixCount <= 1)
                    {
                        satellitesInTrack = new SatellitesInTrackData();
                        return;
                    }
                }
                else if (line.StartsWith("41,"))
                {
                    // A message 41 line seen before fixData is set is a first-fix candidate; one
                    // seen after goes to the loss-of-fix list if it is invalid. While firstFixData
                    // is set but fixData is not, 41 lines are ignored.
                    if (fixData == null)
                    {
                        if (firstFixData== null)
                        {
                            FixData fixd = FixData.CreateFromGPSLine41(line);

                            // Plain mode accepts IsValid, and position-bias mode needs IsNavValid
                            // as well; a rejected line is skipped and the next 41 line is tried.
                            if (!IsPositionBias)
                            {
                                if (!fixd.IsValid)
                                    return;
                            }
                            else if (!fixd.IsValid || !fixd.IsNavValid)
                                return;

                            if (IsSSIV)
                            {
                                if (_secAfterFirstFix != 0 && Utils.IsNearTOWLess(fixd.TOW, firstFixData.TOW + _secAfterFirstFix))
                                    return;

                                // The satellites in the fix come from the same 41 line. DR
                                // trackers also require IsValidDR, and the DR time is stamped only
                                // once.
                                SatellitesInFixData fixedsat = SatellitesInFixData.GetDataFromMsg41(line);
                                if (!IsPositionBias)
                                {
                                    if (_withDR)
                                        if (!fixd.IsValidDR())
                                            return;
                                }
                                else if (_withDR)
                                    if (!fixd.IsValidDR() || !fixd.IsNavValid)
                                        return;

                                if (_withDR && FixedDR == -9999)
                                    FixedDR = GetFixedTime();
                                // On SSIV receivers, message 41 completes the first fix by itself:
                                // the fix, the TTFF, the satellites, and the ephemeris string
                                // built from the message 30 state gathered so far.
                                if (firstFixData == null)
                                {
                                    firstFixData = fixd;
                                    FixedTTFF = GetFixedTime();
                                    fixData = fixd;
                                    satellitesInFix = fixedsat;
                                    ephStatus = satellitesStateData.GetStatusStringForSatellitesInFix(satellitesInFix);
                                    // A tracking snapshot that Utils.IsNearTOWLess places before
                                    // the fix, using the snapshot TOW plus 0.5 s against the fix
                                    // TOW, is discarded so that a later one can be collected.
                                    if (satellitesInTrack.Satellites != null &&
                                            Utils.IsNearTOWLess(satellitesInTrack.TOW + 0.5, fixData.TOW)
                                       )
                                    {
                                        satellitesInTrack = new SatellitesInTrackData();
                                        return;
                                    }
                                }
                              

                            }
                            else
                            {
                                // Without IsSSIV, message 41 only records the first-fix time and
                                // values, flagged with FromMsg41Fixed. fixData stays null, so the
                                // next valid 67,1 line completes the fix.
                                if (firstFixData == null)
                                {
                                    firstFixData = fixd;
                                    firstFixData.FromMsg41Fixed = true;
                                    FixedTTFF = GetFixedTime();
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // After the fix, every message 41 goes to CheckNfillLossOfFixSortedDict,
                        // which keeps only the invalid ones.
                        FixData lossfix = FixData.CreateFromGPSLine41(line);
                        CheckNfillLossOfFixSortedDict(lossfix);
                        return;
                    }
                }
                else if (line.StartsWith("67,1,") || line.StartsWith("67,01,"))
                {
                    // Message 67,1, written with or without a leading zero, is parsed through the
                    // Msg factory. It supplies fixData for every tracker whose IsSSIV is false.
                    if (fixData == null)
                    {
                        BaseMessage msg67_1 = Msg.Factory.Instance().CreateFromString(line);

                        FixData fixd = FixData.CreateFromMessage67_1(msg67_1);

                        if (!IsPositionBias)
                        {
                            if (!fixd.IsValid)
                                return;
                        }
                        else if (!fixd.IsValid || !fixd.IsNavValid)
                            return;

                        // With no earlier 41 fix, this line becomes the first fix and sets
                        // FixedTTFF. After a 41 first fix, only the values are refreshed from this
                        // line, so FixedTTFF keeps the time of the 41 line.
                        if (firstFixData == null)
                        {
                            firstFixData = fixd;
                            firstFixData.FromMsg41Fixed = false;
                            FixedTTFF = GetFixedTime();
                        }
                        else if (firstFixData.FromMsg41Fixed)
                        {
                            firstFixData.UpdateFirstFixValues(fixd);
                            firstFixData.FromMsg41Fixed = false;
                        }

                        if (_secAfterFirstFix != 0 &&
                            Utils.IsNearTOWLess(fixd.TOW, firstFixData.TOW + _secAfterFirstFix)
                            )
                        {
                            return;
                        }
                        SatellitesInFixData fixedsat = SatellitesInFixData.GetDataFromMsg6701(msg67_1);

                        // BDS and GAL trackers refuse a fix without a satellite of their system
                        // and wait for the next 67,1 line; the first one that has one sets
                        // FixedBDS or FixedGAL from this line's time. For example, a first fix at
                        // 30 s without BDS followed by a fix at 31 s with BDS gives FixedTTFF 30
                        // and FixedBDS 31.
                        if (_withBds)
                        {
                            if (fixedsat.BdsCount() == 0)
                                return;
                            FixedBDS = GetFixedTime();
                        }
                        if (_withGal)
                        {
                            if (fixedsat.GalCount() == 0)
                                return;
                            FixedGAL = GetFixedTime();
                        }
                        else if (_withDR)
                        {
                            // The DR check is the else branch of the GAL test, so the GAL tracker
                            // never applies it. Other trackers apply it only when built with
                            // withDR, and the DR time is stamped only once.
                            if (!IsPositionBias)
                            {
                                if (!fixd.IsValidDR())
                                    return;
                            }
                            else if (!fixd.IsValidDR() || !fixd.IsNavValid)
                                return;
                            if (FixedDR == -9999)
                                FixedDR = GetFixedTime();
                        }

                        // Accepting the fix sets fixData, the satellites and the ephemeris string
                        // together. From here on, 41 and 67,1 lines go to the loss-of-fix branches
                        // instead.
                        fixData = fixd;
                        satellitesInFix = fixedsat;
                        ephStatus = satellitesStateData.GetStatusStringForSatellitesInFix(satellitesInFix);
                        // As with message 41, a tracking snapshot from before this fix is
                        // discarded.
                        if (satellitesInTrack.Satellites != null &&
                            Utils.IsNearTOWLess(satellitesInTrack.TOW + 0.5, fixData.TOW)
                            )
                        {
                            satellitesInTrack = new SatellitesInTrackData();
                            return;
                        }

                    }
                    else
                    {
                        // 67,1 lines that arrive after the fix follow the same loss-of-fix path as
                        // message 41.
                        BaseMessage msg67_1 = Msg.Factory.Instance().CreateFromString(line);
                        FixData lossfix = FixData.CreateFromMessage67_1(msg67_1);
                        CheckNfillLossOfFixSortedDict(lossfix);
                        return;
                    }

                }
                else if (fixData == null || satellitesInTrack.Satellites == null)
                {
                    // Message 67,16 tracking is read while the fix is pending or no snapshot is
                    // held, so a snapshot can exist before the fix. The 0.5 s test at fix time
                    // then decides whether it stays.
                    if (line.StartsWith("67,16,"))
                    {
                        satellitesInTrack.UpdateFromMessage67_16GpsLine(line);
                        if (satellitesInTrack.Satellites != null &&
                            satellitesInTrack.InFixCount <= 1)
                        {
                            satellitesInTrack = new SatellitesInTrackData();
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Keeps only invalid fix messages, one per TOW; a second entry with the same TOW is
            /// dropped before SortedDictionary.Add could throw.
            /// </summary>
            private void CheckNfillLossOfFixSortedDict(FixData newFixData)
            {
                if (!newFixData.IsValid)
                {
                    if (LossOfFixSortedDict.ContainsKey(newFixData.TOW))
                        return;
                    LossOfFixSortedDict.Add(newFixData.TOW, newFixData);
                }
            }
            /// <summary>
            /// True once the fix, the satellites in fix, a tracking snapshot and the ephemeris
            /// string are all present. Nothing on the NMEA path sets ephStatus.
            /// </summary>
            public bool HasAllData()
            {
                return ( satellitesInFix != null &&
                        satellitesInTrack.Satellites != null &&
                        fixData != null &&
                        ephStatus != null
                        );
            }
        }
        /// <summary>
        /// Everything gathered for one reset: the reset message, the power measurement, the AGC
        /// gains and several FixDataCompleted trackers. Each log line goes through
        /// CollectDataFromLine (OSP) or CollectDataFromLineForNMEA. Both copy StartT and StopT into
        /// every tracker before forwarding, so each tracker times its own fix from the same line
        /// stamps.
        /// </summary>
        class ResetStatus
        {
            public int ResetNumber;
            public string StartT;
            public string StopT;
            /// <summary>
            /// Defaults to empty and is assigned from lastResetType just before the row is written.
            /// </summary>
            public string ResetType = string.Empty;

            /// <summary>
            /// The plain tracker exists for every reset. firstFixBds and firstFixGal exist only
            /// when IsRxSSIV is false, and firstFixDR is created on the first line after
            /// clsGlobal.IsRxTypeDR turns true.
            /// </summary>
            public FixDataCompleted firstFix = new FixDataCompleted(0, false, false,false);
            public ResetData resetData;
            public FixDataCompleted firstFixBds;
            public FixDataCompleted firstFixGal;
            public PowerMeasurementData powerUsageData;
            public FixDataCompleted firstFixDR;
            public bool IsRxSSIV;
            public int AGCGain_GPS_GAL;
            public int AGCGain_GLO_BDS;

            /// <summary>
            /// Passed by ref to every tracker of this reset on the NMEA path, so an RMC update made
            /// in one tracker's call carries over to the others.
            /// </summary>
            PositionInfo.PositionStruct CurrentPositionNMEA = new PositionInfo.PositionStruct();
            /// <summary>
            /// isRxSSIV comes from the DUT Product Family check in the create methods. It selects
            /// between the SSIV setup (plain tracker only, flagged IsSSIV) and the non-SSIV setup
            /// with extra BDS and GAL trackers.
            /// </summary>
            public ResetStatus(int resetNumber, bool isRxSSIV)
            {
                ResetNumber = resetNumber;
                IsRxSSIV = isRxSSIV;
                if (IsRxSSIV)
                {
                    firstFix.IsSSIV = IsRxSSIV;
                }
                else
                {
                    firstFixBds = new FixDataCompleted(0, true, false, false);
                    firstFixGal = new FixDataCompleted(0, false, true, false);
                }


            }

            /// <summary>
            /// Used by readGPSFile. IsRxSSIV is still false when it is tested here, so this
            /// overload always creates the BDS and GAL trackers.
            /// </summary>
            public ResetStatus(int resetNumber)
            {
                ResetNumber = resetNumber;
                if (IsRxSSIV)
                {
                    firstFix.IsSSIV = IsRxSSIV;
                }
                else
                {
                    firstFixBds = new FixDataCompleted(0, true, false, false);
                    firstFixGal = new FixDataCompleted(0, false, true, false);
                }
            }

            /// <summary>
            /// Reset data comes from the first 225,6 line and power data from the first line
            /// containing ### Current Measure, while the AGC gains are overwritten by every 91,3
            /// line. Each tracker present then receives the same line.
            /// </summary>
            public void CollectDataFromLine(string line, bool IsPositionBias = false)
            {
                if (resetData == null &&
                    line.StartsWith("225,6"))
                {
                    resetData = ResetData.CreateFromMessge225_6(line);
                }
                if (powerUsageData == null &&
                    line.Contains("### Current Measure"))
                {
                    powerUsageData = PowerMeasurementData.CreateFromGPSLine(line);
                }

                if (line.StartsWith("91,3,"))
                {
                    Hashtable m_AGCGain   = clsGlobal.g_Protocols.ConvertCSVToHash(91, 3, "SSB", line);
                    // Convert.ToByte throws for decoded values outside 0 to 255, and the exception
                    // leaves this method before any tracker sees the line.
                    AGCGain_GPS_GAL = Convert.ToByte(((OutputMsg)m_AGCGain["AGC Gain1"]).decodeValue);//GPS_GALIEO
                    AGCGain_GLO_BDS = Convert.ToByte(((OutputMsg)m_AGCGain["AGC Gain2"]).decodeValue);//GLONASS_BDS
                }

                firstFix.StartT = StartT;
                firstFix.StopT = StopT;
                firstFix.CollectDataFromLine(line, IsPositionBias);
                if (IsRxSSIV)
                {
                    firstFix.IsSSIV = IsRxSSIV;
                }

                // clsGlobal.IsRxTypeDR is set from the Receiver Type header line, so the DR
                // tracker appears on the first line after that header when the type is DR.
                if (clsGlobal.IsRxTypeDR)
                {
                    if (firstFixDR == null)
                        firstFixDR = new FixDataCompleted(0, false, false, true);
                    firstFixDR.StartT = StartT;
                    firstFixDR.StopT = StopT;
                    firstFixDR.CollectDataFromLine(line, IsPositionBias);
                }
                if (firstFixBds != null)
                {
                    firstFixBds.StartT = StartT;
                    firstFixBds.StopT = StopT;
                    firstFixBds.CollectDataFromLine(line, IsPositionBias);
                }
                if (firstFixGal != null)
                {
                    firstFixGal.StartT = StartT;
                    firstFixGal.StopT = StopT;
                    firstFixGal.CollectDataFromLine(line, IsPositionBias);
                }
            }

            /// <summary>
            /// Same fan-out for NMEA lines, without reset, power or AGC parsing;
            /// CurrentPositionNMEA is handed to each tracker by ref in turn.
            /// </summary>
            public void CollectDataFromLineForNMEA(string line, bool IsPositionBias = false)
            {
                firstFix.StartT = StartT;
                firstFix.StopT = StopT;
                firstFix.CollectDataFromLineForNMEA(line, ref CurrentPositionNMEA, IsPositionBias);
                if (IsRxSSIV)
                {
                    firstFix.IsSSIV = IsRxSSIV;
                }

                if (clsGlobal.IsRxTypeDR)
                {
                    if (firstFixDR == null)
                        firstFixDR = new FixDataCompleted(0, false, false, true);
                    firstFixDR.StartT = StartT;
                    firstFixDR.StopT = StopT;
                    firstFixDR.CollectDataFromLineForNMEA(line, ref CurrentPositionNMEA, IsPositionBias);
                }
                if (firstFixBds != null)
                {
                    firstFixBds.StartT = StartT;
                    firstFixBds.StopT = StopT;
                    firstFixBds.CollectDataFromLineForNMEA(line, ref CurrentPositionNMEA, IsPositionBias);
                }
                if (firstFixGal != null)
                {
                    firstFixGal.StartT = StartT;
                    firstFixGal.StopT = StopT;
                    firstFixGal.CollectDataFromLineForNMEA(line, ref CurrentPositionNMEA, IsPositionBias);
                }
            }

            /// <summary>
            /// Complete when the plain tracker, the reset message and the power measurement are all
            /// present. It also needs the DR tracker on DR receivers once that tracker exists, and
            /// the BDS and GAL trackers on non-SSIV receivers. The create loops stop feeding lines
            /// to a reset once this is true.
            /// </summary>
            public bool HasAllData()
            {
                bool hasAllDataFirstFixBds = true;
                bool hasAllDataFirstFixGal = true;
                bool hasAllDataFirstFixDR = true;
                if (clsGlobal.IsRxTypeDR)
                {
                    if (firstFixDR != null && !firstFixDR.HasAllData())
                        hasAllDataFirstFixDR = false;
                }
                if (!IsRxSSIV)
                {
                    // firstFixBds and firstFixGal are non-null whenever IsRxSSIV is false, because
                    // both constructors create them in that case.
                    hasAllDataFirstFixBds = firstFixBds.HasAllData();
                    hasAllDataFirstFixGal = firstFixGal.HasAllData();
                }
                return
                    firstFix.HasAllData() && hasAllDataFirstFixDR &&
                    resetData != null && hasAllDataFirstFixBds && hasAllDataFirstFixGal &&
                    powerUsageData != null;
            }
        }

        /// <summary>
        /// Keeps the log directory and the reference position used for position errors and for the
        /// Ref columns.
        /// </summary>
        public TTFFReport(string dir, PositionInLatLonAlt refPosition)
        {
            m_Dir = dir;
            RefPosition = refPosition;
        }

        /// <summary>
        /// Directory only; RefPosition is not assigned here.
        /// </summary>
        public TTFFReport(string dir)
        {
            m_Dir = dir;
        }

        /// <summary>
        /// Text after '=' on the last Protocol header line read. fillFixedInfoToFieldCSV looks for
        /// OSP in it to choose the DR validity test.
        /// </summary>
        private string _protocolType;
        /// <summary>
        /// Converts every .txt log in m_Dir into reset CSVs. For each log it moves an older
        /// run1_ttff.csv and run1_ttff_PositionBias.csv into ExtraInfo, deletes old run1.csv and
        /// run1_PositionBias.csv, and writes both again from run1.txt. A failing file is reported
        /// when ShowExceptionErr is set, and the next file is processed.
        /// </summary>
        public void ProcessResetFilesText()
        {
            try
            {
                DirectoryInfo mydir = new DirectoryInfo(m_Dir);
                FileInfo[] rawFiles = mydir.GetFiles("*.txt");
                // A directory without .txt files ends the pass without creating ExtraInfo.
                if (rawFiles.Length == 0)
                {
                    return;
                }
                string extralinfodir = m_Dir + @"\ExtraInfo\";
                if (!Directory.Exists(extralinfodir))
                {
                    Directory.CreateDirectory(extralinfodir);
                }
                foreach (FileInfo gpsFileName in rawFiles)
                {
                    // Logs whose full path contains "error" are skipped, which keeps the
                    // _error.txt outputs out of the input set.
                    if (gpsFileName.FullName.Contains("error"))
                        continue;
                    // The DR flag is global; clearing it for each file means only a Receiver Type
                    // line in this log can turn it on.
                    clsGlobal.IsRxTypeDR = false;
                    string baseName = gpsFileName.Name;
                    try
                    {
                        // Names are built by replacing the extension; for example, run1.txt gives
                        // run1_ttff.csv beside it and ExtraInfo\run1_ttff.csv as its new place.
                        string csvFileOld = gpsFileName.FullName.Replace(gpsFileName.Extension, "_ttff.csv");
                        string csvFileOldForPosBias = gpsFileName.FullName.Replace(gpsFileName.Extension, "_ttff_PositionBias.csv");

                        string csvFileNew = extralinfodir + baseName.Replace(gpsFileName.Extension, "_ttff.csv");
                        string csvFileNewForPosBias = extralinfodir + baseName.Replace(gpsFileName.Extension, "_ttff_PositionBias.csv");

                        // File.Move throws when the target exists, so an earlier copy in ExtraInfo
                        // is deleted first.
                        if (File.Exists(csvFileOld))
                        {
                            if (File.Exists(csvFileNew))
                                File.Delete(csvFileNew);

                            File.Move(csvFileOld, csvFileNew);
                        }

                        if (File.Exists(csvFileOldForPosBias))
                        {
                            if (File.Exists(csvFileNewForPosBias))
                                File.Delete(csvFileNewForPosBias);

                            File.Move(csvFileOldForPosBias, csvFileNewForPosBias);
                        }

                        string csvFile = gpsFileName.FullName.Replace(gpsFileName.Extension, ".csv");
                        if (File.Exists(csvFile))
                        {
                            File.Delete(csvFile);
                        }

                        string csvFileForPosBias = gpsFileName.FullName.Replace(gpsFileName.Extension, "_PositionBias.csv");
                        if (File.Exists(csvFileForPosBias))
                        {
                            File.Delete(csvFileForPosBias);
                        }

                        // The same log is read twice: once for the plain CSV, and once with
                        // IsPositionBias true for the _PositionBias CSV, whose fixes must also
                        // pass IsNavValid.
                        createFilesResetCSVFromNMEAText(gpsFileName.FullName, csvFile, clsGlobal.g_Protocols, false);
                        createFilesResetCSVFromNMEAText(gpsFileName.FullName, csvFileForPosBias, clsGlobal.g_Protocols, true);

                    }
                    catch (Exception ex)
                    {
                        if (clsGlobal.ShowExceptionErr)
                        {
                            MessageBox.Show(string.Format("Error process file {0}\n\n {1}", baseName, ex.Message) + "\n\nStack Trace: " + ex.StackTrace, "ERROR");
                        }
                    }

                }
            }
            catch
            {
            }
        }

      

        /// <summary>
        /// Reads one NMEA text log line by line and writes a CSV of selected header lines,
        /// END_HEADER_LINE, the caption row and one row per reset. Header lines are recognised by
        /// prefix and copied. A Reset Initial PC time line starts a reset, a Time out line ends
        /// one, and other lines go to the current ResetStatus while it is incomplete. Fix lines are
        /// held back only when an Indicator String header was seen or RF delay mode is on; then
        /// they count only while addData is set.
        /// </summary>
        private void createFilesResetCSVFromNMEAText(string txtFile, string csvFile, MsgFactory m_Protocols, bool IsPositionBias)
        {
            StreamWriter sw = new StreamWriter(csvFile);
            // Delay mode and delay time are global and are reset here, so a log without a Delay
            // time line does not inherit the previous log's values.
            clsGlobal.DelayTimeRF = 0;
            if (sw == null)
            {
                return;
            }
            int resetNumber = 0;

            // Reset type for each row. It starts as Unknown, then takes the last '-' part of Test
            // Name, and is overridden by any Reset Type line; for example, Test Name = TTFF-Hot
            // gives Hot.
            string lastResetType = "Unknown";

            string decoded = string.Empty;
            string startTime = string.Empty;
            string caption = string.Empty;
            string fixedTime = string.Empty;
            bool foundStart = false;
            // Set by an Indicator String header line. Afterwards, GGA and GNS lines are collected
            // only while addData is true.
            bool IsIndicatorFound = false;
            // Set when the DUT Product Family value contains the character 4, and passed to each
            // ResetStatus as isRxSSIV.
            bool IsDutBlocking = false;
            // Set by a Time out line, which writes the row itself, so the next reset start and the
            // end of file do not write it a second time.
            bool hasTimedOut = false;
            // Allows at most one SW Version line and puts it first, because ReadHeader reads the
            // first CSV line as the SW version. A DUT ID line that arrives first writes a
            // placeholder version.
            bool hasHeadersCopied = false;
            ResetStatus resetStats = null;
            clsGlobal.IsResetDelayRF = false;
            using (StreamReader sr = new StreamReader(txtFile))
            {
                TTFFFields t1ffFieldsObj = new TTFFFields();
                // addData is the gate that the indicator and RF delay checks read. doNotAddData
                // marks that the gate is shut and makes the next no-fix GGA or GNS line reopen it;
                // with both false, no gate is active.
                bool addData = false;
                bool doNotAddData = false;
                for (string line = sr.ReadLine(); line != null; line = sr.ReadLine())
                {
                    if (string.IsNullOrEmpty(line))
                        continue;
                    // The text from SW Version onward is written with every ':' turned into '='.
                    // For example, SW Version: X becomes SW Version= X, which matches ReadHeader's
                    // pattern.
                    if (line.Contains("SW Version"))
                    {
                        if (!hasHeadersCopied)
                        {
                            int aa = line.IndexOf("SW Version");
                            string SWversion = line.Substring(aa).Replace(':', '=');
                            sw.WriteLine(SWversion);
                            hasHeadersCopied = true;
                        }

                    }
                    else if (line.StartsWith("DUT ID"))
                    {
                        if (!hasHeadersCopied)
                        {
                            sw.WriteLine("SW Version = Not Detected");
                            hasHeadersCopied = true;
                        }
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Tool Name"))
                    {
                        sw.WriteLine(line);

                    }
                    else if (line.StartsWith("Test ID"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Test Name"))
                    {
                        sw.WriteLine(line);
                        int iindex = line.IndexOf('=');
                        string[] arrytest = line.Substring(iindex + 1).Trim().Split(new char[] { '-' });
                        lastResetType = arrytest[arrytest.Length - 1];
                    }
                    else if (line.StartsWith("Test Description"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Test Data Classification"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Test Group"))
                    {
                        sw.WriteLine(line);

                    }
                    else if (line.StartsWith("Test Run"))
                    {
                        sw.WriteLine(line);

                    }
                    else if (line.StartsWith("Test Start Time"))
                    {
                        sw.WriteLine(line);

                    }
                    else if (line.StartsWith("Test End Time"))
                    {
                        sw.WriteLine(line);

                    }
                    else if (line.StartsWith("Test Operator"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Test Station"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT Platform Type"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT Package Type"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT Product Family"))
                    {
                        sw.WriteLine(line);

                        // Split on '='. A value containing the character 4 anywhere marks the DUT
                        // as blocking for every reset that follows.
                        string[] arry = line.Split(new char[] { '=' });
                        if (arry.Length > 1)
                        {
                            if (arry[1].Trim().Contains('4'))
                            {
                                IsDutBlocking = true;
                            }
                        }
                    }
                    else if (line.StartsWith("DUT Comm Interface"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT Revision"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT Voltage"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT Power"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT Ref Freq"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT LNA"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT Manufacturer"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Antenna Source"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Temperature|"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Signal Level|"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Margin Level"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("TTFF 95% Limit"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("2D Position Error"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("TTFF Timeout"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Antenna Attenuation"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Protocol"))
                    {
                        // The protocol text is kept on the report object and stays in effect until
                        // another Protocol line replaces it.
                        sw.WriteLine(line);
                        int ia = line.IndexOf("=");
                        _protocolType = line.Substring(ia + 1);
                    }
                    else if (line.Contains("(255)\tTechnologies Use"))
                    {
                        int i = line.IndexOf("Technologies");
                        sw.WriteLine(line.Substring(i));
                    }
                    else if (line.Contains("(255)\tReceiver Type"))
                    {
                        // EndsWith("=DR") means only a line ending exactly in =DR, with no
                        // trailing space, makes the receiver DR.
                        int i = line.IndexOf("Receiver");
                        sw.WriteLine(line.Substring(i));
                        if (line.EndsWith("=DR"))
                        {
                            clsGlobal.IsRxTypeDR = true;
                        }
                        else
                        {
                            clsGlobal.IsRxTypeDR = false;
                        }
                    }
                    else if (line.Contains("(255)\tReset Type"))
                    {
                        // The reset type after '=' replaces the one from Test Name for all
                        // following resets.
                        int i = line.IndexOf("Reset Type");
                        sw.WriteLine(line.Substring(i)); i = line.IndexOf("=");
                        lastResetType = line.Substring(i + 1);
                    }
                    else if (line.Contains("(255)\tIndicator String"))
                    {
                        IsIndicatorFound = true;
                    }
                    else if (line.Contains("(255)\tDelay time"))
                    {
                        // Turns on RF delay mode: start commands no longer open the gate, the RF
                        // On and Off markers do instead, and GetFixedTime subtracts the parsed
                        // seconds. A value int.TryParse cannot read sets DelayTimeRF to 0.
                        int i = line.IndexOf("Delay time");
                        sw.WriteLine(line.Substring(i));
                        clsGlobal.IsResetDelayRF = true;
                        int.TryParse(line.Substring(line.IndexOf('=') + 1).Trim(), out clsGlobal.DelayTimeRF);
                    }
                    else if (line.Contains("(255)\tNumber of Samples"))
                    {
                        // The Number of Samples line closes the header. END_HEADER_LINE and the
                        // caption row are written right after it, so reset rows land below the
                        // captions only if this line comes before the first reset.
                        int i = line.IndexOf("Number of Samples");
                        sw.WriteLine(line.Substring(i));
                        sw.WriteLine(END_HEADER_LINE);
                        sw.WriteLine(t1ffFieldsObj.CaptionString());
                    }
                    else
                    {
                        // A Ref Location line sets the reference position from its next three
                        // comma fields; for example, Ref Location,1.5,2.5,30 gives latitude 1.5,
                        // longitude 2.5 and altitude 30. A parse failure keeps whatever had
                        // already been assigned.
                        if (line.Contains("Ref Location"))
                        {
                            int i = line.IndexOf("Ref Location");
                            string[] refPoints = line.Substring(i).Split(new char[] { ',' });

                            try
                            {
                                this.RefPosition.latitude = Convert.ToDouble(refPoints[1]);
                                this.RefPosition.longitude = Convert.ToDouble(refPoints[2]);
                                this.RefPosition.altitude = Convert.ToDouble(refPoints[3]);
                            }
                            catch
                            {
                            }
                            continue;
                        }

                        else if (line.Contains("$PSRF101"))
                        {
                            // $PSRF101 shuts the gate until a no-fix line or a start command
                            // reopens it.
                            addData = false;
                            doNotAddData = true;
                        }
                        else if (line.Contains("$PSRF150") || line.Contains("$PSRFGNSSTART") || line.Contains("$PSRF100"))
                        {
                            // Start commands open the gate only inside a reset and only when RF
                            // delay mode is off.
                            if (foundStart && !clsGlobal.IsResetDelayRF)
                            {
                                doNotAddData = false;
                                addData = true;
                            }
                        }
                        else if (line.Contains("(255)\tReset Initial PC time"))
                        {
                            // A new reset first writes the previous reset's row, unless a Time out
                            // already wrote it.
                            if (resetNumber > 0 && !hasTimedOut)
                            {
                                if (resetStats != null)
                                {
                                    resetStats.ResetType = lastResetType;
                                    sw.WriteLine(StatsToCsvLine(resetStats, IsPositionBias));
                                }
                            }

                            int i = line.IndexOf("(255)");
                            startTime = line.Substring(0, i).Trim();
                            // Reset numbers count from 1 in log order. startTime, the text before
                            // (255), is the base for every TTFF of this reset.
                            resetStats = new ResetStatus(++resetNumber, IsDutBlocking);
                            foundStart = true;
                            hasTimedOut = false;
                            continue;
                        }
                        else if (clsGlobal.IsResetDelayRF && (line.Contains("### Turn RF Off ###")))
                        {
                            addData = false;
                            doNotAddData = true;
                        }
                        else if (clsGlobal.IsResetDelayRF && (line.Contains("### Turn RF On ###")))
                        {
                            doNotAddData = false;
                            addData = true;
                        }
                        else if (line.Contains("(255)\tTime out"))
                        {
                            // A time out writes the current row at once and closes the reset. Data
                            // lines are ignored until the next start line, because foundStart is
                            // false.
                            if (resetStats != null)
                            {
                                resetStats.ResetType = lastResetType;
                                sw.WriteLine(StatsToCsvLine(resetStats, IsPositionBias));
                                hasTimedOut = true;
                            }
                            addData = false;
                            doNotAddData = true;
                            foundStart = false;
                        }
                        else if (foundStart && resetStats != null && !resetStats.HasAllData())
                        {
                            try
                            {
                                // In RF delay mode, every line is ignored while the gate is shut,
                                // not only fix lines.
                                if (clsGlobal.IsResetDelayRF && !addData)
                                {
                                    continue;
                                }
                                byte[] raw = HelperFunctions.HexToByte(line);

                                // The text before the first '(' is the line's time stamp and
                                // becomes StopT, and the NMEA sentence starts at the first '$'. A
                                // line without '(' or '$' throws and is dropped by the catch.
                                int j = line.IndexOf('(');
                                fixedTime = line.Substring(0, j).Trim();
                                resetStats.StartT = startTime;
                                resetStats.StopT = fixedTime;

                                int n = line.IndexOf("$");
                                decoded = line.Substring(n);

                                if (decoded.StartsWith("$GPGGA") || decoded.StartsWith("$GNGNS") || decoded.StartsWith("$GLGNS") || decoded.StartsWith("$GPGNS") || decoded.StartsWith("$GBGNS") || decoded.StartsWith("$GAGNS"))
                                {
                                    // While doNotAddData is set, a GPGGA line whose quality field
                                    // masked with 7 is 0 reopens the gate and is itself skipped.
                                    // So does a GNS line whose mode field is empty or contains
                                    // none of the listed letters. Any other fix line continues to
                                    // the indicator check.
                                    if (doNotAddData)
                                    {
                                        string[] ggaArry = decoded.Split(',');
                                        if (ggaArry[0] == "$GPGGA")
                                        {
                                            // TryParse writes 0 when the field cannot be read, so
                                            // an empty quality field counts as no fix. Masking
                                            // with 7 keeps the low three bits; for example, 6
                                            // stays 6 and 8 becomes 0.
                                            uint fixstatusVal = 1;
                                            uint.TryParse(ggaArry[6], out fixstatusVal);
                                            byte fixstatus = (byte)(fixstatusVal & 7);
                                            if (fixstatus == 0)
                                            {
                                                doNotAddData = false;
                                                addData = true;
                                                continue;
                                            }
                                        }
                                        else if (ggaArry[0].Contains("GNS"))
                                        {
                                            string fixstatusVal = string.Empty;
                                            // Any of the listed letters, in either case, anywhere
                                            // in the mode field counts as a fix.
                                            string pattern = @"[AaDdPpRrFfMmSsEe]";
                                            fixstatusVal = ggaArry[6];
                                            if (string.IsNullOrEmpty(fixstatusVal) || !Regex.IsMatch(fixstatusVal, pattern))
                                            {
                                                doNotAddData = false;
                                                addData = true;
                                                continue;
                                            }
                                        }
                                        else
                                            continue;

                                    }

                                    // With an Indicator String header, fix lines are collected
                                    // only while the gate is open.
                                    if (IsIndicatorFound && !addData)
                                    {
                                        continue;
                                    }
                                }

                                // The trackers receive the decoded sentence, not the whole log
                                // line.
                                resetStats.CollectDataFromLineForNMEA(decoded, IsPositionBias);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            //Last status
            if (resetNumber > 0 && !hasTimedOut)
            {
                // The last reset has no following start line, so its row is written here unless
                // its time out already wrote it.
                if (resetStats != null)
                {
                    resetStats.ResetType = lastResetType;
                    sw.WriteLine(StatsToCsvLine(resetStats, IsPositionBias));
                }
            }
            if (sw != null)
                sw.Close();
        }
       
        /// <summary>
        /// Converts every .gp2 log in m_Dir the way ProcessResetFilesText converts text logs. Older
        /// _ttff CSVs are archived under ExtraInfo\TTFF\. After both CSVs are written, it
        /// regenerates the matching .gps file and moves the .gp2 into ExtraInfo, so a later run no
        /// longer finds it in m_Dir.
        /// </summary>
        public void ProcessResetFilesGP2()
        {
            try
            {
                DirectoryInfo mydir = new DirectoryInfo(m_Dir);
                FileInfo[] gp2Files = mydir.GetFiles("*.gp2");
                if (gp2Files.Length == 0)
                {
                    return;
                }
                string basedir = m_Dir + @"\ExtraInfo\";
                // Old _ttff CSVs go to ExtraInfo\TTFF\ and the processed .gp2 goes to ExtraInfo\;
                // both folders are created on demand.
                string secondbasedir = m_Dir + @"\ExtraInfo\TTFF\";
                if (!Directory.Exists(secondbasedir))
                {
                    Directory.CreateDirectory(secondbasedir);
                }
                if (!Directory.Exists(basedir))
                {
                    Directory.CreateDirectory(basedir);
                }
                foreach (FileInfo gp2FileName in gp2Files)
                {
                    // The DR flag is cleared for each log, as it is for text logs.
                    clsGlobal.IsRxTypeDR = false;
                    string file2Dir = gp2FileName.Name;
                    try
                    {
                        string csvFileOld = gp2FileName.FullName.Replace(gp2FileName.Extension, "_ttff.csv");
                        string csvFileOldForPosBias = gp2FileName.FullName.Replace(gp2FileName.Extension, "_ttff_PositionBias.csv");

                        string csvFileNew = secondbasedir + file2Dir.Replace(gp2FileName.Extension, "_ttff.csv");
                        string csvFileNewForPosBias = secondbasedir + file2Dir.Replace(gp2FileName.Extension, "_ttff_PositionBias.csv");

                        string gpsFile = gp2FileName.FullName.Replace(gp2FileName.Extension, ".gps");

                        if (File.Exists(csvFileOld))
                        {
                            if (File.Exists(csvFileNew))
                                File.Delete(csvFileNew);

                            File.Move(csvFileOld, csvFileNew);
                        }

                        if (File.Exists(csvFileOldForPosBias))
                        {
                            if (File.Exists(csvFileNewForPosBias))
                                File.Delete(csvFileNewForPosBias);

                            File.Move(csvFileOldForPosBias, csvFileNewForPosBias);
                        }

                        string csvFileReset = gp2FileName.FullName.Replace(gp2FileName.Extension, ".csv");
                        if (File.Exists(csvFileReset))
                        {
                            File.Delete(csvFileReset);
                        }

                        string csvFileResetForPosBias = gp2FileName.FullName.Replace(gp2FileName.Extension, "_PositionBias.csv");
                        if (File.Exists(csvFileResetForPosBias))
                        {
                            File.Delete(csvFileResetForPosBias);
                        }


                        createFilesResetCSVFromGP2(gp2FileName.FullName, csvFileReset, clsGlobal.g_Protocols, false);
                        createFilesResetCSVFromGP2(gp2FileName.FullName, csvFileResetForPosBias, clsGlobal.g_Protocols, true);

                        // Any .gps beside the log is removed before
                        // HelperFunctions.ConvertGP2ToGPSFile regenerates it from this .gp2.
                        if (File.Exists(gpsFile))
                        {
                            File.Delete(gpsFile);
                        }
                        HelperFunctions.ConvertGP2ToGPSFile(true, gp2FileName.FullName, clsGlobal.g_Protocols);
                        // MoveTo throws if ExtraInfo already holds a file of that name. The catch
                        // below then reports it, after both CSVs and the .gps have been written.
                        gp2FileName.MoveTo(basedir + gp2FileName.Name);


                    }
                    catch (Exception ex)
                    {
                        if (clsGlobal.ShowExceptionErr)
                        {
                            MessageBox.Show(string.Format("Error process file {0}\n\n {1}", file2Dir, ex.Message) + "\n\nStack Trace: " + ex.StackTrace, "ERROR");
                        }
                    }

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Binary counterpart of createFilesResetCSVFromNMEAText. Header lines are handled the same
        /// way, but data lines carry hex text from A0 A2 onward, which m_Protocols decodes into
        /// comma-separated messages for ResetStatus.CollectDataFromLine. Reset starts depend on the
        /// reset type: PowerCycle resets start at a tagged (0) line after Power On, and others
        /// start at Reset Initial PC time or ON_OFF : LOW. Each written row also appends its
        /// loss-of-fix entries to a buffer, which becomes a _LossOfFix.csv and a numbered
        /// _error.txt at the end.
        /// </summary>
        private void createFilesResetCSVFromGP2(string gp2File, string csvFile, MsgFactory m_Protocols, bool IsPositionBias)
        {
            StreamWriter sw = new StreamWriter(csvFile);
            clsGlobal.DelayTimeRF = 0;
            if (sw == null)
            {
                return;
            }
            int resetNumber = 0;

            string lastResetType = "Unknown";

            string decoded = string.Empty;
            string startTime = string.Empty;
            // Text taken from the Indicator String header; outside RF delay mode, any later line
            // containing it reopens the gate.
            string indicatorStr = string.Empty;
            string fixedTime = string.Empty;
            bool foundStart = false;
            bool IsDutBlocking = false;
            // True once an Indicator String header has been read; from then on, fix messages are
            // collected only while addData is true.
            bool IsIndicatorStrHasError = false;
            bool hasTimedOut = false;
            bool hasHeadersCopied = false;
            // Set by a Power On line in PowerCycle tests; the next tagged (0) line with the listed
            // hex prefix then starts the reset.
            bool powerOnStart = false;
            // True right after a non-PowerCycle reset start. The first Sending Cold Reset after
            // setting technology constraint line that follows moves startTime to its own time
            // stamp and clears this flag.
            bool hasHdngMsgFromLostOfFix = false;
            ResetStatus resetStats = null;
            clsGlobal.IsResetDelayRF = false;
            // For example, run1.csv gives run1_LossOfFix.csv, and run1_PositionBias.csv gives
            // run1_PositionBias_LossOfFix.csv.
            string csvFileLossOfFix = csvFile.Replace(".csv","_LossOfFix.csv");
            // Loss-of-fix rows are buffered, and the file is written only when at least one row
            // was produced.
            StringBuilder swLossOfFix = new StringBuilder();
            using (StreamReader sr = new StreamReader(gp2File))
            {
                TTFFFields t1ffFieldsObj = new TTFFFields();
                bool addData = false;
                bool doNotAddData = false;
                for (string line = sr.ReadLine(); line != null; line = sr.ReadLine())
                {
                    if (string.IsNullOrEmpty(line))
                        continue;
                    if (line.Contains("SW Version"))
                    {
                        if (!hasHeadersCopied)
                        {
                            int aa = line.IndexOf("SW Version");
                            string SWversion = line.Substring(aa).Replace(':', '=');
                            sw.WriteLine(SWversion);
                            hasHeadersCopied = true;
                        }

                    }
                    else if (line.StartsWith("DUT ID"))
                    {
                        if (!hasHeadersCopied)
                        {
                            sw.WriteLine("SW Version = Not Detected");
                            hasHeadersCopied = true;
                        }
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Tool Name"))
                    {
                        sw.WriteLine(line);
                        
                    }
                    else if (line.StartsWith("Test ID"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Test Name"))
                    {
                        sw.WriteLine(line);
                        int iindex = line.IndexOf('=');
                        string[] arrytest = line.Substring(iindex + 1).Trim().Split(new char[]{'-'});
                        lastResetType = arrytest[arrytest.Length - 1];
                    }
                    else if (line.StartsWith("Test Description"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Test Data Classification"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Test Group"))
                    {
                        sw.WriteLine(line);

                    }
                    else if (line.StartsWith("Test Run"))
                    {
                        sw.WriteLine(line);

                    }
                    else if (line.StartsWith("Test Start Time"))
                    {
                        sw.WriteLine(line);

                    }
                    else if (line.StartsWith("Test End Time"))
                    {
                        sw.WriteLine(line);

                    }
                    else if (line.StartsWith("Test Operator"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Test Station"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT Platform Type"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT Package Type"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT Product Family"))
                    {
                        sw.WriteLine(line);

                        string[] arry = line.Split(new char[]{'='});
                        if (arry.Length > 1)
                        {
                            if (arry[1].Trim().Contains('4'))
                            {
                                IsDutBlocking = true;
                            }
                        }
                    }
                    else if (line.StartsWith("DUT Comm Interface"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT Revision"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT Voltage"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT Power"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT Ref Freq"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT LNA"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("DUT Manufacturer"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Antenna Source"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Temperature|"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Signal Level|"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Margin Level"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("TTFF 95% Limit"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("2D Position Error"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("TTFF Timeout"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Antenna Attenuation"))
                    {
                        sw.WriteLine(line);
                    }
                    else if (line.StartsWith("Protocol"))
                    {
                        sw.WriteLine(line);
                        int ia = line.IndexOf("=");
                        _protocolType = line.Substring(ia + 1);
                    }
                    else if (line.Contains("(255)\tTechnologies Use"))
                    {
                        int i = line.IndexOf("Technologies");
                        sw.WriteLine(line.Substring(i));
                    }
                    else if (line.Contains("(255)\tReceiver Type"))
                    {
                        int i = line.IndexOf("Receiver");
                        sw.WriteLine(line.Substring(i));
                        if (line.EndsWith("=DR"))
                        {
                            clsGlobal.IsRxTypeDR = true;
                        }
                        else
                        {
                            clsGlobal.IsRxTypeDR = false;
                        }
                    }
                    else if (line.Contains("(255)\tReset Type"))
                    {
                        int i = line.IndexOf("Reset Type");
                        sw.WriteLine(line.Substring(i)); i = line.IndexOf("=");
                        lastResetType = line.Substring(i + 1);
                    }
                    else if (line.Contains("(255)\tIndicator String"))
                    {
                        int i = line.IndexOf("Indicator");
                        sw.WriteLine(line.Substring(i));
                        indicatorStr = line.Substring(line.IndexOf('=') + 1).Trim();
                        IsIndicatorStrHasError = true;
                    }
                    else if (line.Contains("(255)\tDelay time"))
                    {
                        int i = line.IndexOf("Delay time");
                        sw.WriteLine(line.Substring(i));
                        clsGlobal.IsResetDelayRF = true;
                        int.TryParse(line.Substring(line.IndexOf('=') + 1).Trim(), out clsGlobal.DelayTimeRF);
                    }
                    else if (line.Contains("(255)\tNumber of Samples"))
                    {
                        int i = line.IndexOf("Number of Samples");
                        sw.WriteLine(line.Substring(i));
                        sw.WriteLine(END_HEADER_LINE);
                        sw.WriteLine(t1ffFieldsObj.CaptionString());
                    }
                    else
                    {
                        if (line.Contains("Ref Location"))
                        {
                            int i = line.IndexOf("Ref Location");
                            string[] refPoints = line.Substring(i).Split(new char[]{','});

                            try
                            {
                                this.RefPosition.latitude = Convert.ToDouble(refPoints[1]);
                                this.RefPosition.longitude = Convert.ToDouble(refPoints[2]);
                                this.RefPosition.altitude = Convert.ToDouble(refPoints[3]);
                            }
                            catch
                            {
                            }
                            continue;
                        }


                        // A tagged (1) line with either listed hex prefix, or any line containing
                        // POWER: HIGH, shuts the gate. Because && binds tighter than ||, the
                        // POWER: HIGH test needs no (1) tag.
                        if (line.Contains("(1)") && line.Contains("A0 A2 00 19 80") || (line.Contains("(1)") && line.Contains("A0 A2 00 1C AC 01") || line.Contains("POWER: HIGH")))
                        {
                            addData = false;
                            doNotAddData = true;
                        }
                        else if (IsIndicatorStrHasError && line.Contains(indicatorStr))
                        {
                            // The indicator reopens the gate only outside RF delay mode, where the
                            // RF On marker does that job.
                            if (!clsGlobal.IsResetDelayRF)
                            {
                                doNotAddData = false;
                                addData = true;
                            }
                        }
                        else
                        {
                            // Outside PowerCycle tests, a reset starts at Reset Initial PC time or
                            // ON_OFF : LOW, and the previous row is written first unless a time
                            // out already wrote it.
                            if (!lastResetType.Contains("PowerCycle"))
                            {
                                if (line.Contains("(255)\tReset Initial PC time") || line.Contains("ON_OFF : LOW"))
                                {
                                    if (resetNumber > 0 && !hasTimedOut)
                                    {
                                        if (resetStats != null)
                                        {
                                            resetStats.ResetType = lastResetType;
                                            sw.WriteLine(StatsToCsvLine(resetStats, IsPositionBias));
                                            // The finished reset's loss-of-fix entries are
                                            // appended each time its row is written.
                                            WriteStatsToLossOfFixCsv(resetStats, swLossOfFix);
                                        }
                                    }

                                    // The start time is the text before (255), so a start line
                                    // must carry that tag.
                                    int i = line.IndexOf("(255)");
                                    startTime = line.Substring(0, i).Trim();
                                    resetStats = new ResetStatus(++resetNumber, IsDutBlocking);
                                    foundStart = true;
                                    hasTimedOut = false;
                                    hasHdngMsgFromLostOfFix = true;
                                    continue;
                                }
                            }

                            // If such a line follows the reset start, TTFF is measured from it
                            // instead of from the start line; only the first one per reset counts.
                            if (!lastResetType.Contains("PowerCycle") && hasHdngMsgFromLostOfFix != false && line.Contains("Sending Cold Reset after setting technology constraint"))
                            {
                                int i = line.IndexOf("(255)");
                                startTime = line.Substring(0, i).Trim();
                                hasHdngMsgFromLostOfFix = false;
                            }
                            else if (lastResetType.Contains("PowerCycle") && line.Contains("Power On"))
                            {
                                // In PowerCycle tests, Power On only arms powerOnStart; the reset
                                // itself starts at the next tagged (0) line with the listed
                                // prefix.
                                powerOnStart = true;
                            }
                            else if (powerOnStart && line.Contains("(0)") && line.Contains("A0 A2 00 02 12 01"))
                            {
                                // This start also opens the gate, so fix messages count from the
                                // first line of the reset.
                                if (resetNumber > 0 && !hasTimedOut)
                                {
                                    if (resetStats != null)
                                    {
                                        resetStats.ResetType = lastResetType;
                                        sw.WriteLine(StatsToCsvLine(resetStats, IsPositionBias));
                                        WriteStatsToLossOfFixCsv(resetStats, swLossOfFix);
                                    }
                                }

                                int i = line.IndexOf("(0)");
                                startTime = line.Substring(0, i).Trim();
                                resetStats = new ResetStatus(++resetNumber, IsDutBlocking);
                                foundStart = true;
                                hasTimedOut = false;
                                powerOnStart = false;
                                doNotAddData = false;
                                addData = true;
                            }
                            else if (clsGlobal.IsResetDelayRF && (line.Contains("### Turn RF Off ###")))
                            {
                                addData = false;
                                doNotAddData = true;
                            }
                            else if (clsGlobal.IsResetDelayRF && (line.Contains("### Turn RF On ###")))
                            {
                                doNotAddData = false;
                                addData = true;
                            }
                            else if (line.Contains("(255)\tTime out"))
                            {
                                if (resetStats != null)
                                {
                                    resetStats.ResetType = lastResetType;
                                    sw.WriteLine(StatsToCsvLine(resetStats, IsPositionBias));
                                    WriteStatsToLossOfFixCsv(resetStats, swLossOfFix);
                                    hasTimedOut = true;
                                }
                                addData = false;
                                doNotAddData = true;
                                foundStart = false;
                            }
                            else if (foundStart && resetStats != null && !resetStats.HasAllData())
                            {
                                try
                                {
                                    // As on the text path, RF delay mode ignores every line while
                                    // the gate is shut.
                                    if (clsGlobal.IsResetDelayRF && !addData)
                                    {
                                        continue;
                                    }

                                    // Only lines with an A0 A2 marker are decoded. The hex text
                                    // from that marker onward becomes bytes, and m_Protocols turns
                                    // them into a comma-separated message.
                                    if (line.Contains("A0 A2"))
                                    {
                                        int n = line.IndexOf("A0 A2");
                                        string next = line.Substring(n);
                                        byte[] raw = HelperFunctions.HexToByte(next);
                                        // The time stamp before the first '(' becomes StopT, so a
                                        // fix accepted from this line is timed by it.
                                        int j = line.IndexOf('(');
                                        fixedTime = line.Substring(0, j).Trim();
                                        resetStats.StartT = startTime;
                                        resetStats.StopT = fixedTime;
                                        bool noUse = false;
                                        decoded = m_Protocols.ConvertRawToFields(raw, ref noUse);
                                        // Messages with the two listed prefixes go through the
                                        // gate. While doNotAddData is set, only decoded ids 41 and
                                        // 67,1 are examined and other ids are dropped. A fix
                                        // status of 0 after masking reopens the gate and drops the
                                        // line, and a nonzero status continues to the indicator
                                        // check.
                                        if (next.StartsWith("A0 A2 00 5B 29") || next.StartsWith("A0 A2 00 7E 43 01"))
                                        {
                                            if (doNotAddData)
                                            {
                                                string[] gsaArry = decoded.Split(new char[] { ',' });
                                                // fixstatusVal starts at 0, and TryParse also gives
                                                // 0 on failure, so an unreadable status reopens the
                                                // gate like a no-fix status. The status is field 2
                                                // for 41 and field 3 for 67,1; after & 7, 2 stays 2
                                                // and 8 becomes 0.
                                                uint fixstatusVal = 0;
                                                if (gsaArry[0] == "41")
                                                {
                                                    uint.TryParse(gsaArry[2], out fixstatusVal);
                                                }
                                                else if (gsaArry[0] == "67" && gsaArry[1] == "1")//For 67_01
                                                {
                                                    uint.TryParse(gsaArry[3], out fixstatusVal);
                                                }
                                                else
                                                    continue;

                                                byte fixstatus = (byte)(fixstatusVal & 7);
                                                if (fixstatus == 0)
                                                {
                                                    doNotAddData = false;
                                                    addData = true;
                                                    continue;
                                                }
                                            }

                                            // With an indicator string configured, these fix
                                            // messages are collected only while the gate is open.
                                            // Other messages reach the trackers whenever the RF
                                            // check above lets them through.
                                            if (IsIndicatorStrHasError && !addData)
                                            {
                                                continue;
                                            }

                                        }

                                        // Every decoded message that gets this far reaches
                                        // ResetStatus, which picks what it needs by message id.
                                        resetStats.CollectDataFromLine(decoded, IsPositionBias);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            //Last status
            if (resetNumber > 0 && !hasTimedOut)
            {
                if (resetStats != null)
                {
                    resetStats.ResetType = lastResetType;
                    sw.WriteLine(StatsToCsvLine(resetStats, IsPositionBias));
                    WriteStatsToLossOfFixCsv(resetStats, swLossOfFix);
                }
            }
            if (sw != null)
                sw.Close();

            // The loss-of-fix file is written only when some reset produced entries. It holds the
            // caption row and the buffered rows, and the numbered error text is then built from
            // it.
            if (!string.IsNullOrEmpty(swLossOfFix.ToString()))
            {
                StreamWriter swLossOfFixObj = new StreamWriter(csvFileLossOfFix);
                LossOfFixFields lossOfFixfFieldsObj = new LossOfFixFields();
                swLossOfFixObj.WriteLine(lossOfFixfFieldsObj.CaptionString());
                swLossOfFixObj.Write(swLossOfFix);
                swLossOfFixObj.Close();
                WriteLossOfFixErrTxt(csvFileLossOfFix);
            }
        }

        /// <summary>
        /// Reads the loss-of-fix CSV back, skips its caption row and numbers each non-blank row;
        /// for example, the second row becomes 2, a tab, LOSS OF FIX, and the row. The result goes
        /// to a file named by replacing .csv with _error.txt. Nothing is written when there are no
        /// rows, and any I/O failure is swallowed.
        /// </summary>
        private void WriteLossOfFixErrTxt(string strLossOfFix)
        {
            try
            {
                using (StreamReader sr = new StreamReader(strLossOfFix))
                {
                    string str = sr.ReadLine();
                    StringBuilder SB = new StringBuilder();
                    uint ErrCount = 0;
                    // The first ReadLine consumed the caption row, so this reads the first data
                    // row.
                    str = sr.ReadLine();
                    while(str!=null)
                    {
                        if (!string.IsNullOrEmpty(str) && !string.IsNullOrWhiteSpace(str))
                        {
                            // Blank lines, such as the one AppendLine adds after each reset's
                            // block, are skipped and do not take a number.
                            SB.AppendLine((++ErrCount) + "\tLOSS OF FIX, " + str);
                        }
                        str = sr.ReadLine();
                    }
                    if (SB.Length != 0 && ErrCount !=0)
                    {
                        strLossOfFix = strLossOfFix.Replace(".csv", "_error.txt");
                        StreamWriter sw = new StreamWriter(strLossOfFix);
                        sw.Write(SB);
                        sw.Close();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs the text or GP2 conversion on a fresh TTFFReport built over the same directory and
        /// reference position. It then calls Summary_Reset_Automotive twice with the same
        /// arguments, false for the plain CSVs and true for the position-bias ones. Text logs win
        /// whenever one .txt outside the error names exists; GP2 logs are processed only otherwise.
        /// </summary>
        public override void DoReport()
        {
            TTFFReport ttffRpt = new TTFFReport(m_Dir, RefPosition);
            DirectoryInfo mydir = new DirectoryInfo(m_Dir);
            // Text-log detection uses the same "error" path exclusion as ProcessResetFilesText, so
            // a directory holding only _error.txt outputs is treated as a GP2 directory.
            FileInfo[] resetFilesText = mydir.GetFiles("*.txt");
            bool hasTextFilesAvailable = false;
            if (resetFilesText.Length != 0)
            {
                foreach (FileInfo timeTestFileTxt in resetFilesText)
                {
                    if (!timeTestFileTxt.FullName.Contains("error"))
                    {
                        hasTextFilesAvailable = true;
                        break;
                    }
                }

                if (hasTextFilesAvailable)
                {
                    //Create csv from text
                    ttffRpt.ProcessResetFilesText();
                }

            }
            if (!hasTextFilesAvailable)
            {
                //Create csv from GP2
                ttffRpt.ProcessResetFilesGP2();
            }


            try
            {
                // Any exception from either summary is shown when ShowExceptionErr is set; if the
                // first call throws, the position-bias summary is not attempted.
                Summary_Reset_Automotive(m_Dir, 14, 15, 16, 11, 12, 13, TTFFReportType, 22, false);
                Summary_Reset_Automotive(m_Dir, 14, 15, 16, 11, 12, 13, TTFFReportType, 22, true);
            }
            catch (Exception e1)
            {
                if (clsGlobal.ShowExceptionErr)
                {
                    MessageBox.Show("Exception in creating report: " + e1.Message + "\n\nStack Trace: " + e1.StackTrace, "ERROR");
                }
            }
        }

        /// <summary>
        /// Copies header lines up to END_HEADER_LINE, or to the end of the file, and then writes
        /// END_HEADER_LINE, so this method emits exactly one end marker after the copied header.
        /// </summary>
        private static void CopyHeaderFromExistingCSV(string inFileFullName, StreamWriter sw)
        {
            using (StreamReader sr = new StreamReader(inFileFullName))
            {
                string line = sr.ReadLine();
                while (line != null && line != END_HEADER_LINE)
                {
                    sw.WriteLine(line);
                    line = sr.ReadLine();
                }
            }

            sw.WriteLine(END_HEADER_LINE);
        }

        /// <summary>
        /// Counts, from the start of a .gps log, the lines beginning with the text indicator and
        /// the lines beginning with 11,128, stopping once either count reaches 5. The 11,128 form
        /// wins only with a strictly higher count: 2 and 5 give 11,128, while 0 and 0 give the text
        /// form.
        /// </summary>
        private static string GetResetIndicatorString(string inFileFullName)
        {
            const string INDICATOR = "Reset: Restart receiver with init data control";
            const string INDICATOR_OSP = "11,128";
            int testCountOfIndicator = 0;
            int testCountOfIndicatorOSP = 0;

            using (StreamReader sr = new StreamReader(inFileFullName))
            {
                string line = sr.ReadLine();
                while (line != null)
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        if (line.StartsWith(INDICATOR))
                            testCountOfIndicator++;
                        if (line.StartsWith(INDICATOR_OSP))
                            testCountOfIndicatorOSP++;
                        if (testCountOfIndicator >= 5 || testCountOfIndicatorOSP >= 5)
                            break;
                    }
                    line = sr.ReadLine();
                }
            }

            if (testCountOfIndicator < testCountOfIndicatorOSP)
                return INDICATOR_OSP;

            return INDICATOR;
        }

        /// <summary>
        /// Writes a minimal CSV header from a .gps log when no _ttff.csv exists: a SW Version line,
        /// a DUT ID line and END_HEADER_LINE. Version Unknown and Unknown are used when nothing is
        /// found, and reading stops as soon as both values have been found.
        /// </summary>
        protected void ExtractHeaderFromGPS(string inFileFullName, StreamWriter sw)
        {
            string dutID = "Unknown";
            string swVersion = "Version Unknown";
            using (StreamReader sr = new StreamReader(inFileFullName))
            {
                bool hasSwVersion = false;
                bool hasDutID = false;
                string line = sr.ReadLine();
                while (line != null)
                {
                    if (!hasSwVersion && line.Contains("SW Version"))
                    {
                        // Only SW Version lines containing GSD or MIVOMEX_HOST are used, taken
                        // from that token to the end of the line. Other SW Version lines are
                        // passed over, and a later line may still match.
                        if (line.Contains("GSD") || line.Contains("MIVOMEX_HOST"))
                        {
                            if (line.Contains("GSD"))
                            {
                                int i = line.IndexOf("GSD");
                                swVersion = line.Substring(i, line.Length - i);
                            }
                            else if (line.Contains("MIVOMEX_HOST"))
                            {
                                int i = line.IndexOf("MIVOMEX_HOST");
                                swVersion = line.Substring(i, line.Length - i);
                            }
                            else
                                swVersion = "Special SV Version - Check";
                            hasSwVersion = true;
                            // Characters outside 0x27 to 0x7E become spaces, then so do those from
                            // 0x3C to 0x3E, and the ends are trimmed. The stored version therefore
                            // holds only characters in the first range that are not in the second.
                            swVersion = Regex.Replace(swVersion, @"[^\u0027-\u007E]", " ");
                            swVersion = Regex.Replace(swVersion, @"[\u003C-\u003E]", " ");   // (<>)
                            swVersion = swVersion.Trim();

                        }
                    }
                    // The DUT ID is the text between the first and second ':' of a DUT Name: line,
                    // with commas trimmed from its ends. A later DUT Name line overwrites it until
                    // the loop stops.
                    if (line.Contains("DUT Name:"))
                    {
                        string[] testNameArry = line.Trim().Split(new char[] { ':' });
                        if (testNameArry.Length > 1 && !string.IsNullOrEmpty(testNameArry[1]))
                        {
                            dutID = testNameArry[1].Trim(new char[] { ',' });
                            hasDutID = true;
                        }
                    }

                    if (hasSwVersion)
                    {
                        if (hasDutID)
                            break;
                    }
                    line = sr.ReadLine();
                }
            }

            sw.WriteLine("SW Version= " + swVersion);
            sw.WriteLine("DUT ID = " + dutID);
            sw.WriteLine(END_HEADER_LINE);
        }

        /// <summary>
        /// Finds END_HEADER_LINE, takes the next line as captions and the one after it as the first
        /// data row, and reads the reference latitude, longitude and altitude from that row by
        /// caption. Any missing piece returns PositionInLatLonAlt.GetInvalid().
        /// </summary>
        private static PositionInLatLonAlt ReadStaticRefPositionFromCsv(string inFileFullName)
        {
            using (StreamReader sr = new StreamReader(inFileFullName))
            {
                string line = sr.ReadLine();
                while (line != END_HEADER_LINE)
                {
                    if (line == null)
                        return PositionInLatLonAlt.GetInvalid();
                    line = sr.ReadLine();
                }
                string lineOfCaptions = sr.ReadLine();
                if (lineOfCaptions == null)
                    return PositionInLatLonAlt.GetInvalid();

                string lineOfValues = sr.ReadLine();
                if (lineOfValues == null)
                    return PositionInLatLonAlt.GetInvalid();

                RefPositionFields refPosObj = new RefPositionFields();
                refPosObj.FromStringWithCaptions(lineOfValues, lineOfCaptions);
                return new PositionInLatLonAlt() { 
                    latitude = refPosObj.Latitude.Value,
                    longitude = refPosObj.Longitude.Value, 
                    altitude = refPosObj.Altitude.Value};
            }
        }

        /// <summary>
        /// Copies one tracker's first fix into a row. TOW and TTFF come first. Position, HDOP,
        /// EHPE, speed and the errors against RefPosition follow only when the fix passes its
        /// validity test. Tracking C/N0, in-fix counts and ephemeris status are added when present.
        /// </summary>
        private void fillFixedInfoToFieldCSV(TTFFFields fields, FixDataCompleted firstFix)
        {
            if (firstFix != null &&
                firstFix.fixData != null)
            {
                bool IsFixvalid = false;
                fields.TOW.Value = firstFix.fixData.TOW;
                if (clsGlobal.IsRxTypeDR)
                {
                    // DR validity depends on the protocol header: OSP logs use IsValidDR, and
                    // other logs use IsValid.
                    if (_protocolType.Contains("OSP"))
                    {
                        IsFixvalid = firstFix.fixData.IsValidDR();
                    }
                    else
                    {
                        IsFixvalid = firstFix.fixData.IsValid;
                    }
                    // On DR receivers, TTFFReport takes FixedDR, so a DR row reports the time of
                    // the first fix that passed the DR test.
                    fields.TTFFReportDR.Value = firstFix.FixedDR;
                    fields.TTFFReport.Value = firstFix.FixedDR;

                }
                else
                {
                    IsFixvalid = firstFix.fixData.IsValid;
                    fields.TTFFReport.Value = firstFix.FixedTTFF;
                }

                if (IsFixvalid)
                {
                    fields.MeasLat.Value = firstFix.fixData.MeasPosition.latitude;
                    fields.MeasLon.Value = firstFix.fixData.MeasPosition.longitude;
                    fields.MeasAlt.Value = firstFix.fixData.MeasPosition.altitude;
                    fields.HDOP.Value = firstFix.fixData.HDOP;
                    fields.EHPE.Value = firstFix.fixData.EHPE;
                    fields.MeasSOG.Value = firstFix.fixData.MeasSOG;

                    PositionErrorCalc err = firstFix.fixData.CalculateError(RefPosition);
                    fields.FirstFix2DPositionError.Value = err.HorizontalError;
                    fields.FirstFixVerticalPositionError.Value = err.VerticalErrorInMeter;
                }
            }

            // A tracker without a fix still contributes tracking, in-fix and ephemeris data below;
            // only a null tracker stops here.
            if (firstFix == null)
                return;

            if (firstFix.satellitesInTrack.Satellites != null)
            {
                SatellitesInTrackData data = firstFix.satellitesInTrack;
                fields.AvrCNo.Value = data.AverageCNoAllVisible;
                fields.AvrCnoGPSInFix.Value = data.AverageCNoInFixGPS;
                fields.AvrCnoGlonassInFix.Value = data.AverageCNoInFixGlonass;
                fields.AvrCnoBDSInFix.Value = data.AverageCNoInFixBds;
                fields.AvrCnoGALInFix.Value = data.AverageCNoInFixGAL;

                // index walks the CNo array and nSat walks the satellites. Satellites with an
                // average below 1 are skipped without using a slot; for example, averages 0, 35.2
                // and 40.1 fill slots 0 and 1 with 35.2 and 40.1. The loop stops when either runs
                // out.
                for (int index = 0, nSat = 0; nSat < data.Satellites.Count && index < fields.CNo.Values.Length; ++nSat)
                {
                    if (data.Satellites[nSat].AverageCNo < 1)
                        continue;

                    fields.CNo.Values[index] = data.Satellites[nSat].AverageCNo;
                    ++index;
                }
            }

            if (firstFix.satellitesInFix != null)
            {
                fields.NumGPSInFix.Value = firstFix.satellitesInFix.GpsCount();
                fields.NumGlonassInFix.Value = firstFix.satellitesInFix.GlonassCount();
                fields.NumSBASInFix.Value = firstFix.satellitesInFix.SbasCount();
                fields.NumBDSInFix.Value = firstFix.satellitesInFix.BdsCount();
                fields.NumGALInFix.Value = firstFix.satellitesInFix.GalCount();
                fields.NumSVsInFix.Value = firstFix.satellitesInFix.TotalCount();
            }
            if (firstFix.ephStatus != null)
            {
                fields.EphStatus.Value = firstFix.ephStatus;
            }

        }
        /// <summary>
        /// Appends one row, in TOW order, for each invalid post-fix message of the plain tracker,
        /// with the reset number, the reset type and a first-fix TOW. Entries exist only after the
        /// plain tracker's fixData was set, so the last fallback always has a fix to read.
        /// </summary>
        private void WriteStatsToLossOfFixCsv(ResetStatus stats, StringBuilder swLossOfFix)
        {
            try
            {
                string lineFromObject = string.Empty;
                if (stats.firstFix != null)
                {
                    if (stats.firstFix.LossOfFixSortedDict.Count != 0)
                    {
                        bool IsofixBds = false;
                        bool IsofixGal = false;
                        if (stats.firstFixBds != null && stats.firstFixBds.fixData != null)
                            IsofixBds = true;
                        else
                            IsofixBds = false;
                        if (stats.firstFixGal != null && stats.firstFixGal.fixData != null)
                            IsofixGal = true;
                        else
                            IsofixGal = false;

                        foreach (FixData LossofFixValues in stats.firstFix.LossOfFixSortedDict.Values)
                        {
                            LossOfFixFields lossoffixField = new LossOfFixFields();
                            lossoffixField.TOW.Value = LossofFixValues.TOW;
                            lossoffixField.ResetNumber.Value = stats.ResetNumber;
                            lossoffixField.ResetType.Value = stats.ResetType;
                            // The first-fix TOW prefers the BDS tracker's fix, then the GAL
                            // tracker's, then the plain tracker's.
                            if (IsofixBds)
                                lossoffixField.FirstFixTOW.Value = stats.firstFixBds.fixData.TOW;
                            else if (IsofixGal)
                                lossoffixField.FirstFixTOW.Value = stats.firstFixGal.fixData.TOW;
                            else
                                lossoffixField.FirstFixTOW.Value = stats.firstFix.fixData.TOW;
                            // Each row ends in a newline, and the block then goes through
                            // AppendLine, which adds one more line break; WriteLossOfFixErrTxt
                            // skips the resulting blank line.
                            lineFromObject += (lossoffixField.ToString() + "\n");
                        }
                        if (!string.IsNullOrEmpty(lineFromObject))
                        {
                            swLossOfFix.AppendLine(lineFromObject);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds one TTFFFields row from a ResetStatus. Fields are filled in a fixed order, and
        /// later steps overwrite earlier ones: first-fix data from the plain or DR tracker, the
        /// reset message's TTFF when it beats the log-derived one, reset message details, BDS and
        /// GAL results, then power and AGC. Fields not set keep the defaults of their field types.
        /// </summary>
        private string StatsToCsvLine(ResetStatus stats, bool IsPositionBias=false)
        {
            TTFFFields fields = new TTFFFields();
            fields.ResetNumber.Value = stats.ResetNumber;
            fields.ResetType.Value = stats.ResetType;

            // The reference position is written into every row, whether or not a fix was found.
            fields.RefLat.Value = RefPosition.latitude;
            fields.RefLon.Value = RefPosition.longitude;
            fields.RefAlt.Value = RefPosition.altitude;
            if (stats.firstFix.fixData != null)
            {
                fields.FirstFixTOW.Value = stats.firstFix.fixData.TOW;
                fields.TTFFSolraRel.Value = stats.firstFix.FixedTTFF;
            }

            // DR files take all first-fix columns from the DR tracker. TTFFSolraRel and
            // FirstFixTOW still come from the plain tracker above.
            if (clsGlobal.IsRxTypeDR)
            {
                fillFixedInfoToFieldCSV(fields, stats.firstFixDR);
            }
            else
            {
                fillFixedInfoToFieldCSV(fields, stats.firstFix);
                if (!IsPositionBias)
                {
                    // Outside position-bias mode, and only for non-DR receivers, a positive
                    // TTFFReset replaces TTFFReport when the log gave no time (0 or less,
                    // including -9999) or a larger one. For example, 32.4 from the log against
                    // 30.1 from the reset message gives 30.1.
                    if (stats.resetData != null && stats.resetData.TTFFReset > 0)
                    {
                        if (stats.firstFix.FixedTTFF <= 0 ||
                            (stats.firstFix.FixedTTFF > 0 && stats.firstFix.FixedTTFF > stats.resetData.TTFFReset))
                        {
                            fields.TTFFReport.Value = stats.resetData.TTFFReset;
                        }
                    }
                }
            }


            // Reset message values are copied as they are when a 225,6 message was seen.
            if (stats.resetData != null)
            {
                fields.TTFFReset.Value = stats.resetData.TTFFReset;
                fields.TTFFAided.Value = stats.resetData.TTFFAided;
                fields.TTFFFirstNav.Value = stats.resetData.TTFFFirstNav;
                fields.TimeErr.Value = stats.resetData.TimeErr;
                fields.TimeUncer.Value = stats.resetData.TimeUncer;
                fields.FreqErr.Value = stats.resetData.FreqErr;
                fields.FreqUncer.Value = stats.resetData.FreqUncer;
                fields.AidingFlags.Value = stats.resetData.AidingFlags;
            }

            // BDS results come before GAL results. A tracker that found its fix also overwrites
            // FirstFixTOW, so the GAL value wins when both did.
            if (stats.firstFixBds != null)
            {
                if (stats.firstFixBds.fixData != null)
                {
                    fields.TTFFWithBDS.Value = stats.firstFixBds.FixedBDS;
                    fields.FirstFixTOW.Value = stats.firstFixBds.fixData.TOW;
                }
                if (stats.firstFixBds.satellitesInTrack != null && stats.firstFixBds.satellitesInTrack.Satellites != null)
                {
                    fields.AvrBDSCNoWithBDS.Value = stats.firstFixBds.satellitesInTrack.AverageCNoBds;
                }

            }

            if (stats.firstFixGal != null)
            {
                if (stats.firstFixGal.fixData != null)
                {
                    fields.TTFFWithGAL.Value = stats.firstFixGal.FixedGAL;
                    fields.FirstFixTOW.Value = stats.firstFixGal.fixData.TOW;
                }
                if (stats.firstFixGal.satellitesInTrack != null && stats.firstFixGal.satellitesInTrack.Satellites != null)
                {
                    fields.AvrGALCNoWithGAL.Value = stats.firstFixGal.satellitesInTrack.AverageCNoGal;
                }

            }

            if (stats.powerUsageData != null)
            {
                fields.VAUX.Value = stats.powerUsageData.VAUX;
                fields.VMAIN.Value = stats.powerUsageData.VMAIN;
                fields.VIO.Value = stats.powerUsageData.VIO;
            }

            // AGC gains are always written; they are 0 when no 91,3 message was passed in during
            // the reset.
            fields.AGCGain_GPS_GAL.Value = stats.AGCGain_GPS_GAL;
            fields.AGCGain_GLO_BDS.Value = stats.AGCGain_GLO_BDS;

            return fields.ToString();
        }

        /// <summary>
        /// Produces a reset CSV from a decoded .gps log. The header comes from the sibling
        /// _ttff.csv when it exists, which also supplies RefPosition when the current one is
        /// invalid; otherwise it is extracted from the .gps. Resets are split at the indicator
        /// lines chosen by GetResetIndicatorString, and each one is written through StatsToCsvLine
        /// in plain mode.
        /// </summary>
        protected virtual void readGPSFile(string inFileFullName, string outFileFullName)
        {
            _rxNavData.TTFFData.TTFFReset = -9999;
            _rxNavData.TTFFData.TTFFAided = -9999;
            _rxNavData.TTFFData.TTFFFirstNav = -9999;
            using (StreamWriter sw = new StreamWriter(outFileFullName))
            {
                // Drops the last four characters; for example, run1.gps gives run1_ttff.csv.
                string csvFile = inFileFullName.Substring(0, inFileFullName.Length - 4) + "_ttff.csv";
                if (File.Exists(csvFile))
                {
                    CopyHeaderFromExistingCSV(csvFile, sw);
                    if (!RefPosition.IsValid())
                    {
                        RefPosition = ReadStaticRefPositionFromCsv(csvFile);
                    }
                }
                else
                {
                    ExtractHeaderFromGPS(inFileFullName, sw);
                }

                string resetIndicatorString = GetResetIndicatorString(inFileFullName);

                using (StreamReader sr = new StreamReader(inFileFullName))
                {
                    TTFFFields t1ffFieldsObj = new TTFFFields();
                    sw.WriteLine(t1ffFieldsObj.CaptionString());

                    ResetStatus resetStats = null;
                    // Numbering starts at 1, and each indicator line writes the previous reset's
                    // row before starting a new one. Lines before the first indicator are ignored.
                    int resetNumber = 1;
                    for (string line = sr.ReadLine(); line != null; line = sr.ReadLine())
                    {
                        if (string.IsNullOrEmpty(line))
                            continue;

                        if (line.StartsWith(resetIndicatorString))
                        {
                            if (resetStats != null)
                            {
                                sw.WriteLine(StatsToCsvLine(resetStats));
                            }
                            resetStats = new ResetStatus(resetNumber++);
                        }
                        else if (resetStats != null && !resetStats.HasAllData())
                        {
                            resetStats.CollectDataFromLine(line);
                        }
                    }

                    // The final reset is written here, since no indicator follows it.
                    if (resetStats != null)
                    {
                        sw.WriteLine(StatsToCsvLine(resetStats));
                    }
                }
            }
        }

        /// <summary>
        /// Reads a CSV header written by the create methods and files the CSV under its SW version
        /// in perSWDataLocal. The first line must be the SW Version line, and environment and site
        /// are always Unknown, so all files of one version share a single environment and site. The
        /// key=value lines up to END_HEADER_LINE are stored in perRxSetupData under the second
        /// line's value, once per distinct value. When the second line has an '=', the reader is
        /// left just past END_HEADER_LINE.
        /// </summary>
        private void ReadHeader(StreamReader sr, Hashtable perSWDataLocal, out Header1DataClass workingSWData, out PerEnvReport workingEnvData, out ReportElements workingSiteData)
        {
            String swRegExpr = string.Empty;
            bool result = false;

            string siteName = "Unknown";
            string envName = "Unknown";

            String SWVersion = string.Empty;

            String line = sr.ReadLine();
            if (!String.IsNullOrEmpty(line))
            {
                // For example, SW Version= X and SW Version = X both give X. A first line without
                // this pattern files the data under SW Version: Not detected.
                swRegExpr = @"SW Version\s*=\s*(?<swVer>.*)";
                Regex sw = new Regex(swRegExpr, RegexOptions.Compiled);
                result = sw.IsMatch(line);

                if (result)
                    SWVersion = sw.Match(line).Result("${swVer}");
                else
                    SWVersion = "SW Version: Not detected";

            }
            else
                SWVersion = "SW Version: Not detected";
                

            Header1DataClass SWData;
            // Looks up or creates each level in turn: SW version, then environment, then site,
            // each stored in a Hashtable keyed by its name.
            if (perSWDataLocal.Contains(SWVersion))
            {
                workingSWData = (Header1DataClass)perSWDataLocal[SWVersion];
            }
            else
            {
                SWData = new Header1DataClass();
                perSWDataLocal.Add(SWVersion, SWData);
                workingSWData = (Header1DataClass)perSWDataLocal[SWVersion];
            }

            PerEnvReport EnvData;
            if (workingSWData.Header2DataHash.Contains(envName))
            {
                workingEnvData = (PerEnvReport)workingSWData.Header2DataHash[envName];
            }
            else
            {
                EnvData = new PerEnvReport();
                workingSWData.Header2DataHash.Add(envName, EnvData);
                workingEnvData = (PerEnvReport)workingSWData.Header2DataHash[envName];
            }

            ReportElements SiteData;

            if (workingEnvData.PerSiteData.Contains(siteName))
            {
                workingSiteData = (ReportElements)workingEnvData.PerSiteData[siteName];
            }
            else
            {
                SiteData = new ReportElements();
                workingEnvData.PerSiteData.Add(siteName, SiteData);
                workingSiteData = (ReportElements)workingEnvData.PerSiteData[siteName];
            }


            line = sr.ReadLine();

            String perConfig = "N/A";
            Hashtable ht = new Hashtable();
            int nLine = 0;
            if (!String.IsNullOrEmpty(line))
            {
                // Splits on the first '=' only, so a value may itself contain '='; for example,
                // Tool Name = A=B keeps A=B, with its leading space, as the value.
                String[] data = line.Split(new char[] { '=' }, 2);
                if (data.Length > 1)
                {
                    perConfig = data[1];
                    // A setup already stored under this value is not read again; its lines are
                    // skipped up to END_HEADER_LINE.
                    if (perRxSetupData.ContainsKey(perConfig))
                    {
                        while (((line = sr.ReadLine()) != null))
                        {
                            if (line == END_HEADER_LINE)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (data.Length > 1)
                            ht.Add(data[0], data[1]);
 
                        while (((line = sr.ReadLine()) != null))
                        {
                            if (line == END_HEADER_LINE)
                            {
                                break;
                            }
                            if (line != String.Empty)
                            {
                                data = line.Split(new char[] { '=' }, 2);
                                // Hashtable.Add throws for a key that is already present, so a
                                // header that repeats a key makes this file fail.
                                if (data.Length > 1)
                                    ht.Add(data[0], data[1]);
                                ++nLine;
                            }
                        }
                        perRxSetupData.Add(perConfig, ht);
                    }
                }
            }
        }

        /// <summary>
        /// Reduces a space-separated ephemeris string of name_status tokens to one status shared by
        /// every satellite in the fix. It returns -9999 when the string is empty, when the token
        /// count differs from numSVInFix, when a token does not split into exactly two parts on
        /// '_', or when the statuses differ. For example, a_2 b_2 with 2 satellites gives 2, while
        /// a_2 b_3 gives -9999; a non-numeric common status makes int.Parse throw.
        /// </summary>
        protected static int GetCommonEphStatusFromStatusString(string ephStatus, int numSVInFix)
        {
            if (string.IsNullOrEmpty(ephStatus))
                return -9999;
            string[] results = ephStatus.Split(new char[] { ' ' });
            if (numSVInFix != results.Length) return -9999;
            if (results.Length < 1) return -9999;
            for(int i=0;i<results.Length;i++)
            {
                String[] statusSatArr = results[i].Split(new char[]{'_'});
                if (statusSatArr.Length != 2) 
                    return -9999;
                results[i] = statusSatArr[1];
            }
            for (int i = 1; i < results.Length; ++i)
            {
                if (results[i] != results[0])
                {
                    return -9999;
                }
            }

            return int.Parse(results[0]);
        }

        /// <summary>
        /// Reads one TTFF CSV after its header and inserts each row's samples at the site,
        /// environment and SW levels. The caption line after the header is read past before rows
        /// start, and each row is parsed with TTFFFields.FromString.
        /// </summary>
        private void ProcessFile(StreamReader sr, Hashtable perSWDataLocal)
        {
            Header1DataClass SWData;
            PerEnvReport EnvData;
            ReportElements SiteData;
            ReadHeader(sr, perSWDataLocal, out SWData, out EnvData, out SiteData);

            String header2 = sr.ReadLine();
            string line;

            while((line = sr.ReadLine()) != null)
            {
                if (String.IsNullOrEmpty(line))
                    continue;
                TTFFFields fields = new TTFFFields();
                fields.FromString(line);

                double PositionError = -9999;
                // TTFFValue is passed to InsertSample as read; misses are counted separately
                // below.
                double TTFFValue = fields.TTFFReport.Value;
                double TTFFLimitVal = Convert.ToDouble(LimitVal);
                string[] PositionLimitStr = HrErrLimit.Split(',');
                double PositionLimitVal = -9999;
                if (fields.FirstFix2DPositionError.HasValue)
                    PositionError = fields.FirstFix2DPositionError.Value;
                int SVInFixCount = -1;
                if (fields.NumSVsInFix.HasValue)
                    SVInFixCount = fields.NumSVsInFix.Value;
                // Rows with 0 to 3 satellites in fix are counted. A missing count stays -1 and is
                // not counted.
                if (SVInFixCount >= 0 && SVInFixCount <= 3)
                    SiteData.NumberOf3SVOrLessFix += 1;
                if (PositionLimitStr.Length > 0)
                    PositionLimitVal = Convert.ToDouble(PositionLimitStr[PositionLimitStr.Length - 1]);
                else
                    PositionLimitVal = Convert.ToDouble(PositionLimitStr[0]);
                
                bool isTTFFMeasureRealValue = false;
                // With TTFFLimit set, a TTFF of 0 or less, or one at or above LimitVal, is a miss;
                // with a limit of 60, for example, 45 is a real value while 60 and -9999 are
                // misses. Only real values contribute an ephemeris status sample.
                if (TTFFLimit != String.Empty)
                {
                    if (TTFFValue <= 0)
                    {
                        SiteData.NumberOfMisses += 1;
                    }
                    else if (TTFFValue >= TTFFLimitVal)
                    {
                        SiteData.NumberOfMisses += 1;
                    }
                    else
                    {
                        isTTFFMeasureRealValue = true;
                    }
                }
                // Vertical error is recomputed as |MeasAlt - RefPosition.altitude| instead of
                // being read from the row, and it stays -9999 when no altitude was measured; for
                // example, 112 against 100 gives 12.
                double MeasAltitude = fields.MeasAlt.Value;
                double VerticalError = -9999;
                if (MeasAltitude != -9999)
                {
                    VerticalError = Math.Abs(MeasAltitude - RefPosition.altitude);
                }

                SiteData.TTFFSamples.InsertSample(TTFFValue);
                SiteData.Position2DErrorSamples.InsertSample(PositionError);
                SiteData.VerticalErrorSamples.InsertSample(VerticalError);

                EnvData.PerEnvSamples.TTFFSamples.InsertSample(TTFFValue);
                EnvData.PerEnvSamples.Position2DErrorSamples.InsertSample(PositionError);
                EnvData.PerEnvSamples.VerticalErrorSamples.InsertSample(VerticalError);

                SWData.ReportDataSamples.TTFFSamples.InsertSample(TTFFValue);
                SWData.ReportDataSamples.Position2DErrorSamples.InsertSample(PositionError);
                SWData.ReportDataSamples.VerticalErrorSamples.InsertSample(VerticalError);

                double CNO = fields.AvrCNo.Value;
                // A zero average C/N0 is left out of the all-satellite C/N0 samples; the
                // per-system averages below are inserted as read.
                if (CNO != 0)
                {
                    SiteData.CNOSamples.InsertSample(CNO);
                    EnvData.PerEnvSamples.CNOSamples.InsertSample(CNO);
                    SWData.ReportDataSamples.CNOSamples.InsertSample(CNO);
                }

                SiteData.CNOSamples_GPS.InsertSample(fields.AvrCnoGPSInFix.Value);
                EnvData.PerEnvSamples.CNOSamples_GPS.InsertSample(fields.AvrCnoGPSInFix.Value);
                SWData.ReportDataSamples.CNOSamples_GPS.InsertSample(fields.AvrCnoGPSInFix.Value);


                SiteData.CNOSamples_Glonass.InsertSample(fields.AvrCnoGlonassInFix.Value);
                EnvData.PerEnvSamples.CNOSamples_Glonass.InsertSample(fields.AvrCnoGlonassInFix.Value);
                SWData.ReportDataSamples.CNOSamples_Glonass.InsertSample(fields.AvrCnoGlonassInFix.Value);

                SiteData.CNOSamples_BDS.InsertSample(fields.AvrCnoBDSInFix.Value);
                EnvData.PerEnvSamples.CNOSamples_BDS.InsertSample(fields.AvrCnoBDSInFix.Value);
                SWData.ReportDataSamples.CNOSamples_BDS.InsertSample(fields.AvrCnoBDSInFix.Value);

                SiteData.CNOSamples_GAL.InsertSample(fields.AvrCnoGALInFix.Value);
                EnvData.PerEnvSamples.CNOSamples_GAL.InsertSample(fields.AvrCnoGALInFix.Value);
                SWData.ReportDataSamples.CNOSamples_GAL.InsertSample(fields.AvrCnoGALInFix.Value);

                SiteData.SVInFixSamples.InsertSample(SVInFixCount);
                EnvData.PerEnvSamples.SVInFixSamples.InsertSample(SVInFixCount);
                SWData.ReportDataSamples.SVInFixSamples.InsertSample(SVInFixCount);

                SiteData.SVInFixSamples_GPS.InsertSample(fields.NumGPSInFix.Value);
                EnvData.PerEnvSamples.SVInFixSamples_GPS.InsertSample(fields.NumGPSInFix.Value);
                SWData.ReportDataSamples.SVInFixSamples_GPS.InsertSample(fields.NumGPSInFix.Value);

                SiteData.SVInFixSamples_Glonass.InsertSample(fields.NumGlonassInFix.Value);
                EnvData.PerEnvSamples.SVInFixSamples_Glonass.InsertSample(fields.NumGlonassInFix.Value);
                SWData.ReportDataSamples.SVInFixSamples_Glonass.InsertSample(fields.NumGlonassInFix.Value);

                SiteData.NumberOfBDSInFix.InsertSample(fields.NumBDSInFix.Value);
                EnvData.PerEnvSamples.NumberOfBDSInFix.InsertSample(fields.NumBDSInFix.Value);
                SWData.ReportDataSamples.NumberOfBDSInFix.InsertSample(fields.NumBDSInFix.Value);

                SiteData.NumberOfGALInFix.InsertSample(fields.NumGALInFix.Value);
                EnvData.PerEnvSamples.NumberOfGALInFix.InsertSample(fields.NumGALInFix.Value);
                SWData.ReportDataSamples.NumberOfGALInFix.InsertSample(fields.NumGALInFix.Value);

                // The ephemeris sample is the common status of every satellite in the fix, or
                // -9999 when they differ.
                if (isTTFFMeasureRealValue)
                {
                    int EEStatus = GetCommonEphStatusFromStatusString(fields.EphStatus.Value, SVInFixCount);

                    SiteData.EphStatusSamples.InsertSample(EEStatus);
                    EnvData.PerEnvSamples.EphStatusSamples.InsertSample(EEStatus);
                    SWData.ReportDataSamples.EphStatusSamples.InsertSample(EEStatus);
                }
            
            }
        }

        /// <summary>
        /// Writes one XML field element with the given name, value and units, and with empty
        /// criteria and direction.
        /// </summary>
        protected void printSampleData(StreamWriter f, string reportType, string value, string unit)
        {
            f.WriteLine("\t\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"{2}\"/>", reportType, value, unit);
        }

        /// <summary>
        /// -9999 prints as N/A, and any other value prints with two decimals; for example, 12.3
        /// prints as 12.30.
        /// </summary>
        protected void printSampleData_Value(StreamWriter f, double dataValue, string reportType, string unit)
        {
            string strValue = "N/A";
            if (dataValue != -9999)
            {
                strValue = dataValue.ToString("F2");
            }

            printSampleData(f, reportType, strValue, unit);
        }


        /// <summary>
        /// Writes one field for each entry of the comma-separated percentile list, then Min, Max
        /// and Mean. When limitStr has at least as many entries as percentile, each percentile gets
        /// the limit at the same position as its criteria, with direction &amp;lt;; otherwise the
        /// criteria stay empty. For example, percentiles 50,95 with limits 30,60 write 50.0% TTFF
        /// against 30 and 95.0% TTFF against 60. exclude is passed on to Stats, and -9999 results
        /// print as N/A.
        /// </summary>
        private void printSampleData_Spec(string mytype, StreamWriter f, Stats s, string percentile, string limitStr, double exclude, string reportType, string unit)
        {

            int counter = 0;

            double dataValue;
            double sampleData;
            string[] percentileArry = percentile.Split(new char[] { ',' });
            string[] comparisonArry = limitStr.Split(new char[] { ',' });

            // percentileList is rebuilt on each call and ends up holding this call's percentile
            // values in list order.
            percentileList = new List<double>();
            foreach (string str in percentileArry)
            {
                dataValue = Convert.ToDouble(str);
                sampleData = s.GetPercentile(dataValue, exclude);

                if (comparisonArry.Length >= percentileArry.Length)
                {
                    percentileList.Add(sampleData);
                    if (sampleData == -9999)
                        f.WriteLine("\t\t\t\t<field name=\"{0:F1}% {1}\" value=\"{2}\" criteria=\"{3:F2}\" direction=\"&lt;\" units=\"{4}\"/>", dataValue, reportType, "N/A", comparisonArry[counter], unit);
                    else
                        f.WriteLine("\t\t\t\t<field name=\"{0:F1}% {1}\" value=\"{2:F2}\" criteria=\"{3:F2}\" direction=\"&lt;\" units=\"{4}\"/>", dataValue, reportType, sampleData, comparisonArry[counter], unit);
                }
                else
                {
                    percentileList.Add(sampleData);
                    if (sampleData == -9999)
                        f.WriteLine("\t\t\t\t<field name=\"{0:F1}% {1}\" value=\"{2}\" criteria=\"\" direction=\"\" units=\"{3}\"/>", dataValue, reportType, "N/A", unit);
                    else
                        f.WriteLine("\t\t\t\t<field name=\"{0:F1}% {1}\" value=\"{2:F2}\" criteria=\"\" direction=\"\" units=\"{3}\"/>", dataValue, reportType, sampleData, unit);
                }

                counter += 1;
            }


            printSampleData_Value(f, s.Stats_Min(exclude), "Min " + reportType, unit);
            printSampleData_Value(f, s.Stats_Max(exclude), "Max " + reportType, unit);
            printSampleData_Value(f, s.Stats_Mean(exclude), "Mean " + reportType, unit);
        }

        /// <summary>
        /// Share of s.ValidCount(0) in s_base.ValidCount(0), as a percentage with one decimal; for
        /// example, 5 of 20 gives 25.0, and a base count of 0 gives N/A.
        /// </summary>
        protected void printPresence(StreamWriter f, Stats s_base, Stats s, string reportType, string unit)
        {
            int nBase = s_base.ValidCount(0);
            int n = s.ValidCount(0);

            string strPresence = "N/A";
            if (nBase != 0)
            {
                strPresence = ((double)n / nBase * 100.0).ToString("F1");
            }

            printSampleData(f, reportType, strPresence, unit);
        }


        /// <summary>
        /// Aggregates every CSV in ttffDir and writes summary_reset.xml in outDir, nested by SW
        /// version, environment and site, with the test setup appended. The XML is then transformed
        /// into summary_reset.html with resetReport.xsl from the InstalledDirectory setting. Both
        /// aggregation tables are cleared afterwards, on failure as well, so a later call starts
        /// empty.
        /// </summary>
        protected virtual void Summary_Reset(string outDir, string ttffDir)
        {
            string xmlFileName = outDir + @"\summary_reset.xml";
            StreamWriter m_sumWrite = new StreamWriter(xmlFileName);
            Hashtable perSWDataLocal = new Hashtable();
            List<string> imageFiles;
            int k = 0;
            PositionErrorCalc err = new PositionErrorCalc();

            try
            {
                DirectoryInfo di = new DirectoryInfo(ttffDir);
                FileInfo[] fi = di.GetFiles("*.csv");
                if (fi.Length == 0)
                {
                    return;
                }
                foreach (FileInfo finf in fi)
                {

                    using (StreamReader readIn = finf.OpenText())
                    {
                        ProcessFile(readIn, perSWDataLocal);
                    }

                }

                m_sumWrite.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                m_sumWrite.WriteLine("<reset>");
                k = 0;
                imageFiles = new List<string>();
                foreach (string swKeyStr in perSWDataLocal.Keys)
                {
                    Header1DataClass SWData = (Header1DataClass)perSWDataLocal[swKeyStr];
                    m_sumWrite.WriteLine("\t<swVersion name=\"{0}\">", swKeyStr);
                    foreach (string envKeyStr in SWData.Header2DataHash.Keys)
                    {
                        PerEnvReport EnvData = (PerEnvReport)SWData.Header2DataHash[envKeyStr];
                        ++k;
                        // The image name is built from the environment name and a running counter;
                        // for example, the first environment gives Unknown1.jpg.
                        String curImage1 = envKeyStr + k.ToString() + ".jpg";

                        imageFiles.Add(curImage1);
                        m_sumWrite.WriteLine("\t\t<environment name=\"{0}\" >", envKeyStr);

                        ArrayList sortSite = new ArrayList();
                        foreach (string str in EnvData.PerSiteData.Keys)
                        {
                            sortSite.Add(str);
                        }
                        // Sites are written in sorted name order, while SW versions and
                        // environments follow Hashtable order.
                        sortSite.Sort();

                        int index = 0;
                        foreach (string siteKeyStr in sortSite)
                        {
                            ReportElements SiteData = (ReportElements)EnvData.PerSiteData[siteKeyStr];
                            m_sumWrite.WriteLine("\t\t\t<site number=\"{0}\">", siteKeyStr);
                            printResetSummary(m_sumWrite, SiteData.TTFFSamples.Samples, SiteData.NumberOfMisses, SiteData.NumberOf3SVOrLessFix);
                            printEEStatus(m_sumWrite, SiteData.EphStatusSamples);
                            // TTFF percentiles use TimeoutVal as the exclusion value and TTFFLimit
                            // as criteria; 2-D error uses -9999 and HrErrLimit.
                            printSampleData_Spec("TTFF", m_sumWrite, SiteData.TTFFSamples, Percentile, TTFFLimit, Convert.ToDouble(TimeoutVal), "TTFF", "sec");
                            printSampleData_Spec("2D", m_sumWrite, SiteData.Position2DErrorSamples, Percentile, HrErrLimit, -9999, "2-D Error", "m");

                            printSampleData_Value(m_sumWrite, SiteData.CNOSamples.Stats_Max(), "Max CNO", "dbHz");
                            printSampleData_Value(m_sumWrite, SiteData.CNOSamples.Stats_Mean(), "Mean CNO", "dbHz");
                            printSampleData_Value(m_sumWrite, SiteData.CNOSamples_GPS.Stats_Max(), "Max CNO GPS In Fix", "dbHz");
                            printSampleData_Value(m_sumWrite, SiteData.CNOSamples_GPS.Stats_Mean(), "Mean CNO GPS In Fix", "dbHz");
                            printSampleData_Value(m_sumWrite, SiteData.CNOSamples_Glonass.Stats_Max(), "Max CNO GLONASS In Fix", "dbHz");
                            printSampleData_Value(m_sumWrite, SiteData.CNOSamples_Glonass.Stats_Mean(), "Mean CNO GLONASS In Fix", "dbHz");
                            printSampleData_Value(m_sumWrite, SiteData.CNOSamples_BDS.Stats_Max(), "Max CNO BDS In Fix", "dbHz");
                            printSampleData_Value(m_sumWrite, SiteData.CNOSamples_BDS.Stats_Mean(), "Mean CNO BDS In Fix", "dbHz");
                            printSampleData_Value(m_sumWrite, SiteData.CNOSamples_GAL.Stats_Max(), "Max CNO GAL In Fix", "dbHz");
                            printSampleData_Value(m_sumWrite, SiteData.CNOSamples_GAL.Stats_Mean(), "Mean CNO GAL In Fix", "dbHz");
                            printSampleData_Value(m_sumWrite, SiteData.SVInFixSamples_GPS.Stats_Mean(), "Mean SV In Fix GPS", "");
                            printSampleData_Value(m_sumWrite, SiteData.SVInFixSamples_Glonass.Stats_Mean(), "Mean SV In Fix GLONASS", "");
                            printSampleData_Value(m_sumWrite, SiteData.NumberOfBDSInFix.Stats_Mean(), "Mean SV In Fix BDS", "");
                            printSampleData_Value(m_sumWrite, SiteData.NumberOfGALInFix.Stats_Mean(), "Mean SV In Fix GAL", "");
                            // Availability compares ValidCount(0) of each system's in-fix counts
                            // with that of the total in-fix counts.
                            printPresence(m_sumWrite, SiteData.SVInFixSamples, SiteData.SVInFixSamples_Glonass, "Glonass Availability in Fixes", "%");
                            printPresence(m_sumWrite, SiteData.SVInFixSamples, SiteData.NumberOfBDSInFix, "BDS Availability in Fixes", "%");
                            printPresence(m_sumWrite, SiteData.SVInFixSamples, SiteData.NumberOfGALInFix, "GAL Availability in Fixes", "%");
                            m_sumWrite.WriteLine("\t\t\t</site>");

                            index++;
                        }
                        m_sumWrite.WriteLine("\t\t</environment>");
                    }
                    m_sumWrite.WriteLine("\t</swVersion>");
                }
                printTestSetup(m_sumWrite);
                m_sumWrite.WriteLine("</reset>");
                m_sumWrite.Close();
                perSWDataLocal.Clear();
                perRxSetupData.Clear();
                string htmlOutFile = outDir + @"\summary_reset.html";
                string cfgPath = ConfigurationManager.AppSettings["InstalledDirectory"] + @"\scripts\resetReport.xsl";
                GenerateHTMLReport(xmlFileName, htmlOutFile, cfgPath);
            }
            catch (Exception e1)
            {
                perRxSetupData.Clear();
                perSWDataLocal.Clear();
                m_sumWrite.Close();
                if (clsGlobal.ShowExceptionErr)
                {
                    MessageBox.Show(e1.Message + "\n\nStack Trace: " + e1.StackTrace, "ERROR");
                }
            }
            GC.Collect();
        }
    }
}
