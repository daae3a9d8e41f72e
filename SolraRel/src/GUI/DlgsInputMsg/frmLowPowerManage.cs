/*
 * Collects an update rate and a power reduction level, stores them in a low-power parameter
 * object, and sends them to one device or to every open telematics port. Load takes the
 * connection's LowPowerParams and sets default choices. OK turns the choices into an interval and
 * a power byte and then sends them. Advanced hands control to a separate dialog instead.
 */
using System;
using System.Windows.Forms;
using CommonClassLibrary;
using SolraRel.General;
using SolraRel.Communication;

namespace SolraRel.GUI.DlgsInputMsg
{
    public partial class frmLowPowerManage : Form
    {
        /// <summary>
        /// Starts as a new instance, so OK still has an object to fill when comm is null and Load
        /// skipped reading the connection's parameters.
        /// </summary>
        lowPowerParams _lowPowerSettings = new lowPowerParams();
        public frmLowPowerManage(CommunicationManager CommWindow)
        {
            InitializeComponent();
            comm = CommWindow;
            MdiParent = clsGlobal.g_objfrmMDIMain;
        }
        public static string priorLowPowerSetting = "";
        void frmLowPowerManage_Load(object sender, EventArgs e)
        {
            if (comm != null)
            {
                _lowPowerSettings = comm.LowPowerParams;
                //To manage  Cust and Mktng Non-Default option a local variable is requried
                _manageType = CommonClass.DeviceVersion.DEFAULT_DEVICE;
                // In the designer lists, index 2 is "1Hz" and index 3 is "High".
                updateRateCboBox.SelectedIndex = 2;
                qualityOfPosCboBox.SelectedIndex = 3;

                // For marketing users, Mode 8 is set on the connection's parameters before they
                // are read again.
                if (clsGlobal.IsAllMarketingUser())
                {
                    comm.LowPowerParams.Mode = 8; //Power Duty Cycle with ACT Power Control
                    _lowPowerSettings = comm.LowPowerParams;
                }
            }
        }

        void frmLowPowerOkBtn_Click(object sender, EventArgs e)
        {
            _lowPowerSettings.Mode = 8; //Power Duty Cycle with ACT Power Control
            int intUpdateRate = updateRateCboBox.SelectedIndex;
            // The combo index picks the interval. For example, index 4 ("2sec") gives 20. Indices
            // 2 and 3 both give 10, and no selection (-1) falls to the default of 10.
            switch (intUpdateRate)
            {
                case 0:
                    _lowPowerSettings.Msg218Sid8Interval = 1;
                    break;
                case 1:
                    _lowPowerSettings.Msg218Sid8Interval = 2;
                    break;
                case 2:
                    _lowPowerSettings.Msg218Sid8Interval = 10;
                    break;
                case 3:
                    _lowPowerSettings.Msg218Sid8Interval = 10;
                    break;
                case 4:
                    _lowPowerSettings.Msg218Sid8Interval = 20;
                    break;
                case 5:
                    _lowPowerSettings.Msg218Sid8Interval = 30;
                    break;
                case 6:
                    _lowPowerSettings.Msg218Sid8Interval = 60;
                    break;
                case 7:
                    _lowPowerSettings.Msg218Sid8Interval = 300;
                    break;
                case 8:
                    _lowPowerSettings.Msg218Sid8Interval = 600;
                    break;
                default:
                    _lowPowerSettings.Msg218Sid8Interval = 10;
                    break;
            }
            // Math.Max turns an unselected index of -1 into 0. Indices 0 to 3 give 0, 64, 128 and
            // 192, which always fit in a byte. For example, "High" gives 192, and "None" becomes
            // 1.
            int powerSet = 64 * Math.Max(0, qualityOfPosCboBox.SelectedIndex);
            if (powerSet == 0)
            {
                powerSet = 1;
            }
            _lowPowerSettings.Msg218Sid8PowSet = Convert.ToByte(powerSet);
            // With no connection, nothing is sent and the dialog just closes.
            if (comm != null)
            {
                SendLowPower();
            }
            this.Close();
        }
        void SendLowPower()
        {
            if (clsGlobal.PerformOnAll)
            {

                // The same settings object goes to each port except the playback port, but only
                // where the device is open and is a telematics product.
                foreach (string key in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
                {

                    if (key == clsGlobal.FilePlayBackPortName)
                    {
                        continue;
                    }
                    PortManager manager = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[key];
                    if (manager != null)
                    {
                        if (manager.comm.IsSourceDeviceOpen() && manager.comm.ProductFamily == CommonClass.ProductType.Telematics)
                        {
                            manager.comm.LowPowerParams = _lowPowerSettings;
                            manager.comm.RxCtrl.SetPowerMode(true);
                        }
                    }
                }
                // The flag is reset, so the next send targets a single device unless it is set
                // again.
                clsGlobal.PerformOnAll = false;
            }
            else
            {
                comm.LowPowerParams = _lowPowerSettings;
                comm.RxCtrl.SetPowerMode(true);
            }
        }

        void frmLowPowerAdvCancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void frmLowPowerAdvanceBtn_Click(object sender, EventArgs e)
        {
            if (comm != null)
            {
                // These values are written straight onto the connection's parameters. _manageType,
                // set in Load, is then passed to the advanced dialog.
                comm.LowPowerParams.ACTPowerControl = 0;
                comm.LowPowerParams.Mode = 6;//advance Power Duty Cycle
                Close();
                frmLowPower dlg = new frmLowPower(comm, _manageType);
                dlg.Show();

            }
        }

    }

}
