/*
 * Turns parsed receiver output messages, each a Hashtable of OutputMsg entries keyed by field
 * name, into shared navigation and display state. getSatellitesDataFromHashtable dispatches on
 * MID: 2 and 4 go to their handlers, 41 builds a PositionStruct, 30 updates per-PRN ephemeris
 * flags, and 67 with SID 1 or 16 is rebuilt from its CSV text and passed to ProcessMessageNew. The
 * message 41 path also times the first fix after a reset and snapshots first-fix data, using
 * availability flags on RxCtrl.ResetCtrl that are cleared when a fix is lost. Results go into
 * m_NavData, dataGui, dataGui_ALL and flags such as lastMsg41Nav, InTPMode and ABPModeIndicator.
 */
using System;
using System.Collections;
using System.Speech.Synthesis;
using System.Windows.Forms;
using Msg;
using SolraRel.Analysis;
using SolraRel.Data;
using SolraRel.General;
using SolraRel.MessageHandling;
using SolraRel.Reporting;
using SolraRel.Utilities;

namespace SolraRel.Communication
{
    public partial class CommunicationManager : IDisposable
    {
        /// <summary>
        /// Any positive fix mode counts as a fix; 0, the "No Fix" mode from the low three bits of
        /// NAV Type, does not. The message 41 handler uses this to decide whether TTFF and
        /// first-fix data are recorded.
        /// </summary>
        private bool isValidFix(int fixMode)
        {
            bool bValidate = false;

            bValidate = (fixMode > 0);

            return bValidate;
        }
        /// <summary>
        /// Only mode 4, labelled "&gt; 4-SVs KF" in the message 41 table, counts for the DR path,
        /// so modes 1 to 3 and 5 to 7, including 7 ("DR"), clear the DR availability flag.
        /// </summary>
        private bool isValidDRFix(int fixMode)
        {
            bool bValidate = false;

            bValidate = (fixMode == 4);

            return bValidate;
        }

