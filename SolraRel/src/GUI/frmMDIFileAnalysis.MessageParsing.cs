using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SolraRel.General;
using System.Xml;
using SolraRel.MessageHandling;


namespace SolraRel.GUI
{
    public partial class frmMDIFileAnalysis : System.Windows.Forms.Form
    {
        private Button btn12;
        private Button btn11;
        private Button btn10;
        private Button btn9;
        private Button btn8;
        private Button btn7;
        private Button btn6;
        private Button btn5;
        private Button btn4;
        private Button btn3;
        private Button btn2;
        private Button btn1;
        private Button btn14;
        private Button btn13;
        /// <summary>
        /// These buttons and the range buttons below are read only for their BackColor, which
        /// supplies the plot colors.
        /// </summary>
        private Button button_msg2;
        private Button button_msg41;
        private Button button_msg67;
        private Button button_msg69;
        private Button button_26To28;
        private Button button_24To26;
        private Button button_22To24;
        private Button button_20To22;
        private Button button_18To20;
        private Button button_16To18;
        private Button button_14To16;
        private Button button_12To14;
        private Button button_10To12;
        private Button button_8To10;
        private Button button_0To8;
        private Button button_0To0;
        private Button button_50To;
        private Button button_48To50;
        private Button button_46To48;
        private Button button_44To46;
        private Button button_42To44;
        private Button button_40To42;
        private Button button_38To40;
        private Button button_36To38;
        private Button button_34To36;
        private Button button_32To34;
        private Button button_30To32;
        private Button button_28To30;

        #region Private Methods for parse Message 2.25.7 and 0x69.1

        /// <summary>
        /// Msg2 is the initial protocol and also the fallback in getCurrentProtocolColor.
        /// </summary>
        private MsgToPlot _msgtoPlot = MsgToPlot.Msg2;

        private XmlDocument m_XMLDocument;


