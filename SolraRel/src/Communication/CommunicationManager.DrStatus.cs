/*
 * Decodes receiver status data into the shared dataGui model and into string and list fields, then
 * asks any open display panels to repaint. There are two input paths. Raw message-72 byte arrays
 * are converted to a field-name Hashtable with the "SSB" protocol and passed to a matching
 * FromHash method. CSV lines are split on commas, and field 1 picks the handler for a message-72
 * or message-48 sub-ID. The file also derives drive-test calibration labels from the
 * navigation-type bits of the newest stored position, announces calibration changes by speech, and
 * provides NMEA helpers for coordinates, UTC time and the output rate. The output rate is measured
 * from successive UTC values kept in RxCtrl.previousUTCTime.
 */
using System;
using System.Collections;
using System.IO.Ports;
using System.Collections.Generic;
using SolraRel.Reporting;
using SolraRel.Utilities;
using SolraRel.MessageHandling;
using SolraRel.General;
using SolraRel.GUI;
using System.Media;
using System.Windows.Forms;
using System.Speech.Synthesis;
using System.Text.RegularExpressions;

namespace SolraRel.Communication
{
    public partial class CommunicationManager : IDisposable
    {
        /// <summary>
        /// Raw-byte entry for the receiver-state sub-message. It converts the bytes to a Hashtable
        /// and delegates, so the raw path and the CSV path (GetMEMsMsgFromCSV) share one decoder.
        /// </summary>
        private void getRxStateMsg72(byte[] fullMsgArr)
        {
            Hashtable msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "SSB");
            getRxStateMsg72FromHash(msgH);
        }

        private void getRxStateMsg72FromHash(Hashtable msgH)
        {
            // MEMS_State is written only when the field is present, so a message without it keeps
            // the previous state.
            if (msgH.ContainsKey("RCVR_PHYSICAL_STATE"))
            {
                dataGui.MEMS_State = Convert.ToInt16(((OutputMsg)msgH["RCVR_PHYSICAL_STATE"]).decodeValue);
            }
        }