        /// <summary>
        /// Zero is skipped because FillGeodeticdata stores 0 for a missing or unparsable field. The
        /// plotted value is the value divided by scalefactor, e.g. TOW 345678 with scalefactor 1000
        /// plots 345.678.
        /// </summary>
        private void FilldataPlotValues(double dbCurrentPositionData, uint scalefactor, dataPlotMethod Method)
        {
            if (dbCurrentPositionData != 0)
                Method(dbCurrentPositionData / scalefactor);
        }
        /// <summary>
        /// Zero stands for "no data": an absent key or text that double.TryParse rejects writes 0
        /// through the ref. Example: Latitude text "374123456" with scalefactor 10000000 stores
        /// 37.4123456.
        /// </summary>
        private void FillGeodeticdata(Hashtable msgH, String strKey, uint scalefactor, ref double dbCurrentPositionData)
        {
            double value = 0;
            if (msgH.ContainsKey(strKey))
            {
                if (double.TryParse(((OutputMsg)msgH[strKey]).decodeValue, out value))
                {
                    dbCurrentPositionData = value / scalefactor;
                }
                else
                {
                    dbCurrentPositionData = 0;
                }
            }
            else
                dbCurrentPositionData = 0;

        }
        #region Parse  OSP
        /// <summary>
        /// Builds one PositionStruct per message 41, fills it field by field from the hash,
        /// optionally updates TTFF and first-fix data in m_NavData, then appends it to the shared
        /// position list and signals a location update.
        /// </summary>
        private void getMsg41DataFromHash(Hashtable msgH)
        {
            string NavString = string.Empty;

            PositionInfo.PositionStruct currentPosition = new PositionInfo.PositionStruct();

            
            if (msgH.ContainsKey("NAV Type"))
            {
                // Unlike the Nav Valid block below, this conversion has no try, so non-numeric NAV
                // Type text throws out of the method before anything is stored.
                currentPosition.NavType = Convert.ToUInt16(((OutputMsg)msgH["NAV Type"]).decodeValue);

                // The low three bits give a mode from 0 to 7, so the switch default is reached
                // only for 0.
                currentPosition.FixMode = (byte)(currentPosition.NavType & 0x7);
                if (lastMsg41Nav == 0)
                {
                    isValidFix(currentPosition.FixMode);
                }

                // Kept so the next message 41 can see the fix mode of the previous one.
                lastMsg41Nav = (int)currentPosition.FixMode;
                switch (currentPosition.FixMode)
                {
                    case 1: //Kalman Filter SV
                        NavString += "1-SV KF";
                        break;

                    case 2: //Kalman Filter SV's
                        NavString += "2-SVs KF";
                        break;

                    case 3: //Kalman Filter SV's
                        NavString += "3-SVs KF";
                        break;

                    case 4: // More than 3 SVs
                        NavString += "> 4-SVs KF";
                        break;

                    case 5: // 2 SVs
                        NavString += "2-D LSQ";
                        break;

                    case 6: // 3SVs
                        NavString += "3-D LSQ";
                        break;

                    case 7: 
                        NavString += "DR";
                        break;

                    default: // No Fix
                        NavString += "No Fix";
                        break;
                }

                /*
                    1.SBP NAV_TYPE     : 0x100;     // 256 DR=1 /GPS=0
                    2.SBP NAV_TYPE     : 0x8;      // 8    TP=1
                    3.SBP NAV_TYPE     : 0x80;     // 128  D-GPS=1
*/
                UInt16 DRBitMask = (UInt16)(currentPosition.NavType & 0x100);
                // These Contains tests see only the bare mode label, because "+TP" and "+Dgps" are
                // appended afterwards. Example: NAV Type 0x10E gives mode 6 ("3-D LSQ"), has bit
                // 0x100 set and no "DR" in the label, so the mode is CombineSensorGNSS.
                if (NavString.Contains("No Fix"))
                {
                    currentPosition.DRNavMode = MivoMexDriveNavMode.Invalid;
                }
                else if (DRBitMask == 0x100)
                {
                    if (NavString.Contains("DR"))
                        currentPosition.DRNavMode = MivoMexDriveNavMode.SensorDROnly;
                    else
                        currentPosition.DRNavMode = MivoMexDriveNavMode.CombineSensorGNSS;
                }
                else
                {
                    if (NavString.Contains("DR"))
                        currentPosition.DRNavMode = MivoMexDriveNavMode.SpeedDRAndGNSS;
                    else
                        currentPosition.DRNavMode = MivoMexDriveNavMode.OnlyGNSS;
                }

                // Bit 3 appends "+TP" and latches InTPMode; nothing in this file sets it back to
                // false.
                byte Bit3check = (byte)(currentPosition.NavType & 0x8);
                if (Bit3check == 0x8)
                {
                    NavString += "+TP";
                    InTPMode = true;
                }

                // Bit 7 only changes the display text; no other state records it.
                byte Bit7check = (byte)(currentPosition.NavType & 0x80);
                if (Bit7check == 0x80)
                {
                    NavString += "+Dgps";
                }
            }
            
            // Assigned after the NAV Type block so a missing NAV Type leaves an empty string, with
            // FixMode still 0, which also skips the geodetic fill below.
            currentPosition.NavModeString = NavString;

            //Parse Nav Valid Bits
            if (msgH.ContainsKey("Nav Valid"))
            {
                // A conversion failure is swallowed here, leaving NavValid at its default and
                // ABPModeIndicator at the value from the previous message.
                try
                {
                    UInt16 nav_valid = Convert.ToUInt16(((OutputMsg)msgH["Nav Valid"]).decodeValue);
                    currentPosition.NavValid = nav_valid;

                    // Bit 8 of Nav Valid appends " ABP" after any "+TP" or "+Dgps" suffix.
                    if ((nav_valid & 0x100) == 0x100)
                    {
                        ABPModeIndicator = true;
                        currentPosition.NavModeString = currentPosition.NavModeString + " ABP";
                    }
                    else
                    {
                        ABPModeIndicator = false;
                    }

                    // The ABP and MivoMexCity suffixes are appended after the "+TP" and "+Dgps"
                    // parts, so the text reads e.g. "3-D LSQ+TP ABP MivoMexCity".
                    if ((nav_valid & 0x1000) == 0x1000)//MivoMexCity
                    {
                        currentPosition.NavTechUsed = NavTechnology.MivoMexCity;
                        currentPosition.NavModeString = currentPosition.NavModeString + " MivoMexCity";
                    }
                    else
                    {
                        currentPosition.NavTechUsed = NavTechnology.Normal;
                    }
                }
                catch { }
            }
            // Position fields are read only when a fix mode is set; otherwise they stay 0.
            // Latitude and longitude are divided by 10^7 and altitude by 100.
            if (currentPosition.FixMode != 0)//Valid Fix
            {
                FillGeodeticdata(msgH, "TOW", 1, ref currentPosition.TOW);
                FillGeodeticdata(msgH, "Latitude", 10000000, ref currentPosition.Latitude);
                FillGeodeticdata(msgH, "Longitude", 10000000, ref currentPosition.Longitude);
                FillGeodeticdata(msgH, "Altitude from Ellipsoid", 100, ref currentPosition.Altitude);
                if (dataPlot != null)
                {
                    // TOW is divided by 1000 only for the plot; currentPosition.TOW keeps its
                    // unscaled value. Zero values are not plotted.
                    FilldataPlotValues(currentPosition.TOW, 1000, this.dataPlot.InsertTow_nvplot);
                    FilldataPlotValues(currentPosition.Latitude, 1, this.dataPlot.InsertLat);
                    FilldataPlotValues(currentPosition.Longitude, 1, this.dataPlot.InsertLon);
                    FilldataPlotValues(currentPosition.Altitude, 1, this.dataPlot.InsertAlt);
                }
            }

            // The fields from here on are read whether or not there is a fix, and each direct
            // Convert call throws on non-numeric text instead of defaulting to 0.
            if (msgH.ContainsKey("Altitude from MSL"))
            {
                currentPosition.Altitude_MSL = Convert.ToDouble(((OutputMsg)msgH["Altitude from MSL"]).decodeValue) / 100;
            }

            //HDOP
            if (msgH.ContainsKey("HDOP"))
            {
                // The raw value is divided by 5, e.g. 6 becomes 1.2. It reaches m_NavData.HDOP
                // even without a valid fix.
                currentPosition.HDOP = Convert.ToDouble(((OutputMsg)msgH["HDOP"]).decodeValue) / 5;
				m_NavData.HDOP = currentPosition.HDOP;
            }
            if (msgH.ContainsKey("Satellite ID List"))
            {
                currentPosition.SatellitesUsedList = Convert.ToUInt32(((OutputMsg)msgH["Satellite ID List"]).decodeValue);
            }
            if (msgH.ContainsKey("UTC Hour"))
            {
                currentPosition.RxTime_Hour = Convert.ToInt32(((OutputMsg)msgH["UTC Hour"]).decodeValue);
            }
            if (msgH.ContainsKey("UTC Minute"))
            {
                currentPosition.RxTime_Minute = Convert.ToInt32(((OutputMsg)msgH["UTC Minute"]).decodeValue);
            }
            // Integer text is used as is. Otherwise the text is parsed as a double and truncated
            // by the cast, so "12.7" becomes 12, and anything unparsable becomes 0.
            if (msgH.ContainsKey("UTC Second"))
            {
                String StrKey = ((OutputMsg)msgH["UTC Second"]).decodeValue;
                UInt16 value = 0;
                if (UInt16.TryParse(StrKey, out value))
                {
                    currentPosition.RxTime_second = value;
                }
                else
                {
                    double dvalue = 0;
                    if (double.TryParse(StrKey, out dvalue))
                    {
                        currentPosition.RxTime_second = (UInt16)dvalue;
                    }
                    else
                    {
                        currentPosition.RxTime_second = 0;
                    }
                }

            }
            if (msgH.ContainsKey("Speed Over Ground (SOG)"))
            {
                currentPosition.Speed = Convert.ToDouble(((OutputMsg)msgH["Speed Over Ground (SOG)"]).decodeValue) / 100; // m/sec

            }
            if (msgH.ContainsKey("Course Over Ground (COG True)"))
            {
                currentPosition.Heading = Convert.ToDouble(((OutputMsg)msgH["Course Over Ground (COG True)"]).decodeValue) / 100; // Deg

            }
            if (msgH.ContainsKey("Extended Week Number"))
            {
                currentPosition.ExtWeek = Convert.ToUInt16(((OutputMsg)msgH["Extended Week Number"]).decodeValue);

            }
            if (msgH.ContainsKey("Number of SVs in Fix"))
            {
                // One count feeds three fields; the ushort cast keeps the low 16 bits of the int.
                m_NavData.NumSVsInFix = Convert.ToInt32(((OutputMsg)msgH["Number of SVs in Fix"]).decodeValue);
				m_NavData.NumGPSSVsInTrack_Msg41 = m_NavData.NumSVsInFix;
				currentPosition.NumSVInFix_MID41 = (ushort)m_NavData.NumSVsInFix;
            }
            if (msgH.ContainsKey("Estimated Horizontal Position Error"))
            {
                currentPosition.EHrzPError = Convert.ToDouble(((OutputMsg)msgH["Estimated Horizontal Position Error"]).decodeValue) / 100;

            }
            if (msgH.ContainsKey("Estimated Vertical Position Error"))
            {
                currentPosition.EVertPError = Convert.ToDouble(((OutputMsg)msgH["Estimated Vertical Position Error"]).decodeValue) / 100;
            }

			// TTFF and accuracy bookkeeping runs only when IsSS5Rx() is false and auto-reply is
			// off. Without RxCtrl or its ResetCtrl, TTFF is zeroed and nothing else is recorded.
			if (!IsSS5Rx() && !AutoReplyCtrl.AutoReplyParams.AutoReply)
            {
                if (RxCtrl == null || RxCtrl.ResetCtrl == null)
                {
                    m_NavData.TTFFData.TTFFSolraRel = 0;
                }
                else
                {
                    PositionErrorCalc posErrorCalculator = new PositionErrorCalc();

                    //Need to check if fix mode is valid
                    if (!isValidFix(currentPosition.FixMode))
                    {
                        // Clearing the flag on a lost fix makes the next valid fix count as a
                        // first fix again, so TTFF is measured once more from StartResetTime.
                        RxCtrl.ResetCtrl.ResetPositionAvailable = false;
                    }
                    else
                    {
                        if (RxCtrl.ResetCtrl.ResetPositionAvailable == false)
                        {
                            // DateTime ticks are 100 ns, so dividing by 10^7 gives seconds:
                            // 25,000,000 ticks after StartResetTime is 2.5 s.
                            m_NavData.TTFFData.TTFFSolraRel = (double)(DateTime.Now.Ticks - RxCtrl.ResetCtrl.StartResetTime) / 10000000;
                            m_NavData.TTFFData.TTFFReport = m_NavData.TTFFData.TTFFSolraRel;
                        }

                        // With a reference position, errors are computed against
                        // RefLat/RefLon/RefAlt. Otherwise -9999 marks them unavailable and also
                        // overwrites TTFFSolraRel, although TTFFReport has already taken the
                        // computed seconds above.
                        if (m_NavData.ValidatePosition)
                        {
                            posErrorCalculator.GetPositionErrorsInMeter(currentPosition.Latitude, currentPosition.Longitude, currentPosition.Altitude, m_NavData.RefLat, m_NavData.RefLon, m_NavData.RefAlt);

                            m_NavData.Nav2DPositionError = posErrorCalculator.HorizontalError;
                            m_NavData.Nav3DPositionError = posErrorCalculator.Position3DError;
                            m_NavData.NavVerticalPositionError = posErrorCalculator.VerticalErrorInMeter;
                        }
                        else
                        {
                            m_NavData.Nav2DPositionError = -9999;
                            m_NavData.Nav3DPositionError = -9999;
                            m_NavData.NavVerticalPositionError = -9999;
                            m_NavData.TTFFData.TTFFSolraRel = -9999;
                        }


                        // Measured values are stored before the snapshot below, which copies them
                        // from m_NavData.
                        m_NavData.MeasLat = currentPosition.Latitude;
                        m_NavData.MeasLon = currentPosition.Longitude;
                        m_NavData.MeasAlt = currentPosition.Altitude;


                        m_NavData.GPSWeek = currentPosition.ExtWeek;
                        m_NavData.TOW = currentPosition.TOW;
                        m_NavData.TOWSubmsec = 0;
                        m_NavData.EstHrzError = currentPosition.EHrzPError;
                        m_NavData.EstVertError = currentPosition.EVertPError;
                        m_NavData.HDOP = currentPosition.HDOP;

                        // The flag is set last, so the first-fix fields are written once per reset
                        // or lost fix, and the next valid fix only updates the current values
                        // above.
                        if (RxCtrl.ResetCtrl.ResetPositionAvailable == false)
                        {
                            // Save fix time, and set available flag
                            // first fix is initial position
                            m_NavData.FirstFixMeasLat = m_NavData.MeasLat;
                            m_NavData.FirstFixMeasLon = m_NavData.MeasLon;
                            m_NavData.FirstFixMeasAlt = m_NavData.MeasAlt;
                            m_NavData.FirstFix2DPositionError = m_NavData.Nav2DPositionError;
                            m_NavData.FirstFix3DPositionError = m_NavData.Nav3DPositionError;
                            m_NavData.FirstFixVerticalPositionError = m_NavData.NavVerticalPositionError;
                            m_NavData.FirstFixTOW = m_NavData.TOW;
                            m_NavData.FirstFixHDop = m_NavData.HDOP;
                            m_NavData.FirstFixEHPE = m_NavData.EstHrzError;

                            RxCtrl.ResetCtrl.ResetPositionAvailable = true;
                        }
                    }

                    // The DR path repeats the GNSS steps with its own flag and mode test. A valid
                    // DR fix replaces TTFFReport with the DR time. If both flags were clear, it
                    // rewrites the first-fix fields with the same values.
                    if (IsReceiverTypeDR)
                    {
                        //Need to check if fix mode is valid
                        if (!isValidDRFix(currentPosition.FixMode))
                        {
                            RxCtrl.ResetCtrl.ResetDRPositionAvailable = false;
                        }
                        else
                        {
                            if (RxCtrl.ResetCtrl.ResetDRPositionAvailable == false)
                            {
                                // Same tick-to-seconds conversion as the GNSS branch, measured
                                // from the same StartResetTime.
                                m_NavData.TTFFData.TTFFSolraRelDR = (double)(DateTime.Now.Ticks - RxCtrl.ResetCtrl.StartResetTime) / 10000000;
                                m_NavData.TTFFData.TTFFReport = m_NavData.TTFFData.TTFFSolraRelDR;
                            }

                            if (m_NavData.ValidatePosition)
                            {
                                posErrorCalculator.GetPositionErrorsInMeter(currentPosition.Latitude, currentPosition.Longitude, currentPosition.Altitude, m_NavData.RefLat, m_NavData.RefLon, m_NavData.RefAlt);

                                m_NavData.Nav2DPositionError = posErrorCalculator.HorizontalError;
                                m_NavData.Nav3DPositionError = posErrorCalculator.Position3DError;
                                m_NavData.NavVerticalPositionError = posErrorCalculator.VerticalErrorInMeter;
                            }
                            else
                            {
                                m_NavData.Nav2DPositionError = -9999;
                                m_NavData.Nav3DPositionError = -9999;
                                m_NavData.NavVerticalPositionError = -9999;
                                // This writes the GNSS TTFF field, not TTFFSolraRelDR, so the DR
                                // time keeps its computed value without a reference position.
                                m_NavData.TTFFData.TTFFSolraRel = -9999;
                            }


                            m_NavData.MeasLat = currentPosition.Latitude;
                            m_NavData.MeasLon = currentPosition.Longitude;
                            m_NavData.MeasAlt = currentPosition.Altitude;

                            m_NavData.TOW = currentPosition.TOW;
                            m_NavData.TOWSubmsec = 0;

                            m_NavData.GPSWeek = currentPosition.ExtWeek;
                            m_NavData.EstHrzError = currentPosition.EHrzPError;
                            m_NavData.EstVertError = currentPosition.EVertPError;
                            m_NavData.HDOP = currentPosition.HDOP;

                            if (RxCtrl.ResetCtrl.ResetDRPositionAvailable == false)
                            {
                                // Save fix time, and set available flag
                                // first fix is initial position
                                m_NavData.FirstFixMeasLat = m_NavData.MeasLat;
                                m_NavData.FirstFixMeasLon = m_NavData.MeasLon;
                                m_NavData.FirstFixMeasAlt = m_NavData.MeasAlt;
                                m_NavData.FirstFix2DPositionError = m_NavData.Nav2DPositionError;
                                m_NavData.FirstFix3DPositionError = m_NavData.Nav3DPositionError;
                                m_NavData.FirstFixVerticalPositionError = m_NavData.NavVerticalPositionError;

                                m_NavData.FirstFixTOW = m_NavData.TOW;
                                m_NavData.FirstFixHDop = m_NavData.HDOP;
                                m_NavData.FirstFixEHPE = m_NavData.EstHrzError;
                                RxCtrl.ResetCtrl.ResetDRPositionAvailable = true;
                            }
                        }

                    }
                    else if (RxCtrl.ResetCtrl.ResetPositionAvailable)
                    {
                        RxCtrl.ResetCtrl.ResetDRPositionAvailable = true;
                    }
                }
            }

            //Add the Current position
            if (dataGui.Positions.PositionList.Count >= 10000)
            {
                dataGui.Positions.PositionList.RemoveRange(0, dataGui.Positions.PositionList.Count / 2);
            }
            dataGui.Positions.PositionList.Add(currentPosition);
            // The notification follows the add, so listeners see the new entry.
            DataUpdated(DataUpdateType.Location);

            //Update The Real Time Position Monitoring
            if (DisplayPanelFieldTestLocation != null)
                DisplayPanelFieldTestLocation.Invalidate();
        }

