/*
 * Decodes WiFi positioning, WiFi frame-error-rate, MEMS sensor and pressure-sensor calibration
 * messages into shared objects that the views draw from. Handlers given raw bytes turn them into a
 * Hashtable of OutputMsg entries keyed by field name through
 * clsGlobal.g_Protocols.ConvertRawToHash, naming the protocol ("OSP", "MEI" or "SSB"). They then
 * copy the fields that are present into WiFiSolutionData, APScanList, WiFiFERData or dataGui, and
 * a field absent from a message leaves the earlier value in place. The raw message 72 sensor
 * handler is the exception: it reads its axis values straight from fixed byte offsets. The two
 * handlers that write WiFiSolutionData share WiFiSolutionLock and record in UpdateMsg which
 * message wrote last, and after FER or sensor updates the matching panel is invalidated so it
 * repaints.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SolraRel.Communication;
using System.Windows.Forms;
using SolraRel.General;
using System.Collections.Concurrent;

namespace SolraRel.Communication
{
    public partial class CommunicationManager : IDisposable
    {
        /// <summary>
        /// Fills the position part of WiFiSolutionData (Lat, Lon, Alt, SolutionTimestamp, Valid)
        /// from an OSP message and marks it as written by message 69.
        /// </summary>
        private void getWiFiSolutionNAPsDataMsg69Sid132(byte[] fullMsgArr)
        {
            // Any exception from parsing or converting is swallowed. Fields written before the
            // failing one keep their new values, and the rest keep their old ones.
            try
            {
                Hashtable msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "OSP");

                // The message 78 handler below takes the same lock, so the two updates of
                // WiFiSolutionData never interleave.
                lock (WiFiSolutionLock)
                {
                    // UpdateMsg is set before any field is copied, so it reads 69 even when the
                    // message carried none of the keys below.
                    WiFiSolutionData.UpdateMsg = 69;
                    // Each field is copied only when its key is present. A missing key leaves the
                    // value from an earlier message.
                    if (msgH.ContainsKey("Lat"))
                    {
                        // Convert.ToInt32/ToInt16/ToUInt32/ToByte throw when the decoded value
                        // does not fit the target type. The catch below then ends the update at
                        // that field.
                        WiFiSolutionData.Lat = Convert.ToInt32(((SolraRel.MessageHandling.OutputMsg)msgH["Lat"]).decodeValue);
                    }
                    if (msgH.ContainsKey("Lon"))
                    {
                        WiFiSolutionData.Lon = Convert.ToInt32(((SolraRel.MessageHandling.OutputMsg)msgH["Lon"]).decodeValue);
                    }
                    if (msgH.ContainsKey("Alt"))
                    {
                        WiFiSolutionData.Alt = Convert.ToInt16(((SolraRel.MessageHandling.OutputMsg)msgH["Alt"]).decodeValue);
                    }
                    if (msgH.ContainsKey("Timestamp"))
                    {
                        WiFiSolutionData.SolutionTimestamp = Convert.ToUInt32(((SolraRel.MessageHandling.OutputMsg)msgH["Timestamp"]).decodeValue);
                    }
                    if (msgH.ContainsKey("Valid"))
                    {
                        WiFiSolutionData.Valid = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH["Valid"]).decodeValue);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds APScanList from an OSP scan message, adding one WiFiScanResults per access
        /// point reported in NUM_WIFI_APS.
        /// </summary>
        private void getWiFiSolutionNAPsDataMsg78Sid129(byte[] fullMsgArr)
        {
            try
            {
                Hashtable msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "OSP");

                // The list is cleared after parsing succeeds but before the count is checked. A
                // parse failure leaves the old list intact, while a message without NUM_WIFI_APS
                // leaves it empty.
                APScanList.Clear();

                if (msgH.ContainsKey("NUM_WIFI_APS"))
                {
                    // The count is a byte, so at most 255 entries are built. A count of 0 leaves
                    // the list empty.
                    byte numAPs = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH["NUM_WIFI_APS"]).decodeValue);

                    if (numAPs > 0)
                    {
                        // Per-AP fields are keyed by field name plus "_" and the index. For l = 2,
                        // the first key looked up is "BSSID10_2".
                        for (int l = 0; l < numAPs; l++)
                        {
                            // A fresh object per AP means any key missing for this index leaves
                            // that field at its default rather than the previous AP's value.
                            WiFiScanResults tmpWiFi = new WiFiScanResults();
                            if (msgH.ContainsKey(string.Format("BSSID10_{0}", l)))
                            {
                                tmpWiFi.BSSID1 = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("BSSID10_{0}", l)]).decodeValue);
                            }
                            if (msgH.ContainsKey(string.Format("BSSID20_{0}", l)))
                            {
                                tmpWiFi.BSSID2 = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("BSSID20_{0}", l)]).decodeValue);
                            }
                            if (msgH.ContainsKey(string.Format("BSSID30_{0}", l)))
                            {
                                tmpWiFi.BSSID3 = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("BSSID30_{0}", l)]).decodeValue);
                            }
                            if (msgH.ContainsKey(string.Format("BSSID40_{0}", l)))
                            {
                                tmpWiFi.BSSID4 = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("BSSID40_{0}", l)]).decodeValue);
                            }
                            if (msgH.ContainsKey(string.Format("BSSID50_{0}", l)))
                            {
                                tmpWiFi.BSSID5 = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("BSSID50_{0}", l)]).decodeValue);
                            }
                            if (msgH.ContainsKey(string.Format("BSSID60_{0}", l)))
                            {
                                tmpWiFi.BSSID6 = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("BSSID60_{0}", l)]).decodeValue);
                            }
                            if (msgH.ContainsKey(string.Format("Serving_AP_Indication0_{0}", l)))
                            {
                                // The Serving_AP_Indication field is stored in ChanId.
                                tmpWiFi.ChanId = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("Serving_AP_Indication0_{0}", l)]).decodeValue);
                            }
                            if (msgH.ContainsKey(string.Format("AP_TX_POWER0_{0}", l)))
                            {
                                tmpWiFi.TxPwr = Convert.ToSByte(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("AP_TX_POWER0_{0}", l)]).decodeValue);
                            }
                            if (msgH.ContainsKey(string.Format("RSSI0_{0}", l)))
                            {
                                tmpWiFi.RSSI = Convert.ToSByte(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("RSSI0_{0}", l)]).decodeValue);
                            }
                            if (msgH.ContainsKey(string.Format("Location_802_11V_Format0_{0}", l)))
                            {
                                // decodeValue is assigned as it is, without a Convert call, unlike
                                // the numeric fields.
                                tmpWiFi.SSID = ((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("Location_802_11V_Format0_{0}", l)]).decodeValue;
                            }

                            // Every index is added even if none of its keys were found, so the
                            // list ends with numAPs entries. An exception partway through leaves
                            // only the entries added so far, and this list is written outside
                            // WiFiSolutionLock.
                            APScanList.Add(tmpWiFi);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the observed-AP part of WiFiSolutionData (timestamp, reference position and per-AP
        /// offsets) from an OSP message and marks it as written by message 78.
        /// </summary>
        private void getWiFiSolutionNAPsDataMsg78Sid134(byte[] fullMsgArr)
        {
            try
            {
                Hashtable msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "OSP");

                lock (WiFiSolutionLock)
                {
                    // A new list replaces the old one instead of clearing it. Code still holding
                    // the previous reference keeps seeing the old entries.
                    WiFiSolutionData.APData = new List<WiFiAPData>();
                    // From here on UpdateMsg says message 78 wrote last, even if a later
                    // conversion throws.
                    WiFiSolutionData.UpdateMsg = 78;

                    if (msgH.ContainsKey("Timestamp"))
                    {
                        WiFiSolutionData.ObservedAPsTimestamp = Convert.ToUInt32(((SolraRel.MessageHandling.OutputMsg)msgH["Timestamp"]).decodeValue);
                    }
                    if (msgH.ContainsKey("Ref_Lat"))
                    {
                        WiFiSolutionData.RefLat = Convert.ToInt32(((SolraRel.MessageHandling.OutputMsg)msgH["Ref_Lat"]).decodeValue);
                    }
                    if (msgH.ContainsKey("Ref_Lon"))
                    {
                        WiFiSolutionData.RefLon = Convert.ToInt32(((SolraRel.MessageHandling.OutputMsg)msgH["Ref_Lon"]).decodeValue);
                    }
                    if (msgH.ContainsKey("Ref_Alt"))
                    {
                        WiFiSolutionData.RefAlt = Convert.ToInt16(((SolraRel.MessageHandling.OutputMsg)msgH["Ref_Alt"]).decodeValue);
                    }
                    // Without the "Number APs" key, APData stays the empty list made above while
                    // NumAPs keeps its value from an earlier message.
                    if (msgH.ContainsKey("Number APs"))
                    {
                        WiFiSolutionData.NumAPs = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH["Number APs"]).decodeValue);
                        WiFiSolutionData.APData.Clear();
                        if (WiFiSolutionData.NumAPs > 0)
                        {
                            // Loops over NumAPs as just stored. Each index l builds keys such as
                            // "Delta_Lat0_3" for l = 3.
                            for (int l = 0; l < WiFiSolutionData.NumAPs; l++)
                            {
                                WiFiAPData tmpAPData = new WiFiAPData();
                                if (msgH.ContainsKey(string.Format("BSSID10_{0}", l)))
                                {
                                    tmpAPData.BSSID1 = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("BSSID10_{0}", l)]).decodeValue);
                                }
                                if (msgH.ContainsKey(string.Format("BSSID20_{0}", l)))
                                {
                                    tmpAPData.BSSID2 = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("BSSID20_{0}", l)]).decodeValue);
                                }
                                if (msgH.ContainsKey(string.Format("BSSID30_{0}", l)))
                                {
                                    tmpAPData.BSSID3 = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("BSSID30_{0}", l)]).decodeValue);
                                }
                                if (msgH.ContainsKey(string.Format("BSSID40_{0}", l)))
                                {
                                    tmpAPData.BSSID4 = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("BSSID40_{0}", l)]).decodeValue);
                                }
                                if (msgH.ContainsKey(string.Format("BSSID50_{0}", l)))
                                {
                                    tmpAPData.BSSID5 = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("BSSID50_{0}", l)]).decodeValue);
                                }
                                if (msgH.ContainsKey(string.Format("BSSID60_{0}", l)))
                                {
                                    tmpAPData.BSSID6 = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("BSSID60_{0}", l)]).decodeValue);
                                }
                                // Per-AP position is stored as offsets from the reference
                                // position: RelLat and RelLon as Int16, RelAlt as SByte.
                                if (msgH.ContainsKey(string.Format("Delta_Lat0_{0}", l)))
                                {
                                    tmpAPData.RelLat = Convert.ToInt16(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("Delta_Lat0_{0}", l)]).decodeValue);
                                }
                                if (msgH.ContainsKey(string.Format("Delta_Lon0_{0}", l)))
                                {
                                    tmpAPData.RelLon = Convert.ToInt16(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("Delta_Lon0_{0}", l)]).decodeValue);
                                }
                                if (msgH.ContainsKey(string.Format("Delat_Alt0_{0}", l)))
                                {
                                    tmpAPData.RelAlt = Convert.ToSByte(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("Delat_Alt0_{0}", l)]).decodeValue);
                                }
                                // The RSSI field is stored in RelPower.
                                if (msgH.ContainsKey(string.Format("RSSI0_{0}", l)))
                                {
                                    tmpAPData.RelPower = Convert.ToSByte(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("RSSI0_{0}", l)]).decodeValue);
                                }
                                if (msgH.ContainsKey(string.Format("Uncertainty0_{0}", l)))
                                {
                                    tmpAPData.Uncertainty = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH[string.Format("Uncertainty0_{0}", l)]).decodeValue);
                                }
                                // Each index is appended even when its keys are missing, leaving
                                // default fields for that entry.
                                WiFiSolutionData.APData.Add(tmpAPData);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads one WiFi frame-error-rate report from an MEI hash, adds it to the running
        /// WiFiFERData statistics and logs it. handleMEIEncMsg calls it for tech 0.
        /// </summary>
        private void formatWiFiFERMsg(Hashtable msgH)
        {
            // Fields absent from the report count as 0 in both the statistics and the log line.
            uint numFrmRx = 0, firstGSM = 0, lastGSM = 0;
            double maxRssi = 0, minRssi = 0, meanRssi = 0;
            int lastReport = 0;

            if (msgH.ContainsKey("NumFrmRx"))
            {
                numFrmRx = Convert.ToUInt32(((SolraRel.MessageHandling.OutputMsg)msgH["NumFrmRx"]).decodeValue);
            }
            if (msgH.ContainsKey("LastReport"))
            {
                // LastReport is converted as a byte and compared with 1 below. Any other value is
                // treated as an intermediate report.
                lastReport = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH["LastReport"]).decodeValue);
            }
            if (msgH.ContainsKey("MaxRssi"))
            {
                // MaxRssi and MinRssi are signed bytes widened to double. They are only logged,
                // not stored.
                maxRssi = Convert.ToSByte(((SolraRel.MessageHandling.OutputMsg)msgH["MaxRssi"]).decodeValue);
            }
            if (msgH.ContainsKey("MinRssi"))
            {
                minRssi = Convert.ToSByte(((SolraRel.MessageHandling.OutputMsg)msgH["MinRssi"]).decodeValue);
            }
            if (msgH.ContainsKey("MeanRssiQ7_8"))
            {
                // MeanRssiQ7_8 is a signed 16-bit value with 8 fraction bits, so dividing by 256
                // gives the real value. For example, raw -3200 gives -12.5.
                meanRssi = Convert.ToInt16(((SolraRel.MessageHandling.OutputMsg)msgH["MeanRssiQ7_8"]).decodeValue) / 256.0;
            }
            if (msgH.ContainsKey("FirstGSMFrmNum"))
            {
                firstGSM = Convert.ToUInt32(((SolraRel.MessageHandling.OutputMsg)msgH["FirstGSMFrmNum"]).decodeValue);
            }
            if (msgH.ContainsKey("LastGSMFrmNum"))
            {
                lastGSM = Convert.ToUInt32(((SolraRel.MessageHandling.OutputMsg)msgH["LastGSMFrmNum"]).decodeValue);
            }

            // With no WiFiFERData object the statistics are skipped, but the report is still
            // logged below.
            if (WiFiFERData != null)
            {
                WiFiFERData.RSSI = meanRssi;
                WiFiFERData.TotalMeasInGroupCnt++;
                // TOTAL_NUM_N_FRM_RX holds only the latest report's frame count and is overwritten
                // each time.
                WiFiFERData.TOTAL_NUM_N_FRM_RX = numFrmRx;

                // The mean RSSI of every report, last or not, is queued for the statistics.
                WiFiFERData.RSSI_Q_N_MEAS_STATS.Enqueue(WiFiFERData.RSSI);
                // On the last report, the GSM frame range is recorded and this report's frame
                // count is not added to TOTAL_NUM_FRM_RX. Intermediate reports accumulate instead.
                if (lastReport == 1)
                {
                    WiFiFERData.LAST_REPORT = true;
                    WiFiFERData.FERStartTime = firstGSM;
                    WiFiFERData.FERStopTime = lastGSM;
                }
                else
                {
                    WiFiFERData.TOTAL_NUM_FRM_RX += numFrmRx;
                }
            }

            // Logged for every report, whether or not WiFiFERData exists.
            WriteApp(string.Format("SolraRel MEI WiFi FER NumFrmRx:{0} MaxRssi:{1} MinRssi:{2} MeanRssi:{3:F2} FirstGSMFrm:{4} LastGSMFrm:{5}",
                numFrmRx, maxRssi, minRssi, meanRssi, firstGSM, lastGSM));
        }
        /// <summary>
        /// Extracts the MEI payload from a framed message, decodes it, and routes it by its Tech
        /// field. Only tech 0 (WiFi FER) is acted on.
        /// </summary>
        private void handleMEIEncMsg(byte[] byteArray)
        {
            // The payload length is big-endian in bytes 6 and 7. For bytes 0x00, 0x17 it is 23.
            int payloadLen = (byteArray[6] * 256) + byteArray[7];
            // A zero length does nothing, so no hash is built and no panel is touched.
            if (payloadLen > 0)
            {
                payloadLen--;   // since the types start in the second byte
                byte[] meiPayload;
                // Payloads that start with 201 and have 22 bytes after the first are repacked. For
                // length 23: payloadLen becomes 22, then 20; meiPayload[0] = 201; bytes 11..29
                // fill meiPayload[1..19]; bytes 9 and 10 are dropped.
                if (byteArray[8] == 201 && payloadLen == 22)
                {
                    payloadLen -= 2;    // headerALgorithm and Counter are encoded differently
                    meiPayload = new byte[payloadLen];
                    meiPayload[0] = byteArray[8];                                   // headerAlgorithimId (0xC9)
                    // No try/catch surrounds this method. An array shorter than the declared
                    // length makes Array.Copy throw to the caller.
                    Array.Copy(byteArray, 11, meiPayload, 1, (payloadLen - 1));     // copy the headerCounter, computeMethod, tech and azimuth directly
                }
                else
                {
                    meiPayload = new byte[payloadLen];
                    // Ordinary payloads are copied unchanged from byte 8, one byte fewer than the
                    // declared length.
                    Array.Copy(byteArray, 8, meiPayload, 0, payloadLen);
                }

                Hashtable msgH = clsGlobal.g_Protocols.ConvertRawToHash(meiPayload, "MEI");

                // -1 means "no Tech key" and falls to the default case, so nothing is updated.
                int tech = -1;
                if (msgH.ContainsKey("Tech"))
                {
                    tech = Convert.ToInt32(((SolraRel.MessageHandling.OutputMsg)msgH["Tech"]).decodeValue);
                }

                switch (tech)
                {
                    case 0:
                        formatWiFiFERMsg(msgH);

                        // The panels are invalidated only after the statistics are updated, so
                        // they repaint with this report included.
                        if (WiFiFERDataPanel != null)
                            WiFiFERDataPanel.Invalidate();
                        if (WiFiFERPlotPanel != null)
                            WiFiFERPlotPanel.Invalidate();
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Decodes an OSP sensor message and, by sensor ID, fills the raw and engineering-unit axis
        /// values (or the pressure) in dataGui. The values are read from fixed byte offsets in the
        /// raw array, not from the hash.
        /// </summary>
        private void getSensorReadingsMsg72(byte[] fullMsgArr)
        {
            byte numDataSet = 0;
            // Unlike the WiFi handlers there is no try/catch, so parse or indexing errors reach
            // the caller.
            Hashtable msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "OSP");

            if (msgH.ContainsKey("SENSOR_ID"))
            {
                dataGui.sensID = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH["SENSOR_ID"]).decodeValue);
            }
            if (msgH.ContainsKey("SENSOR_TYPE"))
            {
                // Both keys write sensID. When both exist, the SENSOR_TYPE value is what remains,
                // because it is written second.
                dataGui.sensID = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH["SENSOR_TYPE"]).decodeValue);
            }
            if (msgH.ContainsKey("NUM_DATA_SET"))
            {
                numDataSet = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH["NUM_DATA_SET"]).decodeValue);
            }
            if (msgH.ContainsKey("DATA_SET_LENGTH"))
            {
                byte dataLen = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH["DATA_SET_LENGTH"]).decodeValue);
            }
            // ID 24 skips decoding and also skips the repaint.
            if (dataGui.sensID != 24)
            {
                switch (dataGui.sensID)
                {
                    case 32770:
                        // mycount takes 10, 20, … numDataSet*10, so there is one pass per data
                        // set. Every pass overwrites the same fields, so only the last set is
                        // kept. For numDataSet = 3, the final pass reads bytes 35..40. The highest
                        // index read is numDataSet*10+10, which must exist in the array, and a
                        // count of 0 changes nothing.
                        for (int mycount = 10; mycount <= (numDataSet * 10); mycount = mycount + 10)
                        {
                            // Each axis is two bytes, with the lower-index byte passed first. X, Y
                            // and Z sit at offsets +5/+6, +7/+8 and +9/+10 from mycount.
                            dataGui.XValue_Mag = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 5], fullMsgArr[mycount + 6]);
                            // Magnetometer counts are divided by 600 for the EU value. For
                            // example, 1200 gives 2.0.
                            dataGui.XValue_MagEU = dataGui.XValue_Mag / 600.0f;
                            dataGui.YValue_Mag = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 7], fullMsgArr[mycount + 8]);
                            dataGui.YValue_MagEU = dataGui.YValue_Mag / 600.0f;
                            dataGui.ZValue_Mag = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 9], fullMsgArr[mycount + 10]);
                            dataGui.ZValue_MagEU = dataGui.ZValue_Mag / 600.0f;
                        }
                        break;
                    // ID 130 is decoded exactly like 32770.
                    case 130:
                        for (int mycount = 10; mycount <= (numDataSet * 10); mycount = mycount + 10)
                        {
                            dataGui.XValue_Mag = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 5], fullMsgArr[mycount + 6]);
                            dataGui.XValue_MagEU = dataGui.XValue_Mag / 600.0f;
                            dataGui.YValue_Mag = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 7], fullMsgArr[mycount + 8]);
                            dataGui.YValue_MagEU = dataGui.YValue_Mag / 600.0f;
                            dataGui.ZValue_Mag = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 9], fullMsgArr[mycount + 10]);
                            dataGui.ZValue_MagEU = dataGui.ZValue_Mag / 600.0f;
                        }
                        break;
                    case 32769:
                        for (int mycount = 10; mycount <= (numDataSet * 10); mycount = mycount + 10)
                        {
                            dataGui.XValue_Acc = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 5], fullMsgArr[mycount + 6]);
                            // Accelerometer counts are scaled by 9.8/1024. For example, 1024 gives
                            // 9.8 and -512 gives -4.9.
                            dataGui.XValue_AccEU = (float)(dataGui.XValue_Acc * 9.8 / 1024);
                            dataGui.YValue_Acc = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 7], fullMsgArr[mycount + 8]);
                            dataGui.YValue_AccEU = (float)(dataGui.YValue_Acc * 9.8 / 1024);
                            dataGui.ZValue_Acc = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 9], fullMsgArr[mycount + 10]);
                            dataGui.ZValue_AccEU = (float)(dataGui.ZValue_Acc * 9.8 / 1024);
                        }
                        break;
                    case 129:
                        for (int mycount = 10; mycount <= (numDataSet * 10); mycount = mycount + 10)
                        {
                            // Raw counts are scaled by 0.000122 and then truncated to short, so
                            // any raw value below 8197 in magnitude stores 0. The EU values are
                            // computed from the unrounded scaled value.
                            double myx = 0.000122 * SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 5], fullMsgArr[mycount + 6]);
                            dataGui.XValue_Acc = (short)myx;
                            dataGui.XValue_AccEU = (float)(myx * 9.8);
                            double myy = 0.000122 * SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 7], fullMsgArr[mycount + 8]);
                            dataGui.YValue_Acc = (short)myy;
                            dataGui.YValue_AccEU = (float)(myy * 9.8);
                            double myz = 0.000122 * SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 9], fullMsgArr[mycount + 10]);
                            dataGui.ZValue_Acc = (short)myz;
                            dataGui.ZValue_AccEU = (float)(myz * 9.8);
                        }
                        break;
                    // IDs 104 and 32772 share the gyro decoding.
                    case 104:
                    case 32772:
                        for (int mycount = 10; mycount <= (numDataSet * 10); mycount = mycount + 10)
                        {
                            dataGui.XValue_Gyro = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 5], fullMsgArr[mycount + 6]);
                            // The EU value is truncated to short before being stored in the float.
                            // For example, 1000 / 114.286 = 8.75 gives 8.0.
                            dataGui.XValue_GyroEU = (short)((dataGui.XValue_Gyro / 114.286));
                            dataGui.YValue_Gyro = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 7], fullMsgArr[mycount + 8]);
                            dataGui.YValue_GyroEU = (short)((dataGui.YValue_Gyro / 114.286));
                            dataGui.ZValue_Gyro = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 9], fullMsgArr[mycount + 10]);
                            dataGui.ZValue_GyroEU = (short)((dataGui.ZValue_Gyro / 114.286));
                        }
                        break;
                    // ID 132 is decoded exactly like 104 and 32772.
                    case 132:
                        for (int mycount = 10; mycount <= (numDataSet * 10); mycount = mycount + 10)
                        {
                            dataGui.XValue_Gyro = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 5], fullMsgArr[mycount + 6]);
                            dataGui.XValue_GyroEU = (short)((dataGui.XValue_Gyro / 114.286));
                            dataGui.YValue_Gyro = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 7], fullMsgArr[mycount + 8]);
                            dataGui.YValue_GyroEU = (short)((dataGui.YValue_Gyro / 114.286));
                            dataGui.ZValue_Gyro = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(fullMsgArr[mycount + 9], fullMsgArr[mycount + 10]);
                            dataGui.ZValue_GyroEU = (short)((dataGui.ZValue_Gyro / 114.286));
                        }
                        break;
                    case 35:               //Pres.
                        for (int mycount = 10; mycount <= (numDataSet * 10); mycount = mycount + 10)
                        {
                            // Pressure takes four bytes at +5..+8 of each data set instead of
                            // three axis pairs.
                            ulong pres = SolraRel.GUI.Communication.frmMEMSView.convertHiLow4value(fullMsgArr[mycount + 5], fullMsgArr[mycount + 6], fullMsgArr[mycount + 7], fullMsgArr[mycount + 8]);
                            dataGui.Pressure = pres;
                        }
                        break;
                }

                // The repaint runs for every ID other than 24, including IDs no case matched.
                if (_displayPanelMEMS != null)
                    _displayPanelMEMS.Invalidate();
            }
        }

        /// <summary>
        /// Hash-based variant of the sensor decoder. It reads per-set axis bytes from DATA_AXS_SB
        /// keys and stores only the raw axis values, leaving the EU fields as they were.
        /// </summary>
        private void getSensorReadingsMsg72FromHash(Hashtable msgH)
        {
            int numDataSet = 0;
            short xData = 0;
            short yData = 0;
            short zData = 0;
            if (msgH.ContainsKey("SENSOR_ID"))
            {
                dataGui.sensID = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH["SENSOR_ID"]).decodeValue);
            }
            if (msgH.ContainsKey("NUM_DATA_SET"))
            {
                numDataSet = Convert.ToInt32(((SolraRel.MessageHandling.OutputMsg)msgH["NUM_DATA_SET"]).decodeValue);
            }
            if (msgH.ContainsKey("DATA_SET_LENGTH"))
            {
                int dataLen = Convert.ToInt32(((SolraRel.MessageHandling.OutputMsg)msgH["DATA_SET_LENGTH"]).decodeValue);
            }
            if (msgH.ContainsKey("DATA_MODE"))
            {
                byte dataMode = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH["DATA_MODE"]).decodeValue);
            }

            // The bound is inclusive, so numDataSet + 1 sets (0..numDataSet) are read. Only the
            // values from the final pass survive the loop.
            for (int mycount = 0; mycount <= numDataSet; mycount++)
            {
                // Within a set, myIndex runs 0..5, so set 2 uses keys DATA_AXS_SB2_0 through
                // DATA_AXS_SB2_5 as hi/low byte pairs for X, Y and Z.
                int myIndex = 0;
                // hiByte and lowByte reset to 0 at each set. Within a set, a missing key reuses
                // the byte from the previous axis.
                byte hiByte = 0;
                byte lowByte = 0;
                string myItem = string.Format("{0}{1}_{2}", "DATA_AXS_SB", mycount, myIndex++);
                if (msgH.ContainsKey(myItem))
                {
                    hiByte = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH[myItem]).decodeValue);
                }
                myItem = string.Format("{0}{1}_{2}", "DATA_AXS_SB", mycount, myIndex++);
                if (msgH.ContainsKey(myItem))
                {
                    lowByte = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH[myItem]).decodeValue);
                }
                // The first argument is taken from the even key and the second from the odd key of
                // each pair.
                xData = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(hiByte, lowByte);

                myItem = string.Format("{0}{1}_{2}", "DATA_AXS_SB", mycount, myIndex++);
                if (msgH.ContainsKey(myItem))
                {
                    hiByte = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH[myItem]).decodeValue);
                }
                myItem = string.Format("{0}{1}_{2}", "DATA_AXS_SB", mycount, myIndex++);
                if (msgH.ContainsKey(myItem))
                {
                    lowByte = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH[myItem]).decodeValue);
                }
                yData = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(hiByte, lowByte);

                myItem = string.Format("{0}{1}_{2}", "DATA_AXS_SB", mycount, myIndex++);
                if (msgH.ContainsKey(myItem))
                {
                    hiByte = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH[myItem]).decodeValue);
                }
                myItem = string.Format("{0}{1}_{2}", "DATA_AXS_SB", mycount, myIndex++);
                if (msgH.ContainsKey(myItem))
                {
                    lowByte = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH[myItem]).decodeValue);
                }
                zData = SolraRel.GUI.Communication.frmMEMSView.convertHiLow2value(hiByte, lowByte);
            }

            // Unlike the raw decoder, SENSOR_TYPE is not read here, and only IDs 32770, 32769, 104
            // and 32772 store values.
            if (dataGui.sensID != 24)
            {
                switch (dataGui.sensID)
                {
                    case 32770:
                        dataGui.XValue_Mag = xData;
                        dataGui.YValue_Mag = yData;
                        dataGui.ZValue_Mag = zData;
                        break;
                    case 32769:
                        dataGui.XValue_Acc = xData;
                        dataGui.YValue_Acc = yData;
                        dataGui.ZValue_Acc = zData;
                        break;
                    case 104:
                    case 32772:
                        dataGui.XValue_Gyro = xData;
                        dataGui.YValue_Gyro = yData;
                        dataGui.ZValue_Gyro = zData;
                        break;
                    // ID 32771 is recognised but stores nothing. It still triggers the repaint
                    // below.
                    case 32771:
                        break;
                }
                if (_displayPanelMEMS != null)
                    _displayPanelMEMS.Invalidate();
            }
        }


        /// <summary>
        /// Parses the raw message with the SSB protocol and hands the hash to the shared decoder
        /// below.
        /// </summary>
        private void getFactoryParamsMsg72(byte[] fullMsgArr)
        {
            Hashtable msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "SSB");
            getFactoryParamsMsg72FromHash(msgH);
        }

        /// <summary>
        /// Copies the calibration register bytes into dataGui.tmp0..tmp21 and, for sensor ID 119,
        /// combines them into the ac1..md coefficient words.
        /// </summary>
        private void getFactoryParamsMsg72FromHash(Hashtable msgH)    // Bosche Barometer Cal. Data
        {
            // The compared value is SensorID, a different field from sensID written by the
            // sensor-reading decoders.
            int iBS180 = 119;
            string myItem;

            if (msgH.ContainsKey("SENSOR_ID"))
            {
                dataGui.SensorID = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH["SENSOR_ID"]).decodeValue);
            }
            if (msgH.ContainsKey("NUM_INIT_READ_REG_SEN"))
            {
                // Without this key nothing but SensorID changes, and the coefficients are not
                // recomputed.
                int numRegs = Convert.ToInt16(((SolraRel.MessageHandling.OutputMsg)msgH["NUM_INIT_READ_REG_SEN"]).decodeValue);
                for (int reg = 0; reg < numRegs; reg++)
                {
                    myItem = "NUM_BYTES_REG" + Convert.ToString(reg);
                    // NUM_BYTES_REG and DATA_REG keys are read without a ContainsKey check. A
                    // missing one yields null from the Hashtable, and .decodeValue then throws out
                    // of the method.
                    dataGui.numBytesReg = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH[myItem]).decodeValue);
                    for (int numBytesreg = 0; numBytesreg < dataGui.numBytesReg; numBytesreg++)
                    {
                        myItem = "DATA_REG" + Convert.ToString(reg) + "_" + numBytesreg;
                        // dataReg is overwritten by every byte read and ends holding the last one.
                        dataGui.dataReg = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH[myItem]).decodeValue);
                        // Only byte 0 and byte 1 of registers 0..10 are kept. Byte 0 goes to
                        // tmp0..tmp10 and byte 1 to tmp11..tmp21, and other keys fall through. tmp
                        // values not written by this message keep their earlier contents.
                        switch (myItem)
                        {
                            case "DATA_REG0_0": dataGui.tmp0 = dataGui.dataReg; break;
                            case "DATA_REG1_0": dataGui.tmp1 = dataGui.dataReg; break;
                            case "DATA_REG2_0": dataGui.tmp2 = dataGui.dataReg; break;
                            case "DATA_REG3_0": dataGui.tmp3 = dataGui.dataReg; break;
                            case "DATA_REG4_0": dataGui.tmp4 = dataGui.dataReg; break;
                            case "DATA_REG5_0": dataGui.tmp5 = dataGui.dataReg; break;
                            case "DATA_REG6_0": dataGui.tmp6 = dataGui.dataReg; break;
                            case "DATA_REG7_0": dataGui.tmp7 = dataGui.dataReg; break;
                            case "DATA_REG8_0": dataGui.tmp8 = dataGui.dataReg; break;
                            case "DATA_REG9_0": dataGui.tmp9 = dataGui.dataReg; break;
                            case "DATA_REG10_0": dataGui.tmp10 = dataGui.dataReg; break;
                            case "DATA_REG0_1": dataGui.tmp11 = dataGui.dataReg; break;
                            case "DATA_REG1_1": dataGui.tmp12 = dataGui.dataReg; break;
                            case "DATA_REG2_1": dataGui.tmp13 = dataGui.dataReg; break;
                            case "DATA_REG3_1": dataGui.tmp14 = dataGui.dataReg; break;
                            case "DATA_REG4_1": dataGui.tmp15 = dataGui.dataReg; break;
                            case "DATA_REG5_1": dataGui.tmp16 = dataGui.dataReg; break;
                            case "DATA_REG6_1": dataGui.tmp17 = dataGui.dataReg; break;
                            case "DATA_REG7_1": dataGui.tmp18 = dataGui.dataReg; break;
                            case "DATA_REG8_1": dataGui.tmp19 = dataGui.dataReg; break;
                            case "DATA_REG9_1": dataGui.tmp20 = dataGui.dataReg; break;
                            case "DATA_REG10_1": dataGui.tmp21 = dataGui.dataReg; break;
                        }
                    }
                }
                // For any other sensor ID the register bytes are stored but no coefficients are
                // computed.
                if (dataGui.SensorID == iBS180)	// currenly only the BS180 is supported
                {
                    // Each coefficient is byte 0 shifted up 8 bits OR byte 1. For tmp0 = 0x1B and
                    // tmp11 = 0xCB the word is 0x1BCB = 7115.
                    dataGui.ac1 = (short)((dataGui.tmp0 << 8) | dataGui.tmp11);
                    dataGui.ac2 = (short)((dataGui.tmp1 << 8) | dataGui.tmp12);
                    dataGui.ac3 = (short)((dataGui.tmp2 << 8) | dataGui.tmp13);
                    // ac4..ac6 are kept unsigned, so the full 0..65535 range is preserved. 0xFBC5
                    // stays 64453 here.
                    dataGui.ac4 = (ushort)((dataGui.tmp3 << 8) | dataGui.tmp14);
                    dataGui.ac5 = (ushort)((dataGui.tmp4 << 8) | dataGui.tmp15);
                    // Each word pairs byte 0 and byte 1 of the same register, so the
                    // pairing follows register numbering, not tmp numbering.
                    dataGui.ac6 = (ushort)((dataGui.tmp5 << 8) | dataGui.tmp16);
                    // b1..md are signed like ac1..ac3. The same bits 0xFBC5 become -1083 after the
                    // cast to short.
                    dataGui.b1 = (short)((dataGui.tmp6 << 8) | dataGui.tmp17);
                    dataGui.b2 = (short)((dataGui.tmp7 << 8) | dataGui.tmp18);
                    dataGui.mb = (short)((dataGui.tmp8 << 8) | dataGui.tmp19);
                    dataGui.mc = (short)((dataGui.tmp9 << 8) | dataGui.tmp20);
                    dataGui.md = (short)((dataGui.tmp10 << 8) | dataGui.tmp21);
                }
            }
        }
    }
}