        private void getHeadingDataMsg72(byte[] fullMsgArr)
        {
            Hashtable msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "SSB");
            getHeadingDataMsg72FromHash(msgH);
        }

        /// <summary>
        /// sid defaults to 0 when there is no SID field. Heading, pitch and roll are then written
        /// only for sid 4 or sid 7, so any other value leaves the old angles in place, but the
        /// panels below still repaint.
        /// </summary>
        private void getHeadingDataMsg72FromHash(Hashtable msgH)
        {
            UInt16 sid = 0;

            if (msgH.ContainsKey("SID"))
            {
                sid = Convert.ToUInt16(((OutputMsg)msgH["SID"]).decodeValue);
            }
            if (msgH.ContainsKey("HEADING"))
            {
                if (sid == 4)
                {
                    // With sid 4 the decoded value is used as whole degrees. Convert.ToInt16 on a
                    // double rounds to the nearest integer rather than truncating.
                    dataGui.HeadingDegrees = Convert.ToInt16(Convert.ToDouble(((OutputMsg)msgH["HEADING"]).decodeValue));
                }
                else if (sid == 7)
                {
                    // With sid 7 the value is in hundredths of a degree. For example, 12345
                    // becomes 123.45, which rounds to 123.
                    dataGui.HeadingDegrees = Convert.ToInt16(Convert.ToDouble(((OutputMsg)msgH["HEADING"]).decodeValue) / 100);
                }

                // Rounding can produce 360; for example, sid 7 with 35960 gives 359.6, which
                // rounds to 360. The value is folded to 0 so the heading stays in the 0..359
                // range. This check runs on the stored heading whenever a HEADING field arrives.
                if (dataGui.HeadingDegrees == 360)
                {
                    dataGui.HeadingDegrees = 0;
                }
            }
            if (msgH.ContainsKey("PITCH"))
            {
                if (sid == 4)
                {
                    dataGui.PitchDegrees = Convert.ToInt16(Convert.ToDouble(((OutputMsg)msgH["PITCH"]).decodeValue));
                }
                else if (sid == 7)
                {
                    dataGui.PitchDegrees = Convert.ToInt16(Convert.ToDouble(((OutputMsg)msgH["PITCH"]).decodeValue) / 100);
                }
            }
            if (msgH.ContainsKey("ROLL"))
            {
                if (sid == 4)
                {
                    dataGui.RollDegrees = Convert.ToInt16(Convert.ToDouble(((OutputMsg)msgH["ROLL"]).decodeValue));
                }
                else if (sid == 7)
                {
                    dataGui.RollDegrees = Convert.ToInt16(Convert.ToDouble(((OutputMsg)msgH["ROLL"]).decodeValue) / 100);
                }
            }
            // The uncertainty and calibration-status fields are copied without the sid-dependent
            // scaling.
            if (msgH.ContainsKey("HeadingUnc"))
            {
                dataGui.HeadingUnc = Convert.ToUInt16(((OutputMsg)msgH["HeadingUnc"]).decodeValue);
            }
            if (msgH.ContainsKey("PitchUnc"))
            {
                dataGui.PitchUnc = Convert.ToUInt16(((OutputMsg)msgH["PitchUnc"]).decodeValue);
            }
            if (msgH.ContainsKey("RollUnc"))
            {
                dataGui.RollUnc = Convert.ToUInt16(((OutputMsg)msgH["RollUnc"]).decodeValue);
            }
            if (msgH.ContainsKey("CALIBRATION STATUS"))
            {
                dataGui.CalStatus = Convert.ToUInt16(((OutputMsg)msgH["CALIBRATION STATUS"]).decodeValue);
            }

            // Invalidate only marks each panel for repainting. Panels that were never created are
            // null and are skipped.
            if (_displayPanelCompass != null)
            {
                _displayPanelCompass.Invalidate();
            }
            if (_displayPanelPitch != null)
            {
                _displayPanelPitch.Invalidate();
            }
            if (_displayPanelRoll != null)
            {
                _displayPanelRoll.Invalidate();
            }
        }

        private void getPedDRinfoMsg72(byte[] fullMsgArr)
        {
            Hashtable msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "SSB");
            getPedDRinfoMsg72FromHash(msgH);
        }

        /// <summary>
        /// Register entries are looked up under keys built from the loop index. Index 1 gives
        /// "NUM_BYTES_REG1" and "DATA_REG1".
        /// </summary>
        private void getPedDRinfoMsg72FromHash(Hashtable msgH)
        {
            if (msgH.ContainsKey(""))
            {
                dataGui.SensorID = Convert.ToUInt16(((OutputMsg)msgH[""]).decodeValue);
            }
            if (msgH.ContainsKey("NUM_INIT_READ_REG_SEN"))
            {
                int numByteRegs = Convert.ToInt16(((OutputMsg)msgH["NUM_INIT_READ_REG_SEN"]).decodeValue);
                // With a count of 1 or less the loop does not run. Otherwise each pass overwrites
                // the same two dataGui fields, so only the pair with index numByteRegs - 1 remains
                // afterwards. For example, a count of 4 reads indices 1, 2 and 3 and keeps the
                // values for index 3.
                for (int i = 1; i < numByteRegs; i++)
                {
                    string NUM_BYTES_REG = "NUM_BYTES_REG" + Convert.ToString(i);
                    string DATA_REG = "DATA_REG" + Convert.ToString(i);
                    dataGui.numBytesReg = Convert.ToByte(((OutputMsg)msgH[NUM_BYTES_REG]).decodeValue);
                    dataGui.dataReg = Convert.ToByte(((OutputMsg)msgH[DATA_REG]).decodeValue);
                }
            }
        }

        private void getPTADataMsg72(byte[] fullMsgArr)
        {
            Hashtable msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "SSB");
            getPTADataMsg72FromHash(msgH);
        }

        /// <summary>
        /// Altitude, pressure and temperature are each copied independently when present, with no
        /// scaling. This method does not repaint any panel.
        /// </summary>
        private void getPTADataMsg72FromHash(Hashtable msgH)
        {
            if (msgH.ContainsKey("ALTITUDE"))
            {
                dataGui.Altitude = Convert.ToInt16(((OutputMsg)msgH["ALTITUDE"]).decodeValue);
            }

            if (msgH.ContainsKey("PRESSURE"))
            {
                dataGui.Pressure = Convert.ToUInt32(((OutputMsg)msgH["PRESSURE"]).decodeValue);
            }

            if (msgH.ContainsKey("TEMPERATURE"))
            {
                dataGui.Temperature = Convert.ToInt16(((OutputMsg)msgH["TEMPERATURE"]).decodeValue);
            }
        }


        /// <summary>
        /// Expects a comma-separated line with the sub-ID in field 1. Lines with two or fewer
        /// fields are ignored before any parsing happens.
        /// </summary>
        public void GetMEMsMsgFromCSV(string msgStr)
        {
            string[] strValues = msgStr.Split(',');
            if (strValues.Length <= 2)
            {
                return;
            }

            try
            {
                int memsSubID = Convert.ToInt32(strValues[1]);
                // The whole CSV line is converted with message ID 72 and protocol "OSP". The
                // resulting Hashtable goes to the same FromHash decoders that the raw-byte path
                // uses.
                Hashtable msgH = clsGlobal.g_Protocols.ConvertCSVToHash(72, memsSubID, "OSP", msgStr);
                switch (memsSubID)
                {
                    case (int)RxMessageID72_SubID.MEMS_SENSOR_READINGS:
                        getSensorReadingsMsg72FromHash(msgH);
                        break;
                    case (int)RxMessageID72_SubID.MEMS_FACTORY_CALIBRATED_PARMATERS:
                        getFactoryParamsMsg72FromHash(msgH);
                        break;
                    case (int)RxMessageID72_SubID.MEMS_RECEIVER_STATE:
                        getRxStateMsg72FromHash(msgH);
                        break;
                    // Heading data and compass data are both decoded by the heading handler, so
                    // both update the same heading, pitch and roll fields.
                    case (int)RxMessageID72_SubID.MEMS_HEADING_DATA:
                        getHeadingDataMsg72FromHash(msgH);
                        break;
                    case (int)RxMessageID72_SubID.MEMS_COMPASS_DATA:
                        getHeadingDataMsg72FromHash(msgH);
                        break;
                    case (int)RxMessageID72_SubID.MEMS_PTA:
                        getPTADataMsg72FromHash(msgH);
                        break;

                    // Sub-IDs that are not listed are parsed but otherwise ignored.
                    default:
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Field 2 is read as the GPS AGC gain and field 3 as the GLONASS gain, but only when the
        /// line has at least 10 fields. A shorter line still repaints the signal panel.
        /// </summary>
        public void GetAGCDataFromCSV(string msgStr)
        {
            try
            {
                if (string.IsNullOrEmpty(msgStr))
                {
                    return;
                }

                string[] strValues = msgStr.Split(',');

                if (!(strValues.Length < 10))
                {
                    // Convert.ToByte accepts only 0..255. A larger value or non-numeric text
                    // throws, the catch below discards it, and the repaint is skipped.
                    dataGui.AGC_Gain_GPS = Convert.ToByte(strValues[2]);
                    dataGui.AGC_Gain_GLO = Convert.ToByte(strValues[3]);
                }

                if (DisplayPanelFieldTestSignal != null)
                {
                    DisplayPanelFieldTestSignal.Invalidate();
                }
            }
            catch (Exception ex)
            {
                return ;
            }
        }

        /// <summary>
        /// Field 1 selects which RxCtrl formatter handles the whole line. The formatters assign
        /// this object's display strings and lists directly, through return values or out
        /// arguments.
        /// </summary>
        public void GetDRStatusStatesFromCSV(string msgStr)
        {
            string[] strValues = msgStr.Split(',');
            if (strValues.Length <= 2)
            {
                return;
            }

            try
            {
                int subID_48 = Convert.ToInt32(strValues[1]);
                int DrStateId = Convert.ToInt32(strValues[1]);
                switch (DrStateId)
                {
                    case (int)RxMessageID48_SubID.DR_STATUS:
                        {
                            StringDRNavStatus = RxCtrl.FormatDRStatusString(msgStr);
                            break;
                        }
                    case (int)RxMessageID48_SubID.DR_NAV_STATUS:
                        {
                            // Both out arguments replace the fields outright, so the previous
                            // state string and list are dropped.
                            RxCtrl.FormatDRStateString(msgStr, out StringDRNavState, out DriveTestDRStateLst);
                            break;
                        }
                    case (int)RxMessageID48_SubID.DR_NAV_SUBSYSTEM_DATA:
                        {
                            StringDRNavSubsystemData = RxCtrl.FormatNavSubSysString(msgStr, out DriveTestData_48_3Lst);
                            break;
                        }
                    case (int)RxMessageID48_SubID.MULTI_RX_DR_STATE:
                        {
                            // Subscribers are notified with this port's name before
                            // DriveTestData_48_20Lst is replaced by the formatter call below.
                            if (message48_20Received != null)
                            {
                                message48_20Received.Invoke(this.PortName);
                            }

                            RxCtrl.FormatDRState_1_String(msgStr, out DriveTestData_48_20Lst);

                            break;
                        }
                         case (int)RxMessageID48_SubID.DR_GNSS_ODO_INFO:
                        {
                            RxCtrl.FormatDRGnssOdoInfo(msgStr, out DriveTestData_48_21Lst);
                            break;
                        }
                       default:
                            break;

                }
                // Because of else-if, the SDR3 states form is repainted only when the plain
                // drive-test states form is null. The remaining panels are each checked
                // independently.
                if (DisplayFormDriveTestStates != null)
                {
                    DisplayFormDriveTestStates.Invalidate();
                }
                else if (DisplayFormDriveTestSDR3States != null)
                {
                    DisplayFormDriveTestSDR3States.Invalidate();
                }

                if (DisplayPanelCombinedDriveTestEng != null)
                {
                    DisplayPanelCombinedDriveTestEng.Invalidate();
                }

                if (DisplayPanelCombinedDriveTestMktg != null)
                {
                    DisplayPanelCombinedDriveTestMktg.Invalidate();
                }

                if (DisplayPanelFieldTestDriveTest != null)
                {
                    DisplayPanelFieldTestDriveTest.Invalidate();
                }

                if (DisplayPanelDRStatusStates != null)
                {
                    DisplayPanelDRStatusStates.Invalidate();
                }
            }
            catch (Exception ex)
            {
                return;
            }
        }

        /// <summary>
        /// Field 1 is compared against sub-ID constants from two different enums. Both formatters
        /// write DriveTestDRSensorLst and SensorDataType, so whichever message arrived last
        /// determines those two fields.
        /// </summary>
        public void GetDRSensorsFromCSV(string msgStr)
        {
            string[] strValues = msgStr.Split(',');
            if (strValues.Length <= 2)
            {
                return;
            }

            try
            {
                int subID_21 = Convert.ToInt32(strValues[1]);
                
                    switch (subID_21)
                    {
                        case (int)RxMessageID_48_9SubID.INPUT_CAR_BUS_DATA:
                            {
                                // The car-bus formatter also fills ArrayListDRSensorData_9 and the
                                // reverse list ListDRSensorDataReverse_9. The algorithm-sensor
                                // formatter fills ArrayListDRSensorData_19 instead.
                                RxCtrl.FormatInputCarBusDataString(msgStr, out StringDRInputCarBusData, out DriveTestDRSensorLst, out SensorDataType, out ArrayListDRSensorData_9,out ListDRSensorDataReverse_9);
                                break;
                            }
                        case (int)RxMessageID_48_19SubID.DR_ALGO_SENSOR_DATA:
                            {
                                RxCtrl.FormatDRSensorDataString(msgStr, out StringDRSensorData, out DriveTestDRSensorLst,out SensorDataType,out ArrayListDRSensorData_19);
                                break;
                            }
                        default:
                            break;
                          
                    }

                if (DisplayPanelDRSensors != null)
                {
                    DisplayPanelDRSensors.Invalidate();
                }

                if (DisplayPanelFieldTestDRSensors != null)
                {
                    DisplayPanelFieldTestDRSensors.Invalidate();
                }

                if (DisplayFormDriveTestStates != null)
                {
                    DisplayFormDriveTestStates.Invalidate();
                }
                else if (DisplayFormDriveTestSDR3States != null)
                {
                    DisplayFormDriveTestSDR3States.Invalidate();
                }


                if (DisplayPanelCombinedDriveTestEng != null)
                {
                    DisplayPanelCombinedDriveTestEng.Invalidate();
                }

                if (DisplayPanelCombinedDriveTestMktg != null)
                {
                    DisplayPanelCombinedDriveTestMktg.Invalidate();
                }

                if (DisplayPanelFieldTestDriveTest != null)
                {
                    DisplayPanelFieldTestDriveTest.Invalidate();
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Reads no CSV text. It takes the newest position from dataGui_ALL.Positions_Msg67 when
        /// bMsg67_1 is true, and from dataGui.Positions otherwise. From that position it builds the
        /// three-entry DriveTestSDRRunningLst.
        /// </summary>
        public void GetSIRFDRiveRunningStatusFromCSV(bool bMsg67_1 = false)
        {
            try
            {
                SolraRel.MessageHandling.PositionInfo.PositionStruct lastPos = new SolraRel.MessageHandling.PositionInfo.PositionStruct();
                int intCount = 0;

                if (bMsg67_1)
                {
                    // A null or empty list returns before any repaint happens.
                    if (dataGui_ALL.Positions_Msg67.PositionList == null)
                    { return; }

                    if (dataGui_ALL.Positions_Msg67.PositionList.Count == 0)
                    {
                        return;
                    }
                    // Both branches share lockclearGui_67Message. The null and count checks are
                    // repeated while holding it, and the last element is copied into lastPos
                    // inside the lock, so later steps work on that copy.
                    lock (lockclearGui_67Message)
                    {
                        if (dataGui_ALL.Positions_Msg67 != null && dataGui_ALL.Positions_Msg67.PositionList != null)
                        {
                            intCount = dataGui_ALL.Positions_Msg67.PositionList.Count;
                            if (intCount > 0)
                            {
                                lastPos = (SolraRel.MessageHandling.PositionInfo.PositionStruct)(dataGui_ALL.Positions_Msg67.PositionList[intCount - 1]);
                            }
                        }
                    }
                }
                else
                {
                    if (dataGui.Positions.PositionList == null)
                    { return; }
                    if (dataGui.Positions.PositionList.Count == 0)
                    {
                        return;
                    }
                    lock (lockclearGui_67Message)
                    {
                        if (dataGui.Positions != null && dataGui.Positions.PositionList != null)
                        {
                            intCount = dataGui.Positions.PositionList.Count;
                            if (intCount > 0)
                            {
                                lastPos = (SolraRel.MessageHandling.PositionInfo.PositionStruct)(dataGui.Positions.PositionList[intCount - 1]);
                            }
                        }
                    }
                }

                // intCount stays 0 if the re-check under the lock found no positions. In that case
                // the list is left unchanged, but the panels below are still repainted.
                if (intCount > 0)
                {
                    ushort gpsmode = lastPos.NavType;
                    // A new list is built on every call. It always receives exactly three entries,
                    // in this order: a calibration label, Enabled or Disabled, and a colour name.
                    DriveTestSDRRunningLst = new List<string>();
                            // Bit 0x0100 is tested first, so it wins over every other label. For
                            // example, NavType 0x0107 gives "Sensor Calibration Done", not
                            // "Velocity Propagation".
                            if ((gpsmode & 0x0100) == 0x0100)
                            {
                                 DriveTestSDRRunningLst.Add("Sensor Calibration Done");
                                 // Each branch other than "Done" sets IsCalibrated to false. This
                                 // re-arms VoiceMsg, so the next transition into the calibrated
                                 // state is announced again.
                                 VoiceMsg();
                            }
                            else if (((gpsmode & 0x7) == 0x7))
                            {
                                DriveTestSDRRunningLst.Add("Velocity Propagation");
                                IsCalibrated = false;
                            }
                            else if ((gpsmode & 0xC000) == 0xC000)
                            {
                                 DriveTestSDRRunningLst.Add("Sensor Calibration in Progress");
                                 IsCalibrated = false;
                            }
                            else if ((gpsmode & 0x8000) == 0x8000)
                            {
                                 DriveTestSDRRunningLst.Add("Sensor Calibration Error");
                                 IsCalibrated = false;
                            }
                            else if ((gpsmode & 0x4000) == 0x4000)
                            {
                                 DriveTestSDRRunningLst.Add("Sensor Calibration in Progress");
                                 IsCalibrated = false;
                            }
                            else
                            {
                                 DriveTestSDRRunningLst.Add("Sensor Calibration in Progress");
                                 IsCalibrated = false;
                            }

                            byte additionalInfo = lastPos.AdditionalModelInfor;

                            // Bit 0x40 of AdditionalModelInfor alone decides the second entry.
                            if ((additionalInfo & 0x0040)== 0x0040)
                            {
                                DriveTestSDRRunningLst.Add("Enabled");
                            }
                            else
                            {
                                DriveTestSDRRunningLst.Add("Disabled");
                            }

                            // The colour is derived from bit 0x0100 and the low three bits.
                            // Examples: 0x0107 gives Blue, 0x0103 gives Green, 0x0007 gives
                            // SkyBlue and 0x0005 gives Yellow. Any value whose low three bits are
                            // zero, such as 0x0100, gives White.
                            if ((gpsmode & 0x0107) == 0x0107)
                            {
                                DriveTestSDRRunningLst.Add("Blue");
                            }
                            else if ((gpsmode & 0x0100) == 0x0100 && (gpsmode & 0x07) != 0x00)
                            {
                                 DriveTestSDRRunningLst.Add("Green");
                            }
                            else if ((gpsmode & 0x0100) == 0x0000 && ((gpsmode & 0x7) == 0x7))
                            {
                                 DriveTestSDRRunningLst.Add("SkyBlue");
                            }
                            else if ((gpsmode & 0x0100) == 0x0000 && ((gpsmode & 0x07) != 0x00))
                            {
                                 DriveTestSDRRunningLst.Add("Yellow");
                            }
                            else
                            {
                                 DriveTestSDRRunningLst.Add("White");
                            }
                        }

                        if (DisplayFormDriveTestStates != null)
                        {
                            DisplayFormDriveTestStates.Invalidate();
                        }
                        else if (DisplayFormDriveTestSDR3States != null)
                        {
                            DisplayFormDriveTestSDR3States.Invalidate();
                        }

                        if (DisplayPanelCombinedDriveTestEng != null)
                        {
                            DisplayPanelCombinedDriveTestEng.Invalidate();
                        }

                        if (DisplayPanelCombinedDriveTestMktg != null)
                        {
                            DisplayPanelCombinedDriveTestMktg.Invalidate();
                        }

                        if (DisplayPanelFieldTestDriveTest != null)
                        {
                            DisplayPanelFieldTestDriveTest.Invalidate();
                        }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Speaks only while IsCalibrated is false and then sets it to true, so repeated
        /// "Calibration Done" positions produce a single announcement until another branch clears
        /// the flag.
        /// </summary>
        void VoiceMsg()
        {
            if (IsCalibrated==false)
            {
                using (SpeechSynthesizer synth = new SpeechSynthesizer())
                {
                    synth.Volume = 100;
                    // Only the first "COM" followed by digits in the port name is spoken, for
                    // example "COM12".
                    string port = Regex.Match(comPort.PortName, @"COM\d+").Value;
                    // SpeechSynthesizer.Speak is synchronous, so the calling thread waits until
                    // the phrase finishes.
                    synth.Speak("Calibrated on " + port);
                }
                IsCalibrated = true;
            }
        }

        /// <summary>
        /// Speaks the caller's text at full volume (100 is the synthesizer's maximum) and blocks
        /// until speech ends.
        /// </summary>
        public void VoiceMsgReset(string voiceResetStr)
        {
            using (SpeechSynthesizer synth = new SpeechSynthesizer())
            {
                synth.Volume = 100;
                synth.Speak(voiceResetStr);
            }
        }

        /// <summary>
        /// Appends " on " and the COMn part of the port name to the direction text, then speaks it
        /// synchronously.
        /// </summary>
        public void VoiceMsgReverse(string direction)
        { 
            using (SpeechSynthesizer synth = new SpeechSynthesizer())
            {
                synth.Volume = 100;
                string port = Regex.Match(comPort.PortName, @"COM\d+").Value;
                synth.Speak(direction  + " on " + port);
            }
        }

        /// <summary>
        /// Replaces TruePositions.PositionList with a new ArrayList built from the records that
        /// ReadIMUFile returns for _IMUFilePath. Any failure is rethrown to the caller.
        /// </summary>
        public void GetIMUDataForGUI()
        {
            try
            {
                HelperFunctions clsHelperFunctions = new HelperFunctions();
                double[] latRange = new double[1];
                double[] lonRange = new double[1];

                dataGui.TruePositions.PositionList = new ArrayList(clsHelperFunctions.ReadIMUFile(_IMUFilePath, latRange, lonRange, true));

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Drops this object's reference to the data plot.
        /// </summary>
        public void DisableDataPlot()
        {
            dataPlot = null;
        }

        /// <summary>
        /// All five TTFF timing fields receive the same -9999.0, because the others are copied from
        /// TTFFSolraRel; changing that single assignment changes all of them.
        /// </summary>
        private void initNavData()
        {
            m_NavData.TTFFData.AidingFlags = "0";
            m_NavData.TTFFData.TTFFSolraRel = -9999.0;
            m_NavData.TTFFData.TTFFReport = m_NavData.TTFFData.TTFFSolraRel;
            m_NavData.TTFFData.TTFFReset = m_NavData.TTFFData.TTFFSolraRel;
            m_NavData.TTFFData.TTFFAided = m_NavData.TTFFData.TTFFSolraRel;
            m_NavData.TTFFData.TTFFFirstNav = m_NavData.TTFFData.TTFFSolraRel;
            m_NavData.TTFFData.TTFF_TOW = 0;
            m_NavData.TTFFData.TimeUncer = "0";
            m_NavData.TTFFData.FreqUncer = "0";
            m_NavData.TTFFData.TimeErr = "0";
            m_NavData.TTFFData.FreqErr = "0";
        }

        /*!---------------------------------------------------------------------
           Function:       convertdegPmmssToDeg
           Description:    Converts dddmm.mmmm to decimal degrees
           Inputs:         input
           Returns:          double           
        -----------------------------------------------------------------------*/
        private double convertdegPmmssToDeg(double input)
        {
            double output = 0.0;     //Variable for the result
            long sec;
            // Shifts four decimal places of minutes into the integer part, then splits off the
            // degrees. For example, 12345.6789 becomes 123456789, which gives 123 degrees and a
            // remainder of 456789. Digits beyond the fourth decimal are truncated by the long
            // cast.
            long degree = Math.DivRem((long)(input * 10000), (long)1000000, out sec);
            // The remainder is minutes times 10000, so dividing by 600000 yields a fraction of a
            // degree. For example, 456789 / 600000 = 0.761315, for a result of 123.761315.
            double minute = sec / (60.0 * 10000);
            output = degree + minute;

            return output;
        }

        private void settingNavModeforNMEA(Hashtable msgH)
        {
            double utcTime = 0.0;
            try
            {
                string UTCString = (string)msgH["UTC"];
                utcTime = Convert.ToDouble(UTCString);

                // The UTC values are hhmmss.ss read as plain numbers, so within the same minute
                // deltaT is the gap in seconds. Gaps of up to 0.05, 0.1 and 0.2 select 20 Hz, 10
                // Hz and 5 Hz respectively, and anything larger selects 1 Hz. A delta of zero or
                // less also lands in the 20 Hz branch.
                double deltaT = utcTime - RxCtrl.previousUTCTime;
                if (deltaT <= 0.05)
                {
                    NavigationParamrters.FiveHzNavMode = 0;
                    NavigationParamrters.TenHzNavMode = 0;
                    NavigationParamrters.TwentyHzNavMode = 1;

                    // The rate label is appended to NavModeString rather than replacing it.
                    CurrentPositionNMEA.NavModeString = CurrentPositionNMEA.NavModeString + " 20Hz";
                }
                else if (deltaT <= 0.1)
                {
                    NavigationParamrters.FiveHzNavMode = 0;
                    NavigationParamrters.TenHzNavMode = 1;
                    NavigationParamrters.TwentyHzNavMode = 0;

                    CurrentPositionNMEA.NavModeString = CurrentPositionNMEA.NavModeString + " 10Hz";
                }
                else if (deltaT <= 0.2)
                {
                    NavigationParamrters.FiveHzNavMode = 1;
                    NavigationParamrters.TenHzNavMode = 0;
                    NavigationParamrters.TwentyHzNavMode = 0;

                    CurrentPositionNMEA.NavModeString = CurrentPositionNMEA.NavModeString + " 5Hz";
                }
                else
                {
                    NavigationParamrters.FiveHzNavMode = 0;
                    NavigationParamrters.TenHzNavMode = 0;
                    NavigationParamrters.TwentyHzNavMode = 0;

                    CurrentPositionNMEA.NavModeString = CurrentPositionNMEA.NavModeString + " 1Hz";
                }

                // The stored time advances only after the parse succeeds. A failure leaves
                // previousUTCTime unchanged, so the next message is compared with the last good
                // value.
                RxCtrl.previousUTCTime = utcTime;
            }
            catch { }
        }

        /// <summary>
        /// lat and lon keep their incoming values when their fields are absent, and become 0.0 when
        /// a field fails to parse.
        /// </summary>
        private void getLatLonNMEA(Hashtable msgH, ref double lat, ref double lon)
        {
            if (msgH.ContainsKey("Latitude"))
            {
                try
                {
                    lat = convertdegPmmssToDeg(Convert.ToDouble((string)msgH["Latitude"]));
                }
                catch
                {
                    lat = 0.0;
                }
            }

            if(msgH.ContainsKey("Latitude N/S"))
            {
                // The hemisphere sign is applied after the magnitude is set. If Latitude was
                // absent, it flips whatever value the caller passed in.
                if((string)msgH["Latitude N/S"] == "S")
                {
                    lat = -lat;
                }
            }

            if (msgH.ContainsKey("Longitude"))
            {
                try
                {
                    lon = convertdegPmmssToDeg(Convert.ToDouble((string)msgH["Longitude"]));
                }
                catch
                {
                    lon = 0.0;
                }
            }

            if (msgH.ContainsKey("Longitude E/W"))
            {
                if ((string)msgH["Longitude E/W"] == "W")
                {
                    lon = -lon;
                }
            }
        }

        /// <summary>
        /// Reads the UTC string as hhmmss, so "123456.00" yields 12, 34 and 56. Any fraction of a
        /// second is ignored. Each part falls back to 0 on its own, and all three refs are left
        /// untouched when there is no UTC field.
        /// </summary>
        private void getUTCTimeNMEA(Hashtable msgH, ref int hour, ref int minute, ref ushort second)
        {
            if (msgH.ContainsKey("UTC"))
            {
                string utc = (string)msgH["UTC"];
                try
                {
                    hour = Convert.ToInt32(utc.Substring(0, 2));
                }
                catch
                {
                    hour = 0;
                }
                try
                {
                    minute = Convert.ToInt32(utc.Substring(2, 2));
                }
                catch
                {
                    minute = 0;
                }
                try
                {
                    second = Convert.ToUInt16(utc.Substring(4, 2));
                    if (IsSS4Rx())
                    {
                        // For SS4 receivers the seconds are scaled by 1000, so 56 becomes 56000.
                        // The largest value, 59000, still fits in a ushort.
                        second = (ushort)(second * 1000);
                    }
                }
                catch
                {
                    second = 0;
                }
            }
        }
    }
}
