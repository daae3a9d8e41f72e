using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SolraRel.General;
using SolraRel.Communication;
using SolraRel.GUI.PythonInterface;

namespace SolraRel.GUI.General
{
    /// <summary>
    /// The program's main window: an MDI container holding one PortManager per connected
    /// receiver (PortManagerHash, keyed by port name) and the menus that open every screen of the
    /// program. The menu entries of the screens, files and reports are added by the other parts
    /// of this partial class (AddPortMenuItems, AddScreenMenuItems, AddFileMenuItems,
    /// AddReportMenuItems).
    /// </summary>
    public partial class frmMDIMain : Form
    {
        /// <summary>
        /// Port name (the CommunicationManager's sourceDeviceName) to PortManager.
        /// </summary>
        public Hashtable PortManagerHash = new Hashtable();

        private frmPython _objFrmPython;
        private readonly object _pythonLock = new object();

        /// <summary>
        /// Bounds of the child windows last reported through UpdatePortManager, by port and window
        /// name, so a window opened again comes back where it was.
        /// </summary>
        private Dictionary<string, Rectangle> _childWindowBounds = new Dictionary<string, Rectangle>();

        private Process _adbLogProcess;
        private Thread _scriptThread;

        partial void AddPortMenuItems();
        partial void AddScreenMenuItems();
        partial void AddFileMenuItems();
        partial void AddReportMenuItems();

        public frmMDIMain()
        {
            // Program.cs starts the GUI paths without the set-up the -p2l path does.
            clsGlobal.Initialize();
            clsGlobal.RefreshSolraRelVersion();
            if (clsGlobal.ENABLE_BDS)
            {
                clsGlobal.InitDefaultContrlForBDS();
            }
            clsGlobal.TestsStatus = new Hashtable();

            InitializeComponent();
            this.Text = clsGlobal.SolraRelVersion;

            AddViewMenuItems();
            AddPortMenuItems();
            AddScreenMenuItems();
            AddFileMenuItems();
            AddReportMenuItems();
            RefreshPortList(null);
        }

        #region Members other windows use

        /// <summary>
        /// Waits the given number of seconds while the window keeps handling its messages.
        /// </summary>
        public void Delay(int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Copies the "Perform on all ports" menu state into clsGlobal.PerformOnAll.
        /// </summary>
        public void SetClsGlobalPerformOnAll()
        {
            clsGlobal.PerformOnAll = performOnAllPortsToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The receiver of the port has told its name and version: every child window of that
        /// port shows it in its title.
        /// </summary>
        public void UpdateAllPortSubWinTitle(PortManager port)
        {
            if (port == null || port.comm == null)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action<PortManager>(UpdateAllPortSubWinTitle), port);
                return;
            }
            string portTitle = port.comm.sourceDeviceName;
            if (port.comm.RxCtrl != null && port.comm.RxCtrl.ResetCtrl != null && !string.IsNullOrEmpty(port.comm.RxCtrl.ResetCtrl.ResetRxSwVersion))
            {
                portTitle += " " + port.comm.RxCtrl.ResetCtrl.ResetRxSwVersion;
            }
            foreach (Form child in this.MdiChildren)
            {
                if (child.Tag == port)
                {
                    // The port title holds ": " too ("SW Version: "): the base title follows the last.
                    int sep = child.Text.LastIndexOf(": ");
                    string baseTitle = sep >= 0 ? child.Text.Substring(sep + 2) : child.Text;
                    child.Text = portTitle + ": " + baseTitle;
                }
            }
        }

