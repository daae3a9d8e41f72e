using System;
using System.Drawing;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.General;
using SolraRel.Utilities;

namespace SolraRel.GUI
{
    /// <summary>
    /// MDI child of the View menu ("Radar View"): the satellites of the channels of its receiver
    /// on a sky plot (azimuth and elevation), green where used in the fix. Its panel is the
    /// CommunicationManager's DisplayPanelSVs, which the manager repaints whenever new satellite
    /// data has been decoded.
    /// </summary>
    public class frmCommRadarMap : Form
    {
        public delegate void updateParentEventHandler(string titleString);
        public event updateParentEventHandler updateMainWindow;

        public delegate void UpdateWindowEventHandler(string titleString, int left, int top, int width, int height, bool state);
        public event UpdateWindowEventHandler UpdatePortManager;

        private CommunicationManager comm;
        private MyPanel panelSVs;

        public frmCommRadarMap()
        {
            InitializeComponent();
            MdiParent = clsGlobal.g_objfrmMDIMain;
        }

        private void InitializeComponent()
        {
            panelSVs = new MyPanel();
            SuspendLayout();
            panelSVs.Dock = DockStyle.Fill;
            panelSVs.BackColor = Color.White;
            panelSVs.Name = "panelSVs";
            panelSVs.Paint += new PaintEventHandler(panelSVs_Paint);
            panelSVs.Resize += delegate { panelSVs.Invalidate(); };
            ClientSize = new Size(360, 360);
            Controls.Add(panelSVs);
            Name = "frmCommRadarMap";
            Text = "Radar View";
            ResizeEnd += new EventHandler(frmCommRadarMap_ResizeEnd);
            ResumeLayout(false);
        }

        /// <summary>
        /// The receiver shown; its DisplayPanelSVs becomes this window's panel. Must not be
        /// null.
        /// </summary>
        public CommunicationManager CommWindow
        {
            get { return comm; }
            set
            {
                comm = value;
                comm.DisplayPanelSVs = panelSVs;
                Text = comm.sourceDeviceName + ": Radar View";
                panelSVs.Invalidate();
            }
        }

        private void panelSVs_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                CommViewPainter.DrawRadar(e.Graphics, panelSVs.ClientRectangle, CommViewPainter.Channels(comm), Font);
            }
            catch (Exception)
            {
                // The decoder may be rewriting the tables; the next repaint shows them.
            }
        }

        private void frmCommRadarMap_ResizeEnd(object sender, EventArgs e)
        {
            if (UpdatePortManager != null)
                UpdatePortManager(Name, Left, Top, Width, Height, true);
        }

        protected override void OnClosed(EventArgs e)
        {
            if (comm != null && comm.DisplayPanelSVs == panelSVs)
                comm.DisplayPanelSVs = null;
            if (updateMainWindow != null)
                updateMainWindow(Name);
            if (UpdatePortManager != null)
                UpdatePortManager(Name, Left, Top, Width, Height, false);
            base.OnClosed(e);
        }
    }
}
