using System;
using System.Drawing;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.General;
using SolraRel.Utilities;

namespace SolraRel.GUI
{
    /// <summary>
    /// MDI child of the View menu ("Signal View"): the C/N0 of each channel of its receiver as a
    /// bar. Its panel is the CommunicationManager's DisplayPanelSignal, which the manager
    /// repaints whenever new signal data has been decoded.
    /// </summary>
    public class frmCommSignalView : Form
    {
        public delegate void updateParentEventHandler(string titleString);
        public event updateParentEventHandler updateMainWindow;

        public delegate void UpdateWindowEventHandler(string titleString, int left, int top, int width, int height, bool state);
        public event UpdateWindowEventHandler UpdatePortManager;

        private CommunicationManager comm;
        private MyPanel panelSignal;

        public frmCommSignalView()
        {
            InitializeComponent();
            MdiParent = clsGlobal.g_objfrmMDIMain;
        }

        private void InitializeComponent()
        {
            panelSignal = new MyPanel();
            SuspendLayout();
            panelSignal.Dock = DockStyle.Fill;
            panelSignal.BackColor = Color.White;
            panelSignal.Name = "panelSignal";
            panelSignal.Paint += new PaintEventHandler(panelSignal_Paint);
            panelSignal.Resize += delegate { panelSignal.Invalidate(); };
            ClientSize = new Size(480, 260);
            Controls.Add(panelSignal);
            Name = "frmCommSignalView";
            Text = "Signal View";
            ResizeEnd += new EventHandler(frmCommSignalView_ResizeEnd);
            ResumeLayout(false);
        }

        /// <summary>
        /// The receiver shown; its DisplayPanelSignal becomes this window's panel. Must not be
        /// null.
        /// </summary>
        public CommunicationManager CommWindow
        {
            get { return comm; }
            set
            {
                comm = value;
                comm.DisplayPanelSignal = panelSignal;
                Text = comm.sourceDeviceName + ": Signal View";
                panelSignal.Invalidate();
            }
        }

        private void panelSignal_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                CommViewPainter.DrawSignalBars(e.Graphics, panelSignal.ClientRectangle, CommViewPainter.Channels(comm), Font);
            }
            catch (Exception)
            {
                // The decoder may be rewriting the tables; the next repaint shows them.
            }
        }

        private void frmCommSignalView_ResizeEnd(object sender, EventArgs e)
        {
            if (UpdatePortManager != null)
                UpdatePortManager(Name, Left, Top, Width, Height, true);
        }

        protected override void OnClosed(EventArgs e)
        {
            if (comm != null && comm.DisplayPanelSignal == panelSignal)
                comm.DisplayPanelSignal = null;
            if (updateMainWindow != null)
                updateMainWindow(Name);
            if (UpdatePortManager != null)
                UpdatePortManager(Name, Left, Top, Width, Height, false);
            base.OnClosed(e);
        }
    }
}