        /// <summary>
        /// Shows the RF status of the port (pass or fail of the last RF status report) in the
        /// status bar.
        /// </summary>
        public void UpdateRFStatus(PortManager port)
        {
            if (port == null || port.comm == null)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action<PortManager>(UpdateRFStatus), port);
                return;
            }
            bool good = port.comm.isGoodRfStatus;
            toolStripStatusLabelRF.Image = good ? SolraRel.Properties.Resources.RFStatusPass : SolraRel.Properties.Resources.RFStatusFail;
            toolStripStatusLabelRF.Text = port.comm.sourceDeviceName + (good ? ": RF status pass" : ": RF status fail");
        }

        /// <summary>
        /// Enables or disables the automatic tests (the script runs); NMEA receivers have none.
        /// </summary>
        public void ChangeActionAutoTestState(bool state)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<bool>(ChangeActionAutoTestState), state);
                return;
            }
            runScriptsToolStripMenuItem.Enabled = state;
        }

        /// <summary>
        /// Returns the one Python console, creating it on the window's thread the first time.
        /// Safe to call from a worker thread once the console exists.
        /// </summary>
        public frmPython CreatePythonWindow()
        {
            lock (_pythonLock)
            {
                if (_objFrmPython == null || _objFrmPython.IsDisposed)
                {
                    if (InvokeRequired)
                    {
                        Invoke(new Action(delegate { _objFrmPython = NewPythonWindow(); }));
                    }
                    else
                    {
                        _objFrmPython = NewPythonWindow();
                    }
                }
                return _objFrmPython;
            }
        }

        private frmPython NewPythonWindow()
        {
            frmPython python = new frmPython();
            python.MdiParent = this;
            python.Show();
            return python;
        }

        /// <summary>
        /// Opens the window that lists the access points the receiver of the port sent as WiFi
        /// assistance data.
        /// </summary>
        public void CreateAPsAssistDataWin(PortManager port)
        {
            frmCommAPsAssistDataView view = new frmCommAPsAssistDataView();
            view.CommWindow = port.comm;
            port.APsAssistDataView = view;
            port.APsAssistDataViewLocation.IsOpen = true;
            view.FormClosed += delegate { port.APsAssistDataViewLocation.IsOpen = false; port.APsAssistDataView = null; };
            ShowPortWindow(view, port);
        }

        #endregion

        #region Members the Python scripts call (mainFrame)

        public void SetScriptDone(bool done)
        {
            clsGlobal.ScriptDone = done;
        }

        public string TestScriptPath
        {
            get { return clsGlobal.TestScriptPath; }
            set { clsGlobal.TestScriptPath = value; }
        }

        /// <summary>
        /// A script has opened or closed ports: the port list follows.
        /// </summary>
        public void UpdateGUIFromScript()
        {
            if (!IsHandleCreated)
            {
                return; // no window yet: the port selector fills when it is next refreshed
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action(UpdateGUIFromScript));
                return;
            }
            RefreshPortList(null);
        }

        #endregion

        #region Ports and child windows

        /// <summary>
        /// Fills the port selector from PortManagerHash and selects the given port (or keeps the
        /// current one).
        /// </summary>
        internal void RefreshPortList(string select)
        {
            string current = select ?? toolStripComboBoxPort.Text;
            toolStripComboBoxPort.Items.Clear();
            foreach (string key in PortManagerHash.Keys)
            {
                toolStripComboBoxPort.Items.Add(key);
            }
            if (toolStripComboBoxPort.Items.Contains(current))
            {
                toolStripComboBoxPort.SelectedItem = current;
            }
            else if (toolStripComboBoxPort.Items.Count > 0)
            {
                toolStripComboBoxPort.SelectedIndex = 0;
            }
            else
            {
                toolStripComboBoxPort.Text = string.Empty;
            }
        }

        /// <summary>
        /// The PortManager of the port chosen in the tool bar, or null (with a message) when no
        /// receiver is connected.
        /// </summary>
        internal PortManager SelectedPort()
        {
            string key = toolStripComboBoxPort.Text;
            PortManager port = null;
            if (!string.IsNullOrEmpty(key) && PortManagerHash.ContainsKey(key))
            {
                port = (PortManager)PortManagerHash[key];
            }
            if (port == null || port.comm == null)
            {
                MessageBox.Show("Connect a receiver first (File > Connect).", "SolraRel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            return port;
        }

        /// <summary>
        /// Shows a child window inside the main window, belonging to the port (null for windows of
        /// no port), where it was last.
        /// </summary>
        internal void ShowPortWindow(Form child, PortManager port)
        {
            child.MdiParent = this;
            child.Tag = port;
            Rectangle bounds;
            if (_childWindowBounds.TryGetValue(WindowKey(port, child.Name), out bounds))
            {
                child.StartPosition = FormStartPosition.Manual;
                child.Bounds = bounds;
            }
            clsGlobal.WindowsTab[WindowKey(port, child.Name)] = child;
            child.Show();
            child.BringToFront();
        }

        private static string WindowKey(PortManager port, string name)
        {
            return (port != null && port.comm != null ? port.comm.sourceDeviceName : string.Empty) + ":" + name;
        }

        /// <summary>
        /// Subscribes the main window to a child window's updateMainWindow and UpdatePortManager
        /// events (each window declares its own delegate types for them).
        /// </summary>
        internal void SubscribeChildEvents(Form child, PortManager port)
        {
            EventInfo titleEvent = child.GetType().GetEvent("updateMainWindow");
            if (titleEvent != null)
            {
                updateParentHandler handler = delegate(string title) { updateMainWindow(port, title); };
                titleEvent.AddEventHandler(child, Delegate.CreateDelegate(titleEvent.EventHandlerType, handler.Target, handler.Method));
            }
            EventInfo boundsEvent = child.GetType().GetEvent("UpdatePortManager");
            if (boundsEvent != null)
            {
                UpdateWindowHandler handler = delegate(string title, int left, int top, int width, int height, bool state) { UpdatePortManager(port, title, left, top, width, height, state); };
                boundsEvent.AddEventHandler(child, Delegate.CreateDelegate(boundsEvent.EventHandlerType, handler.Target, handler.Method));
            }
        }

        private delegate void updateParentHandler(string titleString);
        private delegate void UpdateWindowHandler(string titleString, int left, int top, int width, int height, bool state);

        /// <summary>
        /// A child window closes: it leaves the list of open windows.
        /// </summary>
        private void updateMainWindow(PortManager port, string titleString)
        {
            clsGlobal.WindowsTab.Remove(WindowKey(port, titleString));
        }

        /// <summary>
        /// A child window moved, was resized or closed: its bounds are kept for the next time it
        /// opens.
        /// </summary>
        private void UpdatePortManager(PortManager port, string titleString, int left, int top, int width, int height, bool state)
        {
            _childWindowBounds[WindowKey(port, titleString)] = new Rectangle(left, top, width, height);
        }

        /// <summary>
        /// The View menu: one entry for each view SolraRelConstants.strViewlist names; an entry
        /// opens its windows for the selected port.
        /// </summary>
        private void AddViewMenuItems()
        {
            foreach (List<string> view in SolraRelConstants.strViewlist)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(view[0]);
                List<string> formNames = view.GetRange(1, view.Count - 1);
                item.Click += delegate { OpenViews(formNames); };
                viewToolStripMenuItem.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Opens the named views for the selected port: the view gets the port's
        /// CommunicationManager (CommWindow), the map view becomes its DisplayPanelQMap.
        /// </summary>
        internal void OpenViews(List<string> formNames)
        {
            PortManager port = SelectedPort();
            if (port == null)
            {
                return;
            }
            foreach (string formName in formNames)
            {
                Type viewType = FindFormType(formName);
                if (viewType == null)
                {
                    MessageBox.Show("The view " + formName + " is not part of this build.", "SolraRel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    continue;
                }
                Form view = (Form)Activator.CreateInstance(viewType);
                if (view is QMap.frmCommQMapView)
                {
                    OpenQMapView((QMap.frmCommQMapView)view, port);
                    continue;
                }
                PropertyInfo commWindow = viewType.GetProperty("CommWindow");
                if (commWindow != null)
                {
                    commWindow.SetValue(view, port.comm, null);
                }
                SubscribeChildEvents(view, port);
                ShowPortWindow(view, port);
            }
        }

        private static Type FindFormType(string formName)
        {
            foreach (Assembly assembly in new Assembly[] { typeof(frmMDIMain).Assembly, typeof(QMap.frmCommQMapView).Assembly })
            {
                foreach (Type type in assembly.GetTypes())
                {
                    if (type.Name == formName && typeof(Form).IsAssignableFrom(type))
                    {
                        return type;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The map view of a port: the port's CommunicationManager sends each position to it.
        /// </summary>
        internal void OpenQMapView(QMap.frmCommQMapView view, PortManager port)
        {
            view.Text = port.comm.sourceDeviceName + ": " + view.Text;
            port.comm.DisplayPanelQMap = view;
            view.FormClosed += delegate
            {
                if (port.comm.DisplayPanelQMap == view)
                {
                    port.comm.DisplayPanelQMap = null;
                }
            };
            SubscribeChildEvents(view, port);
            ShowPortWindow(view, port);
        }

        #endregion

        #region Menu handlers

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (SolraRelTipsForm.NeedtoShowTips() && SolraRelTipsForm.AlteastOneTip())
            {
                new SolraRelTipsForm().Show(this);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pythonConsoleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreatePythonWindow().BringToFront();
        }

        /// <summary>
        /// Runs the chosen scripts as the -scripts mode does: receiver set-up, port set-up, each
        /// script, clean-up.
        /// </summary>
        private void runScriptsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_scriptThread != null && _scriptThread.IsAlive)
            {
                MessageBox.Show("Scripts are running.", "Run Scripts", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Python scripts (*.py)|*.py";
            dlg.Multiselect = true;
            dlg.InitialDirectory = Path.Combine(clsGlobal.InstalledDirectory, "scripts");
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            frmPython python = CreatePythonWindow();
            string[] scripts = dlg.FileNames;
            clsGlobal.Abort = false;
            clsGlobal.AbortSingle = false;
            _scriptThread = new Thread(delegate() { RunScripts(python, scripts); });
            _scriptThread.IsBackground = true;
            _scriptThread.Start();
        }

        internal static void RunScripts(frmPython python, string[] scripts)
        {
            Thread.CurrentThread.CurrentCulture = clsGlobal.MyCulture;
            string core = Path.Combine(Path.Combine(clsGlobal.InstalledDirectory, "scripts"), "core");
            List<string> steps = new List<string>();
            steps.Add(Path.Combine(core, "rxSetup.py"));
            steps.Add(Path.Combine(core, "portSetup.py"));
            steps.AddRange(scripts);
            foreach (string script in steps)
            {
                if (clsGlobal.Abort)
                {
                    break;
                }
                clsGlobal.TestScriptPath = script;
                if (!RunScript(python, script))
                {
                    break;
                }
            }
            RunScript(python, Path.Combine(core, "cleanup.py"));
        }

        private static bool RunScript(frmPython python, string script)
        {
            try
            {
                python.ExecuteFile(script, new string[] { "" }, false);
                return !clsGlobal.ScriptError;
            }
            catch (Exception ex)
            {
                python.WriteLine(Path.GetFileName(script) + ": " + ex.Message);
                return false;
            }
        }

        private void abortScriptsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clsGlobal.Abort = true;
            clsGlobal.AbortSingle = true;
        }

        /// <summary>
        /// Turns the receive throughput display (clsGlobal.DisplayThrputEnable) on or off.
        /// </summary>
        private void enableThrputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clsGlobal.DisplayThrputEnable = !clsGlobal.DisplayThrputEnable;
            enableThrputToolStripMenuItem.Text = clsGlobal.DisplayThrputEnable ? clsGlobal.DisableThrputText : clsGlobal.EnableThrputText;
        }

        private void tipsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new SolraRelTipsForm().Show(this);
        }

        private void wikiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartShell(SolraRelConstants.strSolraRelWikiPage);
        }

        private void emailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartShell("mailto:" + SolraRelConstants.strSolraRelMailTo + "?subject=" + Uri.EscapeDataString(SolraRelConstants.strSolraRelMailSubject)
                + "&body=" + Uri.EscapeDataString(SolraRelConstants.strSolraRelMailBody));
        }

        private static void StartShell(string target)
        {
            try
            {
                Process.Start(target);
            }
            catch (Exception ex)
            {
                MessageBox.Show(target + "\n" + ex.Message, "SolraRel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(clsGlobal.SolraRelVersion + Environment.NewLine + "Change: " + clsGlobal.SolraRelChangeNum
                + Environment.NewLine + "Date: " + clsGlobal.SolraRelChangeDate, "About SolraRel", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// ADB Log: the device log (adb logcat) of a QDR receiver goes to a file until ADB Stop.
        /// </summary>
        private void ADBLogtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Log files (*.txt)|*.txt";
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("CMD.exe", "/c adb logcat > \"" + dlg.FileName + "\"");
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                _adbLogProcess = Process.Start(info);
            }
            catch (Exception ex)
            {
                MessageBox.Show("ADB log failed with " + ex.Message);
            }
        }

        private void ADBStoptoolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (_adbLogProcess != null && !_adbLogProcess.HasExited)
                {
                    _adbLogProcess.Kill();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ADB stop failed with " + ex.Message);
            }
            _adbLogProcess = null;
        }

        #endregion
    }
}
