/*
 * Holds shared compile-time constants and a few static read-only tables: message identifiers and
 * list keys, time-difference limits, file suffixes, help and mail texts, tool and config file
 * names, regular expressions for parsing tool output, view-to-form mappings, location-parsing
 * tokens and scale factors, and status texts. There are no methods and no state beyond these
 * values. Const values are copied into calling code when it is compiled, so changing one needs
 * every assembly that uses it rebuilt.
 */
using System;
using System.Collections.Generic;

using SolraRel.General;
using System.Windows.Forms;
using System.Management;

namespace SolraRel
{
    public class SolraRelConstants
    {
        /// <summary>
        /// The 230 and 231 identifiers are strings, while 240 and its sub ID 2 are ints, so any
        /// comparison must use the matching type.
        /// </summary>
        public const string cstrMSG230 = "230";
        public const string cstrMSG231 = "231";
        public const int cstrMSG240 = 240;
        public const int cstrMSG240SID2 = 2;
        public const string cstrMSG230SID1LIST = "Msg 230sid1 Pos List";
        public const string cstrMSG231SID1LIST = "Msg 231sid1 Pos List";
        public const string cstrFLOORNUMBER = "Floor Number";
                
        public const string cstrCONTEXT = "Context";

        /// <summary>
        /// The inner limits of plus or minus 0.55 lie inside the ignore limits of plus or minus 1,
        /// and each pair is symmetric about zero.
        /// </summary>
        public const double cstrTOWDiffPositiveLimit = 0.55;
        public const double cstrTOWDiffNegativeLimit = -0.55;
        public const double cstrTOWDiffIgnorePositiveLimit = 1;
        public const double cstrTOWDiffIgnoreNegativeLimit = -1;

        public const string cstrErrorLoss = "\tLOSS OF FIX, ";

        public const string cstrCSVExtn = ".csv";
        /// <summary>
        /// These suffixes carry a leading underscore, so appending one to a base name such as run
        /// gives run_error.txt or run_LossOfFix.csv.
        /// </summary>
        public const string cstrTXTExtn = "_error.txt";
        public const string cstrFixLossCSVExtn = "_LossOfFix.csv";
        public const string cstrFixLossTOW = "Loss Of Fix TOW"; 
    

        public const string strSolraRelWikiPage = @"http://wiki.example/Solrarel";

        public const string strSolraRelMailSubject = "Request your attention to the SolraRel issue.";
        public const string strSolraRelMailTo = "support@mail.example";

        /// <summary>
        /// The verbatim literal keeps its embedded line breaks, giving a greeting line, two blank
        /// lines and a closing line.
        /// </summary>
        public const string strSolraRelMailBody = 
@"Hi Alex,


With Thanks and Regards,";
        /// <summary>
        /// Both paths begin with a backslash, so joining them to a folder path that already ends in
        /// a separator would double it.
        /// </summary>
        public const string strMivoMexTipsFeaturesIni = @"\Config\MivoMexTipsFeaturesFile.ini";
        public const string strMivoMexTipsFeaturesBin = @"\Config\MivoMexTipsFeaturesCount.bin";
        
        public const string strSiRFROMPatchApplication = "PatchMgr.exe";
        public const string strSiRFROMPatchInputConfig = "inputConfig.txt";

        /// <summary>
        /// Group 1 captures the digits before a percent sign, with optional spaces between them, so
        /// "Done 42 %" yields 42.
        /// </summary>
        public const string strPercentageRegex = @"(\d+)\s*%";
        /// <summary>
        /// Group 1 holds the success count and group 2 the failure count. A single space must
        /// follow each word, and the dash run may be empty, so "Summary: 5 SUCCESS --, 2 FAILURE
        /// --" yields 5 and 2.
        /// </summary>
        public const string strSummaryRegex = @"Summary:\s*(\d+)\s*SUCCESS -*,\s*(\d+)\s*FAILURE -*";
        public const string strOptionAll = "All";
        
        public const string strRemoveDriveTestMode = @"This will disconnect all the receivers and change the mode. Do you still want to continue ?";
        public const string strChangeModeTitle = @"Change Mode";


        /// <summary>
        /// Each inner list starts with a view title followed by one or more form class names, and
        /// only the first entry names two forms. Readonly fixes the reference only, so the lists
        /// themselves can still be changed.
        /// </summary>
        public static readonly List<List<String>> strViewlist = new List<List<string>>() { 
            new List<string>() {"Field Test View", "frmCommFieldTestView","frmCommQMapView"},              
            new List<string>() { "Signal View", "frmCommSignalView" }, 
            new List<string>() { "Radar View", "frmCommRadarMap" }, 
            new List<string>() { "Debug View", "frmCommDebugView" }, 
            new List<string>() { "RF Status View", "frmCommRFStatusView" }
        };

        ////////////////SS_FIHU3_C4_2Sv_HCF_1_9a-----Start--------///////////
        public const string cstrKEYSSF_EGNSS = "Msg SSF_EGNSS Pos List"; 
        public const string cstrSSF_EGNSSIndicator = "ssf_egnss_location";
        public const string cstrSSF_EGNSSDelimiter = "flags";
        public const string cstrSSF_EGNSSFileHeader = "glue.txt : SSF_EGNSS_LOCATION";
        public const string cstrUTCtime = "utctime:";
        public const string cstrLat = "lat:";
        public const string cstrLon = "lon:";
        public const string cstrAlt = "alt:";
        public const string cstrHZaccuracy = "hor_accuracy:";
        public const int LatFactor = 10000000; 
        public const int LonFactor = 10000000; 
        public const int AltFactor = 10;
        public const int HZaccuracyFactor = 100; 
        public const string cstrSSF_EGNSSFileName = "_SSF_EGNSSPosition.kml";
        public const int cyearNMEA_TO_OSP = 2000; //NMEA shows year as 12. Third party sevices (navboot3.2) requires it to be 2012
        public const uint clockDrift_NMEA = 96350;//NMEA lack useful information of clock drift. actual number is floating point. some softwares like GCG requires int number not equal to 0.
        ////////////////SS_FIHU3_C4_2Sv_HCF_1_9a-----End--------/////////////


        /*6DoF Variadic*/
        public const string A6DoF_Navigating = "Navigating";
        public const string A6DoF_Calibrating = "Calibrating";
        public const string A6DoF_WaitingForGnss = "Waiting for GNSS to initialize DRE";
        public const string CalibrationDone = "Sensor Calibration Done";
        public const string CalibrationInProgress = "Sensor Calibration in Progress";
        public const string CalibrationError = "Sensor Calibration Error";
        public const string VelocityPropagation = "Velocity Propagation";


        /// <summary>
        /// The readonly array holds two network share paths, and its elements can still be
        /// reassigned.
        /// </summary>
        public static readonly string[] xmlFiles =
        {
            @"\\fileserver.example\PSS\SolraRel_Version_XML.xml",
            @"\\files.example\FILEROOT\Departments\Engineering\Shared\GNSSTest\SolraRel\SolraRel_Version_XML.xml"
        };
    }
}
