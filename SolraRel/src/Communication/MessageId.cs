/*
 * Holds the numeric identifiers that tag messages on several receiver protocols as public int
 * constants. These are channel numbers, message IDs (MID), sub IDs (SID), and offset-built IDs in
 * the 0x100, 0x200 and 0x300 ranges. GetMessageNameByID uses a few of them to label one received
 * message. It reads the channel, ID and sub ID from a MessageQData, strips spaces from its hex
 * text, and matches those values to build a display label. Only channel -1 with a small set of IDs
 * is named; other input, or an exception raised after the fields are read, yields an empty string
 * or the label built so far.
 */
namespace SolraRel.Communication
{
    using System;
    using System.Linq;
    using CommonClassLibrary;

    /// <summary>
    /// Every member is a constant or static, so callers use it without an instance. Many constants
    /// share a value across families, for example 225 is MID_FlashLog, MID_TTCFG and
    /// MID_SFDBG_RCVD. A bare number therefore does not identify a message without its channel or
    /// protocol.
    /// </summary>
    class MessageId
    {

        #region MivoMex Message Chanels
        /// <summary>
        /// GetMessageNameByID tests none of these channel values; it only names messages whose
        /// channel is -1.
        /// </summary>
        public const int D_CHANNEL = 0x1;
        public const int F_CHANNEL = 0x2;
        public const int CP_CENTRIC_CHANNEL = 0x3;
        public const int CP_CHANNEL = 0x80;
        public const int F_STATS_CHANNEL = 0xBB;
        public const int TIMEXFR_CHANNEL = 0xCC;
        public const int NMEA_CHANNEL = 0xDD;
        /// <summary>
        /// SB_CHANNEL and SSB_CHANNEL both equal 0xEE, so they name the same channel number and
        /// could not both be case labels in one switch.
        /// </summary>
        public const int SB_CHANNEL = 0xEE;
        public const int SSB_CHANNEL = 0xEE;
        public const int DEBUG_CHANNEL = 0xFF;
        /// <summary>
        /// Declared out of numeric order: 0xB1 falls between CP_CHANNEL (0x80) and F_STATS_CHANNEL
        /// (0xBB).
        /// </summary>
        public const int LPLCMDR_CHANNEL = 0xB1;
        #endregion

        #region Device Local

        #region Clock Initialization Messages
        /// <summary>
        /// Device-local IDs start at 0x01. Several of them reappear in the pritebex block with
        /// 0x100 added.
        /// </summary>
        public const int D_POSITION_REQUEST = 0x01;
        public const int D_POSITION_RESPONSE = 0x02;
        public const int D_POSITION_ACKNAK = 0x03;
        #endregion

        #region SLC Debug Messages
        public const int D_SLCEPH_STATUS_REQ = 0x21;

        public const int D_POLL_ALM_REQ = 0x23;
        /// <summary>
        /// 0x1F is also D_CP_MSG_ACK_NAK below, so the SLC and CP acknowledgements carry the same
        /// ID.
        /// </summary>
        public const int D_SLCMSG_ACKNACK = 0x1F;

        public const int D_SOL_EPHSTATUS_RESP = 0x22;
        /// <summary>
        /// The unsolicited status response (0x12) sits apart from the solicited one (0x22), so the
        /// two are told apart by ID.
        /// </summary>
        public const int D_UNSOL_EPHSTATUS_RESP = 0x12;// Spec 2.4.6
        public const int D_POLL_ALM_RESP = 0x24;
        #endregion

        #region MEI Nav Init message attributes
        // SID is the first byte of the MEI message
        public const int D_AIDING_REQUEST = 0x04;

        /// <summary>
        /// 0x10 and 0x11 equal F_HW_CFG and F_TIME_XFR on the F channel; only the channel separates
        /// them.
        /// </summary>
        public const int D_NAV_SUBFRAME_1_2_3_AIDING = 0x10;
        public const int D_NAV_SUBFRAME_4_5_AIDING = 0x11;
        #endregion

        #region CP Debug Messages
        /// <summary>
        /// Same value as D_SLCMSG_ACKNACK above.
        /// </summary>
        public const int D_CP_MSG_ACK_NAK = 0x1F;
        public const int D_CP_SEND_AUX_NAV = 0x25;
        #endregion

        #region EE Notification Messages
        /// <summary>
        /// 0x13 and 0x14 equal F_APPROX_MS_POS and F_WIRELESS_PWR on the F channel.
        /// </summary>
        public const int D_EE_INTEGRITY_WARNING = 0x13;
        public const int D_EE_CLOCK_BIAS_ADJUSTMENT = 0x14;
        #endregion

        #endregion

        #region 'F' Channel Messages

        #region SLC/FTD Slave messages
        // SLC/FTD Slave messages
        public const int F_SESSION_OPEN = 0x00;
        public const int F_SESSION_CLOSE = 0x01;
        /// <summary>
        /// F-channel IDs are not in numeric order: STATSDATA (0x06) precedes ERROR_NOTIFICATION
        /// (0x04) and SLC_STATUS (0x05).
        /// </summary>
        public const int F_STATSDATA = 0x06;
        public const int F_ERROR_NOTIFICATION = 0x04;
        public const int F_SLC_STATUS = 0x05;
        public const int F_HW_CFG = 0x10;
        public const int F_TIME_XFR = 0x11;
        public const int F_FREQ_XFR = 0x12;
        public const int F_APPROX_MS_POS = 0x13;
        public const int F_WIRELESS_PWR = 0x14;
        public const int F_REJECT = 0x15;
        public const int F_GPS_RESET = 0x16;
        public const int F_SW_VERSION = 0x17; // AI3 ICD 3.14.18
        #endregion