        /// <summary>
        /// Fills the TTFF report from a decoded message. Every key is optional, and a missing key
        /// leaves the previous value in place. Reserved1 must be handled before Time Uncertainty
        /// and Time Aiding Error, because its bit 0 chooses how those two fields are decoded.
        /// </summary>
        private void getMsg225_7DataFromHash(Hashtable msgH, ref PlotClass myplotclass)
        {
            // TTFF report
            int AidedFlag = 0;

            if (msgH.ContainsKey("TTFF since reset"))
            {
                // The raw value is in tenths, so 345 becomes 34.5.
                myplotclass._navAnaData_69.TTFFData.TTFFReset = Convert.ToDouble((((SolraRel.MessageHandling.OutputMsg)msgH["TTFF since reset"]).decodeValue)) / 10.0;
            }
            if (msgH.ContainsKey("TTFF since all aiding received"))
            {
                myplotclass._navAnaData_69.TTFFData.TTFFAided = Convert.ToDouble((((SolraRel.MessageHandling.OutputMsg)msgH["TTFF since all aiding received"]).decodeValue)) / 10.0;
            }
            if (msgH.ContainsKey("TTFF first nav since reset"))
            {
                myplotclass._navAnaData_69.TTFFData.TTFFFirstNav = Convert.ToDouble((((SolraRel.MessageHandling.OutputMsg)
                        msgH["TTFF first nav since reset"]).decodeValue)) / 10.0;
            }
            if (msgH.ContainsKey("Reserved1"))
            {
                byte tmp1 = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH["Reserved1"]).decodeValue);
                myplotclass._navAnaData_69.TTFFData.AidingFlags = tmp1.ToString();
                // Only bit 0 is tested. The masked result can only be 0 or 1, so comparing it to 1
                // is the same as testing the bit.
                if ((tmp1 & 0x01) == 1)
                {
                    AidedFlag = 1;
                }
                else
                {
                    AidedFlag = 0;
                }
            }
            if (msgH.ContainsKey("Time Uncertainty"))
            {
                if (AidedFlag == 1)
                {
                    myplotclass._navAnaData_69.TTFFData.TimeUncer = DecodePreciseTTaccuracy(Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH["Time Uncertainty"]).decodeValue));
                }
                else
                {
                    myplotclass._navAnaData_69.TTFFData.TimeUncer = DecodeCoarseTTaccuracy(Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH["Time Uncertainty"]).decodeValue));
                }
            }
            if (msgH.ContainsKey("Frequency Uncertainty"))
            {
                myplotclass._navAnaData_69.TTFFData.FreqUncer = DecodeFTR_Acc(Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH["Frequency Uncertainty"]).decodeValue));
            }
            if (msgH.ContainsKey("Time Aiding Error"))
            {
                double md1 = Convert.ToDouble((((SolraRel.MessageHandling.OutputMsg)msgH["Time Aiding Error"]).decodeValue));
                // In the aided case the error is scaled by 0.001, so 2500 is shown as "2.500000".
                // Otherwise the raw value is shown with six decimals.
                if (AidedFlag == 1)
                {
                    myplotclass._navAnaData_69.TTFFData.TimeErr = string.Format(clsGlobal.MyCulture, "{0:F6}", md1 * 0.001);
                }
                else
                {
                    myplotclass._navAnaData_69.TTFFData.TimeErr = string.Format(clsGlobal.MyCulture, "{0:F6}", md1);
                }
            }
            if (msgH.ContainsKey("Frequency Aiding Error"))
            {
                double md2 = Convert.ToDouble((((SolraRel.MessageHandling.OutputMsg)msgH["Frequency Aiding Error"]).decodeValue));
                // Always scaled by 0.001, whatever the aided flag says.
                myplotclass._navAnaData_69.TTFFData.FreqErr = string.Format(clsGlobal.MyCulture, "{0:F6}", md2 * 0.001);
            }
        }

        /// <summary>
        /// A fix counts as valid only when POS_RESULTS_FLAG is 1 and POSITION_ERROR_STATUS is 0.
        /// Positions are written, and added to the plot, only for valid fixes.
        /// </summary>
        private void getMsg69_1DataFromHash(Hashtable msgH, ref PlotClass myplotclass)
        {
            byte iPosFlag = 0;
            // The default is 1, so a message without POSITION_ERROR_STATUS never produces a valid
            // fix.
            byte iErrPosition = 1;
            int iNumSVs = 0;
            byte[] prns = new byte[16];
            int[] cnos = new int[16];
            byte[] weights = new byte[16];

            // initialize
            myplotclass._navAnaData_69.MeasLat = -9999.0;
            myplotclass._navAnaData_69.MeasLon = -9999.0;
            myplotclass._navAnaData_69.MeasAlt = -9999.0;
            myplotclass._navAnaData_69.Nav2DPositionError = -9999.0;
            myplotclass._navAnaData_69.FirstFixMeasLat = -9999.0;
            myplotclass._navAnaData_69.FirstFixMeasLon = -9999.0;
            myplotclass._navAnaData_69.FirstFixMeasAlt = -9999.0;

            if (msgH.ContainsKey("POS_RESULTS_FLAG"))
            {
                iPosFlag = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH["POS_RESULTS_FLAG"]).decodeValue);
            }
            if (msgH.ContainsKey("POSITION_ERROR_STATUS"))
            {
                iErrPosition = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH["POSITION_ERROR_STATUS"]).decodeValue);
            }

            myplotclass._navAnaData_69.Valid = false;
            if (iPosFlag == 1 && iErrPosition == 0)
            {
                myplotclass._navAnaData_69.Valid = true;
            }

            if (msgH.ContainsKey("POS_TYPE"))
            {
                byte iPostype = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH["POS_TYPE"]).decodeValue);
            }


            if (msgH.ContainsKey("MEAS_GPS_SECONDS"))
            {
                // Milliseconds to seconds. For example, 345600500 becomes 345600.5.
                myplotclass._navAnaData_69.TOW = Convert.ToDouble((((SolraRel.MessageHandling.OutputMsg)msgH["MEAS_GPS_SECONDS"]).decodeValue)) / 1000.0;
            }

            if (msgH.ContainsKey("MEAS_LAT"))
            {
                if (myplotclass._navAnaData_69.Valid)
                {
                    // The raw value is scaled by 180 / 2^32. For example, 2^30 gives 45.0 degrees.
                    myplotclass._navAnaData_69.MeasLat = Convert.ToDouble(((SolraRel.MessageHandling.OutputMsg)msgH["MEAS_LAT"]).decodeValue) * 180.0 / 4294967296.0;
                    myplotclass._navAnaData_69.FirstFixMeasLat = myplotclass._navAnaData_69.MeasLat;
                    myplotclass._dataPlot_69.InsertLat(myplotclass._navAnaData_69.MeasLat);
                }
            }
            if (msgH.ContainsKey("MEAS_LONG"))
            {
                if (myplotclass._navAnaData_69.Valid)
                {
                    // Longitude uses 360 / 2^32, twice the latitude scale. For example, 2^30 gives
                    // 90.0 degrees.
                    myplotclass._navAnaData_69.MeasLon = Convert.ToDouble((((SolraRel.MessageHandling.OutputMsg)msgH["MEAS_LONG"]).decodeValue)) * 360.0 / 4294967296.0;
                    myplotclass._navAnaData_69.FirstFixMeasLon = myplotclass._navAnaData_69.MeasLon;
                    myplotclass._dataPlot_69.InsertLon(myplotclass._navAnaData_69.MeasLon);

                }
            }
            if (msgH.ContainsKey("HEIGHT"))
            {
                if (myplotclass._navAnaData_69.Valid)
                {
                    // The raw value is in 0.1 m steps with a 500 m offset. For example, 5000 gives
                    // 0.0 and 6234 gives 123.4.
                    myplotclass._navAnaData_69.MeasAlt = Convert.ToDouble((((SolraRel.MessageHandling.OutputMsg)msgH["HEIGHT"]).decodeValue)) * 0.1 - 500.0;
                    myplotclass._navAnaData_69.FirstFixMeasAlt = myplotclass._navAnaData_69.MeasAlt;
                    myplotclass._dataPlot_69.InsertAlt(myplotclass._navAnaData_69.MeasAlt);
                    // The nav technology point is added only with the height, so a valid fix
                    // without HEIGHT adds no technology point.
                    myplotclass._dataPlot_69.InsertNavTech(NavTechnology.Normal);
                }
            }
            if (myplotclass._navAnaData_69.Valid)
            {
                if (msgH.ContainsKey("NB_SV"))
                {
                    iNumSVs = Convert.ToInt32(((SolraRel.MessageHandling.OutputMsg)msgH["NB_SV"]).decodeValue);
                }
                // Clamped to the size of the three 16-entry arrays below.
                if (iNumSVs > 16)
                {
                    iNumSVs = 16;
                }
                double m_CNoValue = 0.0;
                int m_NumSVsInFix = 0;
                for (int i = 0; i < iNumSVs; i++)
                {
                    // Per-satellite keys are numbered from 1, as in "SV_PRN no1".
                    string strPRN = "SV_PRN no" + (i + 1).ToString();
                    string strCNO = "C_NO no" + (i + 1).ToString();
                    string strInvW = "INV_WEIGHTS no" + (i + 1).ToString();
                    if (msgH.ContainsKey(strPRN))
                    {
                        prns[i] = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH[strPRN]).decodeValue);
                    }
                    if (msgH.ContainsKey(strCNO))
                    {
                        cnos[i] = Convert.ToInt32(((SolraRel.MessageHandling.OutputMsg)msgH[strCNO]).decodeValue);
                        m_CNoValue += cnos[i];
                    }
                    if (msgH.ContainsKey(strInvW))
                    {
                        weights[i] = Convert.ToByte(((SolraRel.MessageHandling.OutputMsg)msgH[strInvW]).decodeValue);
                        if (weights[i] != 0)
                        {
                            // A satellite counts as used in the fix when its inverse weight is
                            // nonzero.
                            m_NumSVsInFix++;
                        }
                    }
                }
                // Averages over iNumSVs, so missing C_NO entries count as zero. When iNumSVs is 0
                // the double division yields NaN rather than throwing.
                myplotclass._navAnaData_69.CNoValueString = String.Format("{0:F1}", m_CNoValue / iNumSVs);
                myplotclass._navAnaData_69.NumSVsInFix = m_NumSVsInFix;
            }
        }

        #endregion

        #region Private Methods for parse Message Std msg41

        /// <summary>
        /// Resets every field to -9999 and Valid to false, then sets Valid when the low three bits
        /// of NAV Type are nonzero. Position, heading and plot points are taken only from valid
        /// messages.
        /// </summary>
        private void getMsg41DataFromHash(Hashtable msgH, ref PlotClass myplotclass)
        {
            // initialize
            myplotclass._navAnaData_41.Valid = false;
            myplotclass._navAnaData_41.MeasLat = -9999.0;
            myplotclass._navAnaData_41.MeasLon = -9999.0;
            myplotclass._navAnaData_41.MeasAlt = -9999.0;
            myplotclass._navAnaData_41.Nav2DPositionError = -9999.0;
            myplotclass._navAnaData_41.FirstFix2DPositionError = -9999.0;
            myplotclass._navAnaData_41.NavVerticalPositionError = -9999.0;
            myplotclass._navAnaData_41.FirstFixVerticalPositionError = -9999.0;
            myplotclass._navAnaData_41.MeasHeading = -9999.0;

            if (msgH.ContainsKey("NAV Type"))
            {
                myplotclass._navAnaData_41.NavType = Convert.ToUInt16(((SolraRel.MessageHandling.OutputMsg)msgH["NAV Type"]).decodeValue);
                // For example, a NavType of 0x0104 gives 4, which marks the fix as valid.
                int NavType = myplotclass._navAnaData_41.NavType & 0X0007;
                if (NavType > 0)
                {
                    myplotclass._navAnaData_41.Valid = true;
                }
            }
            if (msgH.ContainsKey("TOW"))
            {
                myplotclass._navAnaData_41.TOW = Convert.ToDouble((((SolraRel.MessageHandling.OutputMsg)msgH["TOW"]).decodeValue)) / 1000.0;
                myplotclass._navAnaData_41.FirstFixTOW = myplotclass._navAnaData_41.TOW;
            }

            if (msgH.ContainsKey("Latitude"))
            {
                if (myplotclass._navAnaData_41.Valid)
                {
                    // Scaled by 1e7. For example, 374221234 becomes 37.4221234 degrees.
                    myplotclass._navAnaData_41.MeasLat = Convert.ToDouble(((SolraRel.MessageHandling.OutputMsg)msgH["Latitude"]).decodeValue) / 10000000.0;
                    myplotclass._navAnaData_41.FirstFixMeasLat = myplotclass._navAnaData_41.MeasLat;
                    myplotclass._dataPlot_41.InsertLat(myplotclass._navAnaData_41.MeasLat);
                }
            }
            if (msgH.ContainsKey("Longitude"))
            {
                if (myplotclass._navAnaData_41.Valid)
                {
                    myplotclass._navAnaData_41.MeasLon = Convert.ToDouble(((SolraRel.MessageHandling.OutputMsg)msgH["Longitude"]).decodeValue) / 10000000.0;
                    myplotclass._navAnaData_41.FirstFixMeasLon = myplotclass._navAnaData_41.MeasLon;
                    myplotclass._dataPlot_41.InsertLon(myplotclass._navAnaData_41.MeasLon);
                }
            }
            if (msgH.ContainsKey("Altitude from Ellipsoid"))
            {
                if (myplotclass._navAnaData_41.Valid)
                {
                    // Centimetres to metres. For example, 12345 becomes 123.45.
                    myplotclass._navAnaData_41.MeasAlt = Convert.ToDouble(((SolraRel.MessageHandling.OutputMsg)
                        msgH["Altitude from Ellipsoid"]).decodeValue) / 100.0;
                    myplotclass._navAnaData_41.FirstFixMeasAlt = myplotclass._navAnaData_41.MeasAlt;
                    myplotclass._dataPlot_41.InsertAlt(myplotclass._navAnaData_41.MeasAlt);
                }
            }
            if (msgH.ContainsKey("Course Over Ground (COG True)"))
            {
                if (myplotclass._navAnaData_41.Valid)
                {
                    // Hundredths of a degree. For example, 18000 becomes 180.00.
                    myplotclass._navAnaData_41.MeasHeading = Convert.ToDouble(((SolraRel.MessageHandling.OutputMsg)
                        msgH["Course Over Ground (COG True)"]).decodeValue) / 100.0;
                    myplotclass._dataPlot_41.InsertNavTech(NavTechnology.Normal);
                }
            }

            if (msgH.ContainsKey("Number of SVs in Fix"))
            {
                if (myplotclass._navAnaData_41.Valid)
                {
                    myplotclass._navAnaData_41.NumSVsInFix = Convert.ToInt32(((SolraRel.MessageHandling.OutputMsg)msgH["Number of SVs in Fix"]).decodeValue);
                }
                else
                {
                    // Forced to 0 for an invalid fix. If the key is absent, the previous count is
                    // kept.
                    myplotclass._navAnaData_41.NumSVsInFix = 0;
                }
            }

            // Errors are measured against the reference position held by _plotting1. The 2D and
            // vertical results are copied to both the current and the first-fix fields.
            if (myplotclass._navAnaData_41.Valid)
            {
                double r_lat = _plotting1._ref_lat;
                double r_lon = _plotting1._ref_lon;
                double r_alt = _plotting1._ref_alt;
                Analysis.PositionErrorCalc myCalc = new Analysis.PositionErrorCalc();
                myCalc.GetPositionErrorsInMeter(myplotclass._navAnaData_41.MeasLat, myplotclass._navAnaData_41.MeasLon,
                    myplotclass._navAnaData_41.MeasAlt, r_lat, r_lon, r_alt);
                myplotclass._navAnaData_41.Nav2DPositionError = myCalc.HorizontalError;
                myplotclass._navAnaData_41.FirstFix2DPositionError = myCalc.HorizontalError;
                myplotclass._navAnaData_41.NavVerticalPositionError = myCalc.VerticalErrorInMeter;
                myplotclass._navAnaData_41.FirstFixVerticalPositionError = myCalc.VerticalErrorInMeter;
            }
        }

        #endregion


        #region Private Methods for parse user defined message 27.1

        /// <summary>
        /// Same validity rule as the single-fix parser, using the low three bits of Solution
        /// Information. TOW, latitude, longitude and altitude are stored as decoded, without
        /// scaling, and nothing is added to any plot.
        /// </summary>
        private void getMsg6701DataFromHash_MultiFixes(Hashtable msgH, ref PlotClass myplotclass)
        {
            // initialize
            myplotclass._navAnaData_6701_MultiFixes.Valid = false;
            myplotclass._navAnaData_6701_MultiFixes.MeasLat = -9999.0;
            myplotclass._navAnaData_6701_MultiFixes.MeasLon = -9999.0;
            myplotclass._navAnaData_6701_MultiFixes.MeasAlt = -9999.0;
            myplotclass._navAnaData_6701_MultiFixes.Nav2DPositionError = -9999.0;
            myplotclass._navAnaData_6701_MultiFixes.FirstFixVerticalPositionError = -9999.0;
            myplotclass._navAnaData_6701_MultiFixes.NavVerticalPositionError = -9999.0;

            if (msgH.ContainsKey("Solution Information"))
            {
                UInt32 SolutionInfo = Convert.ToUInt32(((SolraRel.MessageHandling.OutputMsg)msgH["Solution Information"]).decodeValue);
                myplotclass._navAnaData_6701_MultiFixes.NavType = (byte)(SolutionInfo & 0x0007);
                if (myplotclass._navAnaData_6701_MultiFixes.NavType > 0)
                {
                    myplotclass._navAnaData_6701_MultiFixes.Valid = true;
                }
            }
            if (msgH.ContainsKey("TOW"))
            {
                // Unlike message 41, TOW is not divided by 1000 here.
                myplotclass._navAnaData_6701_MultiFixes.TOW = Convert.ToDouble((((SolraRel.MessageHandling.OutputMsg)msgH["TOW"]).decodeValue));
            }
            if (msgH.ContainsKey("Latitude"))
            {
                if (myplotclass._navAnaData_6701_MultiFixes.Valid)
                {
                    myplotclass._navAnaData_6701_MultiFixes.MeasLat = Convert.ToDouble(((SolraRel.MessageHandling.OutputMsg)
                        msgH["Latitude"]).decodeValue);
                    myplotclass._navAnaData_6701_MultiFixes.FirstFixMeasLat = myplotclass._navAnaData_6701_MultiFixes.MeasLat;
                }
            }
            if (msgH.ContainsKey("Longitude"))
            {
                if (myplotclass._navAnaData_6701_MultiFixes.Valid)
                {
                    myplotclass._navAnaData_6701_MultiFixes.MeasLon = Convert.ToDouble(((SolraRel.MessageHandling.OutputMsg)
                        msgH["Longitude"]).decodeValue);
                    myplotclass._navAnaData_6701_MultiFixes.FirstFixMeasLon = myplotclass._navAnaData_6701_MultiFixes.MeasLon;
                }
            }
            if (msgH.ContainsKey("Altitude from Ellipsoid"))
            {
                if (myplotclass._navAnaData_6701_MultiFixes.Valid)
                {
                    myplotclass._navAnaData_6701_MultiFixes.MeasAlt = Convert.ToDouble(((SolraRel.MessageHandling.OutputMsg)
                        msgH["Altitude from Ellipsoid"]).decodeValue);
                    myplotclass._navAnaData_6701_MultiFixes.FirstFixMeasAlt = myplotclass._navAnaData_6701_MultiFixes.MeasAlt;
                }
            }
            if (msgH.ContainsKey("SV Count (number of SVs used in solution)"))
            {
                if (myplotclass._navAnaData_6701_MultiFixes.Valid)
                {
                    myplotclass._navAnaData_6701_MultiFixes.NumSVsInFix = Convert.ToInt32(((SolraRel.MessageHandling.OutputMsg)
                        msgH["SV Count (number of SVs used in solution)"]).decodeValue);
                }
                else
                {
                    myplotclass._navAnaData_6701_MultiFixes.NumSVsInFix = 0;
                }
            }
            if (myplotclass._navAnaData_6701_MultiFixes.Valid)
            {
                double r_lat = _plotting1._ref_lat;
                double r_lon = _plotting1._ref_lon;
                double r_alt = _plotting1._ref_alt;
                Analysis.PositionErrorCalc myCalc = new Analysis.PositionErrorCalc();
                myCalc.GetPositionErrorsInMeter(myplotclass._navAnaData_6701_MultiFixes.MeasLat,
                    myplotclass._navAnaData_6701_MultiFixes.MeasLon, myplotclass._navAnaData_6701_MultiFixes.MeasAlt,
                    r_lat,r_lon, r_alt);
                myplotclass._navAnaData_6701_MultiFixes.Nav2DPositionError = myCalc.HorizontalError;
                myplotclass._navAnaData_6701_MultiFixes.FirstFixVerticalPositionError = myCalc.VerticalErrorInMeter;
                myplotclass._navAnaData_6701_MultiFixes.NavVerticalPositionError = myCalc.VerticalErrorInMeter;
            }
        }


        /// <summary>
        /// Same rules as the multi-fix parser, but valid positions and heading are also added to
        /// _dataPlot_6701. Heading is the only field scaled, by 1/100.
        /// </summary>
        private void getMsg6701DataFromHash(Hashtable msgH, ref PlotClass myplotclass)
        {
            // initialize
            myplotclass._navAnaData_6701.Valid = false;
            myplotclass._navAnaData_6701.MeasLat = -9999.0;
            myplotclass._navAnaData_6701.MeasLon = -9999.0;
            myplotclass._navAnaData_6701.MeasAlt = -9999.0;
            myplotclass._navAnaData_6701.Nav2DPositionError = -9999.0;
            myplotclass._navAnaData_6701.FirstFixVerticalPositionError = -9999.0;
            myplotclass._navAnaData_6701.NavVerticalPositionError = -9999.0;
            myplotclass._navAnaData_6701.MeasHeading = -9999.0;

            if (msgH.ContainsKey("Solution Information"))
            {
                UInt32 SolutionInfo = Convert.ToUInt32(((SolraRel.MessageHandling.OutputMsg)msgH["Solution Information"]).decodeValue);
                myplotclass._navAnaData_6701.NavType = (byte)(SolutionInfo & 0x0007);
                if (myplotclass._navAnaData_6701.NavType > 0)
                {
                    myplotclass._navAnaData_6701.Valid = true;
                }
            }
            if (msgH.ContainsKey("TOW"))
            {
                myplotclass._navAnaData_6701.TOW = Convert.ToDouble((((SolraRel.MessageHandling.OutputMsg)msgH["TOW"]).decodeValue));
            }

            if (msgH.ContainsKey("Latitude"))
            {
                if (myplotclass._navAnaData_6701.Valid)
                {
                    myplotclass._navAnaData_6701.MeasLat = Convert.ToDouble(((SolraRel.MessageHandling.OutputMsg)
                        msgH["Latitude"]).decodeValue);
                    myplotclass._navAnaData_6701.FirstFixMeasLat = myplotclass._navAnaData_6701.MeasLat;
                    myplotclass._dataPlot_6701.InsertLat(myplotclass._navAnaData_6701.MeasLat);
                }
            }
            if (msgH.ContainsKey("Longitude"))
            {
                if (myplotclass._navAnaData_6701.Valid)
                {
                    myplotclass._navAnaData_6701.MeasLon = Convert.ToDouble(((SolraRel.MessageHandling.OutputMsg)
                        msgH["Longitude"]).decodeValue);
                    myplotclass._navAnaData_6701.FirstFixMeasLon = myplotclass._navAnaData_6701.MeasLon;
                    myplotclass._dataPlot_6701.InsertLon(myplotclass._navAnaData_6701.MeasLon);
                }
            }
            if (msgH.ContainsKey("Altitude from Ellipsoid"))
            {
                if (myplotclass._navAnaData_6701.Valid)
                {
                    myplotclass._navAnaData_6701.MeasAlt = Convert.ToDouble(((SolraRel.MessageHandling.OutputMsg)
                        msgH["Altitude from Ellipsoid"]).decodeValue);
                    myplotclass._navAnaData_6701.FirstFixMeasAlt = myplotclass._navAnaData_6701.MeasAlt;
                    myplotclass._dataPlot_6701.InsertAlt(myplotclass._navAnaData_6701.MeasAlt);
                }
            }
            if (msgH.ContainsKey("Course Over Ground (COG True)"))
            {
                if (myplotclass._navAnaData_6701.Valid)
                {
                    myplotclass._navAnaData_6701.MeasHeading = Convert.ToDouble(((SolraRel.MessageHandling.OutputMsg)
                        msgH["Course Over Ground (COG True)"]).decodeValue) / 100.0;
                    myplotclass._dataPlot_6701.InsertNavTech(NavTechnology.Normal);
                }
            }
            if (msgH.ContainsKey("SV Count (number of SVs used in solution)"))
            {
                if (myplotclass._navAnaData_6701.Valid)
                {
                    myplotclass._navAnaData_6701.NumSVsInFix = Convert.ToInt32(((SolraRel.MessageHandling.OutputMsg)
                        msgH["SV Count (number of SVs used in solution)"]).decodeValue);
                }
                else
                {
                    myplotclass._navAnaData_6701.NumSVsInFix = 0;
                }
            }
            if (myplotclass._navAnaData_6701.Valid)
            {
                
                double r_lat = _plotting1._ref_lat;
                double r_lon = _plotting1._ref_lon;
                double r_alt = _plotting1._ref_alt;
                Analysis.PositionErrorCalc myCalc = new Analysis.PositionErrorCalc();
                myCalc.GetPositionErrorsInMeter(myplotclass._navAnaData_6701.MeasLat, myplotclass._navAnaData_6701.MeasLon
                    , myplotclass._navAnaData_6701.MeasAlt, r_lat, r_lon, r_alt);
                myplotclass._navAnaData_6701.Nav2DPositionError = myCalc.HorizontalError;
                myplotclass._navAnaData_6701.FirstFixVerticalPositionError = myCalc.VerticalErrorInMeter;
                myplotclass._navAnaData_6701.NavVerticalPositionError = myCalc.VerticalErrorInMeter;
            }
        }

        /// <summary>
        /// Splits one comma-separated record. Fields 42, 44 and 43 hold the GPS, GLONASS and SBAS
        /// used-satellite bit masks. An empty string updates nothing. A record with fewer than 45
        /// fields throws IndexOutOfRangeException.
        /// </summary>
        private void processMessage67_01(string rs_msg67_01, ref PlotClass myplotclass)
        {
            if (rs_msg67_01 != string.Empty)
            {
                string[] ErrorHandle = rs_msg67_01.Split(',');

                UInt16 msgoffset = Convert.ToUInt16((ErrorHandle[3]));
                UInt16 GPSSVused = 0;
                UInt32 uiSVused = (UInt32)Convert.ToDouble((ErrorHandle[42]));
                for (int i = 0; i < 32; i++)
                {
                    // Math.Pow(2, i) cast to UInt32 is bit i, so the loop counts the set bits
                    // among bits 0..31. For example, a mask of 0x0B (bits 0, 1 and 3) gives 3.
                    if ((uiSVused & (UInt32)Math.Pow(2, i)) == (UInt32)Math.Pow(2, i))
                    {
                        GPSSVused++;
                    }
                }
                myplotclass._navAnaData_6701.NumGPSSVsInFix_Msg67 = GPSSVused;

                UInt16 GLONASSSVsused = 0;
                UInt32 uiGLONASSSVused = (UInt32)Convert.ToDouble((ErrorHandle[44]));
                // Only bits 0..23 of the GLONASS mask are counted. Any higher bits are ignored.
                for (int i = 0; i < 24; i++)
                {
                    if ((uiGLONASSSVused & (UInt32)Math.Pow(2, i)) == (UInt32)Math.Pow(2, i))
                    {
                        GLONASSSVsused++;
                    }
                }
                myplotclass._navAnaData_6701.NumSVsInFix_Glonass = GLONASSSVsused;

                UInt16 SBASSVsused = 0;
                UInt32 uiSBASSVused = (UInt32)Convert.ToDouble((ErrorHandle[43]));
                // Only bits 0..18 of the SBAS mask are counted.
                for (int i = 0; i < 19; i++)
                {
                    if ((uiSBASSVused & (UInt32)Math.Pow(2, i)) == (UInt32)Math.Pow(2, i))
                    {
                        SBASSVsused++;
                    }
                }
                myplotclass._navAnaData_6701.NumSVsInFix_SBAS = SBASSVsused;
            }
        }

        #endregion



        #region private methods

        /// <summary>
        /// Codes 0, 1, 254 and 255 map to fixed range text. Other codes are decoded as a
        /// high-nibble exponent and a low-nibble fraction: 0.125 * (1 + frac/16) * 2^exp * 0.001.
        /// For example, 0xF0 gives 0.125 * 32768 * 0.001 = "4.096".
        /// </summary>
        private string DecodePreciseTTaccuracy(byte TimeUncert)
        {
            int ExpPart, FracPart;
            string retval = string.Empty;

            switch (TimeUncert)
            {
                case 0:
                    retval = "Acc<0.000125";
                    break;
                case 1:
                    retval = "0.000125<Acc<0.0001328125";
                    break;
                case 254:
                    retval = "7.424<Acc<7.680";
                    break;
                case 255:
                    retval = "Acc>7.679";
                    break;
                default:
                    ExpPart = (TimeUncert >> 4);
                    FracPart = (TimeUncert & 0x0F);
                    retval = string.Format(clsGlobal.MyCulture, "{0:F3}", (0.125 * (1.0 + (FracPart / 16.0)) * ((int)1 << ExpPart) * 0.001));
                    break;
            }
            return retval;
        }

        /// <summary>
        /// Uses the same nibble split as the precise decoder, but on a base of 1, and truncates to
        /// int before formatting. For example, 0x23 gives exp 2 and frac 3, so 1.1875 * 4 = 4.75,
        /// truncated to 4 and shown as "4.000".
        /// </summary>
        private string DecodeCoarseTTaccuracy(byte TimeUncert)
        {
            int ExpPart, FracPart;
            string retval = string.Empty;
            switch (TimeUncert)
            {
                case 0:
                    retval = "Acc<1.0";
                    break;
                case 1:
                    retval = "1.0<Acc<1.0624";
                    break;
                case 254:
                    retval = "59391<Acc<61440.0";
                    break;
                case 255:
                    retval = "Acc>61439";
                    break;
                default:
                    ExpPart = (TimeUncert >> 4);
                    FracPart = (TimeUncert & 0x0F);
                    retval = string.Format(clsGlobal.MyCulture, "{0:F3}", ((int)(1 * (1.0 + (FracPart / 16.0)) * ((int)1 << ExpPart))));
                    break;
            }
            return retval;
        }

        /// <summary>
        /// 0, 254 and 255 return range text before the formula is used. Otherwise the value is
        /// 0.00390625 * 2^exp * (1 + frac/16). For example, 0x48 gives 0.00390625 * 16 * 1.5 =
        /// 0.09375, shown as "0.094".
        /// </summary>
        private string DecodeFTR_Acc(byte FreqAcc)
        {
            byte ExpPart, FracPart;
            double decode_value;
            string retval = string.Empty;

            ExpPart = ((byte)(FreqAcc >> 4));
            FracPart = ((byte)(FreqAcc & 0x0F));

            if (FreqAcc == 0)
            {
                return "Acc<0.00390625";
            }
            if (FreqAcc == 254)
            {
                return "232<Acc<240";
            }
            if (FreqAcc == 255)
            {
                return "Acc>=240";
            }

            // The product goes through float before the F3 formatting, so it carries only float
            // precision.
            decode_value = (float)(0.00390625 * ((int)1 << ExpPart) * (1.0 + (FracPart / 16.0)));
            retval = string.Format(clsGlobal.MyCulture, "{0:F3}", decode_value);
            return retval;
        }

        public ArrayList GetColorTypeNames()
        {
            ArrayList colorfilenames = new ArrayList();
            // Reloads m_XmlFile into m_XMLDocument on every call.
            m_XMLDocument.Load(m_XmlFile);
            XmlNodeList colortypenodes = m_XMLDocument.SelectNodes(@"/colors/colortype");
            try
            {
                foreach (XmlNode xn in colortypenodes)
                {
                    // A colortype element without a name attribute throws NullReferenceException,
                    // which the catch block throws again.
                    colorfilenames.Add(xn.Attributes["name"].Value);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return colorfilenames;
        }

        /// <summary>
        /// Reads whatever m_XMLDocument last loaded. GetColorTypeNames is the method here that
        /// loads it.
        /// </summary>
        public Hashtable GetColors(string colorType)
        {
            string name, value, strErr;
            Hashtable retVal = new Hashtable();
            // colorType is placed inside single quotes in the XPath expression.
            XmlNodeList colortypenode = m_XMLDocument.SelectNodes(@"/colors/colortype[@name='" + colorType + "']/color");
            try
            {
                foreach (XmlNode xn in colortypenode)
                {
                    name = xn.Attributes["name"].Value;
                    value = xn.Attributes["value"].Value;
                    // A duplicate color name makes Hashtable.Add throw. The catch then shows a
                    // message box and returns the colors added so far.
                    retVal.Add(name, value);
                }
            }
            catch (Exception e)
            {
                strErr = "Get Colors: " + e.Message;
                System.Windows.Forms.MessageBox.Show(strErr, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retVal;
        }


        /// <summary>
        /// The order btn1 to btn14 is the order of the array returned.
        /// </summary>
        private Color[] getSVinFixColor()
        {
            List<Color> lColors = new List<Color>
            {
                btn1.BackColor
                ,btn2.BackColor
                ,btn3.BackColor
                ,btn4.BackColor
                ,btn5.BackColor
                ,btn6.BackColor
                ,btn7.BackColor
                ,btn8.BackColor
                ,btn9.BackColor
                ,btn10.BackColor
                ,btn11.BackColor
                ,btn12.BackColor
                ,btn13.BackColor
                ,btn14.BackColor
            };
            return lColors.ToArray();
        }


        /// <summary>
        /// The array order is msg2, msg41, msg67, msg69.
        /// </summary>
        private Color[] getProtocolColors()
        {
            List<Color> lColors = new List<Color>
            {
                button_msg2.BackColor
                ,button_msg41.BackColor
                ,button_msg67.BackColor
                ,button_msg69.BackColor
            };
            return lColors.ToArray();
        }

        private Color getCurrentProtocolColor()
        {
            if (_msgtoPlot == MsgToPlot.Msg2)
            {
                return button_msg2.BackColor;
            }
            else if (_msgtoPlot == MsgToPlot.Msg41)
            {
                return button_msg41.BackColor;
            }
            else if (_msgtoPlot == MsgToPlot.Msg6701)
            {
                return button_msg67.BackColor;
            }
            else if (_msgtoPlot == MsgToPlot.Msg69)
            {
                return button_msg69.BackColor;
            }
            else
            {
                // Any other value falls back to the msg2 color.
                return button_msg2.BackColor;
            }
        }


        /// <summary>
        /// Each bin excludes its lower bound and includes its upper bound, so 8.0 maps to
        /// button_0To8 and 8.01 maps to button_8To10. Values from 0 up to 0.0001 take the first
        /// branch. Negative values and NaN match no branch and stay Color.Green.
        /// </summary>
        private Color getcnoColor(float cno)
        {
            Color valColor = Color.Green;

            // Tested first, so values just above zero go to button_0To0 and not to button_0To8.
            if (cno >= 0.0f && cno < 0.0001)
            {
                valColor = button_0To0.BackColor;
            }
            else if (cno > 0.0f && cno <= 8.0f)
            {
                valColor = button_0To8.BackColor;
            }
            else if (cno > 8.0f && cno <= 10.0f)
            {
                valColor = button_8To10.BackColor;
            }
            else if (cno > 10.0f && cno <= 12.0f)
            {
                valColor = button_10To12.BackColor;
            }
            else if (cno > 12.0f && cno <= 14.0f)
            {
                valColor = button_12To14.BackColor;
            }
            else if (cno > 14.0f && cno <= 16.0f)
            {
                valColor = button_14To16.BackColor;
            }
            else if (cno > 16.0f && cno <= 18.0f)
            {
                valColor = button_16To18.BackColor;
            }
            else if (cno > 18.0f && cno <= 20.0f)
            {
                valColor = button_18To20.BackColor;
            }
            else if (cno > 20.0f && cno <= 22.0f)
            {
                valColor = button_20To22.BackColor;
            }
            else if (cno > 22.0f && cno <= 24.0f)
            {
                valColor = button_22To24.BackColor;
            }
            else if (cno > 24.0f && cno <= 26.0f)
            {
                valColor = button_24To26.BackColor;
            }
            else if (cno > 26.0f && cno <= 28.0f)
            {
                valColor = button_26To28.BackColor;
            }
            else if (cno > 28.0f && cno <= 30.0f)
            {
                valColor = button_28To30.BackColor;
            }
            else if (cno > 30.0f && cno <= 32.0f)
            {
                valColor = button_30To32.BackColor;
            }
            else if (cno > 32.0f && cno <= 34.0f)
            {
                valColor = button_32To34.BackColor;
            }
            else if (cno > 34.0f && cno <= 36.0f)
            {
                valColor = button_34To36.BackColor;
            }
            else if (cno > 36.0f && cno <= 38.0f)
            {
                valColor = button_36To38.BackColor;
            }
            else if (cno > 38.0f && cno <= 40.0f)
            {
                valColor = button_38To40.BackColor;
            }
            else if (cno > 40.0f && cno <= 42.0f)
            {
                valColor = button_40To42.BackColor;
            }
            else if (cno > 42.0f && cno <= 44.0f)
            {
                valColor = button_42To44.BackColor;
            }
            else if (cno > 44.0f && cno <= 46.0f)
            {
                valColor = button_44To46.BackColor;
            }
            else if (cno > 46.0f && cno <= 48.0f)
            {
                valColor = button_46To48.BackColor;
            }
            else if (cno > 48.0f && cno <= 50.0f)
            {
                valColor = button_48To50.BackColor;
            }
            else if (cno > 50.0f)
            {
                valColor = button_50To.BackColor;
            }
            return valColor;
        }

        #endregion
    }
}
