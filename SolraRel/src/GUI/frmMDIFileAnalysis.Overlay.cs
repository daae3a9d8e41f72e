/*
 * Draws the file-analysis form's overlay chart for one of five modes chosen by _overlayType.
 * plot_Overlay rebuilds OverlayChart's series on every call and lets updateOverlayGraphPaneText
 * set the titles. It then binds data against either 1-based sequence numbers or time-of-week
 * values, depending on _isPlotBySequenceNum, and uses _msgtoPlot to decide whether
 * per-constellation data exists. The nav-mode overlay reads _plotting1._msg2ModePlot instead of
 * the NavPlotData argument. The SV CNO overlay plots the SVs selected in listBox_SVs and fills a
 * statistics box, which the refresh button recomputes over the visible X range. Two formatter
 * methods turn numeric Y axis values into label text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using SolraRel.Analysis;
using SolraRel.General;
using SolraRel.MessageHandling;
using SolraRel.Utilities;
namespace SolraRel.GUI
{
    public partial class frmMDIFileAnalysis : Form
    {
        /// <summary>
        /// Sets the X axis title from the sequence-number flag, and the chart title and Y axis
        /// title from _overlayType. An overlay type not listed here leaves the previous chart title
        /// and Y title in place. plot_Overlay calls it after resetting the series and before
        /// binding any data.
        /// </summary>
        private void updateOverlayGraphPaneText(double baseTic)
        {
            // The X title must match the choice plot_Overlay makes between yplot indices and
            // DataList_tow values for the X data.
            if (_isPlotBySequenceNum)
            {
                OverlayChart.ChartAreas[0].AxisX.Title = "Sequence Number";
            }
            else
            {
                OverlayChart.ChartAreas[0].AxisX.Title = "Time Of Week (Sec.)";
            }

            if (_overlayType == OverLayType.TTFF)
            {
                OverlayChart.Titles[0].Text = "TTFF";
                OverlayChart.ChartAreas[0].AxisY.Title = "TTFF (sec.)";
            }
            else if (_overlayType == OverLayType.SVINFIX)
            {
                OverlayChart.Titles[0].Text = "SV in Fix";
                OverlayChart.ChartAreas[0].AxisY.Title = "Number of SVs";
            }
            else if (_overlayType == OverLayType.SV_FIX_TRACK)
            {
                OverlayChart.Titles[0].Text = "SV in Fix and SV in Track";
                OverlayChart.ChartAreas[0].AxisY.Title = "Number of SVs";
            }
            else if (_overlayType == OverLayType.NAV_MODE)
            {
                OverlayChart.Titles[0].Text = "Nav Mode";
                OverlayChart.ChartAreas[0].AxisY.Title = "Nav Mode";
            }
            else if (_overlayType == OverLayType.SV_CNO)
            {
                OverlayChart.Titles[0].Text = "SV CNO Vs Time";
                OverlayChart.ChartAreas[0].AxisY.Title = "SV CNO";
            }
        }

        /// <summary>
        /// Rebuilds the overlay chart for the current _overlayType. It copies the per-point counts
        /// out of navplotdata, recreates the eight named point series and disables them all, sets
        /// the titles, and then lets one branch bind and enable its own series. NAV_MODE and SV_CNO
        /// clear those series again and build their own. An overlay type with no branch leaves
        /// every series disabled.
        /// </summary>
        private void plot_Overlay(double baseTic, NavPlotData navplotdata)
        {
            // The TOW list sets the point count. Every other list indexed below, such as
            // DataList_ttff and DataList_svinfix, must hold at least this many entries or the
            // indexing fails.
            int numpoints = navplotdata.DataList_tow.Count;
            double[] yplot = new double[numpoints];
            for (int i = 0; i < numpoints; i++)
            {
                // Sequence-number X values start at 1, so three points get X values 1, 2 and 3.
                yplot[i] = i + 1;
            }

            // The per-constellation arrays stay all zero unless the message is Msg6701, because
            // only that case copies data into them.
            double[] svinfixlist = new double[numpoints];
            double[] svinfixlist_GPS = new double[numpoints];
            double[] svinfixlist_Glonass = new double[numpoints];
            double[] svinfixlist_Sbas = new double[numpoints];

            double[] svintracklist_GPS = new double[numpoints];
            double[] svintracklist_Glonass = new double[numpoints];
            double[] svintracklist_Sbas = new double[numpoints];

            for (int i = 0; i < numpoints; i++)
            {
                // This rewrites navplotdata in place. With _isReset set, any negative TTFF,
                // including -9999, becomes -1, so the TTFF branch below no longer drops those
                // entries and plots them as negative values.
                if ((navplotdata.DataList_ttff[i] < 0) && (_plotting1._isReset)) navplotdata.DataList_ttff[i] = -1; 
                svinfixlist[i] = (navplotdata.DataList_svinfix[i]);

                if (_msgtoPlot == MsgToPlot.Msg6701)
                {
                    svinfixlist_GPS[i] = (navplotdata.DataList_svinfix_GPS[i]);
                    svinfixlist_Glonass[i] = (navplotdata.DataList_svinfix_Glonass[i]);
                    svinfixlist_Sbas[i] = (navplotdata.DataList_svinfix_Sbas[i]);

                    svintracklist_GPS[i] = (navplotdata.DataList_svinTrack_GPS[i]);
                    svintracklist_Glonass[i] = (navplotdata.DataList_svinTrack_Glonass[i]);
                    svintracklist_Sbas[i] = (navplotdata.DataList_svinTrack_Sbas[i]);
                }
            }

            // After Clear the collection is empty, so the eight point series are built afresh on
            // every call. Any series left by the NAV_MODE or SV_CNO paths is discarded here.
            OverlayChart.Series.Clear();
            if (OverlayChart.Series.Count == 0)
            {
                OverlayChart.Series.Add(new Series("SV in Fix"));

                OverlayChart.Series.Add(new Series("GPS"));
                OverlayChart.Series.Add(new Series("GLO"));
                OverlayChart.Series.Add(new Series("SBAS"));

                OverlayChart.Series.Add(new Series("GPS in Fix"));
                OverlayChart.Series.Add(new Series("GLO in Fix"));
                OverlayChart.Series.Add(new Series("GPS in Track"));
                OverlayChart.Series.Add(new Series("GLO in Track"));

                foreach (Series series in OverlayChart.Series)
                {
                    series.ChartType = SeriesChartType.Point;
                    series.MarkerBorderWidth = 10;
                }
            }

            // All eight series start disabled. Each overlay branch enables only the series it
            // binds, so a branch that binds nothing leaves an empty chart.
            OverlayChart.Series["SV in Fix"].Enabled = false;

            OverlayChart.Series["GPS"].Enabled = false;
            OverlayChart.Series["GLO"].Enabled = false;
            OverlayChart.Series["SBAS"].Enabled = false;

            OverlayChart.Series["GPS in Fix"].Enabled = false;
            OverlayChart.Series["GLO in Fix"].Enabled = false;
            OverlayChart.Series["GPS in Track"].Enabled = false;
            OverlayChart.Series["GLO in Track"].Enabled = false;

            updateOverlayGraphPaneText(baseTic);
            
            if (_overlayType == OverLayType.SVINFIX)
            {
                // Every overlay except SV_CNO hides the statistics label, text box and refresh
                // button, since those only describe the SV CNO plot.
                label_AvgCNOStats.Visible = false;
                richTextBox_CnoStats.Visible = false;
                button_Refresh_SVCNO.Visible = false;
            
                if (_isPlotBySequenceNum)
                {
                    OverlayChart.Series["SV in Fix"].Points.DataBindXY(yplot, svinfixlist);
                    OverlayChart.Series["SV in Fix"].Color = Color.BlueViolet;
                }
                else
                {
                    OverlayChart.Series["SV in Fix"].Points.DataBindXY(navplotdata.DataList_tow.ToArray(), svinfixlist);
                    OverlayChart.Series["SV in Fix"].Color = Color.BlueViolet;
                }
                OverlayChart.Series["SV in Fix"].Enabled = true;

                // The GPS, GLO and SBAS split is plotted only for Msg6701. Other messages show
                // just the total in fix.
                if (_msgtoPlot == MsgToPlot.Msg6701)
                {
                    if (_isPlotBySequenceNum)
                    {
                        OverlayChart.Series["GPS"].Points.DataBindXY(yplot, svinfixlist_GPS);
                        OverlayChart.Series["GPS"].Color = Color.Red;

                        OverlayChart.Series["GLO"].Points.DataBindXY(yplot, svinfixlist_Glonass);
                        OverlayChart.Series["GLO"].Color = Color.Green;

                        OverlayChart.Series["SBAS"].Points.DataBindXY(yplot, svinfixlist_Sbas);
                        OverlayChart.Series["SBAS"].Color = Color.Yellow;

                        OverlayChart.Series["GPS"].Enabled = true;
                        OverlayChart.Series["GLO"].Enabled = true;
                        OverlayChart.Series["SBAS"].Enabled = true;
                    }
                    else
                    {
                        OverlayChart.Series["GPS"].Points.DataBindXY(navplotdata.DataList_tow.ToArray(), svinfixlist_GPS);
                        OverlayChart.Series["GPS"].Color = Color.Red;

                        OverlayChart.Series["GLO"].Points.DataBindXY(navplotdata.DataList_tow.ToArray(), svinfixlist_Glonass);
                        OverlayChart.Series["GLO"].Color = Color.Green;

                        OverlayChart.Series["SBAS"].Points.DataBindXY(navplotdata.DataList_tow.ToArray(), svinfixlist_Sbas);
                        OverlayChart.Series["SBAS"].Color = Color.Yellow;

                        OverlayChart.Series["GPS"].Enabled = true;
                        OverlayChart.Series["GLO"].Enabled = true;
                        OverlayChart.Series["SBAS"].Enabled = true;
                    }

                    // The marker shapes set the constellations apart as well as the colours.
                    OverlayChart.Series["GPS"].MarkerStyle = MarkerStyle.Triangle;
                    OverlayChart.Series["GLO"].MarkerStyle = MarkerStyle.Diamond;
                    OverlayChart.Series["SBAS"].MarkerStyle = MarkerStyle.Square;
                }
            }
            else if (_overlayType == OverLayType.SV_FIX_TRACK)
            {
                // Nothing is enabled in this mode unless the message is Msg6701, so other messages
                // leave the overlay empty. The SBAS arrays are filled but not drawn here.
                label_AvgCNOStats.Visible = false;
                richTextBox_CnoStats.Visible = false;
                button_Refresh_SVCNO.Visible = false;

                if (_msgtoPlot == MsgToPlot.Msg6701)
                {
                    if (_isPlotBySequenceNum)
                    {
                        OverlayChart.Series["GPS in Fix"].Points.DataBindXY(yplot, svinfixlist_GPS);
                        OverlayChart.Series["GLO in Fix"].Points.DataBindXY(yplot, svinfixlist_Glonass);

                        OverlayChart.Series["GPS in Track"].Points.DataBindXY(yplot, svintracklist_GPS);
                        OverlayChart.Series["GLO in Track"].Points.DataBindXY(yplot, svintracklist_Glonass);
                    }
                    else
                    {
                        OverlayChart.Series["GPS in Fix"].Points.DataBindXY(navplotdata.DataList_tow.ToArray(), svinfixlist_GPS);
                        OverlayChart.Series["GLO in Fix"].Points.DataBindXY(navplotdata.DataList_tow.ToArray(), svinfixlist_Glonass);

                        OverlayChart.Series["GPS in Track"].Points.DataBindXY(navplotdata.DataList_tow.ToArray(), svintracklist_GPS);
                        OverlayChart.Series["GLO in Track"].Points.DataBindXY(navplotdata.DataList_tow.ToArray(), svintracklist_Glonass);
                    }

                    OverlayChart.Series["GPS in Fix"].Color = Color.Red;
                    OverlayChart.Series["GLO in Fix"].Color = Color.Orange;
                    OverlayChart.Series["GPS in Track"].Color = Color.Green;
                    OverlayChart.Series["GLO in Track"].Color = Color.Blue;

                    OverlayChart.Series["GPS in Fix"].MarkerStyle = MarkerStyle.Circle;
                    OverlayChart.Series["GLO in Fix"].MarkerStyle = MarkerStyle.Cross;
                    OverlayChart.Series["GPS in Track"].MarkerStyle = MarkerStyle.Triangle;
                    OverlayChart.Series["GLO in Track"].MarkerStyle = MarkerStyle.Star6;

                    OverlayChart.Series["GPS in Fix"].Enabled = true;
                    OverlayChart.Series["GLO in Fix"].Enabled = true;
                    OverlayChart.Series["GPS in Track"].Enabled = true;
                    OverlayChart.Series["GLO in Track"].Enabled = true;
                }
            }
            else if (_overlayType == OverLayType.TTFF)
            {
                label_AvgCNOStats.Visible = false;
                richTextBox_CnoStats.Visible = false;
                button_Refresh_SVCNO.Visible = false;
                var newYPlot = new List<double>();
                var newTTFFList = new List<double>();
                var towList = new List<double>();
                var ttffList = new List<double>();
                // Entries equal to -9999 are dropped. The two new lists stay aligned by index, so
                // towList[i] belongs with ttffList[i].
                for (int i = 0; i < numpoints; i++)
                {
                    if (navplotdata.DataList_ttff[i] != -9999)
                    {
                        towList.Add(navplotdata.DataList_tow[i]);
                        ttffList.Add(navplotdata.DataList_ttff[i]);
                    }
                }

                // num counts only the kept points and starts at 0, unlike yplot, which starts at
                // 1.
                int num = 0;
                int count = towList.Count;

                // With no kept points nothing is added, and Series[0] stays disabled.
                if (count > 0)
                {
                    // Points are grouped into consecutive runs for which getSign returns the same
                    // value. Each finished run is appended to Series[0], the "SV in Fix" series,
                    // in BlueViolet when the sign is above zero and in DeepPink otherwise.
                    // Example: if getSign gives a, a, b, b, a for five points, the runs are points
                    // 0–1, 2–3 and 4, with sequence X values 0 1, 2 3 and 4.
                    int sign = getSign(ttffList[0]);
                    for (int i = 0; i < count; i++)
                    {
                        if (sign == getSign(ttffList[i]))
                        {
                            if (_isPlotBySequenceNum)
                            {
                                newYPlot.Add(num++);
                            }
                            else
                            {
                                newYPlot.Add(towList[i]);
                            }

                            newTTFFList.Add(ttffList[i]);
                        }
                        else
                        {
                            // A sign change ends the current run, so that run is flushed in its
                            // colour before the lists are reset for the run starting at this
                            // point.
                            if (sign > 0)
                            {
                                addColouredRun(OverlayChart.Series[0], newYPlot, newTTFFList, Color.BlueViolet);
                                // Each point already carries its own colour. The series Color only
                                // ends up as the colour of the last flushed run.
                                OverlayChart.Series[0].Color = Color.BlueViolet;
                            }
                            else
                            {
                                addColouredRun(OverlayChart.Series[0], newYPlot, newTTFFList, Color.DeepPink);
                                OverlayChart.Series[0].Color = Color.DeepPink;
                                OverlayChart.Series[0].Enabled = true;
                                OverlayChart.Series[0].MarkerStyle = MarkerStyle.Square;
                            }

                            // The current point opens the new run, so it is added after the lists
                            // are cleared rather than lost.
                            newYPlot.Clear();
                            newTTFFList.Clear();
                            sign = getSign(ttffList[i]);
                            if (_isPlotBySequenceNum)
                            {
                                newYPlot.Add(num++);
                            }
                            else
                            {
                                newYPlot.Add(towList[i]);
                            }

                            newTTFFList.Add(ttffList[i]);
                        }
                    }

                    // The final run never meets a sign change inside the loop, so it is flushed
                    // here. This step also enables Series[0] whatever the last sign was.
                    if (sign > 0)
                    {
                        addColouredRun(OverlayChart.Series[0], newYPlot, newTTFFList, Color.BlueViolet);
                        OverlayChart.Series[0].Color = Color.BlueViolet;
                        OverlayChart.Series[0].Enabled = true;
                    }
                    else
                    {
                        addColouredRun(OverlayChart.Series[0], newYPlot, newTTFFList, Color.DeepPink);
                        OverlayChart.Series[0].Color = Color.DeepPink;
                        OverlayChart.Series[0].Enabled = true;
                    }
                }
            }
            else if (_overlayType == OverLayType.NAV_MODE)
            {
                // Removes the eight series just created, because this mode builds its own line
                // series.
                OverlayChart.Series.Clear();
                label_AvgCNOStats.Visible = false;
                richTextBox_CnoStats.Visible = false;
                button_Refresh_SVCNO.Visible = false;

                // The data comes from _plotting1._msg2ModePlot, not navplotdata. With no points
                // the method returns after the titles have been set and the chart emptied.
                int numpoints2 = _plotting1._msg2ModePlot.DataList_msg2_tow.Count;
                if (numpoints2 < 1) return;

                double[] yplot2 = new double[numpoints2];
                double[] tow2 = new double[numpoints2];
                double[] PMODE2 = new double[numpoints2];
                double[] TMODE2 = new double[numpoints2];
                double[] ALTMODE2 = new double[numpoints2];
                double[] DOPMASK = new double[numpoints2];
                double[] DGPS2 = new double[numpoints2];

                for (int i = 0; i < numpoints2; i++)
                {
                    yplot2[i] = i + 1;
                    tow2[i] = _plotting1._msg2ModePlot.DataList_msg2_tow[i];
                    PMODE2[i] = _plotting1._msg2ModePlot.DataList_msg2_PMode[i];
                    // Each mode field is shifted into its own Y band: PMode unshifted, TPMode +8,
                    // AltMode +10, DopMask +14 and DGPS +16. Example: a raw AltMode of 1 is drawn
                    // at 11, which YAxis_ScaleFormatEvent labels with list entry 11.
                    TMODE2[i] = _plotting1._msg2ModePlot.DataList_msg2_TPMode[i] + 8;
                    ALTMODE2[i] = _plotting1._msg2ModePlot.DataList_msg2_AltMode[i] + 10;
                    DOPMASK[i] = _plotting1._msg2ModePlot.DataList_msg2_DopMask[i] + 14;
                    DGPS2[i] = _plotting1._msg2ModePlot.DataList_msg2_DGPS[i] + 16;
                }

                // Both branches add the same five line series with diamond markers. They differ
                // only in using 1-based indices or TOW values for X.
                if (_isPlotBySequenceNum)
                {
                    OverlayChart.Series.Add("PMODE");
                    OverlayChart.Series["PMODE"].Points.DataBindXY(yplot2, PMODE2);
                    OverlayChart.Series["PMODE"].ChartType = SeriesChartType.Line;
                    OverlayChart.Series["PMODE"].MarkerStyle = MarkerStyle.Diamond;
                    OverlayChart.Series["PMODE"].Color = Color.Red;

                    OverlayChart.Series.Add("TPMODE");
                    OverlayChart.Series["TPMODE"].Points.DataBindXY(yplot2, TMODE2);
                    OverlayChart.Series["TPMODE"].ChartType = SeriesChartType.Line;
                    OverlayChart.Series["TPMODE"].MarkerStyle = MarkerStyle.Diamond;
                    OverlayChart.Series["TPMODE"].Color = Color.Green;

                    OverlayChart.Series.Add("ALTMODE");
                    OverlayChart.Series["ALTMODE"].Points.DataBindXY(yplot2, ALTMODE2);
                    OverlayChart.Series["ALTMODE"].ChartType = SeriesChartType.Line;
                    OverlayChart.Series["ALTMODE"].MarkerStyle = MarkerStyle.Diamond;
                    OverlayChart.Series["ALTMODE"].Color = Color.Yellow;

                    OverlayChart.Series.Add("DOPMASK");
                    OverlayChart.Series["DOPMASK"].Points.DataBindXY(yplot2, DOPMASK);
                    OverlayChart.Series["DOPMASK"].ChartType = SeriesChartType.Line;
                    OverlayChart.Series["DOPMASK"].MarkerStyle = MarkerStyle.Diamond;
                    OverlayChart.Series["DOPMASK"].Color = Color.DarkOrange;

                    OverlayChart.Series.Add("DGPS");
                    OverlayChart.Series["DGPS"].Points.DataBindXY(yplot2, DGPS2);
                    OverlayChart.Series["DGPS"].ChartType = SeriesChartType.Line;
                    OverlayChart.Series["DGPS"].MarkerStyle = MarkerStyle.Diamond;
                    OverlayChart.Series["DGPS"].Color = Color.DarkOrange;
                }
                else
                {
                    OverlayChart.Series.Add("PMODE");
                    OverlayChart.Series["PMODE"].Points.DataBindXY(tow2, PMODE2);
                    OverlayChart.Series["PMODE"].ChartType = SeriesChartType.Line;
                    OverlayChart.Series["PMODE"].MarkerStyle = MarkerStyle.Diamond;
                    OverlayChart.Series["PMODE"].Color = Color.Red;

                    OverlayChart.Series.Add("TPMODE");
                    OverlayChart.Series["TPMODE"].Points.DataBindXY(tow2, TMODE2);
                    OverlayChart.Series["TPMODE"].ChartType = SeriesChartType.Line;
                    OverlayChart.Series["TPMODE"].MarkerStyle = MarkerStyle.Diamond;
                    OverlayChart.Series["TPMODE"].Color = Color.Green;

                    OverlayChart.Series.Add("ALTMODE");
                    OverlayChart.Series["ALTMODE"].Points.DataBindXY(tow2, ALTMODE2);
                    OverlayChart.Series["ALTMODE"].ChartType = SeriesChartType.Line;
                    OverlayChart.Series["ALTMODE"].MarkerStyle = MarkerStyle.Diamond;
                    OverlayChart.Series["ALTMODE"].Color = Color.Yellow;

                    OverlayChart.Series.Add("DOPMASK");
                    OverlayChart.Series["DOPMASK"].Points.DataBindXY(tow2, DOPMASK);
                    OverlayChart.Series["DOPMASK"].ChartType = SeriesChartType.Line;
                    OverlayChart.Series["DOPMASK"].MarkerStyle = MarkerStyle.Diamond;
                    OverlayChart.Series["DOPMASK"].Color = Color.DarkOrange;

                    OverlayChart.Series.Add("DGPS");
                    OverlayChart.Series["DGPS"].Points.DataBindXY(tow2, DGPS2);
                    OverlayChart.Series["DGPS"].ChartType = SeriesChartType.Line;
                    OverlayChart.Series["DGPS"].MarkerStyle = MarkerStyle.Diamond;
                    OverlayChart.Series["DGPS"].Color = Color.DarkOrange;
                }
            }
            else if (_overlayType == OverLayType.SV_CNO)
            {
                // This path replaces the series itself and shows the statistics controls that the
                // other branches hide.
                PlotOverlay_SvCNo();
            }
        }
        
        /// <summary>
        /// Replaces all series with one point series for each selected SV that has data, named by
        /// its PlotName. It then sets the X axis to the combined X range of those series widened by
        /// 30000 on each side, and fills the statistics box over the unwidened range.
        /// </summary>
        private void PlotOverlay_SvCNo()
        {
            Color[] colors = GetColors();
            // Both limits start at 0 and are replaced by the first SV's range, then widened by the
            // rest of the data.
            double globalMinValue = 0;
            double globalMaxValue = 0;
            bool firstRange = true;

            OverlayChart.Series.Clear();

            // SelectedItems and SelectedIndices are read at the same position j, so k is the list
            // index of the same item.
            for (int j = 0; j < listBox_SVs.SelectedItems.Count; j++)
            {
                var plotItem = (PlotItem)listBox_SVs.SelectedItems[j];
                PlotData data = plotItem.Data;
                // Items without data add no series and do not affect the range.
                if (data != null)
                {
                    int k = listBox_SVs.SelectedIndices[j];
                    Color color = colors[k % colors.Length];
                    var series = new Series();
                    series.Name = data.PlotName;
                    series.Points.DataBindXY(data.XData, data.YData);
                    series.ChartType = SeriesChartType.Point;
                    series.MarkerBorderWidth = 10;
                    OverlayChart.Series.Add(series);

                    double minValue = data.XData.Min();
                    double maxValue = data.XData.Max();
                    // firstRange makes the first SV's range replace the starting zeros even when
                    // they lie outside it. Example: SVs with X ranges 100–500 and 50–400 give a
                    // minimum of 50 and a maximum of 500.
                    if (firstRange || globalMinValue > minValue)
                    {
                        globalMinValue = minValue;
                    }

                    if (firstRange || globalMaxValue < maxValue)
                    {
                        globalMaxValue = maxValue;
                    }
                    firstRange = false;
                }
            }
            // The 30000 padding applies only to the axis, while the statistics use the raw range.
            // If no series was added, both limits are still 0, so the axis runs from -30000 to
            // 30000.
            OverlayChart.ChartAreas[0].AxisX.Minimum = globalMinValue - 30000;
            OverlayChart.ChartAreas[0].AxisX.Maximum = globalMaxValue + 30000;

            UpdateSvCNoStats(globalMinValue, globalMaxValue);
        }

        /// <summary>
        /// Builds one block of text for each selected SV with data, using data.GetStats over the
        /// range min to max and formatting it with getTextTodisplay_CNOStats. A null result from
        /// GetStats adds nothing. PlotOverlay_SvCNo passes the data's X range, and the refresh
        /// button passes the visible axis range.
        /// </summary>
        private void UpdateSvCNoStats(double min, double max)
        {
            var s = new StringBuilder();
            foreach (PlotItem plotItem in listBox_SVs.SelectedItems)
            {
                PlotData data = plotItem.Data;
                if (data != null)
                {
                    Stats stats = data.GetStats(min, max);
                    if (stats != null)
                    {
                        s.Append(getTextTodisplay_CNOStats(data.PlotName, stats));
                    }
                }
            }

            // Showing the label, text box and button here pairs them with the SV CNO plot; every
            // other overlay branch hides them again.
            label_AvgCNOStats.Visible = true;
            richTextBox_CnoStats.Text = s.ToString();
            richTextBox_CnoStats.Visible = true;
            button_Refresh_SVCNO.Visible = true;
        }

        private void button_Refresh_SVCNO_Click(object sender, EventArgs e)
        {
            // Statistics are recomputed over the X range currently shown on the chart.
            UpdateSvCNoStats(OverlayChart.ChartAreas[0].AxisX.ScaleView.ViewMinimum,
                             OverlayChart.ChartAreas[0].AxisX.ScaleView.ViewMaximum);
        }

        /// <summary>
        /// Appends the run of points to the series, each in the run's colour.
        /// </summary>
        private static void addColouredRun(Series series, List<double> xs, List<double> ys, Color color)
        {
            // Points are appended, so successive runs build up on the same series. ys must have at
            // least as many entries as xs.
            for (int i = 0; i < xs.Count; i++)
            {
                // AddXY returns the index of the new point, which is used to colour only that
                // point.
                int idx = series.Points.AddXY(xs[i], ys[i]);
                series.Points[idx].Color = color;
            }
        }

        /// <summary>
        /// Maps a whole value from 0 to 17 to the entry at that position in the comma-separated
        /// list; for example, 5 gives "LS 2D" and 16 gives "SPS". Any other value, including a
        /// fraction such as 5.5, returns an empty string. The NAV_MODE offsets 8, 10, 14 and 16
        /// fall on the positions of FPowr, Anone, Dmet and SPS in this list.
        /// </summary>
        private string YAxis_ScaleFormatEvent(double val)
        {
            string navmode = "No Nav,K 1SV,K 2SV,K 2D,K 3D,LS 2D,LS 3D,VelDR,FPowr,TPowr,Anone,Akal,Auser,Afrcd,Dmet,Dexcd,SPS,DGPS";
            // The list is rebuilt and split on every call. The split yields 18 entries, indices 0
            // to 17, which matches the checks below.
            string[] navary = navmode.Split(",".ToCharArray());           
           if (val == 0)
               return navary[0];
           if (val == 1)
               return navary[1];
           if (val == 2)
               return navary[2];
           if (val == 3)
               return navary[3];
           if (val == 4)
               return navary[4];
           if (val == 5)
               return navary[5];
           if (val == 6)
               return navary[6];
           if (val == 7)
               return navary[7];
           if (val == 8)
               return navary[8];
           if (val == 9)
               return navary[9];
           if (val == 10)
               return navary[10];
           if (val == 11)
               return navary[11];
           if (val == 12)
               return navary[12];
           if (val == 13)
               return navary[13];
           if (val == 14)
               return navary[14];
           if (val == 15)
               return navary[15];
           if (val == 16)
               return navary[16];
           if (val == 17)
               return navary[17];

           // A value that is out of range or not whole gets no label, so only the tick values
           // above are labelled.
           return "";
        }
        /// <summary>
        /// Labels even whole values from 2 to 32 with their own number. Zero, negatives, values
        /// above 32 and values for which HelperFunctions.IsOdd is true get an empty string.
        /// Example: 6 gives "6", while 7 and 34 give empty text.
        /// </summary>
        private string YAxis_ScaleFormatEvent_SVTracked(double val)
        {
            // strArray[n] holds the text of n for n from 0 to 32, so once the range check passes
            // the index at the end stays inside the array.
            var strArray = new string[33];
            for (int count = 0; count < 33; count++)
            {
                strArray[count] = string.Format("{0}", count);
            }

            if (val <= 0.0 || val > 32.0 || HelperFunctions.IsOdd(val))
            {
                return string.Empty;
            }
            // The cast truncates toward zero before the value is used as an index.
            return strArray[(int)val];
        }
    }
}