        #region STI Messages
        public const int F_SET_APM = 0x80;
        /// <summary>
        /// 0x81 is also F_SLC_START_REQ and F_SLC_START_RESP below, so an F-channel 0x81 cannot be
        /// told apart by ID alone.
        /// </summary>
        public const int F_TX_BLANKING = 0x81;
        public const int F_SET_SERIAL_PORT = 0x90;
        #endregion

        #region CPM Msgs
        public const int F_OPEN_CHANNEL = 0xA0;
        public const int F_CLOSE_CHANNEL = 0xA1;
        /// <summary>
        /// Request and response here share 0xA2, as do the query and response pair at 0xA3 and the
        /// load pair at 0xA8. The value alone does not say which side a message is.
        /// </summary>
        public const int F_SET_CHANNEL_PRIORITY = 0xA2;
        public const int F_SET_CHANNEL_PRI_RESP = 0xA2;
        public const int F_QUERY_CHANNEL_PRIORITY = 0xA3;
        public const int F_PRIORITY_RESPONSE = 0xA3;
        public const int F_CHANNEL_LOAD_QUERY = 0xA8; /* query the CP channel traffic */
        public const int F_LOAD_MSG = 0xA8; /* Msg ID of the response to the channel load query */
        #endregion

        #region WAAS
        /// <summary>
        /// Request and response pairs share one ID: 0x18 for rate aiding and 0x19 for WAAS.
        /// </summary>
        public const int F_RATE_AID_REQ = 0x18;
        public const int F_RATE_AID_RESP = 0x18;
        public const int F_WAAS_REQ = 0x19;
        public const int F_WAAS_RESP = 0x19;
        #endregion

        #region Environmental 
        public const int F_ENVIORN_HINTS = 0x20;
        #endregion

        #region MIVOMEX Lite Messages
        /// <summary>
        /// Start, stop and RF messages each use one value for request and response: 0x81, 0x82 and
        /// 0x83.
        /// </summary>
        public const int F_SLC_START_REQ = 0x81;
        public const int F_SLC_START_RESP = 0x81;

        public const int F_SLC_STOP_REQ = 0x82;
        public const int F_SLC_STOP_RESP = 0x82;

        public const int F_GPS_RF_REQ = 0x83;
        public const int F_GPS_RF_RESP = 0x83;
        #endregion

        #region CEI
        /// <summary>
        /// Push aid and its ack share 0x30; the TFP status request and response share 0x31.
        /// </summary>
        public const int F_PUSH_AID_AVAIL = 0x30;
        public const int F_PUSH_ACKNACK = 0x30;
        public const int F_TFPSTATUS_REQ = 0x31;
        public const int F_TFPSTATUS_RESP = 0x31;
        #endregion

        #endregion

        #region pritebexMessageTypes
        //These are the messageId's from 0x100 to 0x200 for AR3 HAL
        //AR = Pritebex
        //D = Device Local
        //F = Framework
        public const int AR_D_MASK = 0x100;
        /// <summary>
        /// Each AR_D_ value adds AR_D_MASK to the matching device-local ID, e.g. 0x100 + 0x01 =
        /// 0x101 for the position request. This lifts them above the 0x00–0xFF IDs.
        /// </summary>
        public const int AR_D_POSITION_REQUEST = AR_D_MASK + 0x01;
        public const int AR_D_POSITION_RESPONSE = AR_D_MASK + 0x02;
        public const int AR_D_SLCEPH_STATUS_REQ = AR_D_MASK + 0x21;
        public const int AR_D_POLL_ALM_REQ = AR_D_MASK + 0x23;
        public const int AR_D_SLCMSG_ACKNACK = AR_D_MASK + 0x1F;
        /// <summary>
        /// Uses the literal 0x100 rather than AR_D_MASK and equals 0x125 (0x100 +
        /// D_CP_SEND_AUX_NAV). A change to AR_D_MASK would not move this one.
        /// </summary>
        public const int AR_D_CP_MSG_AUX_NAV_MSG = 0x100 + 0x25;

        /// <summary>
        /// Framework IDs are offset by 0x200: SET_APM 0x80 becomes 0x280, PUSH_AID_AVAIL 0x230 and
        /// TFPSTATUS_REQ 0x231.
        /// </summary>
        public const int AR_F_MASK = 0x200;
        public const int AR_F_SET_APM = AR_F_MASK + 0x80;
        public const int AR_F_PUSH_AID_AVAIL = AR_F_MASK + 0x30;
        public const int AR_F_TFPSTATUS_REQ = AR_F_MASK + 0x31;
        #endregion


        #region LPL specific

        public const int LPL_30_UPDATE_FREQ = 0x8B;