        /// <summary>
        /// Copies per-constellation counts from SatellitesInFix. The GPS in-track total is added
        /// to, not replaced, so it grows with each call. The in-fix counts are overwritten.
        /// </summary>
        private void CopySatellitesInFixInformation()
        {
			m_NavData.NumGPSSVsInTrack_Msg67 += SatellitesInFix.GpsCount();
			m_NavData.NumGPSSVsInFix_Msg67 = SatellitesInFix.GpsCount();
			m_NavData.NumSVsInFix_SBAS = SatellitesInFix.SbasCount();
			m_NavData.NumSVsInFix_Glonass = SatellitesInFix.GlonassCount();
			m_NavData.NumQZSSSVsInFix_Msg67 = SatellitesInFix.QzssCount();

			// BDS and GAL are zeroed first, so when disabled or when a count call throws they read
			// 0. If a later count throws, counts already added stay.
			m_NavData.NumMeoIgsoBDSSVsInFix = 0;
			m_NavData.NumGeoBDSSVsInFix = 0;
			m_NavData.NumGALSVsInFix = 0;
			try
			{
				if (clsGlobal.ENABLE_BDS)
				{
					m_NavData.NumGeoBDSSVsInFix += SatellitesInFix.BdsGeoCount();
					m_NavData.NumMeoIgsoBDSSVsInFix += SatellitesInFix.BdsIgsoCount() + SatellitesInFix.BdsMeoCount();
				}
				if (clsGlobal.ENABLE_GAL)
				{
					m_NavData.NumGALSVsInFix += SatellitesInFix.GalCount();
				}
			}
			catch
			{

			}
			// Indexes the target by the same position as Satellites, so it must be at least as
			// long; each entry becomes 1 for in fix and 0 otherwise.
			for (int i = 0; i < SatellitesInFix.Satellites.Length; i++)
			{
				dataGui_ALL.PRN_Arr_PRNforSolution_Msg67[i] = SatellitesInFix.Satellites[i] ? 1 : 0;
			}
        }

