/*
 * Shows one CommunicationManager's debug text in a read-only rich text box. Setting CommWindow
 * wraps the box in a CommonUtilsClass and assigns that wrapper to the manager's
 * DebugViewRTBDisplay, so the manager writes through it. The Pause button toggles the wrapper's
 * viewPause flag. Closing detaches the wrapper and reports the window's name and bounds through
 * the two events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUtilsClassLibrary;
using SolraRel.Communication;
using SolraRel.General;
using static CommonClassLibrary.CommonClass;

namespace SolraRel.GUI
{
    /// <summary>
    /// MDI child of the View menu ("Debug View"): the debug text of its receiver
    /// (CommunicationManager.DebugPrint) as it comes, through the manager's DebugViewRTBDisplay.
    /// Pause holds the text, a double click clears it.
    /// </summary>
    public class frmCommDebugView : Form
    {
        public delegate void updateParentEventHandler(string titleString);
        public event updateParentEventHandler updateMainWindow;

        public delegate void UpdateWindowEventHandler(string titleString, int left, int top, int width, int height, bool state);
        public event UpdateWindowEventHandler UpdatePortManager;

        private CommunicationManager comm;
        private MyRichTextBox rtbDisplay;
        private ToolStrip toolStrip;
        private ToolStripButton btn_pause;
        private CommonUtilsClass display;

        public frmCommDebugView()
        {
            InitializeComponent();
            // The window becomes a child of the main MDI window as soon as it is constructed.
            MdiParent = clsGlobal.g_objfrmMDIMain;
        }

        private void InitializeComponent()
        {
            rtbDisplay = new MyRichTextBox();
            toolStrip = new ToolStrip();
            btn_pause = new ToolStripButton();
            SuspendLayout();
            btn_pause.Image = global::SolraRel.Properties.Resources.Pause;
            btn_pause.Text = "Pause";
            btn_pause.Click += new EventHandler(btn_pause_Click);
            toolStrip.Items.Add(btn_pause);
            rtbDisplay.Dock = DockStyle.Fill;
            rtbDisplay.ReadOnly = true;
            rtbDisplay.BackColor = Color.White;
            rtbDisplay.Font = new Font(FontFamily.GenericMonospace, 8.25F);
            rtbDisplay.Name = "rtbDisplay";
            rtbDisplay.DoubleClick += delegate { rtbDisplay.Clear(); };
            ClientSize = new Size(560, 300);
            Controls.Add(rtbDisplay);
            Controls.Add(toolStrip);
            Name = "frmCommDebugView";
            Text = "Debug View";
            ResizeEnd += new EventHandler(frmCommDebugView_ResizeEnd);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// The receiver shown; its DebugViewRTBDisplay becomes this window's text box. Must not
        /// be null.
        /// </summary>
        public CommunicationManager CommWindow
        {
            get { return comm; }
            set
            {
                comm = value;
                // A new wrapper is made on each assignment, and OnClosed compares the manager's
                // display against this latest wrapper.
                display = new CommonUtilsClass();
                display.DisplayWindow = rtbDisplay;
                comm.DebugViewRTBDisplay = display;
                Text = comm.sourceDeviceName + ": Debug View";
            }
        }

        private void btn_pause_Click(object sender, EventArgs e)
        {
            // Before CommWindow has been set there is no wrapper, so the button does nothing.
            if (display == null)
                return;
            display.viewPause = !display.viewPause;
            btn_pause.Image = display.viewPause ? global::SolraRel.Properties.Resources.unpause : global::SolraRel.Properties.Resources.Pause;
            btn_pause.Text = display.viewPause ? "Continue" : "Pause";
        }

        /// <summary>
        /// Bounds are reported with state true after a resize; OnClosed sends the same values with
        /// state false.
        /// </summary>
        private void frmCommDebugView_ResizeEnd(object sender, EventArgs e)
        {
            if (UpdatePortManager != null)
                UpdatePortManager(Name, Left, Top, Width, Height, true);
        }

        protected override void OnClosed(EventArgs e)
        {
            // The manager is detached only if it still holds this window's wrapper, so a display
            // assigned to it later is left in place.
            if (comm != null && comm.DebugViewRTBDisplay == display)
                comm.DebugViewRTBDisplay = null;
            if (updateMainWindow != null)
                updateMainWindow(Name);
            if (UpdatePortManager != null)
                UpdatePortManager(Name, Left, Top, Width, Height, false);
            base.OnClosed(e);
        }
    }
}
