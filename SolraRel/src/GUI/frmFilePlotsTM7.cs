/*
 * Turns logged receiver messages of type 63,7 into two charts in a single toolbar window. When the
 * user presses Plot, the chosen .gps or .gp2 log is scanned, and up to four frequency/C/No pairs
 * per matching message are written to a csv file beside it. CreatChart then reads that csv back
 * into the shared lists and into 30-wide count bins. It draws C/No against frequency offset on the
 * top chart and the bin counts on the bottom chart. Axis limits come from toolbar text boxes,
 * which are filled from an XML settings file on Load and written back to it on closing.
 */
using System;
using System.Windows.Forms;
using SolraRel.Utilities;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using SolraRel.MessageHandling;
using SolraRel.General;
using System.ComponentModel;

namespace SolraRel.GUI
{
    public partial class frmFilePlotsTM7 : Form
    {
        /// <summary>
        /// Latest decoded values of one message, written by getMsg63_7DataFromHash and read right
        /// after by the parse loops. A key missing from a message leaves the value set by an
        /// earlier message.
        /// </summary>
        private CWSpurMsgs _dataSpur = new CWSpurMsgs();

        /// <summary>
        /// Designer container; Dispose releases it together with the tooltip it owns.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Single cached window handed out by GetChildInstance.
        /// </summary>
        private static frmFilePlotsTM7 m_SChildform;
        /// <summary>
        /// Settings file read in the constructor and fully rewritten by saveSettingsOnClosing.
        /// </summary>
        private string m_XmlFile = clsGlobal.InstalledDirectory + "\\Config\\TM7Plot.xml";
        /// <summary>
        /// Four frequency/C/No slots. The -9999 start value fails the &gt; 0.001 tests in the parse
        /// loops, so a slot is not written until a message has set it.
        /// </summary>
        public class CWSpurMsgs
        {
            public double freq1 = -9999;
            public double cno1 = -9999;
            public double freq2 = -9999;
            public double cno2 = -9999;
            public double freq3 = -9999;
            public double cno3 = -9999;
            public double freq4 = -9999;
            public double cno4 = -9999;
        }
        /// <summary>
        /// Offsets for the C/No chart, kept in step with _list_Cno: entry i of both lists comes
        /// from the same csv row.
        /// </summary>
        private List<double> _list_Doppler = new List<double>();
        /// <summary>
        /// C/No values matching _list_Doppler by index. Both lists survive ClearGraph, so Refresh
        /// can redraw without rereading the file.
        /// </summary>
        private List<double> _list_Cno = new List<double>();

		//#######################################################################
		//#    Function name : Dispose
		//#    DESCRIPTION   :
		//#    INPUT         : none
		//#    OUTPUT        : none
		//#    NOTES         :
		//#    REVISIONS     :
		//#
		//#######################################################################
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose(), not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		//#######################################################################
		//#    Function name : GetChildInstance
		//#    DESCRIPTION   :
		//#    INPUT         : none
		//#    OUTPUT        : none
		//#    NOTES         :
		//#    REVISIONS     :
		//#
		//#######################################################################
        public static frmFilePlotsTM7 GetChildInstance()
        {
            // Returns the same instance on every call while it is open.
            if (m_SChildform == null || m_SChildform.IsDisposed)
            {
                // A form that was shown and then closed is disposed by WinForms, so the next call
                // builds a fresh window, and its constructor reloads the settings file.
                m_SChildform = new frmFilePlotsTM7();
            }
            return m_SChildform;
        }

        #region Windows Form Designer generated code

