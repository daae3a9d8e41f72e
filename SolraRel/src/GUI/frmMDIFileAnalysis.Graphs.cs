/*
 * Draws the analysis form's charts from parsed navigation and tracking data: a position-error/TTFF
 * chart pair, a per-satellite C/N0 grid, two azimuth/elevation sky plots and a position scatter
 * map. createChart_Nav_and_Overlay is the chart entry point; it copies the NavPlotData lists into
 * local arrays, builds statistics, refreshes the CDF and overlay toggles, then picks either the
 * time-series or the CDF variant of each chart. The three paint methods share one pattern: they
 * draw into a BufferedGraphics allocated for the paint clip rectangle and copy it to the control
 * in one Render call, so the picture appears without flicker. Each paint method shrinks its panel
 * to a square of the smaller side so circles stay round, while the background fill still covers
 * the whole panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Drawing2D;
using SolraRel.Analysis;
using SolraRel.Communication;
using SolraRel.Classes;
using SolraRel.Data;
using System.Windows.Forms.DataVisualization.Charting;
using SolraRel.General;

namespace SolraRel.GUI
{
    public partial class frmMDIFileAnalysis : Form
    {
        /// <summary>
        /// Builds an empirical TTFF distribution: each x value is paired with the cumulative
        /// fraction (i+1)/count, so the curve climbs from 1/count to exactly 1.0.
        /// </summary>
        private void plot_Overlay_CDF(double baseTic, NavPlotData navplotdata)
        {
            // When the percentile values cannot be updated the method returns at once and the
            // chart keeps whatever it showed before.
            if (updateOverlayCDFPercentileValues() == false)
                return;

            // The point count comes from the TOW list but the values come from the TTFF list, so
            // the TTFF list must hold at least as many entries as the TOW list.
            int count = navplotdata.DataList_tow.Count;
            double[] x = new double[count]; // ttff array
            double[] yList = new double[count];
            for (int i = 0; i < count; i++)
            {
                x[i] = navplotdata.DataList_ttff[i];
                // Fixed step of 1/count; with count = 4 the y values are 0.25, 0.5, 0.75 and 1.0,
                // whatever the TTFF values are.
                yList[i] = (i + 1) * (1.0 / count);
            }
            // The samples go into the Stats object first so the three percentile queries below
            // work on the full TTFF set.
            Stats s = new Stats();
            for (int i = 0; i < count; i++)
            {
                s.InsertSample(x[i]);
            }
            // x is handed to SortArray before binding; the bound curve pairs each y step with x in
            // array order, so a CDF shape depends on x being ascending here.
            s.SortArray(count, x);

            // All three percentile lookups use the same second argument, so the three results
            // differ only by the chosen percentile.
            double percent1 = s.GetPercentile(_overlayPercentile1, 1000);
            double percent2 = s.GetPercentile(_overlayPercentile2, 1000);
            double percent3 = s.GetPercentile(_overlayPercentile3, 1000);


            OverlayChart.Titles[0].Text = "TTFF CDF";
            OverlayChart.ChartAreas[0].AxisX.Title = "TTFF(sec.)";
            OverlayChart.ChartAreas[0].AxisY.Title = "CDF";
            // The leading % is a literal character: percentile 90 with TTFF 12.345 formats as "%90
            // TTFF: 12.35", the percentile with no decimals and the TTFF with two.
            string msg = string.Format("%{0:F0} TTFF: {1:F2}\n%{2:F0} TTFF: {3:F2}\n%{4:F0} TTFF: {5:F2}",
                                                          _overlayPercentile1, percent1, _overlayPercentile2, percent2, _overlayPercentile3, percent3);

            // DataBindXY replaces every point in the first series with the x/y pairs, so a
            // previous overlay curve does not remain.
            OverlayChart.Series[0].Points.DataBindXY(x, yList);
            OverlayChart.Series[0].Color = Color.Black;
        }

        /// <summary>
        /// Maps the overlay list box position to an overlay type; indices 0 to 4 select a type, and
        /// any other index, including -1 when nothing is selected, falls back to TTFF.
        /// </summary>
        private void updateOverlaystatus()
        {
            if (listBox_OverlayType.SelectedIndex == 0)
            {
                _overlayType = OverLayType.TTFF;
            }
            else if (listBox_OverlayType.SelectedIndex == 1)
            {
                _overlayType = OverLayType.SVINFIX;
            }
            else if (listBox_OverlayType.SelectedIndex == 2)
            {
                _overlayType = OverLayType.SV_FIX_TRACK;
            }
            else if (listBox_OverlayType.SelectedIndex == 3)
            {
                _overlayType = OverLayType.NAV_MODE;
            }
            else if (listBox_OverlayType.SelectedIndex == 4)
            {
                _overlayType = OverLayType.SV_CNO;
            }
            else
            {
                _overlayType = OverLayType.TTFF;
            }
        }

        /// <summary>
        /// navplotdata supplies the values for both charts; navplotdata2 is also handed to
        /// plot_Nav.
        /// </summary>
        private void createChart_Nav_and_Overlay(NavPlotData navplotdata, NavPlotData navplotdata2)
        {
            // A null first data set or an empty TOW list leaves both charts untouched;
            // navplotdata2 has no such check and is dereferenced below, so it must not be null.
            if (navplotdata == null)
                return;
            int count = navplotdata.DataList_tow.Count;
            if (count <= 0)
                return;
            double[] x = new double[count];
            int i;
            for (i = 0; i < count; i++)
            {
                x[i] = i + 1d;
            }

            // x2 is sized from the second data set's error list, independent of count.
            int count2 = navplotdata2.DataList_2DErr.Count;
            double[] x2 = new double[count2];
            for (i = 0; i < count2; i++)
            {
                x2[i] = i + 1d;
            }


            // Local copies are used so that whatever SortArray does to them leaves the NavPlotData
            // lists in their original order.
            double[] y2DERR = new double[count];
            double[] yp90 = new double[count];
            double[] yTTFF = new double[count];
            for (i = 0; i < count; i++)
            {
                // Both the 2D error and TTFF lists are indexed up to the TOW count, so each must
                // be at least that long.
                y2DERR[i] = navplotdata.DataList_2DErr[i];
                yTTFF[i] = navplotdata.DataList_ttff[i];
            }
            bool isApplyFilter = checkBox_ApplyFilter.Checked;
            Stats s2DERR = new Stats();
            Stats sTOW = new Stats();
            Stats sTTFF = new Stats();
            for (i = 0; i < count; i++)
            {
                s2DERR.InsertSample(y2DERR[i]);
                sTOW.InsertSample(navplotdata.DataList_tow[i]);
                sTTFF.InsertSample(yTTFF[i]);
                // Same cumulative step as the overlay CDF: with 5 samples the values are 0.2, 0.4,
                // 0.6, 0.8, 1.0.
                yp90[i] = (i + 1) * (1.0 / count);
            }
            // The smallest TOW in the data set becomes the base passed to either overlay plot
            // method.
            double baseTOW = sTOW.Stats_Min();
            s2DERR.SortArray(count, y2DERR);
            sTTFF.SortArray(count, yTTFF);

            // The static flag is true only when the reference location type is exactly "STATIC"
            // (ordinal, case-sensitive comparison).
            string messageDisplay = getTextTodisplay(s2DERR, sTTFF, _plotting1._refLocType == "STATIC", isApplyFilter);

            // _isNavCDFOn and _isOverlayCDFOn are tested right after these calls, so the updates
            // run first for the branches to reflect the current toggles.
            updateNavCDFStatus();
            updateOverlayCDFStatus();


            if (_isNavCDFOn == false)
                plot_Nav(messageDisplay, navplotdata, navplotdata2);
            else
                plot_nav_CDF(messageDisplay, y2DERR, yp90);

            // _overlayType is refreshed before either overlay variant is drawn, so a list box
            // change takes effect on this redraw.
            updateOverlaystatus();
            if (_isOverlayCDFOn == false)
                plot_Overlay(baseTOW, navplotdata);
            else
                plot_Overlay_CDF(baseTOW, navplotdata);
        }

        /// <summary>
        /// Returns -1 only for values below zero; zero and NaN both return 1 because NaN &lt; 0 is
        /// false.
        /// </summary>
        private int getSign(double myvalue)
        {
            if (myvalue < 0)
                return -1;

            return 1;
        }



        /// <summary>
        /// Produces one SatelliteData record per tracked satellite per sample slot, so the table
        /// receives num_SVs × numSamples records even when a satellite has fewer C/N0 samples.
        /// </summary>
        private void createSVStatsGraph(DataForPlotting dataforPlot, bool isMsg4 = false)
        {
            SvStatsTable cnoTable = new SvStatsTable();
            int num_SVs = dataforPlot.GetNumTrackedSVs();
            int numSamples = dataforPlot.GetNumSamplesTrackVsTimePlot();


            for (int i = 0; i < num_SVs; ++i)
            {

                // The satellite ID is truncated to a byte; the frequency entry at the same index
                // is read for use as a GLONASS channel.
                byte prn = (byte)dataforPlot.SVTrkr.SVIDs[i];
                int channel = dataforPlot.SVTrkr.SVFreq[i];
                for (int j = 0; j < numSamples; ++j)
                {

                    SatelliteData data = new SatelliteData();
                    data.Prn = prn;
                    // In message-4 mode a PRN recognised as a GLONASS frequency value is not kept
                    // as a PRN: Prn becomes 0 and the record is typed GLONASS.
                    if (isMsg4 && clsGlobal.IsPrnGlonassFrequency(prn))
                    {
                        data.Prn = 0;
                        data.Type = SatelliteType.Glonass;
                    }
                    // The channel is only attached when the record's type is GLONASS at this
                    // point.
                    if (data.Type == SatelliteType.Glonass)
                        data.FrequencyChannel = channel;
                    // Short C/N0 lists are padded: if cnos[i] holds 3 values and numSamples is 5,
                    // slots 3 and 4 are collected as 0.0.
                    if (dataforPlot.cnos[i].Count <= j)
                        data.AverageCNo = 0.0d;
                    else
                        data.AverageCNo = dataforPlot.cnos[i][j];
                    cnoTable.CollectData(data);
                }
            }

            // The grid is filled once, after every record has been collected.
            cnoTable.FillDataGrid(_SatelliteStatsDataGridView);

        }

        /// <summary>
        /// Draws a sky plot of average C/N0 split into 9 elevation rings and 8 azimuth sectors of
        /// 45 degrees, reading Avg_CNo[ring, sector] and writing each value as text in its cell.
        /// </summary>
        private void createAvgCNOGraph(PaintEventArgs e, DataForPlotting dataforPlot)
        {
            // Nothing is drawn, not even the background, when there are no track-vs-time samples.
            if (dataforPlot.GetNumSamplesTrackVsTimePlot() <= 0)
                return;

            float height = splitContainer1.Panel2.Height;
            float width = splitContainer1.Panel2.Width;

            // Initialization
            int font_size = 9;
            float dest_Height = height;
            float dest_Width = width;
            // The dial becomes a square of the smaller side: a 400×300 panel gives a 300×300 dial,
            // while dest_Width and dest_Height keep 400×300 for the background fill.
            if (width > height)
                width = height;
            else
                height = width;


            BufferedGraphicsContext currentContext = BufferedGraphicsManager.Current;

            // The using block disposes the buffer after Render, including when drawing throws.
            using (BufferedGraphics bg = currentContext.Allocate(e.Graphics, e.ClipRectangle))
            {

                Graphics g = bg.Graphics;

                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.PixelOffsetMode = PixelOffsetMode.HighSpeed;


                LinearGradientBrush linearBrush = new LinearGradientBrush(new Point(0, 0), new Point((int)dest_Width, (int)dest_Height),
                    Color.FromArgb(255, 255, 255), Color.FromArgb(255, 245, 234));  //bronze color

                Pen pen = new Pen(linearBrush);
                g.FillRectangle(linearBrush, 0, 0, dest_Width, dest_Height);


                // Draw AZ/EL Spider Diag Background
                g.FillEllipse(Brushes.White, 0f, 0f, width - 1, height - 1);


                SolidBrush brush_fill = new SolidBrush(Color.FromArgb(204, 204, 0));


                // Rings are painted from the outermost (index 0) inwards; each inner pie overdraws
                // the centre of the previous one, so each ring keeps only its outer band.
                for (int raidus_index = 0; raidus_index < 9; raidus_index++)
                {
                    for (int az_index = 0; az_index < 8; az_index++)
                    {
                        float cno = 0;
                        cno = (float)dataforPlot.Avg_CNo[raidus_index, az_index];
                        brush_fill.Color = this.getcnoColor(cno);

                        // Index r insets the square by r×width/18 on each side and sizes it
                        // width×(9−r)/9; with width 360 and r = 2 the rectangle starts at 40 and
                        // is 280 wide, keeping all rings concentric.
                        Rectangle rect = new System.Drawing.Rectangle((int)(raidus_index * width / 18f), (int)(raidus_index * height / 18f),
                            (int)(width * (9 - raidus_index) / 9f), (int)(height * (9 - raidus_index) / 9f));
                        // GDI+ measures pie angles clockwise from the positive x axis, so
                        // subtracting 90 moves sector 0 to the top: sector 0 starts at 270, sector
                        // 3 at 45, each sweeping 45 degrees clockwise.
                        int startangle = (az_index * 45 - 90);
                        if (startangle < 0)
                            startangle += 360;
                        g.FillPie(brush_fill, rect, startangle, 45);

                        /// Draw the CNO value in the middle of the pie


                        int centerText_x = 0, centerText_y = 0;
                        // Small pixel nudge that scales with the dial: width 360 gives 5 pixels.
                        int boarder_offset = (int)(width * 1 / 72f);

                        // Outer radius of the current ring: with width 360 and ring 2 it is 180 −
                        // 40 = 140 pixels.
                        float inc_radius = width / 2f - (width * (float)raidus_index / 18f);
                        // Each branch places the text on the current ring's outer radius along the
                        // sector's midline (22.5 degrees off the nearest axis), with per-sector
                        // nudges so the string's top-left corner sits inside the cell.
                        if (az_index == 0)
                        {
                            centerText_x = (int)(width / 2f) + (int)(inc_radius * Math.Sin(22.5 * clsGlobal.RADIANS_PER_DEGREE)) - boarder_offset;
                            centerText_y = (int)(height / 2f) - (int)(inc_radius * Math.Cos(22.5 * clsGlobal.RADIANS_PER_DEGREE));
                        }
                        else if (az_index == 1)
                        {
                            centerText_x = (int)(width / 2f) + (int)(inc_radius * Math.Cos(22.5 * clsGlobal.RADIANS_PER_DEGREE)) - 2 * boarder_offset;
                            centerText_y = (int)(height / 2f) - (int)(inc_radius * Math.Sin(22.5 * clsGlobal.RADIANS_PER_DEGREE));
                        }
                        else if (az_index == 2)
                        {
                            centerText_x = (int)(width / 2f) + (int)(inc_radius * Math.Cos(22.5 * clsGlobal.RADIANS_PER_DEGREE)) - (int)(2.5 * boarder_offset);
                            centerText_y = (int)(height / 2f) + (int)(inc_radius * Math.Sin(22.5 * clsGlobal.RADIANS_PER_DEGREE)) - 2 * boarder_offset;
                        }
                        else if (az_index == 3)
                        {
                            centerText_x = (int)(width / 2f) + (int)(inc_radius * Math.Sin(22.5 * clsGlobal.RADIANS_PER_DEGREE)) - boarder_offset;
                            centerText_y = (int)(height / 2f) + (int)(inc_radius * Math.Cos(22.5 * clsGlobal.RADIANS_PER_DEGREE)) - 3 * boarder_offset;
                        }
                        else if (az_index == 4)
                        {
                            centerText_x = (int)(width / 2f) - (int)(inc_radius * Math.Sin(22.5 * clsGlobal.RADIANS_PER_DEGREE));
                            centerText_y = (int)(width / 2f) + (int)(inc_radius * Math.Cos(22.5 * clsGlobal.RADIANS_PER_DEGREE)) - 3 * boarder_offset;
                        }
                        else if (az_index == 5)
                        {
                            centerText_x = (int)(width / 2f) - (int)(inc_radius * Math.Cos(22.5 * clsGlobal.RADIANS_PER_DEGREE)) + boarder_offset;
                            centerText_y = (int)(height / 2f) + (int)(inc_radius * Math.Sin(22.5 * clsGlobal.RADIANS_PER_DEGREE)) - boarder_offset;
                        }
                        else if (az_index == 6)
                        {
                            centerText_x = (int)(width / 2f) - (int)(inc_radius * Math.Cos(22.5 * clsGlobal.RADIANS_PER_DEGREE));
                            centerText_y = (int)(height / 2f) - (int)(inc_radius * Math.Sin(22.5 * clsGlobal.RADIANS_PER_DEGREE));
                        }
                        else if (az_index == 7)
                        {
                            centerText_x = (int)(width / 2f) - (int)(inc_radius * Math.Sin(22.5 * clsGlobal.RADIANS_PER_DEGREE));
                            centerText_y = (int)(height / 2f) - (int)(inc_radius * Math.Cos(22.5 * clsGlobal.RADIANS_PER_DEGREE));
                        }

                        // The innermost ring (index 8) is painted but gets no number.
                        if (raidus_index != 8)
                            g.DrawString(string.Format("{0:F0}", cno), new System.Drawing.Font("Segoe UI", (float)(font_size)),
                                           Brushes.Black, (float)centerText_x, (float)centerText_y);

                    }
                }

                // Background Grid  Azimuth
                g.DrawLine(Pens.Black, 0, (height / 2f), width * 1, (height / 2f));
                // The vertical and horizontal axes split the dial into its N/S and E/W halves.
                g.DrawLine(Pens.Black, (width / 2f), 0, (width / 2f), height * 1);


                // The two diagonals run through the centre at 45 degrees; their end points are
                // width/2 × (1 ± sin 45°) and use width for both coordinates, which relies on the
                // dial being square.
                g.DrawLine(Pens.Black, (float)(width / 2 * (1 - Math.Sin(45.0f * Math.PI / 180f))), (float)(width / 2 * (1 + Math.Sin((45.0f * Math.PI / 180f)))), (float)(width / 2 * (1 + Math.Sin((45.0f * Math.PI / 180f)))), (float)(width / 2 * (1 - Math.Sin((45.0f * Math.PI / 180f)))));
                g.DrawLine(Pens.Black, (float)(width / 2 * (1 - Math.Sin(45.0f * Math.PI / 180f))), (float)(width / 2 * (1 - Math.Sin((45.0f * Math.PI / 180f)))), (float)(width / 2 * (1 + Math.Sin((45.0f * Math.PI / 180f)))), (float)(width / 2 * (1 + Math.Sin((45.0f * Math.PI / 180f)))));

                g.DrawString("N", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                               Brushes.Black, (float)(width / 2f), 0);
                g.DrawString("S", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                                Brushes.Black, (float)(width / 2f), height * 1 - 15.0f);
                g.DrawString("E", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                               Brushes.Black, (float)(width * 1 - 12.0f), (float)(height / 2f));

                g.DrawString("W", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                               Brushes.Black, (float)(0), (float)(height / 2f));



                // The 45/135/225/315 labels sit at the diagonal ends, offset by fixed pixel
                // amounts so the text stays inside the dial.
                g.DrawString("45", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                               Brushes.Black, (float)(width / 2 * (1 + Math.Sin((45.0f * Math.PI / 180f)))), (float)(width / 2 * (1 - Math.Sin((45.0f * Math.PI / 180f)))) - 10.0f);
                g.DrawString("135", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                               Brushes.Black, (float)(width / 2 * (1 + Math.Sin((45.0f * Math.PI / 180f)))), (float)(width / 2 * (1 + Math.Sin((45.0f * Math.PI / 180f)))));


                g.DrawString("225", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                              Brushes.Black, (float)(width / 2 * (1 - Math.Sin((45.0f * Math.PI / 180f))) - 15.0f), (float)(width / 2 * (1 + Math.Sin((45.0f * Math.PI / 180f)))) + 5.0f);
                g.DrawString("315", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                               Brushes.Black, (float)(width / 2 * (1 - Math.Sin((45.0f * Math.PI / 180f))) - 15.0f), (float)(width / 2 * (1 - Math.Sin((45.0f * Math.PI / 180f)))) - 20.0f);


                g.DrawEllipse(Pens.Black, 0f, 0f, width - 1, height - 1);

                /// Draw Grid for evevation angles
                for (int i = 1; i < 10; ++i)
                {
                    // Grid circles use the same inset and size formulas as the pies, so each
                    // circle lines up with a ring boundary; at i = 9 the size is zero.
                    g.DrawEllipse(Pens.Black, width * i / 18f, height * i / 18f,
                        width * (9 - i) / 9f, height * (9 - i) / 9f);
                }

                // Copies the finished buffer onto the control in one step; nothing drawn into bg
                // appears on screen without this call.
                bg.Render(e.Graphics);
            }


        }

        /// <summary>
        /// Draws the same azimuth/elevation background with elevation labels, then plots each
        /// tracked satellite's sample positions as dots, one colour per satellite, with its ID
        /// printed beside the last dot.
        /// </summary>
        private void createSVTrajGraph(PaintEventArgs e, DataForPlotting dataforPlot)
        {
            if (dataforPlot.GetNumSamplesTrackVsTimePlot() <= 0)
                return;

            float height = splitContainer2.Panel1.Height;
            float width = splitContainer2.Panel1.Width;

            // Initialization
            int font_size = 9;
            float dest_Height = height;
            float dest_Width = width;
            if (width > height)
                width = height;
            else
                height = width;

            // Fifteen brushes; the colour index below wraps at 15 to match this length.
            Brush[] brushArray = new Brush[]{Brushes.Red, Brushes.Purple, Brushes.Brown, Brushes.BlueViolet, Brushes.DarkMagenta, 
                                             Brushes.ForestGreen, Brushes.Goldenrod, Brushes.Green, Brushes.Brown, Brushes.Indigo,
                                             Brushes.Crimson,Brushes.Maroon,Brushes.DeepPink,Brushes.DarkMagenta,Brushes.DarkRed};
            BufferedGraphicsContext currentContext = BufferedGraphicsManager.Current;
            // The buffer is disposed in the finally block, so it is released even if drawing
            // throws.
            BufferedGraphics bg = currentContext.Allocate(e.Graphics, e.ClipRectangle);

            try
            {
                Graphics g = bg.Graphics;

                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.PixelOffsetMode = PixelOffsetMode.HighSpeed;


                LinearGradientBrush linearBrush = new LinearGradientBrush(new Point(0, 0), new Point((int)dest_Width, (int)dest_Height),
                    Color.FromArgb(255, 255, 255), Color.FromArgb(255, 245, 234));  //bronze color

                Pen pen = new Pen(linearBrush);
                g.FillRectangle(linearBrush, 0, 0, dest_Width, dest_Height);


                // Draw AZ/EL Spider Diag Background
                g.FillEllipse(Brushes.White, 0f, 0f, width - 1, height - 1);


                // Background Grid  Azimuth
                g.DrawLine(Pens.Black, 0, (height / 2f), width * 1, (height / 2f));
                g.DrawLine(Pens.Black, (width / 2f), 0, (width / 2f), height * 1);


                g.DrawLine(Pens.Black, (float)(width / 2 * (1 - Math.Sin(45.0f * Math.PI / 180f))), (float)(width / 2 * (1 + Math.Sin((45.0f * Math.PI / 180f)))), (float)(width / 2 * (1 + Math.Sin((45.0f * Math.PI / 180f)))), (float)(width / 2 * (1 - Math.Sin((45.0f * Math.PI / 180f)))));
                g.DrawLine(Pens.Black, (float)(width / 2 * (1 - Math.Sin(45.0f * Math.PI / 180f))), (float)(width / 2 * (1 - Math.Sin((45.0f * Math.PI / 180f)))), (float)(width / 2 * (1 + Math.Sin((45.0f * Math.PI / 180f)))), (float)(width / 2 * (1 + Math.Sin((45.0f * Math.PI / 180f)))));

                g.DrawString("N", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                               Brushes.Black, (float)(width / 2f), 0);
                g.DrawString("S", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                                Brushes.Black, (float)(width / 2f), height * 1 - 15.0f);
                g.DrawString("E", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                               Brushes.Black, (float)(width * 1 - 12.0f), (float)(height / 2f));

                g.DrawString("W", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                               Brushes.Black, (float)(0), (float)(height / 2f));



                g.DrawString("45", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                               Brushes.Black, (float)(width / 2 * (1 + Math.Sin((45.0f * Math.PI / 180f)))), (float)(width / 2 * (1 - Math.Sin((45.0f * Math.PI / 180f)))) - 10.0f);
                g.DrawString("135", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                               Brushes.Black, (float)(width / 2 * (1 + Math.Sin((45.0f * Math.PI / 180f)))), (float)(width / 2 * (1 + Math.Sin((45.0f * Math.PI / 180f)))));


                g.DrawString("225", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                              Brushes.Black, (float)(width / 2 * (1 - Math.Sin((45.0f * Math.PI / 180f))) - 15.0f), (float)(width / 2 * (1 + Math.Sin((45.0f * Math.PI / 180f)))) + 5.0f);
                g.DrawString("315", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                               Brushes.Black, (float)(width / 2 * (1 - Math.Sin((45.0f * Math.PI / 180f))) - 15.0f), (float)(width / 2 * (1 - Math.Sin((45.0f * Math.PI / 180f)))) - 20.0f);


                g.DrawEllipse(Pens.Black, 0f, 0f, width - 1, height - 1);

                /// Draw Grid for evevation angles
                for (int i = 1; i < 10; ++i)
                {
                    g.DrawEllipse(Pens.Black, width * i / 18f, height * i / 18f,
                        width * (9 - i) / 9f, height * (9 - i) / 9f);
                    // Rings i = 2..9 get labels (i−1)×10, that is 10 to 80, placed on both ends of
                    // the horizontal axis; with width 360, i = 2 puts them at x = 20 and x = 340.
                    if (i != 1)
                    {
                        g.DrawString(string.Format("{0}", (i - 1) * 10), new System.Drawing.Font("Segoe UI", (float)(font_size)),
                                   Brushes.Black, (float)(width * (i - 1) / 18f - 0), (float)(height / 2f - 2));
                        g.DrawString(string.Format("{0}", (i - 1) * 10), new System.Drawing.Font("Segoe UI", (float)(font_size)),
                                      Brushes.Black, (float)(width - width * (i - 1) / 18f), (float)(height / 2f - 2));
                    }

                }

                // From here on coordinates are relative to the dial centre, with y still growing
                // downwards.
                g.TranslateTransform(width / 2f, height / 2f);      // translate coordinates

                g.DrawString("EI=90", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                           Brushes.White, 0.0f, 0.0f);
                g.DrawString("AZ=0", new System.Drawing.Font("Segoe UI", (float)(font_size)),
                           Brushes.White, 0.0f, -height / 2f);



                font_size = 9;
                float x = 0;
                float y = 0;
                float circle_width = 10;

                int brushIndex = 0;
                int i2 = 0;
                int prn = dataforPlot.SVTrkr.SVIDs[i2];
                // The first ID is read before the loop, so SVIDs needs at least one entry; the
                // walk stops at the first ID of zero or below, or after MAX_SVT entries.
                while (prn > 0 && i2 < TrackSVRec.MAX_SVT)
                {
                    // idx_P[i2] gives how many elevation/azimuth samples satellite i2 has.
                    for (int j = 0; j < dataforPlot.idx_P[i2]; ++j)
                    {
                        if (prn != 0)
                        {

                            // Polar projection: radius (90 − elevation)/90 × width/2 puts the
                            // zenith at the centre and the horizon at the edge; azimuth turns
                            // clockwise from north, so elevation 45 and azimuth 90 with width 360
                            // gives x = 90, y = 0, to the right of the centre.
                            x = (float)((90f - dataforPlot.elevation[i2, j]) / 90 * (width / 2.0) * Math.Sin(dataforPlot.azimuth[i2, j] * clsGlobal.RADIANS_PER_DEGREE));
                            y = (float)(-(90f - dataforPlot.elevation[i2, j]) / 90 * (height / 2.0) * Math.Cos(dataforPlot.azimuth[i2, j] * clsGlobal.RADIANS_PER_DEGREE));

                            circle_width = 2;

                            // Each sample becomes a filled dot 4 pixels across, centred on the
                            // projected point.
                            g.FillEllipse(brushArray[brushIndex], x - circle_width, y - circle_width,
                                2 * circle_width, 2 * circle_width);

                        }
                    }
                    // x and y still hold the satellite's last plotted sample, so the ID is drawn
                    // 10 pixels to the right of that point.
                    if (prn != 0)
                    {
                        // GLONASS IDs are shown as their slot number followed by "GLO"; other IDs
                        // are printed as they are.
                        if (clsGlobal.IsPrnGlonass((byte)prn))
                        {
                            g.DrawString(string.Format("{0}GLO", clsGlobal.GlonassPrnToSlot((byte)prn)), new System.Drawing.Font("Segoe UI", (float)(font_size), System.Drawing.FontStyle.Bold),
                                         brushArray[brushIndex], (float)(x + 10f), (float)(y));
                        }
                        else
                        {
                            g.DrawString(string.Format("{0}", prn), new System.Drawing.Font("Segoe UI", (float)(font_size), System.Drawing.FontStyle.Bold),
                                          brushArray[brushIndex], (float)(x + 10f), (float)(y));
                        }

                        // The colour advances once per labelled satellite and wraps at 15, so the
                        // 16th satellite reuses the first colour.
                        brushIndex++;
                        if (brushIndex >= 15)
                            brushIndex = 0;
                    }

                    i2++;
                    // The bound check stops the loop from reading SVIDs past MAX_SVT.
                    if (i2 < TrackSVRec.MAX_SVT)
                        prn = dataforPlot.SVTrkr.SVIDs[i2];
                }


                bg.Render(e.Graphics);
            }
            finally
            {
                if (bg != null)
                    ((IDisposable)bg).Dispose();
            }
        }

        /// <summary>
        /// Plots every latitude/longitude sample relative to the last sample, which sits at the
        /// centre, on a scale where the outer circle is _LocationMapRadius.
        /// </summary>
        private void createLocMapGraph(PaintEventArgs e, NavPlotData dataforPlot)
        {
            int i;
            if (dataforPlot.DataList_lat.Count <= 0)
                return;

            // All sizes are ints here, so halves and quarters use integer division.
            int height = splitContainer2.Panel1.Height;
            int width = splitContainer2.Panel1.Width;

            // Initialization
            int dest_Height = height;
            int dest_Width = width;

            // Square of the smaller panel side, as in the sky plots.
            if (width > height)
                width = height;
            else
                height = width;

            BufferedGraphicsContext currentContext = BufferedGraphicsManager.Current;

            using (BufferedGraphics bg = currentContext.Allocate(e.Graphics, e.ClipRectangle))
            {

                Graphics g = bg.Graphics;

                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                LinearGradientBrush linearBrush = new LinearGradientBrush(new Point(0, 0), new Point((int)dest_Width, (int)dest_Height),
                    Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 230));  //bronze color

                Pen pen = new Pen(linearBrush);
                g.FillRectangle(linearBrush, 0, 0, dest_Width, dest_Height);


                // Background Grid  Azimuth
                g.DrawLine(Pens.Gray, 0, (height / 2), width, (height / 2));
                g.DrawLine(Pens.Gray, (width / 2), 0, (width / 2), height);

                // The outer circle marks distance R and the inner circle R/2.
                g.DrawEllipse(Pens.Gray, 0, 0, width, height);
                g.DrawEllipse(Pens.Gray, width / 4, height / 4, width / 2, height / 2);

                double ref_lat = 0;
                double ref_lon = 0;
                double R = 5;
                float x = 0;
                float y = 0;

                // get the circle radii dynamically.

                R = _LocationMapRadius;

                // Right-to-left layout makes the radius label end at the right edge instead of
                // starting there.
                System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat();
                strFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;

                // Example: a radius of 12.5 is shown as "R = 12.50m".
                g.DrawString(string.Format("R = {0:F2}m", R),
                              new Font("Segoe UI", 9), Brushes.Gray, width * 1 - 0.0f, height / 2.0f, strFormat);


                /////// *********End creating background grid part

                /////// *********Plotting the error pole part


                int num_pole_points = dataforPlot.DataList_lat.Count;
                if (num_pole_points > 0)
                {
                    // The last sample is the reference, so the newest position lands at the map
                    // centre.
                    ref_lat = dataforPlot.DataList_lat[num_pole_points - 1] * clsGlobal.RADIANS_PER_DEGREE;
                    ref_lon = dataforPlot.DataList_lon[num_pole_points - 1] * clsGlobal.RADIANS_PER_DEGREE;
                    float rect_width = 2;
                    float rect_height = 2;

                    double lat2 = 0; //lat in radius unit
                    double lon2 = 0;

                    for (i = 0; i < num_pole_points; ++i)
                    {
                        try
                        {
                            lat2 = dataforPlot.DataList_lat[i] * clsGlobal.RADIANS_PER_DEGREE;
                            lon2 = dataforPlot.DataList_lon[i] * clsGlobal.RADIANS_PER_DEGREE;

                            // x is the great-circle angle between the reference and a point at the
                            // reference latitude and the sample's longitude, signed by the
                            // longitude difference; y uses the latitude separation at one
                            // longitude, signed by the latitude difference. Both are multiplied by
                            // the constant, then by 0.5 × width/R, so R maps to the outer circle;
                            // with width 400 and R 5 the final factor is 40.
                            x = (float)(6378137.0 * Math.Acos(
                                                        Math.Cos(ref_lat) * Math.Cos(ref_lat) * Math.Cos(lon2 - ref_lon) +
                            Math.Sin(ref_lat) * Math.Sin(ref_lat)) * Math.Sign(lon2 - ref_lon) * 0.5 * width / R) - 1;
                            y = (float)(6378137.0 * Math.Acos(
                                                      Math.Cos(lat2) * Math.Cos(ref_lat) +
                            Math.Sin(lat2) * Math.Sin(ref_lat)) * Math.Sign(lat2 - ref_lat) * 0.5 * height / R) - 1;

                            // The reference point gets an extra red 3×3 outline so it stands out
                            // among the blue dots.
                            if (i == num_pole_points - 1)
                            {
                                rect_width = 3;
                                rect_height = 3;
                                // Screen y is height/2 − y, so points with a larger latitude than
                                // the reference are drawn above the centre.
                                g.DrawRectangle(Pens.Red, width / 2 + x, height / 2 - y, rect_width, rect_height);
                            }
                            else
                            {
                                rect_width = 2;
                                rect_height = 2;
                            }
                            // Each point is a small blue dot whose top-left corner is at the
                            // projected position.
                            g.FillEllipse(Brushes.Blue, width / 2 + x, height / 2 - y, rect_height, rect_width);
                        }
                        catch (System.Exception)
                        {
                            // skip points that cannot be plotted
                        }
                    }
                }


                /////// *********End of Plotting the error pole part



                bg.Render(e.Graphics);
            }

        }
    }
}
