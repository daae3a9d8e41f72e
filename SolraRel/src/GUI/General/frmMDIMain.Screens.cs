/*
 * Adds the main window's port entries (connect, disconnect, item store save, configuration load,
 * OEM DRE enable, NV read) and the View, Receiver, Test and Automation screen entries. Most
 * entries resolve the toolbar's port through SelectedPort when clicked. OpenForPort then builds a
 * child form for that PortManager, subscribes the main window to the form's events and shows it
 * tagged with the port. WithPort only runs an action on the port. Connect puts the new PortManager
 * into PortManagerHash before its port opens, and Disconnect closes the port's tagged windows
 * before disposing its manager; both then refresh the port selector.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SolraRel.General;
using SolraRel.Communication;
using SolraRel.GUI.Communication;
using SolraRel.GUI.DlgsInputMsg;

namespace SolraRel.GUI.General
{
    /// <summary>
    /// The main window's entries for connecting receivers and for the receiver screens.
    /// </summary>
    public partial class frmMDIMain
    {
        /// <summary>
        /// Appends to the end of the menu's drop-down, so these entries follow the items the
        /// designer already placed; NewMenuItem builds an item without adding it, for callers that
        /// insert at a chosen position.
        /// </summary>
        private static ToolStripMenuItem AddMenuItem(ToolStripMenuItem menu, string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += click;
            menu.DropDownItems.Add(item);
            return item;
        }

        /// <summary>
        /// Opens a window the selected port's receiver fills, made by create for that port.
        /// </summary>
        private void OpenForPort(Func<PortManager, Form> create)
        {
            // SelectedPort shows its own connect-first message when nothing usable is selected, so
            // returning silently here is enough.
            PortManager port = SelectedPort();
            if (port == null)
            {
                return;
            }
            Form child = create(port);
            // ShowPortWindow sets the form's Tag to this port, which is how Disconnect later finds
            // the windows to close.
            SubscribeChildEvents(child, port);
            ShowPortWindow(child, port);
        }

        /// <summary>
        /// For entries that need the port but open no window tracked for it, such as modal dialogs
        /// or one-off commands.
        /// </summary>
        private void WithPort(Action<PortManager> action)
        {
            PortManager port = SelectedPort();
            if (port != null)
            {
                action(port);
            }
        }

        partial void AddPortMenuItems()
        {
            // i counts up from 0 so that Connect, Disconnect and the separator sit at the top of
            // File in this order; inserting each at 0 would reverse them.
            int i = 0;
            fileToolStripMenuItem.DropDownItems.Insert(i++, NewMenuItem("Connect...", connectToolStripMenuItem_Click));
            fileToolStripMenuItem.DropDownItems.Insert(i++, NewMenuItem("Disconnect", disconnectToolStripMenuItem_Click));
            fileToolStripMenuItem.DropDownItems.Insert(i++, new ToolStripSeparator());

            // These designer items get their handlers here, and each handler looks up the port at
            // click time, so the port selected at that moment is the one used.
            SaveAsISFtoolStripMenuItem.Click += delegate
            {
                WithPort(delegate(PortManager port)
                {
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Filter = "Item store files (*.isf)|*.isf";
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        port.comm.QXDMAutoWnd.SaveItemStore(dlg.FileName);
                    }
                });
            };
            LoadDMCtoolStripMenuItem.Click += delegate
            {
                WithPort(delegate(PortManager port)
                {
                    OpenFileDialog dlg = new OpenFileDialog();
                    dlg.Filter = "QXDM configuration (*.dmc)|*.dmc";
                    dlg.InitialDirectory = Path.Combine(clsGlobal.InstalledDirectory, "Config");
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        port.comm.QXDMAutoWnd.LoadConfig(dlg.FileName);
                    }
                });
            };
            enableOEMDREMessagesToolStripMenuItem.Click += delegate
            {
                WithPort(delegate(PortManager port)
                {
                    // Enable_OEMDRE reports failure by returning false; only then is the error
                    // shown.
                    if (!port.comm.Enable_OEMDRE())
                    {
                        MessageBox.Show("Enabling the OEM DRE messages failed.", "QDR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                });
            };
            NVReadToolStripMenuItem.Click += delegate
            {
                // The NV read window takes the manager through its comm field, then opens like the
                // other port windows.
                OpenForPort(delegate(PortManager port) { frmNVRead nvRead = new frmNVRead(); nvRead.comm = port.comm; return nvRead; });
            };
        }

        private static ToolStripMenuItem NewMenuItem(string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += click;
            return item;
        }

        /// <summary>
        /// File > Connect: the connection settings of a new receiver, then its port opens and it
        /// joins PortManagerHash.
        /// </summary>
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A fresh manager for each attempt; the settings dialog receives it by ref and fills
            // in its connection settings.
            CommunicationManager comm = new CommunicationManager();
            frmCommSettingMKTG settings = new frmCommSettingMKTG(ref comm);
            if (settings.ShowDialog(this) != DialogResult.OK)
            {
                // On cancel the unused manager is disposed, so nothing is left behind.
                comm.Dispose();
                return;
            }
            // Keys are port names, so a second connection to the same port is refused and only the
            // new manager is disposed; the connected one is untouched.
            if (PortManagerHash.ContainsKey(comm.PortName))
            {
                MessageBox.Show(comm.PortName + " is already connected.", "Connect", MessageBoxButtons.OK, MessageBoxIcon.Information);
                comm.Dispose();
                return;
            }
            // The manager finds its PortManager by port name while it opens.
            PortManager port = new PortManager(comm);
            PortManagerHash.Add(comm.PortName, port);
            if (!comm.OpenPort())
            {
                // The entry added above is removed again, so a port that failed to open is not
                // left in the hash or the selector.
                PortManagerHash.Remove(comm.PortName);
                MessageBox.Show("Cannot open " + comm.PortName + "\n" + comm.ConnectErrorString, "Connect", MessageBoxButtons.OK, MessageBoxIcon.Error);
                comm.Dispose();
                return;
            }
            // Passing the port name makes the new receiver the selected one in the toolbar.
            RefreshPortList(comm.PortName);
        }

        /// <summary>
        /// File > Disconnect: closes the selected port and its windows.
        /// </summary>
        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The key is read from the selector text, the same key SelectedPort looks up, and is
            // used to drop the entry at the end.
            string key = toolStripComboBoxPort.Text;
            PortManager port = SelectedPort();
            if (port == null)
            {
                return;
            }
            // MdiChildren returns an array, so closing windows inside the loop does not disturb
            // the iteration; the windows go before the port they read from.
            foreach (Form child in MdiChildren)
            {
                if (child.Tag == port)
                {
                    child.Close();
                }
            }
            port.comm.ClosePort();
            // The manager's receive thread runs until it is disposed.
            port.comm.Dispose();
            PortManagerHash.Remove(key);
            // The removed key is no longer listed, so RefreshPortList selects the first remaining
            // port, or clears the text when none remain.
            RefreshPortList(null);
        }

        /// <summary>
        /// The Black Widow box's link, one for the program, so that a reopened window finds it
        /// still connected.
        /// </summary>
        private readonly SolraRel.Classes.BlackWidowPortHandler _blackWidowHandler = new SolraRel.Classes.BlackWidowPortHandler();

        /// <summary>
        /// Entries opened through OpenForPort are tied to the selected port. Entries shown with a
        /// null port get an empty port part in WindowKey and no Tag, so Disconnect never closes
        /// them.
        /// </summary>
        partial void AddScreenMenuItems()
        {
            AddMenuItem(viewToolStripMenuItem, "Raw Byte View", delegate { OpenForPort(delegate(PortManager p) { frmCommRawByteView f = new frmCommRawByteView(); f.CommWindow = p.comm; return f; }); });
            AddMenuItem(viewToolStripMenuItem, "Map View", delegate { OpenForPort(delegate(PortManager p) { frmCommMapView f = new frmCommMapView(); f.CommWindow = p.comm; return f; }); });
            AddMenuItem(viewToolStripMenuItem, "Message Sequences", delegate { OpenForPort(delegate(PortManager p) { frmMessageSequences f = new frmMessageSequences(); f.CommMgr = p.comm; return f; }); });
            AddMenuItem(viewToolStripMenuItem, "WiFi Location", delegate { OpenForPort(delegate(PortManager p) { frmCommWiFiLocation f = new frmCommWiFiLocation(); f.CommMgr = p.comm; return f; }); });
            AddMenuItem(viewToolStripMenuItem, "DR Sensor Data View", delegate { OpenForPort(delegate(PortManager p) { frmCommDriveTestDR f = new frmCommDriveTestDR(); f.CommWindow = p.comm; return f; }); });
            // Opened without a port, so it stays open across connects and disconnects.
            AddMenuItem(viewToolStripMenuItem, "TCP/IP View", delegate { ShowPortWindow(frmMainTCPIPView.GetChildInstance(), null); });

            AddMenuItem(receiverToolStripMenuItem, "Set Satellite Settings...", delegate { WithPort(delegate(PortManager p) { frmCommSetSatelliteSettings.ShowForm(this, p.comm); }); });
            // Unlike the other Receiver entries, this one targets every connected receiver rather
            // than only the selected one.
            AddMenuItem(receiverToolStripMenuItem, "Set Location Technology Constraints...", delegate { setLocTechConstraints(); });
            AddMenuItem(receiverToolStripMenuItem, "Set WiFi Assist Data", delegate { ShowPortWindow(frmSetWiFiAssistData.GetChildInstance(), null); });
            AddMenuItem(receiverToolStripMenuItem, "Smooth Tracking", delegate { OpenForPort(delegate(PortManager p) { return new frmSmoothTracking(p.comm); }); });
            AddMenuItem(receiverToolStripMenuItem, "Power Mode", delegate { OpenForPort(delegate(PortManager p) { return new frmLowPowerManage(p.comm); }); });
            AddMenuItem(receiverToolStripMenuItem, "Sensor Poll", delegate { OpenForPort(delegate(PortManager p) { return new frmSensorPollParam(p.comm); }); });
            AddMenuItem(receiverToolStripMenuItem, "ROM Version Selection", delegate { OpenForPort(delegate(PortManager p) { frmRomVersionSelection f = new frmRomVersionSelection(); f.CommWindow = p.comm; return f; }); });
            AddMenuItem(receiverToolStripMenuItem, "Data Logging", delegate { OpenForPort(delegate(PortManager p) { return new frmFlashLog(p.comm); }); });
            // Works with no receiver connected: ConnectedPortOrNull shows no message. In that case
            // the flash form gets a null port name and a baud rate of "115200"; otherwise it gets
            // the selected port's own values.
            AddMenuItem(receiverToolStripMenuItem, "Update Firmware...", delegate { PortManager p = ConnectedPortOrNull(); frmMivomexFlash.ShowForm(this, p != null ? p.comm.PortName : null, p != null ? p.comm.BaudRate : "115200"); });
            AddMenuItem(receiverToolStripMenuItem, "Apply Patch...", delegate { WithPort(applyPatch); });
            AddMenuItem(receiverToolStripMenuItem, "Update Receiver Settings...", delegate { WithPort(delegate(PortManager p) { frmReceiverUpdateSettings.ShowForm(this, p.comm.PortName, p.comm.BaudRate, p.comm.RxName, true); }); });
            AddMenuItem(receiverToolStripMenuItem, "GPS Time x UTC", delegate { ShowPortWindow(GPSTimeXUTC.GetChildInstance(), null); });

            AddMenuItem(testToolStripMenuItem, "Sniffer Trace Settings", delegate { OpenForPort(delegate(PortManager p) { return new frmCommSnifferTrace(p.comm); }); });
            AddMenuItem(testToolStripMenuItem, "Sniffer Tune", delegate { OpenForPort(delegate(PortManager p) { return new frmCommSnifferTune(p.comm); }); });
            AddMenuItem(testToolStripMenuItem, "GSM FER", delegate { OpenForPort(delegate(PortManager p) { return new frmCommGSMFer(p.comm); }); });
            AddMenuItem(testToolStripMenuItem, "WiFi FER", delegate { OpenForPort(delegate(PortManager p) { frmCommWiFiFER f = new frmCommWiFiFER(); f.CommWindow = p.comm; return f; }); });
            AddMenuItem(testToolStripMenuItem, "Chip Validation", delegate { OpenForPort(delegate(PortManager p) { return frmChipValidation.GetChildInstance(p.comm); }); });
            AddMenuItem(testToolStripMenuItem, "Chip Power On/Off Patch", delegate { OpenForPort(delegate(PortManager p) { return frmChipPowerOnOffPatch.GetChildInstance(p.comm); }); });
            // Every controller window gets the same _blackWidowHandler, so the link outlives any
            // single window.
            AddMenuItem(testToolStripMenuItem, "Black Widow Controller", delegate { FrmBlackWidowConnect f = new FrmBlackWidowConnect(); f.BlackWidowHandler = _blackWidowHandler; ShowPortWindow(f, null); });

            AddMenuItem(automationToolStripMenuItem, "Script Wizard", delegate { ShowPortWindow(frmScriptWizard.GetChildInstance(), null); });
            AddMenuItem(automationToolStripMenuItem, "Set Location for Run Scripts...", delegate { setLocationInRunScripts(); });
            // A modal dialog owned by the main window, not an MDI child.
            AddMenuItem(automationToolStripMenuItem, "EE Automation Config...", delegate { new frmEEScriptConfig().ShowDialog(this); });
        }

        /// <summary>
        /// The selected port when one is connected, without asking for one.
        /// </summary>
        private PortManager ConnectedPortOrNull()
        {
            // The same lookup as SelectedPort, but silent and without the null-manager check, so
            // it may return a PortManager whose comm is null.
            string key = toolStripComboBoxPort.Text;
            if (!string.IsNullOrEmpty(key) && PortManagerHash.ContainsKey(key))
            {
                return (PortManager)PortManagerHash[key];
            }
            return null;
        }

        /// <summary>
        /// The constraints go to every connected receiver.
        /// </summary>
        private void setLocTechConstraints()
        {
            // Collects the manager of each entry in PortManagerHash whose manager is set,
            // regardless of which port is selected.
            List<CommunicationManager> comms = new List<CommunicationManager>();
            foreach (string key in PortManagerHash.Keys)
            {
                PortManager port = (PortManager)PortManagerHash[key];
                if (port != null && port.comm != null)
                {
                    comms.Add(port.comm);
                }
            }
            if (comms.Count == 0)
            {
                // With no usable manager, SelectedPort is called only so that its connect-first
                // message appears; its result is discarded.
                SelectedPort();
                return;
            }
            frmCommSetLocTechConstraints.ShowForm(this, comms);
        }

        /// <summary>
        /// The reference location of each script of the scripts folder.
        /// </summary>
        private void setLocationInRunScripts()
        {
            string scripts = Path.Combine(clsGlobal.InstalledDirectory, "scripts");
            frmSetLocationInRunScripts dlg = new frmSetLocationInRunScripts();
            // GetFiles without a search option lists only the *.py files directly in the scripts
            // folder, not in subfolders such as core.
            dlg.Init(new List<string>(Directory.GetFiles(scripts, "*.py")), scripts);
            dlg.ShowDialog(this);
        }
    }
}
