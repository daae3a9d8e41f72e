/*
 * Shows curves on the chart of a form, keeping one pending curve at a time: SetPlotData replaces
 * it and the chart title, and draws it only while the chart has no series. Later curves wait for
 * AddCurveToPlot, so a second SetPlotData before that call drops the first pending curve.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SolraRel.GUI
{
    /// <summary>
    /// Curves of the MPM (SiRFaware) statistics against time of week on one chart. SetPlotData
    /// holds a curve; the first one is drawn at once, each later one when AddCurveToPlot is called.
    /// SavePlots writes the chart as a JPEG image.
    /// </summary>
    public class frmMPMStatsPlots : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Chart chart_MPM;

        private double[] _xData;
        private double[] _yData;
        private string _curveName;
        private Color _curveColor;
        /// <summary>
        /// Starts true so that AddCurveToPlot called before any SetPlotData adds nothing, instead
        /// of binding null arrays.
        /// </summary>
        private bool _curveDrawn = true;

        public frmMPMStatsPlots()
        {
            InitializeComponent();
        }

        public void SetPlotData(double[] xData, double[] yData, string title, string curveName, Color color)
        {
            _xData = xData;
            _yData = yData;
            _curveName = curveName;
            _curveColor = color;
            _curveDrawn = false;
            // Each call overwrites the title, so the chart shows the last one set.
            chart_MPM.Titles[0].Text = title;
            if (chart_MPM.Series.Count == 0)
            {
                AddCurveToPlot();
            }
        }

        public void AddCurveToPlot()
        {
            if (_curveDrawn)
                return;

            Series series = new Series(_curveName);
            series.ChartType = SeriesChartType.Line;
            series.Color = _curveColor;
            series.Points.DataBindXY(_xData, _yData);
            chart_MPM.Series.Add(series);
            // Marks the pending curve as used, so repeated calls add no duplicate series until
            // SetPlotData sets a new one.
            _curveDrawn = true;
        }

        public void SavePlots(string imageFilePath)
        {
            chart_MPM.SaveImage(imageFilePath, ChartImageFormat.Jpeg);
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
            this.chart_MPM = new Chart();
            ((System.ComponentModel.ISupportInitialize)(this.chart_MPM)).BeginInit();
            this.SuspendLayout();
            // 
            // chart_MPM
            // 
            ChartArea chartArea = new ChartArea("ChartArea1");
            chartArea.AxisX.Title = "TOW (sec)";
            chartArea.AxisX.IsStartedFromZero = false;
            this.chart_MPM.ChartAreas.Add(chartArea);
            this.chart_MPM.Legends.Add(new Legend("Legend1"));
            this.chart_MPM.Titles.Add(new Title("MPM Stats"));
            this.chart_MPM.Dock = DockStyle.Fill;
            this.chart_MPM.Name = "chart_MPM";
            // 
            // frmMPMStatsPlots
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.chart_MPM);
            this.Name = "frmMPMStatsPlots";
            this.Text = "MPM Stats Plots";
            ((System.ComponentModel.ISupportInitialize)(this.chart_MPM)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
