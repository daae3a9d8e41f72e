/*
 * Gathers in one static holder the program's constants, its shared mutable settings and a few
 * small helpers. The constants cover satellite ID and PRN ranges per constellation, message and
 * logger labels, reset-type and protocol names, and performance limits. The mutable settings
 * include display channel counts, test-loop flags and the automation tables. The helpers convert
 * GLONASS slot numbers, PRNs and frequency numbers back and forth and test Galileo PRNs, check the
 * current user's role, and build the version string. Initialize() must run before g_Protocols is
 * used, since that field stays null until then; RefreshSolraRelVersion() reads CurrentUser, so it
 * gives the expected text only once the user has been set.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SolraRel.MessageHandling;
using SolraRel.GUI.General;
using System.Configuration;
using System.Collections;
using System.Windows.Forms;
using SolraRel.Utilities;
using System.IO;
using System.Collections.Generic;
using System.Globalization;

namespace SolraRel.General
{
    /// <summary>
    /// Every member is static, so each value here is one process-wide copy read and written by
    /// every caller.
    /// </summary>
    public sealed class clsGlobal
    {
        /// <summary>
        /// The report's TTFF column: TTFFReportType (default 3) indexes the TTFF columns of a reset CSV row.
        /// </summary>
        public enum TTFFReportTypeEnum
        {
            /// <summary>
            /// The values jump from 4 to 6, so no member selects column 5.
            /// </summary>
            TTFFReport = 3,
            TTFFSolraRel = 4,
            TTFFReset = 6,
            TTFFAided = 7,
            TTFFFirstNav = 8
        }

        /// <summary>
        /// Entries kept in a port's signal history queues.
        /// </summary>
        public const int MAX_BUFFER = 300;

        #region GPS/GLONASS/GALILEO/SBAS/QZSS/BDS Parameters
        /// <summary>
        /// The MIN/MAX pairs below are inclusive ranges; for example GPS SVIDs run from 1 to 32.
        /// </summary>
        public const int MIN_SVID_GPS = 1;
        public const int MAX_SVID_GPS = 32;

        /// <summary>
        /// GLONASS is kept both as 24 slot numbers (1..24) and as the PRN range 65..88 further
        /// down; GlonassSlotToPrn and GlonassPrnToSlot move between the two.
        /// </summary>
        public const int MIN_SLOT_GLO = 1;
        public const int MAX_SLOT_GLO = 24;

        // Range of Msg 66/84 Type 5 SVID
        public const int MAX_SVID_GLO = 83;
        /// <summary>
        /// 70..83 covers 14 IDs, and the frequency helpers below map them one to one onto frequency
        /// numbers -7..6.
        /// </summary>
        public const int MIN_SVID_GLO = 70;
        /// <summary>
        /// SBAS 120..138 and QZSS 193..202 sit outside the GPS, GLONASS and Galileo ranges.
        /// </summary>
        public const int MIN_SVID_SBAS = 120;
        public const int MAX_SVID_SBAS = 138;
        public const int MAX_SVID_QZSS = 202;
        public const int MIN_SVID_QZSS = 193;

        /// <summary>
        /// BDS IDs fall in three separate blocks: 38..64 (LR MEO/IGSO), 150..154 (GEO) and 155..159
        /// (HR MEO/IGSO).
        /// </summary>
        public const int MIN_SVID_BDS_GEO = 150;
        public const int MAX_SVID_BDS_GEO = 154;

        /// <summary>
        /// The four Galileo sub-ranges follow one another without gaps from 205 to 254;
        /// IsPrnGalileo tests the whole span from MIN_SVID_GAL_SV2 to MAX_SVID_GAL_SV6.
        /// </summary>
        public const int MIN_SVID_GAL_SV2 = 205;
        public const int MAX_SVID_GAL_SV2 = 217;
        public const int MIN_SVID_GAL_SV3 = 218;
        public const int MAX_SVID_GAL_SV3 = 225;
        public const int MIN_SVID_GAL_SV4 = 226;
        public const int MAX_SVID_GAL_SV4 = 242;
        public const int MIN_SVID_GAL_SV6 = 243;
        public const int MAX_SVID_GAL_SV6 = 254;

        public const int MIN_SVID_BDS_LR_MEOorIGSO = 38;
        public const int MAX_SVID_BDS_LR_MEOorIGSO = 64;
        public const int MIN_SVID_BDS_HR_MEOorIGSO = 155;
        public const int MAX_SVID_BDS_HR_MEOorIGSO = 159;

        // Range of Msg 7, 4F and 65 PRN
        public const int MIN_PRN_GLONASS = 65;                      // Added PRN offset
        public const int MAX_PRN_GLONASS = 88;                      // Added PRN offset
        /// <summary>
        /// The frequency PRN range 70..83 lies inside the slot PRN range 65..88, so a byte such as
        /// 75 passes both IsPrnGlonass and IsPrnGlonassFrequency; the caller must know which
        /// meaning the message uses.
        /// </summary>
        public const int MIN_PRN_FREQ_GLONASS = MIN_SVID_GLO;
        public const int MAX_PRN_FREQ_GLONASS = MAX_SVID_GLO;

        // Convert Glonass PRN offset to Slot/Freq Number Offset
        public const int GLONASS_PRN_OFFSET = MIN_PRN_GLONASS - MIN_SLOT_GLO;
        /// <summary>
        /// GLONASS_PRN_OFFSET above works out to 65 - 1 = 64, so slot 1 becomes PRN 65. This offset
        /// of 77 maps frequency PRNs to frequency numbers: 70 - 77 = -7 and 83 - 77 = 6.
        /// </summary>
        public const int GLONASS_PRN_FREQ_OFFSET = 77;

        /// <summary>
        /// 204 plus a Galileo slot from 1 to 50 gives 205..254, the same span that IsPrnGalileo
        /// accepts.
        /// </summary>
        public const byte GALILEO_PRN_OFFSET = 204;
        public const byte MIN_SLOT_GALILEO = 1;

        public const byte MAX_SLOT_GALILEO = 50;
       
        // Constant from spec (Sensor polling section)
        public const double ACCELEROMETER_EU = 0.000122; //LSB -> g_m/s**2 , 4 mg / 32768 LSB = 0.000122 g/LSB

        // measuring CNo when more than 10 satellites are visble.
        public const int MAX_CNO_MEASUREMENT = 10;

        #endregion

        #region String constants

        /// <summary>
        /// INVALID_NUMBER_STRING spells out the same -9999, so the numeric and text forms of the
        /// marker agree.
        /// </summary>
        public const int INVALID_NUMBER = -9999;
        public const string INVALID_NUMBER_STRING = "-9999";
        public const string ACCESS_NUMBER_STRING = "ACCESS_NUMBER_PLACEHOLDER";
        public const string INVALID_STRING = "N/A";
        // units
        public const string METER = "m";
        public const string SECOND = "sec";
        public const string dbHz = "dbHz";

        // String constants for user position computation functions. Used in table rows, controlls etc.
        public const string POSITION_2D_ERROR_LABEL = "2-D Error";
        public const string POSITION_3D_ERROR_LABEL = "3-D Error";
        public const string VERTICAL_ERROR_LABEL = "Vertical Error";
        public const string LATITUDE_ERROR_LABEL = "Latitude Error";
        public const string LONGITUDE_ERROR_LABEL = "Longitude Error";

        /// <summary>
        /// These indices run in order: MSG41 = 0, OSPREC0..OSPREC5 = 1..6 and NMEAREC0..NMEAREC5 =
        /// 7..12, each built by adding to OSPREC0.
        /// </summary>
        public const int MSG41 = 0;
        public const int OSPREC0 = MSG41 + 1;
        public const int OSPREC1 = OSPREC0 + 1;
        public const int OSPREC2 = OSPREC0 + 2;
        public const int OSPREC3 = OSPREC0 + 3;
        public const int OSPREC4 = OSPREC0 + 4;
        public const int OSPREC5 = OSPREC0 + 5;
        public const int NMEAREC0 = OSPREC0 + 6;
        public const int NMEAREC1 = OSPREC0 + 7;
        public const int NMEAREC2 = OSPREC0 + 8;
        public const int NMEAREC3 = OSPREC0 + 9;
        public const int NMEAREC4 = OSPREC0 + 10;
        public const int NMEAREC5 = OSPREC0 + 11;

        //HW_CONFIG warnings
        public const string HW_CONFIG_LABEL = "HWConfig";
        //TIME_AIDING warnings
        public const string TIME_AIDING_LABEL = "TimeAiding";
        //Frequency_AIDING warnings
        public const string FREQ_AIDING_LABEL = "FreqAiding";
        //Approximate position Warning
        public const string APPROX_POSITION_LABEL = "ApproxPosition";
        //NavWarning  
        public const string NAVIGATION_LABEL = "Nav";
        //TTFF in Logger list
        public const string TTFF_LABEL = "TTFF";
        /// <summary>
        /// These labels mirror TTFF_LABEL for the BDS, Galileo and MSA variants.
        /// </summary>
        public const string TTFF_BDS_LABEL = "TTFF_BDS";
        public const string TTFF_GAL_LABEL = "TTFF_GAL";
        public const string TTFF_MSA_LABEL = "TTFF_MSA";
        //Checksum
        public const string ACK_LABEL = "ACK";
        public const string NACK_LABEL = "N'Ack";
        //Clock Status Data
        public const string CLOCK_STATUS_LABEL = "ClockStatus";
        //Measurement navigation data (ID 28)
        public const string MEASURE_NAVIGATION_DATA_LABEL = "MeasuredNavigationData";
        //Geodetic Navigation Data (ID 41)
        public const string GEODETIC_NAVIGATION_DATA_LABEL = "GeodeticNavigationData";
        //SS5 Geodetic Navigation Data (ID 41)
        public const string SS5_GEODETIC_NAVIGATION_DATA_LABEL = "SS5_GeodeticNavigationData";
        //Navigation Library Measurement Data (ID 30)
        public const string NAV_LIB_MEASUREMENT_DATA_LABEL = "NavLibMeasurement";
        // Position Response Data (ID 53)
        public const string POSITION_RESPONSE_LABEL = "PostionResponse";
        //Geodetic Navigation Data (ID 52)
        public const string MEASUREMENT_RESPONSE_LABEL = "MeasurementResponse";
        //TESTMODE 46 
        public const string TM_MSG46 = "TestModeMsg46";
        //TESTMODE 63
        public const string TM_MSG63 = "TestModeMsg63";
        //achOkToSend (ID 18)
        public const string MSG18 = "Msg18OkToSend";
        //CW Controller Scan Result (ID 219)
        public const string CW_CONTROLLER_SCAN_RESULT_LABEL = "CWControllerScanResult";
        public const string CW_GLONASS_CONTROLLER_SCAN_RESULT_LABEL = "CWGlonassControllerScanResult";
        public const string CW_GLONASS_CONTROLLER_GRAYEDOUT_SCAN_RESULT_LABEL = "CWControllerGreyedoutScanResult";
        // Software Version
        public const string SW_VERSION_LABEL = "SWVersion";
        // CNO Histogram label
        public const string CNO_LABEL = "CNO";
        public const string CNO_BDS_LABEL = "CNO_BDS";
        public const string CNO_GAL_LABEL = "CNO_GAL";
        // SV List label
        public const string SVS_LABEL = "SVS";

        //Start message in OSP log or bin file.
        public const string START_STRING = "START";
        // acknowledgement message in response to ACCUMULATE_ALM_DATA message
        public const string POLL_ALM_LABEL = "PollGPSAlm";
        public const string POLL_EPH_LABEL = "PollEph";

        //Glonass
        public const string POLL_GLONASS_ALM_LABEL= "PollGlonassAlm";
        public const string POLL_QZSS_ALM_LABEL = "PollQZSSAlm";
        public const string POLL_GLONASS_EPH_STATUS_LABEL = "PollGlonassEphStatus";
        public const string POLL_GLONASS_BROADCAST_EPH_LABEL = "PollGlonassBrocastEph";
        public const string POLL_MULTI_GPS_ALM_LABEL = "PollMultiGPSAlm";
        public const string POLL_MULTI_GLO_ALM_LABEL = "PollMultiGLOAlm";
        public const string POLL_MULTI_BDS_ALM_LABEL = "PollMultiBDSAlm";
        //Reset types
        public const string HOT = "HOT";
        public const string WARM_INIT = "WARM_INIT";
        public const string WARM_NO_INIT = "WARM_NO_INIT";
        public const string COLD = "COLD";
        public const string FACTORY = "FACTORY";
        public const string FACTORY_XO = "FACTORY_XO";
        public const string FACTORY_NMEA = "FACTORY_NMEA";
        public const string FACTORY_OSP = "FACTORY_OSP";
        public const string COLD_NO_AIDING = "COLD_NO_AIDING";
        public const string SLC_COLD = "SLC_COLD";
        public const string SLC_HOT = "SLC_HOT";
        public const string SLC_FACTORY = "SLC_FACTORY";
        //reset erase data
        public const string RESET_ERASE_DATA = "RESET_ERASE";
        //src information
        public const string GUI_LABEL = "_GUI";
        //user defined dynamic mode
        public const string USER_DEFINED = "USER_DEFINED";

        public const string OSP_SS4 = "OSP_SS4";

        #endregion

        #region Protocol Types

        /// <summary>
        /// MivoMex Binary Protocol MivoMex IV
        /// </summary>
        public const string OSP = "OSP";

        public const string SSB = "SSB";

        public const string TTB = "TTB";

        public const string AI3 = "AI3";

        public const string F_CONTROL = "F";

        /// <summary>
        /// Traditional protocol
        /// </summary>
        public const string NMEA = "NMEA";

        /// <summary>
        /// Extended protocol
        /// </summary>
        public const string MEI = "MEI";

       /// <summary>
        /// Extended protocol
        /// </summary>
        public const string HDLC = "HDLC";

        #endregion

        #region SID Parameters

        public const string MAIN = "Main ";
        public const int CurrentMeaChanMAX = 8;

        #endregion

        #region RF Type Constants
        public const string SIM = "SIM";
        public const string OVEN = "OVEN";
        public const string SPAZ = "SPAZ";
        public const string TESTRACK = "TESTRACK";
        public const string RFCOMBINER = "RFCOMBINER";
        #endregion

        public const string MANUAL = "MANUAL";
        /// <summary>
        /// Constant to indicate SSB data from came from Live Port
        /// </summary>
        public const string LIVE = "LIVE";

        /// <summary>
        /// Constant to indicate SSB data from came from RF playback
        /// </summary>
        public const string RF_PLAYBACK = "RF_PLAYBACK";

        public const string MPM_NAV_LABEL = "MPM_navState1";
        public const string MPM_NAV_LABEL_V2 = "MPM_navState_V2";
        public const string MPM_EPH_LABEL = "MPM_SVD1";
        public const string MPM_NAV_LABEL_4E = "MPM_navState1:status";
        public const string MPM_EPH_LABEL_4E = "valid sats";

        public const string XO_CURRTEMP_LABEL = "XOLearning_CurrentTemp";

        public const string MPM_STATS_SV_DATA_UPDATE = "MPM_STATS_SV_DATA_UPDATE";
        public const string MPM_STATS_EPH_COLLECTION = "MPM_STATS_EPH_COLLECTION";
        public const string MPM_STATS_ALM_COLLECTION = "MPM_STATS_ALM_COLLECTION";
        public const string MPM_STATS_GPS_UPDATE = "MPM_STATS_GPS_UPDATE";
        public const string MPM_STATS_RECOVERY_MODE = "MPM_STATS_RECOVERY_MODE";
        public const string MPM_FULLPOWER_SV_DATA_UPDATE = "MPM_STATS_FULLPOWER_SV_DATA_UPDATE";

        /// <summary>
        /// The entries are "id,subId" pairs with a '|' before and after each one, so searching for
        /// "|id,subId|" matches a whole entry and never part of a longer number.
        /// </summary>
        public const string InputMsgMultiStructsOSP = "|161,8|172,9|172,80|178,2|178,70|211,6|211,12|211,13|211,34|218,2|222,2|222,32|222,37|222,83|222,128|232,65|232,66|234,4|";
        /// <summary>
        /// This list is plain ids split by '|' with no '|' at either end, unlike the OSP struct
        /// list above; OutMsgsWithoutSid does end with a '|'.
        /// </summary>
        public const string InputMsgsWithoutSid = "128|129|130|132|133|134|135|136|137|138|139|140|143|144|145|146|147|148|149|150|151|152|166|167|168|170|180|199|206|207|210|214";
        public const string OutMsgsWithoutSid = "6|11|12|14|19|71|";

#region New Context Menu-Item Constants

        public const int GNSS_NAV_HW_VER_MAX_STR_LEN = 15;
        public const int GNSS_CONFIG_MAX_STR_LEN = 20;

        public const int GNSS_RF_STATUS_MAX_STR_LEN = 12;
        public const int GNSS_RF_MODE_MAX_STR_LEN = 10;

#endregion

#region Performance Monitor Limits
        public const int PGA_Min = -12;
        public const int PGA_Max = 18;

        public const int BP1_AMP_GPS_Min = 89;
        public const int BP1_AMP_GPS_Max = 356;

        public const int BP1_AMP_GAL_Min = 75;
        public const int BP1_AMP_GAL_Max = 582;

        public const int BP2_AMP_BDS_Min = 75;
        public const int BP2_AMP_BDS_Max = 582;

        public const int BP3_AMP_GLO_Min = 128;
        public const int BP3_AMP_GLO_Max = 512;
#endregion

        public static SolraRel.GUI.General.frmMDIMain g_objfrmMDIMain;

        public static Hashtable TestsStatus;

        /// <summary>
        /// Stays null until Initialize() builds the factory from Protocols.xml under the installed
        /// directory.
        /// </summary>
        public static SolraRel.MessageHandling.MsgFactory g_Protocols = null;
        public static System.Configuration.Configuration SolraRelAppConfig = null;

        public static string SolraRelVersion = string.Empty;

        public static string SolraRelChangeNum = string.Empty;
        public static char SolraRelDelimeter = ',';
        /// <summary>
        /// The en-US value is only the starting value; Initialize() replaces it with the current
        /// thread's culture.
        /// </summary>
        public static CultureInfo MyCulture = new CultureInfo("en-US");

        public static string SolraRelChangeDate = string.Empty;

        /// <summary>
        /// CurrentUser controls the role checks below and the suffix of the version string; the
        /// default "Engineering" makes IsEngOrAdminUser() return true.
        /// </summary>
        public static string CurrentUser = "Engineering";

        public static string SolraRelMainFont = "Courier New";
        public static string CombinedViewFont = "Arial";

        /// <summary>
        /// These channel counts are mutable statics rather than constants so that
        /// InitDefaultContrlForBDS() can overwrite them at run time.
        /// </summary>
        public static int MAX_CHAN_MSG4 = 18;
        public static int MAX_CHAN_DISPLAY = 12;
        public static int MAX_CHAN_DISPLAY_GLONASS = 15;
        public static int MAX_CHAN_DISPLAY_BDS = 12;
        public static int MAX_CHAN_DISPLAY_GAL = 15;
        public static int MAX_CHAN_DISPLAY_GPS = 15;
        public static int MAX_CHAN_DISPLAY_ALL = 30;

        public static int MAX_CHAN_MSG67 = 75;

        /// <summary>
        /// Enable BDS based on hardware support
        /// </summary>
        public static bool ENABLE_BDS = true;

         /// <summary>
        /// Enable Galileo based on hardware support
        /// </summary>
        public static bool ENABLE_GAL = true;
          
        /// <summary>
        /// IMP ****** 
        /// MIN SV Needed for tracking. This should be setup in the beginning of each test 
        /// procedure that uses SV related data. 
        /// </summary>
        public static int MIN_SV_FOR_TRACKING = 1;

        public static string userAccessNum = "0";
        public static string P2PAccuracy = "P2PAccuracy";

        public static string File1forPloting = string.Empty;
        public static string File2forPloting = string.Empty;

        public static bool ContinueForPloting = false;
        /// <summary>
        /// Each constellation gets a code: 0 GPS/QZSS, 1 SBAS, 2 GLONASS, 3 Galileo and 4 BDS.
        /// </summary>
        public static byte Msg67_16SatTypeGpsQzss = 0;
        public static byte Msg67_16SatTypeSbas = 1;
        public static byte Msg67_16SatTypeGlonass = 2;
        public static byte Msg67_16SatTypeGalileo = 3;
        public static byte Msg67_16SatTypeBds = 4;

        public static string EnableThrputText = "Enable Throughput";
        public static string DisableThrputText = "Disable Throughput";
        public static bool DisplayThrputEnable = false;

        public static bool GenProtocolCovDone = false;

        public static bool ScriptDone = true;

        public static bool ScriptError = false;

        public static bool AbortSingle = false;
        public static bool Abort = false;

        public static bool bInteractionAllow = false;
 
        public static bool WaitForEph = false;

        public static int LoopitIteration = 1;

        public static int LoopitTimeout = 10;

        public static bool LoopitEarlyTermination = false;

        public static bool LoopitInProgress = false;

        /// <summary>
        /// Test loops use a COLD reset unless this field is changed; the value is one of the
        /// reset-type strings declared above.
        /// </summary>
        public static string LoopitResetType = clsGlobal.COLD;

        public static bool LoopitSwitchProtocolNBaudOnFactory = true;

        public static bool LoopitPerformedAidingOnFactory = true;

        public static double LoopitSignalevel = -130;

         //Reset delay for RF
        public static bool IsResetDelayRF = false;        

        public static int DelayTimeRF = 0;
        public static bool LoopMessageInProgress = false;        
        public static string LoopMessageFilePath = string.Empty;

        public static System.Collections.Hashtable CommWinRef = new System.Collections.Hashtable();
        public static uint CurrentMeaBitRateSlaveI2C = 400000;
        public static string LogDirectory = string.Empty;

        public static string InstalledDirectory = string.Empty;
        public static string TestScriptPath = string.Empty;

        public static SolraRelEvent AbortEvent = new SolraRelEvent();

        public static Hashtable WindowsTab = new Hashtable();

        public static string MiscStringUpdate = string.Empty;
        public static int RFCOMBINER_MIN_ATTEN = 10; // default atten
        public static uint[] DEFAULT_RF_FREQ = new uint[]{91236, 95248, 96250, 98254, 118460, 228150};
        public static double NLMAJA = 6378137;
        /// <summary>
        /// Both the protocol and the baud rate are stored as strings; the defaults are the OSP
        /// constant and "115200".
        /// </summary>
        public static string ToSwitchProtocol = clsGlobal.OSP;
        public static string ToSwitchBaudRate = "115200";

        /// <summary>
        /// Table which contains Automation Input parameters(i.e., setup for batch script exceution) and
        /// automation Output parameters(i.e., Results for each scrit execution).
        /// 
        /// Specific fields accessed in other parts of code are defined in AutomationUtil.cs file.
        /// </summary>
        public static Hashtable AutomationParamsHash = new Hashtable();
        /// <summary>
        /// TestsToRun and DoneTests are shared lists, so any caller that adds to them changes what
        /// every other reader sees.
        /// </summary>
        public static List<string> TestsToRun = new List<string>();

        public static string CurrentRunningTest = string.Empty;

        public static List<string> DoneTests = new List<string>();

        public static bool MemStat = false;

        public static bool ShowExceptionErr = false;

        public static bool PerformOnAll = false;
        public static int noSID = -1;
        public static int ResetPeriodRandomizationSec = 31;
        public static int PositionReqProcTime = 3;

        public static string BugDBLink = string.Empty;

        public static string FilePlayBackPortName = "FPBK100";
        public static string FilePlayBackPortNum = "100";

        public static bool IsRxTypeDR = false;

        public static string PlotHelpString = "1. To zoom, left click inside the plot area, and drag out a new rectangle to indicate the   " + System.Environment.NewLine + "     scale region into which to zoom. The mouse-wheel can also be used for zooming."
                        + System.Environment.NewLine + "2. To pan, hold down the Ctrl key, and left click to drag the graph around " + System.Environment.NewLine + "3. Right click to show the context menu that allows you to "
                        + System.Environment.NewLine + "   a.  Un-zoom and un-pan to prior states," + System.Environment.NewLine + "   b.  Restore the scale to full auto mode," + System.Environment.NewLine + "   c.  Show point value tool tips, " + System.Environment.NewLine
                        + "   d.  Copy the graph (bitmap form) to the clipboard.";

        /// <summary>
        /// This is the GPS L1 carrier in hertz, 1575.42 MHz.
        /// </summary>
        public static double GPSL1Frequency = 1575.42e6;
        /// <summary>
        /// This is pi / 180, so degrees times this value gives radians.
        /// </summary>
        public static double RADIANS_PER_DEGREE = 0.0174532925199433;

        // Messages for Message Trigger feature in ParserController
        public static List<MSG_TRIG> MsgTriggerList = null;
        public static int RunTestAtStartup = 0;
        public static uint FeaturesCode = 0;
        public static bool IsGalileoDemo = false;
        public static int UTCOffset = 15; // utc offset in minitues
        public static bool DataLoggerAutoTest = false;
        public static int StorageMax = 0;
        /// <summary>
        /// 225 * 1024 = 230400 and the APP value 15 * 1024 = 15360.
        /// </summary>
        public static int MemAvailSPI = 225 * 1024; // total memery
        public static int MemAvailAPP = 15 * 1024;
        public static string DataLoggerSPI = "SPI";
        public static string DataLoggerAPP = "APP";

        public static bool IsTimerOn = false;

        public static bool IsProtocolValTest = false;

        public static bool GenerateReport = true;

        public static ArrayList MsgInputsSent = null;
        public static ArrayList ResponseMsgs = null;

        /// <summary>
        /// No values are given, so SS4_TTB is 0 and SS5_TTB is 1.
        /// </summary>
        public enum TTB_TYPE
        {
            SS4_TTB, SS5_TTB,            
        }

        public static string SequenceConfigXML = string.Empty;

        public static bool IsKeyboardReset = false;
        
        #region Load Latest Geodetic Map Across Multiple Sessions
        public static bool LoadCompleteMap = false;
        public static double LongitudeMinimumGlobal = 0.000;
        public static double LongitudeMaximumGlobal = 0.000;
        public static double LatitudeMinimumGlobal = 0.000;
        public static double LatitudeMaximumGlobal = 0.000;

        public static bool MapSync = false;

        /// <summary>
        /// Numbering starts at 1, so a default 0 matches none of the named test types.
        /// </summary>
        public enum ProtocolTestTypes
        {
            normal              = 1,
            invalid_checksum    = 2,
            payload_too_short   = 3,
            payload_too_long    = 4,
            invalid_trailer     = 5,
            invalid_header      = 6,
            invalid_ID          = 7,
        }
        #endregion
        /// <summary>
        /// Is SVID a valid Glonass slot (1-24) or 0 for "not known"?
        /// </summary>
        /// <param name="glonassSlotNumber">Slot number [1, 24]</param>
        /// <returns></returns>
        public static bool IsSlotGlonass(byte glonassSlotNumber)
        {
            // Zero is accepted along with 1..24 because it stands for an unknown slot; 25 and
            // above return false.
            return (glonassSlotNumber >= MIN_SLOT_GLO && glonassSlotNumber <= MAX_SLOT_GLO) || (glonassSlotNumber == 0);
        }

        /// <summary>
        /// Convert Glonass slot number to PRN (0 represents not known and will remain unchanged)
        /// </summary>
        /// <param name="glonassSlotNumber">Slot Number [1, 24]</param>
        /// <returns>Converted GLONASS PRN [65, 88]</returns>
        public static byte GlonassSlotToPrn(byte glonassSlotNumber)
        {
            // Values from 25 to 255 throw, while 0 passes the check and is handled next.
            if (!IsSlotGlonass(glonassSlotNumber))
            {
                throw new ArgumentOutOfRangeException(string.Format("GLONASS Slot number = {0} should be in range [{1}, {2}]",
                    glonassSlotNumber, MIN_SLOT_GLO, MAX_SLOT_GLO));
            }
            // An unknown slot (0) passes through as PRN 0 and is not offset to 64.
            if (glonassSlotNumber == 0)
            {
                return 0;
            }
            // With an offset of 64, slot 1 gives PRN 65 and slot 24 gives PRN 88.
            return (byte)(GLONASS_PRN_OFFSET + glonassSlotNumber);
        }

        /// <summary>
        /// Is SVID a valid Glonass PRN (0 represents NOT KNOWN)
        /// </summary>
        /// <param name="prn"></param>
        /// <returns></returns>
        public static bool IsPrnGlonass(byte prn)
        {
            // Like the slot check, PRN 0 counts as valid here so that it can stand for an unknown
            // satellite.
            bool isPrnGLonass = ((prn >= MIN_PRN_GLONASS && prn <= MAX_PRN_GLONASS) || prn == 0);
            return isPrnGLonass;
        }

        /// <summary>
        /// Convert Glonass PRN to Slot Number
        /// </summary>
        /// <param name="glonassPrn">PRN [65, 88]</param>
        /// <returns>Converted GLONASS Slot Number [1, 24]</returns>
        public static byte GlonassPrnToSlot(byte glonassPrn)
        {
            // Only 0 and 65..88 get past this check; PRN 65 becomes slot 1 and PRN 88 becomes slot
            // 24.
            if (!IsPrnGlonass(glonassPrn))
            {
                throw new ArgumentOutOfRangeException(string.Format("GLONASS PRN = {0} should be in range [{1}, {2}]",
                    glonassPrn, MIN_PRN_GLONASS, MAX_PRN_GLONASS));
            }
            // Notice: 0 - 64 = 192
            return (byte)(glonassPrn - GLONASS_PRN_OFFSET);
        }

        /// <summary>
        /// Is SVID a valid Glonass Frequency PRN
        /// </summary>
        public static bool IsPrnGlonassFrequency(byte prn)
        {
            // Zero is not accepted here, unlike IsPrnGlonass; only 70..83 qualify.
            return (prn >= MIN_PRN_FREQ_GLONASS && prn <= MAX_PRN_FREQ_GLONASS);
        }

        /// <summary>
        /// Convert Glonass Frequency PRN (70 - 83) to frequency number (-7 - 6) 
        /// </summary>
        public static int GlonassPrnToFrequency(byte glonassPrn)
        {
            // PRNs outside 70..83, including 0, throw ArgumentOutOfRangeException.
            if (!IsPrnGlonassFrequency(glonassPrn))
            {
                throw new ArgumentOutOfRangeException(string.Format("GLONASS PRN = {0} should be in range [{1}, {2}]",
                    glonassPrn, MIN_PRN_FREQ_GLONASS, MAX_PRN_FREQ_GLONASS));
            }
            // The result is an int, so negative frequency numbers come back intact; for example
            // PRN 72 gives 72 - 77 = -5.
            return (int)(glonassPrn - GLONASS_PRN_FREQ_OFFSET);
        }

        /// <summary>
        /// Convert Glonass Frequency number (-7 - 6) to PRN (70 - 83) 
        /// </summary>
        public static byte GlonassFrequencyToPrn(int frequency)
        {
            // There is no range check; -7 gives 70 and 6 gives 83, and the result is simply cast
            // to byte.
            return (byte)(frequency + GLONASS_PRN_FREQ_OFFSET);
        }

        /// <summary>
        /// Is SVID a valid Galileo PRN
        /// </summary>
        /// <param name="prn"></param>
        /// <returns></returns>
        public static bool IsPrnGalileo(byte prn)
        {
            // Only the numeric span 205..254 is tested, so 0 and 204 both return false.
            bool isPrnGalileo = ((prn >= MIN_SVID_GAL_SV2 && prn <= MAX_SVID_GAL_SV6) );

            return isPrnGalileo;
        }

        public static bool IsMarketingUserB02()
        {
            // Matches only users whose name begins with "MarketingB02".
            if (clsGlobal.CurrentUser.StartsWith("MarketingB02"))
                return true;
            else
                return false;
        }

        public static bool IsAllMarketingUser()
        {
            // The prefix "Marketing" also matches the B02 users, so this is true whenever
            // IsMarketingUserB02() is.
            if (clsGlobal.CurrentUser.StartsWith("Marketing"))
                return true;
            else
                return false;
        }

        public static bool IsEngOrAdminUser()
        {
            // This is an exact, case-sensitive comparison, so names such as "Engineering2" do not
            // match.
            if (clsGlobal.CurrentUser == "Engineering" || clsGlobal.CurrentUser == "Admin")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Only '$' characters at the ends are removed; for example "$abc$" becomes "abc", while a
        /// '$' inside the text stays, and null or empty input gives an empty string.
        /// </summary>
        private static string StripDollarSigns(string inStr)
        {
            if (string.IsNullOrEmpty(inStr))
            {
                return string.Empty;
            }
            // Remove leading and trailing $
            return inStr.Trim('$');
        }

        public static void Initialize()
        {
            // Replaces the en-US default, so later formatting with MyCulture follows the machine's
            // culture.
            MyCulture = Thread.CurrentThread.CurrentCulture;
            // Opens the executable's own .config file so that a value can be written back into
            // appSettings.
            SolraRelAppConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // When BaseDirectory ends with a separator, GetParent returns the executable's folder
            // itself, so ParDir.Parent on the next line is the folder one level above it.
            DirectoryInfo ParDir = Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory);

            InstalledDirectory = ParDir.Parent.FullName;

            // The old entry is removed first so that after Add the key holds only the freshly
            // computed path.
            SolraRelAppConfig.AppSettings.Settings.Remove("InstalledDirectory");
            SolraRelAppConfig.AppSettings.Settings.Add("InstalledDirectory", InstalledDirectory);
            // The file is saved and the appSettings section refreshed before the next line,
            // because that line reads the path through ConfigurationManager.AppSettings rather
            // than from InstalledDirectory.
            SolraRelAppConfig.Save(ConfigurationSaveMode.Modified);
            ConfigurationRefresh.RefreshSection("appSettings");
            // Building the factory here is what makes g_Protocols non-null; the XML is expected at
            // <InstalledDirectory>\Protocols\Protocols.xml.
            g_Protocols = new SolraRel.MessageHandling.MsgFactory(ConfigurationManager.AppSettings["InstalledDirectory"] + @"\Protocols\Protocols.xml");
        }

        public static void RefreshSolraRelVersion()
        {
            // "B02" is removed from the user name, so a user "MarketingB02" gives "SolraRel
            // <VersionNum> Marketing".
            SolraRelVersion = "SolraRel " + SolraRel.GUI.General.SolraRelVersion.VersionNum + " " +
                CurrentUser.Replace("B02", string.Empty); ;

            // The change number and date go through StripDollarSigns, so only '$' characters at
            // their ends are removed.
            SolraRelChangeNum = StripDollarSigns(SolraRel.GUI.General.SolraRelVersion.ChangeNum);
            SolraRelChangeDate = StripDollarSigns(SolraRel.GUI.General.SolraRelVersion.DateTime);
        }

        /// <summary>
        /// Overwrites the default display channel counts: the BDS count stays 12, the GLONASS and
        /// GPS counts drop from 15 to 12, and the combined count rises from 30 to 45, while the
        /// Galileo count is left at 15.
        /// </summary>
        public static void InitDefaultContrlForBDS()
        {
            MAX_CHAN_DISPLAY = clsGlobal.PGA_Max;
            MAX_CHAN_DISPLAY_BDS = 12;
            MAX_CHAN_DISPLAY_GLONASS = 12;
            MAX_CHAN_DISPLAY_GPS = 12; 
            MAX_CHAN_DISPLAY_ALL = 45;
        }

    }
}