        public const int AR_LPL_MASK = 0x300;
        /// <summary>
        /// 0x300 + 0x8B = 0x38B, keeping the LPL ID clear of the 0x100 and 0x200 ranges.
        /// </summary>
        public const int AR_LPL_GM_UPDATE_FREQ = AR_LPL_MASK + LPL_30_UPDATE_FREQ;
        #endregion


        #region Gen3 ICD IDs

        /// <summary>
        /// Major version goes in the high nibble and minor in the low one: 1.6 gives 0x16 (22) and
        /// 2.2 gives 0x22 (34). A minor above 15 would spill into the major nibble.
        /// </summary>
        public const int AI3_ICD_1_6 = 1 * 0x10 + 6; // AI3_ICD 1.6
        public const int AI3_ICD_1_9 = 1 * 0x10 + 9; // AI3_ICD 1.9
        public const int AI3_ICD_2_0 = 2 * 0x10 + 0; // AI3_ICD 2.0
        public const int AI3_ICD_2_1 = 2 * 0x10 + 1; // AI3_ICD 2.1
        public const int AI3_ICD_2_2 = 2 * 0x10 + 2; // AI3_ICD 2.2

        #endregion

        /// <summary>
        /// MID 67 carries sub IDs 1 (nav data) and 16 (satellite data).
        /// </summary>
        public const int MID_GLONASS_DATA = 67; //!< GLONASS data output Message
        public const int SID_GLONASS_NAV_DATA = 1;  //!< GLONASS NAV data Sub ID
        public const int SID_GLONASS_SV_DATA = 16;  //!< GLONASS Satellite information Sub ID

        /// <summary>
        /// Plain decimal MIDs from here on, numbered from 0.
        /// </summary>
        public const int MID_LookInMessage = 0;
        public const int MID_TrueNavigation = 1;
        public const int MID_MeasuredNavigation = 2;
        public const int MID_TrueTracker = 3;
        public const int MID_MeasuredTracker = 4;
        public const int MID_RawTrkData = 5;
        public const int MID_SWVersion = 6;
        public const int MID_ClockStatus = 7;
        public const int MID_50BPS = 8;
        public const int MID_ThrPut = 9;
        /// <summary>
        /// MID_Error, MID_Ack and MID_Nak (10, 11, 12) are the only MIDs in this run that
        /// GetMessageNameByID names. It also uses MID_Nak's value 12 as a character offset.
        /// </summary>
        public const int MID_Error = 10;		// MID_NL_Error
        public const int MID_Ack = 11;			// MID_NL_Ack;
        public const int MID_Nak = 12;			// MID_NL_Nak
        public const int MID_VisList = 13;
        public const int MID_Almanac = 14;
        public const int MID_Ephemeris = 15;
        public const int MID_TestModeData = 16; //!< TestMode 1x data, obsolete, new use TestMode3, id20
        public const int MID_RawDGPS = 17;
        public const int MID_OkToSend = 18; //!< inter channel flow control
        public const int MID_RxMgrParams = 19;  //!< RxManager Parameters
        public const int MID_TestModeData3 = 20;  //!< test mode data, SiRFstar
        /// <summary>
        /// Test mode MIDs are not contiguous (20, 46, 55, 63). The 8 and 9 below are sub IDs, not
        /// MIDs.
        /// </summary>
        public const int MID_TestModeData3_S3 = 46;  //!< test mode data3, SiRFstarIII
        public const int MID_TestModeData4_S3 = 55;  //!< test mode data4, SiRFstarIII
        public const int MID_TestModeData7 = 63;  //!< test mode data7 (TimeTransfer data), SiRFstarIII
        public const int SID_TestModeData8 = 8;  //!< sub ID of test mode data8
        public const int SID_TestModeData9 = 9;  //!< sub ID of test mode data9
        public const int MID_CompactTracker = 23; /*Compact Tracker Data*/
        public const int MID_DRCritSave = 24;  //!< DR Critical Save Message
        public const int MID_DRStatus = 25;  //!< DR Status Message
        public const int MID_DRHiRateNav = 26;  //!< DR High Rate Nav Message
        /// <summary>
        /// Same value, 26, as MID_DRHiRateNav on the line above.
        /// </summary>
        public const int MID_NMEA_DATA = 26;  //!< GSW-Rand NMEA Message  
        public const int MID_DGPSStatus = 27;  //!< DGPS Status Message
        public const int MID_NL_MeasData = 28;  //!< RTK Measurement Messages
        public const int MID_NL_DGPSData = 29;  //!< RTK pseudoranges messages
        public const int MID_NL_SVStateData = 30;  //!< RTK sv states messages
        public const int MID_NL_InitData = 31;  //!< RTK Init messages
        public const int MID_MeasureData = 32;  //!< Measure Output Message
        public const int MID_NavData = 33;  //!< Nav Output Message
        public const int MID_WaasData = 34;  //!< Waas Output Message
        public const int MID_TrkComplete = 35;  //!< Command Complete Message to Host
        public const int MID_TrkRollover = 36;  //!< Command Accumulation Message to Host
        public const int MID_TrkInit = 37;  //!< Tracker Initialization Command
        public const int MID_TrkCommand = 38;  //!< Tracker Command 
        public const int MID_TrkReset = 39;  //!< Restart the GPS software
        public const int MID_TrkDownload = 40;  //!< Download Tracker Code
        public const int MID_GeodNavState = 41;  //!< Geodetic Navigation State Message
        public const int MID_TrkPPS = 42;  //!< PPS msg to navigation to tell the arrivial of PPS
        public const int MID_CMD_PARAM = 43;  //!< Command Parameters	 
        public const int MID_ALMANAC_STORE = 47;
        /// <summary>
        /// 48 is also MID_DR_OUT_NAV further down.
        /// </summary>
        public const int MID_TestMode_RawMeasData = 48;  //!< Uncorrected  raw measure data
        public const int MID_TestMode_RawTrkLoopData = 49;  //!< Raw track loop data for test out of PR method
        public const int MID_SbasStatus = 50;   //!< SBAS status message
        // SSB Messages.
        public const int MID_FlashLog = 225;
        /// <summary>
        /// Sub IDs 32 to 36 under MID_FlashLog (225).
        /// </summary>
        public const int SID_FlashOut = 32;
        public const int SID_FlashOutTerminate = 33;
        public const int SID_FlasLogStatus = 34;
        public const int SID_FlashRecordOut = 35;
        public const int SID_FlashExtRecordOut = 36;
        /// <summary>
        /// 161 lies between MID_HeadSync0 (160) and MID_HeadSync1 (162), filling the gap in that
        /// run.
        /// </summary>
        public const int MID_SIRFNAV_START_STOP = 161; //0xA1
        public const int SID_SIRFNAV_NOTIFICATION = 0;
        public const int SID_SIRFNAV_COMPLETE = 1;
        public const int SID_SIRFNAV_TIMING = 2;
        public const int SID_DEMO_TIMING = 3;
        public const int SID_SIRFNAV_TIME_TAGS = 4;
        public const int SID_TRACKER_LOADER_STATE = 6;
        public const int SID_SIRFNAV_START = 7;
        public const int SID_SIRFNAV_STOP = 8;
        /// <summary>
        /// MID 56 carries sub IDs 0 to 3 and 255; the 255 matches SID_SEA_DisableBroadcastEph in
        /// the input block.
        /// </summary>
        public const int MID_SEA_Output = 56;
        public const int SID_SEA_ConfirmRxConfig = 0;
        public const int SID_SEA_RequestExtendedEph = 1;
        public const int SID_SEA_ExtendedEphIntegrity = 2;
        public const int SID_SEA_PollEphStateResponse = 3;
        public const int SID_SEA_AckDisableBroadcastEph = 255;   //FF

