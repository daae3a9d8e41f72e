/*
 * Opens Aardvark-based I2C and SPI links and TCP/IP links through one shared sequence, then runs a
 * receive loop per transport on worker threads that append incoming bytes to _inDataBytes under
 * _dataReadLock. Each Open method parses the string serial settings into comPort, derives a port
 * name from the Aardvark or TCP settings in CMC, stores it in _sourceDeviceName, calls
 * SetupRxCtrl, and reports the connection in the debug log and window title. The script setup
 * methods fill in the Aardvark settings that those names and loops read. The loops run until
 * _closing is set and idle until AutoDetectProtocolAndBaudDone and I2CModeSwitchDone are true.
 * When sending, they drain ToSendMsgQueue under _lockwrite and post each message to DisplayQueue
 * and MessageSequencesQueue.
 */
using System;
using System.Threading;
using System.IO.Ports;
using System.Timers;

using SolraRel.General;

using CommonClassLibrary;
using CommMgrClassLibrary;
using CommonUtilsClassLibrary;
using AardvarkI2CClassLibrary;

namespace SolraRel.Communication
{
    public partial class CommunicationManager : IDisposable
    {
        /// <summary>
        /// Copies the current link identity into m_TestSetup. The interface text joins port name
        /// and baud rate with an underscore, so port "I2C1" at baud "115200" becomes "I2C1_115200".
        /// </summary>
        public void UpdateTestSetup()
        {
            m_TestSetup.RXCommIntf = string.Format("{0}_{1}", _portName, _baudRate);
            m_TestSetup.RxSN = _rxName;
            m_TestSetup.RXProductType = ProductFamily.ToString();
        }

        #region Open a serial port or TCP/IP connection

        /// <summary>
        /// Opens I2C.
        /// </summary>
        /// <returns></returns>
        public bool OpenI2C()
        {
            // Any parse failure below lands in the catch, is reported through ErrorPrint and makes
            // the method return false before the port name is changed. This covers non-numeric
            // baud rate or data bits, and stop-bit or parity text that is not a member of its
            // enum.
            try
            {
                comPort.BaudRate = int.Parse(_baudRate);
                comPort.DataBits = int.Parse(_dataBits);
                comPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), _stopBits);
                comPort.Parity = (Parity)Enum.Parse(typeof(Parity), _parity);

                //Setup the COM port settings for I2C mode
                if (_InputDeviceMode == CommonClassLibrary.CommonClass.InputDeviceModes.I2C)
                {
                    // In I2C mode the port name follows the talk mode: I2C_Device_Master uses the
                    // master port, and any other mode uses the plain device port. ScriptSetupI2C
                    // sets the master port to the device port plus one, so device port 1 gives
                    // "I2C2" in master talk mode and "I2C1" otherwise. Outside I2C mode, _portName
                    // keeps the value it already held.
                    if (CMC.HostAppAardvark.I2CTalkMode == CommMgrClass.Aardvark.I2CCommMode.I2C_Device_Master)
                    {
                        _portName = "I2C" + CMC.HostAppAardvark.I2CDevicePortNumMaster.ToString();
                        _portNum = CMC.HostAppAardvark.I2CDevicePortNumMaster.ToString();
                    }
                    else
                    {
                        _portName = "I2C" + CMC.HostAppAardvark.I2CDevicePortNum.ToString();
                        _portNum = CMC.HostAppAardvark.I2CDevicePortNum.ToString();
                    }
                }
                // Both comPort and _sourceDeviceName receive the derived name before SetupRxCtrl
                // is called, so anything it reads from them already holds the new name.
                comPort.PortName = _portName;
                _sourceDeviceName = _portName;

                // A false result from SetupRxCtrl ends the open with false and skips the log line
                // and title update. An exception thrown inside it is caught below.
                if (!this.SetupRxCtrl())
                    return false;

                string text = "I2C opened at " + DateTime.Now;
                DebugPrint(CommonClassLibrary.CommonClass.MessageType.App, text);

                // The title is stored even when no handler is attached, so _myWindowTitle holds
                // the new title either way.
                _myWindowTitle = "Main " + _portName + ": Connected";
                // updateWindowTitle is optional; the window title updates only when a handler is set.
                if (updateWindowTitle != null)
                {
                    updateWindowTitle(_myWindowTitle);
                }

