/*
 * Turns the first numSamples values of a Stats object's DataList into a column histogram and a
 * cumulative-percentage line on the secondary Y axis. It then writes the count, mean, extremes and
 * 50/68/95 percentiles under the chart. PlotDataToChart clears the chart's series on each call, so
 * calling it again on the same window replaces the plot. It indexes the single title and chart
 * area that InitializeComponent creates, so those must exist first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using SolraRel.Analysis;

namespace SolraRel.GUI
{
    /// <summary>
    /// Distribution of one set of test-mode samples: a histogram of the samples (number of data
    /// points per bin) with their cumulative distribution, in percent, on the second Y axis, and
    /// the sample statistics under the chart.
    /// </summary>
    public class frmCDFPlots : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Chart chart_CDF;
        private Label label_Stats;

        public frmCDFPlots()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Plots the first numSamples samples of myStats. scaleFactor is the bin width of the
        /// histogram in the samples' own unit (1 when not positive).
        /// </summary>
        public void PlotDataToChart(Stats myStats, int numSamples, int scaleFactor, string title, string xAxisTitle, string yAxisTitle, string seriesName, Color color)
        {
            chart_CDF.Series.Clear();
            chart_CDF.Titles[0].Text = title;
            ChartArea area = chart_CDF.ChartAreas[0];
            area.AxisX.Title = xAxisTitle;
            area.AxisY.Title = yAxisTitle;
            area.AxisY2.Title = "CDF (%)";

            // Take runs before OrderBy, so the samples kept are the first numSamples in DataList
            // order, not the smallest ones; sorting afterwards puts the minimum at index 0 and the
            // maximum at the last index, which the binning and the label rely on.
            List<double> samples = myStats.DataList.Take(numSamples).OrderBy(v => v).ToList();
            if (samples.Count == 0)
            {
                // On empty input the series are already cleared and the axes titled, so the chart
                // shows only the titles.
                label_Stats.Text = "No data";
                return;
            }

            double binWidth = scaleFactor > 0 ? scaleFactor : 1;
            // start is the nearest multiple of binWidth at or below the minimum; for example,
            // binWidth 5 with samples from 12.3 to 27 gives start 10 and numBins floor(17/5)+1 =
            // 4, covering [10,15), [15,20), [20,25) and [25,30).
            double start = Math.Floor(samples[0] / binWidth) * binWidth;
            int numBins = (int)Math.Floor((samples[samples.Count - 1] - start) / binWidth) + 1;
            int[] counts = new int[numBins];
            foreach (double v in samples)
            {
                int bin = (int)Math.Floor((v - start) / binWidth);
                // Min clamps the bin index to the last bin in case floating-point rounding puts
                // the maximum sample one bin past the end.
                counts[Math.Min(bin, numBins - 1)]++;
            }

            Series histogram = new Series(seriesName);
            histogram.ChartType = SeriesChartType.Column;
            histogram.Color = color;
            Series cdf = new Series("CDF");
            cdf.ChartType = SeriesChartType.Line;
            cdf.YAxisType = AxisType.Secondary;
            cdf.Color = Color.Red;
            int cumulative = 0;
            for (int i = 0; i < numBins; i++)
            {
                cumulative += counts[i];
                // Columns sit at bin centres, while each CDF point sits at the bin's right edge,
                // because cumulative then counts every sample below that edge; the last point is
                // always 100.
                histogram.Points.AddXY(start + (i + 0.5) * binWidth, counts[i]);
                cdf.Points.AddXY(start + (i + 1) * binWidth, 100.0 * cumulative / samples.Count);
            }
            chart_CDF.Series.Add(histogram);
            chart_CDF.Series.Add(cdf);
            // The secondary axis is fixed to 0–100 so the CDF scale does not depend on the data.
            area.AxisY2.Minimum = 0;
            area.AxisY2.Maximum = 100;

            // The percentiles come from Stats.GetPercentile applied to the sorted samples; each
            // call gets its own array copy.
            label_Stats.Text = string.Format("Samples: {0}   Mean: {1:F2}   Min: {2:F2}   Max: {3:F2}   50%: {4:F2}   68%: {5:F2}   95%: {6:F2}",
                samples.Count, samples.Average(), samples[0], samples[samples.Count - 1],
                myStats.GetPercentile(samples.ToArray(), 50), myStats.GetPercentile(samples.ToArray(), 68), myStats.GetPercentile(samples.ToArray(), 95));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chart_CDF = new Chart();
            this.label_Stats = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.chart_CDF)).BeginInit();
            this.SuspendLayout();
            // 
            // chart_CDF
            // 
            ChartArea chartArea = new ChartArea("ChartArea1");
            chartArea.AxisY2.Enabled = AxisEnabled.True;
            chartArea.AxisX.IsStartedFromZero = false;
            this.chart_CDF.ChartAreas.Add(chartArea);
            this.chart_CDF.Legends.Add(new Legend("Legend1"));
            this.chart_CDF.Titles.Add(new Title("CDF"));
            this.chart_CDF.Dock = DockStyle.Fill;
            this.chart_CDF.Name = "chart_CDF";
            // 
            // label_Stats
            // 
            this.label_Stats.Dock = DockStyle.Bottom;
            this.label_Stats.Name = "label_Stats";
            this.label_Stats.Size = new Size(700, 24);
            this.label_Stats.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // frmCDFPlots
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(700, 500);
            this.Controls.Add(this.chart_CDF);
            this.Controls.Add(this.label_Stats);
            this.Name = "frmCDFPlots";
            this.Text = "CDF Plots";
            ((System.ComponentModel.ISupportInitialize)(this.chart_CDF)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
