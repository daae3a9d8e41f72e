/*
 * Drives the real main window inside the test process. The constructor first makes the domain's
 * application base end in a directory separator. It then builds frmMDIMain and publishes it in
 * clsGlobal.g_objfrmMDIMain, which Dispose clears after closing the window. Tests reach menu
 * entries through FindMenuItem, and private members and handlers through reflection. They check
 * set-up and the Python console (scripts, errors, exit codes), the patch shell and its status bar,
 * GP2 conversion, single-instance child windows, the GPS Time x UTC window's arithmetic, and
 * Disconnect ending a port's receive thread.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IronPython.Runtime.Exceptions;
using Microsoft.Scripting;
using SolraRel.Classes;
using SolraRel.Communication;
using SolraRel.General;
using SolraRel.GUI.General;
using SolraRel.GUI.PythonInterface;
using SolraRel.Tests.App.Screens;
using Xunit;

namespace SolraRel.Tests.App.Gui
{
    /// <summary>
    /// The program's start: the main window's set-up, its menus and the Python console the
    /// -scripts mode runs the scripts through. clsGlobal is static, so these run one at a time.
    /// </summary>
    [Collection("clsGlobal")]
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// A new main window for each test, built by the constructor and closed by Dispose.
        /// </summary>
        private frmMDIMain _main;

        public MainWindowTests()
        {
            // clsGlobal.Initialize takes the installed folder as the parent of the program's folder,
            // written with a closing separator as a program's is; the test host's is written without.
            string appBase = AppDomain.CurrentDomain.BaseDirectory;
            // Only a base without a closing separator is changed; one that already ends with it is
            // left as it is.
            if (!appBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // Mono keeps the domain's set-up in SetupInformationNoCopy (SetupInformation is a copy).
                System.Reflection.PropertyInfo setup = typeof(AppDomain).GetProperty("SetupInformationNoCopy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                if (setup != null)
                {
                    ((AppDomainSetup)setup.GetValue(AppDomain.CurrentDomain, null)).ApplicationBase = appBase + Path.DirectorySeparatorChar;
                }
                else
                {
                    AppDomain.CurrentDomain.SetData("APPBASE", appBase + Path.DirectorySeparatorChar);
                }
            }
            // The window is built only after the base is fixed, because clsGlobal.Initialize
            // derives the installed folder from it.
            _main = new frmMDIMain();
            // Published globally so code that reaches the main window through clsGlobal finds this
            // instance.
            clsGlobal.g_objfrmMDIMain = _main;
        }

        public void Dispose()
        {
            _main.Close();
            _main.Dispose();
            // Cleared so the next test in the clsGlobal collection does not see a disposed window.
            clsGlobal.g_objfrmMDIMain = null;
        }

        /// <summary>
        /// Searches depth first through nested drop-downs and returns the first menu item whose
        /// text matches exactly, or null; separators and other non-menu items are skipped, and
        /// callers that click on null would throw.
        /// </summary>
        private static ToolStripMenuItem FindMenuItem(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem == null)
                {
                    continue;
                }
                if (menuItem.Text == text)
                {
                    return menuItem;
                }
                ToolStripMenuItem found = FindMenuItem(menuItem.DropDownItems, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        [Fact]
        public void SetUpFindsTheInstalledFilesAndTheMenuOpensThePythonConsole()
        {
            // The installed folder is the parent of the program's folder; Config and scripts are there.
            Assert.True(File.Exists(Path.Combine(Path.Combine(clsGlobal.InstalledDirectory, "Config"), "Colors.xml")));
            Assert.True(File.Exists(Path.Combine(Path.Combine(Path.Combine(clsGlobal.InstalledDirectory, "scripts"), "core"), "rxSetup.py")));
            Assert.NotNull(clsGlobal.g_Protocols);
            Assert.StartsWith("SolraRel ", _main.Text);

            _main.Show();
            FindMenuItem(_main.MainMenuStrip.Items, "Python Console").PerformClick();

            // Single also asserts that the click opened exactly one console.
            frmPython console = _main.MdiChildren.OfType<frmPython>().Single();
            // -scripts asks for the console again from its worker thread: the same window comes back.
            frmPython again = null;
            // The call is made from a new thread, as -scripts makes it, and must return the window
            // already opened rather than a second one.
            System.Threading.Thread worker = new System.Threading.Thread(delegate() { again = _main.CreatePythonWindow(); });
            worker.Start();
            worker.Join();
            Assert.Same(console, again);
        }

        [Fact]
        public void CoreScriptsRunThroughTheConsoleAndShareTheirModules()
        {
            frmPython python = _main.CreatePythonWindow();
            string core = Path.Combine(Path.Combine(clsGlobal.InstalledDirectory, "scripts"), "core");
            string test = Path.Combine(Path.GetTempPath(), "solrarel_gui_test.py");
            string result = Path.Combine(Path.GetTempPath(), "solrarel_gui_test.txt");
            // The script writes the count of opened ports and mainFrame.TestScriptPath to the file
            // named in sys.argv[1]; with one port the expected text is "1 " plus the script's
            // path.
            File.WriteAllText(test,
                "import sys\nimport scriptGlobals\nfrom System.IO import File\n" +
                "File.WriteAllText(sys.argv[1], '%d %s' % (len(scriptGlobals.OpenedPorts), mainFrame.TestScriptPath))\n");
            // The station set-up names an NMEA receiver over TCP.
            TcpListener receiver = new TcpListener(IPAddress.Loopback, 0);
            receiver.Start();
            string setup = Path.Combine(Path.GetTempPath(), "solrarel_gui_setup.cfg");
            // The listener stands for the NMEA receiver: the set-up's one active port is its
            // loopback port, so portSetup.py can connect.
            File.WriteAllText(setup, "[RX_SETUP]\nACTIVE_PORTS=127.0.0.1:" + ((IPEndPoint)receiver.LocalEndpoint).Port + "\nPROTOCOLS=NMEA\n");
            // StationSetupFile must be set before rxSetup.py runs.
            python.Execute("import scriptGlobals; scriptGlobals.StationSetupFile = r'" + setup + "'");

            // Reset so the assertion reflects only this run's scripts.
            clsGlobal.ScriptError = false;
            // The order matters: set-up, then port set-up, then the test script, then cleanup; the
            // string array's first element reaches the script as sys.argv[1].
            python.ExecuteFile(Path.Combine(core, "rxSetup.py"), new string[] { "" }, false);
            python.ExecuteFile(Path.Combine(core, "portSetup.py"), new string[] { "" }, false);
            // Set before the test script runs, since the script reads it as
            // mainFrame.TestScriptPath.
            clsGlobal.TestScriptPath = test;
            python.ExecuteFile(test, new string[] { result }, false);
            python.ExecuteFile(Path.Combine(core, "cleanup.py"), new string[] { "" }, false);
            receiver.Stop();

            Assert.False(clsGlobal.ScriptError);
            Assert.True(clsGlobal.ScriptDone);
            Assert.Equal("1 " + test, File.ReadAllText(result));
            // cleanup.py must leave no port managers in the window's table.
            Assert.Empty(_main.PortManagerHash.Keys.Cast<object>());
        }

        [Fact]
        public void ExecuteFileHandsSyntaxErrorAndSystemExitToItsCaller()
        {
            frmPython python = _main.CreatePythonWindow();
            string script = Path.Combine(Path.GetTempPath(), "solrarel_gui_error.py");

            // The unclosed parenthesis makes IronPython raise SyntaxErrorException, which
            // ExecuteFile passes to its caller.
            File.WriteAllText(script, "x = (\n");
            Assert.Throws<SyntaxErrorException>(() => python.ExecuteFile(script, new string[] { "" }, false));

            File.WriteAllText(script, "import sys\nsys.exit(3)\n");
            SystemExitException exit = Assert.Throws<SystemExitException>(() => python.ExecuteFile(script, new string[] { "" }, false));
            object otherCode;
            // GetExitCode returns the code given to sys.exit, here 3.
            Assert.Equal(3, exit.GetExitCode(out otherCode));

            // Program.cs's fixed test-script path does not exist here: the run goes on.
            Assert.Null(python.ExecuteFile(Path.Combine(Path.GetTempPath(), "no_such_script.py"), new string[] { "" }, false));
        }

        /// <summary>
        /// Runs the patch as Receiver > Apply Patch does and pumps the window until the status bar
        /// shows the result; returns the status bar's text.
        /// </summary>
        private string RunPatch(CommunicationManager comm, string patchFile)
        {
            // NewPatchShell creates the shell, and RunToolAsync tries to start the tool; a
            // Win32Exception means the tool was not found.
            MivoMexPatchShell shell = _main.NewPatchShell(comm, patchFile);
            try
            {
                shell.RunToolAsync();
            }
            catch (Win32Exception)
            {
                // The shell looks for the tool beside the running exe, here the test host's: the
                // process is started from the SupportApps the build fills, with the input written;
                // the argument keeps its quotes.
                Process process = (Process)typeof(MivoMexPatchShell).GetField("_process", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shell);
                // The process object the shell made is fetched through its private field and
                // started from the installed SupportApps folder instead.
                process.StartInfo.FileName = SolraRel.Tests.App.Stubs.StandIns.SupportApp("PatchMgr.exe");
                process.StartInfo.WorkingDirectory = Path.Combine(clsGlobal.InstalledDirectory, "SupportApps");
                // Swaps the running exe's folder plus "\.." for the installed folder without its
                // closing separator; the rest of the argument, quotes included, is kept.
                process.StartInfo.Arguments = process.StartInfo.Arguments.Replace(Path.GetDirectoryName(Application.ExecutablePath) + @"\..", clsGlobal.InstalledDirectory.TrimEnd('/', '\\'));
                process.Start();
                // Starts asynchronous reading of the tool's standard output; the loop below waits
                // until the status bar shows the result.
                process.BeginOutputReadLine();
            }
            // The last label in the window's status strip is the one the result appears on.
            ToolStripStatusLabel status = _main.Controls.OfType<StatusStrip>().Single().Items.OfType<ToolStripStatusLabel>().Last();
            DateTime end = DateTime.Now.AddSeconds(20);
            // DoEvents runs the window's message queue on this thread so the label can change;
            // after 20 seconds the assertion fails and shows the last status text.
            while (!status.Text.Contains(": Success") && !status.Text.Contains(": Failure"))
            {
                Assert.True(DateTime.Now < end, status.Text);
                Application.DoEvents();
                Thread.Sleep(5);
            }
            shell.Dispose();
            return status.Text;
        }

        [Fact]
        public void PatchRunsThePatchManagerAndTheStatusBarShowsItsResult()
        {
            _main.Show();
            Directory.CreateDirectory(Path.Combine(clsGlobal.InstalledDirectory, "SupportApps"));
            // COM3 and 115200 only name the port for the tool; the expected texts start "Patch
            // COM3:".
            CommunicationManager comm = new CommunicationManager(false);
            comm.PortName = "COM3";
            comm.BaudRate = "115200";
            string patch = Path.Combine(Path.GetTempPath(), "solrarel_gui_patch.pd2");

            // A 3000-byte file of zeros is expected to succeed, and the empty file to fail with a
            // message naming the file.
            File.WriteAllBytes(patch, new byte[3000]);
            Assert.Equal("Patch COM3: Success", RunPatch(comm, patch));

            File.WriteAllBytes(patch, new byte[0]);
            Assert.Equal("Patch COM3: Failure (FAILURE - patch file " + patch + " is empty)", RunPatch(comm, patch));
        }

        [Fact]
        public void Gp2ConversionWritesTheReceiversClockStatusLine()
        {
            string gp2 = Path.Combine(Path.GetTempPath(), "solrarel_gui_clock.gp2");
            byte[] payload = { 7, 0x08, 0x8E, 0x02, 0x0F, 0x58, 0x00, 9, 0x00, 0x01, 0x77, 0xFA, 0x00, 0x01, 0x86, 0xA0, 0x14, 0x99, 0x70, 0x00 };
            byte[] frame = SolraRel.Tests.App.Communication.CommTestData.Frame(payload);
            // A GP2 line is a timestamp, a tab, the source in parentheses, a tab, and the frame as
            // spaced hex.
            File.WriteAllLines(gp2, new[] { "12/15/2021 10:00:31.250\t(0)\t" + SolraRel.Tests.App.Communication.CommTestData.Hex(frame, 0, frame.Length) });
            ProgressBar bar = new ProgressBar();
            // Reading Handle creates the bar's window handle before the conversion is given the
            // bar.
            IntPtr handle = bar.Handle;

            // ConvertGP2ToGPS is a private static method, so it is called through reflection; its
            // output is the .gps file of the same name.
            typeof(frmMDIMain).GetMethod("ConvertGP2ToGPS", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { gp2, bar });

            Assert.Contains(File.ReadAllLines(Path.ChangeExtension(gp2, ".gps")), line => line.StartsWith("Clock Status: Week:2190 TOW:345600.00 SVs:9 Drift:96250 Hz"));
        }

        [Fact]
        public void SingleInstanceWindowsOpenAgainFromTheMenuOnceClosed()
        {
            _main.Show();
            // Each entry is opened, closed and opened again; the second click must build a new
            // window rather than reuse the closed one.
            foreach (string entry in new[] { "Test Mode 7 Plots", "CGT Tool" })
            {
                FindMenuItem(_main.MainMenuStrip.Items, entry).PerformClick();
                // The last MDI child is taken as the window this click just opened.
                Form first = _main.MdiChildren.Last();
                first.Close();

                FindMenuItem(_main.MainMenuStrip.Items, entry).PerformClick();

                // Single by type also shows that the closed window is no longer among the
                // children.
                Form second = _main.MdiChildren.Single(child => child.GetType() == first.GetType());
                Assert.NotSame(first, second);
                Assert.False(second.IsDisposed);
                second.Close();
            }
        }

        /// <summary>Receiver > GPS Time x UTC, opened from the main window's menu.</summary>
        private Form OpenGpsTimeWindow()
        {
            _main.Show();
            FindMenuItem(_main.MainMenuStrip.Items, "GPS Time x UTC").PerformClick();
            // Single asserts that the menu opened exactly one such window.
            return _main.MdiChildren.OfType<SolraRel.GUI.DlgsInputMsg.GPSTimeXUTC>().Single();
        }

        [Fact]
        public void GpsTimeWindowTakesTheLeapSecondsOffTheGpsTime()
        {
            Form window = OpenGpsTimeWindow();
            // The window starts with Pacific time (-8 h) and 15 leap seconds.
            ScreenRig.Field<CheckBox>(window, "useUTCOffset").Checked = true;
            ScreenRig.Field<TextBox>(window, "gpsWeekTextBox").Text = "2190";
            ScreenRig.Field<TextBox>(window, "gpsTowTextBox").Text = "345600";
            // ScreenRig.Click calls the named handler; week 2190 with TOW 345600 s (4 × 86400) is
            // four days into the week.
            ScreenRig.Click(window, "toDateTimeBtn_Click");

            // GPS time 30 Dec 2021 00:00:00 is 23:59:45 UTC on the 29th, 15:59:45 Pacific time.
            Assert.Equal("12/29/2021 15:59:45.000", ScreenRig.Field<TextBox>(window, "dateTimeTextBox").Text);
            window.Close();
        }

        [Fact]
        public void GpsTimeWindowKeepsTheHalfHourOfAHalfHourZone()
        {
            Form window = OpenGpsTimeWindow();
            // Entry 22 is India, +05:30.
            ScreenRig.Field<ComboBox>(window, "localTimeZoneComboBox").SelectedIndex = 22;
            ScreenRig.Field<CheckBox>(window, "useUTCOffset").Checked = true;
            ScreenRig.Field<TextBox>(window, "gpsWeekTextBox").Text = "2190";
            ScreenRig.Field<TextBox>(window, "gpsTowTextBox").Text = "345600";
            ScreenRig.Click(window, "toDateTimeBtn_Click");

            // 23:59:45 UTC on 29 Dec 2021 is 05:29:45 on the 30th in India.
            Assert.Equal("12/30/2021 05:29:45.000", ScreenRig.Field<TextBox>(window, "dateTimeTextBox").Text);
            window.Close();
        }

        [Fact]
        public void GpsTimeWindowAddsTheLeapSecondsToLocalTimeOnce()
        {
            Form window = OpenGpsTimeWindow();
            // Pacific time (-8 h) and 15 leap seconds, as the window starts.
            ScreenRig.Field<CheckBox>(window, "useUTCOffset").Checked = true;
            // Reverse of the first GPS time test: 15:59:45 plus 8 h is 23:59:45 UTC, and adding
            // the 15 leap seconds once gives midnight, TOW 345600.
            ScreenRig.Field<TextBox>(window, "dateTimeTextBox").Text = "12/29/2021 15:59:45.000";
            ScreenRig.Click(window, "toGPSTimeBtn_Click");

            Assert.Equal("2190", ScreenRig.Field<TextBox>(window, "gpsWeekTextBox").Text);
            // Compared to two decimal places.
            Assert.Equal(345600.0, double.Parse(ScreenRig.Field<TextBox>(window, "gpsTowTextBox").Text), 2);
            window.Close();
        }

        [Fact]
        public void GpsTimeWindowMovesToTheNextWeekWhenLocalTimeIsStillTheWeekBefore()
        {
            Form window = OpenGpsTimeWindow();
            ScreenRig.Field<CheckBox>(window, "useUTCOffset").Checked = true;
            // Saturday 20:00 Pacific time is Sunday 04:00 UTC, in GPS week 2191.
            ScreenRig.Field<TextBox>(window, "dateTimeTextBox").Text = "01/01/2022 20:00:00.000";
            ScreenRig.Click(window, "toGPSTimeBtn_Click");

            Assert.Equal("2191", ScreenRig.Field<TextBox>(window, "gpsWeekTextBox").Text);
            Assert.Equal(14415.0, double.Parse(ScreenRig.Field<TextBox>(window, "gpsTowTextBox").Text), 2);
            window.Close();
        }

        [Fact]
        public void GpsTimeWindowKeepsTheMillisecondsOfTheLocalTime()
        {
            Form window = OpenGpsTimeWindow();
            // The UTC offset box is left unchecked, and the 0.250 s fraction must come through in
            // the TOW.
            ScreenRig.Field<TextBox>(window, "dateTimeTextBox").Text = "12/29/2021 16:00:00.250";
            ScreenRig.Click(window, "toGPSTimeBtn_Click");

            // Without the UTC offset, 16:00:00.250 Pacific time is 00:00:00.250 on the 30th.
            Assert.Equal(345600.25, double.Parse(ScreenRig.Field<TextBox>(window, "gpsTowTextBox").Text), 2);
            window.Close();
        }

        [Fact]
        public void BlackWidowControllerConnectsAndTicksRFThroughTheProgramsLink()
        {
            _main.Show();
            FindMenuItem(_main.MainMenuStrip.Items, "Black Widow Controller").PerformClick();
            Form window = _main.MdiChildren.OfType<SolraRel.GUI.FrmBlackWidowConnect>().Single();
            // ModalCloser closes the message boxes these clicks raise; Closed holds one entry for
            // each box closed.
            using (ScreenMessageTests.ModalCloser closer = new ScreenMessageTests.ModalCloser())
            {
                // No box port opens here: Connect reports it, and RF asks for a connection first.
                ScreenRig.Click(window, "Connect_Click");
                ScreenRig.Click(window, "RFOnOffChkBox_CheckedChanged");
                // Two entries: one box from Connect and one from the RF check box.
                Assert.Equal(2, closer.Closed.Count);
            }
            window.Close();
        }

        [Fact]
        public void UpdateReceiverSettingsWithNoReceiverAsksForOne()
        {
            _main.Show();
            using (ScreenMessageTests.ModalCloser closer = new ScreenMessageTests.ModalCloser())
            {
                FindMenuItem(_main.MainMenuStrip.Items, "Update Receiver Settings...").PerformClick();
                // One box, with the entry "SolraRel".
                Assert.Equal(new[] { "SolraRel" }, closer.Closed);
            }
        }

        [Fact]
        public void DisconnectEndsThePortsReceiveThread()
        {
            CommunicationManager comm = new CommunicationManager();
            comm.PortName = "COM3";
            // The port manager is added directly, and RefreshPortList makes COM3 the port the
            // Disconnect menu acts on.
            _main.PortManagerHash.Add("COM3", new PortManager(comm));
            _main.RefreshPortList("COM3");
            // The private receive thread is captured now, so it can still be joined after the port
            // leaves the table.
            Thread receive = (Thread)typeof(CommunicationManager).GetField("_dataProcessThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(comm);

            FindMenuItem(_main.MainMenuStrip.Items, "Disconnect").PerformClick();

            Assert.Empty(_main.PortManagerHash.Keys.Cast<object>());
            // Join returning true means the thread ended within two seconds.
            Assert.True(receive.Join(2000));
        }
    }
}