        /// <summary>
        /// MID 64 with sub IDs 1 to 4.
        /// </summary>
        public const int MID_NL_Aux_Time_Mgmt = 64;
        public const int SID_NL_Aux_Init = 1;
        public const int SID_NL_Aux_Meas = 2;
        public const int SID_NL_Nav_Aiding = 3;
        public const int SID_NL_Debug_Output	=	4;

        /// <summary>
        /// MID 68 uses sub IDs 4, 225 and 255; the last two reach the top of the byte range.
        /// </summary>
        public const int MID_MEAS_ENGINE_OUT = 68;
        /// <summary>
        /// 72 equals MEMS_OUTPUT_MID_SENSOR_DATA (0x48) below.
        /// </summary>
        public const int MID_MEMS_OUTPUT_SENSOR_DATA = 72;

        public const int SID_MEAS_ENGINE_MSG004 = 4;
        public const int SID_MEAS_ENGINE_MSG225 = 225;
        public const int SID_MEAS_ENGINE_MSG255 = 255;

        public const int SID_EncryptedDebug = 0;

        /// <summary>
        /// MID 70 with sub IDs 14 and 15.
        /// </summary>
        public const int MID_STORAGE_RESP = 70;
        public const int SID_STORAGE_TYPE = 14;
        public const int SID_EXT_STORAGE_MAP = 15;

