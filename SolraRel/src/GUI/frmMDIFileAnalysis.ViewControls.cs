/*
 * Fills the background colors of the form's legend buttons from palettes named byProtocol,
 * byNumSVsinFix, bySV and byCNO, and lets the user repick any of those colors through a shared
 * color dialog. Each palette value is a comma-separated R,G,B string turned into a Color by
 * colorFromRGBString, and palette keys without a matching case are ignored. Each display-mode
 * radio handler stores its mode in _dspMode and then calls switchViews, which reads that field to
 * hide every mode's controls, show the chosen mode's controls and set the toolbar buttons. The
 * message and CDF radio handlers recompute _msgtoPlot, _isNavCDFOn and _isOverlayCDFOn from the
 * current Checked states. The percentile helpers parse three combo boxes per group and return
 * false after a message box when a parse fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SolraRel.GUI
{
    public partial class frmMDIFileAnalysis : Form
    {
        /// <summary>
        /// Applies the byProtocol palette to the four message legend buttons. The foreach casts
        /// each key to String, so a non-string key would throw InvalidCastException here. Keys are
        /// matched exactly and case-sensitively, and a key with no case changes nothing. Each key
        /// maps to a different button, so the Hashtable's unspecified enumeration order does not
        /// change the result.
        /// </summary>
        private void setProtocolBtnsColor()
        {
            Hashtable colorPallete = GetColors("byProtocol");
            foreach (String strKey in colorPallete.Keys)
            {
                switch (strKey)
                {
                    case "SSB(002)":
                        // A palette value such as "255,0,0" becomes opaque red here. An unparsable
                        // value still yields a Color (the default one) after colorFromRGBString
                        // shows its message box, and that Color is assigned anyway.
                        button_msg2.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SSB(041)":
                        button_msg41.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "OSP(067)":
                        button_msg67.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "OSP(069)":
                        button_msg69.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Applies the byNumSVsinFix palette with button numbers one above the key's number: "0 sv"
        /// colors btn1 and in general "N sv" colors btn(N+1), so "13 sv" lands on btn14. Only keys
        /// "0 sv" through "13 sv" are handled; a key such as "14 sv" falls to default and is
        /// skipped.
        /// </summary>
        private void setSVinFixBtnsColor()
        {
            {
                Hashtable colorPallete = GetColors("byNumSVsinFix");
                foreach (String strKey in colorPallete.Keys)
                {
                    switch (strKey)
                    {
                        case "0 sv":
                            btn1.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                            break;
                        case "1 sv":
                            btn2.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                            break;
                        case "2 sv":
                            btn3.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                            break;
                        case "3 sv":
                            btn4.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                            break;
                        case "4 sv":
                            btn5.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                            break;
                        case "5 sv":
                            btn6.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                            break;
                        case "6 sv":
                            btn7.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                            break;
                        case "7 sv":
                            btn8.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                            break;
                        case "8 sv":
                            btn9.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                            break;
                        case "9 sv":
                            btn10.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                            break;
                        case "10 sv":
                            btn11.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                            break;
                        case "11 sv":
                            btn12.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                            break;
                        case "12 sv":
                            btn13.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                            break;
                        case "13 sv":
                            btn14.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the bySV palette to three button groups using the same exact-key lookup. "SV1"
        /// to "SV32" map one-to-one onto button_SV1 to button_SV32. The paired keys "GLO1/GLO70" to
        /// "GLO24/GLO93" map onto button_GLO1 to button_GLO24. "SBAS122" to "SBAS138" map onto the
        /// SBAS button with the same number.
        /// </summary>
        private void setSVBtnsColor()
        {
            Hashtable colorPallete = GetColors("bySV");
            foreach (String strKey in colorPallete.Keys)
            {
                switch (strKey)
                {
                    case "SV1":
                        button_SV1.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV2":
                        button_SV2.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV3":
                        button_SV3.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV4":
                        button_SV4.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV5":
                        button_SV5.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV6":
                        button_SV6.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV7":
                        button_SV7.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV8":
                        button_SV8.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV9":
                        button_SV9.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV10":
                        button_SV10.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV11":
                        button_SV11.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV12":
                        button_SV12.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV13":
                        button_SV13.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV14":
                        button_SV14.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV15":
                        button_SV15.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV16":
                        button_SV16.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV17":
                        button_SV17.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV18":
                        button_SV18.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV19":
                        button_SV19.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV20":
                        button_SV20.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV21":
                        button_SV21.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV22":
                        button_SV22.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV23":
                        button_SV23.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV24":
                        button_SV24.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV25":
                        button_SV25.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV26":
                        button_SV26.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV27":
                        button_SV27.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV28":
                        button_SV28.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV29":
                        button_SV29.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV30":
                        button_SV30.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV31":
                        button_SV31.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SV32":
                        button_SV32.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    // Each GLO key holds two numbers, and the second is the first plus 69, e.g.
                    // "GLO5/GLO74". The whole string must match, so a palette key of just "GLO5"
                    // would fall to default and leave button_GLO5 unchanged.
                    case "GLO1/GLO70":
                        button_GLO1.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO2/GLO71":
                        button_GLO2.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO3/GLO72":
                        button_GLO3.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO4/GLO73":
                        button_GLO4.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO5/GLO74":
                        button_GLO5.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO6/GLO75":
                        button_GLO6.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO7/GLO76":
                        button_GLO7.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO8/GLO77":
                        button_GLO8.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO9/GLO78":
                        button_GLO9.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO10/GLO79":
                        button_GLO10.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO11/GLO80":
                        button_GLO11.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO12/GLO81":
                        button_GLO12.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO13/GLO82":
                        button_GLO13.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO14/GLO83":
                        button_GLO14.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO15/GLO84":
                        button_GLO15.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO16/GLO85":
                        button_GLO16.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO17/GLO86":
                        button_GLO17.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO18/GLO87":
                        button_GLO18.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO19/GLO88":
                        button_GLO19.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO20/GLO89":
                        button_GLO20.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO21/GLO90":
                        button_GLO21.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO22/GLO91":
                        button_GLO22.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO23/GLO92":
                        button_GLO23.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "GLO24/GLO93":
                        button_GLO24.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    // This key has a case but assigns nothing, so its palette entry is read and
                    // has no effect on any button.
                    case "SBAS121":
                        break;
                    case "SBAS122":
                        button_SBAS122.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SBAS123":
                        button_SBAS123.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SBAS124":
                        button_SBAS124.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SBAS125":
                        button_SBAS125.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SBAS126":
                        button_SBAS126.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SBAS127":
                        button_SBAS127.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SBAS128":
                        button_SBAS128.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SBAS129":
                        button_SBAS129.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SBAS130":
                        button_SBAS130.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SBAS131":
                        button_SBAS131.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SBAS132":
                        button_SBAS132.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SBAS133":
                        button_SBAS133.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SBAS134":
                        button_SBAS134.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SBAS135":
                        button_SBAS135.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SBAS136":
                        button_SBAS136.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SBAS137":
                        button_SBAS137.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "SBAS138":
                        button_SBAS138.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Applies the byCNO palette to the range buttons. An inner key "cnoAtoB" colors
        /// button_AToB; for example, "cno14to16" colors button_14To16. The two end keys differ:
        /// "cno0" colors button_0To0 and "cno50" colors button_50To.
        /// </summary>
        private void setCNOBtnsColor()
        {
            Hashtable colorPallete = GetColors("byCNO");
            foreach (String strKey in colorPallete.Keys)
            {
                switch (strKey)
                {
                    case "cno0":
                        button_0To0.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno0to8":
                        button_0To8.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno8to10":
                        button_8To10.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno10to12":
                        button_10To12.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno12to14":
                        button_12To14.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno14to16":
                        button_14To16.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno16to18":
                        button_16To18.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno18to20":
                        button_18To20.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno20to22":
                        button_20To22.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno22to24":
                        button_22To24.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno24to26":
                        button_24To26.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno26to28":
                        button_26To28.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno28to30":
                        button_28To30.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno30to32":
                        button_30To32.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno32to34":
                        button_32To34.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno34to36":
                        button_34To36.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno36to38":
                        button_36To38.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno38to40":
                        button_38To40.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno40to42":
                        button_40To42.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno42to44":
                        button_42To44.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno44to46":
                        button_44To46.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno46to48":
                        button_46To48.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno48to50":
                        button_48To50.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    case "cno50":
                        button_50To.BackColor = colorFromRGBString((string)colorPallete[strKey]);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Parses an "R,G,B" string into an opaque Color. Splitting on commas gives the parts, and
        /// parts after the third are ignored. Convert.ToInt32 accepts surrounding whitespace, so
        /// "255, 128, 0" gives r=255, g=128, b=0. Color.FromArgb(r, g, b) sets alpha to 255.
        /// </summary>
        private Color colorFromRGBString(string str_rgb)
        {
            // Starts as default(Color), which is the value returned when parsing fails.
            Color cl = new Color();
            // Several failures land in the catch below. A null string throws
            // NullReferenceException, and fewer than three parts throws IndexOutOfRangeException.
            // Non-numeric text throws FormatException, and a number too large for an int throws
            // OverflowException. A component outside 0 to 255 makes Color.FromArgb throw
            // ArgumentException.
            try
            {
                string[] rgb = str_rgb.Split(',');
                int r = Convert.ToInt32(rgb[0]);
                int g = Convert.ToInt32(rgb[1]);
                int b = Convert.ToInt32(rgb[2]);
                cl = Color.FromArgb(r, g, b);
            }
            catch (Exception ex)
            {
                // Each failure shows its own modal message box. A palette with several bad values
                // therefore produces one dialog per bad entry while a set*BtnsColor loop is
                // running.
                MessageBox.Show("convert rgb strign to color:  " + ex.ToString());
            }
            // When parsing fails, the value returned is still the default Color from the first
            // line, not null, so callers assign it without a check.
            return cl;
        }


        /// <summary>
        /// CheckedChanged fires both for the radio button that becomes checked and for the one that
        /// loses its check. The Checked test makes only the newly selected mode act, so a switch
        /// does its work once.
        /// </summary>
        private void radioButton_Nav_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Nav.Checked)
            {
                // _dspMode must be assigned before switchViews, because switchViews reads it to
                // pick the controls to show and the toolbar buttons to enable; reversing the order
                // would rebuild the previous mode's layout.
                _dspMode = displayMode.NavAccu;
                // Brings this mode's tab to the front. The SVTraj, SVTracked, SVStats, LocMap and
                // GoogleMap handlers select no tab, so in those modes the tab stays on whatever
                // was last selected.
                tabControl1.SelectTab(tabPage_NavColor);
                switchViews();
            }
        }

        private void radioButton_AvgCNO_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_AvgCNO.Checked)
            {
                // EnableUIControls does not list the power chart, so its visibility is set here by
                // hand. The SVTraj, SVTracked, SVStats, LocMap and GoogleMap handlers also hide
                // it, and the PowerMeasurement handler shows it.
                PowerMeasurementChart.Visible = false;
                _dspMode = displayMode.AvgCNO;
                tabControl1.SelectTab(tabPage_cnoColor);
                switchViews();
            }
        }

        private void radioButton_SVTraj_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_SVTraj.Checked)
            {
                PowerMeasurementChart.Visible = false;
                _dspMode = displayMode.SVTraj;
                switchViews();
                // switchViews only changes visibility, so this Invalidate asks for a fresh paint
                // of the panel for the newly chosen mode.
                splitContainer2.Panel1.Invalidate();
            }
        }

        private void radioButton_SVTracked_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_SVTracked.Checked)
            {
                PowerMeasurementChart.Visible = false;
                _dspMode = displayMode.SVTracked;
                switchViews();
            }
        }

        private void radioButton_SVStats_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_SVStats.Checked)
            {
                PowerMeasurementChart.Visible = false;
                _dspMode = displayMode.SVStats;
                switchViews();
            }
        }

        private void radioButton_LocMap_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_LocMap.Checked)
            {
                PowerMeasurementChart.Visible = false;
                _dspMode = displayMode.LocMap;
                switchViews();
                // Same repaint request as in the SVTraj handler. LocMap and SVTraj list the same
                // two containers, so switching between them keeps the panel's layout and only its
                // drawing has to change.
                splitContainer2.Panel1.Invalidate();
            }
        }

        private void radioButton_GoogleMap_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_GoogleMap.Checked)
            {
                PowerMeasurementChart.Visible = false;
                _dspMode = displayMode.GoogleMap;
                switchViews();
                // The track drawn depends on _msgtoPlot: Msg41, Msg69 and Msg6701 each pass their
                // own data set from _plotting1. Msg2, or any other value, draws no track and
                // leaves the browser content as it was.
                if (_msgtoPlot == MsgToPlot.Msg41)
                    creatGoogleMap_Track(_plotting1._navPlotData_41);
                else if (_msgtoPlot == MsgToPlot.Msg69)
                    creatGoogleMap_Track(_plotting1._navPlotData_69);
                else if (_msgtoPlot == MsgToPlot.Msg6701)
                    creatGoogleMap_Track(_plotting1._navPlotData_6701);
            }
        }

        private void radioButton_PowerMeasurement_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_PowerMeasurement.Checked)
            {
                // This is the only handler that makes the chart visible. The other mode handlers,
                // apart from the NavAccu one, set it back to hidden.
                PowerMeasurementChart.Visible = true;
                _dspMode = displayMode.PowerMeasurement;
                tabControl1.SelectTab(tabPage_PowMeasure);
                switchViews();
            }
        }

        /// <summary>
        /// All four toolbar states are rederived from _dspMode on every call. ClearGraph is enabled
        /// only in NavAccu and SVTracked, and Map, StreetView and Track are enabled only in
        /// GoogleMap. For example, in LocMap all four end up disabled.
        /// </summary>
        private void updatestripbuttonStatus_PerDspMode()
        {
            // stripbutton
            if (_dspMode == displayMode.NavAccu || _dspMode == displayMode.SVTracked)
                toolStripButton_ClearGraph.Enabled = true;
            else
                toolStripButton_ClearGraph.Enabled = false;

            if (_dspMode == displayMode.GoogleMap)
            {
                toolStripButton_Map.Enabled = true;
                toolStripButton_StreetView.Enabled = true;
                toolStripButton_Track.Enabled = true;
            }
            else
            {
                toolStripButton_Map.Enabled = false;
                toolStripButton_StreetView.Enabled = false;
                toolStripButton_Track.Enabled = false;
            }
        }

        /// <summary>
        /// Both steps use the current _dspMode, so callers set that field first.
        /// </summary>
        private void switchViews()
        {
            EnableUIControls(_dspMode);
            updatestripbuttonStatus_PerDspMode();
        }

        /// <summary>
        /// Shows only the controls listed for dspMode. The map is rebuilt on every call and seeded
        /// with an empty list for every displayMode value. Because of that seeding, the indexer
        /// never throws KeyNotFoundException, even for modes with no controls such as AvgCNO and
        /// PowerMeasurement.
        /// </summary>
        private void EnableUIControls(displayMode dspMode)
        {
            Dictionary<displayMode, List<Control>> modeControls = new Dictionary<displayMode, List<Control>>();
            foreach (displayMode dMode in Enum.GetValues(typeof(displayMode)))
                modeControls.Add(dMode, new List<Control>());

            // splitContainer2, splitContainer5 and the stats grid each appear in more than one
            // mode's list. That overlap is the reason every list is hidden before the chosen one
            // is shown.
            modeControls[displayMode.NavAccu].AddRange(new Control[] { splitContainer2, splitContainer5, splitContainerMain, label_2DAccuracyInfo });
            modeControls[displayMode.SVStats].AddRange(new Control[] { splitContainer2, splitContainer5, _SatelliteStatsDataGridView });
            modeControls[displayMode.SVTracked].AddRange(new Control[] { splitContainer4, _SatelliteStatsDataGridView });
            modeControls[displayMode.AvgCNO].AddRange(new Control[] { });
            modeControls[displayMode.GoogleMap].AddRange(new Control[] { webBrowser1 });
            modeControls[displayMode.LocMap].AddRange(new Control[] { splitContainer2, splitContainer5 });
            modeControls[displayMode.SVTraj].AddRange(new Control[] { splitContainer2, splitContainer5 });
            modeControls[displayMode.PowerMeasurement].AddRange(new Control[] { });

            // Hiding every listed control first and then showing the chosen ones makes a shared
            // control end up visible whenever the target mode lists it. Going from SVStats to
            // LocMap, splitContainer2, splitContainer5 and the grid are hidden, then the two
            // containers are shown again, so only the grid stays hidden. Swapping the two loops
            // would hide the shared containers. Controls in no list are never touched.
            foreach (displayMode dMode in modeControls.Keys)
                foreach (Control control in modeControls[dMode])
                    control.Visible = false;

            // For AvgCNO and PowerMeasurement this list is empty, so every control named in the
            // map stays hidden in those modes.
            foreach (Control control in modeControls[dspMode])
                control.Visible = true;
        }


        /// <summary>
        /// Shows or hides label_AvgCNOStats, button_Refresh_SVCNO and richTextBox_CnoStats
        /// together: true shows all three and false hides all three.
        /// </summary>
        private void updateSVCNOVisibility(bool status)
        {
            label_AvgCNOStats.Visible = status;
            button_Refresh_SVCNO.Visible = status;
            richTextBox_CnoStats.Visible = status;
        }

        /// <summary>
        /// There is no Checked test here, so this runs both for the button that lost the check and
        /// for the one that gained it. updateMsgtoPlottype reads the current Checked states, so
        /// both runs reach the same _msgtoPlot, and updateSVListOnOverlayGUI is simply called
        /// twice.
        /// </summary>
        private void radioButton_Msg4_CheckedChanged(object sender, EventArgs e)
        {
            updateMsgtoPlottype();
            // Runs after _msgtoPlot has been refreshed, so the SV list update sees the new message
            // choice.
            updateSVListOnOverlayGUI();
        }

        private void radioButton_Msg69_CheckedChanged(object sender, EventArgs e)
        {
            updateMsgtoPlottype();
            updateSVListOnOverlayGUI();
        }

        private void radioButton_Msg67_CheckedChanged(object sender, EventArgs e)
        {
            updateMsgtoPlottype();
            updateSVListOnOverlayGUI();
        }

        private void radioButton_Msg2_CheckedChanged(object sender, EventArgs e)
        {
            updateMsgtoPlottype();
            updateSVListOnOverlayGUI();
        }

        /// <summary>
        /// Picks the first checked button in the order Msg69, Msg41, Msg67_1, Msg2. If none is
        /// checked, _msgtoPlot keeps its earlier value. For example, this happens right after
        /// updateMsgStatusPerAvailability unchecks a message whose file is missing.
        /// </summary>
        private void updateMsgtoPlottype()
        {
            if (radioButton_Msg69.Checked)
                _msgtoPlot = MsgToPlot.Msg69;
            else if (radioButton_Msg41.Checked)
                _msgtoPlot = MsgToPlot.Msg41;
            else if (radioButton_Msg67_1.Checked)
                _msgtoPlot = MsgToPlot.Msg6701;
            else if (radioButton_Msg2.Checked)
                _msgtoPlot = MsgToPlot.Msg2;
        }

        /// <summary>
        /// Like the message handlers, this fires for both the checked and the unchecked button. The
        /// status is read from the buttons' current state, so both runs agree.
        /// </summary>
        private void radioButton_CDFON_CheckedChanged(object sender, EventArgs e)
        {
            updateNavCDFStatus();
        }

        private void radioButton_CDFOFF_CheckedChanged(object sender, EventArgs e)
        {
            updateNavCDFStatus();
        }

        private void radioButton_OverlayCDFOn_CheckedChanged(object sender, EventArgs e)
        {
            updateOverlayCDFStatus();
        }

        private void radioButton_OverlayCDFOff_CheckedChanged(object sender, EventArgs e)
        {
            updateOverlayCDFStatus();
        }

        /// <summary>
        /// Leaves _isNavCDFOn unchanged when neither button is checked, the same way
        /// updateMsgtoPlottype keeps _msgtoPlot.
        /// </summary>
        private void updateNavCDFStatus()
        {
            if (radioButton_NavCDFON.Checked)
                _isNavCDFOn = true;
            else if (radioButton_NavCDFOFF.Checked)
                _isNavCDFOn = false;
        }

        /// <summary>
        /// Same rule for the overlay pair: neither button checked leaves _isOverlayCDFOn as it was.
        /// </summary>
        private void updateOverlayCDFStatus()
        {
            if (radioButton_OverlayCDFOn.Checked)
                _isOverlayCDFOn = true;
            else if (radioButton_OverlayCDFOff.Checked)
                _isOverlayCDFOn = false;
        }

        private bool updateNavCDFPercentileValues()
        {
            try
            {
                // The fields are assigned one by one. If the second or third box fails, the
                // earlier fields already hold their new values when false is returned.
                _navPercentile1 = Convert.ToDouble(comboBox_NavCDF1.Text);
                _navPercentile2 = Convert.ToDouble(comboBox_NavCDF2.Text);
                _navPercentile3 = Convert.ToDouble(comboBox_NavCDF3.Text);
            }
            catch
            {
                // A single message covers all three boxes, so it does not say which one failed.
                MessageBox.Show("Invalid nav CDF percentile(s)");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same parsing, partial-update behavior and false-on-failure rule as
        /// updateNavCDFPercentileValues, applied to the overlay boxes and fields.
        /// </summary>
        private bool updateOverlayCDFPercentileValues()
        {
            try
            {
                _overlayPercentile1 = Convert.ToDouble(comboBox_OverlayCDF1.Text);
                _overlayPercentile2 = Convert.ToDouble(comboBox_OverlayCDF2.Text);
                _overlayPercentile3 = Convert.ToDouble(comboBox_OverlayCDF3.Text);
            }
            catch
            {
                MessageBox.Show("Invalid overlay CDF percentile(s)");
                return false;
            }
            return true;
        }

        #region Message Radio Buttons

        /// <summary>
        /// Enables each message radio button only when its data file exists. File.Exists returns
        /// false rather than throwing for a null or invalid path, so a path that was never set
        /// simply disables the button. The Msg2 button is not touched here.
        /// </summary>
        private void updateMsgStatusPerAvailability()
        {
            // msg41
            if (File.Exists(_plotting1._filePath_41))
                radioButton_Msg41.Enabled = true;
            else
            {
                radioButton_Msg41.Enabled = false;
                // Unchecking a checked button raises its CheckedChanged handler, which recomputes
                // _msgtoPlot; since nothing is checked then, _msgtoPlot keeps its old value.
                radioButton_Msg41.Checked = false;
            }

            // msg69
            if (File.Exists(_plotting1._filePath_69))
                radioButton_Msg69.Enabled = true;
            else
            {
                radioButton_Msg69.Enabled = false;
                radioButton_Msg69.Checked = false;
            }

            // msg67(1)
            if (File.Exists(_plotting1._filePath_6701))
                radioButton_Msg67_1.Enabled = true;
            else
            {
                radioButton_Msg67_1.Enabled = false;
                radioButton_Msg67_1.Checked = false;
            }
            // The SV list is cleared every time, even when all three files exist.
            listBox_SVs.Items.Clear();
        }

        /// <summary>
        /// Reads the version only when myplotclass._filePath_SWVersion names an existing file;
        /// otherwise myplotclass is left as it was.
        /// </summary>
        private void updateVersionPerFileChange(ref PlotClass myplotclass)
        {
            if (!File.Exists(myplotclass._filePath_SWVersion))
                return;

            // The ref parameter is passed straight through, so any change getSWVersionFromFile
            // makes to the reference reaches the caller.
            getSWVersionFromFile(ref myplotclass);
        }

        #endregion

        #region Clear Zedgraph
        /// <summary>
        /// updatestripbuttonStatus_PerDspMode enables this button only in NavAccu and SVTracked
        /// modes.
        /// </summary>
        private void toolStripButton_ClearGraph_Click(object sender, EventArgs e)
        {
            clearZedGraphs();
        }
        #endregion

        #region SV Color Group Button Events

        /// <summary>
        /// Opens the shared colorDialog1 modally. Only OK changes the button's BackColor and
        /// repaints splitContainer3.Panel2; Cancel leaves both unchanged. ColorDialog keeps its
        /// last choice in Color, so the dialog opens preset to the last color picked for any
        /// button, not to the clicked button's current color.
        /// </summary>
        private void setButtonColorFromDialog(Button myButton)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // In this code the legend color lives only in the button's BackColor. That is the
                // same property the set*BtnsColor methods fill from the palettes, so a later
                // palette load overwrites a hand-picked color.
                myButton.BackColor = colorDialog1.Color;
                // Invalidate queues a repaint so the panel is redrawn after the color change.
                splitContainer3.Panel2.Invalidate();
            }
        }

        /// <summary>
        /// Each click handler passes its own button. btn1 is the "0 sv" entry of the byNumSVsinFix
        /// palette, following the one-up mapping in setSVinFixBtnsColor.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(btn1);
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(btn2);
        }

        private void btn3_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(btn3);
        }

        private void btn4_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(btn4);
        }

        private void btn5_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(btn5);
        }

        private void btn6_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(btn6);
        }

        private void btn7_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(btn7);
        }

        private void btn8_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(btn8);
        }

        private void btn9_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(btn9);
        }

        private void btn10_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(btn10);
        }

        private void btn11_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(btn11);
        }

        private void btn12_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(btn12);
        }

        private void btn13_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(btn13);
        }

        private void btn14_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(btn14);
        }

        /// <summary>
        /// The four message buttons here are the ones keyed "SSB(002)", "SSB(041)", "OSP(067)" and
        /// "OSP(069)" in setProtocolBtnsColor.
        /// </summary>
        private void button_msg2_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_msg2);
        }

        private void button_msg41_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_msg41);
        }

        private void button_msg67_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_msg67);
        }

        private void button_msg69_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_msg69);
        }

        /// <summary>
        /// The range buttons from here on are the ones filled from the byCNO palette; button_0To0
        /// takes the "cno0" entry.
        /// </summary>
        private void button_0To0_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_0To0);
        }

        private void button_0To8_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_0To8);
        }

        private void button_8To10_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_8To10);
        }

        private void button_10To12_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_10To12);
        }

        private void button_12To14_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_12To14);
        }

        private void button_14To16_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_14To16);
        }

        private void button_16To18_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_16To18);
        }

        private void button_18To20_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_18To20);
        }

        private void button_20To22_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_20To22);
        }

        private void button_22To24_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_22To24);
        }

        private void button_24To26_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_24To26);
        }

        private void button_26To28_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_26To28);
        }

        private void button_28To30_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_28To30);
        }

        private void button_30To32_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_30To32);
        }

        private void button_32To34_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_32To34);
        }

        private void button_34To36_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_34To36);
        }

        private void button_36To38_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_36To38);
        }

        private void button_38To40_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_38To40);
        }

        private void button_40To42_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_40To42);
        }

        private void button_42To44_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_42To44);
        }

        private void button_44To46_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_44To46);
        }

        private void button_46To48_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_46To48);
        }

        private void button_48To50_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_48To50);
        }

        /// <summary>
        /// button_50To takes the "cno50" entry, the upper end of the byCNO ranges.
        /// </summary>
        private void button_50To_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_50To);
        }

        /// <summary>
        /// Same pattern for button_SV1, the button filled from the "SV1" key of the bySV palette.
        /// </summary>
        private void button_SV1_Click(object sender, EventArgs e)
        {
            setButtonColorFromDialog(button_SV1);
        }
        #endregion
    }
}
