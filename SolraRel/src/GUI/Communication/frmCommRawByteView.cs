/*
 * Shows raw communication bytes for one CommunicationManager inside the MDI main window. Assigning
 * CommWindow gives the manager a new display helper whose DisplayWindow is this form's read-only
 * rich text box, and closing the form sets that helper back to null. Window position and size come
 * from the public Win fields on load and are reported through UpdatePortManager at the end of each
 * resize and on close. The pause button flips the helper's viewPause flag, then redraws its own
 * image and text on the form's thread.
 */
#region USING DIRECTIVES

using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUtilsClassLibrary;
using SolraRel.General;

#endregion

namespace SolraRel.GUI.Communication
{
    public partial class frmCommRawByteView : Form
    {
        #region PRIVATE DATA MEMBERS

        /// <summary>
        /// Set by the caller before the form loads; width and height are refreshed at each resize
        /// end, top and left are not.
        /// </summary>
        public int WinTop;
        public int WinLeft;
        public int WinWidth;
        public int WinHeight;

        private bool _viewPause;
        private SolraRel.Communication.CommunicationManager comm;

        #endregion

        #region CONSTRUCTOR

        public frmCommRawByteView()
        {
            InitializeComponent();
            this.MdiParent = clsGlobal.g_objfrmMDIMain;
        }

        #endregion


        #region DELEGATES / CUSTOM EVENT DEFINITIONS

        /// <summary>
        /// The final bool is true when sent after a resize and false when sent on close.
        /// </summary>
        public delegate void UpdateWindowEventHandler(string titleString, int left, int top, int width, int height, bool state);
        public event UpdateWindowEventHandler UpdatePortManager;

        public delegate void updateParentEventHandler(string titleString);
        public event updateParentEventHandler updateMainWindow;
        #endregion


        #region EVENTS

        protected override void OnClosed(EventArgs e)
        {
            if (updateMainWindow != null)
            {
                updateMainWindow(Name);
            }
            if (this.UpdatePortManager != null)
                this.UpdatePortManager(this.Name, this.Left, this.Top, this.Width, this.Height, false);
            // Drops the helper so the manager no longer refers to this closed form's text box;
            // skipped when no manager was ever assigned.
            if(comm != null)
                comm.RawByteViewRTBDisplay = null;
            base.OnClosed(e);
        }
        #endregion


        #region ACCESSOR METHODS

        public SolraRel.Communication.CommunicationManager CommWindow
        {
            get { return this.comm; }
            set { 
                // A null value throws on the next line; each assignment replaces any helper the
                // manager already had.
                comm = value;
                comm.RawByteViewRTBDisplay = new CommonUtilsClassLibrary.CommonUtilsClass();
                comm.RawByteViewRTBDisplay.DisplayWindow = this.rtbDisplay;
                this.Text = comm.sourceDeviceName + ": " + "Raw View";
            }
        }

        public bool ViewPause
        {
            get { return _viewPause; }
            set { _viewPause = value; }
        }


        #endregion

        #region PRIVATE  METHODS

        /// <summary>
        /// A double-click clears all text shown so far.
        /// </summary>
        private void rtbDisplay_DoubleClick(object sender, EventArgs e)
        {
            this.rtbDisplay.Text=String.Empty;
        }

        #endregion PRIVATE  METHODS

        #region FORM  METHODS

        private void frmCommRawView_Load(object sender, EventArgs e)
        {
            this.Top = WinTop;
            this.Left = WinLeft;
            // Zero means no saved size, so the designer size of 292 by 273 stays.
            if (WinWidth != 0)
                this.Width = WinWidth;
            if (WinHeight != 0)
                this.Height = WinHeight;
        }

        private void frmCommRawView_LocationChanged(object sender, EventArgs e)
        {
        }

        private void frmCommRawView_Resize(object sender, EventArgs e)
        {
            WinWidth  = this.Width;
            WinHeight = this.Height;
            if (this.UpdatePortManager != null)
                this.UpdatePortManager(Name, this.Left, this.Top, this.Width, this.Height, true);
        }


        private void btn_pause_Click(object sender, EventArgs e)
        {
            // Needs CommWindow set first; the flag lives on the helper shared with the manager,
            // not in _viewPause.
            comm.RawByteViewRTBDisplay.viewPause = !comm.RawByteViewRTBDisplay.viewPause;
            frmCommRawViewPauseBtnImage();
        }
        void localUpdateRawViewBtnImage()
        {
            // With no manager or helper the button keeps its current image.
            if (null != comm && null != comm.RawByteViewRTBDisplay)
            {
                if (!comm.RawByteViewRTBDisplay.viewPause)
                {
                    this.btn_pause.Image = global::SolraRel.Properties.Resources.Pause;
                    this.btn_pause.Text = "Pause";
                }
                else
                {
                    this.btn_pause.Image = global::SolraRel.Properties.Resources.unpause;
                    this.btn_pause.Text = "Continue";
                }
            }
        }
        public void frmCommRawViewPauseBtnImage()
        {
            // Callable from other threads: BeginInvoke queues the redraw on the form's thread
            // without waiting.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((EventHandler)delegate
                {
                    localUpdateRawViewBtnImage();
                });
            }
            else
            {
                localUpdateRawViewBtnImage();
            }
        }

        #endregion FORM  METHODS

    }
}
