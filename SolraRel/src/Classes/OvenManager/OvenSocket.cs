/*
 * Keeps one TCP connection to an oven controller at a configured IPv4 address and port and
 * exchanges ASCII command strings with it. Connect must succeed before either send method is used,
 * since both write through the socket it creates. Oven_Send_Receive waits a second after sending
 * and then reads one reply of up to 128 bytes; Oven_Send only writes and waits. Socket errors are
 * reported through NotifySocketAbort rather than thrown, and Dispose closes the socket.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace SolraRel.Classes.OvenManager
{
    public class OvenSocket : IDisposable
    {
        private const int SEC = 1000;
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern void OutputDebugString(string message);
        /// <summary>
        /// Calls are compiled away unless DEBUG is defined, so release builds emit no debug output.
        /// </summary>
        [Conditional("DEBUG")]
        public void OvenDebugString(string str)
        {
            OutputDebugString(str);
        }
        private string _IPAddress = string.Empty;
        #region Oven Socket Event

        public event OvenAbortEventHandler NotifySocketAbort;
        #endregion
        #region Properties
        /// <summary>
        /// A new address takes effect on the next Connect; an open socket keeps its current peer.
        /// </summary>
        public string IPAddress
        {
            get { return _IPAddress; }
            set
            {
                _IPAddress = value;
            }
        }

        public int Port
        {
            get { return _Port; }
            set { _Port = value; }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Constructor for Oven Socket
        /// </summary>
        /// <param name="ipAddress">IP Address of Oven</param>
        /// <param name="port">IP port of Oven</param>
        public OvenSocket(string ipAddress, int port)
        {
            _IPAddress = ipAddress;
            _Port = port;
        }

        /// <summary>
        /// Connect to Oven for test..
        /// </summary>
        /// <returns>Connection Status</returns>
        public Boolean Connect()
        {
            try
            {
                // Missing settings make Connect return false without raising NotifySocketAbort.
                if (_IPAddress == string.Empty || _Port == 0)
                    return false;

                ovenSocket = new Socket(AddressFamily.InterNetwork,
                    SocketType.Stream, ProtocolType.Tcp);
                ovenSocket.Connect(IPAddress, Port);
            }
            catch (SocketException)
            {
                // The event is raised with null event arguments; only SocketException is caught,
                // so other exceptions reach the caller.
                if (NotifySocketAbort != null) NotifySocketAbort(this, null);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Send and Receive Method for between Tester and Oven..
        /// </summary>
        /// <param name="strCommand">Send Command String to Oven</param>
        /// <returns>Receive String from Oven..</returns>
        public string Oven_Send_Receive(string strCommand)
        {
            string strRecevie = string.Empty;
            try
            {
                byte[] sendCommand = Encoding.ASCII.GetBytes(strCommand);

                ovenSocket.Send(sendCommand);
                // Set before Receive, so a reply that does not arrive within ten seconds ends in a
                // SocketException and an empty result.
                ovenSocket.ReceiveTimeout = (10 * SEC); /* Time out 10 seconds */

                // Wait for receiving Data for Oven..
                System.Threading.Thread.Sleep(SEC);

                byte[] receive = new Byte[128];

                // Receive returns whatever has arrived, up to 128 bytes; a longer reply stays in
                // the socket and comes back on the next read, and zero bytes from a closed peer
                // gives an empty string.
                int intReceive = ovenSocket.Receive(receive);

                 strRecevie = Encoding.ASCII.GetString(receive,0,intReceive);

            }
            catch (SocketException)
            {
                if (NotifySocketAbort != null) NotifySocketAbort(this, null);
                return string.Empty;
            }
         
            return strRecevie;
        }

        /// <summary>
        /// Sending a Only Oven..
        /// </summary>
        /// <param name="strCommand">String of Command</param>
        public void Oven_Send(string strCommand)
        {
            byte[] sendCommand = Encoding.ASCII.GetBytes(strCommand);
            try
            {
                ovenSocket.Send(sendCommand);
                // Wait for receiving Data for Oven..
                System.Threading.Thread.Sleep(SEC);
            }
            catch (SocketException)
            {
                if (NotifySocketAbort != null) NotifySocketAbort(this, null);
                // Unlike the other methods, a send failure here also shows a message box after the
                // event is raised.
                System.Windows.Forms.MessageBox.Show("Socket Exception while Sending",
                    "Selnevik - OvenSocket");
            }
        }

        /// <summary>
        /// Closing Socket..
        /// </summary>
        public void CloseSocket()
        {
            // Does nothing if Connect never created a socket; the field is not cleared afterwards,
            // and a later Connect replaces it.
            if (ovenSocket == null)
                return;
            ovenSocket.Close();
            ovenSocket.Dispose();
        }
        #endregion


        #region IDispose
        bool disposed = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.CloseSocket();
                }
            }
            this.disposed = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Created anew on every Connect call that gets past the address and port check; null
        /// before that.
        /// </summary>
        private Socket ovenSocket = null;

        /// <summary>
        /// Zero makes Connect return false.
        /// </summary>
        private int _Port;
    }
}
