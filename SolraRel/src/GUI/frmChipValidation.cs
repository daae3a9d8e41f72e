/*
 * Runs a two-stage cold and hot start check on one receiver after another and keeps a grid of
 * results that can be exported to CSV. Start launches performTest on a background thread, which
 * first calls searchforProtocolAndBaud_sub to find a working protocol and baud, then switches an
 * NMEA receiver to OSP. For each stage it resets the receiver, waits out the stage timeout and
 * reads the navigation figures into testData. updateDataGridView then turns them into one grid row
 * on the UI thread. The fields lotNumber, _rxCount, testData and _testRunning are shared between
 * the UI handlers and that worker thread.
 */
namespace SolraRel.GUI
{
    using SolraRel.Communication;
    using SolraRel.General;
    using SolraRel.GUI.General;
    using SolraRel.MessageHandling;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class frmChipValidation : Form
    {
        /// <summary>
        /// Supplied by the constructor and used by every test step, so one form is tied to one
        /// connection.
        /// </summary>
        private CommunicationManager comm;
        private CheckBox resetUnitNumberChkBox;
        private DataGridViewTextBoxColumn cold2DError;
        private DataGridViewTextBoxColumn coldAGCGain;
        private DataGridViewTextBoxColumn coldAvgCNo;
        private DataGridViewTextBoxColumn coldSVsInFix;
        private DataGridViewTextBoxColumn coldTTFF;
        private IContainer components;
        private NumericUpDown coldTimeoutBox;
        private Label coldTimeoutLabel;
        private DataGridView chipValidateDataGridView;
        private Button clearBtn;
        /// <summary>
        /// Single open instance handed out by GetChildInstance; OnClosed clears it so the next call
        /// builds a new form.
        /// </summary>
        private static frmChipValidation m_SChildform;
        private string lotNumber = string.Empty;
        private Label lotNumberLabel;
        private TextBox lotNumberTxtBox;
        private DataGridViewTextBoxColumn lotNumberHeader;
        private Button exportToCSVBtn;
        private SaveFileDialog ExportCSVsaveFileDialog;
        private DataGridViewTextBoxColumn hot2DError;
        private DataGridViewTextBoxColumn hotAGCGain;
        private DataGridViewTextBoxColumn hotAvgCNo;
        private NumericUpDown hotTimeoutBox;
        private Label hotTimeoutLabel;
        private DataGridViewTextBoxColumn hotTTFFHeader;
        private DataGridViewTextBoxColumn hotNumSVsInFix;
        /// <summary>
        /// Unit number for the next row; it starts at 1 and only updateDataGridView advances it.
        /// </summary>
        private int _rxCount = 1;
        /// <summary>
        /// Set on the UI thread by startBtn_Click and cleared by the worker in performTest's
        /// finally block, so it is volatile to keep each thread reading the latest value.
        /// </summary>
        private volatile bool _testRunning;
        private Button startBtn;
        private DataGridViewTextBoxColumn UnitNumber;
        /// <summary>
        /// Slot 0 holds the COLD results and slot 1 the HOT results, matching the order of the
        /// stage arrays in performTest and the column order of the grid.
        /// </summary>
        private chipValidateData[] testData = new chipValidateData[] { new chipValidateData(), new chipValidateData() };
        private SplitContainer splitContainer1;

        public frmChipValidation(CommunicationManager parentComm)
        {
            this.InitializeComponent();
            this.comm = parentComm;
        }

        protected override void OnClosed(EventArgs e)
        {
            m_SChildform = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// Offers to save the grid on every close; a save error is only shown and the form still
        /// closes, and cancelling the dialog writes nothing.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                this.saveFile();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            base.OnClosing(e);
        }

        private void lotNumberTxtBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Key value 13 is Enter; the lot number is also read again when Start is clicked.
            if (e.KeyValue == 13)
            {
                this.lotNumber = this.lotNumberTxtBox.Text;
            }
        }

