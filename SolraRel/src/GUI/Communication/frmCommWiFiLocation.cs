/*
 * Shows a WiFi position solution as a text summary, a table of observed access points and a
 * circular map that plots those points around a reference position. Assigning CommMgr hands the
 * table to the manager. From then on, each paint of the table takes a locked snapshot of the
 * manager's solution into _wiFiSolutionData, rewrites the text and, on an 'N' update, rebuilds the
 * rows and invalidates the map panel. The map draws its access points from that snapshot, but its
 * 'W' marker reads the manager's current solution. Window moves and resizes are reported through
 * two events, and closing detaches the table from the manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.General;

namespace SolraRel.GUI.Communication
{
    public class frmCommWiFiLocation : Form
    {
        #region Variables
        /// <summary>
        /// WinTop and WinLeft are refreshed on every move, and WinWidth and WinHeight after every
        /// resize, so they hold the last reported geometry rather than values set at construction.
        /// </summary>
        public int WinTop;
        public int WinLeft;
        public int WinWidth;
        public int WinHeight;
        private SolraRel.Communication.CommunicationManager comm = null;
        /// <summary>
        /// A snapshot of the manager's solution, copied under the manager's lock so that the map
        /// and text can be drawn without holding that lock.
        /// </summary>
        private WiFiAPTileNSolution _wiFiSolutionData = new WiFiAPTileNSolution();
        /// <summary>
        /// The distance the outer map circle stands for. A point this far from the reference lands
        /// on the circle's edge, and the inner circle marks half of it.
        /// </summary>
        private int _Radius = 100; // default circle radius 100 meters
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox wiFiSolutionText;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn bssidCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn deltaLat;
        private System.Windows.Forms.DataGridViewTextBoxColumn deltaLon;
        private System.Windows.Forms.DataGridViewTextBoxColumn deltaAlt;
        private System.Windows.Forms.DataGridViewTextBoxColumn rssi;
        private System.Windows.Forms.DataGridViewTextBoxColumn uncertainty;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem changeRadiusToolStripMenuItem;
        #endregion

        #region Constructors
        /// <summary>
        /// The MDI parent is assigned after the controls are built, so the form opens inside the
        /// main window.
        /// </summary>
        public frmCommWiFiLocation()
        {
            InitializeComponent();

            // set MdiParent
            this.MdiParent = clsGlobal.g_objfrmMDIMain;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Setting a non-null manager retitles the form with the source device name and gives the
        /// manager this form's grid. Setting null stores null but leaves the title and the previous
        /// manager's grid reference as they were.
        /// </summary>
        public SolraRel.Communication.CommunicationManager CommMgr
        {
            get { return comm; }
            set
            {
                comm = value;
                if (comm != null)
                {
                    this.Text = String.Format("{0}: WiFi Solution and Observed APs Data", comm.sourceDeviceName);
                    comm.DisplayWiFiSolutionData = dataGridView1;
                }
            }
        }
        #endregion


        /// <summary>
        /// Closing only notifies listeners when a manager is attached. The position callback is
        /// sent with state false, and then the handler is cleared so later move events raise
        /// nothing.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (comm != null)
            {
                if (updateMainWindow != null)
                {
                    updateMainWindow(this.Name);
                }

                if (UpdatePortManager != null)
                {
                    UpdatePortManager(this.Name, this.Left, this.Top, this.Width, this.Height, false);
                }

                // clear display location delegate
                comm.DisplayWiFiSolutionData = null;
                UpdatePortManager = null;
            }

            base.OnClosed(e);
        }

        #region Events
        public event updateParentEventHandler updateMainWindow;  // declare the parent event
        /// <summary>
        /// Raised on close with the form's Name.
        /// </summary>
        public delegate void updateParentEventHandler(string titleString);  // declare the parent event

        // delegate to update window position in xml file
        public event UpdateWindowEventHandler UpdatePortManager;  // declare the parent event
        /// <summary>
        /// Carries the form's name and geometry. The flag is true for moves and resizes while the
        /// form is open, and false on close.
        /// </summary>
        public delegate void UpdateWindowEventHandler(string titleString, int left, int top,
                int width, int height, bool state);  // declare the parent event
        #endregion
        #region Window Events
        /// <summary>
        /// Runs for every position change while dragging. Each change is forwarded so that
        /// listeners can store the latest position.
        /// </summary>
        private void frmCommWiFiLocation_LocationChanged(object sender, EventArgs e)
        {
            WinTop = this.Top;
            WinLeft = this.Left;

            if (UpdatePortManager != null)
            {
                UpdatePortManager(this.Name, this.Left, this.Top, this.Width, this.Height, true);
            }
        }

        /// <summary>
        /// ResizeEnd fires once, after the user finishes resizing, so listeners receive only the
        /// final size.
        /// </summary>
        private void frmCommWiFiLocation_ResizeEnd(object sender, EventArgs e)
        {
            WinWidth = this.Width;
            WinHeight = this.Height;

            if (UpdatePortManager != null)
            {
                UpdatePortManager(this.Name, this.Left, this.Top, this.Width, this.Height, true);
            }
        }
        #endregion

        #region Data Update Functions
        /// <summary>
        /// The grid's Paint handler calls this refresh whenever the manager's update flag is set.
        /// Any exception, including indexing past the snapshot's APData list, ends in a message box
        /// instead of propagating out of the paint.
        /// </summary>
        private void updateDataGridView1()
        {
            try
            {
                // stop receiving updates while drawing
                comm.UpdateWiFiSolutionDataView = false;
                lock (comm.WiFiSolutionLock)
                {
                    // copy context to visualization
                    _wiFiSolutionData.Lat = comm.WiFiSolutionData.Lat;
                    _wiFiSolutionData.Lon = comm.WiFiSolutionData.Lon;
                    _wiFiSolutionData.Alt = comm.WiFiSolutionData.Alt;
                    _wiFiSolutionData.Confidence = comm.WiFiSolutionData.Confidence;
                    _wiFiSolutionData.RefLat = comm.WiFiSolutionData.RefLat;
                    _wiFiSolutionData.RefLon = comm.WiFiSolutionData.RefLon;
                    _wiFiSolutionData.RefAlt = comm.WiFiSolutionData.RefAlt;
                    _wiFiSolutionData.UpdateMsg = comm.WiFiSolutionData.UpdateMsg;
                    _wiFiSolutionData.Valid = comm.WiFiSolutionData.Valid;
                    _wiFiSolutionData.NumAPs = comm.WiFiSolutionData.NumAPs;
                    _wiFiSolutionData.ObservedAPsTimestamp = comm.WiFiSolutionData.ObservedAPsTimestamp;
                    _wiFiSolutionData.SolutionTimestamp = comm.WiFiSolutionData.SolutionTimestamp;
                    // A fresh list is built so that adding to or removing from the manager's list
                    // does not change the snapshot. When the manager has no list, the snapshot
                    // keeps its previous one.
                    if (comm.WiFiSolutionData.APData != null)
                    {
                        _wiFiSolutionData.APData = new List<WiFiAPData>();
                        foreach (WiFiAPData tile1 in comm.WiFiSolutionData.APData)
                        {
                            _wiFiSolutionData.APData.Add(tile1);
                        }
                    }
                }

                double lat = 0.0;
                double lon = 0.0;
                double alt = 0.0;
                // Splits Confidence into four fields taken from its top bits, bits 8 to 11, bits 4
                // to 7 and bits 0 to 3. For example, 0x1234 gives 1, 2, 3 and 4.
                int confIndex1 = _wiFiSolutionData.Confidence >> 12;
                int confIndex2 = (_wiFiSolutionData.Confidence >> 8) & 0x0f;
                int confIndex3 = ((_wiFiSolutionData.Confidence & 0xff) >> 4);
                int confIndex4 = (_wiFiSolutionData.Confidence & 0x0f);
                string ratio = string.Empty;
                // The second field maps to a text value. Values 1 to 14 give 1.5 raised to (value
                // + 2), so a value of 2 gives 1.5^4 = 5.0625, shown as "5.06". A value of 0 gives
                // "Surveyed" and 15 gives "Unknown".
                if (confIndex2 > 0 && confIndex2 < 15)
                {
                    ratio = String.Format("{0:F2}", Math.Pow(1.5, confIndex2 + 2));
                }
                else if (confIndex2 == 0)
                {
                    ratio = "Surveyed";
                }
                else
                {
                    ratio = "Unknown";
                }
                int numaps = _wiFiSolutionData.NumAPs;
                // Scales the raw reference values into degrees. A RefLat of 536870912 gives
                // 536870912 * 90 / 1073741824 = 45.0.
                lat = _wiFiSolutionData.RefLat * 90.0 / 1073741824.0;
                lon = _wiFiSolutionData.RefLon * 90.0 / 1073741824.0;
                alt = 0.0;

                // ASCII message
                switch (_wiFiSolutionData.UpdateMsg)
                {
                    case (byte)'E':
                        break;
                    case (byte)'N':
                        dataGridView1.Rows.Clear();
                        // The loop runs NumAPs times and indexes APData directly, so it relies on
                        // the list holding at least that many entries.
                        for (int i = 0; i < numaps; i++)
                        {
                            int rowIndex = dataGridView1.Rows.Add();
                            int j = 0;
                            // Cells are filled in the order the grid's columns were added: BSSID,
                            // the three deltas, power and uncertainty.
                            dataGridView1.Rows[rowIndex].Cells[j++].Value = String.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", _wiFiSolutionData.APData[i].BSSID1, _wiFiSolutionData.APData[i].BSSID2, _wiFiSolutionData.APData[i].BSSID3, _wiFiSolutionData.APData[i].BSSID4, _wiFiSolutionData.APData[i].BSSID5, _wiFiSolutionData.APData[i].BSSID6);
                            dataGridView1.Rows[rowIndex].Cells[j++].Value = _wiFiSolutionData.APData[i].RelLat.ToString();
                            dataGridView1.Rows[rowIndex].Cells[j++].Value = _wiFiSolutionData.APData[i].RelLon.ToString();
                            dataGridView1.Rows[rowIndex].Cells[j++].Value = _wiFiSolutionData.APData[i].RelAlt.ToString();
                            dataGridView1.Rows[rowIndex].Cells[j++].Value = _wiFiSolutionData.APData[i].RelPower.ToString();
                            dataGridView1.Rows[rowIndex].Cells[j++].Value = _wiFiSolutionData.APData[i].Uncertainty.ToString();
                        }
                        // Only a rebuild invalidates the map, so the plotted points follow the
                        // table.
                        splitContainer2.Panel2.Invalidate();
                        break;
                    default:
                        break;
                }

                // The solution position is divided by 10000000, so a Lat of 123456789 prints as
                // 12.345679°. The reference values are printed twice, once raw and once converted,
                // and Valid prints Yes only when it equals 1.
                wiFiSolutionText.Text = string.Format("Position Valid:\t{17}\n\n" +
                                            "Latitude:\t\t{0:F6}\u00B0\n" +
                                            "Longitude:\t{1:F6}\u00B0\n" +
                                            "Altitude(m):\t{2:F2}\n\n" +
                                            "Confidence(RAW):\t{3:X4}\n" +
                                            "\tZ Confidence:\t{4}\n" +
                                            "\tSemi-Major:\t{5}\n" +
                                            "\tRatio:\t\t{6}\n" +
                                            "\tSemi-Minor Angle:\t{7}\n\n" +
                                            "Solution Timestamp(ms):\t{8}\n\n" +
                                            "Ref. Latitude:\t{12:F6}\u00B0\n" +
                                            "Ref. Longitude:\t{13:F6}\u00B0\n" +
                                            "Ref. Altitude(m):\t{14:F2}\n\n" +
                                            "Ref. Latitude(RAW):\t{9}\n" +
                                            "Ref. Longitude(RAW):\t{10}\n" +
                                            "Ref. Altitude(RAW):\t{11}\n" +
                                            "\nAPs Observed Timestamp(ms):\t{15}\n" +
                                            "Number of Observed APs:\t{16}\n",
                                            (double)_wiFiSolutionData.Lat / 10000000.0, (double)_wiFiSolutionData.Lon / 10000000.0, (double)_wiFiSolutionData.Alt,
                                            _wiFiSolutionData.Confidence, confIndex1, ratio, confIndex3, confIndex4, _wiFiSolutionData.SolutionTimestamp,
                                            _wiFiSolutionData.RefLat, _wiFiSolutionData.RefLon, _wiFiSolutionData.RefAlt,
                                            lat, lon, alt, _wiFiSolutionData.ObservedAPsTimestamp, _wiFiSolutionData.NumAPs, (_wiFiSolutionData.Valid == 1)?"Yes":"No");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        #endregion

        /// <summary>
        /// The grid's own repaint drives the data refresh. Nothing happens until a manager with
        /// solution data is attached and its update flag is true.
        /// </summary>
        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            if ((comm != null) && (comm.WiFiSolutionData != null) && (comm.UpdateWiFiSolutionDataView))
            {
                updateDataGridView1();
            }
        }

        /// <summary>
        /// Draws the map into an off-screen buffer and then copies it to the panel in one step,
        /// which avoids flicker from drawing the pieces directly.
        /// </summary>
        private void splitContainer2_Panel2_Paint(object sender, PaintEventArgs e)
        {
            if (_wiFiSolutionData == null) return;
            List<WiFiAPData> APData = _wiFiSolutionData.APData;
            double lat = _wiFiSolutionData.RefLat * 90.0 / 1073741824.0;
            double lon = _wiFiSolutionData.RefLon * 90.0 / 1073741824.0;
            double alt = 0;
            // Holds the raw reference values. LLAToMeter fills LLXYZ from it, and each access
            // point's relative offset is then added to LLXYZ.
            double[] RefLLA = new double[] { _wiFiSolutionData.RefLat, _wiFiSolutionData.RefLon, alt };
            double[] LLXYZ = { 0, 0, 0 };  // local coordinates
            GPSUtils.GPSUtilsClass.LLAToMeter(RefLLA, RefLLA, ref LLXYZ);
            int height = splitContainer2.Panel2.Height;
            int width = splitContainer2.Panel2.Width;
            int height_s = height;
            int width_s = width;
            // The drawing area is cut to a square whose side is the shorter panel dimension, so
            // the circles stay round. The background still fills the whole panel using the saved
            // full sizes.
            if (width > height)
            {
                width = height;
            }
            else
            {
                height = width;
            }

            //Get a reference to the current BufferedGraphicsContext
            System.Drawing.BufferedGraphicsContext context = BufferedGraphicsManager.Current;
            //Creates a BufferedGraphics instance associated with the panel, and with 
            //dimensions the same size as the clip rectangle
            System.Drawing.BufferedGraphics myBuffer = context.Allocate(e.Graphics, e.ClipRectangle);
            try
            {
                //Draws the image the BufferedGraphics
                Graphics gb = myBuffer.Graphics;

                gb.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                gb.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                LinearGradientBrush linearGradientBrush1 = new LinearGradientBrush(new Point(0, 0), new Point(width_s, height_s), Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 230));
                Pen linearGradientPen = new Pen(linearGradientBrush1);
                gb.FillRectangle(linearGradientBrush1, 0, 0, width_s, height_s);

                gb.DrawLine(Pens.Gray, 0, height / 2, width, height / 2);
                gb.DrawLine(Pens.Gray, width / 2, 0, width / 2, height);

                gb.DrawEllipse(Pens.Gray, 0, 0, width, height);
                gb.DrawEllipse(Pens.Gray, width / 4, height / 4, width / 2, height / 2);

                double d2r = clsGlobal.RADIANS_PER_DEGREE;
                double center_lat_r = lat * d2r;
                double center_lon_r = lon * d2r;

                double r = _Radius;
                double clat_r = 0, clon_r = 0;
                float wx, hy;
                StringFormat textFormat = new StringFormat();
                textFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                // Both labels use right-to-left formatting, so they end at the given point. The
                // radius label ends at the square's right edge on the horizontal axis.
                gb.DrawString(String.Format("R = {0:F2}m", r), new Font("Segoe UI", 9), Brushes.Gray, width * 1.0f, height / 2.0f, textFormat);
                gb.DrawString(String.Format("Observed APs Map"), new Font("Segoe UI", 11), Brushes.Gray, width / 2.0f, height / 2.0f, textFormat);
                // With no access point list, the background, axes and labels are still rendered
                // before returning, and the finally block still releases the buffer.
                if (APData == null) { myBuffer.Render(e.Graphics); return; }
                double[] deltaXYZ = new double[] { 0, 0, 0 };
                double[] deltaLLA = new double[] { 0, 0, 0 };
                for (int cnt = 0; cnt < APData.Count; cnt++)
                {
                    try
                    {
                        // Each access point's RelLat and RelLon are added as offsets to the
                        // reference's local coordinates. The result is then turned back into
                        // latitude and longitude around the reference.
                        deltaXYZ[0] = LLXYZ[0] + APData[cnt].RelLat;
                        deltaXYZ[1] = LLXYZ[1] + APData[cnt].RelLon;

                        GPSUtils.GPSUtilsClass.MeterToLLA(RefLLA, deltaXYZ, ref deltaLLA);

                        clon_r = deltaLLA[1] * 90.0 / 1073741824.0 * d2r;
                        clat_r = deltaLLA[0] * 90.0 / 1073741824.0 * d2r;
                        // The arc-cosine gives the angle between the centre and the point.
                        // Multiplying by 6378137.0 turns it into a distance, and Math.Sign
                        // supplies the side of the centre. The distance is then scaled so that
                        // _Radius maps to half the square. For example, with a 300-pixel square
                        // and a radius of 100, a point 50 east gives wx = 50 * 0.5 * 300 / 100 - 1
                        // = 74.
                        wx = (float)(6378137.0 * Math.Acos((Math.Cos(center_lat_r) * Math.Cos(center_lat_r) * Math.Cos(clon_r - center_lon_r) + Math.Sin(center_lat_r) * Math.Sin(center_lat_r)))
                                    * Math.Sign(clon_r - center_lon_r) * 0.5 * width / r) - 1;
                        hy = (float)(6378137.0 * Math.Acos((Math.Cos(clat_r) * Math.Cos(center_lat_r) + Math.Sin(clat_r) * Math.Sin(center_lat_r)))
                                    * Math.Sign(clat_r - center_lat_r) * 0.5 * height / r) - 1;

                        // Screen y grows downward, so hy is subtracted from the centre, which puts
                        // points north of the reference above the horizontal axis.
                        gb.FillEllipse(Brushes.Blue, width / 2 + wx, height / 2 - hy, 5, 5);
                        string bssid = String.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", APData[cnt].BSSID1, APData[cnt].BSSID2, APData[cnt].BSSID3, APData[cnt].BSSID4, APData[cnt].BSSID5, APData[cnt].BSSID6);
                        gb.DrawString(bssid, new Font("Segoe UI", 9), Brushes.Black, width / 2 + wx - 2, height / 2 - hy - 2);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }

                // The 'W' marker uses the manager's current solution rather than the snapshot. It
                // is drawn only when Valid is 1, and any failure while placing it is ignored, so
                // the map still renders.
                if (comm.WiFiSolutionData != null)
                {
                    try
                    {
                        if (comm.WiFiSolutionData.Valid == 1)
                        {
                            double WLat_r = (double)(comm.WiFiSolutionData.Lat / 10000000.0) * d2r;
                            double WLon_r = (double)(comm.WiFiSolutionData.Lon / 10000000.0) * d2r;
                            wx = (float)(6378137.0 * Math.Acos((Math.Cos(center_lat_r) * Math.Cos(center_lat_r) * Math.Cos(WLon_r - center_lon_r) + Math.Sin(center_lat_r) * Math.Sin(center_lat_r)))
                                        * Math.Sign(WLon_r - center_lon_r) * 0.5 * width / r) - 1;
                            hy = (float)(6378137.0 * Math.Acos((Math.Cos(WLat_r) * Math.Cos(center_lat_r) + Math.Sin(WLat_r) * Math.Sin(center_lat_r)))
                                      * Math.Sign(WLat_r - center_lat_r) * 0.5 * height / r) - 1;
                            gb.DrawString("W", new Font("Segoe UI", 7), Brushes.DarkGreen, width / 2 + wx, height / 2 - hy, textFormat);
                        }
                    }
                    catch // ignore if no solution yet or wrong parameters
                    { }
                }
                myBuffer.Render(e.Graphics);
            }
            finally
            {
                // Disposing the BufferedGraphics causes the graphics buffer in the BufferedGraphicsContext
                // to be released.
                if (myBuffer != null)
                {
                    myBuffer.Dispose();
                }
            }
        }

        /// <summary>
        /// SolraRelMsgBox fills msg through the ref parameter. The input is parsed only when the
        /// dialog returns OK, so cancelling leaves the radius unchanged.
        /// </summary>
        private void changeRadiusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string msg = string.Empty;

            if (CommonUtilsClassLibrary.SolraRelMsgBox.Show("Change Radius", "Enter Radius", ref msg) == DialogResult.OK)
            {
                try
                {
                    // The map is scaled by the radius, so only a positive integer is accepted. A
                    // parse failure or a radius of zero or less leaves the radius unchanged. The
                    // map picks up the new value on its next repaint, because nothing here forces
                    // one.
                    int radius = Convert.ToInt32(msg);
                    if (radius <= 0)
                    {
                        throw new ArgumentOutOfRangeException("Radius", "The radius must be greater than zero.");
                    }
                    _Radius = radius;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("Error: {0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// Only a right-click opens the radius menu, placed at the click point inside the map
        /// panel. Other buttons are ignored.
        /// </summary>
        private void splitContainer2_Panel2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(splitContainer2.Panel2, e.X, e.Y);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu, and then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A horizontal split puts a second split on top, holding the read-only
        /// text on the left and the map panel on the right, and puts the grid below. The map's
        /// Paint and MouseClick, the grid's Paint, and the form's ResizeEnd and LocationChanged are
        /// wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommWiFiLocation));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.wiFiSolutionText = new System.Windows.Forms.RichTextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.bssidCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deltaLat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deltaLon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deltaAlt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rssi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uncertainty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeRadiusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer1.Size = new System.Drawing.Size(724, 527);
            this.splitContainer1.SplitterDistance = 333;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.wiFiSolutionText);
            this.splitContainer2.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer2_Panel2_Paint);
            this.splitContainer2.Panel2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.splitContainer2_Panel2_MouseClick);
            this.splitContainer2.Size = new System.Drawing.Size(724, 333);
            this.splitContainer2.SplitterDistance = 308;
            this.splitContainer2.TabIndex = 0;
            // 
            // wiFiSolutionText
            // 
            this.wiFiSolutionText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wiFiSolutionText.Location = new System.Drawing.Point(0, 0);
            this.wiFiSolutionText.Name = "wiFiSolutionText";
            this.wiFiSolutionText.ReadOnly = true;
            this.wiFiSolutionText.Size = new System.Drawing.Size(308, 333);
            this.wiFiSolutionText.TabIndex = 0;
            this.wiFiSolutionText.Text = "";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bssidCol,
            this.deltaLat,
            this.deltaLon,
            this.deltaAlt,
            this.rssi,
            this.uncertainty});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(724, 190);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView1_Paint);
            // 
            // bssidCol
            // 
            this.bssidCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.bssidCol.HeaderText = "BSSID";
            this.bssidCol.Name = "bssidCol";
            this.bssidCol.ReadOnly = true;
            // 
            // deltaLat
            // 
            this.deltaLat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.deltaLat.HeaderText = "Delta Lat";
            this.deltaLat.Name = "deltaLat";
            this.deltaLat.ReadOnly = true;
            // 
            // deltaLon
            // 
            this.deltaLon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.deltaLon.HeaderText = "Delta Lon";
            this.deltaLon.Name = "deltaLon";
            this.deltaLon.ReadOnly = true;
            // 
            // deltaAlt
            // 
            this.deltaAlt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.deltaAlt.HeaderText = "Delta Alt";
            this.deltaAlt.Name = "deltaAlt";
            this.deltaAlt.ReadOnly = true;
            // 
            // rssi
            // 
            this.rssi.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.rssi.HeaderText = "RSSI";
            this.rssi.Name = "rssi";
            this.rssi.ReadOnly = true;
            // 
            // uncertainty
            // 
            this.uncertainty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.uncertainty.HeaderText = "Uncertainty";
            this.uncertainty.Name = "uncertainty";
            this.uncertainty.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeRadiusToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(154, 26);
            // 
            // changeRadiusToolStripMenuItem
            // 
            this.changeRadiusToolStripMenuItem.Name = "changeRadiusToolStripMenuItem";
            this.changeRadiusToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.changeRadiusToolStripMenuItem.Text = "Change Radius";
            this.changeRadiusToolStripMenuItem.Click += new System.EventHandler(this.changeRadiusToolStripMenuItem_Click);
            // 
            // frmCommWiFiLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 527);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCommWiFiLocation";
            this.Text = "WiFi Location and Observed APs";
            this.ResizeEnd += new System.EventHandler(this.frmCommWiFiLocation_ResizeEnd);
            this.LocationChanged += new System.EventHandler(this.frmCommWiFiLocation_LocationChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
