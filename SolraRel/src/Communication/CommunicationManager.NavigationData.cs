/*
 * Turns Message_67_1 navigation-solution messages into position records. It pushes them to the
 * shared navigation state, the stored position list and any open display panels. ProcessMessageNew
 * offers each incoming message first to the satellites-in-track handler and then to
 * ProcessNavigationData, stops at the first that claims it, and logs any exception.
 * ProcessNavigationData copies the message fields into a PositionStruct and decodes the fix mode,
 * dead-reckoning mode and flag suffixes from bit fields. For SS5 receivers not in auto-reply, it
 * also measures time to first fix and position error against a reference. Fixes whose solution
 * source is zero are appended to the position list and drawn, and the reset-control flags,
 * lastMsg67_1Nav, lastLati and lastLongi carry state from one message to the next.
 */
namespace SolraRel.Communication
{
    using Microsoft.Scripting;
    using Microsoft.Scripting.Hosting;
    using Microsoft.Scripting.Runtime;
    using Microsoft.Scripting.Utils;
    using Msg;
    using QMap;
    using SolraRel;
    using SolraRel.Analysis;
    using SolraRel.Data;
    using SolraRel.MessageHandling;
    using SolraRel.Properties;
    using SolraRel.Reporting;
    using SolraRel.Utilities;
    using System;
    using System.Drawing.Drawing2D;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class CommunicationManager : IDisposable
    {
        /// <summary>
        /// Returns false only when the message is not a Message_67_1, so the caller can try another
        /// handler. Any Message_67_1 returns true, even with no fix or a nonzero solution source.
        /// </summary>
        private bool ProcessNavigationData(BaseMessage msgBase)
        {
            Message_67_1 msg6701 = msgBase as Message_67_1;
            if (msg6701 != null)
            {
                // A fresh record is built for each message and filled field by field below. When
                // the solution source is 0 it becomes the newest entry of the position list.
                SolraRel.MessageHandling.PositionInfo.PositionStruct CurrentPosition = new SolraRel.MessageHandling.PositionInfo.PositionStruct();
                CurrentPosition.NavValid = (ushort)msg6701.Data.solution_validity.Value;
               
                //Time
                CurrentPosition.TOW = ((ScaledDataItem)msg6701.Data.tow).Value;
                CurrentPosition.TOWSubmsec = msg6701.Data.tow_sub_ms.Value;
                CurrentPosition.TimeAccuracy = msg6701.Data.time_accuracy.Value;

                //Position 2d
                CurrentPosition.Latitude = ((ScaledDataItem)msg6701.Data.lat).Value;
                CurrentPosition.Longitude = ((ScaledDataItem)msg6701.Data.lon).Value;

                //Position 3d
                CurrentPosition.Altitude = ((ScaledDataItem)msg6701.Data.alt_ellips).Value;
                CurrentPosition.Altitude_MSL = ((ScaledDataItem)msg6701.Data.alt_msl).Value;

                //Position errors
                CurrentPosition.HDOP = ((ScaledDataItem)msg6701.Data.hdop).Value;
                CurrentPosition.TotalDistance = msg6701.Data.distance_travel.Value;


                // The satellites-in-fix set is rebuilt from this message before the SV and radar
                // panels further down decide whether to redraw, so they see the count for this
                // same fix.
                SatellitesInFix = SatellitesInFixData.GetDataFromMsg6701(msg6701);
                CopySatellitesInFixInformation();

                CurrentPosition.RxTime_Hour = msg6701.Data.utc_hour.Value;
                CurrentPosition.RxTime_Minute = msg6701.Data.utc_min.Value;
                // The scaled seconds value is truncated by the ushort cast, so 12.75 s becomes 12.
                CurrentPosition.RxTime_second = (ushort)((ScaledDataItem)msg6701.Data.utc_sec).Value;
                CurrentPosition.RxTime_Year = msg6701.Data.utc_year.Value;
                
                // Speed over ground arrives in hundredths, so a raw 1234 becomes 12.34. The map
                // thinning thresholds further down compare against this scaled value.
                CurrentPosition.Speed = msg6701.Data.sog.Value/100.0;
                CurrentPosition.Heading = ((ScaledDataItem)msg6701.Data.cog).Value;
                CurrentPosition.ExtWeek = msg6701.Data.gps_week.Value;

                // The satellite count is kept both in the shared navigation data and in this
                // record.
                m_NavData.NumSVsInFix_Msg67 = msg6701.Data.num_svs_in_sol.Value;
                CurrentPosition.NumSVInFix_MID67 = (ushort)m_NavData.NumSVsInFix_Msg67;

                CurrentPosition.EHrzPError = ((ScaledDataItem)msg6701.Data.ehpe).Value;
                CurrentPosition.EVertPError = ((ScaledDataItem)msg6701.Data.evpe).Value;

                //Mode
                CurrentPosition.NavModeString = string.Empty;

                byte bInternalNavigationMode = 0;

                sbyte SolSource = -1;

                // Because NavType is a ushort, bits above 15 of solution_info are dropped from it,
                // which is why the solution source is read from the raw value. The low three bits
                // are the fix mode. Example: solution_info 0x00010104 gives NavType 0x0104, fix
                // mode 4 and solution source 1.
                CurrentPosition.NavType = (ushort)msg6701.Data.solution_info.Value;
                bInternalNavigationMode = (byte)((CurrentPosition.NavType) & 0x0007);
                CurrentPosition.FixMode = bInternalNavigationMode;
                // Bits 16 to 19 give the solution source; only source 0 is stored and displayed at
                // the end of this method.
                SolSource = (sbyte)((msg6701.Data.solution_info.Value & 0x000F0000) >> 16);

                if (lastMsg67_1Nav == 0)
                {
                    isValidFix(bInternalNavigationMode);
                }
                // Remembers this message's fix mode for the next call's check of whether the
                // previous message had a fix.
                lastMsg67_1Nav = (int)CurrentPosition.FixMode;
                // This method only ever sets IsNav to true and never clears it, so it stays raised
                // after the first valid fix seen here.
                if (isValidFix(bInternalNavigationMode))
                {
                    m_NavData.IsNav = true;
                }

                // Mode values 1 to 7 map to a label. 0 and anything else yield "No Fix", which
                // later selects the Invalid DR mode by string match.
                switch (bInternalNavigationMode)
                {
                    case (byte)0x01:
                        CurrentPosition.NavModeString += "1-SV KF";
                        break;
                    case (byte)0x02:
                        CurrentPosition.NavModeString += "2-SVs KF";
                        break;
                    case (byte)0x03:
                        CurrentPosition.NavModeString += "3-SVs KF";
                        break;
                    case (byte)0x04:
                        CurrentPosition.NavModeString += "> 4-SVs KF";
                        break;
                    case (byte)0x05:
                        CurrentPosition.NavModeString += "2-D LSQ";
                        break;
                    case (byte)0x06:
                        CurrentPosition.NavModeString += "3-D LSQ";
                        break;
                    case (byte)0x07:
                        CurrentPosition.NavModeString += "DR";
                        break;
                    default:
                        CurrentPosition.NavModeString += "No Fix";
                        break;
                }

                // Bit 0x0100 together with fix mode 4 appends " +DR". For example, NavType 0x0104
                // reads "> 4-SVs KF +DR", while 0x0107 keeps plain "DR" because its masked value
                // is 0x0107.
                if (0x0104 == (((CurrentPosition.NavType)) & 0x0107))
                {
                    CurrentPosition.NavModeString += " +DR";
                }

                // Order matters, because each test assumes the earlier ones failed. Examples:
                // 0x0107 gives SensorDROnly, 0x0103 gives CombineSensorGNSS, 0x0007 gives
                // SpeedDRAndGNSS and 0x0003 gives OnlyGNSS.
                if (CurrentPosition.NavModeString.Contains("No Fix"))
                {
                    CurrentPosition.DRNavMode = SolraRel.MessageHandling.MivoMexDriveNavMode.Invalid;
                }
                else if (0x0107 == (((CurrentPosition.NavType)) & 0x0107))
                {
                    CurrentPosition.DRNavMode = SolraRel.MessageHandling.MivoMexDriveNavMode.SensorDROnly;
                }
                else if ((0x0100 == (((CurrentPosition.NavType)) & 0x0100)) && (0x00 != (((CurrentPosition.NavType)) & 0x07)))
                {
                    CurrentPosition.DRNavMode = SolraRel.MessageHandling.MivoMexDriveNavMode.CombineSensorGNSS;
                }
                else if ((0x0000 == (((CurrentPosition.NavType)) & 0x0100)) && (0x07 == (((CurrentPosition.NavType)) & 0x07)))
                {
                    CurrentPosition.DRNavMode = SolraRel.MessageHandling.MivoMexDriveNavMode.SpeedDRAndGNSS;
                }
                else
                {
                    CurrentPosition.DRNavMode = SolraRel.MessageHandling.MivoMexDriveNavMode.OnlyGNSS;
                }


                byte TimeTypeIndicate = 0;
                // Bit 3 appends "+TP" and bit 7 appends "+Dgps". Both test the same NavType, so
                // suffixes stack: 0x0188 reads "No Fix+TP+Dgps".
                TimeTypeIndicate = (byte)((CurrentPosition.NavType) & 0x0008);
                if (TimeTypeIndicate == 0x08)
                {
                    CurrentPosition.NavModeString += "+TP";
                }

                byte bSenDAvailable = 0;
                bSenDAvailable = (byte)((CurrentPosition.NavType) & 0x0080);
                if (bSenDAvailable == 0x80)
                {
                    CurrentPosition.NavModeString += "+Dgps";
                }


                // TTFF and position-error tracking runs only for SS5 receivers with auto-reply
                // off. Without a reset controller the TTFF is forced to 0, since there is no reset
                // start time to measure from.
                if (IsSS5Rx() && !AutoReplyCtrl.AutoReplyParams.AutoReply)
                {
                    if ((RxCtrl == null) ||
                        (RxCtrl.ResetCtrl == null))
                    {
                        m_NavData.TTFFData.TTFFSolraRel = 0;
                    }
                    else
                    {
                        SolraRel.Analysis.PositionErrorCalc positionErrorStructTemp =
                            new SolraRel.Analysis.PositionErrorCalc();

                        // ResetPositionAvailable works as a latch. It drops to false on any
                        // invalid fix and is set true once the first valid fix after that is
                        // captured, so TTFF and first-fix values are taken once per loss of fix or
                        // reset.
                        if (false == isValidFix(CurrentPosition.FixMode))
                        {
                            RxCtrl.ResetCtrl.ResetPositionAvailable = false;
                        }
                        else
                        {
                            if (!RxCtrl.ResetCtrl.ResetPositionAvailable)
                            {
                                // StartResetTime is compared in DateTime ticks of 100 ns, so
                                // dividing by 10,000,000 gives seconds; 25,000,000 elapsed ticks
                                // is a TTFF of 2.5 s.
                                m_NavData.TTFFData.TTFFSolraRel = (DateTime.Now.Ticks - RxCtrl.ResetCtrl.StartResetTime) / 10000000.0;
                                m_NavData.TTFFData.TTFFReport = m_NavData.TTFFData.TTFFSolraRel;
                            }
                            // With validation off, the error fields and the TTFF just computed are
                            // overwritten with -9999 as a not-measured marker. TTFFReport was
                            // already assigned, so it keeps the real seconds while TTFFSolraRel
                            // does not.
                            if (m_NavData.ValidatePosition)
                            {
                                positionErrorStructTemp.GetPositionErrorsInMeter(CurrentPosition.Latitude, CurrentPosition.Longitude, CurrentPosition.Altitude, m_NavData.RefLat, m_NavData.RefLon, m_NavData.RefAlt);
                                m_NavData.Nav2DPositionError = positionErrorStructTemp.HorizontalError;
                                m_NavData.Nav3DPositionError = positionErrorStructTemp.Position3DError;
                                m_NavData.NavVerticalPositionError = positionErrorStructTemp.VerticalErrorInMeter;
                            }
                            else
                            {
                                m_NavData.Nav2DPositionError = -9999;
                                m_NavData.Nav3DPositionError = -9999;
                                m_NavData.NavVerticalPositionError = -9999;
                                m_NavData.TTFFData.TTFFSolraRel = -9999;
                            }
                            
                            // The measured values are refreshed on every valid fix, not only the
                            // first; the first-fix block copies from them.
                            m_NavData.MeasLat = CurrentPosition.Latitude;
                            m_NavData.MeasLon = CurrentPosition.Longitude;
                            m_NavData.MeasAlt = CurrentPosition.Altitude;
                            m_NavData.TOW = CurrentPosition.TOW;
                            m_NavData.TOWSubmsec = CurrentPosition.TOWSubmsec;
                            m_NavData.TimeAccuracy = CurrentPosition.TimeAccuracy;
                            m_NavData.GPSWeek = CurrentPosition.ExtWeek;

                            m_NavData.EstHrzError = CurrentPosition.EHrzPError;
                            m_NavData.EstVertError = CurrentPosition.EVertPError;
                            m_NavData.HDOP = CurrentPosition.HDOP;

                            m_NavData.NavType = CurrentPosition.NavType;

                            // Update the first fix data if necessary.
                            if (!RxCtrl.ResetCtrl.ResetPositionAvailable)
                            {
                                // These copies read back the m_NavData values stored just above,
                                // so this block must stay after them. Setting the flag last closes
                                // the latch until the next invalid fix.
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

                        // For DR receivers the same capture repeats with the DR latch and
                        // isValidDRFix. It runs after the GNSS block and rewrites the shared
                        // measurement and first-fix fields from the same record, but it does not
                        // copy TimeAccuracy or NavType.
                        if (IsReceiverTypeDR)
                        {
                            if (false == isValidDRFix(CurrentPosition.FixMode))
                            {
                                RxCtrl.ResetCtrl.ResetDRPositionAvailable = false;
                            }
                            else
                            {
                                if (!RxCtrl.ResetCtrl.ResetDRPositionAvailable)
                                {
                                    // Same tick-to-seconds conversion. If both latches open on the
                                    // same message, TTFFReport ends with the DR value because this
                                    // assignment runs second.
                                    m_NavData.TTFFData.TTFFSolraRelDR = (DateTime.Now.Ticks - RxCtrl.ResetCtrl.StartResetTime) / 10000000.0;
                                    m_NavData.TTFFData.TTFFReport = m_NavData.TTFFData.TTFFSolraRelDR;
                                }
                                if (m_NavData.ValidatePosition)
                                {
                                    positionErrorStructTemp.GetPositionErrorsInMeter(CurrentPosition.Latitude, CurrentPosition.Longitude, CurrentPosition.Altitude, m_NavData.RefLat, m_NavData.RefLon, m_NavData.RefAlt);
                                    m_NavData.Nav2DPositionError = positionErrorStructTemp.HorizontalError;
                                    m_NavData.Nav3DPositionError = positionErrorStructTemp.Position3DError;
                                    m_NavData.NavVerticalPositionError = positionErrorStructTemp.VerticalErrorInMeter;
                                }
                                else
                                {
                                    m_NavData.Nav2DPositionError = -9999;
                                    m_NavData.Nav3DPositionError = -9999;
                                    m_NavData.NavVerticalPositionError = -9999;
                                    m_NavData.TTFFData.TTFFSolraRelDR = -9999;
                                }

                                m_NavData.MeasLat = CurrentPosition.Latitude;
                                m_NavData.MeasLon = CurrentPosition.Longitude;
                                m_NavData.MeasAlt = CurrentPosition.Altitude;
                                m_NavData.TOW = CurrentPosition.TOW;
                                m_NavData.TOWSubmsec = CurrentPosition.TOWSubmsec;
                                m_NavData.GPSWeek = CurrentPosition.ExtWeek;

                                m_NavData.EstHrzError = CurrentPosition.EHrzPError;
                                m_NavData.EstVertError = CurrentPosition.EVertPError;
                                m_NavData.HDOP = CurrentPosition.HDOP;

                                // Update the first fix data if necessary.
                                if (!RxCtrl.ResetCtrl.ResetDRPositionAvailable)
                                {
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
                            // For non-DR receivers the DR flag is set true as soon as the GNSS
                            // flag is, and it is not cleared here when the GNSS flag drops.
                            RxCtrl.ResetCtrl.ResetDRPositionAvailable = true;
                        }
                    }
                }

                UInt16 solutionvalidity = 0;
                solutionvalidity = (UInt16)msg6701.Data.solution_validity.Value;
                // Bit 8 of solution_validity sets the shared ABPModeIndicator and appends " ABP";
                // the flag is rewritten on every message.
                if ((solutionvalidity & 0x0100) == 0x0100)
                {
                    ABPModeIndicator = true;
                    CurrentPosition.NavModeString += " ABP";
                }
                else
                {
                    ABPModeIndicator = false;
                }

                // The double cast keeps only the low eight bits of additional_info.
                CurrentPosition.AdditionalModelInfor = (byte)(uint)msg6701.Data.additional_info;

                if (SolSource == 0)
                {
                    if (IsQXDMOpen && 0x00010000 == ((uint)msg6701.Data.solution_info & 0x00010000))
                    {
                    }
                    else
                    {
                        // The list is capped. At 10,000 entries the oldest half (5,000) is removed
                        // before adding, leaving 5,001 entries after this add.
                        if (dataGui_ALL.Positions_Msg67.PositionList.Count >= 10000)
                        {
                            dataGui_ALL.Positions_Msg67.PositionList.RemoveRange(0, dataGui_ALL.Positions_Msg67.PositionList.Count / 2);
                        }
                        dataGui_ALL.Positions_Msg67.PositionList.Add(CurrentPosition);

                        NeedScale = false;
                        DataUpdated(CommunicationManager.DataUpdateType.Location);

                        if (null != this.DisplayPanelFieldTestSignal)
                        {
                            this.DisplayPanelFieldTestSignal.Refresh();
                        }

                        if (null != this.DisplayPanelFieldTestLocation)
                        {
                            this.DisplayPanelFieldTestLocation.Invalidate();
                            this.DisplayPanelFieldTestLocation.Update();
                        }

                        // Map drawing skips records with GPS week 0 or with latitude and longitude
                        // both 0.
                        if (null != this.DisplayPanelQMap && CurrentPosition.ExtWeek != 0)
                        {
                            if (!(CurrentPosition.Latitude == 0 && CurrentPosition.Longitude == 0))
                            {
                                bool needDraw = false;
                                // Distance in meters from the last drawn point. A point is drawn
                                // only when it has moved far enough for its speed band: at speed
                                // 12 it needs at least 3 m, at speed 0.3 more than 0.5 m.
                                double distance = PositionErrorCalc.Get2DPositionErrorInMeters(CurrentPosition.Latitude, CurrentPosition.Longitude, lastLati, lastLongi);
                                if (CurrentPosition.Speed < 1 && distance > 0.5)
                                {
                                    needDraw = true;
                                }
                                else if (CurrentPosition.Speed > 1 && CurrentPosition.Speed < 5 && distance >= 1)
                                {
                                    needDraw = true;
                                }
                                else if (CurrentPosition.Speed > 5 && CurrentPosition.Speed < 10 && distance >= 2)
                                {
                                    needDraw = true;
                                }
                                else if (CurrentPosition.Speed > 10 && CurrentPosition.Speed < 15 && distance >= 3)
                                {
                                    needDraw = true;
                                }
                                else if (CurrentPosition.Speed > 15 && CurrentPosition.Speed < 20 && distance >= 4)
                                {
                                    needDraw = true;
                                }
                                else if (CurrentPosition.Speed > 20 && distance >= 5)
                                {
                                    needDraw = true;
                                }
                                if (needDraw)
                                {
                                        frmCommQMapView temp = this.DisplayPanelQMap;
                                        // The update is queued onto the map form's UI thread by
                                        // BeginInvoke, so it runs asynchronously. lastLati and
                                        // lastLongi change only there and only for the three drawn
                                        // modes, so SpeedDRAndGNSS and Invalid points are neither
                                        // drawn nor used as the new reference.
                                        temp.BeginInvoke((EventHandler)((a, b) =>
                                        {
                                            // Colours mark the DR mode: Gold for GNSS only, Blue
                                            // for sensor DR only, Green for combined sensor and
                                            // GNSS.
                                            if (CurrentPosition.DRNavMode == MivoMexDriveNavMode.OnlyGNSS)
                                            {
                                                DisplayPanelQMap.UpdatePosition(CurrentPosition.TOW, CurrentPosition.Latitude, CurrentPosition.Longitude, CurrentPosition.Speed, CurrentPosition.Heading, "Gold", Convert.ToInt32(PortNum));
                                                lastLati = CurrentPosition.Latitude;
                                                lastLongi = CurrentPosition.Longitude;
                                            }
                                            else if (CurrentPosition.DRNavMode == MivoMexDriveNavMode.SensorDROnly)
                                            {
                                                DisplayPanelQMap.UpdatePosition(CurrentPosition.TOW, CurrentPosition.Latitude, CurrentPosition.Longitude, CurrentPosition.Speed, CurrentPosition.Heading, "Blue", Convert.ToInt32(PortNum));
                                                lastLati = CurrentPosition.Latitude;
                                                lastLongi = CurrentPosition.Longitude;
                                            }
                                            else if (CurrentPosition.DRNavMode == MivoMexDriveNavMode.CombineSensorGNSS)
                                            {
                                                DisplayPanelQMap.UpdatePosition(CurrentPosition.TOW, CurrentPosition.Latitude, CurrentPosition.Longitude, CurrentPosition.Speed, CurrentPosition.Heading, "Green", Convert.ToInt32(PortNum));
                                                lastLati = CurrentPosition.Latitude;
                                                lastLongi = CurrentPosition.Longitude;
                                            }
                                        }));
                                }
                            }
                        }

                        // The SV and radar panels repaint only when at least one satellite is in
                        // the fix.
                        if (null != this.DisplayPanelSVs && this.SatellitesInFix.TotalCount() > 0)
                        {
                            this.DisplayPanelSVs.Invalidate();
                        }

                        if (null != this.DisplayPanelCombinedRadar && this.SatellitesInFix.TotalCount() > 0)
                        {
                            this.DisplayPanelCombinedRadar.Invalidate();
                        }
                    }
                }

            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// Returns true as soon as a handler reports the message handled. Returns false if neither
        /// claims it or if either throws.
        /// </summary>
        private bool ProcessMessageNew(BaseMessage msg)
        {
            try
            {
                if (ProcessSatellitesInTrackData(msg))
                {
                    return true;
                }

                if (ProcessNavigationData(msg))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from either handler are logged with the message text and swallowed,
                // so a bad message yields false rather than stopping processing.
                ErrorPrint(String.Format("Processing message error: {0}\n{1}", ex.ToString(), msg.ToString()));
            }

            return false;
        }
    } // class CommunicationManager
} // namespace SolraRel.Communication
