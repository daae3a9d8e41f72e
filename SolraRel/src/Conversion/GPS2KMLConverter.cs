/*
 * Converts a recorded receiver log into KML files. For .gps and .osp logs, each line is matched by
 * its leading message id, decoded by the CommunicationManager into a field hashtable and folded
 * into the shared _rxNavData snapshot. Fix lines (41 and 67,1) become icon placemarks and are also
 * queued in KMLLine_41 or KMLLine_67; once every line is read, those queues are written as
 * coloured track segments. Satellite lines (2 and 67,16) only update _rxNavData, so they must come
 * before the fix line whose table shows them, and a 234,29 reference position must come before the
 * 72,17 lines that are offset from it. For .txt logs, Android location lines are parsed as plain
 * text into their own KML files.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.IO;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.Utilities;
using SolraRel.Reporting;
using SolraRel.General;
using SolraRel.GUI;
using SolraRel.Classes;
using SolraRel.MessageHandling;
using SolraRel.Data;

namespace SolraRel.Conversion
{
    /// <summary>
    /// Holds one conversion job: the constructor stores the source path and the communication
    /// manager, and ConvertToKML runs the whole read, parse and write pass. Parsing state lives in
    /// instance fields, and most of them are not cleared when a conversion starts. The track lists,
    /// the 67,1 point counter and the reference-position flag therefore carry over if ConvertToKML
    /// is called twice on one instance.
    /// </summary>
    public class GPS2KMLConverter
    {
        /// <summary>
        /// Handlers are attached directly to the notifier's UpdateProgress event. They receive
        /// whatever integer the notifier raises as the conversion announces the line count and then
        /// calls StepDone once per input line.
        /// </summary>
        public event Action<int> OnProgress
        {
            add { m_progressNotifier.UpdateProgress += value; }
            remove { m_progressNotifier.UpdateProgress -= value; }
        }
        #region Class members & Constructor
        /// <summary>
        /// Created in the constructor and never replaced, so handlers added through OnProgress stay
        /// attached across conversions.
        /// </summary>
        private ProgressNotifier m_progressNotifier;

        /// <summary>
        /// Decoder for every message line; the conversion sets its protocol to "OSP" and calls
        /// SetupRxCtrl on it before parsing any line.
        /// </summary>
        private CommunicationManager m_commManager;
        /// <summary>
        /// Input log path. Its extension (.gps or .osp in any case, .txt in lower case only) picks
        /// the parsing branch, and every output KML name is derived from it by replacing that
        /// extension.
        /// </summary>
        private string m_gpsFilePath;


        // RxNavData class holds the value shown in the Demo GUI display.
        private NavigationAnalysisData _rxNavData = new NavigationAnalysisData();

        /// <summary>
        /// Count of message 41 placemarks written so far. The placemark being built shows the
        /// current value before it is incremented, so the first one reads P0. It is reset only at
        /// the start of the .txt branch.
        /// </summary>
        private int _kmlMsg41PointNumber = 0;
        /// <summary>
        /// Next channel slot that a 67,16 line fills. getMsg6716DataFromHash advances it once per
        /// accepted satellite, and every message 41 line sets it back to 1.
        /// </summary>
        private int _channelOrderMsg67 = 1;
        /// <summary>
        /// Six C/N0 accumulators for 67,16 satellites, kept as sum/count pairs at indices 0-1, 2-3
        /// and 4-5 and chosen by the top three bits of each SV Info word. Message 41 lines zero
        /// them when the msg41 KML is enabled.
        /// </summary>
        private double[] _msg67_cno = new double[6];
        /// <summary>
        /// Count of 67,1 placemarks written to the main KML. A value of zero after the run selects
        /// the "not generated correctly" warning when 67,1 errors were logged.
        /// </summary>
        private int _kmlMsg67_1PointNumber = 0;
        /// <summary>
        /// UTC time of the latest fix line whose UTC year was non-zero. Fix placemarks use it for
        /// their TimeStamp, and so do the 72,17, 69,133 and 222,128 placemarks, which take no time
        /// of their own from the line.
        /// </summary>
        public DateTime LastUTCTimeStamp = new DateTime();

        /// <summary>
        /// Optional TOW window for fix placemarks. While StartTOW is 0.0 no filtering happens.
        /// Otherwise fixes with a TOW below StartTOW are dropped, and so are fixes above EndTOW
        /// when EndTOW is positive. Example: StartTOW 1000 with EndTOW 0 keeps every fix from TOW
        /// 1000 onward.
        /// </summary>
        public double StartTOW = 0.0;
        public double EndTOW = 0.0;
        /// <summary>
        /// TOW of the latest 41 or 67,1 line that reached the fix check. It is printed as Msg41tow
        /// in 69,133 descriptions, so those points can be lined up with the fix stream.
        /// </summary>
        public double msg41ORMsg67_1_timestamp = 0.0;

        /// <summary>
        /// Each message 41 placemark also adds a point here, in file order. After the read loop,
        /// each consecutive pair becomes one two-point line segment styled by the first point of
        /// the pair.
        /// </summary>
        List<KML_Location> KMLLine_41 = new List<KML_Location>();
        List<KML_Location> KMLLine_67 = new List<KML_Location>();
        /// <summary>
        /// One track vertex. Its coordinates are pre-formatted as text (six decimals for lat/lon,
        /// two for altitude), and its fix type and sensor-DR bit choose the segment colour.
        /// </summary>
        class KML_Location
        {
            public int FixMode;
            public byte sensorDRSolType;

            public string Lat = string.Empty;
            public string Long = string.Empty;
            public string Alt = string.Empty;
            public string Timestamp = string.Empty;
        }
        /// <summary>
        /// Only stores its arguments; no file is opened until ConvertToKML runs.
        /// </summary>
        public GPS2KMLConverter(CommunicationManager comm, string inputGpsFileName)
        {
            m_progressNotifier = new ProgressNotifier();
            m_commManager = comm;
            m_gpsFilePath = inputGpsFileName;
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// Runs the conversion synchronously on the calling thread; parsing exceptions propagate
        /// with the offending line number and text. For .gps/.osp input the 67,1 KML is always
        /// written, and the flags add the message 41 file and the PDR, WiFi, 69,1 and WiFi-ASG
        /// files. The shade picks one of three colour palettes. For .txt input the flags and the
        /// shade are not consulted.
        /// </summary>
        public void ConvertToKML(bool generateMsg41KMLFile, bool generateFusionFiles, KMLColorShades shade)
        {
            GPS2KMLConvert(ref m_commManager, m_gpsFilePath, generateMsg41KMLFile, generateFusionFiles, shade);
        }
        #endregion

        #region PDR Local Objects

        /// <summary>
        /// Degrees-to-radians factor used by the local offset computation in GetFusedLocation.
        /// </summary>
        readonly double deg2radian = Math.PI / 180.0;
        /// <summary>
        /// WGS-84 semi-major axis in metres, the a in the meridian and prime-vertical radius
        /// formulas.
        /// </summary>
        readonly double EARTH_RADIUS = 6378137.0;
        readonly double ecc = 0.081819190843;  //!< eccentricity (unitless)
        readonly double S2P32 = System.Math.Pow(2, 32);
        /// <summary>
        /// 2^32 divided by 360, about 11930464.71 integer units per degree; ConvertDegreeToDecimal
        /// divides 234,29 positions by it.
        /// </summary>
        readonly double LL_DEG_2_CIRCLES = System.Math.Pow(2, 32) / 360;

        /// <summary>
        /// Set by the first 234,29 line that parses. Until then 72,17 lines are skipped, and
        /// afterwards further 234,29 lines no longer match their branch, so the first valid
        /// reference position anchors every later PDR point.
        /// </summary>
        private bool bPDR_SET_POSFound = false;

        /// <summary>
        /// Reference position in decimal degrees for latitude and longitude, with the altitude
        /// copied unscaled from the request.
        /// </summary>
        class Location
        {
            public double Lat;
            public double Lon;
            public double Alt;
        }
        /// <summary>
        /// Fields of a PDR set-position request; Set_POS_REQ fills only Lat, Lon and Alt.
        /// </summary>
        class PDR_SET_POS_REQ
        {
            public uint timeStamp;
            public uint positionTimeStamp;
            public int Lat;
            public int Lon;
            public int Alt;
            public ushort major_uncertainty;//earth wgs84 semi-major measured in m
            public ushort minor_uncertainty;//earth wgs84 semi-minor measured in m
            public ushort ang_degs;//’position error ellipse rotation measured in units of
            //degree’ from true north, counted positive towards east, i.e. ‘deg 360.0/65536’
            public ushort alt_uncertainty;//altitude uncertainty (half of total range) measured in m
        }

        /// <summary>
        /// Fields of a PDR tag response decoded from 72,17 lines. createPlacemark copies every
        /// field present in the hashtable, and GetFusedLocation reads North, East and Dz.
        /// </summary>
        class PDR_TAG_RESP
        {
            public uint timeStamp;
            //field timestamp refers to the end of integration time, at
            //steprecognition instance, i.e. to 'EPOCHnclock - EPOCHndelay'
            public sbyte errCode; /*!< Error code for PDRTagResp. */
            public byte valid; /*!< Set to 0, if East, North and Up not valid */
            /*----fields below are valid if and only if Valid = 1 --------------------*/
            public uint timeStampTag;
            public uint timeOfFirstStep; //start time of integration, i.e. epoch 'nFirstStep+1'
            public int East; /*!< Eastward displacement[cm] since previous PDRTagInd */
            public int North; /*!< Northward displacement */
            public short Up; /*!< Upward displacement */
            public uint Dist; /*!< Horiz distance measured[cm] since last PDRTagInd */
            public ushort Dz; /*!< vertical distance measured[cm] since last PDRTagInd */
            public int steps; /*!< steps since last PDRTagInd (during forward movement only)*/
                               /*!< if negative, then # of steps taken backwards */
            public uint calState_integ_stepErrQ8; /*!< Step uncertainty at the step recognition instance, unitless */
            public uint calState_integ_distErr; /*!< Uncertainty in distance measured since last PDRTagInd (in cm) */
            public uint calState_integ_altErr; /*!< deprecated since 1.0.5 */
            public uint calState_integ_headingErr; /*!< Heading uncertainty (1-sigma) in deg. since last PDRTagInd*/
        };

        /// <summary>
        /// Position held as integers: Lat/Lon and dLat/dLon in 1e-7 degree units, and Alt and dAlt
        /// as computed from the reference altitude plus Dz. Every field stays 0 when the tag is
        /// invalid.
        /// </summary>
        class Fused_Location
        {
            public int Lat;
            public int Lon;
            public int Alt;
            public int dLat;
            public int dLon;
            public int dAlt;
        }
        /// <summary>
        /// The anchor that every PDR displacement is added to. It starts at 0,0,0 and is replaced
        /// by Set_POS_REQ.
        /// </summary>
        Location SingleRef_PDR_SET_POS_Decimal = new Location();
        #endregion

        #region MyRegion

        /// <summary>
        /// Wraps pre-built coordinate text in a Folder/Placemark/LineString block styled
        /// #DataLineStyle and writes it. Empty text writes nothing, and any exception from building
        /// or writing the block is discarded.
        /// </summary>
        private void WriteLineData(StringBuilder LineBld, StreamWriter writer)
        {
            try
            {
                if (!string.IsNullOrEmpty(LineBld.ToString()))
                {
                    string strLines = "<Folder>\n" +
                    "<name>DUT0</name>\n" +
                    "<description>DUT Data</description>\n" +
                    "<Placemark>\n" +
                    "<name>Data Lines0</name>\n" +
                    "<description>Lines data</description>\n" +
                    "<styleUrl>#DataLineStyle</styleUrl>\n" +
                    "<LineString>\n" +
                    "<tessellate>1</tessellate>\n" +
                    "<coordinates>\n" + LineBld + "</coordinates>\n" +
                    "</LineString>\n" +
                    "</Placemark>\n" +
                    "</Folder>";

                    writer.Write(strLines);
                }
            }
            catch (Exception)
            {
            }
        }


        #endregion

        #region Convert Gps To KML

        #region GPS to KML code
        /// <summary>
        /// Validates the extension, reads the whole file into memory, then takes one of two
        /// branches. The .gps/.osp branch opens the writers and writes a KML header to each. It
        /// passes every line through the message-id dispatch, appends the track folders, then
        /// writes the end tags and closes the writers. Finally it writes a 67,1 error log and warns
        /// the user if any errors were collected. The .txt branch follows the same pattern for
        /// Android location lines.
        /// </summary>
        private void GPS2KMLConvert(ref CommunicationManager comm, string inputGpsFileName, bool generateMsg41KMLFile, bool generateFusionFiles, KMLColorShades shade)
        {

            // The .txt check is case-sensitive.
            if (!(inputGpsFileName.EndsWith(".gps", StringComparison.CurrentCultureIgnoreCase) ||
                inputGpsFileName.EndsWith(".osp", StringComparison.CurrentCultureIgnoreCase) ||
                inputGpsFileName.EndsWith(".txt")))
                throw new ArgumentException("Invalid File extention " + inputGpsFileName );

            //read all the file at once.
            string[] snmLines = File.ReadAllLines(inputGpsFileName);
            // Every line counts as one progress step. Each loop iteration matches it with a
            // StepDone at its top, whether or not the line is used.
            m_progressNotifier.AddNewCountOfSteps(snmLines.Length);
            #region gps file
            // Only .gps and .osp get message-id parsing; .txt falls through to the Android branch
            // below.
            if (inputGpsFileName.EndsWith(".gps", StringComparison.CurrentCultureIgnoreCase) ||
                inputGpsFileName.EndsWith(".osp", StringComparison.CurrentCultureIgnoreCase))
            {
               
                // ".gps" or ".osp", in the case the path writes it.
                string fileExt = inputGpsFileName.Substring(inputGpsFileName.Length - 4);
                // The 67,1 writer is created unconditionally and disposed by this using block. The
                // optional writers opened below are closed in the loop that writes the end tags.
                using (StreamWriter FileMsg67 = new StreamWriter(inputGpsFileName.Replace(fileExt, "_msg_67_1.kml")))
                {
                    StreamWriter FileMsg41 = null;
                    StreamWriter PDRFiles = null;
                    StreamWriter Wifi = null;
                    StreamWriter Msg69_1 = null;
                    StreamWriter WiFi_ASG = null;

                    // Same name as the 67,1 output, kept so that writer can be recognised later by
                    // its FileStream name. String.Replace substitutes every occurrence of the
                    // four-character extension in the path, not just the trailing one, and this
                    // holds for every output name built here.
                    string kmlPath = inputGpsFileName.Replace(fileExt, "_msg_67_1.kml");
                    StringBuilder strError_67_1 = new StringBuilder();

                    // Collects every opened writer so that header, end tag and close each happen
                    // in one pass. FileMsg67 is first, followed by FileMsg41 and then the PDR,
                    // WiFi, 69,1 and WiFi-ASG writers when those are enabled.
                    List<StreamWriter> writersList = new List<StreamWriter>();
                    writersList.Add(FileMsg67);
                    
                    if (generateMsg41KMLFile)
                    {
                        FileMsg41 = new StreamWriter(inputGpsFileName.Replace(fileExt, "_msg41.kml"));
                        writersList.Add(FileMsg41);
                    }
                    if (generateFusionFiles)
                    {
                        PDRFiles = new StreamWriter(inputGpsFileName.Replace(fileExt, "_PDR.kml"));
                        Wifi = new StreamWriter(inputGpsFileName.Replace(fileExt, "_WiFi.kml"));
                        Msg69_1 = new StreamWriter(inputGpsFileName.Replace(fileExt, "_69_1.kml"));
                        WiFi_ASG = new StreamWriter(inputGpsFileName.Replace(fileExt, "_WiFi_ASG.kml"));

                        writersList.Add(PDRFiles);
                        writersList.Add(Wifi);
                        writersList.Add(Msg69_1);
                        writersList.Add(WiFi_ASG);

                    }

                    // Decoding every message line below depends on the manager being switched to
                    // OSP before the loop starts.
                    comm.MessageProtocol = "OSP";
                    comm.SetupRxCtrl();
                    _rxNavData.initialize();

                    // One flag per output stream. createPlacemark sets it on the first placemark
                    // it builds for that stream, so only that placemark is named "Start".
                    bool firstLine41 = false;
                    bool firstLine67 = false;
                    bool firstLine72_17 = false;
                    bool firstLine69_133 = false;
                    bool firstLine69_1 = false;
                    bool firstLine222_128 = false;
                    double lineCnt = 0.0;
                    string KMLPlaceMark41 = string.Empty;
                    string KMLPlaceMark67 = string.Empty;
                    // Built once and written to every writer before any placemark, so each file
                    // opens with the same header.
                    StringBuilder kmlheaderString = HelperFunctions.CreateKMLHeader();
                    foreach (StreamWriter writer_1 in writersList)
                    {
                        if (writer_1 != null) writer_1.Write(kmlheaderString.ToString());
                    }

                    // Lines are tested by prefix in a fixed order, and at most one branch handles
                    // each line; a line that matches none is only counted for progress. Exceptions
                    // from decoding 41, 2, 67,16, 67,1, 72,17, 69,133 and 69,1 lines are rethrown
                    // with the line number and text, which ends the conversion.
                    foreach (string snmLine in snmLines)
                    {
                        m_progressNotifier.StepDone();
                        lineCnt++;
                        // Message 41 produces output only when the msg41 KML is enabled; otherwise
                        // the line only resets the 67,16 channel counter.
                        if (snmLine.StartsWith("41,"))
                        {
                            try
                            {
                                if (generateMsg41KMLFile)
                                {
                                    string error = string.Empty;
                                    // createPlacemark returns an empty builder when the fix is
                                    // missing or outside the TOW window; then nothing is written
                                    // and the point counter stays unchanged.
                                    KMLPlaceMark41 = createPlacemark(comm, 41, 0, "SSB", snmLine, lineCnt, ref firstLine41, out error, shade).ToString();
                                    if (!String.IsNullOrEmpty(KMLPlaceMark41))
                                    {
                                        FileMsg41.Write(KMLPlaceMark41);
                                        _kmlMsg41PointNumber++;
                                        KMLPlaceMark41 = string.Empty;
                                    }

                                    // reset the nav data..
                                    _rxNavData.initialize();

                                    // reset Cno values for each message...
                                    for (int index = 0; index < 6; index++)
                                    {
                                        _msg67_cno[index] = 0.0;
                                    }
                                }
                                // Restarts 67,16 channel numbering at slot 1 each time a message
                                // 41 line is seen, whether or not the msg41 KML is being written.
                                _channelOrderMsg67 = 1;
                            }
                            catch (Exception ee)
                            {
                                throw new Exception("Exception in GPS2KML parsing msg 41,: Line#" + lineCnt.ToString() + "=\"" + snmLine.ToString() + "\" Exception Str: " + ee.ToString());
                            }
                        }
                        else if (snmLine.StartsWith("2,"))
                        {
                            try
                            {
                                // Message 2 only refreshes the SV count and the used-PRN list in
                                // _rxNavData; nothing is written for it.
                                Hashtable msg2H = comm.getSatellitesDataForGUIFromCSV(2, 0, "SSB", snmLine);
                                getMsg2DataFromHash(msg2H);
                            }
                            catch (Exception ee)
                            {
                                throw new Exception("Exception in GPS2KML parsing msg 2,: Line#" + lineCnt.ToString() + "=\"" + snmLine.ToString() + "\" Exception Str: " + ee.ToString());
                            }
                        }
                        else if (snmLine.StartsWith("67,16,"))
                        {
                            try
                            {
                                // Fills SVInfoHash and the C/N0 accumulators that the next fix
                                // placemark's satellite table reads. The channel counter is passed
                                // by reference, so consecutive 67,16 lines continue the numbering.
                                Hashtable msg6716H = comm.getSatellitesDataForGUIFromCSV(67, 16, "SSB", snmLine);
                                getMsg6716DataFromHash(msg6716H, ref _channelOrderMsg67, ref _msg67_cno);
                            }
                            catch (Exception ee)
                            {
                                throw new Exception("Exception in GPS2KML parsing msg 67,16: Line#" + lineCnt.ToString() + "=\"" + snmLine.ToString() + "\" Exception Str: " + ee.ToString());
                            }
                        }
                        else if (snmLine.StartsWith("67,1,"))
                        {
                            try
                            {
                                // The line is first parsed from its text into _rxNavData. If that
                                // throws, the line is skipped with no placemark and no error
                                // entry.
                                if( getMsg6701DataFromGpsLine(snmLine) == false)
                                    continue;

                                string error = string.Empty;
                                // createPlacemark decodes the line again through the hashtable and
                                // overwrites the fix fields; a zero TOW comes back as text in
                                // error.
                                KMLPlaceMark67 = createPlacemark(comm, 67, 1, "SSB", snmLine, lineCnt, ref firstLine67,out error, shade).ToString();
                                if (!String.IsNullOrEmpty(KMLPlaceMark67))
                                {
                                    FileMsg67.Write(KMLPlaceMark67);
                                    _kmlMsg67_1PointNumber++;//Count number of the point will be generated which is used to verify its empty file or not before opening
                                    KMLPlaceMark67 = string.Empty;
                                }
                                // A zero TOW does not stop the placemark. It is only collected for
                                // the _msg67_Error.txt report written after the loop.
                                if (!string.IsNullOrEmpty(error))
                                {
                                    strError_67_1.AppendLine(error);
                                }

                                // reset the nav data..
                                _rxNavData.initialize();
                            }
                            catch (Exception ee)
                            {
                                throw new Exception("Exception in GPS2KML parsing msg 67,1: Line#" + lineCnt.ToString() + "=\"" + snmLine.ToString() + "\" Exception Str: " + ee.ToString());
                            }
                        }
                        else if (bPDR_SET_POSFound == false && snmLine.StartsWith("234,29"))
                        {
                            if (generateFusionFiles == false)
                                continue;
                            // Set_POS_REQ swallows parse failures, so a malformed 234,29 line
                            // leaves the flag false and the next 234,29 line is tried.
                            Set_POS_REQ(snmLine);
                        }
                        else if (bPDR_SET_POSFound == true && snmLine.StartsWith("72,17"))
                        {
                            if (!generateFusionFiles)
                                continue;
                            try
                            {
                                // PDR placemarks are written line by line. An empty result, from a
                                // tag whose valid field is 0, is skipped.
                                if (PDRFiles != null)
                                {
                                    string error = string.Empty;
                                    string KMLPlaceMark72 = createPlacemark(comm, 72, 17, "OSP", snmLine, lineCnt, ref firstLine72_17, out error, shade).ToString();
                                    if (!String.IsNullOrEmpty(KMLPlaceMark72))
                                    {
                                        PDRFiles.WriteLine(KMLPlaceMark72);
                                    }
                                }
                            }
                            catch (Exception ee)
                            {
                                throw new Exception("Exception in GPS2KML parsing msg 72,17: Line#" + lineCnt.ToString() + "=\"" + snmLine.ToString() + "\" Exception Str: " + ee.ToString());
                            }
                        }
                        else if (snmLine.StartsWith("69,133"))
                        {
                            if (!generateFusionFiles)
                                continue;
                            try
                            {
                                if (Wifi != null)
                                {
                                    string error = string.Empty;
                                    // The result is written even when empty; createPlacemark
                                    // returns an empty builder for a 69,133 line whose valid field
                                    // is below 1.
                                    Wifi.Write(createPlacemark(comm, 69, 133, "OSP", snmLine, lineCnt, ref firstLine69_133, out error, shade).ToString());
                                }
                            }
                            catch (Exception ee)
                            {
                                throw new Exception("Exception in GPS2KML parsing msg 69,133,: Line#" + lineCnt.ToString() + "=\"" + snmLine.ToString() + "\" Exception Str: " + ee.ToString());
                            }
                        }
                        else if (snmLine.StartsWith("69,1,"))
                        {
                            if (!generateFusionFiles)
                                continue;
                            try
                            {
                                if (Msg69_1 != null)
                                {
                                    string error = string.Empty;
                                    // WriteLine adds a newline even when FixData was not valid and
                                    // only an empty Placemark element came back.
                                    Msg69_1.WriteLine(createPlacemark(comm, 69, 1, "OSP", snmLine, lineCnt, ref firstLine69_1, out error, shade).ToString());
                                }
                            }
                            catch (Exception ee)
                            {
                                throw new Exception("Exception in GPS2KML parsing msg 69,1: Line#" + lineCnt.ToString() + "=\"" + snmLine.ToString() + "\" Exception Str: " + ee.ToString());
                            }
                        }
                        else if (snmLine.StartsWith("222,128,"))
                        {
                            // WiFi_ASG is created exactly when fusion output is on, so both tests
                            // skip the same lines without parsing them.
                            if (!generateFusionFiles || WiFi_ASG == null)
                                continue;
                            try
                            {
                                string KMLPlaceMark222_128 = "";
                                // A decoding failure on a 222,128 line does not end the
                                // conversion. The inner catch writes an "Encountered errors!" line
                                // carrying the line number, and only a failure while writing
                                // reaches the outer catch.
                                try
                                {
                                    KMLPlaceMark222_128 = createPlacemarkFor_222_128(snmLine, ref firstLine222_128).ToString();
                                }
                                catch
                                {
                                    KMLPlaceMark222_128 = String.Format("Encountered errors! {0}\n", lineCnt);
                                }
                                WiFi_ASG.WriteLine(KMLPlaceMark222_128);

                            }
                            catch (Exception ee)
                            {
                                throw new Exception("Exception in GPS2KML parsing msg 222,128: Line#" +
                                             lineCnt.ToString() +
                                             "=\"" +
                                             snmLine.ToString() +
                                             "\" Exception Str: " +
                                             ee.ToString());
                            }
                        }
                    }

                    #region Write the Data Lines section to the files

                    // Track segments are written after all placemarks, inside one "Tracks" folder
                    // per file.
                    if (generateMsg41KMLFile)
                    {
                        FileMsg41.Write("<Folder>\n<name>Tracks</name>\n");
                        // The loop stops at Count - 1 because each segment joins point i to point
                        // i+1; with zero or one point only an empty folder is written. Point i
                        // sets the colour: fix type 0 is white, sensor-DR with fix 7 uses the blue
                        // family, and other sensor-DR fixes use the green family. Non-sensor fix 7
                        // is deep sky blue, and everything else uses the yellow family. The shade
                        // picks a member within each family.
                        for (int kmlCount = 0; kmlCount < KMLLine_41.Count - 1; kmlCount++)
                        {
                            if (KMLLine_41[kmlCount].FixMode == 0)
                            {
                                // The {0} slot holds the first point's TimeStamp element, so the
                                // segment is tied to that point's time. Coordinates are written as
                                // longitude,latitude,altitude, the order KML requires.
                                FileMsg41.Write("<Placemark><styleUrl>#whiteline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                KMLLine_41[kmlCount].Timestamp, KMLLine_41[kmlCount].Long, KMLLine_41[kmlCount].Lat, KMLLine_41[kmlCount].Alt,
                                KMLLine_41[kmlCount + 1].Long, KMLLine_41[kmlCount + 1].Lat, KMLLine_41[kmlCount + 1].Alt);
                            }

                            else if (KMLLine_41[kmlCount].sensorDRSolType == 1 && KMLLine_41[kmlCount].FixMode == 7)
                            {
                                if (KMLColorShades.Shade1 == shade)
                                {
                                    FileMsg41.Write("<Placemark><styleUrl>#blueline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                    KMLLine_41[kmlCount].Timestamp, KMLLine_41[kmlCount].Long, KMLLine_41[kmlCount].Lat, KMLLine_41[kmlCount].Alt,
                                    KMLLine_41[kmlCount + 1].Long, KMLLine_41[kmlCount + 1].Lat, KMLLine_41[kmlCount + 1].Alt);
                                }
                                else if (KMLColorShades.Shade2 == shade)
                                {
                                    FileMsg41.Write("<Placemark><styleUrl>#blueVioletline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                    KMLLine_41[kmlCount].Timestamp, KMLLine_41[kmlCount].Long, KMLLine_41[kmlCount].Lat, KMLLine_41[kmlCount].Alt,
                                    KMLLine_41[kmlCount + 1].Long, KMLLine_41[kmlCount + 1].Lat, KMLLine_41[kmlCount + 1].Alt);
                                }
                                else if (KMLColorShades.Shade3 == shade)
                                {
                                    FileMsg41.Write("<Placemark><styleUrl>#navyline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                    KMLLine_41[kmlCount].Timestamp, KMLLine_41[kmlCount].Long, KMLLine_41[kmlCount].Lat, KMLLine_41[kmlCount].Alt,
                                    KMLLine_41[kmlCount + 1].Long, KMLLine_41[kmlCount + 1].Lat, KMLLine_41[kmlCount + 1].Alt);
                                }

                            }
                            else if (KMLLine_41[kmlCount].sensorDRSolType == 1 && KMLLine_41[kmlCount].FixMode != 0)
                            {
                                if (KMLColorShades.Shade1 == shade)
                                {
                                    FileMsg41.Write("<Placemark><styleUrl>#limeline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                    KMLLine_41[kmlCount].Timestamp, KMLLine_41[kmlCount].Long, KMLLine_41[kmlCount].Lat, KMLLine_41[kmlCount].Alt,
                                    KMLLine_41[kmlCount + 1].Long, KMLLine_41[kmlCount + 1].Lat, KMLLine_41[kmlCount + 1].Alt);
                                }
                                else if (KMLColorShades.Shade2 == shade)
                                {
                                    FileMsg41.Write("<Placemark><styleUrl>#greenline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                    KMLLine_41[kmlCount].Timestamp, KMLLine_41[kmlCount].Long, KMLLine_41[kmlCount].Lat, KMLLine_41[kmlCount].Alt,
                                    KMLLine_41[kmlCount + 1].Long, KMLLine_41[kmlCount + 1].Lat, KMLLine_41[kmlCount + 1].Alt);
                                }
                                else if (KMLColorShades.Shade3 == shade)
                                {
                                    FileMsg41.Write("<Placemark><styleUrl>#springGreenline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                    KMLLine_41[kmlCount].Timestamp, KMLLine_41[kmlCount].Long, KMLLine_41[kmlCount].Lat, KMLLine_41[kmlCount].Alt,
                                    KMLLine_41[kmlCount + 1].Long, KMLLine_41[kmlCount + 1].Lat, KMLLine_41[kmlCount + 1].Alt);
                                }
                            }
                            else if (KMLLine_41[kmlCount].sensorDRSolType == 0 && KMLLine_41[kmlCount].FixMode == 7)
                            {
                                FileMsg41.Write("<Placemark><styleUrl>#deepSkyBlueline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                KMLLine_41[kmlCount].Timestamp, KMLLine_41[kmlCount].Long, KMLLine_41[kmlCount].Lat, KMLLine_41[kmlCount].Alt,
                                KMLLine_41[kmlCount + 1].Long, KMLLine_41[kmlCount + 1].Lat, KMLLine_41[kmlCount + 1].Alt);
                            }
                            else
                            {
                                if (KMLColorShades.Shade1 == shade)
                                {
                                    FileMsg41.Write("<Placemark><styleUrl>#yellowline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                    KMLLine_41[kmlCount].Timestamp, KMLLine_41[kmlCount].Long, KMLLine_41[kmlCount].Lat, KMLLine_41[kmlCount].Alt,
                                    KMLLine_41[kmlCount + 1].Long, KMLLine_41[kmlCount + 1].Lat, KMLLine_41[kmlCount + 1].Alt);
                                }
                                else if (KMLColorShades.Shade2 == shade)
                                {
                                    FileMsg41.Write("<Placemark><styleUrl>#goldline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                    KMLLine_41[kmlCount].Timestamp, KMLLine_41[kmlCount].Long, KMLLine_41[kmlCount].Lat, KMLLine_41[kmlCount].Alt,
                                    KMLLine_41[kmlCount + 1].Long, KMLLine_41[kmlCount + 1].Lat, KMLLine_41[kmlCount + 1].Alt);
                                }
                                else if (KMLColorShades.Shade3 == shade)
                                {
                                    FileMsg41.Write("<Placemark><styleUrl>#darkyellowline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                    KMLLine_41[kmlCount].Timestamp, KMLLine_41[kmlCount].Long, KMLLine_41[kmlCount].Lat, KMLLine_41[kmlCount].Alt,
                                    KMLLine_41[kmlCount + 1].Long, KMLLine_41[kmlCount + 1].Lat, KMLLine_41[kmlCount + 1].Alt);
                                }
                            }
                        }
                        FileMsg41.Write("</Folder>\n");
                    }

                    // Same segment scheme for 67,1 points, written unconditionally because the
                    // 67,1 file always exists in this branch.
                    FileMsg67.Write("<Folder>\n<name>Tracks</name>\n");
                    for (int kmlCount = 0; kmlCount < KMLLine_67.Count - 1; kmlCount++)
                    {
                        if(KMLLine_67[kmlCount].FixMode == 0)
                        {
                            FileMsg67.Write("<Placemark><styleUrl>#whiteline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                            KMLLine_67[kmlCount].Timestamp, KMLLine_67[kmlCount].Long, KMLLine_67[kmlCount].Lat, KMLLine_67[kmlCount].Alt,
                            KMLLine_67[kmlCount + 1].Long, KMLLine_67[kmlCount + 1].Lat, KMLLine_67[kmlCount + 1].Alt);
                        }
                        else if (KMLLine_67[kmlCount].sensorDRSolType == 1 && KMLLine_67[kmlCount].FixMode == 7)
                        {
                            if (KMLColorShades.Shade1 == shade)
                            {
                                FileMsg67.Write("<Placemark><styleUrl>#blueline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                KMLLine_67[kmlCount].Timestamp, KMLLine_67[kmlCount].Long, KMLLine_67[kmlCount].Lat, KMLLine_67[kmlCount].Alt,
                                KMLLine_67[kmlCount + 1].Long, KMLLine_67[kmlCount + 1].Lat, KMLLine_67[kmlCount + 1].Alt);
                            }
                            else if (KMLColorShades.Shade2 == shade)
                            {
                                FileMsg67.Write("<Placemark><styleUrl>#blueVioletline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                KMLLine_67[kmlCount].Timestamp, KMLLine_67[kmlCount].Long, KMLLine_67[kmlCount].Lat, KMLLine_67[kmlCount].Alt,
                                KMLLine_67[kmlCount + 1].Long, KMLLine_67[kmlCount + 1].Lat, KMLLine_67[kmlCount + 1].Alt);
                            }
                            else if (KMLColorShades.Shade3 == shade)
                            {
                                FileMsg67.Write("<Placemark><styleUrl>#navyline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                KMLLine_67[kmlCount].Timestamp, KMLLine_67[kmlCount].Long, KMLLine_67[kmlCount].Lat, KMLLine_67[kmlCount].Alt,
                                KMLLine_67[kmlCount + 1].Long, KMLLine_67[kmlCount + 1].Lat, KMLLine_67[kmlCount + 1].Alt);
                            }

                        }
                        else if (KMLLine_67[kmlCount].sensorDRSolType == 1 && KMLLine_67[kmlCount].FixMode != 0)
                        {
                            if (KMLColorShades.Shade1 == shade)
                            {
                                FileMsg67.Write("<Placemark><styleUrl>#limeline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                KMLLine_67[kmlCount].Timestamp, KMLLine_67[kmlCount].Long, KMLLine_67[kmlCount].Lat, KMLLine_67[kmlCount].Alt,
                                KMLLine_67[kmlCount + 1].Long, KMLLine_67[kmlCount + 1].Lat, KMLLine_67[kmlCount + 1].Alt);
                            }
                            else if (KMLColorShades.Shade2 == shade)
                            {
                                FileMsg67.Write("<Placemark><styleUrl>#greenline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                KMLLine_67[kmlCount].Timestamp, KMLLine_67[kmlCount].Long, KMLLine_67[kmlCount].Lat, KMLLine_67[kmlCount].Alt,
                                KMLLine_67[kmlCount + 1].Long, KMLLine_67[kmlCount + 1].Lat, KMLLine_67[kmlCount + 1].Alt);
                            }
                            else if (KMLColorShades.Shade3 == shade)
                            {
                                FileMsg67.Write("<Placemark><styleUrl>#springGreenline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                KMLLine_67[kmlCount].Timestamp, KMLLine_67[kmlCount].Long, KMLLine_67[kmlCount].Lat, KMLLine_67[kmlCount].Alt,
                                KMLLine_67[kmlCount + 1].Long, KMLLine_67[kmlCount + 1].Lat, KMLLine_67[kmlCount + 1].Alt);
                            }
                        }
                        else if (KMLLine_67[kmlCount].sensorDRSolType == 0 && KMLLine_67[kmlCount].FixMode == 7)
                        {
                            FileMsg67.Write("<Placemark><styleUrl>#deepSkyBlueline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                            KMLLine_67[kmlCount].Timestamp, KMLLine_67[kmlCount].Long, KMLLine_67[kmlCount].Lat, KMLLine_67[kmlCount].Alt,
                            KMLLine_67[kmlCount + 1].Long, KMLLine_67[kmlCount + 1].Lat, KMLLine_67[kmlCount + 1].Alt);
                        }
                        else
                        {
                            if (KMLColorShades.Shade1 == shade)
                            {
                                FileMsg67.Write("<Placemark><styleUrl>#yellowline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                KMLLine_67[kmlCount].Timestamp, KMLLine_67[kmlCount].Long, KMLLine_67[kmlCount].Lat, KMLLine_67[kmlCount].Alt,
                                KMLLine_67[kmlCount + 1].Long, KMLLine_67[kmlCount + 1].Lat, KMLLine_67[kmlCount + 1].Alt);
                            }
                            else if (KMLColorShades.Shade2 == shade)
                            {
                                FileMsg67.Write("<Placemark><styleUrl>#goldline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                KMLLine_67[kmlCount].Timestamp, KMLLine_67[kmlCount].Long, KMLLine_67[kmlCount].Lat, KMLLine_67[kmlCount].Alt,
                                KMLLine_67[kmlCount + 1].Long, KMLLine_67[kmlCount + 1].Lat, KMLLine_67[kmlCount + 1].Alt);
                            }
                            else if (KMLColorShades.Shade3 == shade)
                            {
                                FileMsg67.Write("<Placemark><styleUrl>#darkyellowline</styleUrl>{0}<LineString><coordinates>{1},{2},{3} {4},{5},{6}</coordinates></LineString></Placemark>\n",
                                KMLLine_67[kmlCount].Timestamp, KMLLine_67[kmlCount].Long, KMLLine_67[kmlCount].Lat, KMLLine_67[kmlCount].Alt,
                                KMLLine_67[kmlCount + 1].Long, KMLLine_67[kmlCount + 1].Lat, KMLLine_67[kmlCount + 1].Alt);
                            }
                        }
                    }
                    FileMsg67.Write("</Folder>\n");

                    #endregion
                    // Set only when the 67,1 writer closes without throwing; the warning text
                    // below depends on it.
                    bool _bSuccess = false;
                    // Every writer gets the KML end tag before it closes. The 67,1 writer is
                    // recognised by its FileStream name containing kmlPath, and a failing Close on
                    // it is caught, which leaves _bSuccess false.
                    foreach (StreamWriter writer_1 in writersList)
                    {
                        if (writer_1 != null)
                        {
                            writer_1.Write(HelperFunctions.CreateKMLEndTag().ToString());
                            // The cast to FileStream holds because every writer here was built
                            // from a file path.
                            if (writer_1.BaseStream != null && ((FileStream)writer_1.BaseStream).Name.Contains(kmlPath))
                            {
                                try
                                {
                                    writer_1.Close();
                                    _bSuccess = true;
                                    continue;
                                }
                                catch (Exception)
                                {
                                   continue;
                                }
                            }
                            // Closes the other writers. FileMsg67 is disposed again when the using
                            // block ends, which does nothing further after Close.
                            writer_1.Close();
                        }
                    }
                    #region write msg67 Errors
                    // The error file and the dialog appear only if at least one 67,1 line was
                    // decoded with a zero TOW. The dialog blocks until the user dismisses it.
                    if (!string.IsNullOrEmpty(strError_67_1.ToString()))
                    {
                        string path67 = inputGpsFileName.Replace(fileExt, "_msg67_Error.txt");
                        using (StreamWriter errorWriter = new StreamWriter(path67))
                        {
                            errorWriter.Write(strError_67_1);
                            errorWriter.Close();
                            string strMessage67_1;
                            // The dialog says the KML was not generated correctly when the 67,1
                            // writer failed to close or no 67,1 placemark was written; otherwise
                            // it reports the file as generated, with issues logged.
                            if ((_bSuccess == false) || 0 == _kmlMsg67_1PointNumber)
                            {
                                strMessage67_1 = "KML for Msg 67,1 is not generated correctly." + "Some issues are logged in " + path67;
                            }
                            else
                            {
                                strMessage67_1 = "KML for Msg 67,1 is generated." + "But found some issues which has been logged in " + path67;
                            }
                            MessageBox.Show(strMessage67_1, "GPS to KML...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    #endregion
                } 
            }
            #endregion gps file
            #region android txt file
            else if (inputGpsFileName.EndsWith(".txt"))
            {
                comm.MessageProtocol = "OSP";
                comm.SetupRxCtrl();
                _rxNavData.initialize();
                _kmlMsg41PointNumber = 0;
                double lineCnt = 0.0;
                StreamWriter FileAndroidPosition = null;
                StreamWriter FileNetworkProviderPosition = null;
                bool firstLineAndroidPosition = false;
                bool firstLineNetworkProviderPosition = false;
                bool firstLineSSF_EGNSSPosition = false;

                // Both files are created before reading, so each exists with only a header and an
                // end tag when the log has no matching lines. Replace acts on every ".txt"
                // occurrence in the path.
                FileAndroidPosition = new StreamWriter(inputGpsFileName.Replace(".txt", "_androidPosition.kml"));
                FileNetworkProviderPosition = new StreamWriter(inputGpsFileName.Replace(".txt", "_networkProviderPosition.kml"));

                var kmlheaderString = HelperFunctions.CreateKMLHeader();
                FileAndroidPosition.Write(kmlheaderString);
                FileNetworkProviderPosition.Write(kmlheaderString);

                // SSF placemarks are buffered because their file is created only when at least one
                // SSF line appeared.
                StringBuilder strbuilder_SSF_EGNSSPosition = new StringBuilder();

                foreach (string snmLine in snmLines)
                {
                    m_progressNotifier.StepDone();
                    lineCnt++;
                    // Matching uses Contains, so the marker may appear anywhere in the line. A
                    // line holding both markers goes to the GPS file because this test comes
                    // first.
                    if (snmLine.Contains("ExtLoc: GPS"))
                    {
                        try
                        {
                            string KMLPlaceMark = "";
                            try
                            {
                                // A parse failure becomes an "Encountered errors!" line carrying
                                // the line number in the output, instead of an exception.
                                KMLPlaceMark = createPlacemarkFor_AndroidLocation(snmLine, ref firstLineAndroidPosition).ToString();
                            }
                            catch
                            {
                                KMLPlaceMark = String.Format("Encountered errors! {0}\n", lineCnt);
                            }
                            FileAndroidPosition.WriteLine(KMLPlaceMark);
                        }
                        catch (Exception ee)
                        {
                            throw new Exception("Exception in GPS2KML parsing android location: Line#" + lineCnt.ToString() + "=\"" + snmLine.ToString() + "\" Exception Str: " + ee.ToString());
                        }
                    }
                    else if (snmLine.Contains("ExtLoc: NETWORK"))
                    {
                        try
                        {
                            string KMLPlaceMark = "";
                            try
                            {
                                KMLPlaceMark = createPlacemarkFor_NetworkProviderLocation(snmLine, ref firstLineNetworkProviderPosition).ToString();
                            }
                            catch
                            {
                                KMLPlaceMark = String.Format("Encountered errors! {0}\n", lineCnt);
                            }
                            FileNetworkProviderPosition.WriteLine(KMLPlaceMark);
                        }
                        catch (Exception ee)
                        {
                            throw new Exception("Exception in GPS2KML parsing network provider location: Line#" + lineCnt.ToString() + "=\"" + snmLine.ToString() + "\" Exception Str: " + ee.ToString());
                        }
                    } 
                    else if (snmLine.Contains("ssf_egnss_location") && snmLine.Contains("flags"))
                    {
                        try
                        {
                            // An SSF parse failure is recorded the same way, as an error line in
                            // the buffered text.
                            strbuilder_SSF_EGNSSPosition.Append(createPlacemarkFor_SSF_EGNSSLocation(snmLine, ref firstLineSSF_EGNSSPosition));
                        }
                        catch
                        {
                            strbuilder_SSF_EGNSSPosition.Append(String.Format("Encountered errors! {0}\n", lineCnt));
                        }
                    }
                }
                // End tags are written only after the loop, so a rethrown exception leaves these
                // two files unterminated and open.
                FileAndroidPosition.Write(HelperFunctions.CreateKMLEndTag().ToString());
                FileNetworkProviderPosition.Write(HelperFunctions.CreateKMLEndTag().ToString());

                FileAndroidPosition.Close();
                FileNetworkProviderPosition.Close();

                // Written in one go, using the same header object as the other two files.
                if (!string.IsNullOrEmpty(strbuilder_SSF_EGNSSPosition.ToString()))
                {
                    using (StreamWriter FileSSFPosition = new StreamWriter(inputGpsFileName.Replace(".txt", "_SSF_EGNSSPosition.kml")))
                    {
                        FileSSFPosition.Write(kmlheaderString);
                        FileSSFPosition.Write(strbuilder_SSF_EGNSSPosition);
                        FileSSFPosition.Write(HelperFunctions.CreateKMLEndTag().ToString());

                        FileSSFPosition.Close();
                    }
                }
            }
            #endregion android txt file
        }

        /// <summary>
        /// Reads the reference position from a 234,29 line and stores it with the found flag.
        /// Fields 4, 5 and 6 are taken as signed 32-bit latitude, longitude and altitude and
        /// converted to degrees. A short line or a non-integer field throws inside the try and is
        /// swallowed, which leaves the previous reference and the flag unchanged.
        /// </summary>
        private void Set_POS_REQ(string line)
        {

            try
            {
                // Trimming trailing commas and spaces stops a line ending in "," from producing an
                // empty last field. Fields 0 and 1 hold the 234 and 29 ids.
                string[] temp = line.TrimEnd(new char[] { ' ', ',' }).Split(',');
                PDR_SET_POS_REQ pSetPos = new PDR_SET_POS_REQ();

                pSetPos.Lat = Convert.ToInt32(temp[4]);
                pSetPos.Lon = Convert.ToInt32(temp[5]);
                pSetPos.Alt = Convert.ToInt32(temp[6]);
                SingleRef_PDR_SET_POS_Decimal = ConvertDegreeToDecimal(pSetPos);
                bPDR_SET_POSFound = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Converts the integer latitude and longitude to degrees by dividing by LL_DEG_2_CIRCLES;
        /// altitude is copied unchanged. Example: a raw latitude of 477218588 gives 477218588 /
        /// 11930464.71 ≈ 40.0 degrees. The 1.0f factor makes the division floating-point.
        /// </summary>
        private Location ConvertDegreeToDecimal(PDR_SET_POS_REQ pSetPos)
        {
            Location SingleRef_PDR_SET_POS_Decimal = new Location();


            SingleRef_PDR_SET_POS_Decimal.Lat = pSetPos.Lat * 1.0f / LL_DEG_2_CIRCLES;
            SingleRef_PDR_SET_POS_Decimal.Lon = pSetPos.Lon * 1.0f / LL_DEG_2_CIRCLES;
            SingleRef_PDR_SET_POS_Decimal.Alt = pSetPos.Alt;

            return SingleRef_PDR_SET_POS_Decimal;
        }

        /// <summary>
        /// Moves the reference position by the tag's north and east displacement, using the
        /// ellipsoid's local radii at the reference latitude. M is the meridian radius and N the
        /// prime-vertical radius. North and East arrive in centimetres and are divided by 100 to
        /// get metres, then turned into degree offsets. When valid is 0 every field is returned as
        /// zero.
        /// </summary>
        private Fused_Location GetFusedLocation(PDR_TAG_RESP pTag)
        {
            Fused_Location f_loc = new Fused_Location();
            if (pTag.valid != 0)
            {
                double lat, lon;
                double dLatDeg, dLonDeg, dLat, dLon, dAlt = 0;
                double sinlat, coslat, temp, M, N;

                // Example at reference latitude 0: sinlat is 0 and temp is 1, so M = 6378137 × (1
                // − 0.0066944) ≈ 6335439 m and N = 6378137 m.
                sinlat = Math.Sin(SingleRef_PDR_SET_POS_Decimal.Lat * deg2radian);
                coslat = Math.Cos(SingleRef_PDR_SET_POS_Decimal.Lat * deg2radian);
                temp = Math.Sqrt(1 - Math.Pow(ecc * sinlat, 2));
                M = EARTH_RADIUS * (1 - Math.Pow(ecc, 2)) / (temp * temp * temp);
                N = EARTH_RADIUS / temp;
                // A North of 1000 cm becomes dLat 10 m, and dLatDeg = 10 / (6335439 × 0.0174533) ≈
                // 0.0000904 degrees, stored as 904 in dLat. At the same latitude, East 1000 cm
                // gives about 0.0000898 degrees.
                dLat = (double)(pTag.North) / 100;
                dLon = (double)(pTag.East) / 100;
                // dAlt stays 0, so the height term adds nothing to either radius.
                dLatDeg = dLat / ((M + dAlt) * deg2radian);
                dLonDeg = dLon / ((N + dAlt) * coslat * deg2radian);
                lat = SingleRef_PDR_SET_POS_Decimal.Lat + dLatDeg;
                lon = SingleRef_PDR_SET_POS_Decimal.Lon + dLonDeg;

                // The int cast truncates toward zero. Any longitude within ±180 degrees times 1e7
                // is at most 1.8e9, which fits in an int.
                f_loc.Lat = (int)(lat * 10000000); //[e7 deg]
                f_loc.Lon = (int)(lon * 10000000); //[e7 deg]
                // Dz is unsigned, so this term can only raise the fused altitude above the
                // reference value.
                f_loc.Alt = (int)(SingleRef_PDR_SET_POS_Decimal.Alt + pTag.Dz); //[cm]

                f_loc.dLat = (int)(dLatDeg * 10000000); //[e7 deg]
                f_loc.dLon = (int)(dLonDeg * 10000000); //[e7 deg]
                f_loc.dAlt = (int)(pTag.Dz);            //[cm]
            }

            return f_loc;
        }

        /// <summary>
        /// Decodes one message line and returns its KML Placemark text, or an empty builder when
        /// the line should produce nothing. 72,17 and 69,133 lines are dropped when their valid
        /// field is zero. 41 and 67,1 lines update _rxNavData and are dropped when there is no fix
        /// or the TOW is outside the window. firstLine is set by the first placemark built for the
        /// caller's stream. Any exception inside the try becomes an "Encountered errors! n" line.
        /// </summary>
        private StringBuilder createPlacemark(CommunicationManager comm ,int mid, int sid, string protocol, string line, double lineCnt, ref bool firstLine, out string ErrorString, KMLColorShades shade)
        {
            ErrorString = String.Empty;
            StringBuilder KMLPlaceMark = new StringBuilder();
            // Decoding happens before the try, so its exceptions reach the caller. A null result
            // returns an empty builder.
            Hashtable msgH = comm.getSatellitesDataForGUIFromCSV(mid, sid, protocol, line);

            if (msgH != null)
            {
                double lat = 0, lon = 0, alt = 0;

                byte valid = 0;
                ushort major = 0;
                ushort minor = 0;
                ushort ang = 0;
                ushort alt_m = 0;
                byte nAP = 0;
                uint timestamp = 0;

                string time = String.Empty;
                Fused_Location f_loc = new Fused_Location();
                PDR_TAG_RESP pTag = new PDR_TAG_RESP();

                //PDR
                try
                {
                    // A missing key leaves its field at the default; for example, no VALID key
                    // keeps valid at 0 and the line is dropped.
                    if (mid == 72 && sid == 17)
                    {
                        if (msgH.ContainsKey("VALID"))
                        {
                            pTag.valid = Convert.ToByte(((OutputMsg)msgH["VALID"]).decodeValue);
                        }
                        if (pTag.valid == 0)
                        {
                            return KMLPlaceMark;
                        }
                        if (msgH.ContainsKey("TIMESTAMP"))
                        {
                            pTag.timeStamp = Convert.ToUInt32(((OutputMsg)msgH["TIMESTAMP"]).decodeValue);
                        }
                        if (msgH.ContainsKey("ERRCODE"))
                        {
                            pTag.errCode = Convert.ToSByte(((OutputMsg)msgH["ERRCODE"]).decodeValue);
                        }
                        if (msgH.ContainsKey("TIMESTAMPTAG"))
                        {
                            pTag.timeStampTag = Convert.ToUInt32(((OutputMsg)msgH["TIMESTAMPTAG"]).decodeValue);
                        }
                        if (msgH.ContainsKey("TIMEOFFIRSTSTEP"))
                        {
                            pTag.timeOfFirstStep = Convert.ToUInt32(((OutputMsg)msgH["TIMEOFFIRSTSTEP"]).decodeValue);
                        }
                        if (msgH.ContainsKey("EAST"))
                        {
                            pTag.East = Convert.ToInt32(((OutputMsg)msgH["EAST"]).decodeValue);
                        }
                        if (msgH.ContainsKey("NORTH"))
                        {
                            pTag.North = Convert.ToInt32(((OutputMsg)msgH["NORTH"]).decodeValue);
                        }
                        if (msgH.ContainsKey("UP"))
                        {
                            pTag.Up = Convert.ToInt16(((OutputMsg)msgH["UP"]).decodeValue);
                        }
                        if (msgH.ContainsKey("DIST"))
                        {
                            pTag.Dist = Convert.ToUInt32(((OutputMsg)msgH["DIST"]).decodeValue);
                        }
                        if (msgH.ContainsKey("DZ"))
                        {
                            pTag.Dz = Convert.ToUInt16(((OutputMsg)msgH["DZ"]).decodeValue);
                        }
                        if (msgH.ContainsKey("STEPS"))
                        {
                            pTag.steps = Convert.ToInt32(((OutputMsg)msgH["STEPS"]).decodeValue);
                        }
                        if (msgH.ContainsKey("CALSTATE_INTEG_STEPERRQ8"))
                        {
                            pTag.calState_integ_stepErrQ8 = Convert.ToUInt32(((OutputMsg)msgH["CALSTATE_INTEG_STEPERRQ8"]).decodeValue);
                        }
                        if (msgH.ContainsKey("CALSTATE_INTEG_DISTERR"))
                        {
                            pTag.calState_integ_distErr = Convert.ToUInt32(((OutputMsg)msgH["CALSTATE_INTEG_DISTERR"]).decodeValue);
                        }
                        if (msgH.ContainsKey("CALSTATE_INTEG_ALTERR"))
                        {
                            pTag.calState_integ_altErr = Convert.ToUInt32(((OutputMsg)msgH["CALSTATE_INTEG_ALTERR"]).decodeValue);
                        }
                        if (msgH.ContainsKey("CALSTATE_INTEG_HEADINGERR"))
                        {
                            pTag.calState_integ_headingErr = Convert.ToUInt32(((OutputMsg)msgH["CALSTATE_INTEG_HEADINGERR"]).decodeValue);
                        }
                        // The fused position is computed from North, East and Dz against the
                        // reference set by Set_POS_REQ.
                        f_loc = GetFusedLocation(pTag);
                    }
                    else if (mid == 69 && sid == 133)
                    {
                        if (msgH.ContainsKey("valid"))
                        {
                            valid = Convert.ToByte(((OutputMsg)msgH["valid"]).decodeValue);
                        }
                        // A missing valid key also keeps valid at 0, so the line is dropped.
                        if (valid < 1)
                        {
                            return KMLPlaceMark;
                        }
                        if (msgH.ContainsKey("timestamp"))
                        {
                            timestamp = Convert.ToUInt32(((OutputMsg)msgH["timestamp"]).decodeValue);
                        }
                        if (msgH.ContainsKey("lat"))
                        {
                            // lat and lon are divided by 1e7 and alt by 100. A raw lat of
                            // 373578288 becomes 37.3578288 degrees, and a raw alt of 1234 becomes
                            // 12.34 m.
                            lat = Convert.ToDouble(((OutputMsg)msgH["lat"]).decodeValue) / (10000000);
                        }
                        if (msgH.ContainsKey("lon"))
                        {
                            lon = Convert.ToDouble(((OutputMsg)msgH["lon"]).decodeValue) / (10000000);
                        }
                        if (msgH.ContainsKey("alt"))
                        {
                            alt = Convert.ToDouble(((OutputMsg)msgH["alt"]).decodeValue) / (100);
                        }

                        if (msgH.ContainsKey("major_m"))
                        {
                            major = Convert.ToUInt16(((OutputMsg)msgH["major_m"]).decodeValue);
                        }

                        if (msgH.ContainsKey("minor_m"))
                        {
                            minor = Convert.ToUInt16(((OutputMsg)msgH["minor_m"]).decodeValue);
                        }

                        if (msgH.ContainsKey("ang_degs"))
                        {
                            ang = Convert.ToUInt16(((OutputMsg)msgH["ang_degs"]).decodeValue);
                        }

                        if (msgH.ContainsKey("alt_m"))
                        {
                            alt_m = Convert.ToUInt16(((OutputMsg)msgH["alt_m"]).decodeValue);
                        }

                        if (msgH.ContainsKey("nAP"))
                        {
                            nAP = Convert.ToByte(((OutputMsg)msgH["nAP"]).decodeValue);
                        }
                    }
                    else if (mid == 41 || (67 == mid && 1 == sid))
                    {
                        // The two fix messages share the rest of this path. The message 41 getter
                        // rescales raw integers (TOW by 1000, lat/lon by 1e7, altitude by 100),
                        // while 67,1 values are taken as decoded.
                        if (mid == 41)
                        {
                            getMsg41_DataFromHash(msgH);
                        }
                        else if (67 == mid && 1 == sid)
                        {
                            getMsg67_1_DataFromHash(msgH);
                            // A zero TOW only records a warning, which quotes the first 51
                            // characters of the line.
                            if (0.0 == _rxNavData.TOW)
                            {
                                ErrorString = string.Format("TOW value is zero for the Message {0},{1} at Line number {2} starts with {3}",
                                                mid, sid, lineCnt, line.Substring(0, 51));
                            }
                        }

                        // Only a non-zero UTC year updates LastUTCTimeStamp. UTCSecond is in
                        // thousandths, so integer division drops the fraction: 12345 becomes
                        // second 12. An out-of-range month or day makes the constructor throw, and
                        // the catch below turns that into the error line.
                        if (_rxNavData.UTCYear != 0)
                        {
                            LastUTCTimeStamp = new DateTime(_rxNavData.UTCYear, _rxNavData.UTCMonth, _rxNavData.UTCDay,
                                    _rxNavData.UTCHour, _rxNavData.UTCMinute, _rxNavData.UTCSecond / 1000);
                        }

                        // The low three bits of NavType are the fix type. A value of 0 drops the
                        // line, after its TOW has already been recorded for the 69,133
                        // descriptions.
                        int Fix = (_rxNavData.NavType & 0x07);

                        msg41ORMsg67_1_timestamp = _rxNavData.TOW;
                        //message41 can contain y invalid points...like tow = 0.
                        //we should ignore this. also non fix points..
                        if (Fix <= 0)
                        {
                            return KMLPlaceMark;
                        }
                        // The window check runs only when StartTOW is non-zero.
                        if (StartTOW != 0.0)
                        {
                            if (_rxNavData.TOW < StartTOW || (_rxNavData.TOW > EndTOW && EndTOW > 0.0))
                            {
                                return KMLPlaceMark;//skip this line
                            }
                        }
                        // Clears the decoded table once its fields are in _rxNavData; the code
                        // below reads only _rxNavData.
                        msgH.Clear();
                        msgH = null;
                    }
                    // Opens the Placemark element; only the first one built for a stream gets the
                    // name "Start".
                    KMLPlaceMark.AppendLine("\t\t<Placemark>");

                    if (!firstLine)
                    {
                        KMLPlaceMark.AppendLine("\t\t\t<name>Start</name>");

                        firstLine = true;
                    }

                    if (mid == 41 || (67 == mid && 1 == sid))
                    {
                        List<int> usedSats = new List<int>();
                        // SVIDUsedInFix is comma-separated and may end with a comma. Empty entries
                        // and text that int.Parse rejects are skipped, so usedSats holds only
                        // numeric PRNs.
                        string[] satsList = _rxNavData.SVIDUsedInFix.Split(',');

                        foreach (string snm in satsList)
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(snm))
                                {
                                    usedSats.Add( int.Parse(snm) );
                                }
                            }
                            catch
                            {
                            }
                        }
                        // Bit 8 of NavType is read as the sensor-DR flag. Example: NavType 0x104
                        // gives Fix 4 and Headin 1, so the Nav Mode line reads "0x104 (4 or more
                        // SV KF solution, Sensor DR)".
                        byte Fix = (byte)(_rxNavData.NavType & 0x07);
                        byte Headin = (byte)((_rxNavData.NavType & 0x100) >> 8);
                        // Maps fix types 1 to 7 to text; any other value, including 0, reads " (No
                        // Fix".
                        if (Fix == 1)
                        {
                            time = " (1-SV KF solution";
                        }
                        else if (Fix == 2)
                        {
                            time = " (2-SV KF solution";
                        }
                        else if (Fix == 3)
                        {
                            time = " (3-SV KF solution";
                        }
                        else if (Fix == 4)
                        {
                            time = " (4 or more SV KF solution";
                        }
                        else if (Fix == 5)
                        {
                            time = " (2-D LSQ";
                        }
                        else if (Fix == 6)
                        {
                            time = " (3-D LSQ";
                        }
                        else if (Fix == 7)
                        {
                            time = " (DR solution";
                        }
                        else
                        {
                            time = " (No Fix";
                        }
                        if (Headin == 1)
                        {
                            time = time + ", Sensor DR)";
                        }
                        else
                        {
                            time = time + ")";
                        }

                        //Heading oriention needs to indicate
                        string str = _rxNavData.NavType.ToString("X") + time;

                        // Message 41 descriptions show a single GPS SV list and divide both SOG
                        // and EHPE by 100. The 67,1 form below divides only SOG and adds
                        // per-constellation lists. Placeholders {19} and {24} carry the current
                        // point count.
                        if (mid == 41)
                        {
                            KMLPlaceMark.AppendFormat("\n\t\t\t<description><![CDATA[\n" +
                            "<b>Basic Info P{19}</b>" +
                            "\t<table><tr> <td>Nav Mode: 0x{0}</td></tr><tr><td>SV Count: {1}</td></tr><tr><td>GPS Week: {2}</td></tr><tr><td>TOW: {3}</td></tr>" +
                            "<tr><td>UTC = {4}/{5}/{6} {7}:{8}:{9:F3}</td></tr><tr><td>Lat = {10:F7}&deg</td></tr><tr><td>Lon = {11:F7}&deg</td></tr><tr><td>Alt (ellipsoid)= {12:F2}</td></tr> " +
                            "<tr><td>SOG = {13:F2} m/s</td></tr><tr><td>Heading = {14:F2}&deg</td></tr><tr><td>EHPE = {15:F2} m</td></tr><tr><td>Hdop = {16:F2}</td></tr>" +
                            "<tr><td>Additional Mode Info = 0x{17}</td></tr><tr><td>GPS SVs Used in solution = {18}</td></tr></table>"
                            , str
                            , _rxNavData.NumSVsInFix
                            , _rxNavData.WeekNumber
                            , _rxNavData.TOW
                            , _rxNavData.UTCMonth, _rxNavData.UTCDay, _rxNavData.UTCYear, _rxNavData.UTCHour, _rxNavData.UTCMinute, _rxNavData.UTCSecond / (double)1000.0
                            , _rxNavData.MeasLat
                            , _rxNavData.MeasLon
                            , _rxNavData.MeasAlt
                            , _rxNavData.SpeedOverGround / 100.0
                            , _rxNavData.Heading
                            , _rxNavData.EstHrzError / 100.0
                            , _rxNavData.HDOP
                            , _rxNavData.AdditionInfo.ToString("X")
                            , _rxNavData.SVIDUsedInFix.Trim()
                            , _kmlMsg41PointNumber
                            );
                        }
                        else
                        {
                            KMLPlaceMark.AppendFormat("\n\t\t\t<description><![CDATA[\n" +
                           "<b>Basic Info P{24}</b>" +
                           "\t<table><tr> <td>Nav Mode: 0x{0}</td></tr><tr><td>SV Count: {1}</td></tr><tr><td>GPS Week: {2}</td></tr><tr><td>TOW: {3}</td></tr>" +
                           "<tr><td>UTC = {4}/{5}/{6} {7}:{8}:{9:F3}</td></tr><tr><td>Lat = {10:F7}&deg</td></tr><tr><td>Lon = {11:F7}&deg</td></tr><tr><td>Alt (ellipsoid)= {12:F2}</td></tr> " +
                           "<tr><td>SOG = {13:F2} m/s</td></tr><tr><td>Heading = {14:F2}&deg</td></tr><tr><td>EHPE = {15:F2} m</td></tr><tr><td>Hdop = {16:F2}</td></tr>" +
                           "<tr><td>Additional Mode Info = 0x{17}</td></tr><tr><td>GPS SVs Used in solution = {18}</td></tr>" +
                           "<tr><td>SBAS SVs Used in solution = {19}</td></tr><tr><td>GALILEO SVs Used in solution = {20}</td></tr><tr><td>GLONASS SVs Used in solution = {21}</td></tr>" +
                           "<tr><td>QZSS SVs Used in solution = {22}</td></tr><tr><td>BDS GEO SVs Used in solution = {23}</td></tr></table>"
                           , str
                           , _rxNavData.NumSVsInFix
                           , _rxNavData.WeekNumber
                           , _rxNavData.TOW
                           , _rxNavData.UTCMonth, _rxNavData.UTCDay, _rxNavData.UTCYear, _rxNavData.UTCHour, _rxNavData.UTCMinute, _rxNavData.UTCSecond / (double)1000.0
                           , _rxNavData.MeasLat
                           , _rxNavData.MeasLon
                           , _rxNavData.MeasAlt
                           , _rxNavData.SpeedOverGround / 100.0
                           , _rxNavData.Heading
                           , _rxNavData.EstHrzError
                           , _rxNavData.HDOP
                           , _rxNavData.AdditionInfo.ToString("X")
                           , _rxNavData.SVIDUsedInFixGPS.Trim()
                           , _rxNavData.SVIDUsedInFixSBAS.Trim()
                           , _rxNavData.SVIDUsedInFixGALILEO
                           , _rxNavData.SVIDUsedInFixGLONASS.Trim()
                           , _rxNavData.SVIDUsedInFixQZSS.Trim()
                           , _rxNavData.SVIDUsedInFixBDSGEO
                           , _kmlMsg67_1PointNumber
                            );
                        }

                        // The satellite table has one column per entry in SVInfoHash, in its
                        // enumeration order. Its rows are PRN, State, elevation, azimuth and C/N0.
                        // A column is green when its PRN is in usedSats and blue otherwise.
                        KMLPlaceMark.AppendLine("<table> <tr align='right'> <td align='left'>PRN</td>");
                        AppendSatInfoCells(KMLPlaceMark, usedSats, "{0:D3}", sv => sv.SVID);
                        KMLPlaceMark.AppendLine("</tr>");
                        KMLPlaceMark.AppendLine("<tr align='right'> <td align='left'>State</td>");
                        AppendSatInfoCells(KMLPlaceMark, usedSats, "{0:X2}", sv => sv.State);
                        KMLPlaceMark.AppendLine("</tr>");
                        KMLPlaceMark.AppendLine("<tr align='right'> <td align='left'>ELV</td>");
                        AppendSatInfoCells(KMLPlaceMark, usedSats, "{0:F1}", sv => sv.Elv);
                        KMLPlaceMark.AppendLine("</tr>");
                        KMLPlaceMark.AppendLine("<tr align='right'> <td align='left'>Az</td>");
                        AppendSatInfoCells(KMLPlaceMark, usedSats, "{0:F1}", sv => sv.Azmth);
                        KMLPlaceMark.AppendLine("</tr>");
                        KMLPlaceMark.AppendLine("<tr align='right'> <td align='left'>CNO</td>");
                        AppendSatInfoCells(KMLPlaceMark, usedSats, "{0:F1}", sv => sv.AvgCNO);
                        KMLPlaceMark.AppendLine("</table>]]></description>");

                        // LookAt centres the view on the fix at a 500 m range; longitude comes
                        // before latitude here and in the coordinates below.
                        KMLPlaceMark.AppendFormat("" +
                        "<LookAt>" +
                        "<longitude>{0:F6}</longitude>" +
                        "<latitude>{1:F6}</latitude>" +
                        "<altitude>{2:F2}</altitude>" +
                        "<range>500</range>\n"
                        + "</LookAt>"
                        , _rxNavData.MeasLon
                        , _rxNavData.MeasLat
                        , _rxNavData.MeasAlt);

                        // LastUTCTimeStamp was updated above only if this line carried a non-zero
                        // UTC year; otherwise the previous fix's time is reused.
                        KMLPlaceMark.AppendLine(KMLHelper.TimeStamp(LastUTCTimeStamp));

                        // Turns the icon heading by 180 degrees: 90 becomes 270, 270 becomes 90,
                        // and exactly 180 becomes 0.
                        double newHeading = 0;
                        if (_rxNavData.Heading > 180)
                            newHeading = (_rxNavData.Heading - 180);
                        else if (_rxNavData.Heading < 180)
                            newHeading = (_rxNavData.Heading + 180);
                        else
                            newHeading = 0;

                        // Icon colour follows the same categories as the track segments: fix 0,
                        // sensor-DR with fix 7, other sensor-DR fixes, non-sensor fix 7, and
                        // everything else, with the shade choosing the palette.
                        if (Fix == 0)
                        {
                            KMLPlaceMark.AppendFormat("<Style><IconStyle><color>ffffffff</color><scale>0.5</scale><Icon><href>http://maps.google.com/mapfiles/kml/shapes/arrow.png</href></Icon>");
                            KMLPlaceMark.AppendFormat("<heading>{0:F2}</heading>", newHeading);
                            KMLPlaceMark.AppendFormat("</IconStyle></Style>\n");

                            KMLPlaceMark.AppendFormat("<Point><coordinates>{0:F6},{1:F6},{2:F2}</coordinates></Point>", _rxNavData.MeasLon, _rxNavData.MeasLat, _rxNavData.MeasAlt);
                        }

                        else if (Headin == 1 && Fix == 7)
                        {
                            if (KMLColorShades.Shade1 == shade)
                            {
                                KMLPlaceMark.AppendFormat("<Style><IconStyle><color>ffff0000</color><scale>0.5</scale><Icon><href>http://maps.google.com/mapfiles/kml/shapes/arrow.png</href></Icon>");
                            }
                            else if (KMLColorShades.Shade2 == shade)
                            {
                                KMLPlaceMark.AppendFormat("<Style><IconStyle><color>ffe22b8a</color><scale>0.5</scale><Icon><href>http://maps.google.com/mapfiles/kml/shapes/arrow.png</href></Icon>");
                            }
                            else if (KMLColorShades.Shade3 == shade)
                            {
                                KMLPlaceMark.AppendFormat("<Style><IconStyle><color>ff800000</color><scale>0.5</scale><Icon><href>http://maps.google.com/mapfiles/kml/shapes/arrow.png</href></Icon>");
                            }
                            KMLPlaceMark.AppendFormat("<heading>{0:F2}</heading>", newHeading);
                            KMLPlaceMark.AppendFormat("</IconStyle></Style>\n");

                            KMLPlaceMark.AppendFormat("<Point><coordinates>{0:F6},{1:F6},{2:F2}</coordinates></Point>", _rxNavData.MeasLon, _rxNavData.MeasLat, _rxNavData.MeasAlt);
                        }
                        else if (Headin == 1 && Fix != 0)
                        {
                            if (KMLColorShades.Shade1 == shade)
                            {
                                KMLPlaceMark.AppendFormat("<Style><IconStyle><color>ff00ff00</color><scale>0.5</scale><Icon><href>http://maps.google.com/mapfiles/kml/shapes/arrow.png</href></Icon>");
                            }
                            else if (KMLColorShades.Shade2 == shade)
                            {
                                KMLPlaceMark.AppendFormat("<Style><IconStyle><color>ff008000</color><scale>0.5</scale><Icon><href>http://maps.google.com/mapfiles/kml/shapes/arrow.png</href></Icon>");
                            }
                            else if (KMLColorShades.Shade3 == shade)
                            {
                                KMLPlaceMark.AppendFormat("<Style><IconStyle><color>ff7fff00</color><scale>0.5</scale><Icon><href>http://maps.google.com/mapfiles/kml/shapes/arrow.png</href></Icon>");
                            }
                            KMLPlaceMark.AppendFormat("<heading>{0:F2}</heading>", newHeading);
                            KMLPlaceMark.AppendFormat("</IconStyle></Style>\n");

                            KMLPlaceMark.AppendFormat("<Point><coordinates>{0:F6},{1:F6},{2:F2}</coordinates></Point>", _rxNavData.MeasLon, _rxNavData.MeasLat, _rxNavData.MeasAlt);
                        }
                        else if (Headin == 0 && Fix == 7)
                        {
                            KMLPlaceMark.AppendFormat("<Style><IconStyle><color>ffffbf00</color><scale>0.5</scale><Icon><href>http://maps.google.com/mapfiles/kml/shapes/arrow.png</href></Icon>");
                            KMLPlaceMark.AppendFormat("<heading>{0:F2}</heading>", newHeading);
                            KMLPlaceMark.AppendFormat("</IconStyle></Style>\n");

                            KMLPlaceMark.AppendFormat("<Point><coordinates>{0:F6},{1:F6},{2:F2}</coordinates></Point>", _rxNavData.MeasLon, _rxNavData.MeasLat, _rxNavData.MeasAlt);
                        }
                        else
                        {
                            if (KMLColorShades.Shade1 == shade)
                            {
                               KMLPlaceMark.AppendFormat("<Style><IconStyle><color>ff00ffff</color><scale>0.5</scale><Icon><href>http://maps.google.com/mapfiles/kml/shapes/arrow.png</href></Icon>");
                            }
                            else if (KMLColorShades.Shade2 == shade)
                            {
                                KMLPlaceMark.AppendFormat("<Style><IconStyle><color>ff00d7ff</color><scale>0.5</scale><Icon><href>http://maps.google.com/mapfiles/kml/shapes/arrow.png</href></Icon>");
                            }
                            else if (KMLColorShades.Shade3 == shade)
                            {
                                KMLPlaceMark.AppendFormat("<Style><IconStyle><color>ff00afff</color><scale>0.5</scale><Icon><href>http://maps.google.com/mapfiles/kml/shapes/arrow.png</href></Icon>");
                            }
                            KMLPlaceMark.AppendFormat("<heading>{0:F2}</heading>", newHeading);
                            KMLPlaceMark.AppendFormat("</IconStyle></Style>\n");

                            KMLPlaceMark.AppendFormat("<Point><coordinates>{0:F6},{1:F6},{2:F2}</coordinates></Point>", _rxNavData.MeasLon, _rxNavData.MeasLat, _rxNavData.MeasAlt);
                        }
                        // Records the point for the track pass after the loop, with this line's
                        // own UTC time. When the UTC year is 0, a default DateTime is used for the
                        // segment TimeStamp instead of LastUTCTimeStamp.
                        if (41 == mid)
                        {
                            KML_Location s = new KML_Location();
                            s.Lat = string.Format("{0:F6}", _rxNavData.MeasLat);
                            s.Long = string.Format("{0:F6}", _rxNavData.MeasLon);
                            s.Alt = string.Format("{0:F2}", _rxNavData.MeasAlt);
                            DateTime date = new DateTime();
                            if (_rxNavData.UTCYear != 0)
                            {
                                date = new DateTime(_rxNavData.UTCYear, _rxNavData.UTCMonth, _rxNavData.UTCDay, _rxNavData.UTCHour, _rxNavData.UTCMinute, _rxNavData.UTCSecond / 1000);
                            }
                            s.Timestamp = KMLHelper.TimeStamp(date);
                            s.FixMode = Fix;
                            s.sensorDRSolType = Headin;
                            KMLLine_41.Add(s);
                        }
                        else if (67 == mid && 1 == sid)
                        {
                            KML_Location s = new KML_Location();
                            s.Lat = string.Format("{0:F6}", _rxNavData.MeasLat);
                            s.Long = string.Format("{0:F6}", _rxNavData.MeasLon);
                            s.Alt = string.Format("{0:F2}", _rxNavData.MeasAlt);
                            DateTime date = new DateTime();
                            if (_rxNavData.UTCYear != 0)
                            {
                                date = new DateTime(_rxNavData.UTCYear, _rxNavData.UTCMonth, _rxNavData.UTCDay, _rxNavData.UTCHour, _rxNavData.UTCMinute, _rxNavData.UTCSecond / 1000);
                            }
                            s.Timestamp = KMLHelper.TimeStamp(date);
                            s.FixMode = Fix;
                            s.sensorDRSolType = Headin;
                            KMLLine_67.Add(s);
                        }
                    }
                    else if (mid == 72)
                    {

                        // The description and point are emitted only when the fused longitude or
                        // altitude is non-zero. Latitude and longitude are divided by 1e7 for
                        // display, and altitude by 100.
                        if (f_loc.Lon != 0 || f_loc.Lon != 0 || f_loc.Alt != 0)
                        {
                            KMLPlaceMark.AppendFormat("\t\t\t<description>Lat = {0:F7} deg<br/> Lon = {1:F7} deg<br/> Alt = {2:F2} m<br/> Step_Cnt = {3}<br/></description>"
                            , f_loc.Lat / (10000000.0), f_loc.Lon / (10000000.0), f_loc.Alt / (100.0), pTag.steps);
                            KMLPlaceMark.Append("\n");
                            KMLPlaceMark.AppendLine("\t\t\t" + KMLHelper.TimeStamp(LastUTCTimeStamp));
                            KMLPlaceMark.AppendLine("\t\t\t<styleUrl>blue</styleUrl>");
                            KMLPlaceMark.AppendFormat("\t\t\t<Point><coordinates>{0:F7},{1:F7},{2:F2}</coordinates></Point>", f_loc.Lon / (10000000.0), f_loc.Lat / (10000000.0), f_loc.Alt / (100.0));
                        }
                    }
                    else if (mid == 69 && sid == 133)
                    {
                        {
                            // 69,133 points print the decoded fields alongside Msg41tow, the TOW
                            // of the last fix line. Their TimeStamp uses LastUTCTimeStamp, while
                            // the line's own timestamp appears only in the text.
                            KMLPlaceMark.AppendFormat("\t\t\t<description>Lat = {0:F7} deg<br/> Lon = {1:F7} deg<br/> Alt = {2:F2} m<br/> Time Stamp = {3} <br/> Msg41tow = {4}<br/> Major_m = {5}<br/> Minor_m = {6}<br/> Ang_degs = {7}<br/> Alt_m = {8}<br/> nAP = {9}<br/> Valid = {10} <br/></description>"
                                , lat, lon, alt, timestamp, msg41ORMsg67_1_timestamp, major, minor, ang, alt_m, nAP, valid);
                            KMLPlaceMark.Append("\n");
                            KMLPlaceMark.AppendLine("\t\t\t" + KMLHelper.TimeStamp(LastUTCTimeStamp));
                            KMLPlaceMark.AppendLine("\t\t\t<styleUrl>yellow</styleUrl>");
                            KMLPlaceMark.AppendFormat("\t\t\t<Point><coordinates>{0:F7},{1:F7},{2:F2}</coordinates></Point>", lon, lat, alt);
                        }
                    }
                    else if (mid == 69 && sid == 1)
                    {
                        // 69,1 lines are parsed from the raw text into FixData. When it is not
                        // valid, only an empty Placemark element is produced.
                        FixData fixData = FixData.CreateFromMessage69_1(InputDataMessage69_1.CreateFromGPSLine(line));
                        if (fixData.IsValid)
                        {
                            string utcTime = string.Empty;
                            // A UTCTime of zero ticks leaves the UTC text blank, though the
                            // TimeStamp element below still formats it.
                            if (fixData.UTCTime != new DateTime(0L))
                            {
                                utcTime = string.Format("{0:MM/dd/yyyy HH:mm:ss.fff}", fixData.UTCTime);
                            }
                            KMLPlaceMark.AppendFormat("\t\t\t<description>Lat = {0:F7} deg<br/> Lon = {1:F7} deg<br/> Alt = {2:F2} m<br/> UTC = {3} <br/>TOW = {4} <br/></description>"
                                , fixData.MeasPosition.latitude, fixData.MeasPosition.longitude, fixData.MeasPosition.altitude, utcTime, fixData.TOW);
                            KMLPlaceMark.Append("\n");
                            KMLPlaceMark.AppendLine("\t\t\t" + KMLHelper.TimeStamp(fixData.UTCTime));
                            KMLPlaceMark.AppendLine("\t\t\t<styleUrl>purple</styleUrl>");
                            KMLPlaceMark.AppendFormat("\t\t\t<Point><coordinates>{0:F7},{1:F7},{2:F2}</coordinates></Point>", fixData.MeasPosition.longitude, fixData.MeasPosition.latitude, fixData.MeasPosition.altitude);
                        }
                    }
                    // Closes the Placemark on every path that reaches this point, including 72,17
                    // and 69,1 cases that added no content.
                    KMLPlaceMark.Append("\n");
                    KMLPlaceMark.AppendLine("\t\t</Placemark>");
                }
                catch
                {
                    // The error text is appended after any partial content, so the result may hold
                    // an unfinished Placemark followed by the error line; callers write it as it
                    // is.
                    KMLPlaceMark.AppendFormat("Encountered errors! {0}", lineCnt);
                    KMLPlaceMark.Append("\n");
                }
            }
            return KMLPlaceMark;
        }

        /// <summary>
        /// Emits one table cell per satellite in SVInfoHash, formatting the value chosen by
        /// getValue with the given format. The hashtable is not changed between the five calls from
        /// createPlacemark, so each row lists satellites in the same order and the columns line up.
        /// </summary>
        private void AppendSatInfoCells(StringBuilder KMLPlaceMark, List<int> usedSats, string format, Func<SVInfo, object> getValue)
        {
            foreach (string svKey in _rxNavData.SVInfoHash.Keys)
            {
                SVInfo sv = (SVInfo)_rxNavData.SVInfoHash[svKey];
                if (usedSats.Contains(sv.SVID))
                {
                    KMLPlaceMark.AppendFormat("<td><font color='green'>" + format + "</font></td>", getValue(sv));
                }
                else
                {
                    KMLPlaceMark.AppendFormat("<td><font color='blue'>" + format + "</font></td>", getValue(sv));
                }
            }
        }

        /// <summary>
        /// Splits an Android "ExtLoc: GPS" line into comma-separated "key: value" pairs and builds
        /// a green placemark from its lat, lon and alt entries. A missing key, a duplicate key or a
        /// segment without a colon throws, and the caller turns that into an error line.
        /// </summary>
        private StringBuilder createPlacemarkFor_AndroidLocation(string line, ref bool isFirstLine)
        {
            StringBuilder KMLPlaceMark = new StringBuilder();

            Dictionary<string, string> android_location = new Dictionary<string, string>();

            string[] sl = line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            
            // The first segment may carry text before the provider tag, so only its last two
            // colon-separated pieces become key and value. Example: "tag: ExtLoc: GPS" yields key
            // "ExtLoc" and value "GPS".
            string[] item = sl[0].Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            android_location.Add(item[item.Length-2].Trim(), item[item.Length-1].Trim());
            // Nulls out the first segment so the loop below skips it rather than adding its key a
            // second time.
            Array.Clear(sl, 0, 1);

            foreach (string s in sl)
            {
                if (s != null)
                {
                    string[] ss = s.Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                    // Only the first two pieces are kept, so a value that contains a colon is cut
                    // off at it.
                    android_location.Add(ss[0].Trim(), ss[1].Trim());
                }
            }

            {
                KMLPlaceMark.AppendLine("\t\t<Placemark>");

                if (!isFirstLine)
                {
                    KMLPlaceMark.AppendLine("\t\t\t<name>Start</name>");
                    isFirstLine = true;
                }
                // The values are strings, and composite formatting ignores the F7 and F2
                // specifiers for strings, so the numbers appear exactly as logged.
                KMLPlaceMark.AppendFormat("\t\t\t<description>Lat = {0:F7} deg<br/> Lon = {1:F7} deg<br/> Alt = {2:F2} m<br/></description>", android_location["lat"], android_location["lon"], android_location["alt"]);
                KMLPlaceMark.Append("\n");
                KMLPlaceMark.AppendLine("\t\t\t<styleUrl>green</styleUrl>");
                KMLPlaceMark.AppendFormat("\t\t\t<Point><coordinates>{0:F7},{1:F7},{2:F2}</coordinates></Point>", android_location["lon"], android_location["lat"], android_location["alt"]);
                KMLPlaceMark.Append("\n");
                KMLPlaceMark.AppendLine("\t\t</Placemark>");
            }

            return KMLPlaceMark;
        }
        /// <summary>
        /// Same parsing as the Android GPS form, applied to "ExtLoc: NETWORK" lines and producing
        /// yellow placemarks.
        /// </summary>
        private StringBuilder createPlacemarkFor_NetworkProviderLocation(string line, ref bool isFirstLine)
        {
            StringBuilder KMLPlaceMark = new StringBuilder();

            Dictionary<string, string> np_location = new Dictionary<string, string>();


            string[] sl = line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            string[] item = sl[0].Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            np_location.Add(item[item.Length - 2].Trim(), item[item.Length - 1].Trim());
            Array.Clear(sl, 0, 1);

            foreach (string s in sl)
            {
                if (s != null)
                {
                    string[] ss = s.Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                    np_location.Add(ss[0].Trim(), ss[1].Trim());
                }
            }

            {
                KMLPlaceMark.AppendLine("\t\t<Placemark>");

                if (!isFirstLine)
                {
                    KMLPlaceMark.AppendLine("\t\t\t<name>Start</name>");
                    isFirstLine = true;
                }
                KMLPlaceMark.AppendFormat("\t\t\t<description>Lat = {0:F7} deg<br/> Lon = {1:F7} deg<br/> Alt = {2:F2} m<br/></description>", np_location["lat"], np_location["lon"], np_location["alt"]);
                KMLPlaceMark.Append("\n");
                KMLPlaceMark.AppendLine("\t\t\t<styleUrl>yellow</styleUrl>");
                KMLPlaceMark.AppendFormat("\t\t\t<Point><coordinates>{0:F7},{1:F7},{2:F2}</coordinates></Point>", np_location["lon"], np_location["lat"], np_location["alt"]);
                KMLPlaceMark.Append("\n");
                KMLPlaceMark.AppendLine("\t\t</Placemark>");
            }

            return KMLPlaceMark;
        }
        /// <summary>
        /// Builds a yellow placemark from an ssf_egnss_location line by reading the integer after
        /// the "lat:", "lon:" and "alt:" labels. Latitude and longitude are divided by 1e7 and
        /// altitude by 10. With the sample below, lat 373578288 becomes 37.3578288 degrees and alt
        /// 680 becomes 68.0 m.
        /// </summary>
        private StringBuilder createPlacemarkFor_SSF_EGNSSLocation(string line, ref bool isFirstLine)
        {
            StringBuilder KMLPlaceMark = new StringBuilder();

            // ssf_egnss_location: client: gnss, flags: 0x003f, lat: 373578288, lon: -1219158166, alt: 680, speed: 250, heading: 2100, h_acc: 700, v_acc: 3000, time: 1482348024000, age: 156188
            {

                KMLPlaceMark.AppendLine("\t\t<Placemark>");

                if (!isFirstLine)
                {
                    KMLPlaceMark.AppendLine("\t\t\t<name>Start</name>");
                    isFirstLine = true;
                }
                double latitude = Common.Utils.GetAttribute(line, "lat:")/10000000.0;
                double longitude = Common.Utils.GetAttribute(line, "lon:") / 10000000.0;
                double altitude = Common.Utils.GetAttribute(line, "alt:") / 10.0;
                KMLPlaceMark.AppendFormat("\t\t\t<description>Lat = {0:F7} deg<br/> Lon = {1:F7} deg<br/> Alt = {2:F2} m<br/></description>", latitude, longitude, altitude);
                KMLPlaceMark.Append("\n");
                KMLPlaceMark.AppendLine("\t\t\t<styleUrl>yellow</styleUrl>");
                KMLPlaceMark.AppendFormat("\t\t\t<Point><coordinates>{0:F7},{1:F7},{2:F2}</coordinates></Point>", longitude, latitude, altitude);
                KMLPlaceMark.Append("\n");
                KMLPlaceMark.AppendLine("\t\t</Placemark>");
            }

            return KMLPlaceMark;
        }
        /// <summary>
        /// Builds a placemark from a 222,128 line only when its format is Fallback_Pos; any other
        /// format returns an empty builder, which the caller writes as a blank line. The reference
        /// position supplies the coordinates and the printed time of fix, while the TimeStamp
        /// element uses LastUTCTimeStamp.
        /// </summary>
        private StringBuilder createPlacemarkFor_222_128(string line, ref bool isFirstLine)
        {
            StringBuilder KMLPlaceMark = new StringBuilder();
            var msg222_128 = SolraRel.Data.InputDataMessage222_128.CreateFromGPSLine(line);
            if (msg222_128.Format != Data.WiFiAssistanceResponseFormat.Fallback_Pos)
            {
                return KMLPlaceMark;
            }

            KMLPlaceMark.AppendLine("\t\t<Placemark>");

            if (!isFirstLine)
            {
                KMLPlaceMark.AppendLine("\t\t\t<name>Start</name>");

                isFirstLine = true;
            }
            //222,128 : 404, 3, 1, 36.053829, -115.245888, 751, 20, 5
            KMLPlaceMark.AppendFormat("\t\t\t<description>Lat = {0:F7} deg<br/> Lon = {1:F7} deg<br/> Alt = {2:F2} m<br/> Time Stamp = {3} <br/> </description>",
                msg222_128.Ref_Pos.Latitude, msg222_128.Ref_Pos.Longitude, msg222_128.Ref_Pos.Altitude, msg222_128.Ref_Pos.TimeOfFix);
            KMLPlaceMark.Append("\n");
            KMLPlaceMark.AppendLine("\t\t\t" + KMLHelper.TimeStamp(LastUTCTimeStamp));
            KMLPlaceMark.AppendLine("\t\t\t<styleUrl>yellow</styleUrl>");
            KMLPlaceMark.AppendFormat("\t\t\t<Point><coordinates>{0:F7},{1:F7},{2:F2}</coordinates></Point>",
                msg222_128.Ref_Pos.Longitude, msg222_128.Ref_Pos.Latitude, msg222_128.Ref_Pos.Altitude);
            KMLPlaceMark.Append("\n");
            KMLPlaceMark.AppendLine("\t\t</Placemark>");

            return KMLPlaceMark;
        }
        /// <summary>
        ///  Messag ID == 67 Subid == 1
        /// </summary>
        /// <param name="msgH"></param>
        private void getMsg67_1_DataFromHash(Hashtable msgH)
        {
            // Fills _rxNavData from a decoded 67,1 table. Position, SV count and their FirstFix
            // copies are read only when the fix type from Solution Information is non-zero, so a
            // table without it keeps Valid false.
            _rxNavData.Valid = false;
            // -9999 is not a default value..
            // 0.0 or 0 are default values..
            // using -9999 to check defaults..
            _rxNavData.MeasLat = -9999;
            _rxNavData.MeasLon = -9999;
            _rxNavData.MeasAlt = -9999;
            _rxNavData.Nav2DPositionError = -9999;
            _rxNavData.FirstFix2DPositionError = -9999;
            _rxNavData.NavVerticalPositionError = -9999;
            _rxNavData.FirstFixVerticalPositionError = -9999;

            StringBuilder gpsSVList = new StringBuilder();
            StringBuilder sbasSVList = new StringBuilder();
            StringBuilder galileoSVList = new StringBuilder();
            StringBuilder glonassSVList = new StringBuilder();
            StringBuilder qzssSVList = new StringBuilder();
            StringBuilder bdsgeoSVList = new StringBuilder();

            if (msgH.ContainsKey("Solution Information"))
            {
                //Tells whether system is valid or not... 
                string navTypeStr = ((OutputMsg)msgH["Solution Information"]).decodeValue;
                ushort tempNavType = 0;
                // Solution Information may not fit a ushort. The uint fallback keeps its low 16
                // bits, and unparseable text gives NavType 0, which means no fix.
                if (ushort.TryParse(navTypeStr, out tempNavType))
                {
                    _rxNavData.NavType = tempNavType;
                }
                else
                {
                    uint tempNavType1 = 0;
                    if (uint.TryParse(navTypeStr, out tempNavType1))
                    {
                        _rxNavData.NavType = (ushort)(tempNavType1 & 0x0000FFFF);
                    }
                    else
                    {
                        _rxNavData.NavType = 0;
                    }
                }

                int Fix = (_rxNavData.NavType & 0x07);
                if (Fix > 0)
                {
                    _rxNavData.Valid = true;
                }
            }
            // A TOW that fails to convert becomes 0.0, which createPlacemark reports as a zero-TOW
            // warning.
            if( msgH.ContainsKey("TOW"))
            {
                try
                {
                    _rxNavData.TOW = Convert.ToDouble(((OutputMsg)msgH["TOW"]).decodeValue);
                }
                catch 
                {
                    _rxNavData.TOW = 0.0;
                }
                _rxNavData.FirstFixTOW = _rxNavData.TOW;
            }


            // Conversion failures here store 0.0 rather than the sentinel, so a present but
            // malformed latitude shows as 0.
            if (msgH.ContainsKey("Latitude") && _rxNavData.Valid)
            {
                try
                {
                    _rxNavData.MeasLat = Convert.ToDouble(((OutputMsg)msgH["Latitude"]).decodeValue);
                }
                catch 
                {
                    _rxNavData.MeasLat = 0.0;
                }
                _rxNavData.FirstFixMeasLat = _rxNavData.MeasLat;
            }
            if (msgH.ContainsKey("Longitude") && _rxNavData.Valid)
            {
                try
                {
                    _rxNavData.MeasLon = Convert.ToDouble(((OutputMsg)msgH["Longitude"]).decodeValue);
                }
                catch 
                {
                    _rxNavData.MeasLon = 0.0;
                }
                _rxNavData.FirstFixMeasLon = _rxNavData.MeasLon;
            }
            if (msgH.ContainsKey("Altitude from Ellipsoid") && _rxNavData.Valid)
            {
                try
                {
                    _rxNavData.MeasAlt = Convert.ToDouble(((OutputMsg)msgH["Altitude from Ellipsoid"]).decodeValue);
                }
                catch 
                {
                    _rxNavData.MeasAlt = 0.0;
                }
                _rxNavData.FirstFixMeasAlt = _rxNavData.MeasAlt;
            }
            // The SV count is forced to 0 when there is no fix, even if the message carries a
            // value.
            if (msgH.ContainsKey("SV Count (number of SVs used in solution)"))
            {
                if (_rxNavData.Valid)
                {
                    try
                    {
                        _rxNavData.NumSVsInFix = Convert.ToInt32(((OutputMsg)msgH["SV Count (number of SVs used in solution)"]).decodeValue);
                    }
                    catch 
                    {
                        _rxNavData.NumSVsInFix = 0;
                    }
                }
                else
                {
                    _rxNavData.NumSVsInFix = 0;
                }
            }

            // Each SV List word is a bitmap in which bit i marks the range start plus i;
            // FillBitsToSatelites turns it into a comma list.
            if (msgH.ContainsKey("SV List 1"))
            {
                uint svList = 0;
                try
                {
                    svList = Convert.ToUInt32(((OutputMsg)msgH["SV List 1"]).decodeValue);
                }
                catch
                {
                    svList = 0;
                }

                FillBitsToSatelites(svList, clsGlobal.MIN_SVID_GPS, clsGlobal.MAX_SVID_GPS, gpsSVList);
            }

            if (msgH.ContainsKey("SV List 2"))
            {
                uint svList = 0;
                try
                {
                    svList = Convert.ToUInt32(((OutputMsg)msgH["SV List 2"]).decodeValue);
                }
                catch
                {
                    svList = 0;
                }

                // SV List 2: the low 19 bits go to the SBAS range, and bits 19-31, shifted down,
                // go to the first Galileo range.
                uint sbassvlist = (svList & 0x0007ffff);
                FillBitsToSatelites(sbassvlist, clsGlobal.MIN_SVID_SBAS, clsGlobal.MAX_SVID_SBAS, sbasSVList);

                uint galileosvlist = ((svList & 0xFFF80000) >> 19);
                FillBitsToSatelites(galileosvlist, clsGlobal.MIN_SVID_GAL_SV2, clsGlobal.MAX_SVID_GAL_SV2, galileoSVList);
            }

            if (msgH.ContainsKey("SV List 3"))
            {
                uint svList = 0;
                try
                {
                    svList = Convert.ToUInt32(((OutputMsg)msgH["SV List 3"]).decodeValue);
                }
                catch
                {
                    svList = 0;
                }

                // SV List 3: the low 24 bits are GLONASS slots, whose range ends are converted to
                // PRNs, and the top 8 bits extend the Galileo list.
                uint glosvlist = (svList & 0x00FFFFFF);
                FillBitsToSatelites(glosvlist, clsGlobal.GlonassSlotToPrn(clsGlobal.MIN_SLOT_GLO), clsGlobal.GlonassSlotToPrn(clsGlobal.MAX_SLOT_GLO), glonassSVList);

                uint gale2svlist = ((svList & 0xFF000000) >> 24);
                FillBitsToSatelites(gale2svlist, clsGlobal.MIN_SVID_GAL_SV3, clsGlobal.MAX_SVID_GAL_SV3, galileoSVList);
            }

            if (msgH.ContainsKey("SV List 4"))
            {
                uint svList = 0;
                try
                {
                    svList = Convert.ToUInt32(((OutputMsg)msgH["SV List 4"]).decodeValue);
                }
                catch
                {
                    svList = 0;
                }

                // SV List 4: bits 0-9 are QZSS, bits 10-14 BDS GEO and bits 15-31 another Galileo
                // range. Additional Info bits 20-31 add one more, so galileoSVList joins all four
                // ranges in that order.
                uint qzsssvlist = (svList & 0x000003FF);
                FillBitsToSatelites(qzsssvlist, clsGlobal.MIN_SVID_QZSS, clsGlobal.MAX_SVID_QZSS, qzssSVList);

                uint bdsgeosvlist = ((svList & 0x00007c00) >> 10);
                FillBitsToSatelites(bdsgeosvlist, clsGlobal.MIN_SVID_BDS_GEO, clsGlobal.MAX_SVID_BDS_GEO, bdsgeoSVList);

                uint gale3svlist = ((svList & 0xFFFF8000) >> 15);
                FillBitsToSatelites(gale3svlist, clsGlobal.MIN_SVID_GAL_SV4, clsGlobal.MAX_SVID_GAL_SV4, galileoSVList);
            }

            if (msgH.ContainsKey("Additional Info"))
            {
                uint addInfo = 0;
                try
                {
                    addInfo = Convert.ToUInt32(((OutputMsg)msgH["Additional Info"]).decodeValue);
                }
                catch
                {
                    addInfo = 0;
                }

                uint gale4svlist = ((addInfo & 0xFFF00000) >> 20);
                FillBitsToSatelites(gale4svlist, clsGlobal.MIN_SVID_GAL_SV6, clsGlobal.MAX_SVID_GAL_SV6, galileoSVList);
            }
            // Each per-system list loses its trailing comma. The combined SVIDUsedInFix is joined
            // without trimming, so it keeps a comma between lists and may end with one;
            // createPlacemark's split skips the empty entries.
            _rxNavData.SVIDUsedInFixGPS = gpsSVList.ToString().TrimEnd(',');
            _rxNavData.SVIDUsedInFixSBAS = sbasSVList.ToString().TrimEnd(',');
            _rxNavData.SVIDUsedInFixGALILEO = galileoSVList.ToString().TrimEnd(',');
            _rxNavData.SVIDUsedInFixGLONASS = glonassSVList.ToString().TrimEnd(',');
            _rxNavData.SVIDUsedInFixQZSS = qzssSVList.ToString().TrimEnd(',');
            _rxNavData.SVIDUsedInFixBDSGEO = bdsgeoSVList.ToString().TrimEnd(',');
            _rxNavData.SVIDUsedInFix = gpsSVList.ToString() + glonassSVList.ToString() + sbasSVList.ToString() + bdsgeoSVList.ToString() + qzssSVList.ToString() + galileoSVList.ToString();

            if (msgH.ContainsKey("Course Over Ground (COG True)"))
            {
                try
                {
                    _rxNavData.Heading = Convert.ToDouble(((OutputMsg)msgH["Course Over Ground (COG True)"]).decodeValue);
                }
                catch 
                {
                    _rxNavData.Heading = 0;
                }
            }
            if (msgH.ContainsKey("HDOP"))
            {
                try
                {
                    _rxNavData.HDOP = Convert.ToDouble(((OutputMsg)msgH["HDOP"]).decodeValue);
                }
                catch 
                {
                    _rxNavData.HDOP = 0.0;
                }
            }

            if (msgH.ContainsKey("UTC Hour"))
            {
                _rxNavData.UTCHour = Convert.ToInt32(((OutputMsg)msgH["UTC Hour"]).decodeValue);
            }
            if (msgH.ContainsKey("UTC Minute"))
            {
                _rxNavData.UTCMinute = Convert.ToInt32(((OutputMsg)msgH["UTC Minute"]).decodeValue);
            }
            if (msgH.ContainsKey("UTC Second"))
            {
                string utcSec = ((OutputMsg)msgH["UTC Second"]).decodeValue;
                int tempUTCSec = 0;
                // UTC Second is stored in thousandths: an integer 12 becomes 12000, and "12.345"
                // becomes 12345 after the int cast truncates.
                if (int.TryParse(utcSec, out tempUTCSec))
                {
                    _rxNavData.UTCSecond = tempUTCSec * 1000;
                }
                else
                {
                    double tempUTCSec1 = 0;
                    if (double.TryParse(utcSec, out tempUTCSec1))
                    {
                        _rxNavData.UTCSecond = (int)(tempUTCSec1 * 1000.0);
                    }
                    else
                    {
                        _rxNavData.UTCSecond = 0;
                    }
                }
            }
            if (msgH.ContainsKey("UTC Year"))
            {
                _rxNavData.UTCYear = Convert.ToInt32(((OutputMsg)msgH["UTC Year"]).decodeValue);
            }
            if (msgH.ContainsKey("UTC Month"))
            {
                _rxNavData.UTCMonth = Convert.ToInt32(((OutputMsg)msgH["UTC Month"]).decodeValue);
            }
            if (msgH.ContainsKey("UTC Day"))
            {
                _rxNavData.UTCDay = Convert.ToInt32(((OutputMsg)msgH["UTC Day"]).decodeValue);
            }

            if (msgH.ContainsKey("GPS Week"))
            {
                _rxNavData.WeekNumber = Convert.ToUInt16(((OutputMsg)msgH["GPS Week"]).decodeValue);
            }
            if (msgH.ContainsKey("Speed Over Ground (SOG)"))
            {
                _rxNavData.SpeedOverGround = Convert.ToDouble(((OutputMsg)msgH["Speed Over Ground (SOG)"]).decodeValue);
            }
            if (msgH.ContainsKey("Additional Info"))
            {
                _rxNavData.AdditionInfo = Convert.ToInt32(((OutputMsg)msgH["Additional Info"]).decodeValue);
            }
            if (msgH.ContainsKey("Estimated Horizontal Position Error(EHPE)"))
            {
                _rxNavData.EstHrzError = Convert.ToDouble(((OutputMsg)msgH["Estimated Horizontal Position Error(EHPE)"]).decodeValue);
            }
        }

        /// <summary>
        /// Fills _rxNavData from a decoded message 41 table, with the same no-fix rule as the 67,1
        /// getter, but rescales the raw integers: TOW by 1000, lat and lon by 1e7, altitude by 100,
        /// heading by 100 and HDOP by 5. Example: a raw HDOP of 10 gives 2.0, and a raw TOW of
        /// 345600000 gives 345600.
        /// </summary>
        private void getMsg41_DataFromHash(Hashtable msgH)
        {
            _rxNavData.Valid = false;
            // -9999 is not a default value..
            // 0.0 or 0 are default values..
            // using -9999 to check defaults..
            _rxNavData.MeasLat = -9999;
            _rxNavData.MeasLon = -9999;
            _rxNavData.MeasAlt = -9999;
            _rxNavData.Nav2DPositionError = -9999;
            _rxNavData.FirstFix2DPositionError = -9999;
            _rxNavData.NavVerticalPositionError = -9999;
            _rxNavData.FirstFixVerticalPositionError = -9999;

            if (msgH.ContainsKey("NAV Type"))
            {
                //Tells whether system is valid or not... 
                try
                {
                    _rxNavData.NavType = Convert.ToUInt16(((OutputMsg)msgH["NAV Type"]).decodeValue);
                }
                catch 
                {
                    _rxNavData.NavType = 0;
                }
                int Fix = (_rxNavData.NavType & 0x07);
                if (Fix > 0)
                {
                    _rxNavData.Valid = true;
                }
            }

            if (msgH.ContainsKey("TOW"))//TOW required
            {
                try
                {
                    _rxNavData.TOW = Convert.ToDouble(((OutputMsg)msgH["TOW"]).decodeValue) / 1000;
                }
                catch 
                {
                    _rxNavData.TOW = 0;
                }
                _rxNavData.FirstFixTOW = _rxNavData.TOW;
            }


            if (msgH.ContainsKey("Latitude") && _rxNavData.Valid)
            {
                try
                {
                    _rxNavData.MeasLat = Convert.ToDouble(((OutputMsg)msgH["Latitude"]).decodeValue) / (10000000);
                }
                catch 
                {
                    _rxNavData.MeasLat = 0.0;
                }
                _rxNavData.FirstFixMeasLat = _rxNavData.MeasLat;
            }
            if (msgH.ContainsKey("Longitude") && _rxNavData.Valid)
            {
                try
                {
                    _rxNavData.MeasLon = Convert.ToDouble(((OutputMsg)msgH["Longitude"]).decodeValue) / (10000000);
                }
                catch 
                {
                    _rxNavData.MeasLon = 0.0;
                }
                _rxNavData.FirstFixMeasLon = _rxNavData.MeasLon;
            }
            if (msgH.ContainsKey("Altitude from Ellipsoid") && _rxNavData.Valid)
            {
                try
                {
                    _rxNavData.MeasAlt = Convert.ToDouble(((OutputMsg)msgH["Altitude from Ellipsoid"]).decodeValue) / (100);
                }
                catch
                {
                    _rxNavData.MeasAlt = 0.0;
                }
                _rxNavData.FirstFixMeasAlt = _rxNavData.MeasAlt;
            }
            if (msgH.ContainsKey("Number of SVs in Fix"))
            {
                if (_rxNavData.Valid)
                {
                    try
                    {
                        _rxNavData.NumSVsInFix = Convert.ToInt32(((OutputMsg)msgH["Number of SVs in Fix"]).decodeValue);
                    }
                    catch 
                    {
                        _rxNavData.NumSVsInFix = 0;
                    }
                }
                else
                {
                    _rxNavData.NumSVsInFix = 0;
                }
            }
            StringBuilder SVIDUsedInFix = new StringBuilder();
            if (msgH.ContainsKey("Satellite ID List"))
            {
                uint satList = 0;
                try
                {
                    satList = Convert.ToUInt32(((OutputMsg)msgH["Satellite ID List"]).decodeValue);
                }
                catch 
                {
                    satList = 0;
                }
                for (int satListIndex = 0; satListIndex < 32; satListIndex++)
                {
                    // Bit i of the 32-bit list marks SV i+1; for example, 0x5 gives "1,3" after
                    // trimming.
                    if ((satList & (uint)Math.Pow(2, satListIndex)) == (uint)Math.Pow(2, satListIndex))
                    {
                        SVIDUsedInFix.AppendFormat("{0},", satListIndex + 1);
                    }
                }
            }
            _rxNavData.SVIDUsedInFix = SVIDUsedInFix.ToString().TrimEnd(',');

            if (msgH.ContainsKey("Course Over Ground (COG True)"))
            {
                try
                {
                    _rxNavData.Heading = Convert.ToDouble(((OutputMsg)msgH["Course Over Ground (COG True)"]).decodeValue) / 100;
                }
                catch
                {
                    _rxNavData.Heading = 0;
                }
            }
            if (msgH.ContainsKey("HDOP"))
            {
                try
                {
                    _rxNavData.HDOP = Convert.ToDouble(((OutputMsg)msgH["HDOP"]).decodeValue) / 5.0;
                }
                catch 
                {
                    _rxNavData.HDOP = 0.0;
                }
            }

            if (msgH.ContainsKey("UTC Hour"))
            {
                _rxNavData.UTCHour = Convert.ToInt32(((OutputMsg)msgH["UTC Hour"]).decodeValue);
            }
            if (msgH.ContainsKey("UTC Minute"))
            {
                _rxNavData.UTCMinute = Convert.ToInt32(((OutputMsg)msgH["UTC Minute"]).decodeValue);
            }
            if (msgH.ContainsKey("UTC Second"))
            {
                string utcSec = ((OutputMsg)msgH["UTC Second"]).decodeValue;
                int tempUTCSec = 0;
                // Unlike the 67,1 getter, this stores UTC Second unscaled. createPlacemark divides
                // it by 1000, so the value is treated as milliseconds.
                if (int.TryParse(utcSec, out tempUTCSec))
                {
                    _rxNavData.UTCSecond = tempUTCSec;
                }
                else
                {
                    double tempUTCSec1 = 0;
                    if (double.TryParse(utcSec, out tempUTCSec1))
                    {
                        _rxNavData.UTCSecond = (int)(tempUTCSec1);
                    }
                    else
                    {
                        _rxNavData.UTCSecond = 0;
                    }
                }
            }
            if (msgH.ContainsKey("UTC Year"))
            {
                _rxNavData.UTCYear = Convert.ToInt32(((OutputMsg)msgH["UTC Year"]).decodeValue);
            }
            if (msgH.ContainsKey("UTC Month"))
            {
                _rxNavData.UTCMonth = Convert.ToInt32(((OutputMsg)msgH["UTC Month"]).decodeValue);
            }
            if (msgH.ContainsKey("UTC Day"))
            {
                _rxNavData.UTCDay = Convert.ToInt32(((OutputMsg)msgH["UTC Day"]).decodeValue);
            }
            // Here the week comes from Extended Week Number, and Additional Info from the
            // AdditionalModelInfor key.
            if (msgH.ContainsKey("Extended Week Number"))
            {
                _rxNavData.WeekNumber = Convert.ToUInt16(((OutputMsg)msgH["Extended Week Number"]).decodeValue);
            }
            if (msgH.ContainsKey("Speed Over Ground (SOG)"))
            {
                _rxNavData.SpeedOverGround = Convert.ToDouble(((OutputMsg)msgH["Speed Over Ground (SOG)"]).decodeValue);
            }
            if (msgH.ContainsKey("AdditionalModelInfor"))
            {
                _rxNavData.AdditionInfo = Convert.ToInt32(((OutputMsg)msgH["AdditionalModelInfor"]).decodeValue);
            }
            if (msgH.ContainsKey("Estimated Horizontal Position Error"))
            {
                _rxNavData.EstHrzError = Convert.ToDouble(((OutputMsg)msgH["Estimated Horizontal Position Error"]).decodeValue);
            }
        }

        /// <summary>
        /// Takes the SV count and the PRNs of channels 1 to 12 from a message 2 table, dropping
        /// PRNs of 0 and those at or above MAX_PRN. Any conversion error is rethrown, wrapped with
        /// this method's name.
        /// </summary>
        private void getMsg2DataFromHash(Hashtable msgH)
        {
            try
            {
                byte Mode1;
                if (msgH.ContainsKey("Mode 1"))
                {
                    Mode1 = Convert.ToByte(((OutputMsg)msgH["Mode 1"]).decodeValue);
                }


                if (msgH.ContainsKey("SVs in Fix"))
                {
                    _rxNavData.NumSVsInFix = Convert.ToInt32(((OutputMsg)msgH["SVs in Fix"]).decodeValue);
                }
                string tempKey = string.Empty;
                StringBuilder temp = new StringBuilder();
                for (int channelOrder = 1; channelOrder < 13; channelOrder++)
                {
                    tempKey = "PRN CH" + channelOrder.ToString();
                    if (msgH.ContainsKey(tempKey))
                    {
                        byte PRN = Convert.ToByte(((OutputMsg)msgH[tempKey]).decodeValue);
                        if (PRN > 0 && PRN < DataForGUI.MAX_PRN)
                        {
                            temp.AppendFormat("{0},", PRN);
                        }
                    }
                    // Reassigned after each channel, so after the loop it holds every accepted PRN
                    // in channel order with no trailing comma; it is empty if no channel key
                    // exists.
                    _rxNavData.SVIDUsedInFix = temp.ToString().TrimEnd(',');
                }
            }
            catch (Exception ee)
            {
                throw new Exception("Exception in getMsg2DataFromHash: " + ee.ToString());
            }


        }

        /// <summary>
        /// For each display channel that has an SVID key, averages the non-zero C/N0 readings of up
        /// to ten slots into AvgCNO. It stores the state, elevation and azimuth in SVInfoHash,
        /// replacing any earlier entry for that SVID. Example: readings 40, 42 and 0 give a total
        /// of 82 over two non-zero readings, an average of 41.
        /// </summary>
        private void getMsg4DataFromHash(Hashtable msgH)
        {
            double CNoTotal = 0;
            int CNoCount = 0;
            _rxNavData.AvgCNoValue = 0;


            for (int chnlNum = 0; chnlNum < SolraRel.General.clsGlobal.MAX_CHAN_DISPLAY; chnlNum++)
            {
                string tempSVID = "SVID" + (chnlNum + 1).ToString();
                string tempCNo;
                string tempState = "State " + tempSVID;
                string tempCh = "Elev " + tempSVID;
                string tempAzm = "Azimuth " + tempSVID;

                SVInfo sat = new SVInfo();
                if (msgH.ContainsKey(tempSVID))
                {
                    byte SVID = Convert.ToByte(((OutputMsg)msgH[tempSVID]).decodeValue);
                    int State = Convert.ToInt32(((OutputMsg)msgH[tempState]).decodeValue);
                    double Elev = Convert.ToDouble(((OutputMsg)msgH[tempCh]).decodeValue);
                    double Azm = Convert.ToDouble(((OutputMsg)msgH[tempAzm]).decodeValue);
                    if (SVID > 0 && SVID < DataForGUI.MAX_PRN)
                    {
                        double CNoTotalSV = 0;
                        double CNoCountSV = 0;
                        for (int chNo = 1; chNo < 11; chNo++)
                        {
                            tempCNo = "C/NO" + chNo.ToString() + " " + tempSVID;
                            if (msgH.ContainsKey(tempCNo))
                            {
                                double CNoValue = Convert.ToDouble(((OutputMsg)msgH[tempCNo]).decodeValue);
                                CNoTotalSV += CNoValue;
                                if (CNoValue != 0)
                                    CNoCountSV++;
                            }
                        }
                        // With no non-zero reading the divisor becomes 1, so the average equals
                        // the total (0) instead of dividing by zero.
                        if (CNoCountSV == 0)
                            CNoCountSV = 1;
                        float CNoAvgSV = (float)(CNoTotalSV / CNoCountSV);

                        // Only satellites whose raw C/N0 total exceeds 10 count toward the overall
                        // AvgCNoValue.
                        if (CNoTotalSV > 10)
                        {
                            CNoTotal += CNoAvgSV;
                            CNoCount += 1;
                        }
                        sat.SVID = SVID;
                        sat.AvgCNO = CNoAvgSV;
                        sat.Elv = Elev;
                        sat.Azmth = Azm;
                        sat.State = State;
                        if (_rxNavData.SVInfoHash.ContainsKey(SVID.ToString()))
                        {
                            _rxNavData.SVInfoHash.Remove(SVID.ToString());
                        }
                        _rxNavData.SVInfoHash.Add(SVID.ToString(), sat);
                    }
                }
            }//end for(loop through channels)

            if (CNoCount > 0)
            {
                _rxNavData.AvgCNoValue = CNoTotal / CNoCount;
            }
            else
            {
                _rxNavData.AvgCNoValue = 0;
            }

            // The overall average is also kept as text with one decimal place.
            _rxNavData.CNoValueString = _rxNavData.AvgCNoValue.ToString("F1");
        }

        

        /// <summary>
        /// Parses a 67,1 line from its text into _rxNavData, passing an invalid position as the
        /// starting value. Any exception makes it return false, and the caller then skips the line.
        /// </summary>
        private bool getMsg6701DataFromGpsLine(string line)
        {
            try
            {
				_rxNavData.getMsg6701DataFromGpsLine( line, PositionInLatLonAlt.GetInvalid());
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds up to 15 satellites from one 67,16 part to SVInfoHash, starting at the slot in
        /// ChannelOrderMsg67 and not going past MAX_CHAN_MSG67. Satellites whose Average C/No
        /// exceeds 1 in magnitude also add to the sum/count pairs in cnoValues.
        /// </summary>
        private void getMsg6716DataFromHash(Hashtable msgH, ref int ChannelOrderMsg67, ref double[] cnoValues)
        {
            int TotalMesg = 0;
            string tempKey = "Message Information";
            if (msgH.ContainsKey(tempKey))
            {
                byte val = Convert.ToByte(((OutputMsg)msgH[tempKey]).decodeValue);
                // The low four bits of Message Information give the part number, which maps the
                // running slot onto this part's own SV keys.
                TotalMesg = (val) & 0x0F;
            }
            for (int channelOrder = ChannelOrderMsg67, i = 0; channelOrder <= clsGlobal.MAX_CHAN_MSG67 && i < 15; channelOrder++, i++)
            {

                // Example: a ChannelOrderMsg67 of 16 in part 2 gives 16 − 15 = 1, the key "SV1";
                // in part 1 the slot is used unchanged.
                int recChnNum = channelOrder - (TotalMesg - 1) * 15;
                tempKey = "SV" + recChnNum.ToString();
                string  status_tempKey_2 = "Status " + tempKey;
                string elv_tempKey_2 = "Elev " + tempKey;
                string AZID_tempKey_2 = "Azimuth " + tempKey;

                string tempKey1 = "SV Info " + tempKey;
                string tempKey2 = "Average C/No " + tempKey;
                if (msgH.ContainsKey(tempKey1))
                {
                    ushort svInfo_m5 = 0;
                    int svInfo_m67 = 0;

                    svInfo_m5 = Convert.ToUInt16(((OutputMsg)msgH[tempKey1]).decodeValue);

                    svInfo_m67 = svInfo_m5 & 0xFF;
                    // The top three bits of SV Info select the group. Pattern 0x4000 converts the
                    // low byte from a GLONASS slot to a PRN, and the same patterns pick the
                    // accumulator pair below.
                    if ((svInfo_m5 & 0xE000) == 0x4000)
                    {
                        svInfo_m67 = clsGlobal.GlonassSlotToPrn(Convert.ToByte(svInfo_m67));
                    }

                    float CNo = 0;
                    if (svInfo_m67 > 0 && svInfo_m67 < DataForGUI.MAX_PRN)
                    {
                        SVInfo s = new SVInfo();
                        s.SVID = svInfo_m67;
                        if (msgH.ContainsKey(tempKey2))
                        {
                            CNo = Convert.ToSingle(((OutputMsg)msgH[tempKey2]).decodeValue);
                            s.AvgCNO = CNo;
                        }

                        s.Elv = Convert.ToDouble(((OutputMsg)msgH[elv_tempKey_2]).decodeValue);

                        s.Azmth = Convert.ToSingle(((OutputMsg)msgH[AZID_tempKey_2]).decodeValue);
                        s.State = Convert.ToInt32(((OutputMsg)msgH[status_tempKey_2]).decodeValue) & 0xFF;

                        if (Math.Abs(CNo) > 1)
                        {
                            if ((svInfo_m5 & 0xE000) == 0x0000)
                            {
                                cnoValues[0] += CNo;
                                cnoValues[1]++;
                            }
                            else if ((svInfo_m5 & 0xE000) == 0x4000)
                            {
                                cnoValues[2] += CNo;
                                cnoValues[3]++;
                            }
                            else if ((svInfo_m5 & 0xE000) == 0x2000)
                            {
                                cnoValues[4] += CNo;
                                cnoValues[5]++;
                            }
                        }
                        if (_rxNavData.SVInfoHash.ContainsKey(svInfo_m67.ToString()))
                        {
                            _rxNavData.SVInfoHash.Remove(svInfo_m67.ToString());
                        }
                        _rxNavData.SVInfoHash.Add(svInfo_m67.ToString(), s);
                        // Advances only for accepted satellites, so the next 67,16 part continues
                        // where this part's valid entries ended.
                        ChannelOrderMsg67++;
                    }
                }
            }
        }

        /// <summary>
        /// Appends "prn," for each set bit below the range length, where the PRN is strtFrom plus
        /// the bit index. Example: value 0b101 with strtFrom 1 gives "1,3,". Bits beyond the range
        /// are ignored.
        /// </summary>
        private void FillBitsToSatelites(uint value, int strtFrom, int endOn, StringBuilder svList)
        {
            int range = endOn - strtFrom + 1;
            for (int satListIndex = 0; satListIndex < range; satListIndex++)
            {
                if (Common.Utils.HasBit(value, satListIndex))
                {
                    int prn = strtFrom + satListIndex;
                    svList.AppendFormat("{0},", prn);
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Static helper that renders a DateTime as a KML TimeStamp element.
        /// </summary>
        public static class KMLHelper
        {
            public static string TimeStamp(DateTime date)
            {
                // The time is formatted without any conversion and a literal Z is appended, so the
                // value is labelled UTC whatever its Kind is.
                string s = String.Format("<TimeStamp><when>{0}</when></TimeStamp>", date.ToString("yyyy-MM-ddTHH:mm:ssZ"));
                return s;
            }
        }
    }
}
