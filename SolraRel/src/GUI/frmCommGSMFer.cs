/*
 * Shows GSM frame error rate (FER) and RSSI for one CommunicationManager as an MDI child form. The
 * constructor or the CommWindow setter makes sure the manager's GSMFERData and GSMFERConfigData
 * objects exist. Load copies the stored configuration into the controls and binds the chart.
 * Configure writes the control values back and sends a comma-separated field string through the
 * global protocol converter. splitContainer1_Panel1_Paint takes a snapshot of the shared counters
 * under GSMFERData.UpdateLock, derives FER and RSSI, appends one sample to each chart history and
 * rebinds the chart; Reset clears those same counters under the same lock.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.General;

namespace SolraRel.GUI
{
    public partial class frmCommGSMFer : Form
    {
        /// <summary>
        /// Signature used to tell the parent window that this form has closed; the argument is the
        /// form's Name.
        /// </summary>
        public delegate void updateParentEventHandler(string titleString);
        private updateParentEventHandler updateParentExecute;

        /// <summary>
        /// Explicit accessors keep subscribers in the private delegate so OnClosed can check it for
        /// null before raising it.
        /// </summary>
        public event updateParentEventHandler updateMainWindow
        {
            add { updateParentExecute += value; }
            remove { updateParentExecute -= value; }
        }

        /// <summary>
        /// Signature used to report the form's final position and size, plus a state flag, when the
        /// form closes.
        /// </summary>
        public delegate void UpdateWindowEventHandler(string titleString,
                                                       int left,
                                                       int top,
                                                       int width,
                                                       int height,
                                                       bool state);
        private UpdateWindowEventHandler saveWindowData;

        /// <summary>
        /// Raised only from OnClosed, with state false.
        /// </summary>
        public event UpdateWindowEventHandler UpdatePortManager
        {
            add { saveWindowData += value; }
            remove { saveWindowData -= value; }
        }

        //////////////////////////////////////////////////////
        public int WinTop;
        /// <summary>
        /// Geometry applied in Load; a width or height of 0 keeps the designer size instead of
        /// collapsing the form.
        /// </summary>
        public int WinLeft;
        public int WinWidth;
        public int WinHeight;
        //////////////////////////////////////////////////////

        private CommunicationManager comm;

        /// <summary>
        /// Chart histories kept by the form itself, separate from the shared GSMFERData queues; the
        /// x lists hold 1-based sample numbers and the y lists hold the values computed for each
        /// sample.
        /// </summary>
        private List<double> xAxisFER = new List<double>();
        private List<double> yAxisFER = new List<double>();
        private List<double> xAxisRSSI = new List<double>();
        private List<double> yAxisRSSI = new List<double>();

        /// <summary>
        /// Leaves comm null, so the button and panel handlers all return early and the chart stays
        /// empty.
        /// </summary>
        public frmCommGSMFer()
        {
            InitializeComponent();
            FERDataPanel = this.splitContainer1.Panel1;
            FERPlotPanel = this.splitContainer1.Panel2;
        }

        /// <summary>
        /// Sets the MDI parent and creates any missing shared data objects, so later handlers only
        /// need null checks; a new FERData starts with N_MEAS 100 and RSSI 0.
        /// </summary>
        public frmCommGSMFer(CommunicationManager mainComWin)
        {
            InitializeComponent();

            this.MdiParent = clsGlobal.g_objfrmMDIMain;
            FERDataPanel = this.splitContainer1.Panel1;
            FERPlotPanel = this.splitContainer1.Panel2;
            comm = mainComWin;
            if (comm != null)
            {
                if (comm.GSMFERData == null)
                {
                    comm.GSMFERData = new FERData();
                    comm.GSMFERData.N_MEAS = 100;
                    comm.GSMFERData.RSSI = 0.0;
                }
                if (comm.GSMFERConfigData == null)
                {
                    comm.GSMFERConfigData = new GSMFERConfig();
                }
            }
        }

        /// <summary>
        /// Notifies subscribers only when a manager is attached, passing Name so the parent can
        /// identify which window closed.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (comm != null)
            {
                if (updateParentExecute != null)
                {
                    updateParentExecute(this.Name);
                }

                if (saveWindowData != null)
                {
                    saveWindowData(this.Name, this.Left, this.Top, this.Width, this.Height, false);
                }
            }
        }

        /// <summary>
        /// Assigning a manager after construction performs the same lazy creation, so the form can
        /// be rebound to another connection.
        /// </summary>
        public CommunicationManager CommWindow
        {
            get { return comm; }
            set 
            {
                comm = value;
                if (comm != null)
                {
                    if (comm.GSMFERData == null)
                    {
                        comm.GSMFERData = new FERData();
                        comm.GSMFERData.N_MEAS = 100;
                    }
                    if (comm.GSMFERConfigData == null)
                    {
                        comm.GSMFERConfigData = new GSMFERConfig();
                    }
                }

            }
        }

        /// <summary>
        /// Does nothing without a manager or configuration object.
        /// </summary>
        private void button_config_Click(object sender, EventArgs e)
        {
            if (comm == null) return;
            if (comm.GSMFERConfigData == null) return;

            // Decimal values are cast to the protocol field widths; the control maximums keep band
            // and monitor ARFCN within UInt16.
            comm.GSMFERConfigData.GSMBand = (UInt16)numericUpDown_gsmBand.Value;
            comm.GSMFERConfigData.Mode = (byte)numericUpDown_mode.Value;
            comm.GSMFERConfigData.NumArfcns = (byte)numericUpDown_numArfcns.Value;
            comm.GSMFERConfigData.MeasArfcns = textBox_measArfcns.Text;
            comm.GSMFERConfigData.MonitorArfcn = (UInt16)numericUpDown_monitorArfcn.Value;
            comm.GSMFERConfigData.PowerOffset = (double)numericUpDown_powerOffset.Value;

            // N_MEAS is updated even when no configuration request is sent below.
            if (comm.GSMFERData != null)
            {
                comm.GSMFERData.N_MEAS = (int)numericUpDown_numMeas.Value;
            }

            // Both options build eight fields that differ only in the third one (2048 vs 1024);
            // MonitorArfcn and PowerOffset are stored but not sent.
            string msgString = string.Empty; ;
            if (comboBox_gsmConfig.Text == "Cellular FFA/FTA")
            {
                msgString =  string.Format("{0},{1},{2},{3},{4},{5},{6},{7}",
                        222, 2, 2048, 0,comm.GSMFERConfigData.GSMBand,
                        comm.GSMFERConfigData.Mode,    
                        comm.GSMFERConfigData.NumArfcns, 
                        comm.GSMFERConfigData.MeasArfcns);
            }
            else if (comboBox_gsmConfig.Text == "eOTD")
            {
                msgString = string.Format("{0},{1},{2},{3},{4},{5},{6},{7}",
                        222, 2, 1024, 0, comm.GSMFERConfigData.GSMBand,
                        comm.GSMFERConfigData.Mode,
                        comm.GSMFERConfigData.NumArfcns,
                        comm.GSMFERConfigData.MeasArfcns);
            }
            else
            {
                // Any other combo text, including an empty selection, sends nothing, although the
                // values above are already stored.
                return;
            }
            // Converts the field string into a raw "Configuration Request GSM" message for the
            // "OSP" protocol and writes it to the connection.
            string cmd = clsGlobal.g_Protocols.ConvertFieldsToRaw(msgString, "Configuration Request GSM", "OSP");
            comm.WriteData(cmd);
        }

        private void button_reset_Click(object sender, EventArgs e)
        {
            if (comm == null) return;
            if (comm.GSMFERData == null) return;
            if (comm.GSMFERConfigData == null) return;

            // Holding UpdateLock keeps the reset from interleaving with code that updates or reads
            // these counters under the same lock.
            lock (comm.GSMFERData.UpdateLock)
            {
                comm.GSMFERData.FER_Q_N_MEAS_STATS.Clear();
                comm.GSMFERData.RSSI_Q_N_MEAS_STATS.Clear();
                comm.GSMFERData.TOTAL_NUM_FRM_RX = 0;
                comm.GSMFERData.TOTAL_MISSED_FRM = 0;
                comm.GSMFERData.TOTAL_NUM_N_FRM_RX = 0;
                comm.GSMFERData.RSSI = 0.0;
                comm.GSMFERData.ACCUM_RSSI = 0.0;
                comm.GSMFERData.ACCUM_RSSI_CNT = 0.0;
                comm.GSMFERData.IN_SEQ_RESET = false;
                comm.GSMFERData.NumMeasInd = 0;
                comm.GSMFERData.FERPerMeasGroup = 0;
                comm.GSMFERData.TotalExpectedMeasInGroup = 0;
                comm.GSMFERData.FERPerMeasGroup = 0;
                comm.GSMFERData.GroupRSSI = 0;
            }
            textBox_fer_accum.Text = string.Empty;
            textBox_fer_n_meas.Text = string.Empty;
            textBox_rssi_accum.Text = string.Empty;
            textBox_rssi_n_meas.Text = string.Empty;
            // Only the local histories are cleared; the chart keeps showing the old points until
            // it is next rebound.
            xAxisFER.Clear();
            xAxisRSSI.Clear();
            yAxisFER.Clear();
            yAxisRSSI.Clear();
        }

        private void button_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmCommGSMFer_Load(object sender, EventArgs e)
        {
            //////////////////////////////////
            // Set window position and size
            //////////////////////////////////
            this.Top  = WinTop;
            this.Left = WinLeft;
            // Zero means no saved size, so the designer size is kept.
            if (WinWidth != 0)
                this.Width = WinWidth;
            if (WinHeight != 0)
                this.Height = WinHeight;
            //////////////////////////////////

            if (comm != null )
            {
                if (comm.GSMFERConfigData != null)
                {
                    // NumericUpDown.Value throws ArgumentOutOfRangeException if a stored value
                    // lies outside the control's range, for example a power offset below -200.
                    numericUpDown_gsmBand.Value = (decimal) comm.GSMFERConfigData.GSMBand;
                    numericUpDown_mode.Value = (decimal) comm.GSMFERConfigData.Mode;
                    numericUpDown_numArfcns.Value = (decimal) comm.GSMFERConfigData.NumArfcns;
                    numericUpDown_powerOffset.Value = (decimal)comm.GSMFERConfigData.PowerOffset;
                    textBox_measArfcns.Text = comm.GSMFERConfigData.MeasArfcns;
                    numericUpDown_monitorArfcn.Value = (decimal)comm.GSMFERConfigData.MonitorArfcn;
                }
                if (comm.GSMFERData != null)
                {
                    numericUpDown_numMeas.Value = (decimal)comm.GSMFERData.N_MEAS;
                }
            }

                       
            // Binds the chart to whatever history the lists hold at this point.
            CreateCharts();
        }

        /// <summary>
        /// The primary Y axis is fixed at -1 to 100 to fit FER percentages; the RSSI series
        /// (Series[1]) uses the secondary axis, which has no fixed limits here.
        /// </summary>
        public void CreateCharts()
        {
            this.GSMFERChart.ChartAreas[0].AxisY.Minimum = -1.0;
            this.GSMFERChart.ChartAreas[0].AxisY.Maximum = 100.0;

            this.GSMFERChart.Series[0].Points.DataBindXY(xAxisFER.ToArray(), yAxisFER.ToArray());
            this.GSMFERChart.Series[1].Points.DataBindXY(xAxisRSSI.ToArray(), yAxisRSSI.ToArray());

        }
        /// <summary>
        /// Produces one chart sample per call; the FER defaults to 100 but is always overwritten
        /// below.
        /// </summary>
        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {
            if (comm == null) return;
            if (comm.GSMFERData == null) return;
            if (comm.GSMFERConfigData == null) return;

            double fer = 100.0;
            double rssi = 0.0;
            UInt32 totalNumFrameRx = 0;
            int totalMissedFrames = 0;
            double rssi_avg = 0.0;
            double fer_avg = 0.0;
            double numIndMeas = 0;
            double accum_rssi = 0;
            double accum_rssi_cnt = 0;
            double[] rssi_data;
            double[] fer_data;
            int[] frames_q;
            int i = 0;
            double temp1;
            double temp2;

            // Copies the queues and counters under the lock so all values come from one consistent
            // state.
            lock (comm.GSMFERData.UpdateLock)
            {
                totalNumFrameRx = comm.GSMFERData.TOTAL_NUM_FRM_RX;
                totalMissedFrames = comm.GSMFERData.TOTAL_MISSED_FRM;
                rssi_data = comm.GSMFERData.RSSI_Q_N_MEAS_STATS.ToArray();
                fer_data = comm.GSMFERData.FER_Q_N_MEAS_STATS.ToArray();
                frames_q = comm.GSMFERData.NUM_N_FRM_RX_Q.ToArray();
                foreach (int j in frames_q)
                {
                    i += j;
                }

                foreach (double d in rssi_data)
                {
                    temp2 = (double)d;
                    rssi_avg += temp2;
                }
                // An empty queue leaves the average at 0 rather than dividing by zero.
                if (rssi_data.Length > 0)
                {
                    rssi_avg = rssi_avg / (double)rssi_data.Length;
                }

                foreach (double d in fer_data)
                {
                    temp1 = (double)d;
                    fer_avg += temp1;
                }
                if (fer_data.Length > 0)
                {
                    fer_avg = fer_avg / (double)fer_data.Length;
                }


                numIndMeas = comm.GSMFERData.NumMeasInd;
                accum_rssi = comm.GSMFERData.ACCUM_RSSI;
                accum_rssi_cnt = comm.GSMFERData.ACCUM_RSSI_CNT;
            }
            /////////////////////////////////////////////////////
            // Calculate FER
            /////////////////////////////////////////////////////
            if (totalNumFrameRx == 0) totalNumFrameRx = 1;

            fer = ((double)totalMissedFrames * 100.0) / ((double)totalNumFrameRx);
            
            rssi = 0.0;
            // With no RSSI samples the value is just the power offset; otherwise it is the mean
            // plus the offset, e.g. accumulated -1500 over 20 samples with offset 2.5 gives -72.5.
            if (accum_rssi_cnt == 0)
            {                    
                rssi += (double)comm.GSMFERConfigData.PowerOffset;
            }
            else
            {
                rssi = accum_rssi / accum_rssi_cnt + (double)comm.GSMFERConfigData.PowerOffset;
            }
            /////////////////////////////////////////////////////
            // Accumulate fer and rssi individual measurements 
            // for N_MEAS individaul measurements
            /////////////////////////////////////////////////////
            if (numIndMeas >= comm.GSMFERData.N_MEAS)
            {
                textBox_fer_n_meas.Text = string.Format("{0:F2}",fer_avg);
                textBox_rssi_n_meas.Text = string.Format("{0:F2}",rssi_avg);
                comm.GSMFERData.FER_Q_N_MEAS_STATS.Dequeue();
            }

            ////////////////////////////////////////////////////////
            // Update FER stat for N Measurements/Buffers
            ////////////////////////////////////////////////////////
            comm.GSMFERData.FER_Q_N_MEAS_STATS.Enqueue(fer);

            ///////////////////////////////////
            // Accumulated FER and RSSI stats
            ///////////////////////////////////
            textBox_fer_accum.Text = string.Format("{0:F2}",fer);
            // Reads the live counter rather than the snapshot taken under the lock.
            textBox_totalFrmRx.Text = string.Format("{0}",comm.GSMFERData.TOTAL_NUM_FRM_RX);

           
            // Sample numbers are 1-based and follow the list length, so after three calls the x
            // values are 1, 2 and 3; Reset restarts them at 1.
            int sample = xAxisFER.Count + 1;

            xAxisFER.Add(sample);
            yAxisFER.Add(fer);

            sample = xAxisRSSI.Count + 1;
            xAxisRSSI.Add(sample);
            yAxisRSSI.Add(rssi);

            /////////////////////////////////////////
            // Plot 
            /////////////////////////////////////////
            textBox_rssi_accum.Text = string.Format("{0:F2}",rssi);
            // Rebinds the full histories on every call, so the cost grows with the number of
            // samples collected since the last reset.
            this.GSMFERChart.Series[0].Points.DataBindXY(xAxisFER.ToArray(), yAxisFER.ToArray());
            this.GSMFERChart.Series[1].Points.DataBindXY(xAxisRSSI.ToArray(), yAxisRSSI.ToArray());

        }

    }
}
