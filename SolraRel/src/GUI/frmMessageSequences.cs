/*
 * Shows a running log of messages exchanged between SolraRel and the DUT in a read-only grid, with
 * one row per message. Assigning CommMgr gives the communication manager a new queue and a
 * reference to the grid. Each Paint of the grid empties that queue, and displayMessagesSequences
 * adds one row for each message. Closing the form clears and detaches the queue and grid, and
 * raises both events so the parent can update.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolraRel.General;
using SolraRel.Communication;

namespace SolraRel.GUI
{
    public partial class frmMessageSequences : Form
    {

        public int WinTop, WinLeft, WinWidth, WinHeight;


        private CommunicationManager comm;
        public CommunicationManager CommMgr
        {
            get { return comm; }
            set
            {
                comm = value;
                // Any earlier queue is replaced, so messages still waiting in it are dropped; a
                // null value throws here.
                comm.MessageSequencesQueue = new Queue<CommonClassLibrary.MessageQData>();
                comm.DisplayMessageSequences = dataGridView1;
            }
        }

        // For app title change, left, top, width, height changes, show/hide
        public delegate void UpdateWindowEventHandler(string titleString, int left, int top, int width, int height, bool state);
        public event UpdateWindowEventHandler UpdatePortManager;
        // For form close updated app title
        public delegate void updateParentEventHandler(string titleString);
        public event updateParentEventHandler updateMainWindow;

        // Constructor
        public frmMessageSequences()
        {
            InitializeComponent();
            MdiParent = clsGlobal.g_objfrmMDIMain;
        }

        // Form closing event
        protected override void OnClosed(EventArgs e)
        {
            // Window listeners get state false here, while LocationChanged sends true.
            if (updateMainWindow != null)
                updateMainWindow(this.Name);

            if (UpdatePortManager != null)
                UpdatePortManager(Name, Left, Top, Width, Height, false);
            if (comm != null)
            {
                // With the queue set to null, the check in dataGridView1_Paint stops it from
                // adding any more rows.
                comm.MessageSequencesQueue.Clear();
                comm.MessageSequencesQueue = null;
                comm.DisplayMessageSequences = null;
            }
            UpdatePortManager = null;
            base.OnClosed(e);
        }

        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            if ((comm != null)
                && (comm.MessageSequencesQueue != null))
            {
                // Remove unnecessary rows to save memory
                if (dataGridView1.RowCount > 200)
                    dataGridView1.Rows.RemoveAt(0);
                if (comm.MessageSequencesQueue.Count < 1)
                    return;
                while (comm.MessageSequencesQueue.Count > 0)
                {
                    CommonClassLibrary.MessageQData tmpData = comm.MessageSequencesQueue.Dequeue();
                    displayMessagesSequences(tmpData);
                }
            }
        }
        private void displayMessagesSequences(CommonClassLibrary.MessageQData tmpD)
        {
            int idx;
            string MID;
            // Messages from any other source are dequeued without adding a row.
            switch (tmpD.MessageSource)
            {
                case CommonClassLibrary.CommonClass.MessageSource.Igniter:
                    // Display label
                    idx = dataGridView1.Rows.Add(); // returns the index of the added row
                    dataGridView1["SolraRel", idx].Value = tmpD.MessageText.Replace('\t', ' ');
                    dataGridView1["direction", idx].Value = "------->";
                    // The second-to-last row becomes the top visible row, so the newest rows stay
                    // in view; with 5 rows, row 3 is shown at the top.
                    if (dataGridView1.Rows.Count >= 2)
                        dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows.Count - 2;
                    else
                        dataGridView1.FirstDisplayedScrollingRowIndex = 0;
                    break;
                case CommonClassLibrary.CommonClass.MessageSource.OSP:
                    idx = dataGridView1.Rows.Add(); // returns the index of the added row
                    // A non-empty name gives a DUT cell of "name, text"; otherwise the cell holds
                    // only the text, with tabs turned into spaces.
                    MID = MessageId.GetMessageNameByID(tmpD);
                    if (!string.IsNullOrEmpty(MID))
                        dataGridView1["DUT", idx].Value = string.Format("{0}, {1}", MID, tmpD.MessageText.Replace('\t', ' '));
                    else
                        dataGridView1["DUT", idx].Value = string.Format("{0}", tmpD.MessageText.Replace('\t', ' '));
                    dataGridView1["direction", idx].Value = "<-------";
                    if (dataGridView1.Rows.Count >= 2)
                        dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows.Count - 2;
                    else
                        dataGridView1.FirstDisplayedScrollingRowIndex = 0;
                    break;
            }
        }

        private void frmMessageSequences_LocationChanged(object sender, EventArgs e)
        {
            // Only the position is stored here; size is reported to listeners but not saved.
            WinTop = Top;
            WinLeft = Left;
            if (UpdatePortManager != null)
                UpdatePortManager(Name, Left, Top, Width, Height, true);
        }
    }
}