        /// <summary>
        /// Writes lot number, unit number, then five cells per stage, 12 cells in all, matching the
        /// 12 grid columns; the field order (C/N0, SVs, AGC, TTFF, 2D error) must stay in step with
        /// the column order.
        /// </summary>
        private void updateDataGridView()
        {
            int index = this.chipValidateDataGridView.Rows.Add();
            int column = 0;
            this.chipValidateDataGridView.Rows[index].Cells[column++].Value = this.lotNumber;
            // Post-increment: the first chip's row shows 1 and leaves _rxCount at 2, so the DUT
            // number logged by performTest for the next chip matches its row.
            this.chipValidateDataGridView.Rows[index].Cells[column++].Value = this._rxCount++;
            foreach (chipValidateData data in this.testData)
            {
                this.chipValidateDataGridView.Rows[index].Cells[column++].Value = data.avgCNo.ToString("F2");
                this.chipValidateDataGridView.Rows[index].Cells[column++].Value = data.numSVsInFix.ToString("D");
                this.chipValidateDataGridView.Rows[index].Cells[column++].Value = data.agcGain.ToString("F2");
                this.chipValidateDataGridView.Rows[index].Cells[column++].Value = data.ttff.ToString("F1");
                this.chipValidateDataGridView.Rows[index].Cells[column++].Value = data.navAcc.ToString("F2");
            }
        }

