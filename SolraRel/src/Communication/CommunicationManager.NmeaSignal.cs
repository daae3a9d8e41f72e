/*
 * Turns single NMEA sentences into the receiver's position, fix-mode, satellite and TTFF state,
 * and pushes the results to the attached display panels. getSignalForGUI_NMEA picks a path by
 * sentence ID. GGA/GNS and GSA fill the shared CurrentPositionNMEA record, and GSV fills per-PRN
 * and per-channel signal arrays. RMC appends the finished record to a capped position list, then
 * starts a fresh record that keeps only the RMC date. A later GGA/GNS needs that date in
 * ConvertRMCDateToWeekAndSeconds to get a GPS week and time of week, so an RMC must come first for
 * TOW to be non-zero. The remaining methods reset the frame parser, strip checksums, log bad
 * frames and refresh or clear every view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Common;
using GPSUtils;
using SolraRel.Analysis;
using SolraRel.Data;
using SolraRel.General;
using SolraRel.GUI;
using SolraRel.MessageHandling;
using SolraRel.Reporting;
using SolraRel.Utilities;

namespace SolraRel.Communication
{
    public partial class CommunicationManager : IDisposable
    {
        /// <summary>
        /// Counts the receiver resets for which the TTFF grid has been refreshed. It is compared
        /// with RxCtrl.ResetCtrl.ResetCount so the grid is invalidated once per reset. For example,
        /// ResetCount 3 and ResetCnt 2 give one refresh, and ResetCnt becomes 3.
        /// </summary>
        public int ResetCnt = 0 ;
        /// <summary>
        /// Set to true each time the satellite statistics grid is invalidated here, both after a
        /// complete GSV set and in InvalidateAllWindows.
        /// </summary>
        private bool msgid4Update;
        /// <summary>
        /// Message number of the most recent GSV sentence handled; set back to 0 when a new set
        /// begins.
        /// </summary>
        private int _last_msgNum_GPGSV;
        /// <summary>
        /// Count of satellites read since the first message of the current GSV set, raised once per
        /// non-empty satellite slot.
        /// </summary>
        private int _last_orderOfSV;
        /// <summary>
        /// Takes the value of _last_orderOfSV when a GSV message numbered 1 arrives, which is just
        /// after that count has been reset.
        /// </summary>
        private int _chanIdx_all;

        /// <summary>
        /// Write position in _CSVBuff; nmea_init_frame sets it back to 0.
        /// </summary>
        private int _idx_CSVBuff;

        private DataGridView _ttffDataGridView;
        public bool UpdateTTFFView;
        /// <summary>
        /// Set to null when a new GSV set starts.
        /// </summary>
        private SignalHistoryAll tmpAll;

        /// <summary>
        /// Parser state for the NMEA frame being assembled; nmea_init_frame returns it to
        /// FRAME_STATE_INIT.
        /// </summary>
        private NMEAFrameState nmea_frame_state;

        /// <summary>
        /// Byte buffer for the frame in progress. nmea_init_frame zeroes its elements in place
        /// rather than reallocating it.
        /// </summary>
        private byte[] _CSVBuff;
        /// <summary>
        /// Running checksum of the frame in progress; nmea_init_frame sets it back to 0.
        /// </summary>
        private uint nmea_frame_computed_checksum;
        public NavigationAnalysisData m_NavData = new NavigationAnalysisData();
        public DataForGUI dataGui;
        public DataForGUI dataGui_ALL;
        /// <summary>
        /// History of full-data signal snapshots, created with clsGlobal.MAX_BUFFER as its initial
        /// capacity and emptied by InvalidateAllWindows.
        /// </summary>
        public Queue<SignalHistoryAll> SignalDataQ_ALL = new Queue<SignalHistoryAll>(clsGlobal.MAX_BUFFER);
        public Receiver RxCtrl;
        public NavSolutionClass NavSolutionParams = new NavSolutionClass();
        /// <summary>
        /// Upper bound on SignalDataQ. When a complete GSV set arrives and the queue is already
        /// this long, the oldest snapshot is dropped before the new one is added.
        /// </summary>
        public int MAX_SIG_BUFFER = clsGlobal.MAX_BUFFER;
        /// <summary>
        /// Guards SignalDataQ while a GSV snapshot is enqueued. It must be assigned before the
        /// first complete GSV set, since lock throws on a null object.
        /// </summary>
        public object LockSignalDataUpdate;
        public Queue SignalDataQ;
        public SatellitesInTrackData SatellitesInTrack = new SatellitesInTrackData();
        public SatellitesInFixData SatellitesInFix = new SatellitesInFixData();
        /// <summary>
        /// Position record built up across the sentences of one epoch. GGA/GNS and GSA write into
        /// it; RMC adds it to a position list and replaces it with a new record that holds only the
        /// RMC date.
        /// </summary>
        private PositionInfo.PositionStruct CurrentPositionNMEA;

        public MyPanel DisplayPanelSignal { get; set; }
        public MyPanel DisplayPanelLODGUI { get; set; }
        public MyPanel DisplayPanelSVs { get; set; }
        public MyPanel DisplayPanelSVTraj { get; set; }
        public MyPanel DisplayPanelDRStatusStates { get; set; }
        public MyPanel DisplayPanelDRSensors { get; set; }
        public frmCommDriveTestDR DisplayFormDriveTestStates { get; set; }
        public frmCommDriveTestSDR3 DisplayFormDriveTestSDR3States { get; set; }
        public MyPanel DisplayPanelCombinedSignal { get; set; }
        public MyPanel DisplayPanelFieldTestSignal { get; set; }
        public MyPanel DisplayPanelFieldTestLocation { get; set; }
        public MyPanel DisplayPanelCombinedRadar { get; set; }
        public MyPanel DisplayPanelCombinedDriveTestEng { get; set; }
        public MyPanel DisplayPanelCombinedDriveTestMktg { get; set; }
        public MyPanel DisplayPanelFieldTestDriveTest { get; set; }
        public MyPanel DisplayPanelFieldTestDRSensors { get; set; }
        public MyPanel DisplayPanelMEMS { get; set; }
        public DataGridView DisplayPanelSatelliteStats { get; set; }

        /// <summary>
        /// Guards the resets of dataGui and dataGui_ALL in InvalidateAllWindows.
        /// </summary>
        readonly object lockclearGui_67Message = new object();

        /// <summary>
        /// Parses one NMEA sentence and applies it to the shared state. It returns 1 only when a
        /// GGA/GNS sentence records first-fix data after a reset, and 0 otherwise. Empty input, a
        /// sentence without a comma, or an ID that does not start with '$' returns 0 before
        /// anything changes.
        /// </summary>
        public int getSignalForGUI_NMEA(string str)
        {
            if (string.IsNullOrEmpty(str))
                return 0;
            string data = str.Trim();
            // Everything from '*' onward is cut off before the text goes to the protocol parser,
            // while msg_id is still taken from the untouched sentence.
            int astPos = str.IndexOf('*');
            if (astPos >= 0)
            {
                data = str.Substring(0, astPos);
            }
            string msg_id;
            int mid_pos = str.IndexOf(',');
            if (mid_pos < 0)
                return 0;
            msg_id = (str.Substring(0, mid_pos));
           
            if (msg_id.Length < 1)
                return 0;
            if (msg_id[0] != '$')
                return 0;
            // On SS5 receivers every GSV talker goes to SatellitesInTrack and the method returns
            // here. The GSV branch further down therefore runs only for other receivers, and only
            // for $GPGSV.
            if (IsSS5Rx())
            {
                if (msg_id == "$GPGSV" || msg_id == "$GLGSV" || msg_id == "$GBGSV" || msg_id == "$GAGSV")
                {
                    if (SatellitesInTrack.UpdateFromNMEA_GSV(str))
                    {
                        SatellitesInTrack.UpdateUsedInFixFields(SatellitesInFix);
                        CopySatellitesInTrackInformation(true);
                    }
                    return 0;
                }
            }
            // The protocol parser maps field names to string values. A sentence without the MID
            // key is ignored, and 0 is returned.
            Hashtable hashTable = clsGlobal.g_Protocols.ConvertRawToHash_NMEAMsgs(data);
            if (!hashTable.ContainsKey("MID"))
                return 0;
            int dataUpdated = 0;

            
            // GGA and every GNS talker share one path, since both carry position, altitude, HDOP,
            // satellite count and a quality or mode field.
            if (msg_id == "$GPGGA" || msg_id == "$GNGNS" || msg_id == "$GLGNS" || msg_id == "$GPGNS" || msg_id == "$GBGNS" || msg_id == "$GAGNS")                
            {

#region  GPGGA ($GPGGA, $GNGNS/$GNGLGNS/$GNGPGNS/"$GNGBGNS/$GNGAGNS)
                string readUTC = (string)hashTable["UTC"];

                // TOW is built from this sentence's UTC time and the date left in the record by
                // the previous RMC. With no date yet, ConvertRMCDateToWeekAndSeconds sets TOW to
                // 0.
                getLatLonNMEA(hashTable, ref CurrentPositionNMEA.Latitude, ref CurrentPositionNMEA.Longitude);
                ConvertRMCDateToWeekAndSeconds(readUTC, CurrentPositionNMEA.Date, ref CurrentPositionNMEA.TOW);
                // Altitude is mean-sea-level height plus geoidal separation, so 120.5 and -32.1
                // give 88.4. An unparsable value in either field sets the whole altitude to 0.
                if (hashTable.ContainsKey("Altitude mean sea level(geoid)"))
                {
                    try
                    {
                        CurrentPositionNMEA.Altitude = Convert.ToDouble((string)hashTable["Altitude mean sea level(geoid)"]);
                    }
                    catch
                    {
                        CurrentPositionNMEA.Altitude = 0;
                    }
                    if (hashTable.ContainsKey("Geoidal separation") && !string.IsNullOrEmpty((string)hashTable["Geoidal separation"]))
                    {
                        try
                        {
                            double tmpNum = Convert.ToDouble((string)hashTable["Geoidal separation"]);
                            CurrentPositionNMEA.Altitude += tmpNum;
                        }
                        catch
                        {
                            CurrentPositionNMEA.Altitude = 0;
                        }
                    }
                }
                // Latitude and longitude arrive in degrees, and the constant is pi/180, which
                // turns them into radians for the ECEF conversion. For example, 45 degrees becomes
                // about 0.7854 rad. The altitude passed here already includes the geoidal
                // separation added above when the sentence carries one.
                GPSUtilsClass.ConvertGEO2XYZ(CurrentPositionNMEA.Latitude * 0.017453292519944444, CurrentPositionNMEA.Longitude * 0.017453292519944444, CurrentPositionNMEA.Altitude, out NavSolutionParams.ECEFX, out NavSolutionParams.ECEFY, out NavSolutionParams.ECEFZ);
                NavSolutionParams.TOW = CurrentPositionNMEA.TOW;
                NavSolutionParams.ClockDrift = 96350;
                if (hashTable.ContainsKey("HDOP"))
                {
                    try
                    {
                        CurrentPositionNMEA.HDOP = Convert.ToDouble((string)hashTable["HDOP"]);
                    }
                    catch
                    {
                        CurrentPositionNMEA.HDOP = 0;
                    }
                }
                // The satellite count fills all three in-fix counters. A later GSA sentence
                // overwrites them with the count from its own list.
                if (hashTable.ContainsKey("Num Svs in use"))
                {
                    CurrentPositionNMEA.SatellitesUsedList = Utils.ToDefaultUInt32((string)hashTable["Num Svs in use"], 0);
                    CurrentPositionNMEA.NumSVInFix_MID67 = (ushort)CurrentPositionNMEA.SatellitesUsedList;
                    CurrentPositionNMEA.NumSVInFix_MID41 = (ushort)CurrentPositionNMEA.SatellitesUsedList;
                }
                getUTCTimeNMEA(hashTable, ref CurrentPositionNMEA.RxTime_Hour, ref CurrentPositionNMEA.RxTime_Minute, ref CurrentPositionNMEA.RxTime_second);

                // GGA carries a numeric quality indicator. For GNS the field is a mode string with
                // one letter per constellation, and any letter left after removing every 'N'
                // counts as a fix. So "NNN" gives mode 0, while "ANN" leaves "A" and gives mode 1.
                byte mod = 0;
                if (hashTable.ContainsKey("GPS Quality Indicator"))
                {
                    if (msg_id == "$GPGGA")
                    {
                        mod = (byte)Utils.ToDefaultUInt32((string)hashTable["GPS Quality Indicator"], 0);
                    }
                    else
                    {
                        string tmpModGNS = ((string)hashTable["GPS Quality Indicator"]).ToUpper();
                        tmpModGNS = tmpModGNS.Replace("N", "").Trim();
                        if (tmpModGNS != string.Empty)
                            mod = 1;
                    }
                }

                // NavValid is 0 for a valid fix and 1 for none. The mode string comes from the
                // satellite count: 6 satellites with quality 2 give "> 4-SVs KF+Dgps". Any quality
                // outside 1, 2, 3 and 8 gives "No Fix".
                switch (mod)
                {
                    case 1:   //SPS
                    case 2:   //DGPS
                    case 3:   //SBAS (3D PPS)
                    case 8:   //GSPS simuation
                        dataGui._PMODE = mod;
                        dataGui_ALL._PMODE = mod;
                        CurrentPositionNMEA.NavValid = 0;
                        m_NavData.IsNav = true;

                        if (CurrentPositionNMEA.SatellitesUsedList >= 4)
                        {
                            CurrentPositionNMEA.NavModeString = "> 4-SVs KF";
                        }
                        else if (CurrentPositionNMEA.SatellitesUsedList == 3)
                        {
                            CurrentPositionNMEA.NavModeString = "3-SVs KF";
                        }
                        else if (CurrentPositionNMEA.SatellitesUsedList == 2)
                        {
                            CurrentPositionNMEA.NavModeString = "2-SV KF";
                        }
                        else if (CurrentPositionNMEA.SatellitesUsedList == 1)
                        {
                            CurrentPositionNMEA.NavModeString = "1-SV KF";
                        }
                        else if (CurrentPositionNMEA.SatellitesUsedList == 0)
                        {
                            CurrentPositionNMEA.NavModeString = "DR";
                        }
                        if (mod == 2)
                            CurrentPositionNMEA.NavModeString += "+Dgps";

                        break;
                    default:
                        dataGui._PMODE = 0;
                        dataGui_ALL._PMODE = 0;
                        CurrentPositionNMEA.NavValid = 1;
                        CurrentPositionNMEA.NavModeString = "No Fix";
                        m_NavData.IsNav = false;
                        break;
                }

                // TTFF is measured only while a reset controller exists. Losing the fix clears
                // both availability flags, so the next valid fix is timed again from
                // StartResetTime.
                if (RxCtrl.ResetCtrl != null)
                {
                    if (CurrentPositionNMEA.NavValid != 0)
                    {
                        RxCtrl.ResetCtrl.ResetPositionAvailable = false;
                        RxCtrl.ResetCtrl.ResetTTFFAvailable = false;
                    }
                    else
                    {
                        if (!RxCtrl.ResetCtrl.ResetTTFFAvailable)
                        {
                            // DateTime ticks are 100 ns, so dividing by 10,000,000 gives seconds.
                            // For example, 325,000,000 elapsed ticks give a TTFF of 32.5 s, which
                            // is copied into every TTFF field.
                            m_NavData.TTFFData.TTFFSolraRel = (DateTime.Now.Ticks - RxCtrl.ResetCtrl.StartResetTime) / 10000000.0;
                            m_NavData.TTFFData.TTFFReport = m_NavData.TTFFData.TTFFSolraRel;
                            m_NavData.TTFFData.TTFFReset = m_NavData.TTFFData.TTFFSolraRel;
                            m_NavData.TTFFData.TTFFAided = m_NavData.TTFFData.TTFFSolraRel;
                            m_NavData.TTFFData.TTFFFirstNav = m_NavData.TTFFData.TTFFSolraRel;
                            m_NavData.TTFFData.TTFFLogTime = HelperFunctions.GetTimeStampInString();
                        }
                        // A TTFF of 0.99 s or less is not accepted as a first fix.
                        // ResetTTFFAvailable then stays false, and the next valid GGA/GNS sentence
                        // measures the time again. TTFFReport is read, as TTFFSolraRel may hold
                        // the -9999 marker set below.
                        if (m_NavData.TTFFData.TTFFReport > 0.99)
                        {
                            RxCtrl.ResetCtrl.ResetTTFFAvailable = true;
                            // With validation on, the fix is compared with the reference position
                            // to get horizontal, 3-D and vertical errors in meters. Otherwise the
                            // three errors take the -9999 marker.
                            if (m_NavData.ValidatePosition)
                            {
                                double iRefLat = Convert.ToDouble(m_NavData.RefLat);
                                double iRefLon = Convert.ToDouble(m_NavData.RefLon);
                                double iRefAlt = Convert.ToDouble(m_NavData.RefAlt);

                                var objPositionError = new PositionErrorCalc();
                                objPositionError.GetPositionErrorsInMeter(CurrentPositionNMEA.Latitude, CurrentPositionNMEA.Longitude, CurrentPositionNMEA.Altitude, iRefLat, iRefLon, iRefAlt);
                                m_NavData.Nav2DPositionError = objPositionError.HorizontalError;
                                m_NavData.Nav3DPositionError = objPositionError.Position3DError;
                                m_NavData.NavVerticalPositionError = objPositionError.VerticalErrorInMeter;
                            }
                            else
                            {
                                m_NavData.Nav2DPositionError = -9999.0;
                                m_NavData.Nav3DPositionError = -9999.0;
                                m_NavData.NavVerticalPositionError = -9999.0;
                                // Without position validation, TTFFSolraRel takes the -9999
                                // marker; the measured TTFF stays in TTFFReport.
                                m_NavData.TTFFData.TTFFSolraRel = -9999.0;
                            }

                            // Once a TTFF has been accepted, the measured position and TOW are
                            // refreshed on every later valid fix, not just the first one.
                            m_NavData.MeasLat = CurrentPositionNMEA.Latitude;
                            m_NavData.MeasLon = CurrentPositionNMEA.Longitude;
                            m_NavData.MeasAlt = CurrentPositionNMEA.Altitude;
                            m_NavData.TOW = CurrentPositionNMEA.TOW;

                            // First-fix fields keep being copied until ResetPositionAvailable is
                            // set, and that happens only when TOW is positive. A fix with TOW 0,
                            // such as one before any RMC date, is therefore recorded again on the
                            // next valid fix.
                            if (!RxCtrl.ResetCtrl.ResetPositionAvailable)
                            {
                                m_NavData.FirstFixMeasLat = m_NavData.MeasLat;
                                m_NavData.FirstFixMeasLon = m_NavData.MeasLon;
                                m_NavData.FirstFixMeasAlt = m_NavData.MeasAlt;
                                m_NavData.FirstFix2DPositionError = m_NavData.Nav2DPositionError;
                                m_NavData.FirstFix3DPositionError = m_NavData.Nav3DPositionError;
                                m_NavData.FirstFixVerticalPositionError = m_NavData.NavVerticalPositionError;
                                m_NavData.FirstFixTOW = m_NavData.TOW;

                                m_NavData.TTFFData.TTFF_TOW = m_NavData.TOW;
                                m_NavData.CNoValueString = m_NavData.CNoValueStringMsg67;
                                m_NavData.NumSVsInFix = -9999;

                                {
                                    if (m_NavData.TOW > 0.0)
                                    {
                                        RxCtrl.ResetCtrl.ResetPositionAvailable = true;
                                        RxCtrl.GetTTFF();

                                        if (_ttffDataGridView != null)
                                        {
                                            if (RxCtrl.ResetCtrl.ResetCount > ResetCnt)
                                            {
                                                UpdateTTFFView = true;
                                                _ttffDataGridView.Invalidate();
                                                ResetCnt++;
                                            }
                                        }
                                    }
                                }
                                // Reported to the caller as 1 whenever the first-fix block runs,
                                // even when TOW was 0 and the position flag stayed false.
                                dataUpdated = 1;
                            }
                        }
                    }
                }

#endregion  GPGGA
            }
            else if (msg_id.Contains("GSA"))     //$GxGSA
            {
                // GSA lists the satellites used in the fix. When the update succeeds, the in-track
                // list is marked from it and its total replaces the count taken from GGA/GNS.
                if (SatellitesInFix.UpdateFromNMEA_GSA(str))    
                {
                    SatellitesInTrack.UpdateUsedInFixFields(SatellitesInFix);
                    CopySatellitesInFixInformation();
                    CurrentPositionNMEA.SatellitesUsedList = (uint)SatellitesInFix.TotalCount();
                    CurrentPositionNMEA.NumSVInFix_MID67 = (ushort)CurrentPositionNMEA.SatellitesUsedList;
                    CurrentPositionNMEA.NumSVInFix_MID41 = (ushort)CurrentPositionNMEA.SatellitesUsedList;
                }

                int mode = 0;
                if (hashTable.ContainsKey("Mode 2"))
                {
                    mode = Utils.ToDefaultInt32((string)hashTable["Mode 2"], 0);

                    // Mode 2 adds the fix dimension to the string built by GGA/GNS without
                    // repeating it: "> 4-SVs KF" becomes "> 4-SVs KF 3-D", and "No Fix" is
                    // replaced outright. Any value other than 2 or 3 resets the mode to "No Fix"
                    // with no valid navigation.
                    switch (mode)
                    {
                        case 3:	// 3-D Nav Mode
                            if (CurrentPositionNMEA.NavModeString.Contains("No Fix"))
                            {
                                CurrentPositionNMEA.NavModeString = "3-D";
                            }
                            else if (!CurrentPositionNMEA.NavModeString.Contains("3-D"))
                            {
                                CurrentPositionNMEA.NavModeString += " 3-D";
                            }
                            CurrentPositionNMEA.NavValid = 0;
                            m_NavData.IsNav = true;
                            break;
                        case 2:	// 2-D Nav Mode
                            if (CurrentPositionNMEA.NavModeString.Contains("No Fix"))
                            {
                                CurrentPositionNMEA.NavModeString = "2-D";
                            }
                            else if (!CurrentPositionNMEA.NavModeString.Contains("2-D"))
                            {
                                CurrentPositionNMEA.NavModeString += " 2-D";
                            }
                            CurrentPositionNMEA.NavValid = 0;
                            m_NavData.IsNav = true;
                            break;
                        default:	// unknown Nav Mode
                            CurrentPositionNMEA.NavModeString = "No Fix";
                            CurrentPositionNMEA.NavValid = 1;
                            m_NavData.IsNav = false;
                            break;
                    }//switch Mode 2

                }//if Mode 2                            
                // For other receivers, each PRN gets a 1 or 0 flag saying whether it is in the
                // solution set.
                if (!IsSS5Rx())
                {
                    for (byte i = 0; i < SatellitesInFixData.MAX_PRN; i++)
                        dataGui.PRN_Arr_PRNforSolution[i] = (byte)(SatellitesInFix.SatellitesFreq[i] ? 1 : 0);
                }
            }
            else if (!IsSS5Rx() && msg_id.Contains("GPGSV"))             //$GxGSV
            {
                //$GxGSV, Num of Msgs,This Msg#,Total SVs Visible,SatPRN#a,EL,A,CNR
                //SatPRN#b,EL,A,CNR, SatPRN#c,EL,A,CNR, SatPRN#d,EL,A,CNR, *Checksum
                int numMsg = 0;
                int msgNum = 1;
                // If the message count field fails to parse, numMsg is left at 0. A missing or
                // empty message number keeps the default of 1, but an unparsable one becomes 0.
                if (hashTable.ContainsKey("Number of Messages"))
                {
                    try
                    {
                        string tmpNum = (string)hashTable["Number of Messages"];
                        if(!string.IsNullOrEmpty(tmpNum))
                            numMsg = Convert.ToInt32(tmpNum);
                    }
                    catch
                    {
                        numMsg = 0;
                    }
                }
                if (hashTable.ContainsKey("Message Number"))
                {
                    try
                    {
                        string tmpNum = (string)hashTable["Message Number"];
                        if(!string.IsNullOrEmpty(tmpNum))
                            msgNum = Convert.ToInt32(tmpNum);
                    }
                    catch
                    {
                        msgNum = 0;
                    }
                }
                // The first message of a set clears every per-PRN and per-channel value and both
                // counters, so satellites absent from the new set keep no old readings.
                if (numMsg >= 1 && msgNum == 1)
                {
                    tmpAll = null;
                    for (int i = 0; i < DataForGUI.MAX_PRN; i++)
                    {
                        dataGui.PRN_Arr_CNO[i] = 0.0f;
                        dataGui.PRN_Arr_Azimuth[i] = 0.0f;
                        dataGui.PRN_Arr_Elev[i] = 0.0f;
                        dataGui.PRN_Arr_State[i] = 0;
                        dataGui.PRN_Arr_ID[i] = 0;
                    }
                    for (int i = 0; i < clsGlobal.MAX_CHAN_DISPLAY; i++)
                    {
                        dataGui.SignalDataForGUI.CHAN_Arr_CNO[i] = 0;
                        dataGui.SignalDataForGUI.CHAN_Arr_Azimuth[i] = 0;
                        dataGui.SignalDataForGUI.CHAN_Arr_Elev[i] = 0;
                        dataGui.SignalDataForGUI.CHAN_Arr_State[i] = 0;
                        dataGui.SignalDataForGUI.CHAN_Arr_ID[i] = 0;
                        for (int j = 0; j < 10; j++)
                        {
                            dataGui.SignalDataForGUI.CHAN_MEAS_CNO[i][j] = 0;
                        }
                    }
                    _last_msgNum_GPGSV = 0;
                    _last_orderOfSV = 0;
                }

                if (msgNum == 1)
                {
                    _chanIdx_all = _last_orderOfSV;
                }

                _last_msgNum_GPGSV = msgNum;

                // Each GSV message carries up to four satellites, numbered 1 to 4 in the field
                // names; slots with an empty satellite ID are skipped.
                for (int i = 0; i < 4; i++)                 //4 SV's per GxGSV msg
                {
                    int chanIdx_all = 0;
                    int satsIdx = 0;

                    string SatID = "Satellite ID " + (i + 1);
                    string strElev = "Elevation " + (i + 1);
                    string strAzim = "Azimuth " + (i + 1);
                    string CNo = "SNR (C/No) " + (i + 1);
                    if (hashTable.ContainsKey(SatID) && !string.IsNullOrEmpty((string)hashTable[SatID]))
                    {
                        NmeaMessageType typeOfTalker = SolraRel.Data.Common.GetNmeaMessageType(msg_id);
                        byte prn = Convert.ToByte((string)hashTable[SatID]);
                        // The NMEA satellite number is mapped by talker type into the receiver's
                        // PRN space before it is used as an array index.
                        prn = SolraRel.Data.Common.NmeaToMivomexPrn(prn, typeOfTalker, 0);
                        // The channel slot is the satellite's position within the set, capped at
                        // 11. Message 3, slot 2 gives 10; message 4, slot 0 gives 12, which is
                        // written to 11.
                        chanIdx_all = 4 * (msgNum - 1) + i;
                        if (chanIdx_all >= 12)
                        {
                            chanIdx_all = 11;
                        }                      
                        _last_orderOfSV++;
                        satsIdx = 4 * (msgNum - 1) + i;
                        if (satsIdx >= clsGlobal.MAX_CHAN_MSG67)
                        {
                            satsIdx = clsGlobal.MAX_CHAN_MSG67 - 1;
                        }                       
                        // PRNs outside 1 to MAX_PRN-1 still advance the counters but are not
                        // stored.
                        if (prn > 0 && prn < DataForGUI.MAX_PRN)
                        {
                            dataGui.PRN_Arr_ID[prn] = prn;
                            dataGui.SignalDataForGUI.CHAN_Arr_ID[chanIdx_all] = dataGui.PRN_Arr_ID[prn];
                            // An empty elevation, azimuth or C/No field writes 0. The per-PRN
                            // value is then mirrored into the same channel slot.
                            if (hashTable.ContainsKey(strElev))
                            {
                                if (!string.IsNullOrEmpty((string)hashTable[strElev]))
                                {
                                    dataGui.PRN_Arr_Elev[prn] = (float)Convert.ToDouble((string)hashTable[strElev]);
                                }
                                else
                                {
                                    dataGui.PRN_Arr_Elev[prn] = 0;
                                }
                                dataGui.SignalDataForGUI.CHAN_Arr_Elev[chanIdx_all] = dataGui.PRN_Arr_Elev[prn];
                            }
                            if (hashTable.ContainsKey(strAzim))
                            {
                                if (!string.IsNullOrEmpty((string)hashTable[strAzim]))
                                {
                                    dataGui.PRN_Arr_Azimuth[prn] = (float)Convert.ToDouble((string)hashTable[strAzim]);
                                }
                                else
                                {
                                    dataGui.PRN_Arr_Azimuth[prn] = 0;
                                }
                                dataGui.SignalDataForGUI.CHAN_Arr_Azimuth[chanIdx_all] = dataGui.PRN_Arr_Azimuth[prn]; ;
                            }
                            if (hashTable.ContainsKey(CNo))
                            {
                                if (!string.IsNullOrEmpty((string)hashTable[CNo]))
                                {
                                    dataGui.PRN_Arr_CNO[prn] = (float)Convert.ToDouble((string)hashTable[CNo]);
                                }
                                else
                                {
                                    dataGui.PRN_Arr_CNO[prn] = 0;
                                }
                                dataGui.SignalDataForGUI.CHAN_Arr_CNO[chanIdx_all] = dataGui.PRN_Arr_CNO[prn];
                                // All ten measurement slots of the channel get the same C/No,
                                // truncated to an int, so 43.7 becomes 43.
                                for (int i2 = 0; i2 < 10; i2++)
                                {
                                    dataGui.SignalDataForGUI.CHAN_MEAS_CNO[chanIdx_all][i2] = (int)dataGui.PRN_Arr_CNO[prn]; ;
                                }
                            }
                        }
                    }
                }
                // Only the last message of a set publishes. The channel C/No table is copied value
                // by value into a new SignalHistory, so a later GSV set cannot change a snapshot
                // already queued.
                if (numMsg == msgNum)
                {
                    lock (LockSignalDataUpdate)
                    {
                        SignalHistory tmp = new SignalHistory(clsGlobal.MAX_CHAN_DISPLAY);
                        for (int i = 0; i < clsGlobal.MAX_CHAN_DISPLAY; i++)
                        {
                            for (int j = 0; j < 10; j++)
                            {
                                tmp.CHAN_MEAS_CNO[i][j] = dataGui.SignalDataForGUI.CHAN_MEAS_CNO[i][j];
                            }
                        }                        
                        // The queue stays at most MAX_SIG_BUFFER long because the oldest entry is
                        // dropped first.
                        if (SignalDataQ.Count >= MAX_SIG_BUFFER)
                            SignalDataQ.Dequeue();
                        SignalDataQ.Enqueue(tmp);
                                            
                    }
                    // Each attached panel is invalidated once per complete set, not once per
                    // message.
                    if (DisplayPanelSignal != null)
                        DisplayPanelSignal.Invalidate();
                    if (DisplayPanelCombinedSignal != null)
                        DisplayPanelCombinedSignal.Invalidate();
                    if (DisplayPanelFieldTestSignal != null)
                        DisplayPanelFieldTestSignal.Invalidate();
                    if (DisplayPanelSVs != null)
                        DisplayPanelSVs.Invalidate();
                    if (DisplayPanelCombinedRadar != null)
                        DisplayPanelCombinedRadar.Invalidate();
                    if (DisplayPanelSVTraj != null)
                        DisplayPanelSVTraj.Invalidate();
                    if (DisplayPanelSatelliteStats != null)
                    {
                        msgid4Update = true;
                        DisplayPanelSatelliteStats.Invalidate();
                    }
                }

            }//GSV
            else if (msg_id.Contains("RMC"))
            {
                #region  GPRMC
                getLatLonNMEA(hashTable, ref CurrentPositionNMEA.Latitude, ref CurrentPositionNMEA.Longitude);
                getUTCTimeNMEA(hashTable, ref CurrentPositionNMEA.RxTime_Hour, ref CurrentPositionNMEA.RxTime_Minute, ref CurrentPositionNMEA.RxTime_second);
                // RMC sets position, time and navigation mode, then speed and course. An empty or
                // unparsable speed or course becomes 0.
                settingNavModeforNMEA(hashTable);
                if (hashTable.ContainsKey("Speed Over Ground"))   //Field 9
                {
                    try
                    {
                        string SOG_Val = (string)hashTable["Speed Over Ground"];
                        if (!string.IsNullOrEmpty(SOG_Val))
                            CurrentPositionNMEA.Speed = Convert.ToDouble(SOG_Val);
                        else
                            CurrentPositionNMEA.Speed = 0;
                    }
                    catch
                    {
                        CurrentPositionNMEA.Speed = 0;
                    }
                }
                if (hashTable.ContainsKey("Course Over Ground"))   //Field 10
                {
                    try
                    {
                        string COG_Val = (string)hashTable["Course Over Ground"];
                        if (!string.IsNullOrEmpty(COG_Val))
                            CurrentPositionNMEA.Heading = Convert.ToDouble(COG_Val);
                        else
                            CurrentPositionNMEA.Heading = 0;
                    }
                    catch
                    {
                        CurrentPositionNMEA.Heading = 0;
                    }
                }
                // SS5 receivers store positions in the Msg67 list of the full data set; other
                // receivers use the main data set.
                if (IsSS5Rx())
                {
                    // Each list is capped: at 10,000 entries the oldest half (5,000) is removed
                    // before appending, so the list grows back from 5,001.
                    if (dataGui_ALL.Positions_Msg67.PositionList.Count >= 10000)
                        dataGui_ALL.Positions_Msg67.PositionList.RemoveRange(0, dataGui_ALL.Positions_Msg67.PositionList.Count / 2);
                    dataGui_ALL.Positions_Msg67.PositionList.Add(CurrentPositionNMEA);   
                }
                else
                {
                    if (dataGui.Positions.PositionList.Count >= 10000)
                        dataGui.Positions.PositionList.RemoveRange(0, dataGui.Positions.PositionList.Count / 2);
                    dataGui.Positions.PositionList.Add(CurrentPositionNMEA);
                }
                // The record is replaced after being stored, so the next epoch starts empty except
                // for this RMC's date, which the next GGA/GNS needs for its TOW.
                CurrentPositionNMEA = new PositionInfo.PositionStruct();
                CurrentPositionNMEA.Date = (string)hashTable["Date"];
                // A Location update is raised once per RMC, after the new record is in place.
                DataUpdated(CommunicationManager.DataUpdateType.Location);
                if (DisplayPanelFieldTestLocation != null)
                    DisplayPanelFieldTestLocation.Invalidate();
                #endregion
            }
            // Only the GGA/GNS first-fix path changes this from 0.
            return dataUpdated;

        }//getSignalForGUI_NMEA

        /// <summary>
        /// Turns an NMEA time (hhmmss with an optional fraction) and date (ddmmyy) into a GPS week
        /// and time of week. It stores the week in NavSolutionParams and sets the receiver's GPS
        /// timer. A missing time or date, or an all-zero date, sets TOW to 0 and leaves the timer
        /// untouched.
        /// </summary>
        private void ConvertRMCDateToWeekAndSeconds(string RMCStr_utcTime, string RMCStr_Date, ref double gpsTOW)
        {
            int weekNum;

            if (string.IsNullOrEmpty(RMCStr_utcTime) || string.IsNullOrEmpty(RMCStr_Date))
            {
                weekNum = 0;
                gpsTOW = 0;
                return;

            }

            // Removing every '0' leaves nothing only for a date made entirely of zeros, such as
            // "000000".
            var tmp = RMCStr_Date.Replace("0", "");
            if (tmp == string.Empty)
            {
                weekNum = 0;
                gpsTOW = 0;
                return;
            }

            int UTCOffset = clsGlobal.UTCOffset;

            int day, month, year, hour, min, sec;
            hour = min = sec = 0;
            int ms = 0;
            day = month = year = 0;

            try
            {
                hour = Convert.ToInt32(RMCStr_utcTime.Substring(0, 2));
                min = Convert.ToInt32(RMCStr_utcTime.Substring(2, 2));
                sec = Convert.ToInt32(RMCStr_utcTime.Substring(4, 2));
                // Milliseconds come from the fraction, padded or cut to three digits: ".5" gives
                // 500 and ".12345" gives 123. A time without '.' fails inside this inner try, and
                // ms stays 0.
                try {
                    string[] tmp2 = RMCStr_utcTime.Split('.');
                    ms = Convert.ToInt32(tmp2[1].PadRight(3, '0').Substring(0, 3));
                }
                catch { }
                day = Convert.ToInt32(RMCStr_Date.Substring(0, 2));
                month = Convert.ToInt32(RMCStr_Date.Substring(2, 2));
                // Two-digit years map into 2000 to 2099.
                year = 2000 + Convert.ToInt32(RMCStr_Date.Substring(4, 2));

                // DateTime cannot hold a leap second (second 60 on 30 June or 31 December). The
                // second is taken back to 59, and the flag adds it back to TOW after the wrap.
                if (((month == 6 && day == 30 || month == 12 && day == 31) && sec > 59))
                {
                    sec--;
                    FixData.isLeapSecond = true;
                }
                var dt = new DateTime(year, month, day, hour, min, sec,ms);
                // The week number is whole days since the GPS epoch of 6 January 1980, divided by
                // 7.
                var gpsStart = new DateTime(1980, 1, 6);
                TimeSpan span = dt - gpsStart;
                weekNum = (int)(span.Days / 7);
                NavSolutionParams.WeekNumber = weekNum;

                // The GPS-UTC leap-second offset is picked by GPS week. It grows from 13 to 18 s
                // at the listed week boundaries. Week 1512 is split by year, so 2008 keeps 14 and
                // 2009 uses 15; week 1851 is split by month, so June keeps 16 and later months use
                // 17. The value from clsGlobal.UTCOffset is always replaced.
                if (weekNum <= 1355)
                {
                    UTCOffset = 13;
                }
                else if (weekNum < 1512 || (weekNum == 1512 && year == 2008))
                {
                    UTCOffset = 14;
                }
                else if (weekNum <= 1694)
                {
                    UTCOffset = 15;
                }
                else if (weekNum < 1851)
                {
                    UTCOffset = 16;
                }
                else if (weekNum == 1851)
                {
                    if (month == 6)
                    {
                        UTCOffset = 16;
                    }
                    else {
                        UTCOffset = 17; 
                    }

                }
                else if (weekNum < 1930)
                {
                    UTCOffset = 17;
                }
                else
                {
                    UTCOffset = 18;
                }


                // TOW is the seconds past the start of the UTC week plus the leap-second offset,
                // wrapped at 604,800 s. For 13 January 1980 00:00:05 the span is 7 days 5 s, so
                // the week is 1 and TOW is 5 + 13 = 18. At Saturday 23:59:55 with offset 18, the
                // sum 604,813 wraps to 13.
                gpsTOW = span.TotalSeconds - weekNum * 7 * 86400 + UTCOffset;

                gpsTOW = gpsTOW % (7 * 86400);
                if (FixData.isLeapSecond)
                {
                    gpsTOW = gpsTOW + 1.0;
                    FixData.isLeapSecond = false;
                }
                // The computed week, TOW and offset are handed to the receiver's GPS timer.
                GPSDateTime time1 = new GPSDateTime();
                time1.SetUTCOffset(UTCOffset);
                time1.SetTime(weekNum, gpsTOW);
                RxCtrl.GPSTimerEngine.SetTime(time1);
            }
            catch (Exception e)
            {
                // A parse error in the hour, minute, second or date fields, or an impossible
                // calendar value rejected by DateTime, is rethrown. It therefore also ends the
                // getSignalForGUI_NMEA call that triggered it.
                throw e;
            }
        }

        /// <summary>
        /// Returns the text between the first comma and the '*': "$XYZ,1.2*00" gives "1.2". The
        /// sentence needs a '*' after its first comma, since the substring length is the '*'
        /// position minus the start.
        /// </summary>
        string getSWversionNMEA(string msg)
        {
            int pos = msg.IndexOf(',') + 1;
            int star_pos = msg.IndexOf('*');
            string temp = msg.Substring(pos, star_pos - pos);
            return temp;
        }

        /// <summary>
        /// Cuts the sentence at the first '*'. If there is no '*', or it sits at index 0, the text
        /// comes back unchanged.
        /// </summary>
        string removeChecksumNMEA(string msg)
        {
            int pos = msg.IndexOf('*');
            string temp = msg;
            if (pos > 0)
                temp = msg.Remove(pos);
            return temp;
        }

        /// <summary>
        /// Resets both display data sets under lockclearGui_67Message and empties both signal
        /// queues. It then invalidates every attached panel and form and raises a Location update,
        /// so all views redraw from the empty state.
        /// </summary>
        public void InvalidateAllWindows()
        {
            lock (lockclearGui_67Message)
            {

                dataGui.Initialize();
                dataGui_ALL.Initialize();

            }
            SignalDataQ_ALL.Clear();
            SignalDataQ.Clear();
            if (DisplayPanelSignal != null)
                DisplayPanelSignal.Invalidate();
            if (DisplayPanelCombinedSignal != null)
                DisplayPanelCombinedSignal.Invalidate();
            if (DisplayPanelFieldTestSignal != null)
                DisplayPanelFieldTestSignal.Invalidate();
            if (DisplayPanelLODGUI != null)
                DisplayPanelLODGUI.Invalidate();
            if (DisplayPanelSVs != null)
                DisplayPanelSVs.Invalidate();
            if (DisplayPanelCombinedRadar != null)
                DisplayPanelCombinedRadar.Invalidate();
            if (DisplayPanelSVTraj != null)
                DisplayPanelSVTraj.Invalidate();
            if (DisplayPanelSatelliteStats != null)
            {
                msgid4Update = true;
                DisplayPanelSatelliteStats.Invalidate();
            }
            DataUpdated(CommunicationManager.DataUpdateType.Location);
            if (DisplayPanelFieldTestLocation != null)
                DisplayPanelFieldTestLocation.Invalidate();

            if (DisplayPanelMEMS != null)
                DisplayPanelMEMS.Invalidate();
            if (DisplayPanelDRStatusStates != null)
                DisplayPanelDRStatusStates.Invalidate();
            if (DisplayPanelDRSensors != null)
                DisplayPanelDRSensors.Invalidate();
            if (DisplayPanelFieldTestDRSensors != null)
                DisplayPanelFieldTestDRSensors.Invalidate();
            if (DisplayFormDriveTestStates != null)
                DisplayFormDriveTestStates.Invalidate();
            if (DisplayFormDriveTestSDR3States != null)
                DisplayFormDriveTestSDR3States.Invalidate();
            if (DisplayPanelCombinedDriveTestEng != null)
                DisplayPanelCombinedDriveTestEng.Invalidate();
            if (DisplayPanelCombinedDriveTestMktg != null)
                DisplayPanelCombinedDriveTestMktg.Invalidate();
            if (DisplayPanelFieldTestDriveTest != null)
                DisplayPanelFieldTestDriveTest.Invalidate();

        }

        /// <summary>
        /// Forces the TTFF grid to repaint with UpdateTTFFView raised; any exception from the
        /// invalidate is swallowed.
        /// </summary>
        public void InvalidateTTFFView()
        {
            try
            {
                if (_ttffDataGridView != null)
                {
                    UpdateTTFFView = true;
                    _ttffDataGridView.Invalidate();
                }
            }
            catch
            {
            }
        }       

        /// <summary>
        /// Returns the frame parser to its initial state before a new frame. nmea_frame_check_sum
        /// and _CSVBuff are cleared in place, so both must already be allocated.
        /// </summary>
        private void nmea_init_frame()
        {
            nmea_frame_state = NMEAFrameState.FRAME_STATE_INIT;
            nmea_frame_check_sum.Clear();
            nmea_frame_computed_checksum = 0;
            _idx_CSVBuff = 0;
            Array.Clear(_CSVBuff, 0, _CSVBuff.Length);
        }

        /// <summary>
        /// Label placed in front of the hex dump by nmeaDumpInvalidFrameBuffer.
        /// </summary>
        private string strErrorMessage;


        /// <summary>
        /// Checksum text for the frame in progress; nmea_init_frame empties it.
        /// </summary>
        private StringBuilder nmea_frame_check_sum;

        /// <summary>
        /// Logs the given bytes as a hex string, prefixed by strErrorMessage and wrapped in "###"
        /// markers. An empty buffer logs nothing.
        /// </summary>
        private void nmeaDumpInvalidFrameBuffer(List<byte> tmpbuffer)
        {
            if (tmpbuffer.Count > 0)
            {
                string strHexData = ByteArrToHexString(tmpbuffer.ToArray());
                string strErrorMsg = string.Format("### " + strErrorMessage + ": " + strHexData + " ###");
                WriteApp(strErrorMsg);
            }
        }
    }//communicationmanager
}