		//#######################################################################
		//#    Function name : InitializeComponent
		//#    DESCRIPTION   :
		//#    INPUT         : none
		//#    OUTPUT        : none
		//#    NOTES         :
		//#    REVISIONS     :
		//#
		//#######################################################################
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFilePlotsTM7));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox_Dir = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton_Browse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Plot = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox_Min = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox_Max = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox_Ymin = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox_Ymax = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripComboBox_style = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton_Refresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.CNOchart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Spurschart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CNOchart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spurschart)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripLabel1,
            this.toolStripTextBox_Dir,
            this.toolStripButton_Browse,
            this.toolStripButton_Plot,
            this.toolStripLabel3,
            this.toolStripTextBox_Min,
            this.toolStripLabel4,
            this.toolStripTextBox_Max,
            this.toolStripLabel5,
            this.toolStripTextBox_Ymin,
            this.toolStripLabel6,
            this.toolStripTextBox_Ymax,
            this.toolStripComboBox_style,
            this.toolStripButton_Refresh,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(835, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(0, 22);
            this.toolStripLabel2.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(46, 22);
            this.toolStripLabel1.Text = "   File:   ";
            // 
            // toolStripTextBox_Dir
            // 
            this.toolStripTextBox_Dir.Name = "toolStripTextBox_Dir";
            this.toolStripTextBox_Dir.Size = new System.Drawing.Size(200, 25);
            // 
            // toolStripButton_Browse
            // 
            this.toolStripButton_Browse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Browse.Image = global::SolraRel.Properties.Resources.openHS;
            this.toolStripButton_Browse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Browse.Name = "toolStripButton_Browse";
            this.toolStripButton_Browse.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_Browse.Text = "Open File";
            this.toolStripButton_Browse.Click += new System.EventHandler(this.toolStripButton_Browse_Click);
            // 
            // toolStripButton_Plot
            // 
            this.toolStripButton_Plot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Plot.Image = global::SolraRel.Properties.Resources.graphhs;
            this.toolStripButton_Plot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Plot.Name = "toolStripButton_Plot";
            this.toolStripButton_Plot.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_Plot.Text = "Plot";
            this.toolStripButton_Plot.Click += new System.EventHandler(this.toolStripButton_Plot_Click);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(35, 22);
            this.toolStripLabel3.Text = "Xmin";
            // 
            // toolStripTextBox_Min
            // 
            this.toolStripTextBox_Min.Name = "toolStripTextBox_Min";
            this.toolStripTextBox_Min.Size = new System.Drawing.Size(50, 25);
            this.toolStripTextBox_Min.Text = "-927";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(36, 22);
            this.toolStripLabel4.Text = "Xmax";
            // 
            // toolStripTextBox_Max
            // 
            this.toolStripTextBox_Max.Name = "toolStripTextBox_Max";
            this.toolStripTextBox_Max.Size = new System.Drawing.Size(50, 25);
            this.toolStripTextBox_Max.Text = "1119";
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(35, 22);
            this.toolStripLabel5.Text = "Ymin";
            // 
            // toolStripTextBox_Ymin
            // 
            this.toolStripTextBox_Ymin.Name = "toolStripTextBox_Ymin";
            this.toolStripTextBox_Ymin.Size = new System.Drawing.Size(50, 25);
            this.toolStripTextBox_Ymin.Text = "28";
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(36, 22);
            this.toolStripLabel6.Text = "Ymax";
            // 
            // toolStripTextBox_Ymax
            // 
            this.toolStripTextBox_Ymax.Name = "toolStripTextBox_Ymax";
            this.toolStripTextBox_Ymax.Size = new System.Drawing.Size(50, 25);
            this.toolStripTextBox_Ymax.Text = "55";
            // 
            // toolStripComboBox_style
            // 
            this.toolStripComboBox_style.Items.AddRange(new object[] {
            "Line",
            "Scatter"});
            this.toolStripComboBox_style.Name = "toolStripComboBox_style";
            this.toolStripComboBox_style.Size = new System.Drawing.Size(80, 25);
            this.toolStripComboBox_style.Text = "Scatter";
            // 
            // toolStripButton_Refresh
            // 
            this.toolStripButton_Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Refresh.Image = global::SolraRel.Properties.Resources.refreshHS;
            this.toolStripButton_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Refresh.Name = "toolStripButton_Refresh";
            this.toolStripButton_Refresh.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_Refresh.Text = "Refresh";
            this.toolStripButton_Refresh.Click += new System.EventHandler(this.toolStripButton_Refresh_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::SolraRel.Properties.Resources.DeleteHS;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Clear Graph";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.CNOchart);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.Spurschart);
            this.splitContainer1.Size = new System.Drawing.Size(835, 662);
            this.splitContainer1.SplitterDistance = 231;
            this.splitContainer1.TabIndex = 1;
            // 
            // CNOchart
            // 
            this.CNOchart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CNOchart.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            this.CNOchart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.CNOchart.BorderlineWidth = 2;
            this.CNOchart.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisX.Title = "Frequency(kHz)";
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.LineColor = System.Drawing.Color.Blue;
            chartArea1.AxisY.Title = "C/No (dB-Hz)";
            chartArea1.Name = "ChartArea1";
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            this.CNOchart.ChartAreas.Add(chartArea1);
            this.CNOchart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend1.IsTextAutoFit = false;
            legend1.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend1.Name = "Legend1";
            this.CNOchart.Legends.Add(legend1);
            this.CNOchart.Location = new System.Drawing.Point(0, 0);
            this.CNOchart.Name = "CNOchart";
            series1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            series1.ChartArea = "ChartArea1";
            series1.Font = new System.Drawing.Font("Trebuchet MS", 9F);
            series1.Legend = "Legend1";
            series1.MarkerSize = 7;
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Star4;
            series1.Name = "C/No (dB-Hz)";
            series1.Points.Add(dataPoint1);
            series1.ShadowOffset = 1;
            this.CNOchart.Series.Add(series1);
            this.CNOchart.Size = new System.Drawing.Size(835, 231);
            this.CNOchart.TabIndex = 6;
            title1.Name = "CNOTitle";
            title1.Text = "C/No (dB-Hz) Vs. Frequency(kHz)";
            this.CNOchart.Titles.Add(title1);
            this.CNOchart.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.CNOchart_GetToolTipText);
            // 
            // Spurschart
            // 
            this.Spurschart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Spurschart.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            this.Spurschart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.Spurschart.BorderlineWidth = 2;
            this.Spurschart.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.Emboss;
            chartArea2.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea2.AxisX.Title = "Frequency(kHz)";
            chartArea2.AxisY.IsLabelAutoFit = false;
            chartArea2.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisY.LineColor = System.Drawing.Color.Blue;
            chartArea2.AxisY.Title = "Spur Count";
            chartArea2.Name = "chartArea2";
            chartArea2.ShadowColor = System.Drawing.Color.Transparent;
            this.Spurschart.ChartAreas.Add(chartArea2);
            this.Spurschart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.BackColor = System.Drawing.Color.Transparent;
            legend2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend2.IsTextAutoFit = false;
            legend2.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend2.Name = "legend2";
            this.Spurschart.Legends.Add(legend2);
            this.Spurschart.Location = new System.Drawing.Point(0, 0);
            this.Spurschart.Name = "Spurschart";
            series2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            series2.ChartArea = "chartArea2";
            series2.Font = new System.Drawing.Font("Trebuchet MS", 9F);
            series2.Legend = "legend2";
            series2.MarkerSize = 7;
            series2.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Star4;
            series2.Name = "Spur Count";
            series2.Points.Add(dataPoint1);
            series2.ShadowOffset = 1;
            this.Spurschart.Series.Add(series2);
            this.Spurschart.Size = new System.Drawing.Size(835, 427);
            this.Spurschart.TabIndex = 2;
            title2.Name = "SpurTitle";
            title2.Text = "Spur Count Vs. Frequency";
            this.Spurschart.Titles.Add(title2);
            this.Spurschart.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.Spurschart_GetToolTipText);
            // 
            // frmFilePlotsTM7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(835, 687);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFilePlotsTM7";
            this.Text = "Test Mode7 Plots";
            this.Load += new System.EventHandler(this.frmFilePlotsTM7_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CNOchart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spurschart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        /// <summary>
        /// Path typed by the user or filled in by Browse; Plot reads it each time it is pressed.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_Dir;
        private System.Windows.Forms.ToolStripButton toolStripButton_Browse;
        private System.Windows.Forms.ToolStripButton toolStripButton_Plot;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Clear Graph button; it empties both charts but keeps the plotted data for Refresh.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        /// <summary>
        /// Xmin and Xmax are parsed again on every plot or refresh and set the X axis of both
        /// charts.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_Min;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_Max;
        private System.Windows.Forms.ToolStripButton toolStripButton_Refresh;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        /// <summary>
        /// Ymin and Ymax are applied only to the C/No chart; the spur chart's Y axis is left to the
        /// chart.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_Ymin;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_Ymax;
        /// <summary>
        /// Item 0 selects the line plot and item 1 the scatter plot. Load picks 1 and hides the
        /// box.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_style;
        /// <summary>
        /// C/No chart in the top panel of the split container.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart CNOchart;
        /// <summary>
        /// Spur count chart in the bottom panel.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart Spurschart;
        private System.Windows.Forms.ToolTip toolTip1;
        #endregion
        
        /// <summary>
        /// Subtracted from each raw spur frequency before dividing by 1000 to get the offset stored
        /// in the csv.
        /// </summary>
        private const double L1 = 1575420000.0;
        private const double OFFSET = 96250;
        /// <summary>
        /// Parsed once in the constructor and read only by GetScales. Saving writes text straight
        /// to the file instead.
        /// </summary>
        private XmlDocument m_XMLDocument;

        /// <summary>
        /// Width of one spur count bin, in the same units as the csv offset column.
        /// </summary>
        private const double delta = 30.0;

        /// <summary>
        /// Left edges of the count bins, each delta above the previous one, rebuilt by every
        /// CreatChart call.
        /// </summary>
        private double[] _arr_Doppler_Bar;
        /// <summary>
        /// Count per bin, same length as _arr_Doppler_Bar and bound against it by index.
        /// </summary>
        private int[] _arr_SpurCount;

        #region Contructor
		//#######################################################################
		//#    Function name : frmFilePlotsTM7
		//#    DESCRIPTION   :
		//#    INPUT         : none
		//#    OUTPUT        : none
		//#    NOTES         :
		//#    REVISIONS     :
		//#
		//#######################################################################
        public frmFilePlotsTM7()
        {
            // Controls must exist before the Load and FormClosing handlers touch the toolbar.
            InitializeComponent();

            try
            {
                m_XMLDocument = new XmlDocument();

                // A missing or malformed settings file makes Load throw, and the exception leaves
                // the constructor, so no window is created.
                m_XMLDocument.Load(m_XmlFile);

            }
            catch (Exception eX)
            {
                throw eX;
            }
			
			// On closing, the current text box values are saved back to m_XmlFile.
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFilePlotsTM7_FormClosing);
        }
        #endregion

		//#######################################################################
		//#    Function name : frmFilePlotsTM7_FormClosing
		//#    DESCRIPTION   :
		//#    INPUT         : none
		//#    OUTPUT        : none
		//#    NOTES         :
		//#    REVISIONS     :
		//#
		//#######################################################################
        private void frmFilePlotsTM7_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Saving happens on every close, including a close that follows a failed plot.
            saveSettingsOnClosing(m_XmlFile);
        }

        #region Functions for toolbar
		//#######################################################################
		//#    Function name : toolStripButton_Plot_Click
		//#    DESCRIPTION   :
		//#    INPUT         : none
		//#    OUTPUT        : none
		//#    NOTES         :
		//#    REVISIONS     :
		//#
		//#######################################################################
        private void toolStripButton_Plot_Click(object sender, EventArgs e)
        {
            // The path is taken as typed; it is checked for existence but not for extension.
            string sFile = this.toolStripTextBox_Dir.Text.ToString();

            try
            {
                if (!File.Exists(sFile))
                {
                    MessageBox.Show("File does not exist, please enter a valid file path", "Error");
                    return;
                }

                // The test is case-sensitive and checks only the ending, so any other name,
                // including one ending in "GP2", goes to the .gps parser.
                if (sFile.EndsWith("gp2"))
                    parseMsg63_7fromGP2File(sFile);
                else
                    parseMsg63_7fromGPSFile(sFile);

                // Runs after the parser has closed its csv writer, so CreatChart reads a complete
                // file.
                CreatChart(sFile);
            }
            catch
            {
                // Reached only by errors that the parse and chart methods do not catch themselves,
                // such as failing to open the input or output file.
                MessageBox.Show("Error Accessing File.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.splitContainer1.Refresh();
        }
		//#######################################################################
		//#    Function name : parseMsg63_7fromGP2File
		//#    DESCRIPTION   :
		//#    INPUT         : none
		//#    OUTPUT        : none
		//#    NOTES         :
		//#    REVISIONS     :
		//#
		//#######################################################################
        private void parseMsg63_7fromGP2File(string filePath)
        {
            string gpsfilePath = filePath;
            
            // Drops the last three characters and adds "csv", so "run.gp2" becomes "run.csv". An
            // existing file with that name is overwritten.
            string csvfilePath = filePath.Substring(0, filePath.Length - 3) + "csv";

            // Both streams are opened before the loop. A failure here leaves the method and is
            // caught by the Plot handler.
            StreamReader file = new StreamReader(gpsfilePath);
            StreamWriter outfile = new StreamWriter(csvfilePath);

            if (file == null)
                return;

            if (outfile == null)
                return;

            double freq_offset = 0;
            string sMsg = string.Empty;
            string strLine = string.Empty;
            string strPartial = string.Empty;
            string strMsg = string.Empty;
            string decoded_value = string.Empty;
            string ret_data = string.Empty;
            bool bRet = false;
            
            try
            {
                ret_data = file.ReadLine();

                while (ret_data != null)
                {
                    // Lines of 50 characters or fewer are skipped. This also keeps Substring(28,
                    // 18) below in range, since that needs 46 characters.
                    if (ret_data.Length > 50)//the beginning part is date and other stuff: 140000.00,090810 11:12:00.237,Transmit ,,,
                    {
                        // Only an 18-character window after the 28-character prefix is searched.
                        // "3F 07" is the hex form of 63 and 7.
                        strPartial = ret_data.Substring(28, 18);
                        if (strPartial.Contains("3F 07"))
                        {
                            strPartial = ret_data.Substring(28);

                            strLine = strMsg = ret_data.Substring(28);

                            // The hex text is turned into bytes and decoded into a CSV-style line.
                            // ConvertCSVToHash then maps that line into named fields for 63, 7.
                            decoded_value = clsGlobal.g_Protocols.ConvertRawToFields(HelperFunctions.HexToByte(strLine), ref bRet, false);

                            Hashtable ht = clsGlobal.g_Protocols.ConvertCSVToHash(63, 7, "SSB", decoded_value);

                            //get the data from the serialized messages.
                            getMsg63_7DataFromHash(ht);

                            // A slot is written only if both frequency and C/No are above 0.001,
                            // so zero, negative and unset (-9999) values are skipped.
                            if (this._dataSpur.freq1 > 0.001 && this._dataSpur.cno1 > 0.001)
                            {
                                // For example, a raw frequency of 1575430000 gives (1575430000 -
                                // 1575420000) / 1000 = 10.0. The row becomes
                                // "10.0000,<cno>,1575430000.0" with four and one decimals.
                                freq_offset = (this._dataSpur.freq1 - L1) / 1000;
                                sMsg = string.Format(clsGlobal.MyCulture, "{0:F4},{1:F1},{2:F1}", freq_offset, this._dataSpur.cno1, this._dataSpur.freq1);

                                outfile.WriteLine(sMsg);
                            }

                            // The second, third and fourth slots go through the same test and
                            // format, each as its own csv row.
                            if (this._dataSpur.freq2 > 0.001 && this._dataSpur.cno2 > 0.001)
                            {
                                freq_offset = (this._dataSpur.freq2 - L1) / 1000;
                                sMsg = string.Format(clsGlobal.MyCulture, "{0:F4},{1:F1},{2:F1}", freq_offset, this._dataSpur.cno2, this._dataSpur.freq2);

                                outfile.WriteLine(sMsg);
                            }

                            if (this._dataSpur.freq3 > 0.001 && this._dataSpur.cno3 > 0.001)
                            {
                                freq_offset = (this._dataSpur.freq3 - L1) / 1000;
                                sMsg = string.Format(clsGlobal.MyCulture, "{0:F4},{1:F1},{2:F1}", freq_offset, this._dataSpur.cno3, this._dataSpur.freq3);

                                outfile.WriteLine(sMsg);
                            }

                            if (this._dataSpur.freq4 > 0.001 && this._dataSpur.cno4 > 0.001)
                            {
                                freq_offset = (this._dataSpur.freq4 - L1) / 1000;
                                sMsg = string.Format(clsGlobal.MyCulture, "{0:F4},{1:F1},{2:F1}", freq_offset, this._dataSpur.cno4, this._dataSpur.freq4);

                                outfile.WriteLine(sMsg);
                            }
                        }
                    }
                    // One log line can add zero to four csv rows.
                    ret_data = file.ReadLine();
                }
            }
            catch (Exception eX)
            {
                // Rows written before the error stay in the csv, and Plot still goes on to chart
                // them.
                MessageBox.Show("Exception in creating csv file: " + eX.ToString());

                if (file != null)
                {
                    file.Close();
                }
                if (outfile != null)
                {
                    outfile.Close();
                }
            }

            // Closing the writer flushes the buffered rows to disk before CreatChart opens the
            // file.
            if (file != null)
            {
                file.Close();
            }
            if (outfile != null)
            {
                outfile.Close();
            }
        }
		//#######################################################################
		//#    Function name : initarrs
		//#    DESCRIPTION   :
		//#    INPUT         : none
		//#    OUTPUT        : none
		//#    NOTES         :
		//#    REVISIONS     :
		//#
		//#######################################################################
        private void initarrs()
        {
            // Emptied so a new plot does not append to the previous file's points.
            if (_list_Cno != null)
                _list_Cno.Clear();

            if (_list_Doppler != null)
                _list_Doppler.Clear();
            
            // Zeroes the old bins; CreatChart then replaces both arrays with new ones sized for
            // the current file.
            if (_arr_Doppler_Bar != null && _arr_SpurCount != null)
            {
                for (int i = 0; i < _arr_Doppler_Bar.Length; i++)
                {
                    _arr_Doppler_Bar[i] = 0;

                    _arr_SpurCount[i] = 0;
                }
            }
        }
		//#######################################################################
		//#    Function name : CreatChart
		//#    DESCRIPTION   :
		//#    INPUT         : none
		//#    OUTPUT        : none
		//#    NOTES         :
		//#    REVISIONS     :
		//#
		//#######################################################################
        public void CreatChart(string filePath)
        {
            // Both charts are emptied first, so an early return leaves them blank rather than
            // showing the previous file.
            ClearGraph();

            initarrs();

            // The same "replace the last three characters with csv" rule the parsers used to write
            // the file.
            string csvFilePath = filePath.Substring(0, filePath.Length - 3) + "csv";

            if (!File.Exists(filePath))
            {
                MessageBox.Show("csv File does not exist", "Error");
                return;
            }

            StreamReader file = new StreamReader(csvFilePath);

            string strLine = string.Empty;

            double min_doppler = -9999;
            double max_doppler = -9999;

            // This local list is sorted only to find min and max; the shared _list_Doppler keeps
            // file order for the scatter plot.
            List<double> list_Doppler = new List<double>();

            string[] fld;

            double dop = 0.0;
            double cno = 0.0;
            
            try
            {
                strLine = file.ReadLine();

                while (strLine != null)
                {
                    fld = strLine.Split(',');

                    // Only the offset and C/No columns are used; the raw frequency in the third
                    // column is ignored.
                    dop = Convert.ToDouble(fld[0]);
                    cno = Convert.ToDouble(fld[1]);

                    list_Doppler.Add(dop);
                    _list_Doppler.Add(dop);
                    _list_Cno.Add(cno);

 
                    strLine = file.ReadLine();
                }

            }
            catch (Exception eX)
            {
                // The catch is outside the loop, so one unparsable row stops reading. Rows read
                // before it are kept and still charted.
                MessageBox.Show(eX.ToString());
            }

            // Unsorted snapshot used for counting; bin counts do not depend on order.
            double[] arr_Doppler = list_Doppler.ToArray();

            // With no rows, min and max stay -9999, which still gives two bars starting at -10020
            // and no counts.
            if (list_Doppler.Count > 0)
            {
                list_Doppler.Sort();

                min_doppler = list_Doppler[0];

                if (list_Doppler.Count > 1)
                    max_doppler = list_Doppler[list_Doppler.Count - 1];
                else
                    max_doppler = list_Doppler[0];
            }
            // Bar count covers the range in delta steps plus two. For min -45 and max 55:
            // (int)(100 / 30) + 2 = 3 + 2 = 5.
            int total_bar = (int)((max_doppler - min_doppler) / delta) + 2;

            _arr_Doppler_Bar = new double[total_bar];

            // The first edge is rounded down to a multiple of delta. For min -45: -((int)(1.5) +
            // 1) * 30 = -60. For an exact multiple such as -60 it goes a full step lower, to -90.
            // For min 45: (int)(1.5) * 30 = 30.
            if (min_doppler < 0)
                _arr_Doppler_Bar[0] = -((int)(-min_doppler / delta) + 1) * delta;
            else if (min_doppler > 0)
                _arr_Doppler_Bar[0] = (int)(min_doppler / delta) * delta;
            else
                _arr_Doppler_Bar[0] = 0;

            // With the -60 start and five bars, the edges are -60, -30, 0, 30 and 60.
            for (int i = 1; i < total_bar; i++)
            {
                _arr_Doppler_Bar[i] = _arr_Doppler_Bar[0] + i * delta;
            }


            _arr_SpurCount = new int[total_bar];

            int index = 0;
            // Each offset is counted into exactly one bin. With the edges above, 55 gives
            // (int)(115 / 30) = 3 and -45 gives (int)(15 / 30) = 0.
            for (int i = 0; i < arr_Doppler.Length; i++)
            {
                // The bin index counts delta steps from the first bar edge, which lies at most
                // one delta below min_doppler. The largest offset therefore gives at most
                // total_bar - 1, so the index stays inside _arr_SpurCount. With the numbers
                // above, 40.0 lands at index 5.
                index = (int)((arr_Doppler[i] - _arr_Doppler_Bar[0]) / delta);
                _arr_SpurCount[index]++;
            }

            // The reader is closed here on both the normal and the error path, because the catch
            // above does not leave the method.
            if (file != null)
            {
                file.Close();
            }

            // Index 0 is the "Line" item. Load sets index 1 and hides the box, so the scatter
            // method is the one normally used.
            if (toolStripComboBox_style.SelectedIndex == 0)
            {
                CreatePlot_CNOVsDopplerLines();
            }
            else
            {
                CreatePlot_CNOVsDoppler();
            }

            // The spur chart is drawn the same way for either style.
            CreatePlot_SpurCtVsDoppler();
        }
		//#######################################################################
		//#    Function name : CreatePlot_CNOVsDoppler
		//#    DESCRIPTION   :
		//#    INPUT         : none
		//#    OUTPUT        : none
		//#    NOTES         :
		//#    REVISIONS     :
		//#
		//#######################################################################
        private void CreatePlot_CNOVsDoppler()
        {
            double xmin = 0;
            double xmax = 0;
            double ymin = 0;
            double ymax = 0;

            try
            {
                // Any unparsable text box sends control to the catch, so no new points are bound
                // for this chart.
                xmin = System.Convert.ToDouble(this.toolStripTextBox_Min.Text);
                xmax = System.Convert.ToDouble(this.toolStripTextBox_Max.Text);

                ymin = System.Convert.ToDouble(this.toolStripTextBox_Ymin.Text);
                ymax = System.Convert.ToDouble(this.toolStripTextBox_Ymax.Text);

                // If Xmin exceeds Xmax, only a warning is shown. The axis keeps its earlier
                // limits, and the points are still bound below.
                if (xmin <= xmax)
                {
                    this.CNOchart.ChartAreas[0].AxisX.Minimum = xmin;
                    this.CNOchart.ChartAreas[0].AxisX.Maximum = xmax;
                }
                else
                {
                    MessageBox.Show("Xmin should be less than Xmax !!");
                }

                if (ymin <= ymax)
                {
                    this.CNOchart.ChartAreas[0].AxisY.Minimum = ymin;
                    this.CNOchart.ChartAreas[0].AxisY.Maximum = ymax;
                }
                else
                {
                    MessageBox.Show("Ymin should be less than Ymax !!");
                }
                // Margins add space at the axis ends when the chart chooses the range; set limits
                // still apply.
                this.CNOchart.ChartAreas[0].AxisX.IsMarginVisible = true;
                this.CNOchart.ChartAreas[0].AxisY.IsMarginVisible = true;

                // DataBindXY replaces the series points with the two lists, pairing them by index.
                this.CNOchart.Series[0].Points.DataBindXY(_list_Doppler.ToArray(), _list_Cno.ToArray());

            }
            catch (Exception eX)
            {
                MessageBox.Show("Exception: " + eX.ToString());
            }
        }

        /// <summary>
        /// Same axis handling as CreatePlot_CNOVsDoppler, but it draws a line through the points
        /// sorted by offset.
        /// </summary>
        private void CreatePlot_CNOVsDopplerLines()
        {
            double xmin = 0;
            double xmax = 0;
            double ymin = 0;
            double ymax = 0;

            try
            {
                xmin = System.Convert.ToDouble(this.toolStripTextBox_Min.Text);
                xmax = System.Convert.ToDouble(this.toolStripTextBox_Max.Text);

                ymin = System.Convert.ToDouble(this.toolStripTextBox_Ymin.Text);
                ymax = System.Convert.ToDouble(this.toolStripTextBox_Ymax.Text);

                double[] arrDoppler = _list_Doppler.ToArray();
                double[] arrCno = _list_Cno.ToArray();
                // Sorts the offsets and moves each C/No entry along with its offset, so the line
                // runs left to right. Sorting copies leaves the shared lists in file order.
                Array.Sort(arrDoppler, arrCno);
                
                // The chart type is set on the series itself and stays in effect for later plots.
                this.CNOchart.Series[0].ChartType = SeriesChartType.Line;

                if (xmin <= xmax)
                {
                    this.CNOchart.ChartAreas[0].AxisX.Minimum = xmin;
                    this.CNOchart.ChartAreas[0].AxisX.Maximum = xmax;
                }
                else
                {
                    MessageBox.Show("Xmin should be less than Xmax !!");
                }

                if (ymin <= ymax)
                {
                    this.CNOchart.ChartAreas[0].AxisY.Minimum = ymin;
                    this.CNOchart.ChartAreas[0].AxisY.Maximum = ymax;
                }
                else
                {
                    MessageBox.Show("Ymin should be less than Ymax !!");
                }
                this.CNOchart.ChartAreas[0].AxisX.IsMarginVisible = true;
                this.CNOchart.ChartAreas[0].AxisY.IsMarginVisible = true;

                this.CNOchart.Series[0].Points.DataBindXY(arrDoppler, arrCno);

            }
            catch (Exception eX)
            {
                MessageBox.Show("Exception: " + eX.ToString());
            }
        }

        /// <summary>
        /// Draws the bin counts against the left bin edges. Only the X limits are taken from the
        /// toolbar.
        /// </summary>
        private void CreatePlot_SpurCtVsDoppler()
        {
            double xmin = 0;
            double xmax = 0;

            try
            {
                xmin = System.Convert.ToDouble(this.toolStripTextBox_Min.Text);
                xmax = System.Convert.ToDouble(this.toolStripTextBox_Max.Text);

                if (xmin <= xmax)
                {
                    this.Spurschart.ChartAreas[0].AxisX.Minimum = xmin;
                    this.Spurschart.ChartAreas[0].AxisX.Maximum = xmax;
                }
                else
                {
                    MessageBox.Show("Xmin should be less than Xmax !!");
                }
                this.Spurschart.ChartAreas[0].AxisX.IsMarginVisible = true;
                this.Spurschart.ChartAreas[0].AxisY.IsMarginVisible = true;

                // The bin edges and counts are paired by index. Both arrays come from the last
                // CreatChart call.
                this.Spurschart.Series[0].Points.DataBindXY(_arr_Doppler_Bar, _arr_SpurCount);
            }
            catch (Exception eX)
            {
                MessageBox.Show("Exception: " + eX.ToString());
            }
        }

		//#######################################################################
		//#    Function name : parseMsg63_7fromGPSFile
		//#    DESCRIPTION   :
		//#    INPUT         : none
		//#    OUTPUT        : none
		//#    NOTES         :
		//#    REVISIONS     :
		//#
		//#######################################################################
        private void parseMsg63_7fromGPSFile(string filePath)
        {
            string gpsfilePath = filePath;
            
            // Same csv naming rule as the .gp2 parser: "run.gps" becomes "run.csv".
            string csvfilePath = filePath.Substring(0, filePath.Length - 3) + "csv";

            StreamReader file = new StreamReader(gpsfilePath);
            StreamWriter outfile = new StreamWriter(csvfilePath);

            if (file == null) 
                return;
            
            if (outfile == null) 
                return;

            string sMsg = string.Empty;
            string ret_data = string.Empty;
            double freq_offset = 0;
            
            try
            {
                ret_data = file.ReadLine();

                while (ret_data != null)
                {
                    // Only lines that begin with the text "63,7" are treated as messages; all
                    // other lines are skipped.
                    if (ret_data.StartsWith("63,7"))
                    {
                        // Here the log line is already in CSV form and goes straight to
                        // ConvertCSVToHash, with no hex decoding.
                        Hashtable ht = clsGlobal.g_Protocols.ConvertCSVToHash(63, 7, "SSB", ret_data);

                        //get the data from the serialized messages.
                        getMsg63_7DataFromHash(ht);

                        // Same slot test, offset math and row format as the .gp2 parser, so
                        // CreatChart reads both outputs the same way.
                        if (this._dataSpur.freq1 > 0.001 && this._dataSpur.cno1 > 0.001)
                        {
                            freq_offset = (this._dataSpur.freq1 - L1) / 1000;
                            sMsg = string.Format(clsGlobal.MyCulture, "{0:F4},{1:F1},{2:F1}", freq_offset, this._dataSpur.cno1, this._dataSpur.freq1);

                            outfile.WriteLine(sMsg);
                        }

                        if (this._dataSpur.freq2 > 0.001 && this._dataSpur.cno2 > 0.001)
                        {
                            freq_offset = (this._dataSpur.freq2 - L1) / 1000;
                                sMsg = string.Format(clsGlobal.MyCulture, "{0:F4},{1:F1},{2:F1}", freq_offset, this._dataSpur.cno2, this._dataSpur.freq2);

                                outfile.WriteLine(sMsg);
                        }

                        if (this._dataSpur.freq3 > 0.001 && this._dataSpur.cno3 > 0.001)
                        {
                            freq_offset = (this._dataSpur.freq3 - L1) / 1000;
                            sMsg = string.Format(clsGlobal.MyCulture, "{0:F4},{1:F1},{2:F1}", freq_offset, this._dataSpur.cno3, this._dataSpur.freq3);

                            outfile.WriteLine(sMsg);
                        }

                        if (this._dataSpur.freq4 > 0.001 && this._dataSpur.cno4 > 0.001)
                        {
                            freq_offset = (this._dataSpur.freq4 - L1) / 1000;
                            sMsg = string.Format(clsGlobal.MyCulture, "{0:F4},{1:F1},{2:F1}", freq_offset, this._dataSpur.cno4, this._dataSpur.freq4);

                            outfile.WriteLine(sMsg);
                        }
                    }
                    // As in the .gp2 path, one log line can add zero to four csv rows.
                    ret_data = file.ReadLine();
                }
            }
            catch (Exception eX)
            {
                // Rows written before the error remain in the csv.
                MessageBox.Show("Exception in creating csv file: " + eX.ToString());

                if (file != null)
                {
                    file.Close();
                }
                if (outfile != null)
                {
                    outfile.Close();
                }
            }

            if (file != null)
            {
                file.Close();
            }
            if (outfile != null)
            {
                outfile.Close();
            }
        }
		//#######################################################################
		//#    Function name : getMsg63_7DataFromHash
		//#    DESCRIPTION   :
		//#    INPUT         : none
		//#    OUTPUT        : none
		//#    NOTES         :
		//#    REVISIONS     :
		//#
		//#######################################################################
        private void getMsg63_7DataFromHash(Hashtable msgH)
        {
            try
            {
                // Each field is optional; a missing key leaves the matching _dataSpur value as it
                // was.
                if (msgH.ContainsKey("SPUR1_FREQ"))
                {
                    // The hash values are cast to OutputMsg, and their decodeValue is converted to
                    // double.
                    this._dataSpur.freq1 = Convert.ToDouble(((OutputMsg)msgH["SPUR1_FREQ"]).decodeValue);
                }

                if (msgH.ContainsKey("SPUR1_SNR"))
                {
                    this._dataSpur.cno1 = Convert.ToDouble(((OutputMsg)msgH["SPUR1_SNR"]).decodeValue);
                }

                if (msgH.ContainsKey("SPUR2_FREQ"))
                {
                    this._dataSpur.freq2 = Convert.ToDouble(((OutputMsg)msgH["SPUR2_FREQ"]).decodeValue);
                }

                if (msgH.ContainsKey("SPUR2_SNR"))
                {
                    this._dataSpur.cno2 = Convert.ToDouble(((OutputMsg)msgH["SPUR2_SNR"]).decodeValue);
                }

                if (msgH.ContainsKey("SPUR3_FREQ"))
                {
                    this._dataSpur.freq3 = Convert.ToDouble(((OutputMsg)msgH["SPUR3_FREQ"]).decodeValue);
                }

                if (msgH.ContainsKey("SPUR3_SNR"))
                {
                    this._dataSpur.cno3 = Convert.ToDouble(((OutputMsg)msgH["SPUR3_SNR"]).decodeValue);
                }

                if (msgH.ContainsKey("SPUR4_FREQ"))
                {
                    this._dataSpur.freq4 = Convert.ToDouble(((OutputMsg)msgH["SPUR4_FREQ"]).decodeValue);
                }

                if (msgH.ContainsKey("SPUR4_SNR"))
                {
                    this._dataSpur.cno4 = Convert.ToDouble(((OutputMsg)msgH["SPUR4_SNR"]).decodeValue);
                }
            }
            catch (Exception eX)
            {
                // A bad field stops the remaining assignments for this message, so the slots can
                // hold a mix of new and earlier values. The caller still writes them.
                MessageBox.Show("Error in getMsg63_7DataFromHash(): " + eX.ToString());
            }
        }

		//#######################################################################
		//#    Function name : toolStripButton_Browse_Click
		//#    DESCRIPTION   :
		//#    INPUT         : none
		//#    OUTPUT        : none
		//#    NOTES         :
		//#    REVISIONS     :
		//#
		//#######################################################################
        private void toolStripButton_Browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog MyOpenFileDialog = new OpenFileDialog();
            MyOpenFileDialog.DefaultExt = "gps";
            // Shows .gps files first, matching DefaultExt; .gp2 is the second filter entry.
            string filter = "gps files (*.gps)|*.gps|gp2 files (*.gp2)|*.gp2";
            MyOpenFileDialog.Filter = filter;

            DialogResult myResult = MyOpenFileDialog.ShowDialog();
            
            // Cancelling leaves the path box unchanged.
            if (myResult != DialogResult.OK)
                return;

            string gpsPath = MyOpenFileDialog.FileName;

            // Only fills in the path; nothing is parsed until Plot is pressed.
            this.toolStripTextBox_Dir.Text = gpsPath;
        }
		//#######################################################################
		//#    Function name : toolStripButton1_Click
		//#    DESCRIPTION   :
		//#    INPUT         : none
		//#    OUTPUT        : none
		//#    NOTES         :
		//#    REVISIONS     :
		//#
		//#######################################################################
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            ClearGraph();
        }
		//#######################################################################
		//#    Function name : ClearGraph
		//#    DESCRIPTION   :
		//#    INPUT         : none
		//#    OUTPUT        : none
		//#    NOTES         :
		//#    REVISIONS     :
		//#
		//#######################################################################
        private void ClearGraph()
        {
            // Removes displayed points only. The lists and bins stay, so Refresh can redraw them.
            Spurschart.Series[0].Points.Clear();
            CNOchart.Series[0].Points.Clear();

            this.splitContainer1.Refresh();
        }

        /// <summary>
        /// Redraws both charts from data already in memory, using the current axis text. No file is
        /// read.
        /// </summary>
        private void toolStripButton_Refresh_Click(object sender, EventArgs e)
        {
            if (toolStripComboBox_style.SelectedIndex == 0)
            {
                CreatePlot_CNOVsDopplerLines();
            }
            else
            {
                CreatePlot_CNOVsDoppler();
            }

            this.CreatePlot_SpurCtVsDoppler();

            this.splitContainer1.Refresh();
        }

        /// <summary>
        /// Applies the saved axis limits to the toolbar before the user plots.
        /// </summary>
        private void frmFilePlotsTM7_Load(object sender, EventArgs e)
        {
            // Selecting index 1 (Scatter) and hiding the box fixes the style to scatter for this
            // window.
            this.toolStripComboBox_style.SelectedIndex = 1;
            this.toolStripComboBox_style.Visible = false;

            // Keys other than the four below are ignored. A missing key leaves that box with its
            // designer text.
            Hashtable htgui = GetScales();
            foreach (string key in htgui.Keys)
            {
                switch (key)
                {
                    case "xmin":
                        toolStripTextBox_Min.Text = (string)htgui[key];
                        break;

                    case "xmax":
                        toolStripTextBox_Max.Text = (string)htgui[key];
                        break;

                    case "ymin":
                        toolStripTextBox_Ymin.Text = (string)htgui[key];
                        break;

                    case "ymax":
                        toolStripTextBox_Ymax.Text = (string)htgui[key];
                        break;
                }
            }
        }
        #endregion

        #region SettingFile

        /// <summary>
        /// Builds a name-to-value table from every scale element of the loaded settings document.
        /// Values are returned as strings.
        /// </summary>
        public Hashtable GetScales()
        {
            Hashtable ht = new Hashtable();

            // Reads the document as loaded in the constructor; later saves are not seen until a
            // new window is built.
            XmlNodeList nodeList = m_XMLDocument.SelectNodes("/tm7plot/scales/scale");

            try
            {

                foreach (XmlNode node in nodeList)
                {

                    // A scale element missing either attribute throws here. The catch then shows
                    // an error and returns the pairs collected so far.
                    string name = node.Attributes["name"].Value;
                    string value = node.Attributes["value"].Value;
                    // A repeated name makes Hashtable.Add throw, which stops the loop the same
                    // way.
                    ht.Add(name, value);
                }

            }

            catch (Exception ex)
            {

                string msg = "Get filePath: " + ex.Message;
                MessageBox.Show(msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            // Always returns a table, which may be empty, so Load can loop over it safely.
            return ht;

        }

        /// <summary>
        /// Rewrites the whole settings file with the four current axis values, in the layout
        /// GetScales reads.
        /// </summary>
        private void saveSettingsOnClosing(string filePath)
        {
            StreamWriter fss;

            if (File.Exists(filePath))
            {

                // A read-only file is left untouched and the user is told. The form still closes,
                // because the event is not cancelled.
                if ((File.GetAttributes(filePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {

                    string sMsg =
                    String.Format("File is read only - Settings were not saved!\n{0}", filePath);
                    MessageBox.Show(sMsg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    this.Cursor = Cursors.Default;
                    return;
                }

                // Overwrites the existing file. Both this writer and File.CreateText write UTF-8,
                // matching the declaration written below.
                fss = new StreamWriter(filePath);
            }
            else
            {
                fss = File.CreateText(filePath);
            }

            // write the xml version block
            if (fss != null)
            {
                fss.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                fss.WriteLine("<tm7plot>");

                fss.WriteLine("<scales>");

                // The text box values are written as typed, so whatever is in the box is what the
                // next Load will show.
                fss.WriteLine("<scale name=\"xmin\" value = \"" + toolStripTextBox_Min.Text + "\"/>");
                fss.WriteLine("<scale name=\"xmax\" value = \"" + toolStripTextBox_Max.Text + "\"/>");

                fss.WriteLine("<scale name=\"ymin\" value = \"" + toolStripTextBox_Ymin.Text + "\"/>");
                fss.WriteLine("<scale name=\"ymax\" value = \"" + toolStripTextBox_Ymax.Text + "\"/>");

                fss.WriteLine("</scales>");

                fss.WriteLine("</tm7plot>");

                // close the file
                fss.Close();
            }
        }

        #endregion

        /// <summary>
        /// Shows "x,y" for a C/No point only when the cursor is within two pixels of it.
        /// </summary>
        private void CNOchart_GetToolTipText(object sender, System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs e)
        {
            try
            {
                // Skips charts holding at most one point, such as the single placeholder point the
                // designer adds.
                if (CNOchart.Series[0].Points.Count <= 1)
                    return;

                // A first hit test leaves early unless the cursor is over a data point.
                HitTestResult r1 = CNOchart.HitTest(e.X, e.Y);
                if (r1.PointIndex < 0 || r1.ChartElementType != ChartElementType.DataPoint) 
                    return;
                
                // Clears earlier tooltips so that only one is showing.
                toolTip1.RemoveAll();
                // Collects every data point under the cursor, so overlapping points are each
                // checked.
                HitTestResult[] resList
                    = CNOchart.HitTest(e.X, e.Y, false, ChartElementType.DataPoint);
                foreach (HitTestResult res in resList)
                {
                    if (res.ChartElementType == ChartElementType.DataPoint)
                    {
                        DataPoint clickedPoint = res.Object as DataPoint;
                        if (clickedPoint != null)
                        {
                            double pointXPixel = res.ChartArea.AxisX.ValueToPixelPosition(clickedPoint.XValue);
                            double pointYPixel = res.ChartArea.AxisY.ValueToPixelPosition(clickedPoint.YValues[0]);

                            // Converts the point's values to pixels and requires both distances to
                            // be under 2, so a tooltip appears only near the marker's centre.
                            if (Math.Abs(e.X - pointXPixel) < 2 && Math.Abs(e.Y - pointYPixel) < 2)
                            {

                                // Drawn 15 pixels above the cursor.
                                toolTip1.Show(clickedPoint.XValue + "," + clickedPoint.YValues[0], this.CNOchart,
                                   e.X, e.Y - 15);

                            }
                        }
                    }
                }
                
                
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same tooltip logic as CNOchart_GetToolTipText, applied to the spur count chart.
        /// </summary>
        private void Spurschart_GetToolTipText(object sender, System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs e)
        {
            try
            {
                // Skips a chart with at most one point, as in the C/No handler.
                if (Spurschart.Series[0].Points.Count <= 1)
                    return;

                HitTestResult r1 = Spurschart.HitTest(e.X, e.Y);
                if (r1.PointIndex < 0 || r1.ChartElementType != ChartElementType.DataPoint)
                    return;
                
                toolTip1.RemoveAll();
                HitTestResult[] resList
                    = Spurschart.HitTest(e.X, e.Y, false, ChartElementType.DataPoint);
                foreach (HitTestResult res in resList)
                {
                    if (res.ChartElementType == ChartElementType.DataPoint)
                    {
                        DataPoint clickedPoint = res.Object as DataPoint;
                        if (clickedPoint != null)
                        {
                            double pointXPixel = res.ChartArea.AxisX.ValueToPixelPosition(clickedPoint.XValue);
                            double pointYPixel = res.ChartArea.AxisY.ValueToPixelPosition(clickedPoint.YValues[0]);

                            // Uses the same two-pixel rule, so the bin edge and count show only
                            // near the point itself.
                            if (Math.Abs(e.X - pointXPixel) < 2 && Math.Abs(e.Y - pointYPixel) < 2)
                            {
                                toolTip1.Show(clickedPoint.XValue + "," + clickedPoint.YValues[0], this.Spurschart,
                                   e.X, e.Y - 15);

                            }
                        }
                    }
                }
                
            }
            catch (Exception)
            {
            }

        }
    }
}
