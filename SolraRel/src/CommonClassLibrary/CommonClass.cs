namespace CommonClassLibrary
{
    /// <summary>
    /// The program's shared enums and the message text box, as nested types. Files that name them
    /// without "CommonClass." import them with "using static CommonClassLibrary.CommonClass;".
    /// </summary>
    public partial class CommonClass
    {
        /// <summary>
        /// The link a CommunicationManager talks to its receiver over. The files spell several modes
        /// in more than one way; each mode has one member and the other spellings are the same value.
        /// </summary>
        public enum InputDeviceModes
        {
            /// <summary>Serial port (COM).</summary>
            UART = 0,
            COMMode = UART,
            ComPort = UART,
            COMPort = UART,
            Serial = UART,

            /// <summary>TCP/IP client of the host program.</summary>
            TCPIP_CLIENT = 1,
            TCPClient = TCPIP_CLIENT,
            TCPClientMode = TCPIP_CLIENT,
            HostAppCommMgr_Client = TCPIP_CLIENT,

            /// <summary>TCP/IP server the host program connects to.</summary>
            TCPIP_SERVER = 2,
            TCPServer = TCPIP_SERVER,
            TCPServerMode = TCPIP_SERVER,
            HostAppCommMgr_Server = TCPIP_SERVER,

            /// <summary>I2C through the Aardvark adapter.</summary>
            I2C = 3,
            I2CMode = I2C,
            HostAppCommMgr_Aardvark = I2C,

            /// <summary>SPI through the adapter.</summary>
            SPI = 4,
            SPIApp = SPI,

            /// <summary>Diagnostic (HDLC) link through the QXDM automation window.</summary>
            QXDM = 5,
            QxdmAutoMode = QXDM,
            Diag = QXDM,

            /// <summary>Mobile link (Qmux), answered from the adapter's handle.</summary>
            HostAppCommMgr_Mobile = 6,
            QmuxMode = HostAppCommMgr_Mobile,

            HYSTERSIS = 7,
            FILEPLAYBACK = 8,
            FTDI = 9
        }

        /// <summary>
        /// What a queued or displayed message is; it picks the colour a display shows it in.
        /// RawByte is 2, the value the raw byte view is written with.
        /// </summary>
        public enum MessageType
        {
            Normal = 0,
            Incoming = 1,
            RawByte = 2,
            Rx,
            Tx,
            Input,
            Output,
            IO,
            Info,
            Debug,
            Response,
            App,
            Data,
            Error,
            MivoMex_Command,
            Black,
            Red
        }

        /// <summary>
        /// Where a message came from; the number is written in brackets in every logged line,
        /// "(0)" for what the receiver sent, "(1)" for what was sent to it, "(255)" for the
        /// program's own notes.
        /// </summary>
        public enum MessageSource
        {
            /// <summary>Sent by the receiver.</summary>
            Rx = 0,
            FromGPS = Rx,
            OSP = Rx,
            UART = Rx,

            /// <summary>Sent to the receiver.</summary>
            Download = 1,
            InputChan = Download,
            SolraRel = Download,
            Igniter = Download,

            /// <summary>The second serial port of the receiver.</summary>
            UART2 = 2,

            /// <summary>The external aiding box.</summary>
            TTB = 3,

            /// <summary>The program's own messages.</summary>
            AppError = 255,
            UNDEFINED = AppError
        }

        /// <summary>The receiver chip family.</summary>
        public enum ProductType
        {
            Unknow = 0,
            SIRFII,
            SIRFIV,
            SIRFV,
            SIRFV_JAMMER_RF_PORT,
            STAR2,
            GSD4e,
            GSD5LPe,
            MIVOMEX3,
            HD6100,
            Hammerhead,
            WarpSGP,
            WIDGET4E,
            SiRFWIix,
            SiRFLPX,
            Telematics,
            SolraRel
        }

        /// <summary>Location methods of a position request.</summary>
        public static class LocMethodCode
        {
            /// <summary>The receiver answers with measurements (method 0).</summary>
            public const byte CLASSIC_MODE = 0;
        }

        /// <summary>Which low power settings a device takes.</summary>
        public enum DeviceVersion
        {
            DEFAULT_DEVICE = 0
        }
    }
}
