/*
 * Holds the per-port state of one receiver link (link settings, devices, receive and send buffers,
 * frame state, queues, logs, views and decoded data) and runs the loop that turns received input
 * into messages. The constructor allocates the buffers and timers and then, if asked, starts a
 * background thread that every 10 ms calls ProcessInputData while the source device is open.
 * ProcessInputData picks a framing routine from RxTransType and then drains the display queue
 * through guiDisplayProcess. PlayBackFile feeds recorded log lines through the same decode and
 * display path. WriteData queues commands under a lock and sends them unless the link mode defers
 * sending. Dispose stops the loop by setting the flags it polls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using CommMgrClassLibrary;
using CommonClassLibrary;
using CommonUtilsClassLibrary;
using FTD2XX_NET;
using LogManagerClassLibrary;
using QMap;
using QXDMLib;
using SolraRel.Classes;
using SolraRel.GUI.DlgsInputMsg;
using SolraRel.MessageHandling;
using SolraRel.Utilities;

namespace SolraRel.Communication
{
    /// <summary>
    /// The state of one receiver port: its link settings, the devices it opens, the receive
    /// buffers and frame collectors, the queues that feed the log and the views, and the data the
    /// decoders fill. The constructor also starts the thread that turns received bytes into
    /// messages while the port is open.
    /// </summary>
    public partial class CommunicationManager : IDisposable
    {
        #region Link settings
        /// <summary>
        /// The default port name; sourceDeviceName falls back to it whenever no device name has
        /// been set.
        /// </summary>
        private string _portName = "COM1";
        private string _portNum = "1";
        private string _baudRate = "115200";
        private string _dataBits = "8";
        private string _stopBits = "One";
        private string _parity = "None";
        private int _flowControl = 0;
        private string _rxName = string.Empty;
        private string _sourceDeviceName = string.Empty;
        /// <summary>
        /// MessageProtocol and CurrentProtocol both read this one field, so a change through
        /// MessageProtocol is what CurrentProtocol reports next.
        /// </summary>
        private string _messageProtocol = "OSP";
        private string _aidingProtocol = "OSP";
        /// <summary>
        /// WriteData reads this mode to decide whether to send at once: SPI, and I2C in Slave mode,
        /// leave the queued command for their own threads.
        /// </summary>
        private CommonClassLibrary.CommonClass.InputDeviceModes _InputDeviceMode = CommonClassLibrary.CommonClass.InputDeviceModes.UART;
        private CommonClassLibrary.CommonClass.ProductType _productFamily = CommonClassLibrary.CommonClass.ProductType.Unknow;
        private ReceiverType _rxType = ReceiverType.SLC;
        private TransmissionType _txTransType = TransmissionType.GP2;
        private string _autoReplyConfigFilePath = string.Empty;
        private string _IMUFilePath = string.Empty;
        private string _myWindowTitle = string.Empty;
        private bool _requiredRunHost = false;

        public string PortName
        {
            get { return _portName; }
            set { _portName = value; }
        }

        public string PortNum
        {
            get { return _portNum; }
            set { _portNum = value; }
        }

        /// <summary>The serial port actually opened; defaults to PortName.</summary>
        public string MainPortName = string.Empty;

        public string BaudRate
        {
            get { return _baudRate; }
            set { _baudRate = value; }
        }

        public string RxName
        {
            get { return _rxName; }
            set { _rxName = value; }
        }

        /// <summary>The name the port is known by in the main window (PortManagerHash).</summary>
        public string sourceDeviceName
        {
            // An empty or null name falls back to the port name: with nothing set and _portName
            // "COM1" this returns "COM1"; once a name such as "Rx A" is set, that name is returned
            // instead.
            get { return string.IsNullOrEmpty(_sourceDeviceName) ? _portName : _sourceDeviceName; }
            set { _sourceDeviceName = value; }
        }

        /// <summary>What the last Open... call of the link reported (an "ERROR" text on failure).</summary>
        public string SrcDeviceName = string.Empty;

        public string MessageProtocol
        {
            get { return _messageProtocol; }
            set { _messageProtocol = value; }
        }

        /// <summary>The protocol the link runs now (MessageProtocol).</summary>
        public string CurrentProtocol
        {
            // There is no setter and no separate field, so the current protocol can never differ
            // from MessageProtocol.
            get { return _messageProtocol; }
        }

        /// <summary>The baud rate the link runs at now (BaudRate).</summary>
        public string CurrentBaud
        {
            // This is the same field as BaudRate, so it also has no independent value.
            get { return _baudRate; }
        }

        public CommonClassLibrary.CommonClass.InputDeviceModes InputDeviceMode
        {
            get { return _InputDeviceMode; }
            set { _InputDeviceMode = value; }
        }

        public CommonClassLibrary.CommonClass.ProductType ProductFamily
        {
            get { return _productFamily; }
            set { _productFamily = value; }
        }

        public ReceiverType RxType
        {
            get { return _rxType; }
            set { _rxType = value; }
        }

        /// <summary>
        /// ProcessInputData switches on this value to choose the framing routine each pass, so
        /// changing it while the link is open changes how the next pass reads the buffered bytes.
        /// </summary>
        public TransmissionType RxTransType = TransmissionType.GPS;
        public TransmissionType RxCurrentTransmissionType = TransmissionType.GPS;

        public TransmissionType TxCurrentTransmissionType
        {
            get { return _txTransType; }
            set { _txTransType = value; }
        }

        public TransmissionType LogFormat = TransmissionType.GPS;

        /// <summary>
        /// These defaults match the defaults of _messageProtocol and _baudRate.
        /// </summary>
        public string ToSwitchProtocol = "OSP";
        public string ToSwitchBaud = "115200";
        public string SerialNum = string.Empty;
        public string DefaultTCXOFreq = string.Empty;
        public bool IsAutoDetectBaud = false;
        public bool IsReceiverTypeDR = false;
        public string ResetPort = "-1";
        public string I2C4PortName = "-1";
        public bool CurrentMeasEnable = false;
        /// <summary>0: StrongArm time transfer box, 1: ARM7 box.</summary>
        public int TTBType = 0;
        public int HostAppCmdWinId = 0;
        public string ConnectErrorString = string.Empty;

        public Hashtable USBPortNameToSerialNoHash = new Hashtable();
        public Hashtable USBPortNameToSerialNoHashB01 = new Hashtable();
        public Hashtable USBPortNameToLocIdHash = new Hashtable();
        #endregion

        #region Devices
        /// <summary>
        /// comPort and TTBPort are created here; Dispose disposes comPort and closes TTBPort only
        /// if it is open. EAP and MPMWakeupPort have no initializer and stay null until assigned.
        /// </summary>
        public SerialPort comPort = new SerialPort();
        public SerialPort TTBPort = new SerialPort();
        public SerialPort EAP;
        public SerialPort MPMWakeupPort;
        public CommMgrClass CMC = new CommMgrClass();
        public FTDI myFtdiDevice;
        public FTDI_I2C CurrentMeasPortI2C;

        public QXDMAutoApplication theApp;
        public AutomationWindow QXDMAutoWnd;
        /// <summary>
        /// Starts at uint.MaxValue rather than zero.
        /// </summary>
        private uint ulHandle_LOG = uint.MaxValue;
        public bool IsQXDMOpen = false;
        /// <summary>
        /// Created unsignaled; each Set releases one waiting thread and then resets by itself.
        /// </summary>
        private readonly AutoResetEvent QXDMInitEvent = new AutoResetEvent(false);
        private bool _QXDMDiagMsEventReturn = false;
        private readonly object _lockGetQDRClientItem = new object();
        private QDRProgressPopup frmQDR;
        private List<TimestampNDiagMsg> _inDiagDataByteArrayList = new List<TimestampNDiagMsg>();
        private List<TimestampNDiagMsg> _BufferHDLCDataBytes = new List<TimestampNDiagMsg>();

        private Thread _dataProcessThread;
        private Thread _uartDataProcessThread;
        private Thread _tcpipDataProcessThread;
        private Thread _I2CDataProcessThread;
        private Thread _SPIDataProcessThread;
        private Thread _QXDMDiagMsgProcessThread;
        private Thread _currentMeasDataProcessThread;
        private Thread _hwCfgAidfromTTBThread;
        private Thread _timeAidfromTTBThread;
        private Thread _freqAidfromTTBThread;

        private System.Timers.Timer _setMessageRateTimer;
        /// <summary>
        /// Only this position request timer is created here; _setMessageRateTimer has no
        /// initializer and is null until assigned.
        /// </summary>
        private System.Timers.Timer _posRequestTimer = new System.Timers.Timer();
        public System.Timers.Timer PeriodicSendMessagesTimer = new System.Timers.Timer();
        public System.Timers.Timer IQDataLogTimer = new System.Timers.Timer();
        public System.Timers.Timer IQDataLogTimer_TM9ByCWCFG = new System.Timers.Timer();
        #endregion

        #region Receive and send state
        /// <summary>
        /// _lockwrite guards the enqueue in WriteData; the other objects are separate locks, so
        /// holding one does not exclude users of another.
        /// </summary>
        private readonly object _dataReadLock = new object();
        private readonly object _lockwrite = new object();
        private readonly object _spiThreadLock = new object();
        private readonly object _lockCommErrorCnt = new object();
        public readonly object DisplayDataLock = new object();
        public readonly object LockSignalDataUpdate_ALL = new object();
        public readonly object WiFiSolutionLock = new object();

        /// <summary>
        /// Both flags are written by Dispose and polled by the receive thread; volatile makes each
        /// loop pass read the current value instead of a cached one.
        /// </summary>
        private volatile bool _closing = false;
        private volatile bool _disposed = false;
        /// <summary>Cleared by the receiver's flow control (MID 18 / $PSRF150) to hold queued commands.</summary>
        public bool OK_TO_SEND = true;
        /// <summary>1: queued commands go out after each complete frame; 2: the adapter links send regardless of OK_TO_SEND.</summary>
        public int SendFlag = 0;
        public bool AutoDetectProtocolAndBaudDone = false;
        public bool I2CModeSwitchDone = true;
        public bool SPIModeCmdWriteDone = true;
        public bool DataLoggerRetrieveDone = false;
        public int BytesRxPerSec = 0;
        private double diff = 1;
        private int _commErrorCnt = 0;
        private int _timeSendHWCfg = 0;
        private bool _isFirstCalled = false;
        private bool _isCheckEpoch = false;
        private bool _isEpochMessage = false;
        private bool _monitorNav = true;
        private bool _headerDetected = false;
        /// <summary>When false, only the message IDs E1, FF, 40 and 44 reach the message view.</summary>
        public bool ViewAll = true;

        /// <summary>
        /// Public, so other code can reach this receive buffer directly as well as through the
        /// framing routines.
        /// </summary>
        public List<byte> _inDataBytes = new List<byte>();
        private List<byte> prevBufferList = new List<byte>();
        private List<byte> nmeaPrevBufferList = new List<byte>();
        private int _startMsgIndex = 0;
        private int _nmeaStartMsgIndex = 0;
        private bool _frameSpanOverBuffer = false;
        private bool _nmeaFrameSpanOverBuffer = false;

        /// <summary>
        /// The binary frame parser starts in INIT with a START status and zero lengths and
        /// checksums; the NMEA parser keeps its own status and state below, so each kind of stream
        /// is tracked separately.
        /// </summary>
        private FrameState frame_state = FrameState.FRAME_STATE_INIT;
        private FrameState previous_frame_state = FrameState.FRAME_STATE_INIT;
        private FrameStatus frame_status = FrameStatus.FRAME_STATUS_START;
        private int frame_len = 0;
        private int frame_accumulated_len = 0;
        private uint frame_check_sum = 0;
        private uint frame_computed_checksum = 0;
        private NMEAFrameStatus nmea_frame_status = NMEAFrameStatus.FRAME_STATUS_START;
        private NMEAFrameState nmea_previous_frame_state = NMEAFrameState.FRAME_STATE_INIT;

        /// <summary>Decoded messages waiting for the log and the message view.</summary>
        public Queue<MessageQData> DisplayQueue = new Queue<MessageQData>();
        /// <summary>Created by the message sequence view while it is open.</summary>
        public Queue<MessageQData> MessageSequencesQueue;
        public int MessageSequencesQueueSize = 1000;
        /// <summary>Commands waiting to be sent, as typed (hex or text).</summary>
        public Queue ToSendMsgQueue = new Queue();
        #endregion

        #region Logs and views
        private LogManager _log = new LogManager();

        public LogManager Log
        {
            get { return _log; }
            set { _log = value; }
        }

        public StreamWriter _st_FlashLog;
        public StreamWriter fWriterTM8;
        public FileStream IQFileStream;
        public BinaryWriter IQBinaryWriter;
        public FileStream IQFileStream_TM9ByCWCFG;
        public BinaryWriter IQBinaryWriter_TM9ByCWCFG;
        public int IQNumBufferRcvd_TM9ByCWCFG = 0;
        public int IQNumBuffersExpected_TM9ByCWCFG = 0;
        public int IQdataMsgSeqNum = 0;
        public int IQnumcaptured = 0;
        public int IQNumCaptures = 0;
        public bool IQdatalogTimeout_TM9ByCWCFG = false;
        private byte[] _IQBuffer;

        public CommonUtilsClass ErrorViewRTBDisplay;
        public CommonUtilsClass DebugViewRTBDisplay;
        public CommonUtilsClass ResponseViewRTBDisplay;
        public CommonUtilsClass RawByteViewRTBDisplay;

        private DataGridView _messageSequencesDataGridView;

        public DataGridView DisplayMessageSequences
        {
            get { return _messageSequencesDataGridView; }
            set { _messageSequencesDataGridView = value; }
        }

        private MyPanel _displayPanelCompass;
        private MyPanel _displayPanelPitch;
        private MyPanel _displayPanelRoll;

        public MyPanel DisplayPanelCompass
        {
            get { return _displayPanelCompass; }
            set { _displayPanelCompass = value; }
        }

        public MyPanel DisplayPanelPitch
        {
            get { return _displayPanelPitch; }
            set { _displayPanelPitch = value; }
        }

        public MyPanel DisplayPanelRoll
        {
            get { return _displayPanelRoll; }
            set { _displayPanelRoll = value; }
        }

        /// <summary>
        /// A read-only private alias with no backing field of its own; it returns DisplayPanelMEMS
        /// each time it is read.
        /// </summary>
        private MyPanel _displayPanelMEMS
        {
            get { return DisplayPanelMEMS; }
        }

        public frmCommQMapView DisplayPanelQMap;
        public Control DisplayPanelIQStatus;
        public Control DisplayPanelIQStatus_TM9ByCWCFG;
        public Control DisplayPanelRFStatus;
        public Control WiFiFERDataPanel;
        public Control WiFiFERPlotPanel;
        public DataGridView DisplayWiFiSolutionData;
        public DataGridView DisplayWiFiScanData;
        public DataGridView DisplayAPsAssistData;
        public bool UpdateWiFiSolutionDataView = false;
        public bool UpdateWiFiScanDataView = false;
        public bool UpdateAPsAssistDataView = false;

        public navmsgToShow whichNavMsgToShow = navmsgToShow.Msg67;
        public svmsgToShow whichSvMsgToShow = svmsgToShow.Msg67_allSVs;
        public svmsgToShow whichSvMsgToShow_SVMap = svmsgToShow.Msg67_allSVs;
        #endregion

        #region Receiver control and decoded data
        public AutoReplyMgr AutoReplyCtrl;
        public ListenerManager ListenersCtrl;
        public TestSetupClass m_TestSetup = new TestSetupClass();
        public lowPowerParams LowPowerParams = new lowPowerParams();
        public LocationTechnologyUsageManager LocationTechnologyManager;

        public GnssRFStatus gnssRfStatus = new GnssRFStatus();
        public bool isGoodRfStatus = false;
        public TrackerICClass dataICTrack = new TrackerICClass();

        /// <summary>The tracker IC settings, as the tuning screen reaches them.</summary>
        public TrackerICClass TrackerICCtrl
        {
            // Returns the same object as dataICTrack, so changes made through either name are seen
            // by both.
            get { return dataICTrack; }
        }

        /// <summary>Called once the receiver has answered a tracker IC settings query.</summary>
        public ICConfigPollHandler ResetTrackerDelegate = delegate { };

        public NavigationParametersClass NavigationParamrters = new NavigationParametersClass();
        public TSXPropertyClass TSXPropertyParams = new TSXPropertyClass();
        public ClkModelDataClass ClkModelData = new ClkModelDataClass();
        public EfuseDataClass EfuseData = new EfuseDataClass();
        public WiFiAPTileNSolution WiFiSolutionData = new WiFiAPTileNSolution();
        public List<WiFiAPTileNSolution> APTileList = new List<WiFiAPTileNSolution>();
        public List<WiFiScanResults> APScanList = new List<WiFiScanResults>();
        public FERData WiFiFERData;
        public WiFiFERConfig WiFiFERConfigData;
        public FERData GSMFERData;
        public GSMFERConfig GSMFERConfigData;

        public DataForPlotting dataPlot;
        public DataForPlotting dataPlot_Msg67;
        public Hashtable NavTruthDataHash = new Hashtable();
        public Dictionary<uint, string> SnifferDictionary;
        public string SnifferDictionaryFilePath = string.Empty;
        public bool IncludeSnifferTraceRawData = false;
        public string PeekResponseString = string.Empty;

        public string StringRxNavParams = string.Empty;
        public string StringDRNavStatus = string.Empty;
        public string StringDRNavState = string.Empty;
        public string StringDRNavSubsystemData = string.Empty;
        public string StringDRInputCarBusData = string.Empty;
        public string StringDRSensorData = string.Empty;
        public List<string> DriveTestDRStateLst = new List<string>();
        public List<string> DriveTestData_48_3Lst = new List<string>();
        public List<string> DriveTestData_48_20Lst = new List<string>();
        public List<string> DriveTestData_48_21Lst = new List<string>();
        public List<string> DriveTestDRSensorLst = new List<string>();
        public List<string> DriveTestSDRRunningLst = new List<string>();
        public List<string> ListDRSensorDataReverse_9 = new List<string>();
        public ArrayList ArrayListDRSensorData_9 = new ArrayList();
        public ArrayList ArrayListDRSensorData_19 = new ArrayList();
        public int SensorDataType = 0;

        public double lastLati = 0;
        public double lastLongi = 0;
        private int lastMsg41Nav = 0;
        private int lastMsg67_1Nav = 0;
        public ushort lastNavTypeMsg67_1 = 0;
        public ushort lastWeekNumberMsg67_1 = 0;
        public double lastTOWMsg67_1 = 0;

        private double _lastClockDrift = 0;
        private double _lastAidingSessionReportedClockDrift = 0;

        /// <summary>The clock drift the receiver last reported (MID 7), which frequency aiding answers against.</summary>
        public uint LastClockDrift
        {
            // The getter casts the stored double to uint, so a fraction is dropped: 96250.7 reads
            // back as 96250. The setter widens the uint to a double. _lastClockDrift is a
            // different field and this property never touches it.
            get { return (uint)_lastAidingSessionReportedClockDrift; }
            set { _lastAidingSessionReportedClockDrift = value; }
        }

        public bool ABPModeIndicator = false;
        public bool ABPModePendingSet = false;
        public bool ABPModeToSet = false;
        public bool FiveHzNavModePendingSet = false;
        public bool FiveHzNavModeToSet = false;
        public bool TenHzNavModePendingSet = false;
        public bool TenHzNavModeToSet = false;
        public bool TwentyHzNavModePendingSet = false;
        public bool TwentyHzNavModeToSet = false;
        public bool SBASRangingPendingSet = false;
        public bool SBASRangingToSet = false;
        public bool FastTimeSyncPendingSet = false;
        public bool FastTimeSyncToSet = false;
        public bool SmoothTrackPendingSet = false;
        public byte SmoothTrackModeToSet = 0;
        public bool Flag_didFacRst_atSSB = false;
        public bool Flag_gotNMEAMsg_afterFacRst = false;
        public bool InTPMode = false;
        public bool NeedScale = true;
        public bool IsCalibrated = false;
        public bool IsDelayMemsEnable = false;
        public double MEMsEnableTOW = 0;
        #endregion

        #region Events
        /// <summary>Told the new title when a link opens or closes.</summary>
        public UpdateParentEventHandler openPortInvoke;
        private UpdateParentEventHandler updateWindowTitle;
        private Message_48_20 message48_20Received;
        public event Message_48_20 DRNavStateUpdated;
        public event DataUpdatedEventHandler OnDataUpdated;
        public event PatchManagerEventHandler PatchManagerEvent;
        #endregion

        #region Construction
        /// <summary>A port with its receive thread.</summary>
        public CommunicationManager()
            : this(true)
        {
        }

        /// <summary>
        /// A port; without the receive thread (processInput false) it serves file conversions,
        /// reports and scripts that feed it bytes themselves.
        /// </summary>
        public CommunicationManager(bool processInput)
        {
            // Buffers, locks and queues are created before the receive thread starts, so its first
            // pass never finds them null.
            _CSVBuff = new byte[MAX_BYTES_BUFFER];
            nmea_frame_check_sum = new System.Text.StringBuilder();
            dataGui = new DataForGUI();
            dataGui_ALL = new DataForGUI();
            LockSignalDataUpdate = new object();
            SignalDataQ = new Queue();
            dataPlot = new DataForPlotting();
            dataPlot_Msg67 = new DataForPlotting();
            // The manager is given this instance, so it works on this port's state.
            LocationTechnologyManager = new LocationTechnologyUsageManager(this);

            // With AutoReset false the timer fires once per Start instead of repeating.
            _posRequestTimer.AutoReset = false;
            // The interval must be positive, and Math.Max keeps it at least one second: a setting
            // of 0 or -3 gives 1000 ms, and 5 gives 5000 ms.
            _posRequestTimer.Interval = Math.Max(1, General.clsGlobal.PositionReqProcTime) * 1000;
            _posRequestTimer.Elapsed += new System.Timers.ElapsedEventHandler(processPosRequestTimerHdlr);
            // This timer repeats every second once started, because AutoReset keeps its default;
            // it is not started here.
            PeriodicSendMessagesTimer.Interval = 1000;
            PeriodicSendMessagesTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnLoopMessageTimedEvent);

            if (processInput)
            {
                // A background thread does not keep the process alive, so the application can exit
                // even if Dispose is never called.
                _dataProcessThread = new Thread(OnDataProcessEvent);
                _dataProcessThread.IsBackground = true;
                _dataProcessThread.Name = "CommunicationManager receive";
                _dataProcessThread.Start();
            }
        }

        /// <summary>
        /// Only the first call does any work, because later calls return on _disposed. The port is
        /// closed before the flags are set, then the receive thread is given up to one second to
        /// see _disposed and leave its loop.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
                return;
            if (IsSourceDeviceOpen())
                ClosePort();
            _closing = true;
            _disposed = true;
            // The join is skipped when Dispose runs on the receive thread itself, because a thread
            // that joins itself would block. If the thread does not finish within one second,
            // Dispose goes on without it.
            if (_dataProcessThread != null && _dataProcessThread != Thread.CurrentThread)
                _dataProcessThread.Join(1000);
            // HostAppClient is closed whether or not it was ever connected.
            CMC.HostAppClient.Close();
            if (TTBPort != null && TTBPort.IsOpen)
                TTBPort.Close();
            _posRequestTimer.Dispose();
            PeriodicSendMessagesTimer.Dispose();
            IQDataLogTimer.Dispose();
            IQDataLogTimer_TM9ByCWCFG.Dispose();
            comPort.Dispose();
            // The log file is closed last, after the receive thread has had its chance to stop
            // writing to it.
            if (_log != null && _log.IsFileOpen())
                _log.CloseFile();
        }
        #endregion

        #region Receive processing
        /// <summary>Milliseconds between two passes of the receive thread.</summary>
        private const int DataProcessIntervalMs = 10;

        /// <summary>
        /// The receive thread: while the link is open, turns the bytes the reader threads collect
        /// into messages and hands them to the log and the views.
        /// </summary>
        private void OnDataProcessEvent()
        {
            // The loop runs until Dispose. While the link is closing or the device is not open, a
            // pass does nothing but sleep.
            while (!_disposed)
            {
                try
                {
                    if (!_closing && IsSourceDeviceOpen())
                    {
                        ProcessInputData();
                    }
                }
                catch (ThreadAbortException)
                {
                    // Rethrowing a thread abort keeps it from being reported as a processing error
                    // by the general handler below.
                    throw;
                }
                catch (Exception e)
                {
                    // A failed pass is reported and the loop carries on, so one bad frame does not
                    // stop reception. Errors raised while closing are not reported, since they
                    // come from the device going away.
                    if (!_closing)
                        ErrorPrint("CommunicationManager: receive processing - " + e.Message);
                }
                // Sleeping 10 ms caps the loop at about one hundred passes per second, with the
                // processing time added on top.
                Thread.Sleep(DataProcessIntervalMs);
            }
        }

        /// <summary>
        /// One pass over the received data: frames and decodes it as the link's transmission type
        /// says (binary frames, NMEA sentences or diag packets), then drains the display queue into
        /// the log and the message view.
        /// </summary>
        public void ProcessInputData()
        {
            // Text runs the NMEA text routine, Hex does no framing here, HDLC runs the diag packet
            // routine, and every other type, including GPS and GP2, goes through ByteToMsgQueue.
            switch (RxTransType)
            {
                case TransmissionType.Text:
                    ByteToNMEAText();
                    break;
                case TransmissionType.Hex:
                    // Hex reads go straight to the display queue (comPortDataReceivedHandler).
                    break;
                case TransmissionType.HDLC:
                    QXDMDataToMsgQueue();
                    break;
                default:
                    ByteToMsgQueue();
                    break;
            }
            // guiDisplayProcess runs on every pass whatever the type, so messages placed on the
            // display queue elsewhere, such as hex reads, are still drained.
            guiDisplayProcess();
        }
        #endregion

        #region File playback
        /// <summary>
        /// Plays a recorded log through the file playback path: every line
        /// "time\t(source)\tdata" is handed to File_DataReceived as it was recorded, so what the
        /// receiver sent (source 0) is framed and decoded again, while commands (1) and other
        /// lines are shown and logged as they are. The decoded messages then go to the log and
        /// the views. Returns the number of lines played.
        /// </summary>
        public int PlayBackFile(string path)
        {
            int played = 0;
            // The protocol state is reset first, so a partial frame left from earlier input is not
            // joined to the first played line.
            File_ResetProtocol();
            // ReadAllLines loads the whole file at once; a missing or unreadable file throws out
            // of this method before any line is played.
            foreach (string line in File.ReadAllLines(path))
            {
                // Blank or whitespace-only lines are skipped and are not counted in the result.
                if (line.Trim().Length == 0)
                    continue;
                CommonClassLibrary.CommonClass.MessageType type = CommonClassLibrary.CommonClass.MessageType.App;
                string timeStamp = string.Empty;
                string data = line;
                // Splitting into at most three parts keeps any tabs inside the data:
                // "12:00:01.123\t(0)\tA0 A2 00 02" gives the time "12:00:01.123", the source "(0)"
                // and the data "A0 A2 00 02".
                string[] parts = line.Split(new char[] { '\t' }, 3);
                int source;
                // A line that does not have this form, such as one with no tabs or with a source
                // like "x", is passed whole as data, with type App and an empty time.
                if (parts.Length == 3 && parts[1].StartsWith("(") && parts[1].EndsWith(")")
                    && int.TryParse(parts[1].Trim('(', ')'), out source))
                {
                    timeStamp = parts[0];
                    data = parts[2];
                    // Only the Rx and Download sources change the type; any other parsed source
                    // number keeps the line as App.
                    if (source == (int)CommonClassLibrary.CommonClass.MessageSource.Rx)
                        type = CommonClassLibrary.CommonClass.MessageType.Rx;
                    else if (source == (int)CommonClassLibrary.CommonClass.MessageSource.Download)
                        type = CommonClassLibrary.CommonClass.MessageType.Tx;
                }
                // The false argument and the empty string are passed in the same way for every
                // played line, recorded or not.
                File_DataReceived(type, data, false, string.Empty, timeStamp);
                // Draining the display queue after every line keeps it from holding the whole
                // file's messages at once.
                guiDisplayProcess();
                // Every non-blank line counts, whether or not it parsed as a recorded line.
                played++;
            }
            return played;
        }
        #endregion

        #region Sending
        /// <summary>
        /// Queues one command (hex or text, as the transmit type reads it) and sends the queue.
        /// The SPI link and the I2C link in Slave mode send from their own threads, and with
        /// SendFlag 1 the queue goes out after the next complete frame.
        /// </summary>
        public void WriteData(string msg)
        {
            // A null or empty command is dropped without being queued.
            if (string.IsNullOrEmpty(msg))
                return;
            // Enqueueing under _lockwrite keeps concurrent callers from corrupting the
            // non-thread-safe queue.
            lock (_lockwrite)
            {
                ToSendMsgQueue.Enqueue(msg);
            }
            // In each of these early returns the command has already been queued and only the
            // immediate send is skipped, so it goes out later from the path that mode uses.
            if (SendFlag == 1)
                return;
            if (_InputDeviceMode == CommonClassLibrary.CommonClass.InputDeviceModes.SPI)
                return;
            if (_InputDeviceMode == CommonClassLibrary.CommonClass.InputDeviceModes.I2C && CMC.HostAppAardvark.I2CTalkMode == CommMgrClass.Aardvark.I2CCommMode.Slave)
                return;
            // The parameterless overload sends what is in ToSendMsgQueue, including commands left
            // there by earlier deferred calls.
            WriteData();
        }
        #endregion
    }
}
