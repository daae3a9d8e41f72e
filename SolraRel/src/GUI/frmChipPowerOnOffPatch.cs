/*
 * Runs repeated power-cycle tests on a receiver reached through a shared CommunicationManager,
 * sending text commands over a second serial port between cycles. Start checks the form's inputs,
 * opens that second port, shows frmPowerOnOffVal and, unless it is cancelled, hands over to
 * performTest on a background thread. The UI and that thread share _isAbort and _onOffPort: an
 * open port marks a running test, and Abort, Exit and Dispose only set the flag, which the thread
 * checks before each cycle. GetChildInstance hands out one live instance, building a new one after
 * the old one is disposed.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using SolraRel.Communication;
using SolraRel.DeviceControl;
namespace SolraRel.GUI
{
    public partial class frmChipPowerOnOffPatch : Form
    {
        /// <summary>
        /// Second serial port that carries the OFF/ON/RST/GO text commands, separate from the main
        /// port held by comm.
        /// </summary>
        private SerialPort _onOffPort = new SerialPort();
        private CommunicationManager comm;
        /// <summary>
        /// Set by the UI thread and read by performTest, which stops at the start of its next cycle
        /// or run, so an abort can take a few seconds to take effect.
        /// </summary>
        private bool _isAbort;
        private int _numCycle;
        private string _logDir = string.Empty;
        private string _peekValue = string.Empty;
        private byte _dataCount;
        /// <summary>
        /// Driver whose WriteSPAzPower is called with false and then true at the start of every
        /// cycle.
        /// </summary>
        private SPAzMgr _mySPAz = new SPAzMgr(888);

        /// <summary>
        /// Single instance returned by GetChildInstance.
        /// </summary>
        private static frmChipPowerOnOffPatch m_SChildform;

        public frmChipPowerOnOffPatch(CommunicationManager parentComm)
        {
            InitializeComponent();
            comm = parentComm;
        }

        /// <summary>
        /// Leaves comm null, so Start does nothing on a form built this way.
        /// </summary>
        public frmChipPowerOnOffPatch()
        {
            InitializeComponent();
        }

        private void ChipPowerOnOffPatch_Load(object sender, EventArgs e)
        {
            // Fills the on/off port list before the user can pick one.
            CommunicationManager.SetPortNameValues(comboBox_OnOffPort);
        }

        private void button_DirOpen_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dir = new FolderBrowserDialog();
            if (dir.ShowDialog() == DialogResult.OK)
            {
                textBox_powerOnOffDirectory.Text = dir.SelectedPath;
                _logDir = textBox_powerOnOffDirectory.Text;
            }
        }

        /// <summary>
        /// Shared by Start and performTest; a Cancel result stops a test from starting or from
        /// running another round.
        /// </summary>
        private DialogResult createChildPowerOnOffWin(ref CommunicationManager myPort)
        {
            frmPowerOnOffVal cWin = new frmPowerOnOffVal(ref myPort);
            return cWin.ShowDialog();
        }



        private void button_Start_Click(object sender, EventArgs e)
        {
            if (comm == null)
                return;

            if (!comm.IsSourceDeviceOpen())
                return;

            // The test thread holds the on/off port open until it stops.
            if (_onOffPort.IsOpen)
            {
                MessageBox.Show("A test is already running!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                if (!Directory.Exists(textBox_powerOnOffDirectory.Text))
                {
                    MessageBox.Show(string.Format("{0} Path does not exist. Please select a log directory.", textBox_powerOnOffDirectory.Text),
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    button_DirOpen.Focus();
                    return;
                }
                _logDir = textBox_powerOnOffDirectory.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Keeps the power commands off the port that comm already uses for the receiver.
            if (comboBox_OnOffPort.Text == string.Empty || comboBox_OnOffPort.Text == comm.PortName)
            {
                MessageBox.Show(string.Format("On/Off port ({0}) is either empty or same as main port!", comboBox_OnOffPort.Text),
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboBox_OnOffPort.Focus();
                return;
            }
            try
            {
                // An empty or non-numeric entry makes Convert.ToInt32 throw, which the catch below
                // reports.
                _numCycle = Convert.ToInt32(textBox_NumCycles.Text);
                if (_numCycle <= 0)
                {
                    MessageBox.Show("Please enter a positive Number of Cycles value!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBox_NumCycles.Focus();
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Number of cycles error! {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox_NumCycles.Focus();
                return;
            }

            int intVal;
            // TryParse only rules out non-numbers and values of zero or less; the byte conversion
            // below still rejects, for example, 300, because it is above 255.
            if (int.TryParse(textBox_DataCount.Text, out intVal))
            {
                if (intVal <= 0)
                {
                    MessageBox.Show("Please enter a positive Data Count value!",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBox_DataCount.Focus();
                    return;
                }
            }
            else
            {
                MessageBox.Show("Please enter a Data Count value!",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox_DataCount.Focus();
                return;
            }
            
            try
            {
                _dataCount = Convert.ToByte(textBox_DataCount.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Data count error! {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox_DataCount.Focus();
                return;
            }
           
            if (textBox_PeekCmd.Text == string.Empty)
            {
                MessageBox.Show(string.Format("No Peek value entered! {0}", textBox_PeekCmd.Text),
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox_PeekCmd.Focus();
                return;
            }

            _onOffPort.PortName = comboBox_OnOffPort.Text;
            _onOffPort.BaudRate = 115200;
            _onOffPort.DataBits = 8;
            _onOffPort.Parity = Parity.None;
            _onOffPort.StopBits = StopBits.One;
            // From here the open port marks a running test, so every early return after this point
            // has to close it.
            _onOffPort.Open();

            if (createChildPowerOnOffWin(ref comm) == DialogResult.Cancel)
            {
                // Closing here lets a later Start pass the already-running check.
                _onOffPort.Close();
                return;
            }

            _isAbort = false;
            Thread spawnThread = new Thread(new ThreadStart(performTest));
            spawnThread.IsBackground = true;
            spawnThread.Start();
        }

        // The test thread closes the on/off port when it stops, so it never writes to a closed port.
        private void button_Abort_Click(object sender, EventArgs e)
        {
            _isAbort = true;
        }

        private void button_Exit_Click(object sender, EventArgs e)
        {
            _isAbort = true;
            this.Close();
        }

        /// <summary>
        /// Runs on a background thread. The outer loop is one logged run of _numCycle power cycles.
        /// After each run the dialog is shown again unless the test was aborted, and Cancel ends the
        /// test. The on/off port is closed when the test ends.
        /// </summary>
        private void performTest()
        {
            int cyclesLoop;
            do
            {
                if (_isAbort)
                    break;
                // Counting starts at 1 and the loop test is cyclesLoop++ < _numCycle, so the body
                // runs exactly _numCycle times: with 3 it runs with the counter at 1, 2 and 3,
                // then 3 < 3 ends the loop.
                cyclesLoop = 1;
                // Closes any log that is still open before each run starts its own file.
                comm.Log.CloseFile();
                // Names the file after the receiver and the start time, written as day name,
                // month, year, 12-hour hour, minutes and hundredths of a second.
                comm.Log.OpenFile(string.Format(@"{0}\{1}_{2:dddMMMyyyy_hhmmff}.gps", _logDir, comm.RxName, DateTime.Now));
                do
                {
                    if (_isAbort) break;

                    _mySPAz.WriteSPAzPower(false);
                    Thread.Sleep(250);
                    _mySPAz.WriteSPAzPower(true);
                    Thread.Sleep(250);

                    // do ON/OFF patch
                    byte[] buf = CommonUtilsClassLibrary.CommonUtilsClass.StrToByteArray("OFF\r");
                    // Each command ends in a carriage return and is followed by a 500 ms pause
                    // before the next one.
                    _onOffPort.Write(buf, 0, buf.Length);
                    Thread.Sleep(500);
                    buf = CommonUtilsClassLibrary.CommonUtilsClass.StrToByteArray("ON\r");
                    _onOffPort.Write(buf, 0, buf.Length);
                    Thread.Sleep(500);
                    buf = CommonUtilsClassLibrary.CommonUtilsClass.StrToByteArray("RST\r");
                    _onOffPort.Write(buf, 0, buf.Length);
                    Thread.Sleep(500);
                    buf = CommonUtilsClassLibrary.CommonUtilsClass.StrToByteArray("GO\r");
                    _onOffPort.Write(buf, 0, buf.Length);
                    Thread.Sleep(500);

                    // forced OSP 115200 to workaround auto detect fails
                    comm.MessageProtocol = "OSP";
                    comm.BaudRate = "115200";
                    // If the protocol and baud can't be set, the error is logged and only the data
                    // write and its two-second wait are skipped; the cycle still counts.
                    if (!comm.SetProtocolAndBaud(false))
                        comm.WriteApp("Error detect and set desired protocol and baud");
                    else
                    {
                        comm.WriteData("A0 A2 00 0A B2 03 02 04 60 02 95 D0 00 0C 02 8E B0 B3");
                        Thread.Sleep(2000);
                    }


                } while (cyclesLoop++ < _numCycle);
                // Ends the run's log file before the next run opens a new one or the test ends.
                comm.Log.CloseFile();
            } while (!_isAbort && createChildPowerOnOffWin(ref comm) != DialogResult.Cancel);
            // Runs on every way out of the loop, so the port is closed however the test ends.
            _onOffPort.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Closing the window in any way stops a running test, which then closes the on/off port.
            _isAbort = true;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public static frmChipPowerOnOffPatch GetChildInstance(CommunicationManager parentComm)
        {

            // A disposed form can't be shown again, so a closed window is replaced by a new one
            // built on the given CommunicationManager.
            if (m_SChildform == null || m_SChildform.IsDisposed)
            {
                m_SChildform = new frmChipPowerOnOffPatch(parentComm);
            }
            return m_SChildform;
        }
    }
}
