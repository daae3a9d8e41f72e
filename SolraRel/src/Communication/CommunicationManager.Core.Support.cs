/*
 * Helpers used by the rest of the CommunicationManager class. Event raisers copy each handler to a
 * local before calling it. Getters turn the serial port settings into bit counts. A background
 * loop reads selected ADC channels over an I2C channel and logs their voltages. Converters turn
 * decoded receiver messages into text, access point tiles or tables of records. The measurement
 * loop runs on its own thread until _closing is set or the I2C port stops being open.
 */
using System;
using System.Collections;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using SolraRel.General;
using SolraRel.MessageHandling;
using SolraRel.Utilities;

namespace SolraRel.Communication
{
    /// <summary>
    /// The smaller duties of the port that the other parts call: notifications, serial line
    /// arithmetic, the current measurement port and the text of a few receiver responses.
    /// </summary>
    public partial class CommunicationManager
    {
        #region Notifications
        /// <summary>Shows the port's title (port and receiver version) through the title handler.</summary>
        private void UpdateWindowTitleBar(string title)
        {
            // Copying the delegate to a local first means that a handler removed on another thread
            // between the null check and the call cannot leave a null to invoke.
            UpdateParentEventHandler handler = updateWindowTitle;
            if (handler != null)
                handler(title);
        }

        private void DataUpdated(DataUpdateType updateTypes)
        {
            // Reports on this port by passing this as the sender to the two-argument overload.
            DataUpdated(this, updateTypes);
        }

        /// <summary>Tells the views that follow this port (OnDataUpdated) what has changed.</summary>
        private void DataUpdated(CommunicationManager comm, DataUpdateType updateTypes)
        {
            // This uses the same local-copy pattern as the title handler.
            DataUpdatedEventHandler handler = OnDataUpdated;
            if (handler != null)
                handler(comm, updateTypes);
        }

        /// <summary>Passes a receiver response on to the patch manager (PatchManagerEvent).</summary>
        private void SendPMMessage(_rxEventType message)
        {
            PatchManagerEventHandler handler = PatchManagerEvent;
            if (handler != null)
            {
                // A new args object is built for each call, so a handler that keeps it never sees
                // a later message.
                PMEventArgs args = new PMEventArgs();
                args.Message = message;
                handler(this, args);
            }
        }
        #endregion

        #region Serial line
        /// <summary>
        /// These getters return double because stop bits can be 1.5. Any parity other than None
        /// counts as one bit.
        /// </summary>
        private double GetNumOfParityBit()
        {
            return comPort.Parity == Parity.None ? 0 : 1;
        }

        private double GetNumOfDataBits()
        {
            return comPort.DataBits;
        }

        /// <summary>
        /// OnePointFive is the only fractional case. One, and any value not listed, falls to the
        /// default of 1.
        /// </summary>
        private double GetNumOfStopBits()
        {
            switch (comPort.StopBits)
            {
                case StopBits.None: return 0;
                case StopBits.OnePointFive: return 1.5;
                case StopBits.Two: return 2;
                default: return 1;
            }
        }

        /// <summary>
        /// This is the rate in bits per second, e.g. 115200. With 8 data bits, no parity and one
        /// stop bit, the other getters sum to 9. None of them counts a start bit.
        /// </summary>
        private double GetNumOfBaudRateBits()
        {
            return comPort.BaudRate;
        }
        #endregion

        #region Current measurement (FT4232H I2C to the LTC2499 ADC)
        /// <summary>I2C clock of the current measurement channel, in Hz.</summary>
        private const uint CurrentMeasClockRate = 100000;
        /// <summary>Reference voltage of the ADC.</summary>
        private const double CurrentMeasRefVoltage = 5.0;

        /// <summary>
        /// The measurement loop reads the channel names, selects, ADC command bytes and slave
        /// addresses from here. Names must be set before the port is opened, because it sizes
        /// CurrentMeasData.
        /// </summary>
        public CurrentMeaConfigs CurrentMeasConfig = new CurrentMeaConfigs();
        /// <summary>
        /// There is one entry per configured name, created on open. The loop indexes ChannelSelects
        /// and DiffModeChanLTC2499 with the same index, so those arrays need at least Names.Length
        /// entries.
        /// </summary>
        public MeasPowerData[] CurrentMeasData;

