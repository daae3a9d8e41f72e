using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AardvarkI2CClassLibrary;
using SolraRel.Communication;

namespace CommMgrClassLibrary
{
    /// <summary>
    /// The host-side links of one CommunicationManager (its CMC): a TCP client, a TCP server and an
    /// Aardvark I2C/SPI adapter. Each is a SourceDevice, so the manager writes to whichever one its
    /// input mode selects.
    /// </summary>
    public class CommMgrClass
    {
        public TCPClientDevice HostAppClient = new TCPClientDevice();
        public TCPServerDevice HostAppServer = new TCPServerDevice();
        public AardvarkDevice HostAppAardvark = new AardvarkDevice();

        public CommunicationManager.TransmissionType RxCurrentTransmissionType = CommunicationManager.TransmissionType.GPS;
        public CommunicationManager.TransmissionType TxCurrentTransmissionType = CommunicationManager.TransmissionType.GP2;

        /// <summary>
        /// A link bytes can be sent to. The constants are the source numbers a log line carries for
        /// the receiver's second serial port and for the time transfer box.
        /// </summary>
        public abstract class SourceDevice
        {
            public const int UART2 = (int)CommonClassLibrary.CommonClass.MessageSource.UART2;
            public const int TTB = (int)CommonClassLibrary.CommonClass.MessageSource.TTB;

            public string ConnectErrorString = string.Empty;

            public abstract bool Open();
            public abstract bool IsOpen();
            public abstract void Close();
            public abstract void WriteData(byte[] data);
        }

        /// <summary>Modes of the Aardvark adapter.</summary>
        public static class Aardvark
        {
            /// <summary>
            /// The I2C role. Slave and I2C_Device_Master both reach the receiver through the
            /// adapter on the master port (I2CDevicePortNumMaster, I2CMasterAddress).
            /// </summary>
            public enum I2CCommMode
            {
                None_I2C = 0,
                Slave = 1,
                I2C_Device_Master = Slave,
                Master = 2,
                POLLING = 3,
                I2CSlaveMonitor = 4,
                I2CMasterMonitor = 5
            }

            public enum AadvarkCommMode
            {
                I2C_Mode = 0,
                I2C = I2C_Mode,
                SPI_Mode = 1,
                SPI = SPI_Mode,
                SPI_Targetboard = SPI_Mode,
                I2CMasterMonitor = 2
            }

            public enum SPIBitOrder
            {
                MSB = 0,
                LSB = 1,
                /// <summary>Clock idles low; data goes most significant bit first.</summary>
                ClockLow = 2
            }
        }

        /// <summary>TCP client of a host program: HostAppClient.</summary>
        public class TCPClientDevice : SourceDevice
        {
            public string TCPClientHostName = "localhost";
            public int TCPClientPortNum = 7000;

            private TcpClient _client;
            private NetworkStream _stream;

            /// <summary>The connection; the server side hands the client it accepted in here.</summary>
            public TcpClient TCPClient
            {
                get { return _client; }
                set
                {
                    _client = value;
                    _stream = null;
                }
            }

            /// <summary>The client accepted by the TCP server, which is the same connection.</summary>
            public TcpClient TcpServerClient
            {
                get { return _client; }
            }

            public NetworkStream TCPClientStream
            {
                get
                {
                    if (_stream == null && _client != null && _client.Connected)
                        _stream = _client.GetStream();
                    return _stream;
                }
            }

            public override bool Open()
            {
                try
                {
                    Close();
                    TcpClient client = new TcpClient();
                    client.Connect(TCPClientHostName, TCPClientPortNum);
                    TCPClient = client;
                    ConnectErrorString = string.Empty;
                    return true;
                }
                catch (Exception e)
                {
                    ConnectErrorString = e.Message;
                    return false;
                }
            }

            public override bool IsOpen()
            {
                return _client != null && _client.Connected;
            }

