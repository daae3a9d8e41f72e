using System;
using System.Drawing;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.General;
using SolraRel.Utilities;

namespace SolraRel.GUI
{
    /// <summary>
    /// MDI child of the View menu that lends its one panel to its receiver's CommunicationManager
    /// (the panel property the subclass names), which repaints it whenever new data has been
    /// decoded; the subclass draws it.
    /// </summary>
    public abstract class frmCommPanelView : Form
    {
        public delegate void updateParentEventHandler(string titleString);
        public event updateParentEventHandler updateMainWindow;

        public delegate void UpdateWindowEventHandler(string titleString, int left, int top, int width, int height, bool state);
        public event UpdateWindowEventHandler UpdatePortManager;

        protected CommunicationManager comm;
        protected readonly MyPanel panel = new MyPanel();
        private readonly string _title;

        protected frmCommPanelView(string name, string title, string panelName, Size clientSize)
        {
            _title = title;
            SuspendLayout();
            panel.Dock = DockStyle.Fill;
            panel.BackColor = Color.White;
            panel.Name = panelName;
            panel.Paint += new PaintEventHandler(panel_Paint);
            panel.Resize += delegate { panel.Invalidate(); };
            ClientSize = clientSize;
            Controls.Add(panel);
            Name = name;
            Text = title;
            ResizeEnd += new EventHandler(frmCommPanelView_ResizeEnd);
            ResumeLayout(false);
            MdiParent = clsGlobal.g_objfrmMDIMain;
        }

        /// <summary>The CommunicationManager's panel property this window's panel becomes.</summary>
        protected abstract MyPanel CommPanel { get; set; }

        /// <summary>Draws the receiver's data into the panel's bounds.</summary>
        protected abstract void Draw(Graphics g, Rectangle bounds);

        /// <summary>The receiver shown; its panel becomes this window's. Must not be null.</summary>
        public CommunicationManager CommWindow
        {
            get { return comm; }
            set
            {
                comm = value;
                CommPanel = panel;
                Text = comm.sourceDeviceName + ": " + _title;
                panel.Invalidate();
            }
        }

        private void panel_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Draw(e.Graphics, panel.ClientRectangle);
            }
            catch (Exception)
            {
                // The decoder may be rewriting the tables; the next repaint shows them.
            }
        }

        private void frmCommPanelView_ResizeEnd(object sender, EventArgs e)
        {
            if (UpdatePortManager != null)
                UpdatePortManager(Name, Left, Top, Width, Height, true);
        }

        protected override void OnClosed(EventArgs e)
        {
            if (comm != null && CommPanel == panel)
                CommPanel = null;
            if (updateMainWindow != null)
                updateMainWindow(Name);
            if (UpdatePortManager != null)
                UpdatePortManager(Name, Left, Top, Width, Height, false);
            base.OnClosed(e);
        }
    }
}
