/*
 * Builds a two-by-two grid of owner-drawn panels. When CommWindow is set, the four panels are
 * assigned to the manager's DisplayPanelFieldTest properties, and each panel's Paint handler reads
 * the manager's current values. The Signal panel passes the bar drawing to CommViewPainter and
 * adds the AGC gains in its title strip. The Location panel uses CommViewPainter.LocationText, and
 * the two DR panels join the manager's string fields. Closing clears only those panel references
 * that still point at this window, then reports through the two events.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.General;
using SolraRel.Utilities;

namespace SolraRel.GUI
{
    /// <summary>
    /// MDI child of the View menu ("Field Test View", opened with the map view): four panels
    /// that are the CommunicationManager's DisplayPanelFieldTestSignal (C/N0 bars and AGC gains),
    /// DisplayPanelFieldTestLocation (last position), DisplayPanelFieldTestDriveTest (DR
    /// navigation state and status) and DisplayPanelFieldTestDRSensors (DR sensor and car bus
    /// data). The manager repaints each as its data arrives.
    /// </summary>
    public class frmCommFieldTestView : Form
    {
        public delegate void updateParentEventHandler(string titleString);
        public event updateParentEventHandler updateMainWindow;

        public delegate void UpdateWindowEventHandler(string titleString, int left, int top, int width, int height, bool state);
        public event UpdateWindowEventHandler UpdatePortManager;

        private CommunicationManager comm;
        private TableLayoutPanel tableLayout;
        private MyPanel panelSignal;
        private MyPanel panelLocation;
        private MyPanel panelDriveTest;
        private MyPanel panelDRSensors;

        public frmCommFieldTestView()
        {
            InitializeComponent();
            MdiParent = clsGlobal.g_objfrmMDIMain;
        }

        /// <summary>
        /// Each panel fills its grid cell and is fully invalidated on resize, because its paint
        /// code lays out text and bars from the current ClientSize; without this, resizing could
        /// redraw only the newly exposed area.
        /// </summary>
        private MyPanel NewPanel(string name, PaintEventHandler paint)
        {
            MyPanel panel = new MyPanel();
            panel.Dock = DockStyle.Fill;
            panel.BackColor = Color.White;
            panel.BorderStyle = BorderStyle.FixedSingle;
            panel.Name = name;
            panel.Paint += paint;
            panel.Resize += delegate { panel.Invalidate(); };
            return panel;
        }

        private void InitializeComponent()
        {
            tableLayout = new TableLayoutPanel();
            panelSignal = NewPanel("panelSignal", new PaintEventHandler(panelSignal_Paint));
            panelLocation = NewPanel("panelLocation", new PaintEventHandler(panelLocation_Paint));
            panelDriveTest = NewPanel("panelDriveTest", new PaintEventHandler(panelDriveTest_Paint));
            panelDRSensors = NewPanel("panelDRSensors", new PaintEventHandler(panelDRSensors_Paint));
            SuspendLayout();
            tableLayout.Dock = DockStyle.Fill;
            tableLayout.ColumnCount = 2;
            tableLayout.RowCount = 2;
            tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayout.Controls.Add(panelSignal, 0, 0);
            tableLayout.Controls.Add(panelLocation, 1, 0);
            tableLayout.Controls.Add(panelDriveTest, 0, 1);
            tableLayout.Controls.Add(panelDRSensors, 1, 1);
            ClientSize = new Size(760, 480);
            Controls.Add(tableLayout);
            Name = "frmCommFieldTestView";
            Text = "Field Test View";
            ResizeEnd += new EventHandler(frmCommFieldTestView_ResizeEnd);
            ResumeLayout(false);
        }

        /// <summary>
        /// The receiver shown; its four field test panels become this window's. Must not be null.
        /// </summary>
        public CommunicationManager CommWindow
        {
            get { return comm; }
            set
            {
                comm = value;
                comm.DisplayPanelFieldTestSignal = panelSignal;
                comm.DisplayPanelFieldTestLocation = panelLocation;
                comm.DisplayPanelFieldTestDriveTest = panelDriveTest;
                comm.DisplayPanelFieldTestDRSensors = panelDRSensors;
                Text = comm.sourceDeviceName + ": Field Test View";
                // Invalidate(true) also repaints the child panels, so they show the new manager's
                // data at once instead of waiting for its next update.
                tableLayout.Invalidate(true);
            }
        }

        /// <summary>
        /// Clears the panel, draws the title in bold at (4,4), and draws the body in a monospace
        /// font of the same size inside a rectangle that starts 4 pixels below the title. For
        /// example, a bold line height of 15 puts the body at y = 23. Null or empty text is drawn
        /// as a grey "No data".
        /// </summary>
        private void DrawText(Graphics g, MyPanel panel, string title, string text)
        {
            g.Clear(Color.White);
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                g.DrawString(title, bold, Brushes.Black, 4, 4);
                float top = 8 + bold.GetHeight(g);
                using (Font fixedFont = new Font(FontFamily.GenericMonospace, Font.Size))
                {
                    RectangleF area = new RectangleF(4, top, panel.ClientSize.Width - 8, panel.ClientSize.Height - top);
                    g.DrawString(string.IsNullOrEmpty(text) ? "No data" : text, fixedFont, string.IsNullOrEmpty(text) ? Brushes.Gray : Brushes.Black, area);
                }
            }
        }

        private void panelSignal_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The title strip is the font's line height rounded up, plus 6; for example, a
                // line height of 13.6 gives 20.
                int titleHeight = (int)Math.Ceiling(Font.GetHeight(e.Graphics)) + 6;
                Rectangle bars = panelSignal.ClientRectangle;
                bars.Y += titleHeight;
                bars.Height -= titleHeight;
                CommViewPainter.DrawSignalBars(e.Graphics, bars, CommViewPainter.Channels(comm), Font);
                // The strip is whitened after the bars are drawn, so the title text always lands
                // on a white background.
                e.Graphics.FillRectangle(Brushes.White, 0, 0, panelSignal.ClientSize.Width, titleHeight);
                string title = "Signal";
                // Without a manager the title is just "Signal". InvariantCulture keeps the gain
                // values from changing form with the user's locale.
                if (comm != null)
                    title += string.Format(CultureInfo.InvariantCulture, "   AGC gain GPS: {0}  GLO: {1}", comm.dataGui.AGC_Gain_GPS, comm.dataGui.AGC_Gain_GLO);
                e.Graphics.DrawString(title, Font, Brushes.Black, 4, 4);
            }
            catch (Exception)
            {
                // The decoder may be rewriting the tables; the next repaint shows them.
            }
        }

        private void panelLocation_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Any exception thrown while building or drawing the text leaves this paint
                // incomplete until the next repaint.
                DrawText(e.Graphics, panelLocation, "Location", CommViewPainter.LocationText(comm));
            }
            catch (Exception)
            {
            }
        }

        private void panelDriveTest_Paint(object sender, PaintEventArgs e)
        {
            // Without a manager the text stays null and DrawText shows "No data". If both fields
            // are empty, the builder yields an empty string, which is shown the same way.
            string text = null;
            if (comm != null)
            {
                StringBuilder sb = new StringBuilder();
                // Each non-empty field goes on its own line, navigation state above navigation
                // status.
                if (!string.IsNullOrEmpty(comm.StringDRNavState))
                    sb.AppendLine(comm.StringDRNavState);
                if (!string.IsNullOrEmpty(comm.StringDRNavStatus))
                    sb.AppendLine(comm.StringDRNavStatus);
                text = sb.ToString();
            }
            DrawText(e.Graphics, panelDriveTest, "Drive Test (DR navigation)", text);
        }

        private void panelDRSensors_Paint(object sender, PaintEventArgs e)
        {
            string text = null;
            if (comm != null)
            {
                StringBuilder sb = new StringBuilder();
                // Sensor data comes first, then car bus data, each only if it is not empty.
                if (!string.IsNullOrEmpty(comm.StringDRSensorData))
                    sb.AppendLine(comm.StringDRSensorData);
                if (!string.IsNullOrEmpty(comm.StringDRInputCarBusData))
                    sb.AppendLine(comm.StringDRInputCarBusData);
                text = sb.ToString();
            }
            DrawText(e.Graphics, panelDRSensors, "DR Sensors", text);
        }

        /// <summary>
        /// Reports the new bounds with state true; OnClosed sends the last bounds with state false.
        /// </summary>
        private void frmCommFieldTestView_ResizeEnd(object sender, EventArgs e)
        {
            if (UpdatePortManager != null)
                UpdatePortManager(Name, Left, Top, Width, Height, true);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Each panel reference is cleared only if the manager still holds this window's panel,
            // so panels of another window attached to the same manager keep being drawn.
            if (comm != null)
            {
                if (comm.DisplayPanelFieldTestSignal == panelSignal)
                    comm.DisplayPanelFieldTestSignal = null;
                if (comm.DisplayPanelFieldTestLocation == panelLocation)
                    comm.DisplayPanelFieldTestLocation = null;
                if (comm.DisplayPanelFieldTestDriveTest == panelDriveTest)
                    comm.DisplayPanelFieldTestDriveTest = null;
                if (comm.DisplayPanelFieldTestDRSensors == panelDRSensors)
                    comm.DisplayPanelFieldTestDRSensors = null;
            }
            if (updateMainWindow != null)
                updateMainWindow(Name);
            if (UpdatePortManager != null)
                UpdatePortManager(Name, Left, Top, Width, Height, false);
            base.OnClosed(e);
        }
    }
}
