/*
 * Plots a device's positions, as reported by a CommunicationManager, as colored points on a chart
 * inside a panel. Setting CommWindow subscribes to the manager's updates. Each Location update is
 * passed to InvokeManager.Invoke and runs the panel paint handler, which also runs on ordinary
 * panel repaints. That handler adds the newest position, colored by navigation mode, and calls
 * SetRangeForChart to refit the axes and the scale label. Closing notifies listeners and
 * unsubscribes. Mouse enter and leave move focus so wheel events reach the chart, which zooms
 * around the cursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.General;
using SolraRel.Classes;
using System.Windows.Forms.DataVisualization.Charting;
using SolraRel.MessageHandling;
using SolraRel.Analysis;


namespace SolraRel.GUI
{
   public partial class frmCommMapView : Form
   {
      #region Declarations

      /// <summary>
      /// Signature for updateMainWindow, which receives only the form's Name when the window
      /// closes.
      /// </summary>
      public delegate void updateParentEventHandler(string titleString);
      /// <summary>
      /// Signature for UpdatePortManager, which on close receives the Name, the current bounds and
      /// a state of false.
      /// </summary>
      public delegate void UpdateWindowEventHandler(string titleString, int left, int top, int width, int height, bool state);
      public event updateParentEventHandler updateMainWindow;
      public event UpdateWindowEventHandler UpdatePortManager;
      public int WinTop; 
      public int WinLeft;
      public int WinWidth;
      public int WinHeight;
      /// <summary>
      /// Stays null until CommWindow is set. OnClosed skips all notification while it is null, but
      /// the paint handler dereferences it without a check.
      /// </summary>
      private CommunicationManager comm;

      #endregion

      #region Construction & Destruction

      /// <summary>
      /// Constructor
      /// </summary>
      public frmCommMapView()
      {
         // Initialize window
         InitializeComponent();

         // Set owner of this form to parent
         this.MdiParent = clsGlobal.g_objfrmMDIMain;
      }

      /// <summary>
      /// Listeners are notified only if CommWindow was set. updateMainWindow fires first, then
      /// UpdatePortManager with the bounds captured before base.OnClosed runs.
      /// </summary>
      protected override void OnClosed(EventArgs e)
      {
          if (comm != null)
          {
              // Notify Parent that this window is closing
              if (updateMainWindow != null)
                  updateMainWindow(this.Name);

              if (UpdatePortManager != null)
                  UpdatePortManager(this.Name, this.Left, this.Top, this.Width, this.Height, false);

              // Clearing the event drops every subscriber, so a later close cannot report to the
              // port manager again.
              UpdatePortManager = null;

              // Remove events from event handlers
              if (null != comm)
                  comm.OnDataUpdated -= OnDataUpdated;
          }

         base.OnClosed(e);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }
      #endregion

      /// <summary>
      /// The invoked callback can run after the form is hidden, disposed or before its handle
      /// exists. This check keeps the chart from being touched in those states.
      /// </summary>
      private bool IsAlive()
      {
          return !IsDisposed && IsHandleCreated && Visible;
      }

      /// <summary>
      /// Data Update Event
      /// </summary>
      private void OnDataUpdated(CommunicationManager comm, CommunicationManager.DataUpdateType updateTypes)
      {
          // Updates without the Location flag are ignored, since only position data is drawn.
          if (!updateTypes.HasFlag(CommunicationManager.DataUpdateType.Location))
              return;

          InvokeManager.Invoke((EventHandler)delegate
          {
              if (!IsAlive()) return;

              // The paint handler is called directly with a temporary panel Graphics, which is
              // disposed right after. A point is therefore added at once instead of waiting for a
              // repaint.
              using (Graphics g = myPanel_map.CreateGraphics())
              {
                  myPanel_map_Paint(this, new PaintEventArgs(g, myPanel_map.ClientRectangle));
              }
          });
      }

      /// <summary>
      /// The setter needs a non-null value because it dereferences it. Each assignment adds another
      /// OnDataUpdated subscription and sets the title from the device name.
      /// </summary>
      public CommunicationManager CommWindow
      {
          get { return comm; }
          set
          {
              comm = value;
              comm.OnDataUpdated += OnDataUpdated;

              Text = comm.sourceDeviceName + ": Map View";
          }
      }

      /// <summary>
      /// Replaces the designer series with "MapSeries", the name the paint and range code look up.
      /// It hides the grid, labels, ticks and axis lines, the lines by drawing them in the back
      /// color. Both axes are made zoomable and scrollable.
      /// </summary>
      private void frmCommMapView_Load(object sender, EventArgs e)  // Load form
      {
          chartMap.Series.Clear();
          Series estSeries = new Series("MapSeries");
          estSeries.ChartType = SeriesChartType.Point;
          estSeries.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
          chartMap.Series.Add(estSeries);
          chartMap.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
          chartMap.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
          chartMap.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
          chartMap.ChartAreas[0].AxisY.MinorGrid.Enabled = false;
          chartMap.ChartAreas[0].AxisX.LabelStyle.Enabled = false;
          chartMap.ChartAreas[0].AxisY.LabelStyle.Enabled = false;
          chartMap.ChartAreas[0].AxisX.LineColor = chartMap.BackColor;
          chartMap.ChartAreas[0].AxisY.LineColor = chartMap.BackColor;
          chartMap.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
          chartMap.ChartAreas[0].AxisX.MinorTickMark.Enabled = false;
          chartMap.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
          chartMap.ChartAreas[0].AxisY.MinorTickMark.Enabled = false;
          chartMap.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
          chartMap.ChartAreas[0].AxisY.ScaleView.Zoomable = true;
          // MinSize 0 and scroll steps of 1e-8 let the view reach very small ranges. Positions are
          // in degrees, and 1e-8 degree of latitude is about a millimetre.
          chartMap.ChartAreas[0].AxisX.ScaleView.MinSize = 0;
          chartMap.ChartAreas[0].AxisY.ScaleView.MinSize = 0;
          chartMap.ChartAreas[0].AxisX.ScaleView.SmallScrollMinSize = 0.00000001;
          chartMap.ChartAreas[0].AxisX.ScaleView.SmallScrollSize = 0.00000001;
          chartMap.ChartAreas[0].AxisY.ScaleView.SmallScrollMinSize = 0.00000001;
          chartMap.ChartAreas[0].AxisY.ScaleView.SmallScrollSize = 0.00000001;
          chartMap.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
          chartMap.ChartAreas[0].AxisY.ScrollBar.Enabled = true;
          chartMap.Legends.Clear();
      }




      //Panel paint event to add the latest position to the chart
      private void myPanel_map_Paint(object sender, PaintEventArgs e)
      {
          // These stay 0 if the cast below fails. Speed 0 then fails the 0.2 test, so no point is
          // drawn.
          double Longitude = 0;
          double Latitude = 0;
          double Speed = 0;

          // Only the newest entry of PositionList is plotted. An empty list draws nothing.
          int numPositionInfos = comm.dataGui_ALL.Positions_Msg67.PositionList.Count;
          if (numPositionInfos > 0)
          {
              PositionInfo.PositionStruct position =
                  (PositionInfo.PositionStruct)comm.dataGui_ALL.Positions_Msg67.PositionList[numPositionInfos - 1];
              try
              {
                  Longitude = (double)position.Longitude;
                  Latitude = (double)position.Latitude;
                  Speed = position.Speed;

              }
              catch (Exception) { }

              try
              {
                  // Readings at speed 0.2 or lower add no point and leave the axes unchanged.
                  if (Speed > 0.2)
                  {
                      int sizePos = comm.dataGui_ALL.Positions_Msg67.PositionList.Count;
                      PositionInfo.PositionStruct[] posArrays;
                      if (sizePos >= 1000)
                      {
                          posArrays = new PositionInfo.PositionStruct[1010];
                          comm.dataGui_ALL.Positions_Msg67.PositionList.CopyTo(sizePos - 1000, posArrays, 0, 1000);
                      }
                      else
                      {
                          posArrays = new PositionInfo.PositionStruct[sizePos + 10];
                          comm.dataGui_ALL.Positions_Msg67.PositionList.CopyTo(posArrays);
                      }

                      // The series is capped. With 1001 points the oldest is removed, leaving
                      // 1000, and the add below brings it back to 1001.
                      if (chartMap.Series["MapSeries"].Points.Count > 1000)
                      {
                          chartMap.Series["MapSeries"].Points.RemoveAt(0);
                      }
                      // The previous newest point shrinks from size 10 to 4, so only the latest
                      // point is drawn large.
                      if ((chartMap.Series["MapSeries"].Points.Count > 0) && (chartMap.Series["MapSeries"].Points.Last().MarkerSize == 10))
                      {
                          chartMap.Series["MapSeries"].Points.Last().MarkerSize = 4;
                      }

                      // Yellow marks GNSS only, blue marks sensor dead reckoning only, and green
                      // marks the combined mode. Any other mode adds no point and skips the range
                      // update.
                      if (position.DRNavMode == MivoMexDriveNavMode.OnlyGNSS)
                      {
                          chartMap.Series["MapSeries"].Points.AddXY(Longitude, Latitude);
                          chartMap.Series["MapSeries"].Points.Last().MarkerColor = System.Drawing.Color.Yellow;
                          chartMap.Series["MapSeries"].Points.Last().MarkerSize = 10;
                          chartMap.Series["MapSeries"].Points.Last().ToolTip = string.Format("Latitude = {0}\nLongitude = {1}", Latitude, Longitude); 
                          SetRangeForChart(Longitude, Latitude);
                      }
                      else if (position.DRNavMode == MivoMexDriveNavMode.SensorDROnly)
                      {
                          chartMap.Series["MapSeries"].Points.AddXY(Longitude, Latitude);
                          chartMap.Series["MapSeries"].Points.Last().MarkerColor = System.Drawing.Color.Blue;
                          chartMap.Series["MapSeries"].Points.Last().MarkerSize = 10;
                          chartMap.Series["MapSeries"].Points.Last().ToolTip = string.Format("Latitude = {0}\nLongitude = {1}", Latitude, Longitude);
                          SetRangeForChart(Longitude, Latitude);
                      }
                      else if (position.DRNavMode == MivoMexDriveNavMode.CombineSensorGNSS)
                      {
                          chartMap.Series["MapSeries"].Points.AddXY(Longitude, Latitude);
                          chartMap.Series["MapSeries"].Points.Last().MarkerColor = System.Drawing.Color.Green;
                          chartMap.Series["MapSeries"].Points.Last().MarkerSize = 10;
                          chartMap.Series["MapSeries"].Points.Last().ToolTip = string.Format("Latitude = {0}\nLongitude = {1}", Latitude, Longitude);
                          SetRangeForChart(Longitude, Latitude);
                      }
                  }
              }
              catch (Exception) { }
          }
      }

      /// <summary>
      /// Fits the axes to the plotted points and sets the scale label. The bounding box of all
      /// points goes to PositionErrorCalc.Get2DPositionErrorInMeters, and the result is treated as
      /// meters. Any exception is swallowed, leaving the previous axes.
      /// </summary>
      private void SetRangeForChart(double Longitude, double Latitude)
      {
          try
          {
                  
              // Longitude degrees shrink by cos(latitude), so dividing by it keeps the window's
              // ground width equal to its height. At latitude 60, cos is 0.5 and LatFactor is 0.2.
              double LatFactor = 0.1 / Math.Cos(Latitude * Math.PI / 180); //range longtitude
              double LongFactor = 0.1;//range latitude

              double minHorzPosition = chartMap.Series["MapSeries"].Points.Select(x => x.XValue).Min();
              double maxHorzPosition = chartMap.Series["MapSeries"].Points.Select(x => x.XValue).Max();
              double minVerPosition = chartMap.Series["MapSeries"].Points.Select(y => y.YValues[0]).Min();
              double maxVerPosition = chartMap.Series["MapSeries"].Points.Select(y => y.YValues[0]).Max();
              double highzAccuracy = PositionErrorCalc.Get2DPositionErrorInMeters(maxVerPosition, maxHorzPosition, minVerPosition, minHorzPosition);
              double rangeLongtitude = 0;
              double rangeLatitude = 0;
              double longRange = 0;
              double latRange = 0;

              // A box under 10 gives a fixed window around the newest point. In latitude it spans
              // ±0.1/2000 = ±0.00005°, which is 0.0001° in total, about 11 m. In longitude it
              // spans ±LatFactor/2000, ±0.0001° at latitude 60.
              if (highzAccuracy < 10)
              {
                  chartMap.ChartAreas[0].AxisX.Minimum = Longitude - LatFactor /2000;
                  chartMap.ChartAreas[0].AxisX.Maximum = Longitude + LatFactor /2000;
                  chartMap.ChartAreas[0].AxisY.Minimum = Latitude - LongFactor /2000;
                  chartMap.ChartAreas[0].AxisY.Maximum = Latitude + LongFactor /2000;
                  label_MapScale.Text = string.Format("10m x 10m");
              }
              else
              {
                  // A larger box gives axes that span all points, with a 3% margin added only
                  // below the minimum of each axis.
                  rangeLongtitude = maxHorzPosition - minHorzPosition;
                  rangeLatitude = maxVerPosition - minVerPosition;
                  chartMap.ChartAreas[0].AxisX.Minimum = minHorzPosition - rangeLongtitude * 0.03;
                  chartMap.ChartAreas[0].AxisX.Maximum = maxHorzPosition ;
                  chartMap.ChartAreas[0].AxisY.Minimum = minVerPosition - rangeLatitude * 0.03;
                  chartMap.ChartAreas[0].AxisY.Maximum = maxVerPosition;
                  // cos(atan 0.5) ≈ 0.894 and sin(atan 0.5) ≈ 0.447 split the box measure into a
                  // 2:1 pair, each rounded up to a multiple of 5. For 25: 22.36 gives 25 and 11.18
                  // gives 15, so the label reads "25m x 15m".
                  longRange = 5 * Math.Ceiling(highzAccuracy * Math.Cos(Math.Atan(0.5)) / 5);
                  latRange = 5 * Math.Ceiling(highzAccuracy * Math.Sin(Math.Atan(0.5)) /5);
                  label_MapScale.Text = string.Format("{0:F0}m x {1:F0}m",longRange, latRange);
              }
          }
          catch (Exception) { }
      }

      //Form mouse leave event for handling mouse focus
      private void chartMap_MouseLeave(object sender, EventArgs e)
      {
          // Handing focus back to the parent when the pointer leaves stops wheel input from
          // zooming the chart.
          if (this.chartMap.Focused == true)
          {
              this.chartMap.Parent.Focus();
          }
      }

      //Form mouse enter event for handling mouse focus
      private void chartMap_MouseEnter(object sender, EventArgs e)
      {
          // The chart takes focus when the pointer enters, so wheel events go to
          // chartMap_MouseWheel.
          if (this.chartMap.Focused == false)
          {
              this.chartMap.Focus();
          }
      }

      //Form mouse wheel event to handle chart zoom option
      private void chartMap_MouseWheel(object sender, MouseEventArgs e)
      {
          try
          {
              // These give the visible range, which is the full axis range while not zoomed.
              double minHorzValues = this.chartMap.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
              double maxHorzValues = this.chartMap.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
              double minVerValues = this.chartMap.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
              double maxVerValues = this.chartMap.ChartAreas[0].AxisY.ScaleView.ViewMaximum;
              double rangeHorValues = 0;
              double rangeVerValues = 0;
              double xValueMin = 0;
              double xValueMax = 0;
              double yValueMin = 0;
              double yValueMax = 0;

              // Wheel down zooms out around the cursor. The new width is twice the current view
              // width: view 0..10 with the cursor at 5 gives -5..15.
              if (e.Delta < 0)
              {
                  rangeHorValues = (maxHorzValues - minHorzValues) * 2;
                  rangeVerValues = (maxVerValues - minVerValues) * 2; 
                  xValueMin = this.chartMap.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) - rangeHorValues / 2;
                  xValueMax = this.chartMap.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) + rangeHorValues / 2;
                  yValueMin = this.chartMap.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y) - rangeVerValues / 2;
                  yValueMax = this.chartMap.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y) + rangeVerValues / 2;

                  //To check wether the range is out of current chart range
                  if (xValueMin < this.chartMap.ChartAreas[0].AxisX.Minimum || xValueMax > this.chartMap.ChartAreas[0].AxisX.Maximum || yValueMin < this.chartMap.ChartAreas[0].AxisY.Minimum || yValueMax > this.chartMap.ChartAreas[0].AxisY.Maximum)
                  {
                      this.chartMap.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                      this.chartMap.ChartAreas[0].AxisY.ScaleView.ZoomReset();
                  }
                  else
                  {
                      this.chartMap.ChartAreas[0].AxisX.ScaleView.Zoom(xValueMin, xValueMax);
                      this.chartMap.ChartAreas[0].AxisY.ScaleView.Zoom(yValueMin, yValueMax);
                  }
              }
              // Wheel up halves the view around the cursor. For a view of 0..10 with the cursor at
              // 4, the half-width is 10/4 = 2.5, giving 1.5..6.5.
              if (e.Delta > 0)
              {
                  double xValueMins = (this.chartMap.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) - (maxHorzValues - minHorzValues) / 4);
                  double xValueMaxs = (this.chartMap.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X) + (maxHorzValues - minHorzValues) / 4);
                  double yValueMins = (this.chartMap.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y) - (maxVerValues - minVerValues) / 4);
                  double yValueMaxs = (this.chartMap.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y) + (maxVerValues - minVerValues) / 4);
                  this.chartMap.ChartAreas[0].AxisX.ScaleView.Zoom(xValueMins, xValueMaxs);
                  this.chartMap.ChartAreas[0].AxisY.ScaleView.Zoom(yValueMins, yValueMaxs);
              }
          }
          catch { }
      }
   }
}