                return true;
            }
            catch (System.Exception err)
            {
                ErrorPrint(err.Message);
                return false;
            }
        }

        /// <summary>
        /// Opens SPI port.
        /// </summary>
        /// <returns></returns>
        public bool OpenSPI()
        {
            // Follows the same sequence as OpenI2C: settings are parsed first, so bad settings
            // fail before any name changes, and every exception is reported and turned into false.
            try
            {
                comPort.BaudRate = int.Parse(_baudRate);
                comPort.DataBits = int.Parse(_dataBits);
                comPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), _stopBits);
                comPort.Parity = (Parity)Enum.Parse(typeof(Parity), _parity);

                //Setup the ports for SPI mode
                if (_InputDeviceMode == CommonClassLibrary.CommonClass.InputDeviceModes.SPI)
                {
                    // Only SPI mode renames the port, so SPI device port 0 gives "SPI0". Other
                    // modes keep the existing _portName.
                    _portName = "SPI" + CMC.HostAppAardvark.SPIDevicePortNum.ToString();
                    _portNum = CMC.HostAppAardvark.SPIDevicePortNum.ToString();
                }

                comPort.PortName = _portName;
                _sourceDeviceName = _portName;

                if (!this.SetupRxCtrl())
                    return false;

                string text = "SPI opened at " + DateTime.Now;
                DebugPrint(CommonClassLibrary.CommonClass.MessageType.App, text);

                _myWindowTitle = "Main " + _portName + ": Connected";
                if (updateWindowTitle != null)
                {
                    updateWindowTitle(_myWindowTitle);
                }

                return true;
            }
            catch (System.Exception err)
            {
                ErrorPrint(err.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets up TCP/IP port
        /// </summary>
        /// <returns></returns>
        public bool OpenTCPIP()
        {
            try
            {
                // The serial settings are parsed even for TCP/IP, so they must still hold
                // parseable values or the open fails.
                comPort.BaudRate = int.Parse(_baudRate);
                comPort.DataBits = int.Parse(_dataBits);
                comPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), _stopBits);
                comPort.Parity = (Parity)Enum.Parse(typeof(Parity), _parity);

                //Setup the TCP/IP ports for both the client (as client) and server (as client) modes 
                if (_InputDeviceMode == CommonClassLibrary.CommonClass.InputDeviceModes.TCPClient)
                {
                    // Client and server modes each take their port number from their own CMC
                    // section, so client port 5000 gives "TCP5000". Any other mode leaves
                    // _portName unchanged.
                    _portName = "TCP" + CMC.HostAppClient.TCPClientPortNum.ToString();
                    _portNum = CMC.HostAppClient.TCPClientPortNum.ToString();
                }
                else if (_InputDeviceMode == CommonClassLibrary.CommonClass.InputDeviceModes.TCPServer)
                {
                    _portName = "TCP" + CMC.HostAppServer.TCPServerPortNum.ToString();
                    _portNum = CMC.HostAppServer.TCPServerPortNum.ToString();
                }

                comPort.PortName = _portName;
                _sourceDeviceName = _portName;

                if (!this.SetupRxCtrl())
                    return false;

                string text = "TCP/IP opened at " + DateTime.Now;
                DebugPrint(CommonClassLibrary.CommonClass.MessageType.App, text);
                // Unlike the I2C and SPI opens, the TCP/IP open also writes its line to _log.
                _log.WriteLine(text);
                
                _myWindowTitle = "Main " + _portName + ": Connected";
                if (updateWindowTitle != null)
                {
                    updateWindowTitle(_myWindowTitle);
                }

                return true;
            }
            catch (System.Exception err)
            {
                ErrorPrint(err.Message);
                return false;
            }
        }




        /// <summary>
        /// Listen for the client to connect, while in this blocking mode.
        /// TCP/IP
        /// </summary>
        public void ListenForClientToConnect()
        {
            // Returns at once, because clients are accepted on a new thread. That thread is marked
            // as background, so it does not keep the process running after the foreground threads
            // end.
            CMC.HostAppServer.TCPServerListenerThread = new Thread(new ThreadStart(ListenForClients));
            CMC.HostAppServer.TCPServerListenerThread.IsBackground = true;
            CMC.HostAppServer.TCPServerListenerThread.Start();
        }

        /// <summary>
        /// Listens for a client to connect
        /// TCP/IP
        /// </summary>
        private void ListenForClients()
        {
            
            // The connected flag is cleared before the listener starts, so it reads false until
            // the first client is accepted.
            CMC.HostAppServer.IsTCPServerConnected = false;
            CMC.HostAppServer.TCPServerListner.Start();

            // Each pass blocks in AcceptTcpClient. After an accept, the client and stream fields
            // are reassigned, so a reconnecting client replaces the previous one.
            while (true)
            {
                Console.WriteLine("Waiting for connection...");

                //Blocks until a client has connected to the server
                CMC.HostAppClient.TCPClient = CMC.HostAppServer.TCPServerListner.AcceptTcpClient();
                Console.WriteLine("Connection accepted.");

                CMC.HostAppServer.IsTCPServerConnected = true;

                //Get the stream to be used for communicating with the client
                CMC.HostAppServer.TCPServerStream = CMC.HostAppClient.TcpServerClient.GetStream();

                // One receive thread serves all accepted connections; it reads in a loop until
                // _closing is set.
                if (_tcpipDataProcessThread == null || !_tcpipDataProcessThread.IsAlive)
                {
                    // A receive thread is created only when none exists or the previous one has
                    // ended, so repeated accepts share one OnInputTimerEvent_TCPIP loop instead of
                    // starting one per client.
                    _tcpipDataProcessThread = new Thread(OnInputTimerEvent_TCPIP);
                    _tcpipDataProcessThread.Start();
                }

                //The receive thread is already running, so only start it once and keep
                //listening so a client can reconnect without multiple threads running
                if (_closing)
                    return;
            }
        }

        #endregion

        #region Script Commands

        /// <summary>
        /// Configures the Aardvark for I2C from a script, using inport as the device port and
        /// inport + 1 as the master port (port 3 gives master port 4); the slave and master
        /// addresses are fixed. Passing true for isSlave selects the I2C_Device_Master talk mode,
        /// and false selects None_I2C. The port name then comes from whichever port that talk mode
        /// uses.
        /// </summary>
        public void ScriptSetupI2C(int inport, bool isSlave)
        {
            CMC.HostAppAardvark.AadvarkWorkMode = CommMgrClass.Aardvark.AadvarkCommMode.I2C_Mode;
            InputDeviceMode = CommonClassLibrary.CommonClass.InputDeviceModes.I2C;
            // Any exception during setup is swallowed without a report, and the settings applied
            // before it stay in place.
            try
            {
                CMC.HostAppAardvark.I2CDevicePortNum = Convert.ToInt32(inport);
                CMC.HostAppAardvark.I2CDevicePortNumMaster = Convert.ToInt32(inport+1);
                CMC.HostAppAardvark.I2CSlaveAddress = 0x62;
                CMC.HostAppAardvark.I2CMasterAddress = 0x60;
                if (isSlave)
                {
                    CMC.HostAppAardvark.I2CTalkMode = CommMgrClass.Aardvark.I2CCommMode.I2C_Device_Master;
                }
                else
                {
                    CMC.HostAppAardvark.I2CTalkMode = CommMgrClass.Aardvark.I2CCommMode.None_I2C;
                }
                if (CMC.HostAppAardvark.I2CTalkMode == CommMgrClass.Aardvark.I2CCommMode.I2C_Device_Master)
                {
                    PortName = "I2C" + CMC.HostAppAardvark.I2CDevicePortNumMaster.ToString();
                    String oldName = "I2C" + inport.ToString();
                    // In master talk mode the name moves from "I2C{inport}" to "I2C{inport+1}".
                    // When only the old key exists, the PortManager registered under it is moved
                    // to the new key. When the new key already exists or the old one is missing,
                    // the hash is left as it is.
                    if(!clsGlobal.g_objfrmMDIMain.PortManagerHash.ContainsKey(PortName) &&
                        clsGlobal.g_objfrmMDIMain.PortManagerHash.ContainsKey(oldName))
                    {
                        PortManager portManager = (PortManager)(clsGlobal.g_objfrmMDIMain.PortManagerHash[oldName]);
                        clsGlobal.g_objfrmMDIMain.PortManagerHash.Remove(oldName);
                        clsGlobal.g_objfrmMDIMain.PortManagerHash.Add(PortName, portManager);
                    }
                }
                else
                {
                    // Other talk modes name the port after the device port itself.
                    PortName = "I2C" + CMC.HostAppAardvark.I2CDevicePortNum.ToString();
                }
            }
            catch { }
        }
        #endregion
        

        /// <summary>
        /// Method to handle I2C mode receive messages
        /// As of 09/04/2014, Slave I2C mode functionality has been added to this method.
        /// </summary>
        private void OnInputTimerEvent_MultiMasterI2C()
        {
            // Runs on its own thread until _closing is set. Each pass waits for the detection and
            // mode-switch flags, then drains every pending asynchronous Aardvark event before
            // sleeping 10 ms.
            while (true)
            {
                if (_closing)
                    return;

                if (!AutoDetectProtocolAndBaudDone || !I2CModeSwitchDone)
                {
                    Thread.Sleep(10);
                    continue;
                }                    

                try
                {
                    if (CMC.HostAppAardvark.IsOpen())
                    {
                        // A new receive buffer of this size is allocated on every pass while the
                        // device is open.
                        int maxRxBytes = 32768;

                        int timeout = 500;
                        byte status = 0;
                        byte[] rxBytes = new byte[maxRxBytes];
                        string errMsg = string.Empty;

                        //Use aa_async_poll() to determine if anything is available to receive
                        int mode = AardvarkApi.aa_async_poll(CMC.HostAppAardvark.I2CHandle, timeout);
                        // The first poll waits up to timeout (500 ms) for an event. The later
                        // polls at the end of this loop pass 0, so the loop keeps taking events
                        // that are already queued and stops as soon as AA_ASYNC_NO_DATA comes
                        // back.
                        while (mode != (int)AA_STATUS.AA_ASYNC_NO_DATA)
                        {
                            if (mode == (int)AA_STATUS.AA_ASYNC_I2C_READ)
                            {
                                //Use aa_i2c_slave_read() to retrieve the data from the device
                                int bytesRead = AardvarkApi.aa_i2c_slave_read(CMC.HostAppAardvark.I2CHandle, ref status, (short)maxRxBytes, rxBytes);
                                // A negative count is an error code and is logged with its status
                                // text. The copy loop below then adds nothing, because its bound
                                // is negative.
                                if (bytesRead < 0)
                                {
                                    errMsg = string.Format("I2C: mode:{0}, error(Rx read): {1}", (int)mode, AardvarkApi.aa_status_string(bytesRead));
                                    ErrorPrint(errMsg);
                                }

                                // Bytes are appended under _dataReadLock, the same lock every
                                // receive loop here takes before touching _inDataBytes.
                                lock (_dataReadLock)
                                {
                                    //NOTE: may be a more efficient way to passing rxBytes directly
                                    //Obtain the data bytes from the read and place into a publically configured data read queue
                                    for (int i = 0; i < bytesRead; i++)
                                    {
                                        _inDataBytes.Add(rxBytes[i]);
                                    }
                                }
                            }
                            else if (mode == (int)AA_STATUS.AA_ASYNC_SPI)
                            {
                                // An SPI event on the I2C handle is read into the buffer, left
                                // unused and logged as an error.
                                AardvarkApi.aa_spi_slave_read(CMC.HostAppAardvark.I2CHandle, (short)maxRxBytes, rxBytes);
                                errMsg = string.Format("I2C: mode:{0}, error(Rx read)", (int)mode);
                                ErrorPrint(errMsg);
                            }
                            else if (mode == (int)AA_STATUS.AA_ASYNC_I2C_WRITE)
                            {
                                //Use aa_i2c_slave_write_stats() to retrieve write status
                                int statusCode = AardvarkApi.aa_i2c_slave_write_stats(CMC.HostAppAardvark.I2CHandle);
                                // A failed write-statistics query only delays the next poll by 10
                                // ms; the event is otherwise ignored.
                                if (statusCode < 0)
                                {
                                    Thread.Sleep(10);
                                }
                            }
                            else
                            {
                                // Any other status is logged and ends draining for this pass. The
                                // outer loop polls again after its own 10 ms sleep.
                                errMsg = string.Format("I2C: mode:{0}, error: No asynchronous data", mode);
                                ErrorPrint(errMsg);
                                Thread.Sleep(10);
                                break;
                            }

                            mode = AardvarkApi.aa_async_poll(CMC.HostAppAardvark.I2CHandle, 0);
                        }
                    }
                }
                catch (System.Exception err)
                {
                    // Exceptions are logged only while the manager is not closing, so errors
                    // during shutdown stay quiet. In either case the loop goes on to its next
                    // pass.
                    if (!_closing)
                    {
                        string errMsg = "CommunicationManager: OnInputTimerEvent() I2C - " + err.ToString();
                        ErrorPrint(errMsg);
                    }
                }

                Thread.Sleep(10); //10mS between polls
            }
        }

        /// <summary>
        /// Fires once, 62 ms after OnInputTimerEvent_SlaveI2C starts a cycle. Clearing IsTimerOn
        /// lets that loop start the next cycle, and it makes the write engine of a cycle still in
        /// progress return early.
        /// </summary>
        private void timerElapsed(object source, ElapsedEventArgs e)
        {
            clsGlobal.IsTimerOn = false;
        }

        /// <summary>
        /// Runs one read/write cycle of the slave I2C engine for OnInputTimerEvent_SlaveI2C. Unless
        /// a queued message is ready to send, it reads up to 899 bytes at the master address into
        /// _inDataBytes. Then, if the cycle's 62 ms window is still open, it writes every queued
        /// message to that address and logs each one for display. I2C_SLAVE_READ_DONE carries the
        /// read result to the write engine. I2C_SLAVE_WRITE_STATE is 1 after a write call that
        /// returned and 2 after one that threw.
        /// </summary>
        private void readAndWriteDataSlaveI2C()
        {
            try
            {
                // The read asks for 899 bytes into a 900-byte buffer, so even a full read leaves
                // one spare byte.
                short maxRxBytes = 899;
                int bufferSize = 900;
                byte[] rxBytes = new byte[bufferSize];
                short bytesRead = 0;
                int status = 0;


                //Set I2C Bus Timeout
                AardvarkApi.aa_i2c_bus_timeout(CMC.HostAppAardvark.I2CHandleMaster, 62);

                //Read Engine Only if To Send Message Queue is Zero
                bool writePending = false;
                // A write takes the place of a read only when messages are queued, the write state
                // is 0 and sending is allowed (OK_TO_SEND, or SendFlag equal to 2). In that case
                // the bus is freed and READ_DONE is set so the write engine may run.
                if (ToSendMsgQueue.Count > 0 && CMC.HostAppAardvark.I2C_SLAVE_WRITE_STATE == 0)
                {
                    if (OK_TO_SEND || SendFlag ==2)
                    {
                        AardvarkApi.aa_i2c_free_bus(CMC.HostAppAardvark.I2CHandleMaster);
                        CMC.HostAppAardvark.I2C_SLAVE_READ_DONE = true;
                        writePending = true;
                    }
                }

                if (!writePending)
                {
                    //Use aa_i2c_read_ext() to retrieve the data from the device... addressed to Master
                    status = AardvarkApi.aa_i2c_read_ext(CMC.HostAppAardvark.I2CHandleMaster, (short)CMC.HostAppAardvark.I2CMasterAddress,
                                                    0, maxRxBytes, rxBytes, ref bytesRead);
                }
                
                // When the read is skipped for a pending write, status keeps its initial 0 for
                // this check. Any other failing status clears READ_DONE, which blocks the write
                // engine for this cycle. It also logs the status text and frees the bus; when the
                // API gives no text, HelperFunctions.GetStatusCodeI2C supplies it.
                if (status != (int)AardvarkApi.aa_status_codes.AA_OK)
                {
                    CMC.HostAppAardvark.I2C_SLAVE_READ_DONE = false;
                    //Parse Status Codes!
                    string statusStr = AardvarkApi.aa_status_string(status);
                    if (string.IsNullOrEmpty(statusStr))
                        statusStr = SolraRel.Utilities.HelperFunctions.GetStatusCodeI2C(status);
                    statusStr = string.Format("I2C Status Code = {0}", statusStr);
                    ErrorPrint(statusStr);
                    AardvarkApi.aa_i2c_free_bus(CMC.HostAppAardvark.I2CHandleMaster);
                }
                else
                {
                    CMC.HostAppAardvark.I2C_SLAVE_READ_DONE = true;
                    // A successful read of zero bytes still sets READ_DONE but adds nothing to
                    // _inDataBytes.
                    if (bytesRead > 0)
                    {
                        // NOTE: may be a more efficient way to passing rxBytes directly
                        // Obtain the data bytes from the read and place into a publically configured data read queue
                        lock (_dataReadLock)
                        {
                            for (int i = 0; i < bytesRead; i++)
                            {
                                _inDataBytes.Add(rxBytes[i]);
                            }
                        }
                    }
                }

                //Write engine
                if (!clsGlobal.IsTimerOn)
                    return;
                // Writing needs queued messages, READ_DONE (a successful read or a pending write)
                // and permission to send. If the 62 ms timer fired during the read, the cycle has
                // already returned above and the queue waits for the next cycle.
                if ((ToSendMsgQueue.Count > 0) && CMC.HostAppAardvark.I2C_SLAVE_READ_DONE &&
                    (OK_TO_SEND || this.SendFlag == 2))
                {
                    // The whole queue is sent in one cycle, and each dequeue takes _lockwrite.
                    while (ToSendMsgQueue.Count > 0)
                    {
                        string message = null;
                        lock (_lockwrite)
                        {
                            message = (string)ToSendMsgQueue.Dequeue();
                        }
                        // Null or empty entries are dropped without a write or a display item.
                        if (message != null && message != string.Empty)
                        {                            
                            byte[] bytes = InputMessageToByteArray (message);
                            try
                            {
                                short bytesToSend = (short)bytes.Length;
                                short bytesSent = 0;
                                AardvarkApi.aa_i2c_write_ext(
                                    CMC.HostAppAardvark.I2CHandleMaster, (short)CMC.HostAppAardvark.I2CMasterAddress,
                                     0, bytesToSend, bytes, ref bytesSent);
                                // State 1 is set after each write call that returns, whatever its
                                // return value. A write that throws sets state 2 instead.
                                CMC.HostAppAardvark.I2C_SLAVE_WRITE_STATE = 1; // Wroking or Initial State...
                            }
                            catch (Exception e)
                            {
                                string excptStr = "Exception in I2C Write: " + e.Message;
                                ErrorPrint(excptStr);
                                CMC.HostAppAardvark.I2C_SLAVE_WRITE_STATE = 2; // Write is UnSuccessful..
                            }

                            string msgString = message;
                            // ASCII transmission shows the message text as it was queued; any
                            // other transmission type shows the converted bytes as hex.
                            if (_txTransType != TransmissionType.TxAscii)
                                msgString = CommonUtilsClass.ByteToHex(bytes);

                            //post a display item for debugging
                            string time = String.Format("{0:MM/dd/yyyy HH:mm:ss.fff}", System.DateTime.Now);
                            // Display items use -1 for the channel, message and sub-ids. Their
                            // text is the time, a tab, "(1)", a tab and the message.
                            MessageQData dispDataItem = new MessageQData();
                            dispDataItem.MessageSource = CommonClassLibrary.CommonClass.MessageSource.InputChan;
                            dispDataItem.MessageChanId = -1;
                            dispDataItem.MessageId = -1;
                            dispDataItem.MessageSubId = -1;
                            dispDataItem.MessageType = CommonClassLibrary.CommonClass.MessageType.Tx;
                            dispDataItem.MessageText = string.Format(clsGlobal.MyCulture,
                                "{0}\t({1})\t{2}",
                                time, /*dataType*/1, msgString);
                            dispDataItem.MessageTime = time;
                            lock (DisplayDataLock)
                            {
                                // DisplayQueue drops its oldest item only when it already holds
                                // more than MAX_MSG_BUFFER items, so it can reach MAX_MSG_BUFFER +
                                // 1. With a limit of 100, the 102nd enqueue is the first to remove
                                // one.
                                if (DisplayQueue.Count > MAX_MSG_BUFFER)
                                    DisplayQueue.Dequeue();
                                DisplayQueue.Enqueue(dispDataItem);
                            }

                            //For raw message display
                            if (_messageSequencesDataGridView != null && MessageSequencesQueue != null)
                            {
                                // The raw-sequence queue is filled only when a grid view is
                                // attached and is trimmed the same way against
                                // MessageSequencesQueueSize. The grid is then invalidated so it
                                // repaints from the queue.
                                if (MessageSequencesQueue.Count > MessageSequencesQueueSize)
                                {
                                    MessageSequencesQueue.Dequeue();
                                }
                                MessageSequencesQueue.Enqueue(dispDataItem);
                                //update datagridview
                                _messageSequencesDataGridView.Invalidate();
                            }
                        }
                    }
                    // Once the queue is empty, a state of 2 left by a write that threw causes the
                    // bus to be freed. A failure to free it is only logged.
                    if (CMC.HostAppAardvark.I2C_SLAVE_WRITE_STATE == 2)
                    {
                        try
                        {
                            AardvarkApi.aa_i2c_free_bus(CMC.HostAppAardvark.I2CHandleMaster);
                        }
                        catch (Exception e)
                        {
                            string excptStr = "Exception in I2C aa_i2c_free_bus: " + e.Message;
                            ErrorPrint(excptStr);
                        }
                    }

                }
            }
            catch (System.Exception err)
            {
                if (!_closing)
                {
                    string errMsg = "CommunicationManager: OnInputTimerEvent() I2C Timer Handler - " + err.ToString();
                    ErrorPrint(errMsg);
                }
            }
        }


        /// <summary>
        /// Runs the slave I2C loop on its own thread. Whenever clsGlobal.IsTimerOn is false, it
        /// restarts the one-shot 62 ms timer, sets the flag and runs one readAndWriteDataSlaveI2C
        /// cycle; while the flag is set, it sleeps 1 ms. A new cycle therefore starts at most once
        /// per 62 ms, or straight after the previous one when that cycle took longer.
        /// </summary>
        private void OnInputTimerEvent_SlaveI2C()
        {
            _setMessageRateTimer = new System.Timers.Timer();
            _setMessageRateTimer.Elapsed += new ElapsedEventHandler(timerElapsed);
            // The flag starts false, so the first pass after the flags are ready starts a cycle at
            // once.
            clsGlobal.IsTimerOn = false;
            
            while (true)
            {
                if (_closing)
                {
                    // On close, the flag is cleared and the timer is stopped and disposed before
                    // the thread returns.
                    clsGlobal.IsTimerOn = false;
                    _setMessageRateTimer.Stop();
                    _setMessageRateTimer.Dispose();
                    return;

                }

                if (!AutoDetectProtocolAndBaudDone || !I2CModeSwitchDone)
                {
                    Thread.Sleep(10);
                    continue;
                }

                try
                {
                    if (CMC.HostAppAardvark.IsOpen())
                    {
                        if (!clsGlobal.IsTimerOn)
                        {
                            // With AutoReset false, the timer fires once each time it is enabled,
                            // so timerElapsed runs once per cycle.
                            _setMessageRateTimer.Interval = 62;
                            _setMessageRateTimer.AutoReset = false;

                            _setMessageRateTimer.Enabled = true;
                            clsGlobal.IsTimerOn = true;
                            readAndWriteDataSlaveI2C();
                        }
                        else
                        {
                            Thread.Sleep(1);
                        }
                    }
                }
                catch (System.Exception err)
                {
                    if (!_closing)
                    {
                        string errMsg = "CommunicationManager: OnInputTimerEvent() I2C - " + err.ToString();
                        ErrorPrint(errMsg);
                    }
                }
                // GC.KeepAlive keeps the timer object reachable for the whole loop.
                GC.KeepAlive(_setMessageRateTimer);
            }
        }

        /// <summary>
        /// Configures the Aardvark for SPI from a script on port inport, so port 2 gives "SPI2". It
        /// also builds the SPI_Clock pattern of SPI_Length bytes that OnInputTimerEvent_SPI sends
        /// out when it reads from the device.
        /// </summary>
        public void ScriptSetupSPI(int inport)
        {
            InputDeviceMode = CommonClassLibrary.CommonClass.InputDeviceModes.SPI;
            CMC.HostAppAardvark.AadvarkWorkMode = CommMgrClass.Aardvark.AadvarkCommMode.SPI_Mode;
            CMC.HostAppAardvark.SPIDevicePortNum = inport;
            PortName = "SPI" + CMC.HostAppAardvark.SPIDevicePortNum.ToString(); 
            CMC.HostAppAardvark.SPI_BitOrder = CommMgrClass.Aardvark.SPIBitOrder.ClockLow;
            CMC.HostAppAardvark.SPI_Length = 1000;

            // An odd length is rounded up to even so the pattern holds whole byte pairs. The value
            // 1000 stays 1000, giving 500 pairs.
            if (CMC.HostAppAardvark.SPI_Length % 2 != 0)
            {
                CMC.HostAppAardvark.SPI_Length = CMC.HostAppAardvark.SPI_Length + 1;
            }

            CMC.HostAppAardvark.SPI_Clock = new byte[CMC.HostAppAardvark.SPI_Length];
            // Fills the array with alternating pairs, and the bound i + 1 < SPI_Length keeps the
            // second write of each pair inside the array.
            for (int i = 0; i + 1 < CMC.HostAppAardvark.SPI_Length; i += 2)
            {
                CMC.HostAppAardvark.SPI_Clock[i] = 0xA7; //w
                CMC.HostAppAardvark.SPI_Clock[i + 1] = 0xB4; //r
            }

        }

        /// <summary>
        /// Method to handle SPI data
        /// </summary>
        private void OnInputTimerEvent_SPI()
        {
            // Runs the SPI master loop on its own thread. Once the detection, I2C mode-switch and
            // SPIModeCmdWriteDone flags are all true, each pass sends every queued message and
            // then sends the SPI_Clock pattern to read. It then sleeps SPI_Delay and another 10
            // ms.
            while (true)
            {
                if (_closing)
                    return;

                if (!AutoDetectProtocolAndBaudDone || !I2CModeSwitchDone || !SPIModeCmdWriteDone)
                {
                    Thread.Sleep(10);
                    continue;
                }                

                try
                {
                    if (CMC.HostAppAardvark.IsOpen())
                    {
                        int bytesWritten = 0;

                        //Send out any queued up messages
                        if (OK_TO_SEND || this.SendFlag == 2)
                        {
                            // Messages are sent only when OK_TO_SEND is true or SendFlag is 2.
                            // Otherwise they stay queued while reads go on.
                            if (ToSendMsgQueue.Count > 0)
                            {
                                while (ToSendMsgQueue.Count > 0)
                                {
                                    string message = null;
                                    lock (_lockwrite)
                                    {
                                        message = (string)ToSendMsgQueue.Dequeue();
                                    }
                                    if (message != null && message != string.Empty)
                                    {
                                        byte[] bytes = InputMessageToByteArray(message);
                                        try
                                        {
                                            short bytesToSend = (short)bytes.Length;
                                            byte[] inBytesArray = new byte[bytes.Length];
                                            // _spiThreadLock serializes this loop's Aardvark SPI
                                            // calls with any other code that holds the same lock,
                                            // and IsOpen is checked again inside the lock.
                                            lock (_spiThreadLock)
                                            {
                                                if (CMC.HostAppAardvark.IsOpen())
                                                {
                                                    // aa_spi_write is full duplex, so the bytes clocked
                                                    // in while the message goes out land in
                                                    // inBytesArray, which is sized to the message.
                                                    bytesWritten = AardvarkApi.aa_spi_write(CMC.HostAppAardvark.SPIHandle, bytesToSend,
                                                        bytes, bytesToSend, inBytesArray);
                                                }
                                            }

                                            // Those received bytes are added to _inDataBytes like
                                            // any other incoming data.
                                            if (bytesWritten > 0)
                                            {
                                                //NOTE: may be a more efficient way to passing rxBytes directly
                                                //Obtain the data bytes from the read and place into a publically configured data read queue
                                                lock (_dataReadLock)
                                                {
                                                    for (int i = 0; i < bytesWritten; i++)
                                                    {
                                                        _inDataBytes.Add(inBytesArray[i]);
                                                    }
                                                }
                                            }
                                        }

                                        catch (Exception e)
                                        {
                                            string excptStr = "Exception in SPI Write: " + e.Message;
                                            ErrorPrint(excptStr);
                                        }

                                        string msgString = message;

                                        if (_txTransType != TransmissionType.TxAscii)
                                            msgString = CommonUtilsClass.ByteToHex(bytes);


                                        //post a display item for debugging
                                        string time = String.Format("{0:MM/dd/yyyy HH:mm:ss.fff}", System.DateTime.Now);
                                        MessageQData dispDataItem = new MessageQData();
                                        dispDataItem.MessageSource = CommonClassLibrary.CommonClass.MessageSource.InputChan;
                                        dispDataItem.MessageChanId = -1;
                                        dispDataItem.MessageId = -1;
                                        dispDataItem.MessageSubId = -1;
                                        dispDataItem.MessageType = CommonClassLibrary.CommonClass.MessageType.Tx;
                                        dispDataItem.MessageText = string.Format(clsGlobal.MyCulture,
                                            "{0}\t({1})\t{2}",
                                            time, /*dataType*/1, msgString);
                                        dispDataItem.MessageTime = time;
                                        lock (DisplayDataLock)
                                        {
                                            if (DisplayQueue.Count > MAX_MSG_BUFFER)
                                                DisplayQueue.Dequeue();
                                            DisplayQueue.Enqueue(dispDataItem);
                                        }

                                        //For raw message display
                                        if (_messageSequencesDataGridView != null && MessageSequencesQueue != null)
                                        {
                                            if (MessageSequencesQueue.Count > MessageSequencesQueueSize)
                                            {
                                                MessageSequencesQueue.Dequeue();
                                            }
                                            MessageSequencesQueue.Enqueue(dispDataItem);
                                            //update datagridview
                                            _messageSequencesDataGridView.Invalidate();
                                        }
                                    }
                                }
                            }
                        }

                        //Perform a read operation
                        //For this, SPI master needs to send the CLOCK (R/W bit), the MOSI pin should be zero.. with no data...
                        //In Aardvark, this operation will be will be performed with the SPI_Clock(R/W bit) array and zero Tx interface..
                        short writeLength = (short)CMC.HostAppAardvark.SPI_Length;
                        // The read buffer matches SPI_Length, which is 1000 bytes for the script
                        // default.
                        byte[] inBytesArray1 = new byte[writeLength];

                        lock (_spiThreadLock)
                        {
                            if (CMC.HostAppAardvark.IsOpen())
                            {
                                // Sends the whole SPI_Clock pattern and keeps what the device
                                // sends back during it as received data.
                                bytesWritten = AardvarkApi.aa_spi_write(CMC.HostAppAardvark.SPIHandle, writeLength, CMC.HostAppAardvark.SPI_Clock, writeLength, inBytesArray1);
                            }
                        }

                        if (bytesWritten > 0)
                        {
                            lock (_dataReadLock)
                            {
                                for (int i = 0; i < bytesWritten; i++)
                                {
                                    _inDataBytes.Add(inBytesArray1[i]);
                                }

                            }
                        }
                        //Per Aardvark Example Code, sleep thread
                        Thread.Sleep(CMC.HostAppAardvark.SPI_Delay);
                    }
                }
                catch (System.Exception err)
                {
                    // As in the other loops, exceptions are logged only while not closing, and the
                    // loop continues.
                    if (!_closing)
                    {
                        string errMsg = "CommunicationManager: OnInputTimerEvent_SPI() - " + err.ToString();
                        ErrorPrint(errMsg);
                    }
                }
                
                Thread.Sleep(10); //10mS between polls
            }
        }


        /// <summary>
        /// Shows what a TCP/IP link received (Rx) or sent (Download) as a log line in View > TCP/IP
        /// View, while that view is open (ShowPortWindow keeps it in clsGlobal.WindowsTab).
        /// </summary>
        internal static void TCPIPViewWrite(byte[] bytes, CommonClass.MessageSource source)
        {
            // Looks up the view under the ":frmMainTCPIPView" key on every call, so nothing is
            // shown when the view is not registered or has been disposed.
            SolraRel.GUI.frmMainTCPIPView view = clsGlobal.WindowsTab[":frmMainTCPIPView"] as SolraRel.GUI.frmMainTCPIPView;
            // An Rx source is shown as an Rx line and any other source as Tx. The bytes are
            // rendered as hex and passed, with the source's numeric value, to LogToGP2 before
            // display.
            if (view != null && !view.IsDisposed)
                new CommonUtilsClass { DisplayWindow = view.Display }.DisplayData(source == CommonClass.MessageSource.Rx ? CommonClass.MessageType.Rx : CommonClass.MessageType.Tx, CommonUtilsClass.LogToGP2(CommonUtilsClass.ByteToHex(bytes), (int)source));
        }

        /// <summary>
        /// Method to handle TCP/IP data
        /// </summary>
        private void OnInputTimerEvent_TCPIP()
        {
            // Counts loop passes and client-mode bytes received since the last throughput report.
            int tcpDataCount = 0;
            int tcpBytesCnt = 0;

            double throughput = -1;   //Util percentage
            // TheoryUPT is 10 × 2^20 / 8 = 1,310,720 bytes per second, the reference rate for the
            // usage percentage.
            double TheoryUPT = 10*Math.Pow(2,20)/8;  //10Mb

            // Polls the connection every 10 ms until _closing is set. The close is logged through
            // ErrorPrint before the thread returns.
            while (true)
            {
                if (_closing)
                {

                    string text = "TCP port closing...";
                    ErrorPrint(text);
                    return;
                }

                //Read data from the TCP/IP connection as a TCP client
                try
                {
                    //using stream directly     
                    if (_InputDeviceMode == CommonClassLibrary.CommonClass.InputDeviceModes.TCPClient && CMC.HostAppClient.TCPClientStream.DataAvailable && CMC.HostAppClient.TCPClientStream.CanRead)
                    {
                        // Each read is sized to the socket's Available count at that moment, so a
                        // pass takes whatever has arrived so far.
                        int availableBytes = CMC.HostAppClient.TCPClient.Available;
                        if (availableBytes > 0)
                        {
                            byte[] rxBytes = new byte[availableBytes];
                            CMC.HostAppClient.TCPClientStream.Read(rxBytes, 0, availableBytes);
                            // Received bytes are shown in the TCP/IP view before they are queued.
                            TCPIPViewWrite(rxBytes, CommonClass.MessageSource.Rx);
                            tcpBytesCnt += availableBytes;

                            lock (_dataReadLock)
                            {
                                //NOTE: may be a more efficient way to passing rxBytes directly
                                //Obtain the data bytes from the read and place into a publically configured data read queue
                                for (int i = 0; i < rxBytes.Length; i++)
                                {
                                    _inDataBytes.Add(rxBytes[i]);
                                }
                            }
                            rxBytes = null;
                        }
                    }
                }
                catch (System.Exception err)
                {
                    if (!_closing)
                    {
                        string errMsg = "CommunicationManager: OnInputTimerEvent() TCP Client - " + err.ToString();
                        ErrorPrint(errMsg);
                    }
                }

                // The server read sits in its own try, so a failure in the client branch does not
                // skip it, and a failure here does not affect the client branch.
                try
                {
                    if (_InputDeviceMode == CommonClassLibrary.CommonClass.InputDeviceModes.TCPServer && CMC.HostAppServer.TCPServerStream.DataAvailable && CMC.HostAppServer.TCPServerStream.CanRead)
                    {
                        int availableBytes = CMC.HostAppClient.TCPClient.Available;
                        if (availableBytes > 0)
                        {
                            byte[] rxBytes = new byte[availableBytes];
                            CMC.HostAppClient.TCPClientStream.Read(rxBytes, 0, availableBytes);
                            // Server mode does not add to tcpBytesCnt, so throughput reports count
                            // client-mode bytes only.
                            TCPIPViewWrite(rxBytes, CommonClass.MessageSource.Rx);

                            lock (_dataReadLock)
                            {
                                //NOTE: may be a more efficient way to passing rxBytes directly
                                //Obtain the data bytes from the read and place into a publically configured data read queue
                                for (int i = 0; i < rxBytes.Length; i++)
                                {
                                    _inDataBytes.Add(rxBytes[i]);
                                }
                            }
                            rxBytes = null;
                        }
                    }
                }
                catch (System.Exception err)
                {
                    if (!_closing)
                    {
                        string errMsg = "CommunicationManager: OnInputTimerEvent() TCP Server - " + err;
                        ErrorPrint(errMsg);
                    }
                }


                // A report is written on the pass after 85 counted passes, that is every 86
                // passes, which is at least 860 ms given the 10 ms sleep. BytesRxPerSec then holds
                // the bytes counted since the last report. For example, 131,072 bytes gives
                // 131,072 × 100 / 1,310,720 = 10.00%.
                if (clsGlobal.DisplayThrputEnable)
                {
                    tcpDataCount++;
                    if (tcpDataCount > 85 && clsGlobal.DisplayThrputEnable)
                    {
                        BytesRxPerSec = tcpBytesCnt;
                        tcpBytesCnt = 0;
                        tcpDataCount = 0;
                        throughput = BytesRxPerSec * 100 / TheoryUPT;
                        WriteApp(string.Format("RX {0} bytes/s at Baudrate {1} bytes/s, BW usage {0}/{1} *100% = {2:F2}%", BytesRxPerSec, TheoryUPT, throughput));
                    }
                }
                else
                {
                    // While the display is off, the counters are zeroed on every pass, so the
                    // first report after it is turned on covers only the new window.
                    BytesRxPerSec = 0;
                    tcpBytesCnt = 0;
                    tcpDataCount = 0;
                }
                Thread.Sleep(10); //10mS between polls
            }//while
        }
    }// class
}