        public const int MID_PEEKPOKE = 96;
        /// <summary>
        /// Bounds of a user output range, 97 to 127, with no named IDs between them.
        /// </summary>
        public const int MID_UserOutputBegin = 97;
        public const int MID_UserOutputEnd = 127;
        /// <summary>
        /// Values 128 to 160 run consecutively with one name each; 161 is MID_SIRFNAV_START_STOP
        /// above.
        /// </summary>
        public const int MID_NavigationInitialization = 128;
        public const int MID_SetNMEAMode = 129;
        public const int MID_SetAlmanac = 130;
        public const int MID_FormattedDump = 131;
        public const int MID_PollSWVersion = 132;
        public const int MID_DGPSSourceControl = 133;
        public const int MID_SetSerialPort = 134;
        public const int MID_SetProtocol = 135;
        public const int MID_SET_NAV_MODE = 136;
        public const int MID_SET_DOP_MODE = 137;
        public const int MID_SET_DGPS_MODE = 138;
        public const int MID_SET_ELEV_MASK = 139;
        public const int MID_SET_POWER_MASK = 140;
        public const int MID_SET_EDITING_RES = 141;
        public const int MID_SET_SS_DETECTOR = 142;
        public const int MID_SET_STAT_NAV = 143;
        public const int MID_PollClockStatus = 144;
        public const int MID_SetDGPSPort = 145;
        public const int MID_PollAlmanac = 146;
        public const int MID_PollEphemeris = 147;
        public const int MID_FlashUpdate = 148;
        public const int MID_SetEphemeris = 149;
        public const int MID_SwitchOpMode = 150;
        public const int MID_LowPower = 151;
        public const int MID_PollRxMgrParams = 152;  //!< Poll Rx Manager parameters
        public const int MID_TOWSync = 153;
        public const int MID_PollTOWSync = 154;
        public const int MID_EnableTOWSyncInterrupt = 155;
        public const int MID_TOWSyncPulseResult = 156;
        public const int MID_DRSetup = 157;  //!< Setup and control DR functions
        public const int MID_DRData = 158;  //!< Output from DR module re: status etc.
        public const int MID_DRCritLoad = 159;  //!< Message used to load DR module's critical databus
        public const int MID_HeadSync0 = 160;
        /// <summary>
        /// 162 follows MID_HeadSync0 (160); 161 belongs to MID_SIRFNAV_START_STOP.
        /// </summary>
        public const int MID_HeadSync1 = 162;
        public const int MID_E911HSPingRef = 163;
        public const int MID_E911RefPingHS = 164;
        public const int MID_ChangeUartChnl = 165;
        public const int MID_SetMsgRate = 166;
        public const int MID_LPAcqParams = 167;  //!< Low Power Message ID
        public const int MID_POLL_CMD_PARAM = 168;
        public const int MID_SetSbas = 170;   //!< Set SBAS mode
        public const int MID_ALMANAC_CONTROL = 171;
        /// <summary>
        /// 172 is also MID_DR_OUT_SENSOR.
        /// </summary>
        public const int MID_SKEW_TEST = 172;
        public const int MID_TailSync0 = 176;
        /// <summary>
        /// MID 178 is followed by its sub IDs.
        /// </summary>
        public const int MID_TrackerIC = 178;

        public const int SID_MeiToCustomIo = 1;
        public const int SID_TrackerConfig = 2;
        public const int SID_PeekPoke = 3;
        public const int SID_PeekPoke_Response = 4;
        /// <summary>
        /// These two are written in hex (0x90 = 144, 0x91 = 145) while the sub IDs around them are
        /// decimal.
        /// </summary>
        public const int SID_PMPrompt_Response = 0x90;
        public const int SID_PMAck_Response = 0x91;
        public const int SID_FlashStore_Response = 5;
        public const int SID_FlashErase_Response = 6;
        public const int SID_TrackerConfig_Response = 7;
        public const int SID_MeiToCustomIo_Response = 8;
        public const int SID_SWToolboxMessage = 10;
        public const int SID_SWToolboxMessage_5xp = 16;

        public const int SID_TASK_DURATION_OUT = 81;

        /// <summary>
        /// 179 follows MID_TrackerIC (178), after the sub ID list.
        /// </summary>
        public const int MID_TailSync1 = 179;

        /// <summary>
        /// Bounds of a user input range, 180 to 199.
        /// </summary>
        public const int MID_UserInputBegin = 180;
        public const int MID_UserInputEnd = 199;
        
        public const int MID_CMDPEEKPOKE = 224;  //!< SendPeekPoke
        /// <summary>
        /// 225 collides with MID_FlashLog and MID_SFDBG_RCVD.
        /// </summary>
        public const int MID_TTCFG = 225;  //!< Just replace the old TT_MSG 
        /// <summary>
        /// 231 is also MID_TTB_DDS_Request.
        /// </summary>
        public const int MID_CUSTOMERDATA = 231;  //!< Send the customer data via the TransportMessage     

        /// <summary>
        /// 228 is also MID_AI3_Alm_Request; MID_SFDBG_RCVD shares 225 with MID_TTCFG.
        /// </summary>
        public const int MID_SFDBG_CMD = 228;
        public const int MID_SFDBG_RCVD = 225;
        /// <summary>
        /// MID 232 with sub IDs 0 to 2, 32, 83, 86, 87 and 253 to 255; the trailing comments give
        /// 253 and 254 in hex.
        /// </summary>
        public const int MID_SEA_Input = 232;
        public const int SID_SEA_SetRxConfig = 0;
        public const int SID_SEA_ProvideEphAndIono = 1;
        public const int SID_SEA_PollEphState = 2;
        public const int SID_SEA_GPS_SetEEState = 32;
        public const int SID_SEA_GLO_SetEEState = 83;
        public const int SID_SEA_EEStorage = 253;  //FD
        public const int SID_SEA_SSV_EEStorage = 86;
        public const int SID_SEA_DisableCGEEPrediction = 254; //FE
        public const int SID_SEA_SSV_DisableCGEEPrediction = 87;
        public const int SID_SEA_DisableBroadcastEph = 255;

        /// <summary>
        /// Contiguous block of MIDs from 244 to 255.
        /// </summary>
        public const int MID_BufferFull = 244;
        public const int MID_ParityError = 245;
        public const int MID_RcvFullError = 246;
        public const int MID_RcvOverrunError = 247;
        public const int MID_FrameError = 248;
        public const int MID_BreakInterrupt =	249;
        public const int MID_BufferTerminated = 250;
        public const int MID_TransportDataError = 251;
        public const int MID_CheckSumError = 252;
        public const int MID_LengthError = 253;
        public const int MID_MessageTypeError = 254;
        public const int MID_ASCIIData = 255;

