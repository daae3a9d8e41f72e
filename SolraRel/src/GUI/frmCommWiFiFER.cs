/*
 * Runs a WiFi frame-error-rate (FER) test over a CommunicationManager and shows the results as
 * text readouts and a two-series chart. The test settings live in comm.WiFiFERConfigData and the
 * counters in comm.WiFiFERData; the counters are reset here under their UpdateLock and read back
 * for display. button_config_Click has two paths chosen by checkBox_newConfig: unchecked, it
 * starts or stops a test with an encapsulated command; checked, it sends a one-shot configuration
 * request. Every repaint of the left panel recomputes the readouts from the shared data and
 * rebinds the chart from four point lists. A one-shot timer can send the stop command and, with
 * auto start/stop, restart the test in a loop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using System.IO;
using System.Text;
using SolraRel.Communication;
using SolraRel.General;

namespace SolraRel.GUI
{
    public partial class frmCommWiFiFER : Form
    {
        /// <summary>
        /// Saved window position and size, applied in the Load handler; a zero width or height
        /// keeps the designer size.
        /// </summary>
        public int WinTop;
        public int WinLeft;
        public int WinWidth;
        public int WinHeight;
        /// <summary>
        /// Backing delegates for the two events; they stay null until something subscribes, which
        /// is why OnClosed checks them before invoking.
        /// </summary>
        private updateParentEventHandler _updateMainWindow;
        private UpdateWindowEventHandler _updatePortManager;
        public delegate void updateParentEventHandler(string titleString);

        public delegate void UpdateWindowEventHandler(
            string titleString,
            int left,
            int top,
            int width,
            int height,
            bool state
        );

        /// <summary>
        /// The accessors combine or remove handlers on the private delegate by hand, so the form
        /// can invoke it directly.
        /// </summary>
        public event updateParentEventHandler updateMainWindow
        {
            add
            {
                _updateMainWindow = (updateParentEventHandler)System.Delegate.Combine(_updateMainWindow, value);
            }
            remove
            {
                _updateMainWindow = (updateParentEventHandler)System.Delegate.Remove(_updateMainWindow, value);
            }
        }

        public event UpdateWindowEventHandler UpdatePortManager
        {
            add
            {
                _updatePortManager = (UpdateWindowEventHandler)System.Delegate.Combine(_updatePortManager, value);
            }
            remove
            {
                _updatePortManager = (UpdateWindowEventHandler)System.Delegate.Remove(_updatePortManager, value);
            }
        }

        /// <summary>
        /// Owner of the shared FER data and config and the channel that WriteData sends commands
        /// through; most handlers return early while it is null.
        /// </summary>
        private CommunicationManager comm;
        /// <summary>
        /// Both panels are handed to the CommunicationManager when CommWindow is set.
        /// </summary>
        public Panel FERDataPanel;
        public Panel FERPlotPanel;
        /// <summary>
        /// True while a test on the unchecked-checkbox path is running; it turns the config button
        /// into a stop button.
        /// </summary>
        private bool newConfigRunning = false;

        // indication whether new method FER stop command timer is started
        private bool _isStopTimerStarted = false;

        /// <summary>
        /// Environment.TickCount values in milliseconds: the start time of the running test and its
        /// elapsed time, measured when the stop message is sent.
        /// </summary>
        private long _newMethodFERStartTime = 0;
        private long _newMethodFERTestTime = 0;

        /// <summary>
        /// Chart points; each X list gets an entry exactly when its Y list does, so the pairs stay
        /// aligned by index.
        /// </summary>
        private List<double> xAxisFER = new List<double>();
        private List<double> yAxisFER = new List<double>();
        private List<double> xAxisRSSI = new List<double>();
        private List<double> yAxisRSSI = new List<double>();
        /// <summary>
        /// One-shot timer (AutoReset is set false in Load) whose handler sends the stop command and
        /// may restart the test.
        /// </summary>
        private System.Timers.Timer _stopFERTimer = new System.Timers.Timer();
        /// <summary>
        /// Fixed field list for the stop command, wrapped as "Encapsulated MEI" before sending.
        /// </summary>
        private String _meiStopModCsv = "222,162,0,2,73,0";
        /// <summary>
        /// Start command built by button_config_Click and kept so the stop timer can resend it for
        /// automatic restarts.
        /// </summary>
        private String _newConfigStartCmd = String.Empty;

        /// <summary>
        /// While true, the paint handler skips its update; updateTimerHdlr clears it.
        /// </summary>
        public bool UpdatePending = false;
        private bool _pausePending = false;

        /// <summary>
        /// Parameterless form: no CommunicationManager, so every data-driven handler returns early
        /// until CommWindow is set.
        /// </summary>
        public frmCommWiFiFER()
        {
            InitializeComponent();
            FERDataPanel = splitContainer1.Panel1;
            FERPlotPanel = splitContainer1.Panel2;
        }

        /// <summary>
        /// Makes the form an MDI child and creates default FER data (100 measurements per group,
        /// RSSI 0) and config when the manager has none.
        /// </summary>
        public frmCommWiFiFER(CommunicationManager mainComWin)
        {
            InitializeComponent();
            MdiParent = clsGlobal.g_objfrmMDIMain;
            FERDataPanel = splitContainer1.Panel1;
            FERPlotPanel = splitContainer1.Panel2;
            comm = mainComWin;
            if (comm != null)
            {
                if (comm.WiFiFERData == null)
                {
                    comm.WiFiFERData = new FERData();
                    comm.WiFiFERData.N_MEAS = 100;
                    comm.WiFiFERData.RSSI = 0.0;
                }
                if (comm.WiFiFERConfigData == null)
                {
                    comm.WiFiFERConfigData = new WiFiFERConfig();
                }
            }
        }

        /// <summary>
        /// On close, both events receive the form's Name; the port manager also gets the final
        /// bounds and a false state.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (comm != null)
            {
                if (_updateMainWindow != null)
                {
                    _updateMainWindow(Name);
                }
                if (_updatePortManager != null)
                {
                    _updatePortManager(Name, Left, Top, Width, Height, false);
                }
            }
        }


        /// <summary>
        /// Setting a manager creates any missing data or config objects, as the constructor does,
        /// and also gives the manager this form's two panels.
        /// </summary>
        public CommunicationManager CommWindow
        {
            get { return comm; }
            set
            {
                comm = value;
                if (comm != null)
                {
                    if (comm.WiFiFERData == null)
                    {
                        comm.WiFiFERData = new FERData();
                        comm.WiFiFERData.N_MEAS = 100;
                    }
                    if (comm.WiFiFERConfigData == null)
                    {
                        comm.WiFiFERConfigData = new WiFiFERConfig();
                    }

                    comm.WiFiFERDataPanel = FERDataPanel;
                    comm.WiFiFERPlotPanel = FERPlotPanel;
                }
            }
        }

        /// <summary>
        /// With the checkbox unchecked this toggles: while a test runs it stops it, otherwise it
        /// validates input, builds and sends the start command and records the start time. With the
        /// checkbox checked it copies the controls into the config, sends a configuration request
        /// and resets the counters.
        /// </summary>
        private void button_config_Click(object sender, EventArgs e)
        {
            if (comm == null)
            {
                return;
            }
            if (comm.WiFiFERConfigData == null)
            {
                return;
            }
            string raw = string.Empty;
            string csv = string.Empty;

            //if checkBox_newConfig not checked use new method
            if (checkBox_newConfig.Checked == false)
            {
                // Stop branch: auto start/stop is switched off first so the timer handler will not
                // restart the test, and a pending stop timer is cancelled before the stop message
                // is sent.
                if (newConfigRunning)
                {
                    // turn off auto start/stop test after user hit stop button.
                    checkBox_autoStartStop.Checked = false;
                    if (_isStopTimerStarted)
                    {
                        _stopFERTimer.Stop();
                        _isStopTimerStarted = false;
                    }
                    sendMEIStopMsg();
                    button_config.Text = "Start";
                    newConfigRunning = false;
                    return;
                }
                // Counters are reset before the inputs are validated, so a rejected start still
                // clears the previous readings.
                initData();
                button_config.Text = "Stop";

                int scanCnt = (int)numericUpDown_numScans.Value;
                int[] bssid = new int[6];
                // The BSSID is read as colon-separated hex bytes into at most six slots; for
                // example "0a:ff" gives 10 and 255 in the first two slots and leaves the other
                // four at 0.
                if (!string.IsNullOrEmpty(textBox_bssid.Text))
                {
                    string[] temp = textBox_bssid.Text.Trim().Split(':');
                    int idx = 0;
                    foreach (string ssid in temp)
                    {
                        try
                        {
                            bssid[idx++] = Convert.ToInt32(ssid, 16);
                        }
                        catch (FormatException)
                        {
                            MessageBox.Show("Please enter a valid BSSID!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            button_config.Text = "Start";
                            return;
                        }
                        // idx is already past the byte just stored, so the loop ends after the
                        // sixth byte and ignores any extra parts.
                        if (idx > 5) // just in case of more that 6 
                        {
                            break;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please enter BSSID!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    button_config.Text = "Start";
                    return;
                }
                int channel = 0;
                if (!string.IsNullOrEmpty(textBox_measChans.Text))
                {
                    // TryParse leaves channel at 0 on bad text, so non-numeric input is rejected
                    // by the zero check below.
                    int.TryParse(textBox_measChans.Text, out channel);
                }
                if (channel == 0)
                {
                    MessageBox.Show("Please enter channel number other than 0!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    button_config.Text = "Start";
                    return;
                }

                // Field list for the "SNF_Test_Mode_Fer" message: fixed leading fields, then
                // channel, scan count and the six BSSID bytes.
                csv = string.Format("73,1,0,{0},{1},{2},{3},{4},{5},{6},{7}",
                                channel, scanCnt,
                                bssid[0], bssid[1], bssid[2], bssid[3], bssid[4], bssid[5]);

                // make log string
                string msglog = clsGlobal.g_Protocols.ConvertFieldsToRaw(csv, "SNF_Test_Mode_Fer", "MEI").Trim();
                if (!string.IsNullOrEmpty(msglog))
                {
                    // The raw message comes back as spaced hex; it is re-expressed as decimal
                    // bytes after a byte count, e.g. "0A 1F" becomes "222,162,0,2,10,31", and then
                    // wrapped as "Encapsulated MEI".
                    string hexstr = msglog.Replace(" ", "");
                    StringBuilder sb = new StringBuilder(); 
                    sb.Append("222,162,0,"); 
                    sb.AppendFormat("{0},", hexstr.Length / 2);
                    // Stepping by two with i <= Length - 2 reads whole byte pairs and drops a
                    // trailing odd character.
                    for (int i = 0; i <= hexstr.Length - 2; i += 2)
                    {
                        sb.AppendFormat("{0},", Convert.ToByte(hexstr.Substring(i, 2), 16));
                    }
                    csv = sb.ToString().TrimEnd(',');
                    _newConfigStartCmd = clsGlobal.g_Protocols.ConvertFieldsToRaw(csv, "Encapsulated MEI", "OSP");
                    newConfigRunning = true;

                    if (comm.WiFiFERData != null)
                    {
                        // The group counter starts at zero and the expected count per group comes
                        // from the measurement control, before the command is written, so incoming
                        // reports are counted against the new target.
                        comm.WiFiFERData.TotalMeasInGroupCnt = 0;
                        comm.WiFiFERData.TotalExpectedMeasInGroup = (int)numericUpDown_numMeas.Value;
                    }

                    comm.WriteData(_newConfigStartCmd);

                    _newMethodFERStartTime = Environment.TickCount;
                }
            } //end of new config method
            else
            {
                // Checked path: the values are stored in the shared config so updateOldMethod can
                // use dwell time and beacon timing in its expected-frame calculation.
                button_config.Text = "Config";
                comm.WiFiFERConfigData.ScanDwellTime = (byte)numericUpDown_scanDwellTime.Value;
                comm.WiFiFERConfigData.NumScans = (byte)numericUpDown_numScans.Value;
                comm.WiFiFERConfigData.NumChans = (byte)numericUpDown_numChans.Value;
                comm.WiFiFERConfigData.MeasChans = textBox_measChans.Text;
                comm.WiFiFERConfigData.BSSID = textBox_bssid.Text.Trim().ToLower();
                if (!string.IsNullOrEmpty(textBox_beaconInterval.Text))
                {
                    comm.WiFiFERConfigData.BeaconInterval = Convert.ToDouble(textBox_beaconInterval.Text);
                }
                if (!string.IsNullOrEmpty(textBox_beaconLength.Text))
                {
                    comm.WiFiFERConfigData.BeaconLength = Convert.ToDouble(textBox_beaconLength.Text);
                }
                if (comm.WiFiFERData != null)
                {
                    comm.WiFiFERData.N_MEAS = (int)numericUpDown_numMeas.Value;
                }
                csv = string.Format("222,2,4096,0,{0},{1},{2},{3}",
                    comm.WiFiFERConfigData.ScanDwellTime,
                    comm.WiFiFERConfigData.NumScans,
                    comm.WiFiFERConfigData.NumChans,
                    comm.WiFiFERConfigData.MeasChans);

                // Counters are cleared only after the request is written.
                raw = clsGlobal.g_Protocols.ConvertFieldsToRaw(csv, "Configuration Request WiFi", "OSP");
                comm.WriteData(raw);

                //initialize the data members - resetCheck
                initData();
            }
        }

        /// <summary>
        /// Clears every shared counter and queue under UpdateLock so a reader holding the lock
        /// never sees a half-reset state, then blanks the readouts and the chart lists; the chart
        /// itself empties on the next repaint. Returns without doing anything if the manager or
        /// either data object is missing.
        /// </summary>
        private void initData()
        {
            if (comm == null)
            {
                return;
            }
            if (comm.WiFiFERData == null)
            {
                return;
            }
            if (comm.WiFiFERConfigData == null)
            {
                return;
            }
            
            lock (comm.WiFiFERData.UpdateLock)
            {
                comm.WiFiFERData.RSSI_Q_N_MEAS_STATS.Clear();
                comm.WiFiFERData.TOTAL_NUM_FRM_RX = 0;
                comm.WiFiFERData.TOTAL_NUM_N_FRM_RX = 0;
                comm.WiFiFERData.RSSI = 0.0;
                comm.WiFiFERData.ACCUM_RSSI = 0.0;
                comm.WiFiFERData.ACCUM_RSSI_CNT = 0.0;
                comm.WiFiFERData.IN_SEQ_RESET = false;
                comm.WiFiFERData.NumMeasInd = 0.0;
                comm.WiFiFERData.TOTAL_MISMATCH_CNT = 0;
                comm.WiFiFERData.NUM_N_FRM_RX_Q.Clear();
                comm.WiFiFERData.TotalMeasInGroupCnt = 0;
                comm.WiFiFERData.TotalExpectedMeasInGroup = 0;
                comm.WiFiFERData.FERPerMeasGroup = 0;
                comm.WiFiFERData.GroupRSSI = 0;
                comm.WiFiFERData.LAST_REPORT = false;
                comm.WiFiFERData.FERStartTime = 0;
                comm.WiFiFERData.FERStopTime = 0;
            }

            textBox_fer_accum.Text = string.Empty;
            textBox_fer_n_meas.Text = string.Empty;
            textBox_rssi_accum.Text = string.Empty;
            textBox_rssi_n_meas.Text = string.Empty;
            textBox_totalFrmRx.Text = string.Empty;
            textBox_totalMeas.Text = string.Empty;
            textBox_totalIgnoreCnt.Text = string.Empty;
            xAxisFER.Clear();
            xAxisRSSI.Clear();
            yAxisFER.Clear();
            yAxisRSSI.Clear();
        }

        /// <summary>
        /// Sends the fixed stop command and records how long the test ran. It is called both from
        /// the UI and from the timer thread, so the button text is changed through Invoke when
        /// needed; with auto start/stop checked the text is left as is because the test is about to
        /// restart.
        /// </summary>
        private void sendMEIStopMsg()
        {
            String msgLog;
            if (comm != null)
            {
                msgLog = clsGlobal.g_Protocols.ConvertFieldsToRaw(_meiStopModCsv, "Encapsulated MEI", "OSP");
                comm.WriteData(msgLog);
                _newMethodFERTestTime = Environment.TickCount - _newMethodFERStartTime;
            }
            if (!checkBox_autoStartStop.Checked)
            {
                if (button_config.InvokeRequired)
                {
                    button_config.Invoke(new EventHandler(delegate
                    {
                        button_config.Text = "Start";
                    }));
                }
                else
                {
                    button_config.Text = "Start";
                }
            }
            newConfigRunning = false;
        }

        /// <summary>
        /// Runs on a thread-pool thread when the one-shot timer fires. It always stops the test;
        /// with auto start/stop checked it resends the saved start command and starts the timer
        /// again, which gives a repeating start/stop cycle.
        /// </summary>
        private void stopFERTimerHdlr(object source, ElapsedEventArgs e)
        {
            _isStopTimerStarted = false;
            sendMEIStopMsg();
            //start the FER timer again so that test will be run in continuous loop.
            if (checkBox_autoStartStop.Checked)
            {
                if (comm != null)
                {
                    comm.WriteData(_newConfigStartCmd);
                }
                _stopFERTimer.Start();
                _isStopTimerStarted = true;
                newConfigRunning = true;
            }
        }

        /// <summary>
        /// Clearing UpdatePending lets the next Panel1 repaint refresh the readouts again.
        /// </summary>
        private void updateTimerHdlr(Object source, ElapsedEventArgs e)
        {
            UpdatePending = false;
        }

        private void button_reset_Click(object sender, EventArgs e)
        {
            initData();
        }

        /// <summary>
        /// A test still running on the unchecked path is ended before closing: a pending stop timer
        /// is cancelled, otherwise the stop message goes out directly.
        /// </summary>
        private void button_exit_Click(object sender, EventArgs e)
        {
            if ((checkBox_newConfig.Checked == false) && newConfigRunning)
            {
                if (_isStopTimerStarted)
                {
                    _stopFERTimer.Stop();
                    _isStopTimerStarted = false;
                }
                else 
                {
                    sendMEIStopMsg();
                }
                newConfigRunning = false;
            }
            Close();
        }

        private void frmCommWiFiFER_Load(object sender, EventArgs e)
        {
            Top = WinTop;
            Left = WinLeft;

            // A zero saved size means none was given, so the designer size is kept.
            if (WinWidth != 0)
            {
                Width = WinWidth;
            }

            if (WinHeight != 0)
            {
                Height = WinHeight;
            }
            if (comm != null)
            {
                if (comm.WiFiFERConfigData != null)
                {
                    // The controls show the values in the shared config, so settings carry over
                    // between openings of the form for the same manager.
                    numericUpDown_scanDwellTime.Value = comm.WiFiFERConfigData.ScanDwellTime;
                    numericUpDown_numScans.Value = comm.WiFiFERConfigData.NumScans;
                    numericUpDown_numChans.Value = comm.WiFiFERConfigData.NumChans;
                    textBox_measChans.Text = comm.WiFiFERConfigData.MeasChans;
                    textBox_bssid.Text = comm.WiFiFERConfigData.BSSID;
                    textBox_beaconLength.Text = string.Format("{0:F2}", comm.WiFiFERConfigData.BeaconLength);
                    textBox_beaconInterval.Text = string.Format("{0:F2}", comm.WiFiFERConfigData.BeaconInterval);
                }
                if (comm.WiFiFERData != null)
                {
                    numericUpDown_numMeas.Value = comm.WiFiFERData.N_MEAS;
                    comm.WiFiFERData.LAST_REPORT = false;
                }
                // The stop handler is attached here rather than in the constructor, and only when
                // a manager is present; AutoReset false makes each Start fire once.
                _stopFERTimer.Elapsed += new ElapsedEventHandler(stopFERTimerHdlr);
                _stopFERTimer.AutoReset = false;
            }
            CreateCharts();
            setEnableDisableCtrlPerMethod();
        }

        /// <summary>
        /// Used when the checkbox is checked. It takes a snapshot of the counters under the lock,
        /// then computes outside it. Expected frames = scans × (ScanDwellTime×10 − BeaconLength) /
        /// BeaconInterval; e.g. dwell 5, length 10, interval 4 gives 10 per scan, 20 scans give
        /// 200, and 190 received gives FER (200−190)×100/200 = 5%. Each call also appends one FER
        /// point and one RSSI point.
        /// </summary>
        private void updateOldMethod()
        {
            double fer = 100.0;
            double ferN = 0.0;
            double rssiAva = 0.0;
            UInt32 totalRxFrm = 0;
            double rssiNAva = 0.0;
            double totalFrmN = 0.0; // total of the n_frm_rx array
            double totalNumMeas = 0.0;
            double tmp = 0.0, tmp1 = 0.0;
            double numOfScans = 0.0;
            int[] NumFrmNInfo;
            double[] NumRssiNInfo;

            lock (comm.WiFiFERData.UpdateLock)
            {
                totalRxFrm = comm.WiFiFERData.TOTAL_NUM_FRM_RX;
                NumRssiNInfo = comm.WiFiFERData.RSSI_Q_N_MEAS_STATS.ToArray();
                NumFrmNInfo = comm.WiFiFERData.NUM_N_FRM_RX_Q.ToArray();

                foreach (int i in NumFrmNInfo)
                {
                    totalFrmN += i;
                }
                foreach (double d in NumRssiNInfo)
                {
                    tmp = (double)d;
                    rssiNAva += tmp;
                }
                if (NumRssiNInfo.Length > 0)
                {
                    rssiNAva = (rssiNAva / NumRssiNInfo.Length);
                }

                // tmp is reused here as the RSSI sample count and tmp1 as the mismatch count.
                numOfScans = comm.WiFiFERData.NumMeasInd;
                rssiAva = comm.WiFiFERData.ACCUM_RSSI;
                tmp = comm.WiFiFERData.ACCUM_RSSI_CNT;
                tmp1 = comm.WiFiFERData.TOTAL_MISMATCH_CNT;
            }
           
            // An interval of 0 is replaced by 1 in the shared config itself, so the division below
            // never divides by zero.
            if (comm.WiFiFERConfigData.BeaconInterval == 0.0)
            {
                comm.WiFiFERConfigData.BeaconInterval = 1.0;
            }

            double exp_totRx = ((numOfScans) * (((comm.WiFiFERConfigData.ScanDwellTime * 10) -  
                comm.WiFiFERConfigData.BeaconLength) / comm.WiFiFERConfigData.BeaconInterval));
            // diff is taken before a zero expectation becomes 1, so with nothing expected FER is
            // negative and is clamped to 0 below.
            double diff = exp_totRx - totalRxFrm;
            if (exp_totRx == 0)
            {
                exp_totRx = 1;
            }

            fer = (diff * 100.0) / exp_totRx;
            if (tmp != 0.0)
            {    
                rssiAva = rssiAva / tmp;
            }
            // The per-group FER is computed only after at least N_MEAS scans; until then it stays
            // 0 and the per-group RSSI box is not updated.
            if (numOfScans >= comm.WiFiFERData.N_MEAS)
            {
                double exp_n_frm = comm.WiFiFERData.N_MEAS * (comm.WiFiFERConfigData.ScanDwellTime * 10 
                    - comm.WiFiFERConfigData.BeaconLength) / comm.WiFiFERConfigData.BeaconInterval;
                double diff1 = exp_n_frm - totalFrmN;

                ferN = (diff1 * 100.0) / exp_n_frm;
                textBox_rssi_n_meas.Text = string.Format("{0:F2}", rssiNAva);
            }

            // print on GUI
            if (fer <= 0.0)
            {
                fer = 0.0;
            }
            if (ferN <= 0.0)
            {
                ferN = 0.0;
            }
            textBox_fer_accum.Text = string.Format("{0:F2}", fer);
            textBox_fer_n_meas.Text = string.Format("{0:F2}", ferN);
            textBox_totalFrmRx.Text = string.Format("{0}", totalRxFrm);
            textBox_totalMeas.Text = string.Format("{0}", numOfScans);
            textBox_totalIgnoreCnt.Text = string.Format("{0}", tmp1);
            xAxisFER.Add(numOfScans);
            yAxisFER.Add(fer);
            xAxisRSSI.Add(numOfScans);
            yAxisRSSI.Add(rssiAva);
            textBox_rssi_accum.Text = string.Format("{0:F2}", rssiAva);
        }

        /// <summary>
        /// All readouts and chart data are refreshed from this paint handler, so updates follow
        /// repaints of the left panel. It is skipped while data is missing, an update is pending or
        /// the display is paused.
        /// </summary>
        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {
            if (comm == null)
            {
                return;
            }
            if (comm.WiFiFERData == null)
            {
                return;
            }
            if (comm.WiFiFERConfigData == null)
            {
                return;
            }

            if (UpdatePending)
            {
                return;
            }

            if (_pausePending)
            {
                return;
            }

            //if checkBox_newConfig not checked use new method
            if (checkBox_newConfig.Checked == false)
            {
                textBox_rssi_n_meas.Text = "NA";
                textBox_fer_n_meas.Text = "NA";
                textBox_rssi_accum.Text = "NA";
                textBox_fer_accum.Text = "NA";
                textBox_totalFrmRx.Text = string.Format("{0}", comm.WiFiFERData.TOTAL_NUM_FRM_RX);
                textBox_totalIgnoreCnt.Text = "NA";
                // An RSSI point is plotted only for a nonzero RSSI, at the current group count.
                if (comm.WiFiFERData.RSSI != 0.0)
                {
                    xAxisRSSI.Add(comm.WiFiFERData.TotalMeasInGroupCnt);
                    yAxisRSSI.Add(comm.WiFiFERData.RSSI);
                }
                double fer = 0.0;
                // A zero expected count is replaced by 1 to avoid dividing by zero.
                double totalExpectedMeas = (comm.WiFiFERData.TotalExpectedMeasInGroup > 0) ? comm.WiFiFERData.TotalExpectedMeasInGroup : 1;
                if (!comm.WiFiFERData.LAST_REPORT)
                {
                    textBox_totalMeas.Text = string.Format("{0}", comm.WiFiFERData.TOTAL_NUM_N_FRM_RX);
                    // Per-group FER = (expected − received) / expected × 100; e.g. 100 expected
                    // and 97 received gives 3%.
                    fer = ((totalExpectedMeas - comm.WiFiFERData.TOTAL_NUM_N_FRM_RX) / totalExpectedMeas) * 100.0;
                    textBox_rssi_n_meas.Text = string.Format("{0:F2}", comm.WiFiFERData.RSSI);
                    textBox_fer_n_meas.Text = string.Format("{0:F2}", fer);
                }
                else
                {
                    textBox_totalIgnoreCnt.Text = string.Format("{0}", comm.WiFiFERData.TOTAL_NUM_N_FRM_RX);
                    double n = Math.Floor((double)_newMethodFERTestTime / 268200);
                    n = (n > 1) ? n : 1; ;

                    // After the last report, FER is taken against the whole-test expected frame
                    // count from the control; when that is 0, fer becomes −1 so no point is
                    // plotted.
                    double expectedMeasInTest = (double)numericUpDown_totalExpectedFrame.Value;
                    if (expectedMeasInTest != 0)
                    {
                        fer = ((expectedMeasInTest - comm.WiFiFERData.TOTAL_NUM_N_FRM_RX) / expectedMeasInTest) * 100.0;
                        textBox_fer_accum.Text = string.Format("{0:F2}", fer);
                    }
                    else
                    {
                        fer = -1.0;
                    }
                    double rssiAvg = 0.0;
                    int cnt = 0;
                    foreach (double d in comm.WiFiFERData.RSSI_Q_N_MEAS_STATS)
                    {
                        double tmp = (double)d;
                        rssiAvg += tmp;
                        if (rssiAvg != 0.0)
                        {
                            cnt++;
                        }
                    }
                    // cnt is raised to 1 when it is 0, which avoids dividing by zero in the
                    // average below.
                    if (cnt == 0)
                    {
                        cnt = 1;
                    }
                    textBox_rssi_n_meas.Text = string.Format("{0:F2}", comm.WiFiFERData.RSSI);
                    textBox_rssi_accum.Text = string.Format("{0:F2}", rssiAvg / cnt);
                }

                if (fer >= 0.0) // only update the table when data from laspwifi is available
                {
                    xAxisFER.Add(comm.WiFiFERData.TotalMeasInGroupCnt);
                    yAxisFER.Add(fer);
                }
            } // new calculation method
            else
            {
                updateOldMethod();
            }
            // DataBindXY replaces the series points with the full lists on every repaint.
            WifiFERChart.Series[0].Points.DataBindXY(xAxisFER.ToArray(), yAxisFER.ToArray());
            WifiFERChart.Series[1].Points.DataBindXY(xAxisRSSI.ToArray(), yAxisRSSI.ToArray());
        }

        /// <summary>
        /// The Y axis spans −1 to 100 for FER percent; the RSSI series sits on the secondary Y axis
        /// and is not limited by this range.
        /// </summary>
        public void CreateCharts()
        {
            WifiFERChart.ChartAreas[0].AxisY.Minimum = -1.0;
            WifiFERChart.ChartAreas[0].AxisY.Maximum = 100.0;

            WifiFERChart.Series[0].Points.DataBindXY(xAxisFER.ToArray(), yAxisFER.ToArray());
            WifiFERChart.Series[1].Points.DataBindXY(xAxisRSSI.ToArray(), yAxisRSSI.ToArray());
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {
            if (UpdatePending)
            {
                return;
            }

            if (_pausePending)
            {
                return;
            }
        }

        /// <summary>
        /// Pausing only freezes the display through the paint handler's early return; the shared
        /// counters are not touched here.
        /// </summary>
        private void button_pause_Click(object sender, EventArgs e)
        {
            _pausePending = !_pausePending;
            if (_pausePending)
            {
                button_pause.Text = "Un-pause";
            }
            else
            {
                button_pause.Text = "Pause";
            }
        }

        /// <summary>
        /// Unchecked: controls only the checked path reads are disabled, labels are renamed for the
        /// unchecked readouts, and the whole-test expected frame input is shown. Checked: those
        /// controls are re-enabled and the original labels restored. Both branches also reset the
        /// config button text.
        /// </summary>
        private void setEnableDisableCtrlPerMethod()
        {
            if (checkBox_newConfig.Checked == false)
            {
                numericUpDown_scanDwellTime.Enabled = false;
                numericUpDown_numChans.Enabled = false;
                textBox_beaconLength.Enabled = false;
                textBox_beaconInterval.Enabled = false;
                label_num_meas.Text = "Expected N Frames:";
                label_numScans.Text = "Periodic Report Time(* 100ms):";
                label_totalMeas.Text = "N Frame Rx:";
                label_totalIgnoreCnt.Text = "Total Frame Rx:";
                label_totalFrmRx.Text = "Accum Num Frame Rx:";
                label_totalExpetedFrame.Show();
                numericUpDown_totalExpectedFrame.Show();
                button_config.Text = "Start";
                button_reset.Visible = false;
                checkBox_autoStartStop.Visible = false;
            }
            else
            {
                numericUpDown_scanDwellTime.Enabled = true;
                numericUpDown_numChans.Enabled = true;
                textBox_beaconLength.Enabled = true;
                textBox_beaconInterval.Enabled = true;
                label_num_meas.Text = "Num Meas: ";
                label_numScans.Text = "Num Scans:";
                label_totalMeas.Text = "Total Meas:";
                label_totalIgnoreCnt.Text = "Total Mismatch Frames:";
                label_totalFrmRx.Text = "Total Frame Rx:";
                button_config.Text = "Configure";
                label_totalExpetedFrame.Hide();
                numericUpDown_totalExpectedFrame.Hide();
                button_reset.Visible = true;
                button_pause.Visible = true;
                checkBox_autoStartStop.Visible = false;
            }
        }

        private void checkBox_newConfig_CheckedChanged(object sender, EventArgs e)
        {
            setEnableDisableCtrlPerMethod();
        }

        /// <summary>
        /// Writes one "FER,RSSI" row per index with two decimals. The row count is the smaller of
        /// the two X list counts, so every row has both values; a file that cannot be opened is
        /// reported in a message box.
        /// </summary>
        private void button_export_Click(object sender, EventArgs e)
        {
            StreamWriter sw;

            saveFileDialog_csv.CreatePrompt = true;
            saveFileDialog_csv.OverwritePrompt = true;
            saveFileDialog_csv.DefaultExt = "csv";
            saveFileDialog_csv.FileName = string.Format("wifiFer_{0}.csv", textBox_bssid.Text.Replace(":", ""));
            saveFileDialog_csv.Filter = "CSV (Comma delimited) (*.csv)|*.csv|All (*.*)|*.*";
            DialogResult dr = saveFileDialog_csv.ShowDialog();
            if (dr == DialogResult.OK)
            {
                try
                {
                    sw = new StreamWriter(saveFileDialog_csv.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                sw.WriteLine("FER,RSSI");
                int maxCnt = (xAxisFER.Count > xAxisRSSI.Count) ? xAxisRSSI.Count : xAxisFER.Count;
                double[] fer = new double[maxCnt];
                double[] rssi = new double[maxCnt];
                
                for (int i = 0; i < maxCnt; i++)
                {
                    fer[i] = yAxisFER[i];
                    rssi[i] = yAxisRSSI[i];
                }
                for (int i = 0; i < maxCnt; i++)
                {
                    sw.WriteLine("{0:F2},{1:F2}", fer[i], rssi[i]);
                }
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }
    }
}