        #endregion


        #region Ssb Parsing

        /// <summary>
        /// Message 30 carries one satellite's ephemeris flag. Fields that are missing keep their
        /// defaults, so a message without Satellite ID updates index 0.
        /// </summary>
        private void getMsg30DataFromHash(Hashtable msgH)
        {
            Byte prn = 0;
            Byte ephemerisFlag = 0;
            Double gps_time = 0;

            if (msgH.ContainsKey("Satellite ID"))
            {
                prn = Convert.ToByte(((OutputMsg)msgH["Satellite ID"]).decodeValue);
            }

            if (msgH.ContainsKey("GPS Time"))
            {
                gps_time = Convert.ToDouble(((OutputMsg)msgH["GPS Time"]).decodeValue);
            }

            if (msgH.ContainsKey("Ephemeris Flag"))
            {
                ephemerisFlag = Convert.ToByte(((OutputMsg)msgH["Ephemeris Flag"]).decodeValue);
            }

            // Rejects indices at or above MAX_PRN; both dataGui and dataGui_ALL get the same
            // per-PRN choices.
            if (prn >= 0 && prn < DataForGUI.MAX_PRN)
            {
                //Update Cgee Data
                dataGui.PRN_Arr_UseCGEE[prn] = (HelperFunctions.IsCGEE16daysLess(ephemerisFlag)) ? HelperFunctions.CGEE_LESS16 : HelperFunctions.NOT_AVAIL;
                // The less-than-16-days test comes first, so if a flag satisfies both SGEE tests
                // it is shown as SGEE_LESS16.
                if (HelperFunctions.IsSGEE16daysLess(ephemerisFlag))
                {
                    dataGui.PRN_Arr_UseSGEE[prn] = HelperFunctions.SGEE_LESS16;
                }
                else if (HelperFunctions.IsSGEE15daysMore(ephemerisFlag))
                {
                    dataGui.PRN_Arr_UseSGEE[prn] = HelperFunctions.SGEE_MORE15;
                }
                else
                {
                    dataGui.PRN_Arr_UseSGEE[prn] = HelperFunctions.NOT_AVAIL;
                }

                //Update Cgee Data for toggle
                dataGui_ALL.PRN_Arr_UseCGEE[prn] = (HelperFunctions.IsCGEE16daysLess(ephemerisFlag)) ? HelperFunctions.CGEE_LESS16 : HelperFunctions.NOT_AVAIL;
                // Mirrors the same three-way choice into dataGui_ALL, so both arrays agree for
                // this PRN.
                if (HelperFunctions.IsSGEE16daysLess(ephemerisFlag))
                {
                    dataGui_ALL.PRN_Arr_UseSGEE[prn] = HelperFunctions.SGEE_LESS16;
                }
                else if (HelperFunctions.IsSGEE15daysMore(ephemerisFlag))
                {
                    dataGui_ALL.PRN_Arr_UseSGEE[prn] = HelperFunctions.SGEE_MORE15;
                }
                else
                {
                    dataGui_ALL.PRN_Arr_UseSGEE[prn] = HelperFunctions.NOT_AVAIL;
                }

                //Update the Eph Status array
                dataGui.PRN_EphStatus[prn] = ephemerisFlag;


            }
            // Stamped for every message 30, even one whose PRN was out of range.
            dataGui.TimeLastMsg30Rcvd = System.DateTime.Now;
        }