        ///////////////////////////////////////////////////
        // SSB Stats Channel Message
        ///////////////////////////////////////////////////
        public const int SSB_STATS_CHANNEL = 0xE1;
        /// <summary>
        /// Under SSB_STATS_CHANNEL (0xE1) the MIDs 6 and 8 are used.
        /// </summary>
        public const int MID_STATSDATA = 6;
        public const int MID_MultiPathDebug = 8;

        ///////////////////////////////////////////////////
        // SSB RF UART Channel Messages
        ///////////////////////////////////////////////////
        public const int MID_TTCFGACK = 80;
        /// <summary>
        /// These values continue the ascending run from MID_TTCFGACK (80) through 88.
        /// </summary>
        public const int MID_TTNOTIFY = 81;
        public const int MID_TTPos = 82;
        public const int MID_AI3_Eph_Response = 83;
        public const int MID_AI3_Alm_Response = 84;
        public const int MID_TT_HWCFG_NOTIFY = 85;
        public const int MID_AI3_Acq_Data_Response = 86;
        public const int MID_AI3_Nav_Bits_Response = 87;
        public const int MID_FreqTxNotify = 88;
        /// <summary>
        /// The _Request values run 227 to 230, then 231 for DDS and 239 for cleanup.
        /// </summary>
        public const int MID_AI3_Eph_Request = 227;         //!< Poll host for AI3 EPH Data
        public const int MID_AI3_Alm_Request = 228;         //!< Poll for AI3 ALM data
        public const int MID_AI3_Acq_Data_Request = 229;    //!< Poll Host for coarse approximation for scanning
        public const int MID_AI3_Nav_Bits_Request = 230;    //!< Poll Host for AI3 Nav bits for fine time transfer
        public const int MID_TTB_DDS_Request = 231;         //!< Specify the DDS words to be used by the modem.
        public const int MID_TTB_SESSION_CLEANUP = 239;
        /// <summary>
        /// 89 to 91 extend the 80s run; each aiding request ID is 146 above its counterpart (89 +
        /// 146 = 235, 90 + 146 = 236, 91 + 146 = 237).
        /// </summary>
        public const int MID_AI3_CP_SEND_AUX_NAV = 89;
        public const int MID_AI3_NAV_SUBFRAME_1_2_3_AIDING = 90;
        public const int MID_AI3_NAV_SUBFRAME_4_5_AIDING = 91;
        public const int MID_AI3_AIDING_REQUEST_CP_SEND_AUX_NAV = 235;
        public const int MID_AI3_AIDING_REQUEST_NAV_SUBFRAME_1_2_3 = 236;
        public const int MID_AI3_AIDING_REQUEST_NAV_SUBFRAME_4_5 = 237;

        #region OSP Consts
        /// <summary>
        /// OSP MIDs used by GetMessageNameByID are 0xD5, 0x47, 0x49, 0xD2, 0x45 and 0x4B; the
        /// others in this block are not named there.
        /// </summary>
        public const int OSP_MID_SESSION_OPEN = 0xD5;
        public const int OSP_SID_SESSION_OPEN = 0x01;

        /// <summary>
        /// 0x05 has no case in GetMessageNameByID, so a session close on channel -1 gets an empty
        /// label.
        /// </summary>
        public const int OSP_MID_SESSION_CLOSE = 0x05;
        public const int OSP_SID_SESSION_CLOSE = 0x02;

        public const int OSP_MID_HW_CFG = 0x47;

        public const int OSP_MID_AIDING_XFR = 0x49;
        public const int OSP_SID_APPROX_MS_POS = 0x01;
        public const int OSP_SID_TIME_XFR = 0x02;
        public const int OSP_SID_FRQ_XFR = 0x03;

        public const int OSP_MID_POSITION_REQUEST = 0xD2;

        public const int OSP_MID_POSITION_RESPONSE = 0x45;
        public const int OSP_SID_MSB_POSITION_RESPONSE = 0x01;
        public const int OSP_SID_MSA_POSITION_RESPONSE = 0x02;

        /// <summary>
        /// Sub ID 0x01 or 0x02 picks the Ack or Nack label in GetMessageNameByID.
        /// </summary>
        public const int OSP_MID_ACKNAK = 0x4B;
        public const int OSP_SID_ACK = 0x01;
        public const int OSP_SID_NACK = 0x02;

        public const int OSP_MID_AIDED_STATSDATA = 0x07; // NOT USED
        public const int OSP_MID_MPM_STATSDATA = 0x4D;

        public const int OSP_MID_LOC_TECH = 0xDE;
        public const int OSP_SID_LOC_TECH_CONSTRAINTS_REQ = 0x10;
        public const int OSP_SID_LOC_TECH_USAGE_STATUS_REQ = 0x11;

        /// <summary>
        /// 0x4E is also OSP_MID_WIFI_AP_ASSIST_DATA below.
        /// </summary>
        public const int OSP_MID_LOC_TECH_USAGE = 0x4E;
        public const int OSP_SID_LOC_TECH_USAGE_STATUS_RESP = 0x11;