            public override void Close()
            {
                if (_stream != null)
                    _stream.Close();
                if (_client != null)
                    _client.Close();
                TCPClient = null;
            }

            public override void WriteData(byte[] data)
            {
                NetworkStream stream = TCPClientStream;
                if (stream != null && data != null)
                    stream.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// TCP server a host program connects to: HostAppServer. Open makes the listener;
        /// CommunicationManager starts it and accepts the client on its own thread.
        /// </summary>
        public class TCPServerDevice : SourceDevice
        {
            public string TCPServerHostName = "localhost";
            public int TCPServerPortNum = 7000;
            public TcpListener TCPServerListner;
            public Thread TCPServerListenerThread;
            public bool IsTCPServerConnected;
            public NetworkStream TCPServerStream;

            public override bool Open()
            {
                try
                {
                    IPAddress address = IPAddress.Any;
                    if (!string.IsNullOrEmpty(TCPServerHostName))
                    {
                        IPAddress[] addresses = Dns.GetHostAddresses(TCPServerHostName);
                        address = Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork) ?? addresses[0];
                    }
                    TCPServerListner = new TcpListener(address, TCPServerPortNum);
                    ConnectErrorString = string.Empty;
                    return true;
                }
                catch (Exception e)
                {
                    ConnectErrorString = e.Message;
                    return false;
                }
            }

            public override bool IsOpen()
            {
                return TCPServerListner != null;
            }

            public override void Close()
            {
                if (TCPServerStream != null)
                    TCPServerStream.Close();
                TCPServerStream = null;
                if (TCPServerListner != null)
                    TCPServerListner.Stop();
                TCPServerListner = null;
                IsTCPServerConnected = false;
            }

            public override void WriteData(byte[] data)
            {
                if (IsTCPServerConnected && TCPServerStream != null && data != null)
                    TCPServerStream.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Aardvark I2C/SPI adapter: HostAppAardvark. For I2C the adapter on I2CDevicePortNum is the
        /// slave the receiver writes to (I2CSlaveAddress); in Slave mode a second adapter on
        /// I2CDevicePortNumMaster polls the receiver as master at I2CMasterAddress. For SPI the
        /// adapter on SPIDevicePortNum is the master.
        /// </summary>
        public class AardvarkDevice : SourceDevice
        {
            public Aardvark.AadvarkCommMode AadvarkWorkMode = Aardvark.AadvarkCommMode.I2C_Mode;
            public Aardvark.I2CCommMode I2CTalkMode = Aardvark.I2CCommMode.None_I2C;

            public int I2CDevicePortNum;
            public int I2CDevicePortNumMaster;
            public int I2CSlaveAddress = 0x62;
            public int I2CMasterAddress = 0x60;
            public int I2CBitRate = 400;
            public int I2CHandle;
            public int I2CHandleMaster;
            public int I2C_SLAVE_WRITE_STATE;
            public bool I2C_SLAVE_READ_DONE;

            public int SPIDevicePortNum;
            public int SPIHandle;
            public int SPI_Mode;
            public int SPI_BitRate = 1000;
            public int SPI_Delay;
            public int SPI_Length = 2;
            public byte[] SPI_Clock = new byte[] { 0xA7, 0xB4 };
            public Aardvark.SPIBitOrder SPI_BitOrder = Aardvark.SPIBitOrder.MSB;

            private const int MaxSlaveBytes = 65535;

            private bool IsSpi
            {
                get { return AadvarkWorkMode == Aardvark.AadvarkCommMode.SPI_Mode; }
            }

            private bool UsesMasterPort
            {
                get { return I2CTalkMode == Aardvark.I2CCommMode.Slave; }
            }

            /// <summary>Opens the adapter(s) the mode needs.</summary>
            public override bool Open()
            {
                if (IsSpi)
                {
                    SPIHandle = AardvarkApi.aa_open(SPIDevicePortNum);
                    return Opened(SPIHandle, SPIDevicePortNum);
                }
                I2CHandle = AardvarkApi.aa_open(I2CDevicePortNum);
                if (!Opened(I2CHandle, I2CDevicePortNum))
                    return false;
                if (UsesMasterPort)
                {
                    I2CHandleMaster = AardvarkApi.aa_open(I2CDevicePortNumMaster);
                    if (!Opened(I2CHandleMaster, I2CDevicePortNumMaster))
                    {
                        Close();
                        return false;
                    }
                }
                else
                {
                    I2CHandleMaster = I2CHandle;
                }
                return true;
            }

            private bool Opened(int handle, int port)
            {
                if (handle > 0)
                {
                    ConnectErrorString = string.Empty;
                    return true;
                }
                ConnectErrorString = string.Format("Aardvark port {0}: {1}", port, AardvarkApi.aa_status_string(handle));
                return false;
            }

            /// <summary>
            /// Configures the open adapter for the mode. Returns a description of the link, or text
            /// starting with "ERROR" when the adapter refuses a setting.
            /// </summary>
            public string init()
            {
                int status;
                if (IsSpi)
                {
                    status = AardvarkApi.aa_configure(SPIHandle, AardvarkApi.AA_CONFIG_SPI_I2C);
                    if (status >= 0)
                        status = AardvarkApi.aa_spi_configure(SPIHandle, (SPI_Mode >> 1) & 1, SPI_Mode & 1,
                            SPI_BitOrder == Aardvark.SPIBitOrder.LSB ? 1 : 0);
                    if (status >= 0)
                        status = AardvarkApi.aa_spi_bitrate(SPIHandle, SPI_BitRate);
                    return Result(status, "SPI: " + SPIDevicePortNum);
                }
                status = AardvarkApi.aa_configure(I2CHandle, AardvarkApi.AA_CONFIG_SPI_I2C);
                if (status >= 0)
                    status = AardvarkApi.aa_i2c_bitrate(I2CHandle, I2CBitRate);
                if (status >= 0)
                    status = AardvarkApi.aa_i2c_slave_enable(I2CHandle, I2CSlaveAddress, 0, 0);
                if (status >= 0 && I2CHandleMaster != I2CHandle)
                {
                    status = AardvarkApi.aa_configure(I2CHandleMaster, AardvarkApi.AA_CONFIG_SPI_I2C);
                    if (status >= 0)
                        status = AardvarkApi.aa_i2c_bitrate(I2CHandleMaster, I2CBitRate);
                }
                return Result(status, "I2C: " + I2CDevicePortNum + ":" + I2CSlaveAddress);
            }

            private string Result(int status, string link)
            {
                if (status < 0)
                {
                    ConnectErrorString = AardvarkApi.aa_status_string(status);
                    return "ERROR: " + link + " " + ConnectErrorString;
                }
                return link;
            }

            public override bool IsOpen()
            {
                return IsSpi ? SPIHandle > 0 : I2CHandle > 0;
            }

            public override void Close()
            {
                if (I2CHandleMaster > 0 && I2CHandleMaster != I2CHandle)
                    AardvarkApi.aa_close(I2CHandleMaster);
                if (I2CHandle > 0)
                    AardvarkApi.aa_close(I2CHandle);
                if (SPIHandle > 0)
                    AardvarkApi.aa_close(SPIHandle);
                I2CHandle = I2CHandleMaster = SPIHandle = 0;
            }

            /// <summary>Sends bytes to the receiver: an SPI transfer, or an I2C master write.</summary>
            public override void WriteData(byte[] data)
            {
                if (data == null || !IsOpen())
                    return;
                if (IsSpi)
                {
                    AardvarkApi.aa_spi_write(SPIHandle, data.Length, data, data.Length, new byte[data.Length]);
                    return;
                }
                short written = 0;
                AardvarkApi.aa_i2c_write_ext(I2CHandleMaster, I2CMasterAddress, AardvarkI2cFlags.AA_I2C_NO_FLAGS, data.Length, data, ref written);
            }
        }
    }
}
