/*
 * Builds the satellite-tracking charts, the map views and the side list boxes of the file-analysis
 * form from parsed plot data. The PRN-based charting splits tracked satellites between two point
 * charts. The three map methods either open a query URL or write an HTML page under the
 * InstalledDirectory app setting and point webBrowser1 at it. The toolbar handlers and paint
 * handlers first call updateMsgtoPlottype so _msgtoPlot is current, then pick the matching data
 * set from _plotting1. Errors from file and browser work are shown in a message box instead of
 * being thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using SolraRel.Utilities;
using System.Configuration;
using System.Text.RegularExpressions;
using SolraRel.General;
using SolraRel.Communication;
using System.Windows.Forms.DataVisualization.Charting;
using SolraRel.Data;
using System.Drawing;

using System.Linq;
using System.Globalization;

namespace SolraRel.GUI
{
    public partial class frmMDIFileAnalysis : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds both SV-tracked charts from scratch: SVTracked1 gets PRNs up to MAX_SVID_GPS,
        /// and SVTracked2 gets the GLONASS, WAAS-range, SBAS and QZSS satellites. Each satellite
        /// gets one point per sample whose C/N0 value is above 1, with a yellow callout on its
        /// first point in the second chart.
        /// </summary>
        private void createchart_SVTrackedvsTime(DataForPlotting dataforPlot)
        {
            // Series and annotations are cleared first so a second call does not stack points or
            // callouts from the previous file on top of the new ones.
            this.SVTracked1.Series.Clear();
            this.SVTracked1.Series.Add("Series1");
            this.SVTracked1.Series["Series1"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            this.SVTracked1.Annotations.Clear();

            this.SVTracked2.Series.Clear();
            this.SVTracked2.Series.Add("Series1");
            this.SVTracked2.Series["Series1"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            this.SVTracked2.Annotations.Clear();
            this.SVTracked2.Series[0].Color = Color.Purple;

            // The X axis is either a 1-based sample index or the time-of-week values, and the
            // titles set here must match the X values chosen further down.
            if (_isPlotBySequenceNum)
            {
                this.SVTracked1.Titles[0].Text = "GPS SVs Tracked Vs Sequence";
                this.SVTracked1.ChartAreas[0].AxisX.Title = "Sequence Num";

                this.SVTracked2.Titles[0].Text = "GLO/SBAS/QZSS SVs Tracked Vs Sequence";
                this.SVTracked2.ChartAreas[0].AxisX.Title = "Sequence Num";
            }
            else
            {
                this.SVTracked1.Titles[0].Text = "GPS SVs Tracked Vs Time";
                this.SVTracked1.ChartAreas[0].AxisX.Title = "Time Of Week (Sec.)";

                this.SVTracked2.Titles[0].Text = "GLO/SBAS/QZSS SVs Tracked Vs Time";
                this.SVTracked2.ChartAreas[0].AxisX.Title = "Time Of Week (Sec.)";
            }

            this.SVTracked1.ChartAreas[0].AxisY.Title = "GPS SVs Tracked";
            this.SVTracked2.ChartAreas[0].AxisY.Title = "GLO/SBAS/QZSS SVs Tracked";

            int numTrackedSV = 0;
            int numTows = 0;
            // The SV count indexes SVTrkr.SVIDs, SVTrkr.SVFreq and cnos in parallel, and the
            // sample count bounds the inner loop over tows.
            numTrackedSV = dataforPlot.GetNumTrackedSVs();
            numTows = dataforPlot.GetNumSamplesTrackVsTimePlot();

            List<double> zero_tows = new List<double>();
            List<double> zero_svs = new List<double>();
            // With no samples the method stops after resetting titles, leaving both charts empty
            // but labelled.
            if (numTows <= 0) return;

            // zero_tows and zero_svs hold the points for one satellite at a time and are emptied
            // at the end of each pass.
            for (int i = 0; i < numTrackedSV; i++)
            {
                int svprn = dataforPlot.SVTrkr.SVIDs[i];
                bool isGlonass = false;
                bool isSBASGal = false;
                bool isSBASWaas = false;
                bool isQZSS = false;
                // The checks run in this order and only the first match sets a flag, so a PRN
                // matching GLONASS is never treated as SBAS or QZSS; a PRN matching none is
                // plotted by its own value.
                if (clsGlobal.IsPrnGlonass((byte)svprn))
                {
                    isGlonass = true;
                }
                else if ((svprn >= 70) && (svprn <= 83))
                {
                    isSBASWaas = true;
                }

                else if (svprn >= clsGlobal.MIN_SVID_SBAS && svprn <= clsGlobal.MAX_SVID_SBAS)
                {
                    isSBASGal = true;
                }
                else if (svprn >= clsGlobal.MIN_SVID_QZSS && svprn <= clsGlobal.MAX_SVID_QZSS)
                {
                    isQZSS = true;
                }
                // The frequency value is only used in the GLONASS callout text.
                int svFreq = dataforPlot.SVTrkr.SVFreq[i];

                for (int j = 0; j < numTows; j++)
                {
                    // cnos[i] may hold fewer entries than numTows, so the length check comes
                    // first; samples with C/N0 of 1 or less are treated as not tracked and add no
                    // point.
                    if (dataforPlot.cnos[i].Count > j && dataforPlot.cnos[i][j] > 1) // Add this check as it may go out of bounds
                    {
                        // In sequence mode the X value is j + 1, so the first sample plots at 1
                        // rather than 0.
                        if (_isPlotBySequenceNum)
                        {
                            zero_tows.Add(j + 1);
                        }
                        else
                        {
                            zero_tows.Add(dataforPlot.tows[j]);
                        }

                        if (isGlonass)
                        {
                            // For glonass; plot the SV number as a "slot" number rather than PRN
                            zero_svs.Add(clsGlobal.GlonassPrnToSlot((byte)svprn));
                        }

                        else if (isSBASWaas)
                        {
                            // A WAAS-range PRN is offset by 77, so PRN 75 plots at -2 and PRN 83
                            // at 6.
                            zero_svs.Add(svprn - 77);
                        }

                        else if (isSBASGal)
                        {
                            // The Y offset depends on the message type: with Msg6701, PRN 120
                            // plots at 120 - 120 + 24 + 2 = 26, while with Msg41 or any other type
                            // it plots at 8.
                            if (_msgtoPlot == MsgToPlot.Msg6701)
                            {
                                zero_svs.Add(svprn - 120 + 24 + 2);
                            }
                            else if (_msgtoPlot == MsgToPlot.Msg41)
                            {
                                zero_svs.Add(svprn - 120 + 6 + 2);
                            }
                            else  // (_msgtoPlot == MsgToPlot.Msg69 )
                            {
                                zero_svs.Add(svprn - 120 + 6 + 2);
                            }

                        }

                        else if (isQZSS)
                        {
                            // QZSS PRNs are mirrored below zero: with Msg6701, PRN 193 plots at -2
                            // and PRN 195 at -4; with the other types the same PRNs plot at -9 and
                            // -11.
                            if (_msgtoPlot == MsgToPlot.Msg6701)
                            {
                                zero_svs.Add(-(svprn - 193) - 2);
                            }
                            else if (_msgtoPlot == MsgToPlot.Msg41)
                            {
                                zero_svs.Add(-(svprn - 193) - 2 - 7);
                            }
                            else  // (_msgtoPlot == MsgToPlot.Msg69 )
                            {
                                zero_svs.Add(-(svprn - 193) - 2 - 7);
                            }
                        }
                        else
                        {
                            // PRN
                            zero_svs.Add(svprn);
                        }
                    }
                }

                // The chart is chosen by the raw PRN, not by the flags above. A PRN above
                // MAX_SVID_GPS that matched none of the four families adds no points to either
                // chart.
                if (svprn <= clsGlobal.MAX_SVID_GPS)
                {
                    for (int k = 0; k < zero_tows.Count; k++)
                    {
                        this.SVTracked1.Series[0].Points.AddXY(zero_tows.ElementAt(k), zero_svs.ElementAt(k));
                    }
                }
                else
                {
                    // Glonass only
                    if (isGlonass)
                    {
                        for (int k = 0; k < zero_tows.Count; k++)
                        {
                            this.SVTracked2.Series[0].Points.AddXY(zero_tows.ElementAt(k), zero_svs.ElementAt(k));
                            // Only the first point of each satellite gets a callout, so each
                            // satellite gets one label.
                            if (k == 0)
                            {
                                // Add Add callout text
                                CalloutAnnotation c99 = new CalloutAnnotation();
                                // The anchor is the last point in the series, which is the point
                                // added just above for this satellite.
                                c99.AnchorDataPoint = this.SVTracked2.Series[0].Points.ElementAt(this.SVTracked2.Series[0].Points.Count - 1);
                                c99.Text = "Slot" + clsGlobal.GlonassPrnToSlot((byte)svprn).ToString() + ", Freq:" + svFreq.ToString();
                                c99.BackColor = Color.FromArgb(255, 255, 128);
                                // The callout is clipped to the chart area named "Default" and
                                // cannot be moved or selected by the user.
                                c99.ClipToChartArea = "Default";
                                c99.AllowMoving = false;
                                c99.AllowAnchorMoving = false;
                                c99.AllowSelecting = false;
                                this.SVTracked2.Annotations.Add(c99);
                                
                            }
                        }
                    }

                    // SBAS WAAS SVs
                    else if (isSBASWaas)
                    {
                        for (int k = 0; k < zero_tows.Count; k++)
                        {
                            this.SVTracked2.Series[0].Points.AddXY(zero_tows.ElementAt(k), zero_svs.ElementAt(k));
                            if (k == 0)
                            {
                                // Add Add callout text
                                CalloutAnnotation c99 = new CalloutAnnotation();
                                c99.AnchorDataPoint = this.SVTracked2.Series[0].Points.ElementAt(this.SVTracked2.Series[0].Points.Count - 1);
                                // The WAAS label shows the same PRN minus 77 value used as the Y
                                // position.
                                c99.Text = string.Format("Freq: {0} ", svprn - 77);
                                c99.BackColor = Color.FromArgb(255, 255, 128);
                                c99.ClipToChartArea = "Default";
                                c99.AllowMoving = false; c99.AllowAnchorMoving = false; c99.AllowSelecting = false;
                                this.SVTracked2.Annotations.Add(c99);
                            }
                        }
                    }

                    // SBAS 120-138
                    else if (isSBASGal)
                    {
                        for (int k = 0; k < zero_tows.Count; k++)
                        {
                            this.SVTracked2.Series[0].Points.AddXY(zero_tows.ElementAt(k), zero_svs.ElementAt(k));
                            if (k == 0)
                            {
                                // Add Add callout text
                                CalloutAnnotation c99 = new CalloutAnnotation();
                                c99.AnchorDataPoint = this.SVTracked2.Series[0].Points.ElementAt(this.SVTracked2.Series[0].Points.Count - 1);
                                // SBAS and QZSS labels show the raw PRN, while the Y position uses
                                // the shifted value.
                                c99.Text = string.Format("SBAS: {0} ", svprn);
                                c99.BackColor = Color.FromArgb(255, 255, 128);
                                c99.ClipToChartArea = "Default";
                                c99.AllowMoving = false;
                                c99.AllowAnchorMoving = false;
                                c99.AllowSelecting = false;
                                this.SVTracked2.Annotations.Add(c99);
                            }
                        }
                    }

                    // QZSS 193-202
                    else if (isQZSS)
                    {
                        for (int k = 0; k < zero_tows.Count; k++)
                        {
                            this.SVTracked2.Series[0].Points.AddXY(zero_tows.ElementAt(k), zero_svs.ElementAt(k));
                            if (k == 0)
                            {
                                // Add Add callout text
                                CalloutAnnotation c99 = new CalloutAnnotation();
                                c99.AnchorDataPoint = this.SVTracked2.Series[0].Points.ElementAt(this.SVTracked2.Series[0].Points.Count - 1);
                                c99.Text = string.Format("QZSS: {0} ", svprn);
                                c99.BackColor = Color.FromArgb(255, 255, 128);
                                c99.ClipToChartArea = "Default";
                                c99.AllowMoving = false;
                                c99.AllowAnchorMoving = false;
                                c99.AllowSelecting = false;
                                this.SVTracked2.Annotations.Add(c99);
                            }
                        }
                    }
                }
                // Clearing here keeps points of one satellite from being re-plotted under the next
                // one.
                zero_tows.Clear();
                zero_svs.Clear();
            }
        }

        /// <summary>
        /// Opens a map query URL at the last recorded position; with one point or none it does
        /// nothing.
        /// </summary>
        private void creatGoogleMap_singlePoint(NavPlotData dataforPlot)
        {

            int numP_lat = dataforPlot.DataList_lat.Count;
            if (numP_lat <= 1) return;
            
            // Latitude and longitude lists are read at the same index, so they are expected to be
            // the same length.
            double lat = dataforPlot.DataList_lat[numP_lat - 1];
            double lon = dataforPlot.DataList_lon[numP_lat - 1];

            try
            {
                StringBuilder urlstr = new StringBuilder();
                urlstr.Append("http://maps.google.com/maps?q=");
                // The latitude is formatted with the invariant culture, so its decimal separator
                // cannot run into the %2C separator.
                urlstr.Append(lat.ToString(CultureInfo.InvariantCulture) + "%2C");
                urlstr.Append(lon.ToString(CultureInfo.InvariantCulture));
                // Navigation errors are caught and shown rather than passed on to the toolbar
                // handler.
                webBrowser1.Navigate(urlstr.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }

        }

        /// <summary>
        /// Writes track.html from a script template plus one marker statement per distinct
        /// position, then loads that file into webBrowser1. The page is assembled in three parts:
        /// the template text, the generated point statements, and a closing block sized to the
        /// browser control.
        /// </summary>
        public void creatGoogleMap_Track(NavPlotData dataforPlot)
        {

            int numP_lat = dataforPlot.DataList_lat.Count;
            if (numP_lat <= 1) return;
            double[] lat = dataforPlot.DataList_lat.ToArray();
            double[] lon = dataforPlot.DataList_lon.ToArray();


            // Both paths are built from the InstalledDirectory app setting, so the template and
            // output live together under its html folder.
            string path_jsFile = ConfigurationManager.AppSettings["InstalledDirectory"] + @"\html\write1.TXT";
            string path_html = ConfigurationManager.AppSettings["InstalledDirectory"] + @"\html\track.html";


            //read js file
            StringBuilder jsString = new StringBuilder();
            StringBuilder locPointsString = new StringBuilder();
            StringBuilder endHtmlString = new StringBuilder();
            try
            {
                // A failed read is only reported; the method goes on with whatever was appended,
                // so the written page may lack the template or the closing block.
                StreamReader jsfile = File.OpenText(path_jsFile);
                jsString.Append(jsfile.ReadToEnd());
                jsfile.Close();

                endHtmlString.Append("\n}\n</script>\n</head>\n<body onload=\"initialize()\" onunload=\"GUnload()\">");
                // The map div takes the current pixel size of webBrowser1, so the page matches the
                // control at the time of the call.
                endHtmlString.AppendFormat("\n<div id=\"map_canvas\" style=\"width: {0}px; height:{1}px\"></div>\n </body>\n</html>", webBrowser1.Width, webBrowser1.Height);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }

            double cur_lat = 0;
            double cur_lon = 0;
            double last_lat = 0;
            double last_lon = 0;

            locPointsString.Append("var point = new GLatLng();\n");

            // Change starting LLA point to be valid
            int i = 0;
            cur_lat = lat[i];
            cur_lon = lon[i];
            // Positions whose latitude or longitude is within 0.05 of zero are skipped when
            // choosing the first point, so a fix reported as 0,0 does not become the map centre.
            while ((Math.Abs(cur_lat) < 0.05 || Math.Abs(cur_lon) < 0.05) && i < numP_lat - 1)
            {
                // Initial LLA is not valid, try to find the next valid LLA
                cur_lat = lat[i];
                cur_lon = lon[i];
                i++;
            }
            if (i >= numP_lat) return; // give up


            // The first valid point centres the map at zoom 18 and gets a marker of its own.
            locPointsString.AppendFormat(CultureInfo.InvariantCulture, "point = new GLatLng({0},{1});\n", cur_lat, cur_lon);
            locPointsString.Append("map.setCenter(point, 18);\n");
            locPointsString.Append("map.addOverlay(new GMarker(point, Icon));\n");
            last_lat = cur_lat;
            last_lon = cur_lon;

            for (int j = i; j < numP_lat; j++)
            {
                cur_lat = lat[j];
                cur_lon = lon[j];
                // A new marker is written only when latitude or longitude differs from the last
                // written point by more than 0.00005; for example, after 37.00000 a value of
                // 37.00003 is skipped and 37.00006 is written.
                if (Math.Abs(cur_lat - last_lat) > 0.00005 || Math.Abs(cur_lon - last_lon) > 0.00005)
                {
                    last_lat = cur_lat;
                    last_lon = cur_lon;
                    locPointsString.AppendFormat(CultureInfo.InvariantCulture, "point = new GLatLng({0},{1});\n", cur_lat, cur_lon);
                    locPointsString.Append("map.addOverlay(new GMarker(point, Icon));\n");
                }
            }

            // The three parts are joined in template, points, closing-block order, which the page
            // needs because the point statements go inside the template's function body.
            string TotalString = jsString.ToString() + locPointsString.ToString() + endHtmlString.ToString();
            try
            {
                // The output file is overwritten on every call.
                StreamWriter html = new StreamWriter(path_html);
                html.Write(TotalString);
                html.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }

            //Navigate
            try
            {
                StringBuilder urlstr = new StringBuilder();
                urlstr.Append(path_html);
                // The local file path is passed to Navigate; if writing failed above, whatever
                // track.html already exists is shown.
                webBrowser1.Navigate(urlstr.ToString());

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }

        }

        /// <summary>
        /// Points the street-view page at the last recorded position by rewriting the myLOC and
        /// myPOV statements inside pov.html and then loading that file. Unlike the single-point
        /// map, one recorded point is enough.
        /// </summary>
        public void creatGoogleMap_StreetView(NavPlotData dataforPlot)
        {

            int numP_lat = dataforPlot.DataList_lat.Count;
            if (numP_lat <= 0) return;

            double lat = dataforPlot.DataList_lat[numP_lat - 1];
            double lon = dataforPlot.DataList_lon[numP_lat - 1];
            // Heading and pitch are fixed values here, not taken from the data.
            double heading = 303;
            double pitch = 0;

            string path_povFile = ConfigurationManager.AppSettings["InstalledDirectory"] + @"\html\pov.html";

            // F7 with the invariant culture gives seven decimals and a '.' separator, which is the
            // shape the regexes below look for on the next call.
            string myLoc_String = String.Format(CultureInfo.InvariantCulture, "myLOC = new GLatLng({0:F7},{1:F7})", lat, lon);
            string myPOV_String = "myPOV = {" + String.Format(CultureInfo.InvariantCulture, "yaw:{0:F7},pitch:{1:F7}", heading, pitch) + "}";
            string finalstring = string.Empty;
            

            //Navigate
            try
            {
                StringBuilder HTMLString = new StringBuilder();
                StreamReader html = File.OpenText(path_povFile);
                HTMLString.Append(html.ReadToEnd());
                html.Close();

                string mystring = HTMLString.ToString();

                // replace longitude and latitude
                Regex r = new Regex("myLOC = new GLatLng\\([+-]*[0-9]+.[0-9]+,[+-]*[0-9]+.[0-9]+\\)");
                string targetString = r.Match(mystring).ToString();
                // If the pattern finds nothing, Match returns an empty string and String.Replace
                // throws ArgumentException for an empty old value, so the catch below reports it
                // and pov.html is not rewritten.
                finalstring = mystring.Replace(targetString, myLoc_String);

                // replace pov info
                r = new Regex("myPOV = \\{yaw:[+-]*[0-9]+.[0-9]+,pitch:[+-]*[0-9]+.[0-9]+\\}");
                targetString = r.Match(mystring).ToString();
                finalstring = finalstring.Replace(targetString, myPOV_String);

                // The template file itself is overwritten, so each call edits the output of the
                // previous one.
                StreamWriter pov = new StreamWriter(path_povFile);
                pov.Write(finalstring);
                pov.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }

            try
            {
                StringBuilder urlstr = new StringBuilder();
                urlstr.Append(path_povFile);
                webBrowser1.Navigate(urlstr.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        /// <summary>
        /// Shows the last position of the current message type on the map; the handler returns
        /// early when there is no internet connection.
        /// </summary>
        private void toolStripButton_Map_Click(object sender, EventArgs e)
        {
            if (false == InternetCS.IsConnectedToInternet())
            {
                MessageBox.Show("No internet connection !", "Info:", MessageBoxButtons.OK);
                return;
            }

            // updateMsgtoPlottype must run first because the branch below reads _msgtoPlot;
            // message types other than Msg41, Msg6701 and Msg69 do nothing.
            updateMsgtoPlottype();

            if (_msgtoPlot == MsgToPlot.Msg41)
            {
                creatGoogleMap_singlePoint(_plotting1._navPlotData_41);
            }

            else if (_msgtoPlot == MsgToPlot.Msg6701)
            {
                creatGoogleMap_singlePoint(_plotting1._navPlotData_6701);
            }

            else if (_msgtoPlot == MsgToPlot.Msg69)
            {
                creatGoogleMap_singlePoint(_plotting1._navPlotData_69);
            }
        }

        /// <summary>
        /// Same connection check and dispatch as the map button, but opens the street view page.
        /// </summary>
        private void toolStripButton_StreetView_Click(object sender, EventArgs e)
        {

            if (false == InternetCS.IsConnectedToInternet())
            {
                MessageBox.Show("No internet connection !", "Info:", MessageBoxButtons.OK);
                return;
            }

            updateMsgtoPlottype();

            if (_msgtoPlot == MsgToPlot.Msg41)
            {
                creatGoogleMap_StreetView(_plotting1._navPlotData_41);
            }
            else if (_msgtoPlot == MsgToPlot.Msg6701)
            {
                creatGoogleMap_StreetView(_plotting1._navPlotData_6701);
            }
            else if (_msgtoPlot == MsgToPlot.Msg69)
            {
                creatGoogleMap_StreetView(_plotting1._navPlotData_69);
            }

        }

        /// <summary>
        /// Same connection check and dispatch, but draws the full track.
        /// </summary>
        private void toolStripButton_Track_Click(object sender, EventArgs e)
        {

            if (false == InternetCS.IsConnectedToInternet())
            {
                MessageBox.Show("No internet connection !", "Info:", MessageBoxButtons.OK);
                return;
            }

            updateMsgtoPlottype();

            if (_msgtoPlot == MsgToPlot.Msg41)
            {
                creatGoogleMap_Track(_plotting1._navPlotData_41);
            }
            else if (_msgtoPlot == MsgToPlot.Msg6701)
            {
                creatGoogleMap_Track(_plotting1._navPlotData_6701);
            }
            else if (_msgtoPlot == MsgToPlot.Msg69)
            {
                creatGoogleMap_Track(_plotting1._navPlotData_69);
            }

        }

        /// <summary>
        /// Runs on each repaint of the panel and draws the average C/N0 graph only in AvgCNO mode.
        /// </summary>
        private void SplitContainer1Panel2_Paint(object sender, PaintEventArgs e)
        {
            updateMsgtoPlottype();

            if (_dspMode == displayMode.AvgCNO)
            {
                // Msg6701 and Msg6716 share the 6716 data set; every other message type uses the
                // data set for message 4.
                if(_msgtoPlot == MsgToPlot.Msg6701 || _msgtoPlot == MsgToPlot.Msg6716)
                {
                    createAvgCNOGraph(e, _plotting1._dataPlot_6716);
                }
                else
                {
                    createAvgCNOGraph(e, _plotting1._dataPlot_4);
                }
            }
        }

        /// <summary>
        /// Runs on each repaint of the panel and draws either the SV trajectory graph or the
        /// location map, according to _dspMode.
        /// </summary>
        private void Splitcontainer2Panel1_Paint(object sender, PaintEventArgs e)
        {
            updateMsgtoPlottype();

            if (_dspMode == displayMode.SVTraj)
            {
                if (_msgtoPlot == MsgToPlot.Msg6701 || _msgtoPlot == MsgToPlot.Msg6716)
                {
                    createSVTrajGraph(e, _plotting1._dataPlot_6716);
                }
                else
                {
                    createSVTrajGraph(e, _plotting1._dataPlot_4);
                }
            }

            else if (_dspMode == displayMode.LocMap)
            {

                // The location map has no branch for Msg6716, so that type draws nothing here.
                if (_msgtoPlot == MsgToPlot.Msg41)
                {
                    createLocMapGraph(e, _plotting1._navPlotData_41);
                }

                else if (_msgtoPlot == MsgToPlot.Msg6701)
                {
                    createLocMapGraph(e, _plotting1._navPlotData_6701);
                }
                else if (_msgtoPlot == MsgToPlot.Msg69)
                {
                    createLocMapGraph(e, _plotting1._navPlotData_69);
                }

            }
        }

        // current file: text file and csv file exist
        private bool navTextFilesExist(ref PlotClass myplotclass)
        {

            // Needs at least one text file and at least one CSV file, but they need not belong to
            // the same message type.
            if (File.Exists(myplotclass._filePath_69) || File.Exists(myplotclass._filePath_41) || File.Exists(myplotclass._filePath_6701))
            {
                if (File.Exists(myplotclass._csvfilePath_69) || File.Exists(myplotclass._csvfilePath_41) || File.Exists(myplotclass._csvfilePath_6701))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Re-initializes the plot class and sets its current file before the existence check reads
        /// the path fields on it.
        /// </summary>
        private bool checkTextAndCSVFiles_new(ref PlotClass myplotclass, string filePath)
        {

            myplotclass.Init();

            myplotclass._currentFile = filePath;

            if (navTextFilesExist(ref myplotclass))
            {
                return true;
            }

            return false;
        }

        // used to get the software version from string: quakeos-v5.02x_GSD4e_SDK_2.3.2-17313_003
        private string getSoftwareVersion(string versionLine)
        {

            // Each branch takes the text from its marker to the end of the line; for the example
            // above the result is "GSD4e_SDK_2.3.2-17313_003".
            string strVersion = "Unknown";
            // Markers are checked in this order, so a line holding both "GSD" and "MIVOMEX_HOST"
            // is cut at "GSD".
            if (versionLine.Contains("GSD"))
            {
                int index = versionLine.IndexOf("GSD");
                strVersion = versionLine.Substring(index, versionLine.Length - index);
                // Trailing '#' are trimmed before trailing spaces, so "GSD4e ## " becomes "GSD4e
                // ##": the '#' after a space is not removed.
                strVersion = strVersion.TrimEnd(new char[] { '#' });
                strVersion = strVersion.TrimEnd(new char[] { ' ' });
                // '=' becomes '_', as in "MIVOMEX_HOST=x" turning into "MIVOMEX_HOST_x".
                strVersion = strVersion.Replace("=", "_");
            }
            else if (versionLine.Contains("MIVOMEX_HOST"))
            {
                int index = versionLine.IndexOf("MIVOMEX_HOST");
                strVersion = versionLine.Substring(index, versionLine.Length - index);
                strVersion = strVersion.TrimEnd(new char[] { '#' });
                strVersion = strVersion.TrimEnd(new char[] { ' ' });
                strVersion = strVersion.Replace("=", "_");
            }
            else if (versionLine.Contains("SW Version:"))
            {

                int index = versionLine.IndexOf("SW Version:");
                strVersion = versionLine.Substring(index, versionLine.Length - index);
                strVersion = strVersion.TrimEnd(new char[] { '#' });
                strVersion = strVersion.TrimEnd(new char[] { ' ' });
                strVersion = strVersion.Replace("=", "_");
            }
            else
            {
                // Lines with none of the three markers get this fixed text rather than "Unknown".
                strVersion = "Special SV Version - Check";
            }
            return strVersion;
        }


        /// <summary>
        /// Fills listBox_SVs with two AGC items, four family parent items and one C/N0 child item
        /// per tracked satellite, all sharing one X array.
        /// </summary>
        private void updateSVListBox(PlotClass plotClass)
        {
            // A null plot class returns before the clear, so the list keeps its old items.
            if (plotClass == null)
            {
                return;
            }

            // Reset
            listBox_SVs.Items.Clear();

            DataForPlotting dataForPlot = GetDataByMsg(plotClass, _msgtoPlot);
            GlonassSvIdFormat gloSvFormat = GetGlonassFormatByMsgToPlot(_msgtoPlot);

            int numTrackedSV = dataForPlot.GetNumTrackedSVs();
            int numTows = dataForPlot.GetNumSamplesTrackVsTimePlot();

            // With no satellites or no samples the list is left empty after the clear.
            if (numTrackedSV < 1 || numTows < 1)
            {
                return;
            }

            double[] xArray = GetXArray(dataForPlot);

            // AGC Gain
            PlotData agc_gps = new PlotData(xArray, GetYDataForAGC_GPS(dataForPlot)) { PlotName = "AGC Gain GPS" };
            PlotData agc_glo = new PlotData(xArray, GetYDataForAGC_GLO(dataForPlot)) { PlotName = "AGC Gain GLONASS" };
            
            // The parent items are added before the per-satellite children.
            SvAllParentPlotItem gpsAllParent = new SvAllParentPlotItem(SatelliteFamily.GPS) { ItemName = "GPS All" };
            SvAllParentPlotItem gloAllParent = new SvAllParentPlotItem(SatelliteFamily.Glonass) { ItemName = "GLO All" };
            SvAllParentPlotItem bdsAllParent = new SvAllParentPlotItem(SatelliteFamily.BDS) { ItemName = "BDS All" };
            SvAllParentPlotItem galAllParent = new SvAllParentPlotItem(SatelliteFamily.Galileo) { ItemName = "GAL All" };

            listBox_SVs.Items.Add(new PlotItem() { Data = agc_gps });
            listBox_SVs.Items.Add(new PlotItem() { Data = agc_glo });
            listBox_SVs.Items.Add(gpsAllParent);
            listBox_SVs.Items.Add(gloAllParent);
            listBox_SVs.Items.Add(bdsAllParent);
            listBox_SVs.Items.Add(galAllParent);

            // NOW FINALLY CSN/Cnos
            for (int i = 0; i < numTrackedSV; i++)
            {
                byte svprn = (byte)dataForPlot.SVTrkr.SVIDs[i];
                int svfreq = dataForPlot.SVTrkr.SVFreq[i];

                // File could be missing SVs, in which case we need to add default values
                double[] yArray = new double[numTows];
                // A satellite with fewer C/N0 values than samples is padded with zeros; with 5
                // samples and 3 values, entries 3 and 4 become 0.
                for (int j = 0; j < numTows; j++)
                {
                    if (dataForPlot.cnos[i].Count <= j)
                    {
                        yArray[j] = 0;
                    }
                    else
                    {
                        yArray[j] = dataForPlot.cnos[i][j];
                    }
                }

                PlotData cno_sv = new PlotData(xArray, yArray);
                cno_sv.SvPrn = svprn;
                // The display name depends on the GLONASS ID format chosen for the current message
                // type.
                cno_sv.PlotName = GetPrnToString(gloSvFormat, svprn, svfreq);

                listBox_SVs.Items.Add(new SvAllChildPlotItem() { Data = cno_sv });
            }
        }

        /// <summary>
        /// Fills listBox_PowerMeasure with eight voltage series against the same time array; the
        /// list is cleared before the empty check, so an empty record set leaves it empty.
        /// </summary>
        private void updatePowerMeasureListBox(PlotClass plotClass)
        {
            List<PowerUsageCsvFields> records = plotClass._powerMeasurementData;
            listBox_PowerMeasure.Items.Clear();

            if (records == null || records.Count <= 0)
            {
                return;
            }

            // All eight series share this time array, one element per record, so each Y array has
            // the same length.
            double[] timeDataSet = records.Select(f => f.Tow.Value).ToArray();
            PlotItem[] plotItems = new PlotItem[]
            {
                new PlotItem() { Data = new PlotData(timeDataSet, records.Select(f => f.VAUX.Value).ToArray()) {PlotName = "VAUX"} },
                new PlotItem() { Data = new PlotData(timeDataSet, records.Select(f => f.VMAIN.Value).ToArray()) {PlotName = "VMAIN"} },
                new PlotItem() { Data = new PlotData(timeDataSet, records.Select(f => f.VIO.Value).ToArray()) {PlotName = "VIO"} },
                new PlotItem() { Data = new PlotData(timeDataSet, records.Select(f => f.VMEMS_IO.Value).ToArray()) {PlotName = "VMEMS_IO"} },
                new PlotItem() { Data = new PlotData(timeDataSet, records.Select(f => f.VMEMS_ANA.Value).ToArray()) {PlotName = "VMEMS_ANA"} },
                new PlotItem() { Data = new PlotData(timeDataSet, records.Select(f => f.VACC_3V3.Value).ToArray()) {PlotName = "VACC_3V3"} },
                new PlotItem() { Data = new PlotData(timeDataSet, records.Select(f => f.VBIU_IO.Value).ToArray()) {PlotName = "VBIU_IO"} },
                new PlotItem() { Data = new PlotData(timeDataSet, records.Select(f => f.CAL.Value).ToArray()) {PlotName = "CAL"} },
            };

            listBox_PowerMeasure.Items.AddRange(plotItems);
        }

        /// <summary>
        /// Copies the first NumSamples GPS AGC values so the Y array matches the X array length;
        /// Array.Copy throws ArgumentException if gpsAGCs holds fewer values, and extra values are
        /// dropped.
        /// </summary>
        private double[] GetYDataForAGC_GPS(DataForPlotting dataForPlot)
        {

            int NumSamples = dataForPlot.GetNumSamplesTrackVsTimePlot();
            double[] result = new double[NumSamples];
            Array.Copy(dataForPlot.gpsAGCs.ToArray(), result, NumSamples);
            return result;
        }
    }
}