        public const int OSP_MID_AGC = 0x5B;
        public const int OSP_SID_AGC = 0x03;

        public const int OSP_MID_WIFI_AP_ASSIST_DATA = 0x4E;
        public const int OSP_SID_WIFI_SCAN_DATA = 0x81;
        public const int OSP_SID_WIFI_AP_ASSIST_DATA = 0x84;
        /// <summary>
        /// Shares 0x84 with OSP_SID_WIFI_AP_ASSIST_DATA.
        /// </summary>
        public const int OSP_SID_WIFI_POSITON_DATA = 0x84;
        public const int OSP_SID_WIFI_OBSERVED_APS_DATA = 0x86;

        public const int OSP_SID_MEI_ENC_DATA = 0xA3;

        /// <summary>
        /// MID 0x5D with sub IDs 0x02 and 0x0F.
        /// </summary>
        public const int OSP_MID_CLK_MODEL = 0x5D;
        public const int OSP_SID_CLK_MODEL_TEMP_DATA = 0x02;
        public const int OSP_SID_CLK_MODEL_POLY_DATA = 0x0F;
        #endregion

        #region MEMS Monitor Packets
        /// <summary>
        /// 0xEA is 234 and the output MID 0x48 is 72, the same as MID_MEMS_OUTPUT_SENSOR_DATA.
        /// </summary>
        public const int MEMS_INPUT_MID_SENSOR_CONTROL = 0xEA;
        public const int MEMS_INPUT_SID_SENSOR_CONFIG = 0x01;
        public const int MEMS_INPUT_SID_SENSOR_SWITCH = 0x02;

        public const int MEMS_OUTPUT_MID_SENSOR_DATA = 0x48;
        public const int MEMS_OUTPUT_SID_SENSOR_READINGS = 0x01;
        public const int MEMS_OUTPUT_SID_FACTORY_STORED_PARAMETERS = 0x02;
        public const int MEMS_OUTPUT_SID_RCVR_STATE = 0x03;
        public const int MEMS_OUTPUT_SID_POINT_N_TELL = 0x04;
        public const int MEMS_OUTPUT_SID_CALIBRATION_MSG = 0x05;
        public const int MEMS_OUTPUT_SID_SENSOR_PED_DR_INFO_MSG = 0x07;
        public const int MEMS_OUTPUT_SID_SENSOR_DATA = 0x09;

        public const int MEMS_OUTPUT_SID_NEW_REQ_SENSOR_DATA = 0x3E;
        public const int MEMS_OUTPUT_SID_NEW_UPDATE_SENSOR_DATA = 0x3F;
        public const int MEMS_OUTPUT_SID_NEW_SENSOR_DATA = 0x40;
        public const int MEMS_OUTPUT_SID_NEW_DEBUG_SENSOR_DATA = 0xFF;

        /// <summary>
        /// Sensor IDs come in a 0x8001–0x8004 form and a small-value form. MEMS_NEWGYROMETER_ID
        /// uses 0x8004, while MEMS_NEW_GYROMETER_ID uses 0x84.
        /// </summary>
        public const int MEMS_MAGNETOMETER_ID = 0x8002;
        public const int MEMS_ACCELEROMETER_ID = 0x8001;
        public const int MEMS_NEW_MAGNETOMETER_ID = 0x82;
        public const int MEMS_NEW_ACCELEROMETER_ID = 0x81;
        public const int MEMS_GYROMETER_ID = 0x68;
        public const int MEMS_NEWGYROMETER_ID = 0x8004;
        public const int MEMS_NEW_GYROMETER_ID = 0x84;
        public const int MEMS_PRESSURESENSOR_ID = 0x8003;
        public const int MEMS_NEW_PRESSURESENSOR_ID = 0x23;
        #endregion

        #region DR Out Nav Msg
        /// <summary>
        /// 48 also equals MID_TestMode_RawMeasData.
        /// </summary>
        public const int MID_DR_OUT_NAV = 48;

        public const int SID_DR_NAV_STATUS = 1;
        public const int SID_DR_NAV_STATE = 2;
        public const int SID_DR_NAV_SUBSYS = 3;
        public const int SID_DR_NAV_STATE_1 = 20;
        public const int SID_DR_GNSS_ODO_INFO = 21;
        #endregion

        #region DR Sensor Msg
        /// <summary>
        /// 172 also equals MID_SKEW_TEST.
        /// </summary>
        public const int MID_DR_OUT_SENSOR = 172;

        public const int SID_DR_INPUT_CAR_BUS_DATA = 9;
        public const int SID_DR_SENSOR_DATA = 19;
        #endregion