        /// <summary>
        /// Opens the current measurement channel of the FT4232H and starts reading the selected
        /// ADC channels once a second; each reading is written to the log.
        /// </summary>
        private void OpenCurrentMeasPortFT4323H(int channel)
        {
            try
            {
                CurrentMeasPortI2C = new FTDI_I2C();
                // A non-empty string from Open is an error message; an empty or null string means
                // the channel opened.
                string result = CurrentMeasPortI2C.Open((uint)channel, CurrentMeasClockRate, (uint)CurrentMeasConfig.NumOfSlaveAddrs);
                if (!string.IsNullOrEmpty(result))
                {
                    ErrorPrint(result);
                    // Returning here starts no polling thread, although CurrentMeasPortI2C has
                    // already been replaced.
                    return;
                }
                CurrentMeasData = new MeasPowerData[CurrentMeasConfig.Names.Length];
                for (int i = 0; i < CurrentMeasData.Length; i++)
                {
                    CurrentMeasData[i] = new MeasPowerData();
                    CurrentMeasData[i].ChannelName = CurrentMeasConfig.Names[i];
                }
                _currentMeasDataProcessThread = new Thread(OnCurrentMeasEvent);
                // As a background thread, the polling loop does not keep the process alive at
                // exit.
                _currentMeasDataProcessThread.IsBackground = true;
                _currentMeasDataProcessThread.Start();
            }
            catch (Exception e)
            {
                ErrorPrint("Current measurement port: " + e.Message);
            }
        }

        private void OnCurrentMeasEvent()
        {
            // These exit checks run once per full pass, so a pass that has started still finishes
            // its remaining channels.
            while (!_closing && CurrentMeasPortI2C != null && CurrentMeasPortI2C.IsOpen())
            {
                for (int i = 0; i < CurrentMeasData.Length; i++)
                {
                    // An unselected channel keeps its slot but gets no counts.
                    if (!CurrentMeasConfig.ChannelSelects[i])
                        continue;
                    MeasPowerData data = CurrentMeasData[i];
                    // TotalCnt counts attempts and InvalidCnt counts failed writes or reads, so
                    // the good readings are TotalCnt minus InvalidCnt.
                    data.TotalCnt++;
                    // Select the differential channel, wait for the conversion, read 4 bytes.
                    byte[] select = new byte[] { CurrentMeasConfig.DiffModeChanLTC2499[i], CurrentMeasConfig.ConfigModeLTC2499 };
                    uint done = 0;
                    // Every channel is addressed at the first slave address, whatever
                    // NumOfSlaveAddrs holds.
                    byte address = CurrentMeasConfig.SlaveAddrs[0];
                    // A non-zero return counts as a failure, and the loop moves to the next
                    // channel without waiting.
                    if (CurrentMeasPortI2C.I2Cwrite(address, (uint)select.Length, select, ref done, 0) != 0)
                    {
                        data.InvalidCnt++;
                        continue;
                    }
                    // Each selected channel costs 200 ms, so three selected channels make a pass
                    // of about 0.6 s plus the 1 s pause below.
                    Thread.Sleep(200);
                    byte[] reading = new byte[4];
                    // A reading counts only if the read succeeds and returns all 4 bytes. A short
                    // read is counted invalid and its bytes are dropped.
                    if (CurrentMeasPortI2C.I2Cread(address, (uint)reading.Length, reading, ref done, 0) != 0 || done != reading.Length)
                    {
                        data.InvalidCnt++;
                        continue;
                    }
                    data.DecodedHexStr = HelperFunctions.ByteToHex(reading);
                    // The four bytes become a raw number, which is then scaled to volts against
                    // the 5 V reference.
                    data.VoltOut = CurrentMeasPortI2C.CalOutVoltageLTC2499(CurrentMeasPortI2C.ConvertByteArrayToDouble(reading), CurrentMeasRefVoltage);
                    // Each reading is logged with source number 255, in the same tab-separated
                    // time stamp layout as GP2 lines.
                    _log.WriteLine(string.Format(clsGlobal.MyCulture, "{0:MM/dd/yyyy HH:mm:ss.fff}\t(255)\tCurrent measurement {1}: {2} V",
                        DateTime.Now, data.ChannelName, data.VoltOut));
                }
                // The pause also runs when no channel is selected, so the loop idles rather than
                // spinning.
                Thread.Sleep(1000);
            }
        }
        #endregion