        /// <summary>
        /// Runs on the worker thread; each pass tests one chip and asks whether to go on, and any
        /// exception ends the whole run.
        /// </summary>
        private void performTest()
        {
            DialogResult result = DialogResult.Yes;
            try
            {
                do
                {
                    // Only result 3 (nothing found) stops the run here; results 1 and 2 both go on
                    // to the test.
                    int ret = searchforProtocolAndBaud_sub(ref comm);
                    if(ret == 3)
                    {
                        MessageBox.Show("Error detecting baud", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                    //Switches protocol if currently NMEA
                    if (comm.MessageProtocol == "NMEA")
                    {
                        // The receiver is told to switch with a checksummed NMEA command, then the
                        // local side switches to the new protocol and baud; each step has a 500 ms
                        // pause before the operator confirms the change.
                        string command = string.Empty;
                        StringBuilder builder = new StringBuilder();
                        builder.Append("$PSRF100,0,");
                        builder.Append(0x1c200);
                        builder.Append(",8,1,0");
                        command = NMEAReceiver.NMEA_AddCheckSum(builder.ToString());
                        clsGlobal.ToSwitchProtocol = "OSP";
                        comm.ToSwitchProtocol = "OSP";
                        clsGlobal.ToSwitchBaudRate = "115200";
                        comm.ToSwitchProtocol = clsGlobal.ToSwitchProtocol;
                        comm.ToSwitchBaud = clsGlobal.ToSwitchBaudRate;
                        comm.WriteData(command);
                        Thread.Sleep(500);
                        comm.SwitchProtocol();
                        Thread.Sleep(500);
                        result = MessageBox.Show("Does DUT switch to OSP?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.No)
                        {
                            break;
                        }
                    }
                    // The stage timeouts in seconds, index 0 for COLD and 1 for HOT; the boxes do
                    // not go below 11.
                    int[] numArray = new int[] { (int)this.coldTimeoutBox.Value, (int)this.hotTimeoutBox.Value };
                    string[] strArray = new string[] { "COLD", "HOT" };
                    for (int i = 0; i < 2; i++)
                    {
                        this.comm.WriteApp(string.Format("### Testing Lot# {0}, DUT# {1}, {2} ###", this.lotNumber, this._rxCount, strArray[i]));
                        this.comm.RxCtrl.ResetCtrl.Reset(strArray[i]);
                        // Ticks are 100 ns units, so dividing by 10,000,000 gives seconds; with a
                        // 61 s cold timeout the loop polls every 100 ms until 610,000,000 ticks
                        // have passed since the reset.
                        for (double totalSeconds = (DateTime.Now.Ticks - this.comm.RxCtrl.ResetCtrl.StartResetTime) / 10000000.0; totalSeconds < numArray[i]; totalSeconds = (DateTime.Now.Ticks - this.comm.RxCtrl.ResetCtrl.StartResetTime) / 10000000.0)
                        {
                            Thread.Sleep(100);
                        }
                        // Values are sampled once the timeout ends, not when the fix arrives.
                        if (this.comm.m_NavData.IsNav)
                        {
                            this.testData[i].avgCNo = this.comm.m_NavData.AvgCNoValue;
                            this.testData[i].numSVsInFix = this.comm.m_NavData.NumSVsInFix;
                            this.testData[i].ttff = this.comm.m_NavData.TTFFData.TTFFReport;
                            this.testData[i].navAcc = this.comm.m_NavData.FirstFix2DPositionError;
                            this.testData[i].agcGain = this.comm.dataGui.AGC_Gain_GPS;
                        }
                        else
                        {
                            // With no fix, TTFF is written as the full timeout (for example 61 for
                            // a default cold stage) and every other figure as zero.
                            this.testData[i].avgCNo = 0.0;
                            this.testData[i].numSVsInFix = 0;
                            this.testData[i].ttff = numArray[i];
                            this.testData[i].navAcc = 0.0;
                            this.testData[i].agcGain = 0;
                        }
                    }
                    // The row is added on the UI thread before the next chip's test can change
                    // testData.
                    this.chipValidateDataGridView.Invoke(new MethodInvoker(this.updateDataGridView));
                    result = MessageBox.Show("Test next chip?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                while (result == DialogResult.Yes);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this._testRunning = false;
            }
        }

        /// <summary>
        /// Does nothing unless a connection exists, its source device is open and no test is
        /// already running.
        /// </summary>
        private void startBtn_Click(object sender, EventArgs e)
        {
            if (this.comm == null)
            {
                return;
            }
            if (!this.comm.IsSourceDeviceOpen())
            {
                return;
            }
            if (this._testRunning)
            {
                return;
            }
            if (this.resetUnitNumberChkBox.Checked)
            {
                this._rxCount = 1;
            }
            this.lotNumber = this.lotNumberTxtBox.Text;
            this._testRunning = true;
            // A background thread does not keep the process alive if the application exits while a
            // test waits.
            new Thread(new ThreadStart(this.performTest)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Resets the unit count so the next chip is numbered 1 again.
        /// </summary>
        private void clearBtn_Click(object sender, EventArgs e)
        {
            this._rxCount = 1;
            this.chipValidateDataGridView.Rows.Clear();
        }

        /// <summary>
        /// Writes a version title line, a blank line, the comma-joined column headers and one
        /// comma-joined line per grid row; TrimEnd removes every trailing comma, so empty cells at
        /// the end of a row leave no separators.
        /// </summary>
        private void saveFile()
        {
            this.ExportCSVsaveFileDialog.CreatePrompt = true;
            this.ExportCSVsaveFileDialog.OverwritePrompt = true;
            this.ExportCSVsaveFileDialog.DefaultExt = "csv";
            this.ExportCSVsaveFileDialog.FileName = "ChipValidateSummary.csv";
            this.ExportCSVsaveFileDialog.Filter = "CSV (Comma delimited) (*.csv)|*.csv";
            DialogResult result = this.ExportCSVsaveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                StreamWriter writer;
                string versionNum = SolraRelVersion.VersionNum;
                try
                {
                    writer = new StreamWriter(this.ExportCSVsaveFileDialog.FileName);
                }
                catch (Exception exception)
                {
                    throw exception;
                }
                string line = string.Format("Chip Validation Data from SolraRel Version {0}...", versionNum);
                writer.WriteLine(line);
                writer.WriteLine();
                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < this.chipValidateDataGridView.ColumnCount; i++)
                {
                    builder.Append(this.chipValidateDataGridView.Columns[i].HeaderText);
                    builder.Append(",");
                }
                line = builder.ToString().TrimEnd(new char[] { ',' });
                writer.WriteLine(line);
                builder.Remove(0, builder.Length);
                for (int j = 0; j < this.chipValidateDataGridView.Rows.Count; j++)
                {
                    for (int k = 0; k < this.chipValidateDataGridView.Rows[j].Cells.Count; k++)
                    {
                        builder.Append(this.chipValidateDataGridView.Rows[j].Cells[k].Value);
                        builder.Append(",");
                    }
                    line = builder.ToString().TrimEnd(new char[] { ',' });
                    writer.WriteLine(line);
                    builder.Remove(0, builder.Length);
                }
                writer.Close();
            }
        }

        /// <summary>
        /// Same export as on close, but an error is shown in a message box instead of reaching the
        /// caller.
        /// </summary>
        private void exportToCSV_Click(object sender, EventArgs e)
        {
            try
            {
                this.saveFile();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Returns 1 when messages are heard on some protocol and baud, 2 when the current protocol
        /// is neither NMEA nor OSP, and 3 when no tried pair works; every exit sets
        /// AutoDetectProtocolAndBaudDone.
        /// </summary>
        int searchforProtocolAndBaud_sub(ref SolraRel.Communication.CommunicationManager comm)
        {
            string[] bauds = new string[10];
            string[] protocols = new string[10];
            string protocolList = string.Empty;
            string baudList = string.Empty;
            comm.portDataInit();
            // The current setting is checked first; only if no message arrives is a fallback list
            // built.
            if (comm.MessageProtocol == "NMEA")
            {
                comm.RxType = SolraRel.Communication.CommunicationManager.ReceiverType.NMEA;
                if (comm.waitforNMEAMsg())
                {
                    comm.AutoDetectProtocolAndBaudDone = true;
                    return 1;
                }
                else
                {
                    // From NMEA the tries are OSP at 115200, then NMEA at 4800; from OSP they are
                    // NMEA at 4800, then OSP at 115200.
                    protocolList = "OSP,NMEA";
                    baudList = "115200,4800";
                }
            }
            else if (comm.MessageProtocol == "OSP")
            {
                comm.RxType = SolraRel.Communication.CommunicationManager.ReceiverType.SLC;
                if (comm.waitforSSBMsg())
                {
                    comm.AutoDetectProtocolAndBaudDone = true;
                    return 1;
                }
                else
                {
                    protocolList = "NMEA,OSP";
                    baudList = "4800,115200";
                }
            }
            else
            {
                comm.AutoDetectProtocolAndBaudDone = true;
                return 2; // not NMEA and not OSP, unknown. stop the process. 
            }
            //try the opposite protocol/baud 
            bauds = baudList.Split(',');
            protocols = protocolList.Split(',');

            // Each pair is tried in list order and the first one that yields a message ends the
            // search.
            for(int i=0; i<protocols.Length; i++) //2 different states (NMEA, OSP)
            {
                comm.AutoDetectProtocolAndBaudDone = false;
                // A pair equal to the current protocol and baud is skipped.
                if ((comm.CurrentProtocol != protocols[i]) || (comm.CurrentBaud != bauds[i]))
                {
                    comm.BaudRate = bauds[i];
                    comm.MessageProtocol = protocols[i];

                    if (protocols[i] == "OSP")
                    {
                        comm.RxType = CommunicationManager.ReceiverType.SLC;
                        comm.RxTransType = CommunicationManager.TransmissionType.GPS;
                    }
                    else
                    {
                        comm.RxType = CommunicationManager.ReceiverType.NMEA;
                        comm.RxTransType = CommunicationManager.TransmissionType.Text;
                    }
                    // This runs on the worker thread, so the form is refreshed through Invoke on
                    // the UI thread.
                    this.Invoke(new MethodInvoker(this.Refresh));
                    comm.SetupRxCtrl();
                    // The baud string is parsed and applied to the serial port before the port
                    // data is re-initialised and messages are awaited.
                    uint baud = uint.Parse(comm.BaudRate);
                    comm.comPort.BaudRate = (int)baud;
                    comm.portDataInit();
                    System.Threading.Thread.Sleep(5);
                    if (comm.MessageProtocol == "OSP")
                    {
                        if (comm.waitforSSBMsg())
                        {
                            comm.AutoDetectProtocolAndBaudDone = true;
                            return 1;
                        }
                    }
                    else if (comm.MessageProtocol == "NMEA")
                    {
                        if (comm.waitforNMEAMsg())
                        {
                            comm.AutoDetectProtocolAndBaudDone = true;
                            return 1;
                        }
                    }
                    else
                    {
                        comm.AutoDetectProtocolAndBaudDone = true;
                        return 2; // not NMEA and not OSP, unknown. stop the process. 
                    }
                }
            }
            comm.AutoDetectProtocolAndBaudDone = true;
            return 3; // can not detect protocol and baud 
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the existing form if one is open, ignoring the new parentComm; otherwise it
        /// builds a new one bound to it.
        /// </summary>
        public static frmChipValidation GetChildInstance(CommunicationManager parentComm)
        {
            if (m_SChildform == null)
            {
                m_SChildform = new frmChipValidation(parentComm);
            }
            return m_SChildform;
        }

        /// <summary>
        /// Builds the layout: a top panel with lot number, cold and hot timeout boxes (minimum 11,
        /// defaults 61 and 11, default maximum 100), a reset checkbox and Start, Clear and Export
        /// buttons above a grid of 12 text columns.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmChipValidation));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.resetUnitNumberChkBox = new System.Windows.Forms.CheckBox();
            this.hotTimeoutBox = new System.Windows.Forms.NumericUpDown();
            this.coldTimeoutBox = new System.Windows.Forms.NumericUpDown();
            this.exportToCSVBtn = new System.Windows.Forms.Button();
            this.clearBtn = new System.Windows.Forms.Button();
            this.startBtn = new System.Windows.Forms.Button();
            this.lotNumberTxtBox = new System.Windows.Forms.TextBox();
            this.hotTimeoutLabel = new System.Windows.Forms.Label();
            this.coldTimeoutLabel = new System.Windows.Forms.Label();
            this.lotNumberLabel = new System.Windows.Forms.Label();
            this.chipValidateDataGridView = new System.Windows.Forms.DataGridView();
            this.lotNumberHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldAvgCNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldSVsInFix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldAGCGain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldTTFF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cold2DError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hotAvgCNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hotNumSVsInFix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hotAGCGain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hotTTFFHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hot2DError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExportCSVsaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hotTimeoutBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coldTimeoutBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chipValidateDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.resetUnitNumberChkBox);
            this.splitContainer1.Panel1.Controls.Add(this.hotTimeoutBox);
            this.splitContainer1.Panel1.Controls.Add(this.coldTimeoutBox);
            this.splitContainer1.Panel1.Controls.Add(this.exportToCSVBtn);
            this.splitContainer1.Panel1.Controls.Add(this.clearBtn);
            this.splitContainer1.Panel1.Controls.Add(this.startBtn);
            this.splitContainer1.Panel1.Controls.Add(this.lotNumberTxtBox);
            this.splitContainer1.Panel1.Controls.Add(this.hotTimeoutLabel);
            this.splitContainer1.Panel1.Controls.Add(this.coldTimeoutLabel);
            this.splitContainer1.Panel1.Controls.Add(this.lotNumberLabel);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.chipValidateDataGridView);
            this.splitContainer1.Size = new System.Drawing.Size(749, 416);
            this.splitContainer1.SplitterDistance = 57;
            this.splitContainer1.TabIndex = 0;
            // 
            // resetUnitNumberChkBox
            // 
            this.resetUnitNumberChkBox.AutoSize = true;
            this.resetUnitNumberChkBox.Location = new System.Drawing.Point(313, 27);
            this.resetUnitNumberChkBox.Name = "resetUnitNumberChkBox";
            this.resetUnitNumberChkBox.Size = new System.Drawing.Size(122, 17);
            this.resetUnitNumberChkBox.TabIndex = 6;
            this.resetUnitNumberChkBox.Text = "Reset Unit Number?";
            this.resetUnitNumberChkBox.UseVisualStyleBackColor = true;
            // 
            // hotTimeoutBox
            // 
            this.hotTimeoutBox.Location = new System.Drawing.Point(227, 25);
            this.hotTimeoutBox.Minimum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.hotTimeoutBox.Name = "hotTimeoutBox";
            this.hotTimeoutBox.Size = new System.Drawing.Size(65, 20);
            this.hotTimeoutBox.TabIndex = 5;
            this.hotTimeoutBox.Value = new decimal(new int[] {
            11,
            0,
            0,
            0});
            // 
            // coldTimeoutBox
            // 
            this.coldTimeoutBox.Location = new System.Drawing.Point(137, 25);
            this.coldTimeoutBox.Minimum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.coldTimeoutBox.Name = "coldTimeoutBox";
            this.coldTimeoutBox.Size = new System.Drawing.Size(69, 20);
            this.coldTimeoutBox.TabIndex = 5;
            this.coldTimeoutBox.Value = new decimal(new int[] {
            61,
            0,
            0,
            0});
            // 
            // exportToCSVBtn
            // 
            this.exportToCSVBtn.Location = new System.Drawing.Point(621, 22);
            this.exportToCSVBtn.Name = "exportToCSVBtn";
            this.exportToCSVBtn.Size = new System.Drawing.Size(102, 23);
            this.exportToCSVBtn.TabIndex = 4;
            this.exportToCSVBtn.Text = "Export To CSV";
            this.exportToCSVBtn.UseVisualStyleBackColor = true;
            this.exportToCSVBtn.Click += new System.EventHandler(this.exportToCSV_Click);
            // 
            // clearBtn
            // 
            this.clearBtn.Location = new System.Drawing.Point(537, 22);
            this.clearBtn.Name = "clearBtn";
            this.clearBtn.Size = new System.Drawing.Size(75, 23);
            this.clearBtn.TabIndex = 3;
            this.clearBtn.Text = "Clear";
            this.clearBtn.UseVisualStyleBackColor = true;
            this.clearBtn.Click += new System.EventHandler(this.clearBtn_Click);
            // 
            // startBtn
            // 
            this.startBtn.Location = new System.Drawing.Point(453, 22);
            this.startBtn.Name = "startBtn";
            this.startBtn.Size = new System.Drawing.Size(75, 23);
            this.startBtn.TabIndex = 2;
            this.startBtn.Text = "Start";
            this.startBtn.UseVisualStyleBackColor = true;
            this.startBtn.Click += new System.EventHandler(this.startBtn_Click);
            // 
            // lotNumberTxtBox
            // 
            this.lotNumberTxtBox.Location = new System.Drawing.Point(20, 25);
            this.lotNumberTxtBox.Name = "lotNumberTxtBox";
            this.lotNumberTxtBox.Size = new System.Drawing.Size(100, 20);
            this.lotNumberTxtBox.TabIndex = 1;
            this.lotNumberTxtBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.lotNumberTxtBox_PreviewKeyDown);
            // 
            // hotTimeoutLabel
            // 
            this.hotTimeoutLabel.AutoSize = true;
            this.hotTimeoutLabel.Location = new System.Drawing.Point(227, 9);
            this.hotTimeoutLabel.Name = "hotTimeoutLabel";
            this.hotTimeoutLabel.Size = new System.Drawing.Size(65, 13);
            this.hotTimeoutLabel.TabIndex = 0;
            this.hotTimeoutLabel.Text = "Hot Timeout";
            // 
            // coldTimeoutLabel
            // 
            this.coldTimeoutLabel.AutoSize = true;
            this.coldTimeoutLabel.Location = new System.Drawing.Point(137, 9);
            this.coldTimeoutLabel.Name = "coldTimeoutLabel";
            this.coldTimeoutLabel.Size = new System.Drawing.Size(69, 13);
            this.coldTimeoutLabel.TabIndex = 0;
            this.coldTimeoutLabel.Text = "Cold Timeout";
            // 
            // lotNumberLabel
            // 
            this.lotNumberLabel.AutoSize = true;
            this.lotNumberLabel.Location = new System.Drawing.Point(20, 9);
            this.lotNumberLabel.Name = "lotNumberLabel";
            this.lotNumberLabel.Size = new System.Drawing.Size(62, 13);
            this.lotNumberLabel.TabIndex = 0;
            this.lotNumberLabel.Text = "Lot Number";
            // 
            // chipValidateDataGridView
            // 
            this.chipValidateDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.chipValidateDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lotNumberHeader,
            this.UnitNumber,
            this.coldAvgCNo,
            this.coldSVsInFix,
            this.coldAGCGain,
            this.coldTTFF,
            this.cold2DError,
            this.hotAvgCNo,
            this.hotNumSVsInFix,
            this.hotAGCGain,
            this.hotTTFFHeader,
            this.hot2DError});
            this.chipValidateDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chipValidateDataGridView.Location = new System.Drawing.Point(0, 0);
            this.chipValidateDataGridView.Name = "chipValidateDataGridView";
            this.chipValidateDataGridView.RowHeadersVisible = false;
            this.chipValidateDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.chipValidateDataGridView.Size = new System.Drawing.Size(749, 355);
            this.chipValidateDataGridView.TabIndex = 0;
            // 
            // lotNumberHeader
            // 
            this.lotNumberHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.lotNumberHeader.HeaderText = "Lot Number";
            this.lotNumberHeader.Name = "lotNumberHeader";
            // 
            // UnitNumber
            // 
            this.UnitNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.UnitNumber.HeaderText = "Unit Number";
            this.UnitNumber.Name = "UnitNumber";
            // 
            // coldAvgCNo
            // 
            this.coldAvgCNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.coldAvgCNo.HeaderText = "Cold Avg CNo (dBHz)";
            this.coldAvgCNo.Name = "coldAvgCNo";
            // 
            // coldSVsInFix
            // 
            this.coldSVsInFix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.coldSVsInFix.HeaderText = "Cold SVs in Fix";
            this.coldSVsInFix.Name = "coldSVsInFix";
            // 
            // coldAGCGain
            // 
            this.coldAGCGain.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.coldAGCGain.HeaderText = "Cold AGC Gain";
            this.coldAGCGain.Name = "coldAGCGain";
            // 
            // coldTTFF
            // 
            this.coldTTFF.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.coldTTFF.HeaderText = "Cold TTFF (s)";
            this.coldTTFF.Name = "coldTTFF";
            // 
            // cold2DError
            // 
            this.cold2DError.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cold2DError.HeaderText = "Cold 2D Error (m)";
            this.cold2DError.Name = "cold2DError";
            // 
            // hotAvgCNo
            // 
            this.hotAvgCNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.hotAvgCNo.HeaderText = "Hot Avg CNo (dBHz)";
            this.hotAvgCNo.Name = "hotAvgCNo";
            // 
            // hotNumSVsInFix
            // 
            this.hotNumSVsInFix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.hotNumSVsInFix.HeaderText = "Hot SVs in Fix";
            this.hotNumSVsInFix.Name = "hotNumSVsInFix";
            // 
            // hotAGCGain
            // 
            this.hotAGCGain.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.hotAGCGain.HeaderText = "Hot AGC Gain";
            this.hotAGCGain.Name = "hotAGCGain";
            // 
            // hotTTFFHeader
            // 
            this.hotTTFFHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.hotTTFFHeader.HeaderText = "Hot TTFF (s)";
            this.hotTTFFHeader.Name = "hotTTFFHeader";
            // 
            // hot2DError
            // 
            this.hot2DError.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.hot2DError.HeaderText = "Hot 2D Error (m)";
            this.hot2DError.Name = "hot2DError";
            // 
            // frmChipValidation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 416);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmChipValidation";
            this.Text = "Chip Validation";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hotTimeoutBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coldTimeoutBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chipValidateDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One stage's results for one chip; the two instances are reused for every chip, so each
        /// row must be built before the next test overwrites them.
        /// </summary>
        private class chipValidateData
        {
            public double avgCNo;
            public int numSVsInFix;
            public double ttff;
            public double navAcc;
            public int agcGain;

            public chipValidateData()
            {
            }
        }
    }
}