        /// <summary>
        /// Decodes the raw bytes with the "SSB" protocol and passes them to the same handler that
        /// the hash dispatcher uses for MID 2.
        /// </summary>
        private void getSatellitesDataMsg2(Byte[] fullMsgArr)
        {
            Hashtable msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "SSB");
            getMsg2DataFromHash(msgH);
        }

        /// <summary>
        /// Same as the MID 2 path, but hands off to the MID 4 handler.
        /// </summary>
        private void getSatellitesDataMsg4(Byte[] fullMsgArr)
        {
            Hashtable msgH = clsGlobal.g_Protocols.ConvertRawToHash(fullMsgArr, "SSB");
            getMsg4DataFromHash(msgH);
        }

        /// <summary>
        /// Entry point for already-decoded messages; a hash without MID, or with an unlisted MID,
        /// is ignored.
        /// </summary>
        private void getSatellitesDataFromHashtable(Hashtable msgH, String csvString)
        {
            if (msgH.ContainsKey("MID"))
            {
                Byte cur_msgID = Convert.ToByte(((OutputMsg)msgH["MID"]).decodeValue);

                if (cur_msgID == 2)
                {
                    // Only MID 2 sets this epoch flag, and nothing in this file clears it.
                    _isEpochMessage = true;
                    getMsg2DataFromHash(msgH);
                }
                else if (cur_msgID == 4)
                {
                    getMsg4DataFromHash(msgH);
                }
                else if (cur_msgID == 41)
                {
                    getMsg41DataFromHash(msgH);
                }
                else if (cur_msgID == 30)
                {
                    getMsg30DataFromHash(msgH);
                }
                else if (cur_msgID == 67)
                {
                    // Sub-IDs 1 and 16 are rebuilt from the CSV text through Factory instead of
                    // being read from the hash; other sub-IDs are dropped.
                    Byte sid = Convert.ToByte(((OutputMsg)msgH["SID"]).decodeValue);

                    if (1 == sid || 16 == sid)
                    {
                        BaseMessage gMsg = Factory.Instance().CreateFromString(csvString);
                        if (gMsg != null)
                        {
                            // A null from Factory means the string produced no message, and
                            // nothing is processed.
                            ProcessMessageNew(gMsg);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false, leaving SatellitesInTrack unchanged, when the message is not a
        /// Message_67_16 or reports zero satellites. It returns true otherwise, but copies track
        /// data only when Update reports a change.
        /// </summary>
        private bool ProcessSatellitesInTrackData(BaseMessage msg)
        {
            Message_67_16 trkmsg = msg as Message_67_16;
            if (trkmsg == null || trkmsg.Data.num_of_sats == 0) 
                return false;

            if (SatellitesInTrack.Update(trkmsg))
                CopySatellitesInTrackInformation(false);

            return true;
        }
        #endregion
	}
}
