/*
 * Moves bytes between the host and its serial and socket links, and drives the TTB and MPM wakeup
 * ports used alongside the main device. Bytes from the main port are appended to _inDataBytes
 * under _dataReadLock, while hex-text records go to DisplayQueue under DisplayDataLock. TTB and
 * auxiliary UART traffic is written as hex text and read back synchronously. The read side scans
 * for frames that start with A0 A2 and end with B0 B3, matches them by the bytes at index 4 and 5,
 * and gives up after about three seconds. TTBPort must be open before the TTB send and wait
 * methods exchange anything. FilePlaybackCommSetup chooses the receiver, reset and listener
 * objects for playback from MessageProtocol.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Speech.Synthesis;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CommMgrClassLibrary;
using CommonClassLibrary;
using CommonUtilsClassLibrary;
using LogManagerClassLibrary;
using Msg;
using SolraRel.General;
using SolraRel.MessageHandling;
using SolraRel.Reporting;
using SolraRel.TestAutomation;
using SolraRel.Utilities;

namespace SolraRel.Communication
{
    public partial class CommunicationManager : IDisposable
    {
        #region Serial Port Property and Utils
        /// <summary>
        /// Reports whether the link chosen by _InputDeviceMode is open. A mode not listed, or a
        /// null port or host-app object for the chosen mode, yields false.
        /// </summary>
        public bool IsSourceDeviceOpen()
        {
            bool isOpen = false;

            switch (_InputDeviceMode)
            {
                case CommonClass.InputDeviceModes.ComPort:
                    if (comPort != null) 
                        isOpen = comPort.IsOpen;
                    break;
                case CommonClass.InputDeviceModes.HostAppCommMgr_Client:
                    if (CMC != null && CMC.HostAppClient != null) 
                        isOpen = CMC.HostAppClient.IsOpen();
                    break;
                case CommonClass.InputDeviceModes.HostAppCommMgr_Server:
                    if (CMC != null && CMC.HostAppServer != null) 
                        isOpen = CMC.HostAppServer.IsOpen();
                    break;
                case CommonClass.InputDeviceModes.HostAppCommMgr_Aardvark:
                    if (CMC != null && CMC.HostAppAardvark != null) 
                        isOpen = CMC.HostAppAardvark.IsOpen();
                    break;
                case CommonClass.InputDeviceModes.HostAppCommMgr_Mobile:
                    if (CMC != null && CMC.HostAppAardvark != null)
                        isOpen = CMC.HostAppAardvark.IsOpen();
                    break;
                // QXDM has no object to query here, so the cached IsQXDMOpen flag is returned as
                // is.
                case CommonClass.InputDeviceModes.QXDM:
                    isOpen = IsQXDMOpen;
                    break;
            }

            return isOpen;
        }

        /// <summary>
        /// Appends every Parity name to the given control, which must be a ComboBox or the cast
        /// throws. Existing items are kept, so calling it twice lists each name twice.
        /// </summary>
        public void SetParityValues(object obj)
        {
            foreach (string str in Enum.GetNames(typeof(Parity)))
            {
                ((ComboBox)obj).Items.Add(str);
            }
        }

        /// <summary>
        /// Same as SetParityValues but for the StopBits names, with the same cast requirement and
        /// the same duplication on repeat calls.
        /// </summary>
        public void SetStopBitValues(object obj)
        {
            foreach (string str in Enum.GetNames(typeof(StopBits)))
            {
                ((ComboBox)obj).Items.Add(str);
            }
        }

        public static void SetPortNameValues(ComboBox obj)
        {
            string[] strPorts = SerialPort.GetPortNames();
            // Sorting is by string, not by number, so "COM10" comes before "COM2" in the list.
            Array.Sort(strPorts);
            obj.Items.AddRange((object[])strPorts);
        }

        /// <summary>
        /// Returns true only when port exactly equals, case included, one of the PC's serial port
        /// names after normalisation. Returns false when no ports exist.
        /// </summary>
        public bool DetectAvailablePCSerialPort(string port)
        {
            bool bResult = false;
            string[] ports = SerialPort.GetPortNames();

            for (int i = 0; i < ports.Length; i++)
            {
                // A name ending in ")" is replaced by "COM" plus its first run of digits, so a
                // name like "Port (COM7)" compares as "COM7".
                if (ports[i].EndsWith(")"))
                {
                    string newPort = "COM" + Regex.Match(ports[i], @"\d+").Value;
                    ports[i] = newPort;
                }
            }

            foreach (string serialPort in ports)
            {
                if (serialPort == port)
                {
                    bResult = true;
                    break;
                }
            }

            return bResult;
        }
        #endregion

        #region COM Port data received Handler and Utils
        /// <summary>
        /// Appends the first len bytes of bData to _inDataBytes under _dataReadLock, the same lock
        /// the serial read paths take, and returns len unchanged. A zero or negative len adds
        /// nothing, and a len larger than bData throws when the index runs past its end.
        /// </summary>
        public int PopulateData(byte[] bData, int len)
        {
            int i;
            if (len > 0)
            {
                lock (_dataReadLock)
                {
                    for (i = 0; i < len; i++)
                        _inDataBytes.Add(bData[i]);

                }
            }
            return len;
        }

        /// <summary>
        /// Polls comPort once and routes what it read by RxTransType. Text and every type other
        /// than Hex append raw bytes to _inDataBytes, while Hex turns the whole read into one
        /// hex-text incoming UART record on DisplayQueue. Returns the byte count actually read: 0
        /// until AutoDetectProtocolAndBaudDone is set or when nothing waits, and -1 when an
        /// exception message contains "close".
        /// </summary>
        public int comPortDataReceivedHandler()
        {
            int iResult;

            if (AutoDetectProtocolAndBaudDone == false)
                return iResult = 0;

            try
            {
                // The raised priority is put back to Normal on every return path below, including
                // the catch block.
                Thread.CurrentThread.Priority = ThreadPriority.AboveNormal;

                switch (RxTransType)
                {
                    case TransmissionType.Text:
                        // BytesToRead is only a snapshot; Read may return fewer bytes, so the copy
                        // loop uses Read's returned count rather than the snapshot.
                        int bytesToRead = comPort.BytesToRead;
                        if (bytesToRead > 0)
                        {
                            byte[] buffer = new byte[bytesToRead];
                            bytesToRead = comPort.Read(buffer, 0, bytesToRead);
                            lock (_dataReadLock)
                            {
                                for (int i = 0; i < bytesToRead; i++)
                                    _inDataBytes.Add(buffer[i]);
                            }
                            buffer = null;
                        }

                        Thread.CurrentThread.Priority = ThreadPriority.Normal;
                        return iResult = bytesToRead;
                    case TransmissionType.Hex:
                        // MessageId 0 with the Incoming type and UART source marks the record as
                        // received serial data. It is queued only when bytes were waiting.
                        MessageQData mqd = new MessageQData();
                        mqd.MessageId = 0;
                        mqd.MessageType = CommonClass.MessageType.Incoming;
                        mqd.MessageSource = CommonClass.MessageSource.UART;
                        int iLen = comPort.BytesToRead;
                        if (iLen > 0)
                        {
                            byte[] readBuffer = new byte[iLen];
                            iLen = comPort.Read(readBuffer, 0, iLen);
                            if (readBuffer.Length > 0)
                            {
                                mqd.MessageText = HelperFunctions.ByteToHex(readBuffer);
                            }

                            lock (DisplayDataLock)
                            {
                                DisplayQueue.Enqueue(mqd);
                            }
                            readBuffer = null;
                        }

                        Thread.CurrentThread.Priority = ThreadPriority.Normal;
                        // iLen here is the count Read returned, not the buffer length.
                        return iResult = iLen;					// Bytes in current packet
                    default:
                        int dataLength = comPort.BytesToRead;

                        if (dataLength > 0)
                        {
                            byte[] readBuffer = new byte[dataLength];
                            dataLength = comPort.Read(readBuffer, 0, dataLength);
                            lock (_dataReadLock)
                            {
                                for (int i = 0; i < dataLength; i++)
                                    _inDataBytes.Add(readBuffer[i]);
                            }
                            readBuffer = null;
                        }

                        Thread.CurrentThread.Priority = ThreadPriority.Normal;
                        return iResult = dataLength;                   
                }
            }
            catch (Exception ex)
            {
                // Errors raised while _closing is set are not printed, but the return value is
                // still chosen below.
                if (!_closing)
                    ErrorPrint(ex.Message);
                Thread.CurrentThread.Priority = ThreadPriority.Normal;
                // The -1 return separates a closed-port failure from other errors, which return 0
                // as if nothing had arrived.
                if (ex.Message.Contains("close"))
                    return iResult = -1;
                return iResult = 0;
            }
        }

        /// <summary>
        /// Reads one byte at a time while the stream reports data, turning each byte into the char
        /// of the same value. Stops right after a 0xB0 immediately followed by 0xB3, and both stay
        /// in the returned string. Any other byte clears the flag, so a lone 0xB3 does not stop the
        /// read. If data runs out first, the partial text is returned.
        /// </summary>
        private string StreamReadLine(NetworkStream ns)
        {
            StringBuilder sb = new StringBuilder();
            int ch;
            string strRead = null;
            bool bFlag = false;

            while (ns.DataAvailable)
            {
                ch = ns.ReadByte();
                char c = (char)ch;
                sb.Append(c);
                if (ch == 0xB0)
                {
                    bFlag = true;
                }
                else if (ch == 0xB3)
                {
                    if (bFlag)
                        break;
                }
                else
                    bFlag = false;
            }
            strRead = sb.ToString();
            return strRead;
        }

        /// <summary>
        /// Event-driven form of the default path in comPortDataReceivedHandler: reads whatever is
        /// waiting and appends it to _inDataBytes under _dataReadLock. It does not check
        /// AutoDetectProtocolAndBaudDone, does not change thread priority, and prints every error.
        /// </summary>
        public void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {

                int dataLength = comPort.BytesToRead;

                if (dataLength > 0)
                {
                    byte[] readBuffer = new byte[dataLength];
                    dataLength = comPort.Read(readBuffer, 0, dataLength);
                    lock (_dataReadLock)
                    {
                        for (int i = 0; i < dataLength; i++)
                            _inDataBytes.Add(readBuffer[i]);
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorPrint(ex.Message);
            }
        }
        #endregion

        #region TTB operation
        /// <summary>
        /// Reserved for future use if critical data needs to be read from MivoMexLoader COM
        /// </summary>
        public void TTBPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Returns early unless at least 10 bytes are queued. The bytes read below are not
            // stored or parsed, so they are removed from the port and never reach later reads such
            // as waitforMsgFromTTB.
            if (TTBPort.IsOpen == false || TTBPort.BytesToRead < 10) // this needs to make sure at least containing any useful message.
                return;

            try
            {
                int dataLength = TTBPort.BytesToRead;
                if (dataLength > 0)
                {
                    byte[] readBuffer = new byte[dataLength];
                    TTBPort.Read(readBuffer, 0, dataLength);
                }
            }

            catch (Exception ex)
            {
                ErrorPrint(ex.Message);
            }
        }

        /// <summary>
        /// Opens TTBPort on "COM" plus comNumber at 8 data bits, no parity and one stop bit.
        /// Returns false and prints the reason when TTBPort is null or Open throws. An already open
        /// port is closed and replaced by a fresh SerialPort before the settings are applied.
        /// </summary>
        public bool OpenTTBPort(int comNumber)
        {
            bool bResult = false;
            if (TTBPort != null)
            {

                try
                {
                    if (TTBPort.IsOpen == true)
                    {
                        TTBPort.Close();
                        TTBPort = new SerialPort();
                    }
                    TTBPort.PortName = "COM" + comNumber.ToString();
                    // Baud rate depends on TTBType: 1 gives 115200, while 0 and any other value
                    // give 57600.
                    if (TTBType == 0)   // StrongArm 
                    { TTBPort.BaudRate = 57600; }
                    else if (TTBType == 1) // ARM7 TTB
                    { TTBPort.BaudRate = 115200; }
                    else
                        TTBPort.BaudRate = 57600;
                    TTBPort.DataBits = 8;
                    TTBPort.Parity = (Parity)Enum.Parse(typeof(Parity), "None");
                    TTBPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), "One");
                    TTBPort.Open();
                    bResult = true;
                }
                catch (Exception ex)
                {
                    string errMsg = "Open TTB port: " + ex.Message;
                    ErrorPrint(errMsg);
                    bResult = false;
                }
            }
            else
            {
                string errMsg = "Open TTB port not specified";
                ErrorPrint(errMsg);
                bResult = false;
            }
            return bResult;

        }

        public void SendTTBAiding()
        {
            // The aiding message is built before the open check, so AutoReplyCtrl must be set even
            // when the port turns out to be closed.
            string msg = this.AutoReplyCtrl.GetTTBTimeAidingCfgMsg(this.TTBType);

            if (TTBPort.IsOpen == false)
            {
                string errMsg = "TTB port is not connected";
                ErrorPrint(errMsg);
                return;
            }

            // After writing, the method blocks for up to about three seconds in waitforMsgFromTTB.
            // The text that wait returns is not used; a missed reply shows only as the wait's
            // error print.
            WriteData_TTB(msg);

            // Type 0 frames carry channel byte 0xCC before the message ID, so both bytes are
            // matched. Type 1 passes channel 0, which makes the wait match message 0xF1 on its
            // own. Other types send without waiting.
            if (this.TTBType == 0)
            {
                waitforMsgFromTTB(0xCC, 0x50);
            }
            else if (this.TTBType == 1)
            {
                waitforMsgFromTTB(0x00, 0xF1);
            }
        }

        /// <summary>
        /// Builds the SSB "Receiver Init" message (ID 128) as comma-separated field values and puts
        /// the bitmap for resetType into its reset field. The list is converted to raw hex through
        /// clsGlobal.g_Protocols and written to the TTB port; nothing is read back.
        /// </summary>
        public void SendTTBReset(string resetType)
        {
            string errMsg = "Write TTB error";
            if (TTBPort == null)
            {
                ErrorPrint(errMsg);
                return;
            }

            if (TTBPort.IsOpen == false)
            {
                errMsg = "TTB port is not connected";
                ErrorPrint(errMsg);
                return;
            }

            StringBuilder tmpString = new StringBuilder();
            String hexMsg = string.Empty;

            string protocol = "SSB";
            string myMsg = "Receiver Init";
            int myMID = 128;

            SSB_Format myFormatter = new SSB_Format();
            string rMask = myFormatter.GetResetBitMap(resetType, true, true, false).ToString();

            // For type 0 the list starts with 204, which is 0xCC, the same channel byte that
            // waitforMsgFromTTB matches for that type.
            if (this.TTBType == 0)
            { tmpString.Append("204,"); }

            ArrayList tmpList = new ArrayList();

            tmpList = clsGlobal.g_Protocols.GetInputMessageStructure(myMID, -1, myMsg, protocol);
            // Each field takes its protocol default, except a field named "Reset Config Bitmap" or
            // "RESET TYPE", which takes rMask. For example, three fields with defaults 1, 0 and 2,
            // the middle one being "RESET TYPE", and rMask 5 give "1,5,2", or "204,1,5,2" for type
            // 0.
            for (int i = 0; i < tmpList.Count; i++)
            {
                if (((InputMsg)tmpList[i]).fieldName == "Reset Config Bitmap" || ((InputMsg)tmpList[i]).fieldName == "RESET TYPE")
                {
                    tmpString.Append(rMask);
                    tmpString.Append(",");
                }
                else
                {
                    tmpString.Append(((InputMsg)tmpList[i]).defaultValue);
                    tmpString.Append(",");
                }
            }

            // Drops the trailing comma that the loop leaves after the last field.
            hexMsg = tmpString.ToString().TrimEnd(',');

            string Raw = clsGlobal.g_Protocols.ConvertFieldsToRaw(hexMsg, myMsg, protocol);

            WriteData_TTB(Raw);

            tmpList.Clear();
            tmpString.Remove(0, tmpString.Length);
        }

        /// <summary>
        /// Sends msg to the TTB port after removing spaces and converting the remaining hex text
        /// with HelperFunctions.HexToByte. A null msg or a closed port sends nothing and reports
        /// nothing. After a successful write, the original text is queued for display as a TTB
        /// input record stamped with local time.
        /// </summary>
        public void WriteData_TTB(string msg)
        {
            if (msg == null) return;

            if (TTBPort.IsOpen)
            {
                byte[] outBuffer = HelperFunctions.HexToByte(msg.Replace(" ", ""));

                try
                {
                    TTBPort.Write(outBuffer, 0, outBuffer.Length);

                    // The timestamp uses month/day/year and a 24-hour clock with milliseconds,
                    // formatted with clsGlobal.MyCulture.
                    string timeStamp = string.Format(clsGlobal.MyCulture, "{0:MM/dd/yyyy HH:mm:ss.fff}", DateTime.Now);
                    string dataToDisplay = string.Format(clsGlobal.MyCulture, "{0}\t({1})\t{2}", timeStamp, CommonClass.MessageSource.TTB, msg);

                    MessageQData mqd = new MessageQData();
                    mqd.MessageSource = CommonClass.MessageSource.TTB;
                    mqd.MessageChanId = -1;
                    mqd.MessageId = -1;
                    mqd.MessageSubId = -1;
                    mqd.MessageType = CommonClass.MessageType.Input;
                    mqd.MessageText = dataToDisplay;
                    mqd.MessageTime = timeStamp;

                    lock (DisplayDataLock)
                    {
                        // Keeps the queue bounded: when it already holds more than MAX_MSG_BUFFER
                        // records, the oldest is dropped before adding, so its size settles at
                        // MAX_MSG_BUFFER + 1.
                        if (this.DisplayQueue.Count > MAX_MSG_BUFFER)
                        {
                            this.DisplayQueue.Dequeue();
                        }
                        this.DisplayQueue.Enqueue(mqd);
                    }
                }
                catch (FormatException ex)
                {
                    ErrorPrint(ex.Message);
                }

            }
        }

        /// <summary>
        /// Same write-then-queue steps as WriteData_TTB, but for any caller-supplied port and with
        /// the record tagged UART2. myPort must not be null unless msg is null.
        /// </summary>
        public void WriteData_Uart(SerialPort myPort, string msg)
        {
            if (msg == null) return;

            if (myPort.IsOpen)
            {
                byte[] outBuffer = HelperFunctions.HexToByte(msg.Replace(" ", ""));

                try
                {
                    myPort.Write(outBuffer, 0, outBuffer.Length);

                    string timeStamp = string.Format(clsGlobal.MyCulture, "{0:MM/dd/yyyy HH:mm:ss.fff}", DateTime.Now);
                    string dataToDisplay = string.Format(clsGlobal.MyCulture, "{0}\t({1})\t{2}", timeStamp, CommonClass.MessageSource.UART2, msg);

                    MessageQData mqd = new MessageQData();
                    mqd.MessageSource = CommonClass.MessageSource.UART2;
                    mqd.MessageChanId = -1;
                    mqd.MessageId = -1;
                    mqd.MessageSubId = -1;
                    mqd.MessageType = CommonClass.MessageType.Input;
                    mqd.MessageText = dataToDisplay;
                    mqd.MessageTime = timeStamp;

                    lock (DisplayDataLock)
                    {
                        if (this.DisplayQueue.Count > MAX_MSG_BUFFER)
                        {
                            this.DisplayQueue.Dequeue();
                        }
                        this.DisplayQueue.Enqueue(mqd);
                    }
                }
                catch (FormatException ex)
                {
                    ErrorPrint(ex.Message);
                }

            }
        }

        /// <summary>
        /// Blocks for up to 3000 ms reading myPort until a complete frame arrives whose byte at
        /// index 4 equals chanType and whose byte at index 5 equals msgID. Returns that frame as
        /// hex text, or an empty string on timeout or a null or closed port. Each chunk read is
        /// also echoed as hex through ResponsePrint.
        /// </summary>
        public string waitforMsgFromUart(SerialPort myPort, byte chanType, byte msgID)
        {
            // Message IDs 83 and 86 (0x53 and 0x56) are answered by several frames. For those IDs
            // the expected frame count is read from the matching frame itself.
            byte mmid_3WMid = 83;
            byte mmid_GpsMid = 86;
            string result = string.Empty;
            int chanTypeOffset = 5;
            int msgTypeOffset = 4;
            byte[] buffer = new byte[MAX_BYTES_BUFFER];
            int currByte = 0;
            byte lowByte = 0;
            byte highByte = 0;
            bool bDone = false;
            // The elapsed-time test keeps working across the Environment.TickCount wrap, because
            // int subtraction is unchecked by default.
            int startTick = System.Environment.TickCount;
            int totalExpectedMsgCount = 1;
            int msgCount = 0;
            bool helperMsgCountFound = false;
            // Gathers multi-frame replies; single-frame replies are returned from result instead.
            StringBuilder sb = new StringBuilder(10000);

            while (!bDone && (System.Environment.TickCount - startTick < 3000))
            {
                if (myPort == null || myPort.IsOpen == false)
                    return string.Empty;

                int bytesToRead = myPort.BytesToRead;
                // With fewer than 8 bytes waiting, the loop sleeps 50 ms to let more arrive. If
                // the second BytesToRead throws, the first count is kept.
                if (bytesToRead < 8)
                {
                    Thread.Sleep(50);

                    try
                    {
                        bytesToRead = myPort.BytesToRead;
                    }
                    catch
                    {
                    }
                }

                if (bytesToRead > 0)
                {
                    byte[] readBuffer = new byte[bytesToRead];
                    myPort.Read(readBuffer, 0, bytesToRead);
                    // Print rx bytes in Raw Response panel
                    StringBuilder strTemp = new StringBuilder();
                    foreach (var v in readBuffer)
                    {
                        strTemp.Append(v.ToString("X2"));
                    }
                    if (strTemp.Length != 0)
                    {
                        this.ResponsePrint(strTemp.ToString());
                    }

                    // Cleared for every chunk and after each complete frame. Within one chunk,
                    // only the first A0 A2 restarts collection; later pairs are kept as data.
                    bool HeaderFoundOnce = false;

                    for (int i = 0; i < readBuffer.Length; i++)
                    {
                        // Wraps the write index before it can run past buffer, which discards the
                        // frame being built.
                        if (currByte >= MAX_BYTES_BUFFER - 10)
                        {
                            currByte = 0;
                        }

                        byte b = readBuffer[i];

                        highByte = b;

                        // lowByte holds the previous byte and survives across chunks, so a start
                        // or end pair split between two reads is still seen. On a start pair,
                        // collection restarts with A0 A2 at index 0 and 1.
                        if (lowByte == 0xA0 && highByte == 0xA2 && !HeaderFoundOnce)
                        {
                            HeaderFoundOnce = true;
                            currByte = 0;
                            buffer[currByte++] = lowByte;
                            buffer[currByte++] = highByte;
                            lowByte = highByte;
                            continue;
                        }

                        // On the end pair, B3 is stored after the B0 already stored as data. The
                        // frame is examined only if it starts with A0 A2; otherwise it is dropped.
                        if (lowByte == 0xB0 && highByte == 0xB3)
                        {
                            buffer[currByte++] = highByte;

                            if (buffer[0] == 0xA0 && buffer[1] == 0xA2) // A0A2 Start
                            {
                                string sTimeStamp = HelperFunctions.GetTimeStampInString();
                                // Bytes 2 and 3 give the payload length, high byte first. Eight
                                // bytes are not payload: the start pair, the two length bytes, and
                                // the last four bytes through the end pair. For example, length
                                // bytes 00 09 give 9, and a complete 17-byte frame leaves currByte
                                // at 17, so 17 - 8 = 9 matches.
                                int payloadLength = buffer[2] * 0x100 + buffer[3];
                                int actualPayloadLength = currByte - 8;
                                if (payloadLength == actualPayloadLength)
                                {
                                    HeaderFoundOnce = false;

                                    bool bMsgIdMatch = false;

                                    // chanType is compared with index 4 and msgID with index 5.
                                    bMsgIdMatch = (chanType == buffer[msgTypeOffset]) && (msgID == buffer[chanTypeOffset]);

                                    if (bMsgIdMatch)
                                    {
                                        // These messages could expect response msgs more than 1. We need to count it.
                                        if (!helperMsgCountFound)
                                        {
                                            if (msgID == mmid_3WMid || msgID == mmid_GpsMid)
                                            {
                                                // The count comes from index 6 of the first matching
                                                // frame only. If that byte is 0, msgCount can never
                                                // equal it, so the wait runs to its timeout.
                                                totalExpectedMsgCount = buffer[chanTypeOffset + 1];
                                                helperMsgCountFound = true;
                                            }
                                        }

                                        // result always holds the latest matching frame, copied
                                        // out at exactly currByte bytes.
                                        byte[] newBuf = new byte[currByte];
                                        // preserve only meaningful bytes in buffer.
                                        Array.Copy(buffer, newBuf, currByte);
                                        result = ByteArrToHexString(newBuf);
                                        this.DebugPrint(CommonClass.MessageType.Output, result);
                                        _log.WriteLine(CommonUtilsClass.LogToGP2(result, (int)CommMgrClass.SourceDevice.UART2));

                                        if (totalExpectedMsgCount > 1)
                                        {
                                            // Each frame of a multi-frame reply is collected in sb
                                            // and followed by CRLF.
                                            sb.Append(result);
                                            sb.Append("\r\n");
                                        }

                                        msgCount++;


                                        // break leaves the byte loop, and bDone then ends the
                                        // polling loop.
                                        if (totalExpectedMsgCount == msgCount)
                                        {
                                            // expected message found.
                                            bDone = true;
                                            break;
                                        }
                                    }
                                }
                                else if (actualPayloadLength < payloadLength)
                                {
                                    // end marker inside the payload; keep collecting.
                                    continue;
                                }
                                else
                                {
                                    // drop the msg. Should not get here.
                                    byte[] newBuf = new byte[currByte];
                                    // preserve only meaningful bytes in buffer.
                                    Array.Copy(buffer, newBuf, currByte);
                                    string sTemp = CommonUtilsClass.LogToGP2(ByteArrToHexString(newBuf),
                                                                             (int)CommMgrClass.SourceDevice.UART2);
                                    this.DebugPrint(CommonClass.MessageType.Output, sTemp);
                                    _log.WriteLine(sTemp);
                                }
                            } // A0A2 Start
                            // The write index returns to 0 so that the next frame is collected
                            // from the start of buffer.
                            buffer.Initialize();
                            currByte = 0;
                        }
                        else
                        {

                            buffer[currByte] = b;
                            currByte++;

                        }
                        lowByte = highByte;
                    }

                }

            }
            if (!bDone)
            {
                // Channel and message ID are printed as two hex digits each; for example, chanType
                // 0xCC with msgID 2 gives "0xCC02".
                string errMsg = string.Format("Failed to receive msg 0x{0}{1} from {2}",
                    chanType.ToString("X2"), msgID.ToString("X2"), myPort.PortName);
                this.ErrorPrint(errMsg);
                buffer = null;
                return string.Empty;
            }


            // A single reply returns the hex text as built. A multi-frame reply returns the frames
            // upper-cased and joined by CRLF, so frames X and Y give "X\r\nY".
            if (totalExpectedMsgCount == 1)
            {
                buffer = null;
                return result;
            }
            else
            {
                string strResult = sb.ToString().ToUpper();

                // Removes the CRLF appended after the last frame.
                strResult = strResult.Substring(0, strResult.Length - 2);

                buffer = null;
                return strResult;
            }



        }

        /// <summary>
        /// Same frame scanning as waitforMsgFromUart, but on TTBPort. It waits for 50 bytes before
        /// reading, sleeps 100 ms, does not echo raw bytes, and treats a chanType of 0 as "match
        /// msgID alone".
        /// </summary>
        public string waitforMsgFromTTB(byte chanType, byte msgID)
        {
            byte mmid_3WMid = 83;
            byte mmid_GpsMid = 86;
            string result = string.Empty;
            int chanTypeOffset = 5;
            int msgTypeOffset = 4;
            byte[] buffer = new byte[MAX_BYTES_BUFFER];
            int currByte = 0;
            byte lowByte = 0;
            byte highByte = 0;
            bool bDone = false;
            int startTick = System.Environment.TickCount;
            int totalExpectedMsgCount = 1;
            int msgCount = 0;
            bool helperMsgCountFound = false;
            StringBuilder sb = new StringBuilder(10000);

            while (!bDone && (System.Environment.TickCount - startTick < 3000))
            {
                if (TTBPort == null || TTBPort.IsOpen == false)
                    return string.Empty;

                int bytesToRead = TTBPort.BytesToRead;
                if (bytesToRead < 50) // this number needs to make sure the data is enough to contain a meanful msg.
                {
                    Thread.Sleep(100);

                    try
                    {
                        bytesToRead = TTBPort.BytesToRead;
                    }
                    catch
                    {
                    }
                }

                if (bytesToRead > 0)
                {
                    byte[] readBuffer = new byte[bytesToRead];
                    TTBPort.Read(readBuffer, 0, bytesToRead);

                    bool HeaderFoundOnce = false;

                    for (int i = 0; i < readBuffer.Length; i++)
                    {
                        if (currByte >= MAX_BYTES_BUFFER - 10)
                        {
                            currByte = 0;
                        }

                        byte b = readBuffer[i];

                        highByte = b;

                        if (lowByte == 0xA0 && highByte == 0xA2 && !HeaderFoundOnce)
                        {
                            HeaderFoundOnce = true;
                            currByte = 0;
                            buffer[currByte++] = lowByte;
                            buffer[currByte++] = highByte;
                            lowByte = highByte;
                            continue;
                        }

                        if (lowByte == 0xB0 && highByte == 0xB3)
                        {
                            buffer[currByte++] = highByte;

                            if (buffer[0] == 0xA0 && buffer[1] == 0xA2) // A0A2 Start
                            {
                                string sTimeStamp = HelperFunctions.GetTimeStampInString();
                                int payloadLength = buffer[2] * 0x100 + buffer[3];
                                int actualPayloadLength = currByte - 8;
                                if (payloadLength == actualPayloadLength)
                                {
                                    HeaderFoundOnce = false;

                                    bool bMsgIdMatch = false;
                                    // A nonzero chanType must match index 4 and msgID must match
                                    // index 5. A chanType of 0 matches msgID at index 4 only,
                                    // which moves the multi-frame count byte to index 5.
                                    if (chanType != 0)
                                    {
                                        chanTypeOffset = 5;
                                        bMsgIdMatch = (chanType == buffer[msgTypeOffset]) && (msgID == buffer[chanTypeOffset]);
                                    }
                                    else
                                    {
                                        chanTypeOffset = 4;
                                        bMsgIdMatch = (msgID == buffer[chanTypeOffset]);
                                    }
                                    if (bMsgIdMatch)
                                    {
                                        // These messages could expect response msgs more than 1. We need to count it.
                                        if (!helperMsgCountFound)
                                        {
                                            if (msgID == mmid_3WMid || msgID == mmid_GpsMid)
                                            {
                                                totalExpectedMsgCount = buffer[chanTypeOffset + 1];
                                                helperMsgCountFound = true;
                                            }
                                        }

                                        byte[] newBuf = new byte[currByte];
                                        // preserve only meaningful bytes in buffer.
                                        Array.Copy(buffer, newBuf, currByte);
                                        result = ByteArrToHexString(newBuf);
                                        this.DebugPrint(CommonClass.MessageType.Output, result);
                                        _log.WriteLine(CommonUtilsClass.LogToGP2(result, (int)CommMgrClass.SourceDevice.TTB));

                                        if (totalExpectedMsgCount > 1)
                                        {
                                            sb.Append(result);
                                            sb.Append("\r\n");
                                        }

                                        msgCount++;


                                        if (totalExpectedMsgCount == msgCount)
                                        {
                                            // expected message found.
                                            bDone = true;
                                            break;
                                        }
                                    }
                                }
                                else if (actualPayloadLength < payloadLength)
                                {
                                    // end marker inside the payload; keep collecting.
                                    continue;
                                }
                                else
                                {
                                    // drop the msg. Should not get here.
                                    byte[] newBuf = new byte[currByte];
                                    // preserve only meaningful bytes in buffer.
                                    Array.Copy(buffer, newBuf, currByte);
                                    string sTemp = CommonUtilsClass.LogToGP2(ByteArrToHexString(newBuf),
                                                                             (int)CommMgrClass.SourceDevice.TTB);
                                    this.DebugPrint(CommonClass.MessageType.Output, sTemp);
                                    _log.WriteLine(sTemp);
                                }
                            } // A0A2 Start
                            buffer.Initialize();
                            currByte = 0;
                        }
                        else
                        {

                            buffer[currByte] = b;
                            currByte++;

                        }
                        lowByte = highByte;
                    }

                }

            }
            if (!bDone)
            {
                // msgID appears here in decimal, so 0xF1 is shown as 241.
                string errMsg = "Failed to receive msg " + msgID.ToString() + " from TTB";
                this.ErrorPrint(errMsg);
                buffer = null;
                sb.Remove(0, sb.Length);
                return string.Empty;
            }


            if (totalExpectedMsgCount == 1)
            {
                buffer = null;
                sb.Remove(0, sb.Length);
                return result;
            }
            else
            {
                string strResult = sb.ToString().ToUpper();

                strResult = strResult.Substring(0, strResult.Length - 2);

                buffer = null;
                sb.Remove(0, sb.Length);

                return strResult;
            }



        }


        /// <summary>
        /// Reports whether the TTB says it is navigating, by waiting for message 2 and decoding it
        /// with the SSB protocol. An unknown TTBType skips the wait, and a timeout, a failed decode
        /// or a missing "Mode 1" field all return false.
        /// </summary>
        public bool IsTTBNav()
        {
            bool bIsOn = false;
            string msg = string.Empty;
            if (this.TTBType == 0)
            {
                msg = waitforMsgFromTTB(0xCC, 2);
            }
            else if (this.TTBType == 1)
            {
                msg = waitforMsgFromTTB(0x00, 2);
            }

            if (!string.IsNullOrEmpty(msg))
            {
                byte[] hexMsg = HelperFunctions.HexToByte(msg);
                // The hex text from the wait is turned back into bytes so that the protocol table
                // can decode its fields by name.
                Hashtable TempMsg = clsGlobal.g_Protocols.ConvertRawToHash(hexMsg, "SSB");

                if (TempMsg != null && TempMsg.ContainsKey("Mode 1"))
                {
                    // Only the low three bits of "Mode 1" count, and values 4 to 7 mean on. For
                    // example, 0x05 gives 5, which is true, and 0x0B gives 3, which is false.
                    byte nav = (byte)(Convert.ToByte(((OutputMsg)TempMsg["Mode 1"]).decodeValue) & 0x7);
                    if (nav >= 4)
                    {
                        bIsOn = true;
                    }
                }
            }

            return bIsOn;
        }
        #endregion

        #region MPM board on/off, reset, baud Rate support
        /// <summary>
        /// Initializes the UART port used to toggle the 4E wakeup pin (RTS) and reset (DTR)
        /// </summary>
        public bool Init4eMPMWakeupPort(int comNumber)
        {
            bool bResult = false;
            // The SerialPort object is created once and then reused. Until this method has created
            // it, every pin method below returns false.
            if (MPMWakeupPort == null)
            {
                MPMWakeupPort = new SerialPort();
            }

            try
            {
                if (MPMWakeupPort.IsOpen == true)
                {
                    MPMWakeupPort.Close();
                }
                MPMWakeupPort.PortName = "COM" + comNumber.ToString();
                // Opened at 57600, 8 data bits, no parity and one stop bit, with any earlier open
                // session on this object closed first.
                MPMWakeupPort.BaudRate = 57600;
                MPMWakeupPort.DataBits = 8;
                MPMWakeupPort.Parity = (Parity)Enum.Parse(typeof(Parity), "None");
                MPMWakeupPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), "One");
                MPMWakeupPort.Open();
                bResult = true;
            }
            catch (Exception ex)
            {
                string errMsg = "Open MPM wakeup port: " + ex.Message;
                ErrorPrint(errMsg);
                bResult = false;
            }
            return bResult;
        }

        public bool Toggle4eWakeupPort()
        {
            if (MPMWakeupPort == null)
                return false;

            // Produces one high RTS pulse of about 100 ms: low, high, then low again. Real sleep
            // lengths depend on system timer resolution, so the 1 ms step may last longer.
            MPMWakeupPort.RtsEnable = false;
            Thread.Sleep(1);
            MPMWakeupPort.RtsEnable = true;
            Thread.Sleep(100);
            MPMWakeupPort.RtsEnable = false;

            return true;
        }

        /// <summary>
        /// Toggles the 4e wakeup port with the specified number of milliseconds delay between toggle events
        /// </summary>
        public bool Toggle4eWakeupPort(int delay)
        {
            if (MPMWakeupPort == null)
                return false;

            // Same RTS pulse, with its high time set by delay in milliseconds.
            MPMWakeupPort.RtsEnable = false;
            Thread.Sleep(1);
            MPMWakeupPort.RtsEnable = true;
            Thread.Sleep(delay);
            MPMWakeupPort.RtsEnable = false;

            return true;
        }

        /// <summary>
        /// Provides some basic functionality for holding the RTSEnable port on or off
        /// </summary>
        public bool SetWakeupPort(bool status)
        {
            if (MPMWakeupPort == null)
            return false;

            // Holds RTS at status until the next change; no pulse is produced.
            MPMWakeupPort.RtsEnable = status;
            return true;
        }

        public bool ToggleRstPort()
        {
            if (MPMWakeupPort == null)
                return false;

            // Produces one low DTR pulse of about 15 ms, starting and ending with DTR high.
            MPMWakeupPort.DtrEnable = true;
            System.Threading.Thread.Sleep(1);
            MPMWakeupPort.DtrEnable = false;
            System.Threading.Thread.Sleep(15);
            MPMWakeupPort.DtrEnable = true;
            return true;
        }

        /// <summary>
        /// Toggles the Reset port with the specified number of milliseconds delay between toggle events
        /// </summary>
        public bool ToggleRstPort(int delay)
        {
            if (MPMWakeupPort == null)
                return false;

            // Same DTR low pulse, with its length set by delay in milliseconds.
            MPMWakeupPort.DtrEnable = true;
            Thread.Sleep(1);
            MPMWakeupPort.DtrEnable = false;
            Thread.Sleep(delay);
            MPMWakeupPort.DtrEnable = true;

            return true;
        }

        /// <summary>
        /// Provides some basic functionality for holding the DTR port on or off
        /// </summary>
        public bool SetRstPort(bool status)
        {
            if (MPMWakeupPort == null)
              return false;

            // Holds DTR at status until the next change.
            MPMWakeupPort.DtrEnable = status;
            return true;
        }

        #endregion

        #region File Playback support
        public void File_ResetProtocol()
        {
            // Port data is reinitialised through portDataInit before _isFirstCalled is cleared.
            portDataInit();
            _isFirstCalled = false;
        }

        public void FilePlaybackCommSetup()
        {
            // Sets the transmit and log formats, then builds a receiver controller, reset
            // controller and listener manager that match MessageProtocol. Any other protocol
            // string leaves all of them unchanged. RxCtrl is filled in before its reset controller
            // because the reset controller copies its setup and nav data from RxCtrl.
            switch (MessageProtocol)
            {
                case "SSB":
                    {
                        // SSB and OSP transmit GP2 and log in GPS format, and RxTransType is left
                        // as it is for both.
                        _txTransType = TransmissionType.GP2;
                        LogFormat = TransmissionType.GPS;
                        RxCtrl = new SS3AndGSD3TWReceiver();
                        RxCtrl.RxCommWindow = this;
                        RxCtrl.DutStationSetup = m_TestSetup;
                        RxCtrl.RxNavData = m_NavData;
                        RxCtrl.MessageProtocol = this.MessageProtocol;

                        // SSB aiding uses SSB only for the MivoMexLoader receiver type. Every
                        // other SSB receiver gets AI3.
                        if (_rxType == ReceiverType.MivoMexLoader)
                        {
                            _aidingProtocol = "SSB";
                        }
                        else
                        {
                            _aidingProtocol = "AI3";
                        }
                        RxCtrl.AidingProtocol = _aidingProtocol;
                        // A missing InstalledDirectory setting concatenates as empty, leaving only
                        // the relative protocols path.
                        RxCtrl.ControlChannelProtocolFile = ConfigurationManager.AppSettings["InstalledDirectory"] +
                                                          @"\Protocols\Protocols_F.xml";
                        RxCtrl.ControlChannelVersion = "2.1";
                        RxCtrl.ResetCtrl = new FAndSSBReset();

                        RxCtrl.ResetCtrl.ResetComm = this;
                        RxCtrl.ResetCtrl.DutStationSetup = RxCtrl.DutStationSetup;
                        RxCtrl.ResetCtrl.ResetNavData = RxCtrl.RxNavData;

                        AutoReplyCtrl = new AutoReplyMgr_F(RxCtrl.ControlChannelProtocolFile);
                        AutoReplyCtrl.ControlChannelVersion = RxCtrl.ControlChannelVersion;
                        ListenersCtrl = new ListenerManager();
                        ListenersCtrl.AidingProtocol = _aidingProtocol;
                        ListenersCtrl.RxType = _rxType;
                        AutoReplyCtrl = new AutoReplyMgr_F();
                        break;
                    }
                case "OSP":
                    {
                        _txTransType = TransmissionType.GP2;
                        LogFormat = TransmissionType.GPS;
                        RxCtrl = new OSPReceiver();
                        RxCtrl.RxCommWindow = this;
                        RxCtrl.DutStationSetup = m_TestSetup;
                        RxCtrl.RxNavData = m_NavData;
                        RxCtrl.MessageProtocol = MessageProtocol;
                        // OSP keeps whatever _aidingProtocol already holds, unlike SSB, which sets
                        // it from the receiver type.
                        RxCtrl.AidingProtocol = _aidingProtocol;
                        RxCtrl.ControlChannelProtocolFile = ConfigurationManager.AppSettings["InstalledDirectory"] +
                                                          @"\Protocols\Protocols_F.xml";
                        RxCtrl.ControlChannelVersion = "1.0";
                        RxCtrl.ResetCtrl = new OSPReset();

                        RxCtrl.ResetCtrl.ResetComm = this;
                        RxCtrl.ResetCtrl.DutStationSetup = RxCtrl.DutStationSetup;
                        RxCtrl.ResetCtrl.ResetNavData = RxCtrl.RxNavData;

                        AutoReplyCtrl = new AutoReplyMgr_OSP(RxCtrl.ControlChannelProtocolFile);
                        AutoReplyCtrl.ControlChannelVersion = RxCtrl.ControlChannelVersion;
                        ListenersCtrl = new OSPListnerManager();
                        ListenersCtrl.AidingProtocol = _aidingProtocol;
                        ListenersCtrl.RxType = _rxType;
                        break;
                    }
                case "NMEA":
                    {
                        // NMEA uses text in both directions and forces _rxType to NMEA. No
                        // control-channel protocol file is set and AutoReplyCtrl is not replaced.
                        _txTransType = TransmissionType.Text;
                        RxTransType = TransmissionType.Text;
                        LogFormat = TransmissionType.Text;
                        _rxType = ReceiverType.NMEA;
                        RxCtrl = new NMEAReceiver();
                        RxCtrl.RxCommWindow = this;
                        RxCtrl.DutStationSetup = m_TestSetup;
                        RxCtrl.RxNavData = m_NavData;
                        RxCtrl.MessageProtocol = MessageProtocol;
                        RxCtrl.AidingProtocol = _aidingProtocol;
                        RxCtrl.ResetCtrl = new NMEAReset();

                        RxCtrl.ResetCtrl.ResetComm = this;
                        RxCtrl.ResetCtrl.DutStationSetup = RxCtrl.DutStationSetup;
                        RxCtrl.ResetCtrl.ResetNavData = RxCtrl.RxNavData;

                        ListenersCtrl = new NMEAListnerManager();
                        ListenersCtrl.AidingProtocol = _aidingProtocol;
                        ListenersCtrl.RxType = _rxType;
                        break;
                    }
            }
        }
        #endregion
    }
}
