/*
 * Finds the receiver's message protocol and UART baud rate, switches the receiver to a requested
 * protocol and rate, and reads NMEA sentences through an Aardvark I2C or SPI adapter.
 * SetProtocolAndBaud opens the port and calls searchforProtocolAndBaud_comm to probe rates. It
 * then sends the messages built by sendSwitchProtocolAndBaud and SwitchBaudRate, or simply forces
 * the port to the target settings. These steps share the partial class's MessageProtocol,
 * BaudRate, ToSwitchBaud, comPort and AutoDetectProtocolAndBaudDone members. The file also turns a
 * measurement CSV into a position through NavLibInterface, flashes a patch by running PatchMgr.exe
 * while the port is released, and declares the enums, delegates and map-update helper the class
 * uses.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using SolraRel.Utilities;
using SolraRel.MessageHandling;
using SolraRel.General;
using System.Diagnostics;
using System.IO;
using CommMgrClassLibrary;
using CommonClassLibrary;
using SolraRel.Analysis;
using QMap;
using LogManagerClassLibrary;

namespace SolraRel.Communication
{
    /// <summary>
    /// Comm Manager
    /// </summary>
    public partial class CommunicationManager
    {
        public delegate void PatchManagerEventHandler(object source, PMEventArgs args);

        /// <summary>
        /// The explicit 0 on GPS_Eph makes the values 0, 1 and 2 in declaration order.
        /// </summary>
        public enum PollEphType
        {
            GPS_Eph = 0,
            Glonass_BE,
            Glonass_EPH_Status,
        }

        /// <summary>
        /// ReceiverType
        /// </summary>
        public enum ReceiverType
        {
            /// <summary>
            /// GSW through TTB take the values 0 to 4, so MivoMexLoader equals SLC's value 1 and
            /// compares equal to it.
            /// </summary>
            GSW,
            SLC,
            NMEA,
            OSP,
            TTB,
            // The loader receivers are the SLC kind.
            MivoMexLoader = SLC
        }

        #region search for protocol and baud rate
        /// <summary>
        /// Returns a DetectedProtocol value cast to int: RightProtocolAndBaud as soon as
        /// DetectAndSetUartMessageProtocol succeeds, and DetectionFail otherwise. The desired rate
        /// is tried first without changing comPort.BaudRate, and a desired rate of 0 skips that
        /// try. After that, each of the ten listed rates is tried on two full passes, so a receiver
        /// that never answers costs twenty probes before the search fails. On success SetupRxCtrl
        /// runs and AutoDetectProtocolAndBaudDone is set to true.
        /// </summary>
        private int searchforProtocolAndBaud_comm(uint desiredBaud)
        {
            //start with desired baud
            uint[] baudlist = {
								 115200, 
								 4800, 
								 9600, 
								 19200, 
								 38400, 
								 57600,  
      						 230400, 
								 460800, 
								 921600, 
								 1228800 
							 };

            if ((desiredBaud > 0) &&
                 (DetectAndSetUartMessageProtocol((desiredBaud))))
            {

                SetupRxCtrl();
                AutoDetectProtocolAndBaudDone = true;
                return (int)DetectedProtocol.RightProtocolAndBaud;
            }

            
            // The whole list is scanned twice before giving up.
            for (int i = 0; i < 2; i++)
            {

                for (int b = 0; b < baudlist.Length; b++)
                {
                    // The flag is cleared before every probe, so it is true only after a
                    // successful detection.
                    AutoDetectProtocolAndBaudDone = false;
                    uint baud = baudlist[b];
                    // Unlike the first direct try, each scanned rate is applied to comPort before
                    // portDataInit and detection run.
                    comPort.BaudRate = (int)baud;
                    portDataInit();
                    if ((DetectAndSetUartMessageProtocol((baud))))
                    {

                        SetupRxCtrl();
                        AutoDetectProtocolAndBaudDone = true;
                        return (int)DetectedProtocol.RightProtocolAndBaud;
                    }

                }

            }


            return (int)DetectedProtocol.DetectionFail;
        }
        #endregion

        #region sendSwitchProtocolAndBaud()
        /// <summary>
        /// sendSwitchProtocolAndBaud
        /// </summary>
        private void sendSwitchProtocolAndBaud()
        {

            // Sends a protocol-switch message that carries the rate held in the ToSwitchBaud
            // field, which SetProtocolAndBaud fills before calling here. If the current protocol
            // is anything other than NMEA, a fixed field list ending in that rate is encoded as an
            // SSB message by g_Protocols.ConvertFieldsToRaw. If it is NMEA, a $PSRF100 sentence
            // with 0 as its first field is built and passed to NMEA_AddCheckSum. For example,
            // ToSwitchBaud "115200" in NMEA gives "$PSRF100,0,115200,8,1,0" before the checksum is
            // added. Either way WriteData sends the result.
            StringBuilder RawData = new StringBuilder();
            string temstring = string.Empty;
            if (MessageProtocol != "NMEA")
            {

                string descrip = "Switch to NMEA Protocol";
                RawData.Append("129,2,1,1,1,1,1,1,1,1,1,1,1,,1,0,1,0,0,0,1,0,0,");
                RawData.Append(ToSwitchBaud);
                temstring = SolraRel.General.clsGlobal.g_Protocols.ConvertFieldsToRaw(RawData.ToString(), descrip, "SSB");
            }
            else
            {
                RawData.Append("$PSRF100,0,");
                RawData.Append(ToSwitchBaud);
                RawData.Append(",8,1,0");

                temstring = NMEAReceiver.NMEA_AddCheckSum(RawData.ToString());
            }

            WriteData(temstring);

        }
        #endregion

        #region SwitchBaudRate()
        /// <summary>
        /// SwitchBaudRate
        /// </summary>
        public void SwitchBaudRate()
        {

            // The branches are the reverse of sendSwitchProtocolAndBaud. In NMEA it sends $PSRF100
            // with 1 as the first field. Otherwise it encodes "134,<ToSwitchBaud>,8,1,0,0" as an
            // SSB message, so ToSwitchBaud "57600" gives the field list "134,57600,8,1,0,0". The
            // method is public and reads the ToSwitchBaud field, so a caller must set that field
            // first.
            StringBuilder RawData = new StringBuilder();
            string temstring = string.Empty;
            if (MessageProtocol == "NMEA")
            {
                RawData.Append("$PSRF100,1,");
                RawData.Append(ToSwitchBaud);
                RawData.Append(",8,1,0");

                temstring = SolraRel.MessageHandling.NMEAReceiver.NMEA_AddCheckSum(RawData.ToString());
            }
            else
            {
                string descrip = "Set Binary Serial Port";
                RawData.Append("134,");
                RawData.Append(ToSwitchBaud);
                RawData.Append(",8,1,0,0");

                temstring = SolraRel.General.clsGlobal.g_Protocols.ConvertFieldsToRaw(RawData.ToString(), descrip, "SSB");
                
            }
            WriteData(temstring);
        }
        #endregion

        #region set protocol and baud rate
        /// <summary>
        /// SetProtocolAndBaud
        /// </summary>
        public bool SetProtocolAndBaud(bool closeport)
        {
            // True only when the search finds the receiver. It stays false when the port won't
            // open or detection fails, even though the failure path still applies the target
            // settings locally.
            bool Result = false;
            // Snapshot the requested protocol and rate on entry. These locals hide the
            // ToSwitchProtocol and ToSwitchBaud fields, which are written from them only on the
            // switch path, and after the search the live MessageProtocol and BaudRate are compared
            // against these copies.
            string ToSwitchProtocol = MessageProtocol;
            string ToSwitchBaud = BaudRate;
            AutoDetectProtocolAndBaudDone = false;

            if (!OpenPort())
            {
                return Result;
            }

            // uint.Parse throws if BaudRate is not a decimal number that fits in a uint, and a
            // value of "0" skips the direct try in the search.
            int found = searchforProtocolAndBaud_comm(uint.Parse(ToSwitchBaud));

            DetectedProtocol det = (DetectedProtocol)found;
            switch (det)
            {
                // The receiver was found; if its protocol and rate already match the snapshot,
                // nothing is sent.
                case DetectedProtocol.RightProtocolAndBaud:
                    //checking if it is the right protocol and baud 
                    if ((MessageProtocol == ToSwitchProtocol) && (BaudRate == ToSwitchBaud))
                    {
                        Result = true;

                    }
                    else
                    {
                        // The fields must be set before the senders run, because both senders read
                        // this.ToSwitchBaud.
                        this.ToSwitchBaud = ToSwitchBaud;
                        this.ToSwitchProtocol = ToSwitchProtocol;
                        SetupRxCtrl();

                        // Both differences can hold at once. Then the protocol message goes first
                        // and the baud message follows, and each sender picks its format from
                        // MessageProtocol as it stands after detection.
                        if (MessageProtocol != ToSwitchProtocol)
                        {
                            sendSwitchProtocolAndBaud();
                            Result = true;
                        }
                        if (BaudRate != ToSwitchBaud)
                        {
                            SwitchBaudRate();
                            Result = true;
                        }
                    }
                    break;
                // Every outcome other than a confirmed match lands here, including an int that
                // maps to no named DetectedProtocol value.
                case DetectedProtocol.WrongProtocol:
                case DetectedProtocol.DetectionFail:
                case DetectedProtocol.LastProtocol:
                default:
                    //not found, set the protocol to the desired
                    MessageProtocol = ToSwitchProtocol;
                    BaudRate = ToSwitchBaud;
                    int baud = int.Parse(BaudRate);
                    comPort.BaudRate = baud;
                    SetupRxCtrl();
                    // The port is closed only on this failure path; after a successful search it
                    // stays open whatever closeport says.
                    if (closeport)
                    {
                        ClosePort();
                    }
                    break;

            }
            return Result;

        }
        #endregion

        #region waitforNMEAMsg()
        private static int MAX_MSG_BUFFER = 1024 * 10;
        /// <summary>
        /// rxbuffer in waitforNMEAMsg_Advk is 10240 bytes, and its write index wraps to 0 once it
        /// reaches 10230.
        /// </summary>
        private static int MAX_BYTES_BUFFER = 1024 * 10;
        private static int MAX_MSG_LENGTH = 4096;

        /// <summary>
        /// Waits about two seconds for one NMEA line starting with "$G" from the Aardvark adapter
        /// and returns it as ByteArrToHexString text. It returns an empty string on timeout, when
        /// the adapter is found closed, or when the adapter is in none of the I2C slave, I2C master
        /// and SPI modes. Each branch sleeps 500 ms per pass, reads what the adapter offers, and
        /// runs the bytes through the same line assembler. The assembler's rxbuffer, iCurrentCount
        /// and prevb persist across reads, so one line may span several reads.
        /// </summary>
        public string waitforNMEAMsg_Advk()
        { 
            string NMEAResult = string.Empty;
            byte[] rxbuffer = new byte[MAX_BYTES_BUFFER];
            int iCurrentCount = 0;
            // prevb keeps the last byte of the previous read, so a "$" that ends one read followed
            // by a "G" that starts the next still marks a line start.
            byte prevb = 0;
            byte currb = 0;

            bool bFoundNMEA = false;

            int sTime = Environment.TickCount;
            // Number of complete lines to collect; with 1, the first accepted "$G" line ends the
            // wait.
            int msgType_temp = 1;
            int tempMsgCount = 0;

            StringBuilder msgBuffer = new StringBuilder(10000);

            if ((this.CMC.HostAppAardvark.AadvarkWorkMode == CommMgrClass.Aardvark.AadvarkCommMode.I2C) &&
                (this.CMC.HostAppAardvark.I2CTalkMode == CommMgrClass.Aardvark.I2CCommMode.Slave))
            {
                // The elapsed time is a difference of Environment.TickCount values, which stays
                // correct across TickCount's wraparound because int subtraction wraps as well.
                while (!bFoundNMEA && Environment.TickCount - sTime < (1000 * 2))//2 seconds timeout
                {
                    Thread.Sleep(500);
                    if (!this.CMC.HostAppAardvark.IsOpen())
                        return string.Empty;
                    byte slave_addr = 0;
                    byte[] data = new byte[1000];
                    string strErr = string.Empty;
                    int index;
                    // aa_async_poll waits up to 500 ms, and only an AA_ASYNC_I2C_READ result leads
                    // to a slave read of at most 1000 bytes.
                    int count = AardvarkI2CClassLibrary.AardvarkApi.aa_async_poll(this.CMC.HostAppAardvark.I2CHandle, 500);
                    if (count == (int)AardvarkI2CClassLibrary.AardvarkStatus.AA_ASYNC_I2C_READ)
                    {
                        int data_read = AardvarkI2CClassLibrary.AardvarkApi.aa_i2c_slave_read(this.CMC.HostAppAardvark.I2CHandle,
                                ref slave_addr, 1000, data);
                        // A negative count is an Aardvark status code. It is logged through
                        // ErrorPrint with the text from aa_status_string, and no bytes are
                        // processed.
                        if (data_read < 0)
                        {
                            strErr = String.Format("code: {0}, error(read data): {1}", count,
                                                   AardvarkI2CClassLibrary.AardvarkApi.aa_status_string(data_read));
                            this.ErrorPrint(strErr);
                        }

                        if (data_read > 0)
                        {
                            byte[] dataReceived1 = new byte[data_read];
                            for (index = 0; index < data_read; ++index)
                                dataReceived1[index] = data[index];
                            // Reset for each read, so a "$G" pair can restart assembly in every
                            // chunk until a newline clears the flag.
                            bool findNemaSamrtStart = false;
                            for (index = 0; index < dataReceived1.Length; ++index )
                            {
                                // Dropping back to 0 near the end keeps later writes, at most two
                                // bytes per step, inside the 10240-byte buffer; the partial line
                                // is lost.
                                if (iCurrentCount >= (int)MAX_BYTES_BUFFER - 10)  //just right 
                                    iCurrentCount = 0;

                                currb = dataReceived1[index];

                                // Worked example: for input "$GPGGA,...\n", the "$" is first
                                // stored by the else branch at the current position. The next "G"
                                // sees prevb "$", resets the count and rewrites "$G" at indices 0
                                // and 1, which drops any bytes that came before the line.
                                if ((prevb == (byte)('$')) && (currb == (byte)('G')) && (!findNemaSamrtStart))
                                {
                                    findNemaSamrtStart = true;
                                    iCurrentCount = 0;
                                    rxbuffer[iCurrentCount++] = prevb;
                                    rxbuffer[iCurrentCount++] = currb;
                                    prevb = currb;
                                    continue;
                                }


                                // On a newline the line is kept only if it starts with "$G"; other
                                // lines are dropped, and either way the count returns to 0.
                                if (currb == (byte)('\n')) //end of line
                                {
                                    //end of line
                                    rxbuffer[iCurrentCount++] = currb;


                                    //check the start characters
                                    if ((rxbuffer[0] == (byte)('$')) && (rxbuffer[1] == (byte)('G')))
                                    {
                                        System.String TimeStamp = HelperFunctions.GetTimeStampInString();

                                        findNemaSamrtStart = false;

                                        byte[] szData = new byte[iCurrentCount];
                                        System.Array.Copy(rxbuffer, szData, iCurrentCount);
                                        // NMEAResult holds the hex text of the latest accepted
                                        // line, including its line feed.
                                        NMEAResult = ByteArrToHexString(szData);

                                        tempMsgCount++;
                                        // The break leaves the byte loop, and the while condition
                                        // then sees bFoundNMEA and stops.
                                        if (msgType_temp == tempMsgCount)
                                        {
                                            bFoundNMEA = true;
                                            break;
                                        }
                                        

                                    }//end of ('$' and 'G')
                                    rxbuffer.Initialize();
                                    iCurrentCount = 0;
                                }//end of '\n'
                                else
                                {
                                    rxbuffer[iCurrentCount] = (byte)dataReceived1[index];
                                    iCurrentCount++;
                                }


                                prevb = currb;
                            }

                        }

                    }//end of 'if (count == (int)AardvarkApi.AardvarkStatus.AA_ASYNC_I2C_READ)'

                }
            }

            else if ((this.CMC.HostAppAardvark.AadvarkWorkMode == CommMgrClass.Aardvark.AadvarkCommMode.I2C) &&
                (this.CMC.HostAppAardvark.I2CTalkMode == CommMgrClass.Aardvark.I2CCommMode.Master))
            {

                while (!bFoundNMEA && Environment.TickCount - sTime < (1000 * 2))//2 seconds timeout
                {
                    Thread.Sleep(500);
                    if (!this.CMC.HostAppAardvark.IsOpen())
                        return string.Empty;

                    byte[] rdata = new byte[8192];
                    string strErr = string.Empty;
                    short number_of_bytes_read = 0;
                    // Reads up to 8192 bytes from the device at I2CMasterAddress, and the number
                    // read comes back through number_of_bytes_read.
                    AardvarkI2CClassLibrary.AardvarkApi.aa_i2c_read_ext(this.CMC.HostAppAardvark.I2CHandleMaster,
                        (short)this.CMC.HostAppAardvark.I2CMasterAddress,
                        AardvarkI2CClassLibrary.AardvarkI2cFlags.AA_I2C_NO_FLAGS,
                        (short)8192,
                        rdata,
                        ref number_of_bytes_read);
                    int cRead = number_of_bytes_read;
                    // A negative count is a status code and is logged the same way as in the slave
                    // branch.
                    if (cRead < 0)
                    {
                        strErr = string.Format("code: {0}", AardvarkI2CClassLibrary.AardvarkApi.aa_status_string(cRead));
                        this.ErrorPrint(strErr);
                    }

                    if (cRead > 0)
                    {
                        byte[] dataReceived1 = new byte[cRead];
                        for (int index = 0; index < cRead; ++index)
                            dataReceived1[index] = rdata[index];
                        bool findNemaSamrtStart = false;
                        for (int index = 0; index < dataReceived1.Length; ++index)
                        {
                            if (iCurrentCount >= (int)MAX_BYTES_BUFFER - 10)  //just right 
                                iCurrentCount = 0;

                            currb = dataReceived1[index];

                            if ((prevb == (byte)('$')) && (currb == (byte)('G')) && (!findNemaSamrtStart))
                            {
                                findNemaSamrtStart = true;
                                iCurrentCount = 0;
                                rxbuffer[iCurrentCount++] = prevb;
                                rxbuffer[iCurrentCount++] = currb;
                                prevb = currb;
                                continue;
                            }


                            if (currb == (byte)('\n')) //end of line
                            {
                                //end of line
                                rxbuffer[iCurrentCount++] = currb;


                                //check the start characters
                                if ((rxbuffer[0] == (byte)('$')) && (rxbuffer[1] == (byte)('G')))
                                {
                                    System.String TimeStamp = HelperFunctions.GetTimeStampInString();

                                    findNemaSamrtStart = false;

                                    byte[] szData = new byte[iCurrentCount];
                                    System.Array.Copy(rxbuffer, szData, iCurrentCount);
                                    NMEAResult = ByteArrToHexString(szData);

                                    tempMsgCount++;
                                    if (msgType_temp == tempMsgCount)
                                    {
                                        bFoundNMEA = true;
                                        break;
                                    }

                                }//end of ('$' and 'G')
                                rxbuffer.Initialize();
                                iCurrentCount = 0;
                            }//end of '\n'
                            else
                            {
                                rxbuffer[iCurrentCount] = (byte)dataReceived1[index];
                                iCurrentCount++;
                            }


                            prevb = currb;
                        }


                    }//end of 'if (cRead > 0)'



                }
            }

            else if (this.CMC.HostAppAardvark.AadvarkWorkMode == CommMgrClass.Aardvark.AadvarkCommMode.SPI)
            {
                while (!bFoundNMEA && Environment.TickCount - sTime < (1000 * 2))//2 seconds timeout
                {
                    Thread.Sleep(500);
                    if (!this.CMC.HostAppAardvark.IsOpen())
                        return string.Empty;

                    // Each pass clocks SPI_Length bytes. dataOut starts zeroed, the call's return
                    // value is used as the byte count, and the received bytes are copied out of
                    // dataOut.
                    short spi_length = (short)this.CMC.HostAppAardvark.SPI_Length;
                    byte[] dataOut = new byte[spi_length];
                    string strErr = string.Empty;

                  
                    int dataReadCount = AardvarkI2CClassLibrary.AardvarkApi.aa_spi_write(this.CMC.HostAppAardvark.SPIHandle,
                        spi_length,
                        this.CMC.HostAppAardvark.SPI_Clock,
                        spi_length,
                        dataOut);
                    if (dataReadCount < 0)
                    {
                        strErr = string.Format("code: {0}", AardvarkI2CClassLibrary.AardvarkApi.aa_status_string(dataReadCount));
                        this.ErrorPrint(strErr);
                    }

                    if (dataReadCount > 0)
                    {
                        byte[] dataReceived1 = new byte[dataReadCount];
                        for (int index = 0; index < dataReadCount; ++index)
                            dataReceived1[index] = dataOut[index];
                        bool findNemaSamrtStart = false;
                        for (int dataReadArrayIndex = 0; dataReadArrayIndex < dataReceived1.Length; ++dataReadArrayIndex)
                        {
                            if (iCurrentCount >= (int)MAX_BYTES_BUFFER - 10)  //just right 
                                iCurrentCount = 0;

                            currb = dataReceived1[dataReadArrayIndex];

                            if ((prevb == (byte)('$')) && (currb == (byte)('G')) && (!findNemaSamrtStart))
                            {
                                findNemaSamrtStart = true;
                                iCurrentCount = 0;
                                rxbuffer[iCurrentCount++] = prevb;
                                rxbuffer[iCurrentCount++] = currb;
                                prevb = currb;
                                continue;
                            }


                            if (currb == (byte)('\n')) //end of line
                            {
                                //end of line
                                rxbuffer[iCurrentCount++] = currb;


                                //check the start characters
                                if ((rxbuffer[0] == (byte)('$')) && (rxbuffer[1] == (byte)('G')))
                                {
                                    System.String TimeStamp = HelperFunctions.GetTimeStampInString();

                                    findNemaSamrtStart = false;

                                    byte[] szData = new byte[iCurrentCount];
                                    System.Array.Copy(rxbuffer, szData, iCurrentCount);
                                    NMEAResult = ByteArrToHexString(szData);

                                    tempMsgCount++;
                                    if (msgType_temp == tempMsgCount)
                                    {
                                        bFoundNMEA = true;
                                        break;
                                    }

                                }//end of ('$' and 'G')
                                rxbuffer.Initialize();
                                iCurrentCount = 0;
                            }//end of '\n'
                            else
                            {
                                rxbuffer[iCurrentCount] = (byte)dataReceived1[dataReadArrayIndex];
                                iCurrentCount++;
                            }


                            prevb = currb;
                        }


                    }//end of 'if (dataReadCount > 0)'



                }
            }

            // Timeout, an unmatched adapter mode, or a line that never completed all end here with
            // an empty string.
            if (!bFoundNMEA) return string.Empty;

            // With one line requested, the hex text of that line is returned directly.
            if (msgType_temp == 1)
                return NMEAResult;

            //otherwise
            string csvString = msgBuffer.ToString();
            // For other counts, msgBuffer is returned in upper case with its last two characters
            // cut off.
            csvString = csvString.ToUpper();
            string csvStringNoComma = csvString.Substring(0, csvString.Length - 2);
            return csvStringNoComma;
        }
        #endregion

        #region get_position_from_csv()
        /// <summary>
        /// Computes a fix from a measurement CSV with NavLibInterface. It seeds the call with the
        /// reference position in m_NavData, the horizontal error criterion from AutoReplyCtrl, zero
        /// uncertainties and the backed-up ephemeris message. It returns "lat, lon, height" text,
        /// or logs an error and returns "-1,-1,-1" when NavLib fails.
        /// </summary>
        public string GetPositionFromMeasureCSV(string csvMeasurementString)
        {

            NavLibInterface _NavLibInt = new NavLibInterface();

            double RefLat = m_NavData.RefLat;
            double RefLon = m_NavData.RefLon;
            double RefAlt = m_NavData.RefAlt;//meters
            int HorErrCriterion = (int)AutoReplyCtrl.ApproxPositionCtrl.EstHorrErr;

            //pass ephmeris message as well. Can't pass the ephemeris by getting the DLE directly from port. 
            //since that only provides ephemeris for SV's in view at that time. may cause "NavMsg pos calc failed #2"
            _NavLibInt.MeasRespMsg = csvMeasurementString;
            _NavLibInt.EphClkMsg = AutoReplyCtrl.EphDataMsgBackup;

            _NavLibInt.SetUncertValues(0, 0);
            _NavLibInt.SetAPRValues(RefLat, RefLon, (int)RefAlt, HorErrCriterion);
            if (!(_NavLibInt.GetPositionFromCSV(csvMeasurementString)))
            {
                this.WriteApp("### Error getting position from NavLib ###");
                return "-1,-1,-1";
            }
            else
            {

                // Raw latitude is scaled by 90/2^31 degrees per unit, so a raw value of 1073741824
                // (2^30) gives 45.000000.
                double _latitude_In_Degree = _NavLibInt.Ai3ResultValues.lat * (90.0 / (1u << 31));
                // Longitude uses 180/2^31 per unit after an int cast. If the raw field is
                // unsigned, a value of 3221225472 becomes -1073741824 and yields -90.000000.
                double _longitude_In_Degree = ((int)_NavLibInt.Ai3ResultValues.lon) * (180.0 / (1u << 31));
                // Height comes in 0.1 m steps with a 500 m offset, so a raw value of 5123 gives
                // 12.30.
                double _height_In_Meter = _NavLibInt.Ai3ResultValues.height * 0.1 - 500; //Height in meter
                // Angles get six decimals and height gets two, separated by a comma and a space,
                // unlike the failure string.
                return string.Format("{0:F6}, {1:F6}, {2:F2}", _latitude_In_Degree, _longitude_In_Degree, _height_In_Meter);


            }


        }

        #region send Switch Protocol And Baud
        /// <summary>
        /// Switch Baud Rate
        /// </summary>
        public void UpdateBaudRate(uint baud)
        {
            // The live port rate changes only when a source device is open in ComPort mode. The
            // BaudRate text is updated in every case, and SetProtocolAndBaud reads it as its
            // target.
            if ((IsSourceDeviceOpen()) && (_InputDeviceMode == CommonClass.InputDeviceModes.ComPort))
                comPort.BaudRate = (int)baud;

            BaudRate = baud.ToString();
        }
        #endregion
        #endregion

        #region Related to SmoothTrackMode and Cutom DOP messages
        public void SetDataWipeOff(int state)
        {
            // Returns before SmoothTrackModeToSet is touched when no RxCtrl exists.
            if (RxCtrl == null) return;

            // State 0 clears the 0x04 bit of the current TrackSmoothMode and any other state sets
            // it, leaving the other bits alone. From 0x05, state 0 gives 0x01 and state 1 keeps
            // 0x05; from 0x01, state 1 gives 0x05.
            if (state == 0)
            {
                SmoothTrackModeToSet = (byte)(NavigationParamrters.TrackSmoothMode & ~0x04);

            }
            else
            {
                SmoothTrackModeToSet = (byte)(NavigationParamrters.TrackSmoothMode | 0x04);


            }

            RxCtrl.SetSmoothTrackMode(SmoothTrackModeToSet);
        }
        #endregion

        #region checking chipset types
        public bool IsSS5Rx()
        {

            return ((ProductFamily == CommonClass.ProductType.SIRFV) ||
                    (ProductFamily == CommonClass.ProductType.SIRFIV) ||
                    (ProductFamily == CommonClass.ProductType.SIRFV_JAMMER_RF_PORT));
        }

        /// <summary>
        /// Unknow counts here, so an unidentified product is treated as SS4 and, through
        /// IsHostBase, as host based.
        /// </summary>
        public bool IsSS4Rx()
        {
            return ((ProductFamily == CommonClass.ProductType.Unknow) ||
                    (ProductFamily == CommonClass.ProductType.SIRFII));
        }

        /// <summary>
        /// SIRFV passes both IsSS5Rx and this check, and Unknow passes both IsSS4Rx and this check.
        /// </summary>
        public bool IsHostBase()
        {
            return ((ProductFamily == CommonClass.ProductType.Unknow) ||
                    ProductFamily == CommonClass.ProductType.SIRFV);
        }
        #endregion

        #region Patch Management
        /// <summary>
        /// Flashes a patch by handing the serial port to PatchMgr.exe. It first blocks until
        /// RxCtrl.switchBaudEvent is signalled and then waits 5 s, and both waits happen before the
        /// path is checked. An empty or missing path only writes a message. Otherwise the port is
        /// closed while the tool runs and reopened afterwards.
        /// </summary>
        public void ApplyPatch(string patchFile)
        {

            RxCtrl.switchBaudEvent.WaitOne();

            Thread.Sleep(5000);
            if (string.IsNullOrEmpty(patchFile))
            {
                this.WriteApp("Patch file path empty!");
                return;
            }
            if (!File.Exists(patchFile))
            {
                this.WriteApp("Patch file path not exists!");
                return;
            }

            // Captured before the tool runs; if true, Log.OpenFile is called with Log.filename
            // after the port reopens.
            bool bIsWriting = Log.IsFileOpen();
            if (this.IsSourceDeviceOpen())
                this.ClosePort();

            System.Diagnostics.ProcessStartInfo processInfo;
            System.Diagnostics.Process process;
            FileInfo file = new FileInfo(patchFile);
            string currDir = Directory.GetCurrentDirectory();
            // The process-wide current directory moves to the patch folder so the relative names
            // inputFileForPatch.txt, the patch file name and Logs.txt resolve there for the child
            // process. It is set back to currDir after the tool ends.
            Directory.SetCurrentDirectory(file.DirectoryName);

            // Example line for port COM3 at 115200 with patch file p.pd: "UART COM3 115200 OSP
            // 115200 FALSE p.pd Logs.txt". BaudRate fills both {1} slots.
            StreamWriter fileWriter = new StreamWriter(file.DirectoryName + "\\inputFileForPatch.txt");
            fileWriter.WriteLine(string.Format("UART {0} {1} OSP {1} FALSE {2} Logs.txt",
                                                this.PortName, this.BaudRate, file.Name.ToString()));
            fileWriter.Close();

            processInfo = new System.Diagnostics.ProcessStartInfo();

            processInfo.FileName = "PatchMgr.exe";
            processInfo.Arguments = "inputFileForPatch.txt";

            //*** Redirect the output ***
            processInfo.UseShellExecute = false;
            // Output is redirected and then drained by BeginOutputReadLine with an empty handler,
            // which discards it while keeping the pipe read.
            processInfo.RedirectStandardOutput = true;

            int sTime = System.Environment.TickCount;
            process = System.Diagnostics.Process.Start(processInfo);
            process.OutputDataReceived += delegate { };
            process.BeginOutputReadLine();

            // Checks once a second for up to ten seconds, then kills the tool if it is still
            // running.
            for (int i = 0; i < 10; i++)
            {
                Thread.Sleep(1000);
                if (process.HasExited)
                    break;
            }
            if (!process.HasExited)
                process.Kill();


            Thread.Sleep(2000); //wait for loaded
            Directory.SetCurrentDirectory(currDir);

            // The return value of OpenPort is not checked here.
            this.OpenPort();

            // reopen
            if (bIsWriting)
            {
                Log.OpenFile(Log.filename, true);
            }



        }
        /// <summary>
        /// Copies logs.txt from the patch file's folder into logFileDirPath as
        /// &lt;PortName&gt;PatchLogs_&lt;index&gt;.txt, overwriting any earlier copy; for COM3 and
        /// index 2 the name is COM3PatchLogs_2.txt. Empty arguments, a missing patch file or a
        /// missing logs.txt make it return silently, and the target folder is created when absent.
        /// </summary>
        public void CopyPatchLogFile(string patchFilePath, string logFileDirPath, int index)
        {

            if (string.IsNullOrEmpty(patchFilePath)) return;
            if (string.IsNullOrEmpty(logFileDirPath)) return;
            if (!File.Exists(patchFilePath)) return;

            FileInfo file = new FileInfo(patchFilePath);
            if (!File.Exists(file.Directory + "\\logs.txt")) return;

            if (!Directory.Exists(logFileDirPath))
            {
                Directory.CreateDirectory(logFileDirPath);
            }

            File.Copy(file.Directory + "\\logs.txt", logFileDirPath + string.Format("\\{0}PatchLogs_{1}.txt",
                                            this.PortName, index), true);
        }
        #endregion

        public delegate void UpdateParentEventHandler(string titleString);
        public delegate void UpdateParentPortEventHandler(string sourceDevName, string titleString);

        private delegate void dataPlotMethod(Double paramdataPlot);

        /// <summary>
        /// Text through HDLC take the values 0 to 8. The aliases equal Text, so a switch can't list
        /// them as case labels next to Text.
        /// </summary>
        public enum TransmissionType
        {
            Text, //user to see
            Hex, //machine to read
            SSB, // binary 
            GP2,
            GPS,
            Bin,
            GPSNative,
            GPS_AND_BIN,
            HDLC,
            // Text as the sender, the setup and the NMEA receive path name it.
            TxAscii = Text,
            TEXT = Text,
            NMEA = Text
        }

        [Flags]
        public enum DataUpdateType
        {
            None = 0,
            Location = 1,
            /// <summary>
            /// LocationTechnologies is 3 and includes the Location bit, so a flag test for Location
            /// is also true when LocationTechnologies is set.
            /// </summary>
            LocationTechnologies = Location | 2
        }

        public delegate void DataUpdatedEventHandler(CommunicationManager comm, DataUpdateType updateTypes);

        public enum navmsgToShow
        {
            Msg41,
            Msg67
        }

        public enum svmsgToShow
        {
            Msg4,
            Msg67_allSVs,
            Msg67_Glonass,
            Msg67_GPS,
            Msg67_BDS,
            Msg67_GAL
        }

        public enum PollAlmanacType
        {
            GPS_RAW_Alm = 0,
            Glonass_RAW_Alm,
            QZSS_Alm,
            Multi_GPS_Alm,
            Multi_GLO_Alm,
            Multi_BDS_Alm
        }

        public delegate void Message_48_20(string portName);

        #region RxCtrl set and GetGeodeticNavigation related (for Factory Pilot -moved from AutomateProcess)
        /// <summary>
        /// Pairs one position snapshot with its CommunicationManager so that UpdateMapPosition,
        /// whose signature fits EventHandler, can push the point to the owner's QMap panel. Owner
        /// and CurrentPosition must both be set before the handler runs.
        /// </summary>
        private sealed class PositionUpdateContext
        {
            public SolraRel.MessageHandling.PositionInfo.PositionStruct CurrentPosition;
            public CommunicationManager Owner;
            public PositionUpdateContext()
            {
            }
            /// <summary>
            /// The drive-nav mode picks the track colour: Gold for OnlyGNSS, Blue for SensorDROnly
            /// and Green for CombineSensorGNSS. Any other mode leaves the map and the owner's
            /// lastLati and lastLongi unchanged.
            /// </summary>
            public void UpdateMapPosition(object sender, EventArgs e)
            {
                if (CurrentPosition.DRNavMode == SolraRel.MessageHandling.MivoMexDriveNavMode.OnlyGNSS)
                {
                    // PortNum goes through Convert.ToInt32 to tag the plotted point with its port.
                    Owner.DisplayPanelQMap.UpdatePosition(CurrentPosition.TOW, CurrentPosition.Latitude, CurrentPosition.Longitude, CurrentPosition.Speed, CurrentPosition.Heading, "Gold", Convert.ToInt32(Owner.PortNum));
                    Owner.lastLati = CurrentPosition.Latitude;
                    Owner.lastLongi = CurrentPosition.Longitude;
                }
                else if (CurrentPosition.DRNavMode == SolraRel.MessageHandling.MivoMexDriveNavMode.SensorDROnly)
                {
                    Owner.DisplayPanelQMap.UpdatePosition(CurrentPosition.TOW, CurrentPosition.Latitude, CurrentPosition.Longitude, CurrentPosition.Speed, CurrentPosition.Heading, "Blue", Convert.ToInt32(Owner.PortNum));
                    Owner.lastLati = CurrentPosition.Latitude;
                    Owner.lastLongi = CurrentPosition.Longitude;
                }
                else if (CurrentPosition.DRNavMode == SolraRel.MessageHandling.MivoMexDriveNavMode.CombineSensorGNSS)
                {
                    Owner.DisplayPanelQMap.UpdatePosition(CurrentPosition.TOW, CurrentPosition.Latitude, CurrentPosition.Longitude, CurrentPosition.Speed, CurrentPosition.Heading, "Green", Convert.ToInt32(Owner.PortNum));
                    Owner.lastLati = CurrentPosition.Latitude;
                    Owner.lastLongi = CurrentPosition.Longitude;
                }
            }
        }

        #endregion //RxCtrl set and GetGeodeticNavigation related

    };
}