        #region Receiver responses as text
        /// <summary>Every field of a decoded message as "name: value" lines under a title.</summary>
        private static string FieldsText(string title, Hashtable msgH)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(title);
            // Hashtable enumeration order is not defined, so the keys are sorted to give the text
            // a stable order. The foreach cast means every key must be a string.
            ArrayList keys = new ArrayList(msgH.Keys);
            keys.Sort();
            foreach (string key in keys)
            {
                object value = msgH[key];
                // OutputMsg values show their decoded text. Any other value goes through
                // Convert.ToString, which gives an empty string for null.
                sb.AppendFormat("{0}: {1}", key, value is OutputMsg ? ((OutputMsg)value).decodeValue : Convert.ToString(value));
                sb.AppendLine();
            }
            return sb.ToString();
        }

        /// <summary>The storage map the receiver reports (MID 70, sub ID 15).</summary>
        private string getStorageMap(byte[] fullMsgArr)
        {
            try
            {
                // On any decoding failure the exception text is returned in place of the map, so
                // the caller always gets a string.
                return FieldsText("Storage Map:", clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "OSP"));
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        /// <summary>The data logger status (MID 225, sub ID 34).</summary>
        private string getFlashLogStatus(byte[] fullMsgArr)
        {
            try
            {
                // Decodes with OSP rules when the port's protocol is OSP, and with SSB rules
                // otherwise.
                return FieldsText("Data Logger Status:", clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, MessageProtocol == "OSP" ? "OSP" : "SSB"));
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        /// <summary>The data logger status sentence ($PSRF192): its fields, without the checksum.</summary>
        private string getFlashLogStatusNMEA(string msg)
        {
            string fields = removeChecksumNMEA(msg);
            int comma = fields.IndexOf(',');
            // Keeps everything after the first comma, which drops the sentence id. If
            // removeChecksumNMEA leaves "$PSRF192,1,2", the result is "Data Logger Status: 1,2".
            // With no comma, only the title remains.
            return "Data Logger Status: " + (comma >= 0 ? fields.Substring(comma + 1) : string.Empty);
        }

        /// <summary>
        /// Adds one access point assist data tile (MID 78, sub ID 132) to APTileList; a tile with
        /// sequence number 1 starts a new set.
        /// </summary>
        private void getAPAssistDataMsg78Sid132(byte[] fullMsgArr)
        {
            // All conversions run before APTileList is touched, so any error drops the tile and
            // leaves the list as it was.
            try
            {
                Hashtable msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "OSP");
                WiFiAPTileNSolution tile = new WiFiAPTileNSolution();
                // Missing fields read as "0" through FieldValue. A tile with no SEQ_NO therefore
                // has sequence 0 and, like sequence 1, starts a new set.
                tile.SeqNo = Convert.ToByte(FieldValue(msgH, "SEQ_NO", "0"));
                tile.EndSeqNo = Convert.ToByte(FieldValue(msgH, "END_SEQ_NO", "0"));
                tile.Format = Convert.ToByte(FieldValue(msgH, "FORMAT", "0"));
                tile.RefLat = Convert.ToInt32(FieldValue(msgH, "REF_LAT", "0"));
                tile.RefLon = Convert.ToInt32(FieldValue(msgH, "REF_LON", "0"));
                tile.RefAlt = Convert.ToInt32(FieldValue(msgH, "REF_ALT", "0"));
                tile.NumAPs = Convert.ToByte(FieldValue(msgH, "NUM_APS", "0"));
                tile.APData = new System.Collections.Generic.List<WiFiAPData>();
                // Access point fields are numbered from 1 up to NumAPs, e.g. BSSID1_1 through
                // BSSID6_1 and REL_POWER_1 for the first one.
                for (int i = 1; i <= tile.NumAPs; i++)
                {
                    WiFiAPData ap = new WiFiAPData();
                    ap.BSSID1 = Convert.ToUInt32(FieldValue(msgH, "BSSID1_" + i, "0"));
                    ap.BSSID2 = Convert.ToUInt32(FieldValue(msgH, "BSSID2_" + i, "0"));
                    ap.BSSID3 = Convert.ToUInt32(FieldValue(msgH, "BSSID3_" + i, "0"));
                    ap.BSSID4 = Convert.ToUInt32(FieldValue(msgH, "BSSID4_" + i, "0"));
                    ap.BSSID5 = Convert.ToUInt32(FieldValue(msgH, "BSSID5_" + i, "0"));
                    ap.BSSID6 = Convert.ToUInt32(FieldValue(msgH, "BSSID6_" + i, "0"));
                    ap.RelLat = Convert.ToInt16(FieldValue(msgH, "REL_LAT_" + i, "0"));
                    ap.RelLon = Convert.ToInt16(FieldValue(msgH, "REL_LON_" + i, "0"));
                    ap.RelAlt = Convert.ToInt16(FieldValue(msgH, "REL_ALT_" + i, "0"));
                    ap.Uncertainty = Convert.ToUInt16(FieldValue(msgH, "UNCERTAINTY_" + i, "0"));
                    ap.RelPower = Convert.ToInt16(FieldValue(msgH, "REL_POWER_" + i, "0"));
                    tile.APData.Add(ap);
                }
                // A SeqNo of 0 or 1 clears the list first; later tiles are appended in arrival
                // order with no check against EndSeqNo.
                if (tile.SeqNo <= 1)
                    APTileList.Clear();
                APTileList.Add(tile);
            }
            catch
            {
            }
        }

        private static string FieldValue(Hashtable msgH, string key, string missing)
        {
            // A Hashtable indexer returns null for a missing key rather than throwing, so absent
            // keys and non-OutputMsg values both give the fallback.
            object value = msgH[key];
            return value is OutputMsg ? ((OutputMsg)value).decodeValue : missing;
        }

        /// <summary>
        /// Reads a retrieved data logger file: every decoded record line (MID, sub ID, fields)
        /// becomes a table of its field values by name, in file order.
        /// </summary>
        public ArrayList buildLoggerListFromFile(string fileName)
        {
            ArrayList records = new ArrayList();
            // A .nmea file, in any letter case, is read as NMEA. Otherwise the port's protocol
            // chooses OSP or SSB for the CSV lines.
            string protocol = fileName.EndsWith(".nmea", StringComparison.OrdinalIgnoreCase) ? "NMEA" : (MessageProtocol == "OSP" ? "OSP" : "SSB");
            // The whole file is read at once. A missing or unreadable file throws to the caller.
            foreach (string line in File.ReadAllLines(fileName))
            {
                string text = line.Trim();
                if (text.Length == 0)
                    continue;
                try
                {
                    Hashtable msgH;
                    // Lines starting with "$" are NMEA sentences. Other lines are CSV, with the
                    // MID and sub ID as the first two fields.
                    if (text.StartsWith("$"))
                    {
                        msgH = clsGlobal.g_Protocols.ConvertRawToHash_NMEAMsgs(text);
                    }
                    else
                    {
                        string[] fields = text.Split(',');
                        if (fields.Length < 2)
                            continue;
                        // Convert.ToInt32 throws FormatException on a non-numeric MID or sub ID,
                        // and the catch below uses this to skip those lines. Other exception types
                        // are not caught and end the read.
                        msgH = clsGlobal.g_Protocols.ConvertCSVToHash(Convert.ToInt32(fields[0]), Convert.ToInt32(fields[1]), protocol, text);
                    }
                    Hashtable record = new Hashtable();
                    foreach (DictionaryEntry e in msgH)
                    {
                        // Flattening each OutputMsg to its decoded text leaves plain values keyed
                        // by field name.
                        record[e.Key] = e.Value is OutputMsg ? ((OutputMsg)e.Value).decodeValue : e.Value;
                    }
                    records.Add(record);
                }
                catch (FormatException)
                {
                    // Header and text lines of the file are no records.
                }
            }
            return records;
        }
        #endregion
    }
}
