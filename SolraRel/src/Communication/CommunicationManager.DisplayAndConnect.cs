/*
 * Turns queued receive messages into display and log text, renders raw byte streams as hex or
 * decoded CSV lines, and sends message sequences described in an XML file. It also copies decoded
 * tracker-settings fields into dataICTrack, switches the receive/transmit protocol and baud rate,
 * and opens TCP/IP, I2C and SPI links. DisplayQueue is the shared buffer: portDataInit clears it
 * under DisplayDataLock, and guiDisplayProcess drains it. SwitchProtocol must set MessageProtocol,
 * the transmission types and BaudRate before it calls SetupRxCtrl and portDataInit, because those
 * steps rebuild state from the new settings. Each Open method sets up its transport and returns a
 * description string, with "ERROR" in it on failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Timers;
using System.Xml;
using CommonClassLibrary;
using CommonUtilsClassLibrary;
using LogManagerClassLibrary;
using QMap;
using SolraRel.General;
using SolraRel.MessageHandling;
using SolraRel.Utilities;
using CommMgrClassLibrary;
namespace SolraRel.Communication
{
	public partial class CommunicationManager : IDisposable
	{
        #region PrivateFunctions
        /// <summary>
        /// Empties DisplayQueue in one pass and builds two buffers: every formatted message goes
        /// into the first, and, when ViewAll is off, only messages with the listed IDs also go into
        /// the second. The screen shows one buffer, but the log always gets the full text.
        /// </summary>
        private void guiDisplayProcess()
        {
            MessageQData msgQdata = new MessageQData();
                
            StringBuilder msgDisplayStrSb = new StringBuilder();
            StringBuilder msgQDisplayStrSb = new StringBuilder();
            while (DisplayQueue.Count > 0)
            {
                msgQdata = (MessageQData)DisplayQueue.Dequeue();
                // Null or empty messages are skipped before formatting, so they add nothing to
                // either buffer.
                if (msgQdata.MessageText != null && msgQdata.MessageText != string.Empty)
                {
                    string txt = string.Empty;
                    // The format is chosen from RxTransType as it is when the queue is drained, so
                    // messages queued under an earlier type are formatted with the current one.
                    switch (RxTransType)
                    {
                        case TransmissionType.SSB:
                            txt = msgQdata.MessageText;
                            break;
                        case TransmissionType.GP2:
                            // GP2 formatting also uses the message's timestamp and its source
                            // enum, passed as an int.
                            txt = CommonUtilsClassLibrary.CommonUtilsClass.LogToGP2(msgQdata.MessageText, msgQdata.MessageTime, (int)msgQdata.MessageSource);
                            break;
                        case TransmissionType.GPS:
                            // GPS text is decoded through LogToCSV, which may also add the decoded
                            // line to MessageSequencesQueue as a side effect.
                            txt = this.LogToCSV(msgQdata.MessageText);
                            break;
                        default:
                            txt = msgQdata.MessageText;
                            break;
                    }

                    // An empty result from the conversion gives no line at all, not a blank line.
                    if (txt != null && txt != string.Empty)
                    {
                        msgDisplayStrSb.Append(txt);
                        msgDisplayStrSb.Append("\r\n");
                        if (!ViewAll)
                        {
                            // With ViewAll off, only these four message IDs reach the filtered
                            // display buffer; every other ID is logged but not shown.
                            if (msgQdata.MessageId == 0xE1 || msgQdata.MessageId == 0xFF || msgQdata.MessageId == 0x40 || msgQdata.MessageId == 0x44)
                            {
                                msgQDisplayStrSb.Append(txt);
                                msgQDisplayStrSb.Append("\r\n");
                            }
                        }
                    }
                }
            }
            String msgStr = msgDisplayStrSb.ToString();
            if (msgStr != string.Empty)
            {
                // If ViewAll is off and no message in this batch passed the ID filter, nothing is
                // shown, but the batch is still logged below.
                if (ViewAll)
                {
                    msgQDisplay(msgStr);
                }
                else
                {
                    String msgQStr = msgQDisplayStrSb.ToString();
                    if (msgQStr != string.Empty)
                    {
                        msgQDisplay(msgQStr);
                    }
                }
                _log.Write(msgStr);
            }
        }

        
        /// <summary>
        /// Strips the trailing CR/LF added after the last message so the view does not get an empty
        /// line. Does nothing while no debug view is attached.
        /// </summary>
        private void msgQDisplay(String str)
        {
            if (DebugViewRTBDisplay != null)
                DebugViewRTBDisplay.DisplayData(CommonClass.MessageType.Incoming, str.TrimEnd('\r', '\n'));
        }

		/// <summary>
		/// Converts the byte array to a hex string. Exp: {0x10, 0x20} is converted to "1020"
		/// </summary>
		/// <param name="input">Byte array to be converted</param>
		/// <returns>Returns a string formed by combining the HEX values of the byte array</returns>
		private string ByteArrToHexString(byte[] input)
		{
			StringBuilder ret = new StringBuilder();

			foreach (byte b in input)
			{
				// Each byte becomes two uppercase hex digits followed by a space, so {0x0A, 0xFF}
				// gives "0A FF " with a trailing space.
				ret.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
			}
			return ret.ToString().ToUpper();
		}

        public bool ReadTruthData(String filePath, int startAtLine)
        {
            // The helper fills NavTruthDataHash by reference, starting at startAtLine, and its
            // success flag is returned unchanged.
            return HelperFunctions.ReadCSVTruthData(filePath, startAtLine, ref this.NavTruthDataHash);
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Splits a byte stream into messages wherever 0xB3 is directly followed by 0xA0, decodes
        /// each part into a CSV line, and joins the lines with CRLF. For A0 A2 .. B0 B3 A0 A2 ..,
        /// the 0xA0 after B3 closes the first part (ending in B3) and starts the next part.
        /// </summary>
        private string ByteToCSV(byte[] comByte)
        {
            string csvStr = "";
            List<byte> outData = new List<byte>();
            outData.Clear();
            // a holds the previous byte and starts at 0, so the first byte can never complete a
            // split pair.
            byte a = 0, b = 0;
            bool comChecksum = false;
            foreach (byte val in comByte)
            {
                b = val;

                if ((a == 0xB3) && (b == 0xA0))
                {
                    csvStr += clsGlobal.g_Protocols.ConvertRawToFields(outData.ToArray(), ref comChecksum,false);
                    outData.Clear();
                    // The 0xA0 that triggered the split is kept as the first byte of the next
                    // message.
                    outData.Add(val);
                    csvStr += "\r\n";
                }
                else
                {
                    outData.Add(val);
                }

                a = b;
            }

            // Add remaining to the output string
            csvStr += clsGlobal.g_Protocols.ConvertRawToFields(outData.ToArray(), ref comChecksum,false);
            // The bytes after the last split are also decoded, even if they do not form a complete
            // message, and the checksum flag from every decode is ignored.
            return csvStr;
        }

        /// <summary>
        /// Produces a spaced uppercase hex dump and starts a new paragraph before each 0xA0 0xA2
        /// pair. Writing an 0xA0 byte is put off until the next byte is known: for 01 A0 A2 the
        /// output is "01 ", then nothing for A0, then "\r\n\r\nA0 A2 ".
        /// </summary>
        private string ByteToSSB(byte[] comByte)
        {
            // Three characters per byte, the same as the "XX " width used below.
            StringBuilder sb = new StringBuilder(comByte.Length * 3);

            byte a = 0, b = 0;

            foreach (byte val in comByte)
            {
                b = val;

                //check for SSB Spoof Prolong Tx
                if (a == 0xA0)
                {
                    if (b == 0xA2)
                    {
                        sb.Append("\r\n\r\n");
                    }
                    // The held-back 0xA0 is written here, after any paragraph break, so the break
                    // comes before the pair and not between its bytes.
                    sb.Append(Convert.ToString(a, 16).PadLeft(2, '0').PadRight(3, ' '));
                }

                a = b;

                // An 0xA0 is not written now because the next iteration writes it as a.
                if (a != 0xA0)
                {
                    sb.Append(Convert.ToString(val, 16).PadLeft(2, '0').PadRight(3, ' '));
                }
            }

            return sb.ToString().ToUpper();
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// Builds one framed message from each child of the XML root and sends it with WriteData.
        /// Each non-comment child element gives one field. Its "bytes" attribute is added to the
        /// length, and its "savedValue" is turned into hex using its "datatype" and an optional
        /// "scale" (default 1). A missing or empty path returns without sending anything. A parse
        /// error from Load is not caught here.
        /// </summary>
        public void SendTrigMessages(string path)
        {
            if (path == null || path == string.Empty)
            {
                return;
            }
            if (!File.Exists(path))
            {
                return;
            }
            XmlDocument xdocConfig = new XmlDocument();
            xdocConfig.Load(path);
            XmlElement root = xdocConfig.DocumentElement;
            StringBuilder sb = new StringBuilder();
            foreach (XmlNode node in root)
            {
                try
                {
                    int cnt = node.ChildNodes.Count;
                    int msgLen = 0;
                    for (int i = 0; i < cnt; i++)
                    {
                        if (node.ChildNodes[i].NodeType != XmlNodeType.Comment)
                        {
                            // A child node that is not a comment is cast to an element. If the
                            // cast fails, the outer catch drops the whole message.
                            XmlElement element = (XmlElement)node.ChildNodes[i];
                            double scale = 1;
                            try
                            {
                                // The declared byte counts are added up to give the length field.
                                // They are never checked against the hex that is actually
                                // produced.
                                msgLen = msgLen + Convert.ToInt32(element.GetAttribute("bytes"));
                                if (element.GetAttribute("scale").ToString() != string.Empty)
                                {
                                    scale = Convert.ToDouble(element.GetAttribute("scale"));
                                }
                                sb.Append(MsgFactory.ConvertDecimalToHex(element.GetAttribute("savedValue"), element.GetAttribute("datatype"), scale));
                            }
                            catch { }
                        }
                    }
                    String msg = sb.ToString();
                    // The frame is the literal header, the length as four hex digits, the payload,
                    // the checksum computed over the payload string, and the literal trailer. For
                    // example, fields of 1 and 2 bytes give the length "0003".
                    String str = "A0A2 " + msgLen.ToString("X").PadLeft(4, '0') + msg + " " + clsGlobal.g_Protocols.GetChecksum(msg, false) + " B0B3";

                    WriteData(str);
                    // Clears the shared builder so the next XML message starts with an empty
                    // payload.
                    sb.Remove(0, sb.Length);
                }
                catch { }
            }
        }
        /// <summary>
        /// Timer callback that resends the whole loop-message file each time the timer fires. It
        /// runs on the timer's thread, not on the caller's.
        /// </summary>
        public void OnLoopMessageTimedEvent(Object source, ElapsedEventArgs e)
        {
            SendTrigMessages(clsGlobal.LoopMessageFilePath);
        }

        /// <summary>
        /// Decodes one hex-string message into field text. The last argument tells the decoder
        /// whether the receive type is HDLC.
        /// </summary>
        public string LogToCSV(string hexStr)
        {
            bool outChecksum = false;
            // Text that contains '#' is returned unchanged and is not decoded as hex.
            if (hexStr.Contains("#"))
                return hexStr;
            string ret = clsGlobal.g_Protocols.ConvertRawToFields(HelperFunctions.HexToByte(hexStr), ref outChecksum, TransmissionType.HDLC == RxTransType);

            // Only when the decoder sets its checksum flag, and both the grid and the queue exist,
            // is the decoded line also recorded as a message sequence. Its IDs are set to -1 and
            // its source to SolraRel.
            if (outChecksum && _messageSequencesDataGridView != null && MessageSequencesQueue != null)
            {
                MessageQData data = new MessageQData();
                data.MessageText = ret;
                data.MessageSource = CommonClass.MessageSource.SolraRel;
                data.MessageId = -1;
                data.MessageChanId = -1;
                data.MessageSubId = -1;
                // One entry is dropped only when Count is already above MessageSequencesQueueSize.
                // With a size of 10, a queue of 11 drops to 10 and then grows back to 11.
                if (MessageSequencesQueue.Count > MessageSequencesQueueSize)
                    MessageSequencesQueue.Dequeue();
                MessageSequencesQueue.Enqueue(data);
                // Invalidate makes the grid repaint so it shows the newly queued entry.
                _messageSequencesDataGridView.Invalidate();
            }
            return ret;
        }
        
        /// <summary>
        /// Decodes a full tracker-settings message into a table of named fields and copies each
        /// field that is present into dataICTrack. Two product families use the "OSP_SS4" layout,
        /// and all others use "OSP". A field that is absent leaves its earlier value in
        /// dataICTrack. Each Convert call throws OverflowException if a decoded value does not fit
        /// the target type.
        /// </summary>
        public void PollICTrackerSettings(byte[] fullMsgArr)
        {
            Hashtable sh;
            if ((this.ProductFamily == CommonClass.ProductType.SiRFWIix) || (this.ProductFamily == CommonClass.ProductType.SiRFLPX))
            {
                sh = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "OSP_SS4");
            }
            else
            {
                sh = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "OSP");
            }

            if (sh.ContainsKey("Reference Clock Frequency"))
            {
                dataICTrack.RefFreq = Convert.ToUInt32(((OutputMsg)sh["Reference Clock Frequency"]).decodeValue);
            }

            if (sh.ContainsKey("Reference Clock Warmup Delay"))
            {
                dataICTrack.StartupDelay = Convert.ToUInt16(((OutputMsg)sh["Reference Clock Warmup Delay"]).decodeValue);
            }

            if (sh.ContainsKey("Reference Clock Uncertainty"))
            {
                dataICTrack.RefClkUncertainty = Convert.ToUInt32(((OutputMsg)sh["Reference Clock Uncertainty"]).decodeValue);
            }

            if (sh.ContainsKey("Reference Clock Offset"))
            {
                // The offset converted here is the decoded field.
                dataICTrack.RefClkOffset = HelperFunctions.convertHzToPPM(Convert.ToInt32(((OutputMsg)sh["Reference Clock Offset"]).decodeValue));
            }

            if (sh.ContainsKey("External LNA Enable"))
            {
                dataICTrack.LNASelect = Convert.ToByte(((OutputMsg)sh["External LNA Enable"]).decodeValue);
            }

            if (sh.ContainsKey("IO Pin Config Enable"))
            {
                dataICTrack.IOPinConfigEnable = Convert.ToByte(((OutputMsg)sh["IO Pin Config Enable"]).decodeValue);
            }

            // Reads GPIO0 to GPIO13 into IOPinConfigs[0..13], so that array must hold at least 14
            // entries. Indices 9, 10 and 11 fall back to the keys ending in A, B and C. For
            // example, with no "IO Pin Config GPIO10" but with "IO Pin Config GPIOB", index 10
            // gets the GPIOB value.
            for (int i = 0; i < 14; i++)
            {
                String IOKey = "IO Pin Config GPIO" + i;
                if (sh.ContainsKey(IOKey))
                {
                    UInt16 IOPinConfig = Convert.ToUInt16(((OutputMsg)sh[IOKey]).decodeValue);
                    dataICTrack.IOPinConfigs[i] = IOPinConfig;
                }
                else
                {
                    if (i == 9)
                    {
                        const String IOPinConfigGPIOA = "IO Pin Config GPIOA";
                        if (sh.ContainsKey(IOPinConfigGPIOA))
                        {
                            UInt16 IOPinConfig = Convert.ToUInt16(((OutputMsg) sh[IOPinConfigGPIOA]).decodeValue);
                            dataICTrack.IOPinConfigs[i] = IOPinConfig;
                        }
                    }
                    else if (i == 10)
                    {
                        const String IOPinConfigGPIOB = "IO Pin Config GPIOB";
                        if (sh.ContainsKey(IOPinConfigGPIOB))
                        {
                            UInt16 IOPinConfig = Convert.ToUInt16(((OutputMsg)sh[IOPinConfigGPIOB]).decodeValue);
                            dataICTrack.IOPinConfigs[i] = IOPinConfig;
                        }
                    } 
                    else if (i == 11)
                    {
                        const String IOPinConfigGPIOC = "IO Pin Config GPIOC";
                        if (sh.ContainsKey(IOPinConfigGPIOC))
                        {
                            UInt16 IOPinConfig = Convert.ToUInt16(((OutputMsg)sh[IOPinConfigGPIOC]).decodeValue);
                            dataICTrack.IOPinConfigs[i] = IOPinConfig;
                        }
                    }
                }
            }

            if (sh.ContainsKey("UART Max Premable"))
            {
                dataICTrack.UARTPreambleMax = Convert.ToByte(((OutputMsg)sh["UART Max Premable"]).decodeValue);
            }

            if (sh.ContainsKey("UART Idle Byte Wakeup Delay"))
            {
                dataICTrack.UARTWakeupDelay = Convert.ToByte(((OutputMsg)sh["UART Idle Byte Wakeup Delay"]).decodeValue);
            }

            if (sh.ContainsKey("UART Baud"))
            {
                dataICTrack.UARTBaud = Convert.ToUInt32(((OutputMsg)sh["UART Baud"]).decodeValue);
            }

            if (sh.ContainsKey("UART HW Flow Control"))
            {
                dataICTrack.UARTFlowControlEnable = Convert.ToByte(((OutputMsg)sh["UART HW Flow Control"]).decodeValue);
            }

            if (sh.ContainsKey("I2C Master Address"))
            {
                dataICTrack.I2CMasterAddress = Convert.ToUInt16(((OutputMsg)sh["I2C Master Address"]).decodeValue);
            }

            if (sh.ContainsKey("I2C Slave Address"))
            {
                dataICTrack.I2CSlaveAddress = Convert.ToUInt16(((OutputMsg)sh["I2C Slave Address"]).decodeValue);
            }

            if (sh.ContainsKey("I2C Rate"))
            {
                dataICTrack.I2CRate = Convert.ToByte(((OutputMsg)sh["I2C Rate"]).decodeValue);
            }

            if (sh.ContainsKey("I2C Mode"))
            {
                dataICTrack.I2CMode = Convert.ToByte(((OutputMsg)sh["I2C Mode"]).decodeValue);
            }

            if (sh.ContainsKey("I2C Max Message length"))
            {
                dataICTrack.I2CMaxMsgLength = Convert.ToUInt16(((OutputMsg)sh["I2C Max Message length"]).decodeValue);
            }

            if (sh.ContainsKey("PowerControl On Off"))
            {
                dataICTrack.PwrCtrlOnOff = Convert.ToByte(((OutputMsg)sh["PowerControl On Off"]).decodeValue);
            }

            if (sh.ContainsKey("Power Supply Config Select"))
            {
                dataICTrack.LDOModeEnabled = Convert.ToByte(((OutputMsg)sh["Power Supply Config Select"]).decodeValue);
            }

            if (sh.ContainsKey("Host Wakeup Delay"))
            {
                dataICTrack.MessageWakeupDelay = Convert.ToByte(((OutputMsg)sh["Host Wakeup Delay"]).decodeValue);
                // Finding a wakeup delay turns host wakeup on. This method never turns it off, so
                // an earlier true value stays when the key is missing.
                dataICTrack.HostWakeupEnable = true;
            }

            if (sh.ContainsKey("Host Wakeup Pin Polarity"))
            {
                dataICTrack.MessageWakeupPolarity = Convert.ToByte(((OutputMsg)sh["Host Wakeup Pin Polarity"]).decodeValue);
            }

            if (sh.ContainsKey("TCXO Control"))
            {
                dataICTrack.TCXOControl = Convert.ToByte(((OutputMsg)sh["TCXO Control"]).decodeValue);
            }

            if (sh.ContainsKey("Sniffer Enable"))
            {
                dataICTrack.SnifferEnable = Convert.ToByte(((OutputMsg)sh["Sniffer Enable"]).decodeValue);
            }

            if (sh.ContainsKey("Voltage Control"))
            {
                dataICTrack.VoltageControl = Convert.ToByte(((OutputMsg)sh["Voltage Control"]).decodeValue);
            }

            if (sh.ContainsKey("Power Control"))
            {
                dataICTrack.PowerControl = Convert.ToByte(((OutputMsg)sh["Power Control"]).decodeValue);
            }

            if (sh.ContainsKey("Message Waiting Control"))
            {
                dataICTrack.MessageWaitingControl = Convert.ToUInt16(((OutputMsg)sh["Message Waiting Control"]).decodeValue);
            }

            if (sh.ContainsKey("Temperature Control"))
            {
                dataICTrack.TemperatureControl = Convert.ToByte(((OutputMsg)sh["Temperature Control"]).decodeValue);
            }

            if (sh.ContainsKey("Reserved Byte2"))
            {
                dataICTrack.ReservedByte2 = Convert.ToByte(((OutputMsg)sh["Reserved Byte2"]).decodeValue);
            }

            if (sh.ContainsKey("Pin SW Functions"))
            {
                dataICTrack.PinSWFunctions = Convert.ToUInt16(((OutputMsg)sh["Pin SW Functions"]).decodeValue);
            }

            return;
        }

        /// <summary>
        /// Puts the pending ToSwitchProtocol and ToSwitchBaud into effect and reinitialises receive
        /// control and buffers. It returns early when both already match. The firmware version read
        /// from Log at entry is written back at the end, into Log and into ResetCtrl.
        /// </summary>
        public void SwitchProtocol()
        {
            String savedFirmwareVersion = "Not Detect";
            if (Log != null)
            {
                savedFirmwareVersion = Log.FirmwareSWVersion;
            }

            if (this.ToSwitchProtocol == this.MessageProtocol && this.ToSwitchBaud == _baudRate)
            {
                return;
            }

            // AutoDetectProtocolAndBaudDone stays false from here until the switch is finished.
            // The short sleep comes after it is cleared.
            this.AutoDetectProtocolAndBaudDone = false;
            Thread.Sleep(50);
            this.MessageProtocol = this.ToSwitchProtocol;
            // OSP selects the SLC receiver, GPS-style receive and GP2 transmit. NMEA clears the
            // GPS AGC gain and uses text in both directions. Any other protocol name keeps the
            // previous receiver and transmission types.
            if (this.MessageProtocol == "OSP")
            {
                _rxType = ReceiverType.SLC;
                this.RxTransType = TransmissionType.GPS;
                _txTransType = TransmissionType.GP2;
            }
            else if (this.MessageProtocol == "NMEA")
            {
                this.dataGui.AGC_Gain_GPS = 0;
                _rxType = ReceiverType.NMEA;
                this.RxTransType = TransmissionType.Text;
                _txTransType = TransmissionType.Text;
            }

            this.BaudRate = this.ToSwitchBaud;
            this.SetupRxCtrl();
            // portDataInit sets AutoDetectProtocolAndBaudDone back to true as it finishes, before
            // the serial baud change below is done.
            this.portDataInit();

            Thread.Sleep(5);
            if (_InputDeviceMode == CommonClass.InputDeviceModes.Serial)
            {
                bool passed = false;
                // BaudRate is a string, so a value that is not numeric throws FormatException
                // here, before the port is touched.
                int baudNum = int.Parse(this.BaudRate);

                this.comPort.BaudRate = baudNum;
                passed = true;
                portDataInit();
                if (!passed)
                {
                    ErrorPrint("Error updating port");
                }
                else
                {
                    // For OSP, the factory message rates are requested after the port settings are
                    // applied, in both serial and non-serial modes.
                    if (this.MessageProtocol == "OSP")
                    {
                        this.RxCtrl.SetMessageRateForFactory();
                    }
                }
            }
            else
            {
                if (this.MessageProtocol == "OSP")
                {
                    this.RxCtrl.SetMessageRateForFactory();
                }
            }
            // Ephemeris data from message 30 is cleared after every switch.
            this.dataGui.ClearMsg30EphData();
            this.AutoDetectProtocolAndBaudDone = true;
            if (Log != null)
            {
                Log.FirmwareSWVersion = savedFirmwareVersion;
            }
            if (this.RxCtrl != null && this.RxCtrl.ResetCtrl != null)
            {
                this.RxCtrl.ResetCtrl.ResetRxSwVersion = savedFirmwareVersion;
            }
        }

        /// <summary>
        /// Resets receive-side state: the position list, the CSV buffer index, the header flag, the
        /// raw input bytes and the display queue. The input bytes and the display queue are each
        /// cleared under their own lock, so the clear cannot overlap other code that holds the same
        /// lock. It ends by marking auto-detection as done.
        /// </summary>
        public void portDataInit()
        {
            dataGui.Positions.PositionList.Clear();

            _CSVBuff.Initialize();
            _idx_CSVBuff = 0;
            _headerDetected = false;

            lock (_dataReadLock)
            {
                _inDataBytes.Clear();
            }

            lock (DisplayDataLock)
            {
                DisplayQueue.Clear();
            }
            AutoDetectProtocolAndBaudDone = true;
        }
        /// <summary>
        /// Opens the TCP/IP server side and returns "TCP/IP Server: host:port", with "ERROR: " in
        /// front if the server fails to open. The reader thread object is created here but is not
        /// started in this method. ListenForClientToConnect is called only after a successful open.
        /// </summary>
        public string OpenTCPIPServer()
        {
            string ret;
            
            OpenTCPIP();

            string TCPHost = CMC.HostAppServer.TCPServerHostName;
            int TCPPort = CMC.HostAppServer.TCPServerPortNum;
            ret = "TCP/IP Server: " + TCPHost + ":" + TCPPort.ToString();

            // The description and the current receiver type are formatted with the application
            // culture, then sent to the debug view and written to the log.
            string s = String.Format(clsGlobal.MyCulture, "{0}, Rx Type: {1}", ret, _rxType);
            DebugPrint(CommonClass.MessageType.Debug, s);
            Log.Write(s + "\r\n");

            _tcpipDataProcessThread = new Thread(OnInputTimerEvent_TCPIP);

            if (CMC.HostAppServer.Open())
            {
                ListenForClientToConnect();
            }
            else
            {
                ret = "ERROR: " + ret;
            }

            return ret;
        }
        /// <summary>
        /// Opens the TCP/IP client and returns "TCP/IP Client: host:port". The background reader
        /// thread is created and started only after a successful open. On failure, the client's
        /// error text is copied to ConnectErrorString.
        /// </summary>
        public string OpenTCPIPClient()
        {
            string ret;

            OpenTCPIP();

            string TCPHost = CMC.HostAppClient.TCPClientHostName;
            int TCPPort = CMC.HostAppClient.TCPClientPortNum;
            ret = "TCP/IP Client: " + TCPHost + ":" + TCPPort.ToString();

            string s = String.Format(clsGlobal.MyCulture, "{0}, Rx Type: {1}", ret, _rxType);
            DebugPrint(CommonClass.MessageType.Debug, s);
            Log.Write(s + "\r\n");

            if (CMC.HostAppClient.Open())
            {
                _tcpipDataProcessThread = new Thread(OnInputTimerEvent_TCPIP);
                // As a background thread, the reader does not keep the process alive when it
                // exits.
                _tcpipDataProcessThread.IsBackground = true;
                _tcpipDataProcessThread.Start();
            }
            else
            {
                ret = "ERROR: " + ret;
                ConnectErrorString = CMC.HostAppClient.ConnectErrorString;
            }

            return ret;
        }
        #endregion


        #region I2C
        /// <summary>
        /// Opens the Aardvark I2C link and starts a reader thread that matches the talk mode: slave
        /// mode uses the slave reader, and any other mode uses the multi-master reader. The
        /// returned description differs by mode as well. In slave mode it shows the master port and
        /// master address, and otherwise the device port and slave address.
        /// </summary>
        public string OpenI2CConnection()
        {
            OpenI2C();

            String ret = "";

            if (CMC.HostAppAardvark.I2CTalkMode == CommMgrClass.Aardvark.I2CCommMode.Slave)
            {
                ret = "I2C: " + CMC.HostAppAardvark.I2CDevicePortNumMaster + ":" + CMC.HostAppAardvark.I2CMasterAddress;  
            }
            else
            {
                ret = "I2C: " + CMC.HostAppAardvark.I2CDevicePortNum + ":" + CMC.HostAppAardvark.I2CSlaveAddress;  
            }
            
            String str = String.Format(clsGlobal.MyCulture, "{0}, Rx Type: {1}", ret, _rxType);
            DebugPrint(CommonClass.MessageType.Debug, str);

            if (CMC.HostAppAardvark.Open())
            {
                // The result of init is not checked here, so the reader thread starts whatever
                // init reports.
                CMC.HostAppAardvark.init();

                if (CMC.HostAppAardvark.I2CTalkMode == CommMgrClass.Aardvark.I2CCommMode.Slave)
                {
                    _I2CDataProcessThread = new Thread(OnInputTimerEvent_SlaveI2C);
                }
                else
                {
                    _I2CDataProcessThread = new Thread(OnInputTimerEvent_MultiMasterI2C);
                }
                _I2CDataProcessThread.IsBackground = true;
                _I2CDataProcessThread.Start();
            }
            else
            {
                ret = "ERROR: " + ret;
                ConnectErrorString = CMC.HostAppAardvark.ConnectErrorString;
            }

            return ret;
        }
        #endregion

        #region SPI
        /// <summary>
        /// Opens the Aardvark SPI link and starts the SPI reader thread only if both Open and init
        /// succeed. If init returns text containing "ERROR", that text becomes the return value and
        /// the device is closed under _spiThreadLock.
        /// </summary>
        public string OpenSPIConnection()
        {
            OpenSPI();

            String ret = "";

            ret = "SPI: " + CMC.HostAppAardvark.SPIDevicePortNum;
            String str = String.Format(clsGlobal.MyCulture, "{0}, Rx Type: {1}", ret, _rxType);
            DebugPrint(CommonClass.MessageType.Debug, str);
            
            
            if (CMC.HostAppAardvark.Open())
            {
                String aardvarkSPIStr = CMC.HostAppAardvark.init();
                if (aardvarkSPIStr.Contains("ERROR"))
                {
                    ret = aardvarkSPIStr;
                    ConnectErrorString = CMC.HostAppAardvark.ConnectErrorString;
                    lock (_spiThreadLock)
                    {
                        if (CMC.HostAppAardvark != null)
                        {
                            if (CMC.HostAppAardvark.IsOpen())
                            {
                                CMC.HostAppAardvark.Close();
                            }
                        }
                    }
                }
                else
                {
                    _SPIDataProcessThread = new Thread(OnInputTimerEvent_SPI);
                    _SPIDataProcessThread.IsBackground = true;
                    _SPIDataProcessThread.Start();
                    
                }
            }
            else
            {
                // ret already holds the description, so port 3, for example, gives "ERROR: Opening
                // SPI Port-SPI: 3 failed".
                ret = String.Format("ERROR: Opening SPI Port-{0} failed", ret);
                ConnectErrorString = CMC.HostAppAardvark.ConnectErrorString;
            }
            return ret;
        }
        #endregion
    }
}