        /// <summary>
        /// Builds a label from the channel, ID and sub ID, and for acks and nacks from two
        /// characters of the hex text. It returns an empty string when nothing matches or when
        /// naming fails before a label is set.
        /// </summary>
        public static string GetMessageNameByID(MessageQData inputD)
        {
            // Starts empty, so any unmatched path, or an exception before an assignment, returns
            // an empty string.
            string messageName = string.Empty;
            // Read outside the try block, so a null inputD throws to the caller instead of
            // yielding an empty name.
            int chanId = inputD.MessageChanId;
            int messageId = inputD.MessageId;
            int messageSubId = inputD.MessageSubId;

            

            try
            {
                // Removing spaces makes Substring offsets count hex digits only; with two digits
                // per byte, offset 10 starts the sixth byte. A null MessageText throws here and
                // the outer catch swallows it.
                string rxHexString = inputD.MessageText.Replace(" ", "");

                // Only channel -1 has a case; any other channel returns the empty string.
                switch (chanId)
                {
                    case -1:
                        // No default, so an unlisted ID on channel -1 also returns empty. Case
                        // labels must be distinct: adding a constant equal to one already listed
                        // would not compile.
                        switch (messageId)
                        {
                            case MessageId.MID_Error:
                                messageName = string.Format("MID_Error (0x{0:X2})", messageId);
                                break;
                            case MessageId.MID_Ack:
                                // The substring is a string, so the X2 specifier has no effect and
                                // its two characters appear as they are. With fewer than 12
                                // characters Substring throws and messageName stays empty.
                                // Example: ID 11 with "4A" at offset 10 gives "Ack (0x0B -- MID
                                // 0x4A)".
                                messageName = string.Format("Ack (0x{0:X2} -- MID 0x{1:X2})", messageId, rxHexString.Substring(10, 2));
                                break;
                            case MessageId.MID_Nak:
                                // Same layout as Ack, with ID 12 shown as 0x0C.
                                messageName = string.Format("Nack (0x{0:X2} -- MID 0x{1:X2})", messageId, rxHexString.Substring(10, 2));
                                break;
                            case MessageId.OSP_MID_ACKNAK:
                                // The generic label is set first so it remains if the sub ID is
                                // neither ACK nor NACK or the Substring below throws. The inner
                                // catch keeps that failure from reaching the outer one.
                                messageName = string.Format("OSP Ack Nack (0x{0:X2})", messageId);
                                try
                                {
                                    if (messageSubId == OSP_SID_ACK)
                                    {
                                        // The offset is MID_Nak's value, 12, so characters 12 and
                                        // 13 of the stripped text are shown. Example: ID 0x4B and
                                        // sub ID 0x01 give "OSP Ack (0x4B01 MID 0x..)" with those
                                        // two characters.
                                        messageName = string.Format("OSP Ack (0x{0:X2}{1:X2} MID 0x{2:X2})", messageId, messageSubId, rxHexString.Substring(MID_Nak, 2));
                                    }
                                    else if (messageSubId == OSP_SID_NACK)
                                    {
                                        messageName = string.Format("OSP Nack (0x{0:X2}{1:X2} MID 0x{2:X2})", messageId, messageSubId, rxHexString.Substring(MID_Nak, 2));
                                    }
                                }
                                catch
                                {
                                }
                                break;
                            case OSP_MID_SESSION_OPEN:
                                // Named by ID alone; the sub ID is not checked.
                                messageName = string.Format("OSP Session (0x{0:X2})", messageId);
                                break;
                            case OSP_MID_HW_CFG:
                                messageName = string.Format("OSP HW Config (0x{0:X2})", messageId);
                                break;
                            case OSP_MID_AIDING_XFR:
                                // The sub ID picks one of three aiding labels.
                                switch (messageSubId)
                                {
                                    case OSP_SID_APPROX_MS_POS:
                                        // Example: ID 0x49 and sub ID 0x01 give "OSP Approx Aiding
                                        // Request (0x4901)".
                                        messageName = string.Format("OSP Approx Aiding Request (0x{0:X2}{1:X2})", messageId, messageSubId);
                                        break;
                                    case OSP_SID_TIME_XFR:
                                        messageName = string.Format("OSP Time Aiding Request (0x{0:X2}{1:X2})", messageId, messageSubId);
                                        break;
                                    case OSP_SID_FRQ_XFR:
                                        messageName = string.Format("OSP Freq Aiding Request (0x{0:X2}{1:X2})", messageId, messageSubId);
                                        break;
                                    default:
                                        // An unknown sub ID falls back to the bare MID, printed as
                                        // "MID 0x49".
                                        messageName = string.Format("MID 0x{0:X2}", OSP_MID_AIDING_XFR);
                                        break;
                                }
                                break;
                            case OSP_MID_POSITION_REQUEST:
                                messageName = string.Format("OSP Position Request (0x{0:X2})", messageId);
                                break;
                            case OSP_MID_POSITION_RESPONSE:
                                // Sub ID 0x01 gives the position label and 0x02 the measurement
                                // label.
                                switch (messageSubId)
                                {
                                    case OSP_SID_MSB_POSITION_RESPONSE:
                                        messageName = string.Format("OSP Position Response (0x{0:X2}{1:X2})", messageId, messageSubId);
                                        break;
                                    case OSP_SID_MSA_POSITION_RESPONSE:
                                        messageName = string.Format("OSP Measurement Response (0x{0:X2}{1:X2})", messageId, messageSubId);
                                        break;
                                    default:
                                        messageName = string.Format("MID 0x{0:X2}", OSP_MID_AIDING_XFR);
                                        break;
                                }
                                break;
                        }
                        break;
                }
            }
            catch
            {
            }

            // Never null: every path leaves either a built label or the initial empty string.
            return messageName;
        }
    }
}
