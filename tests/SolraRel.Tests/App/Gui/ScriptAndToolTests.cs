/*
 * Drives Automation > Script Wizard, EE Automation Config, Tools > CGT Tool and the -scripts run,
 * each through its own window's code. Private fields and handlers are reached by name through
 * ScreenRig and reflection. ScreenRig("OSP") gives a main window whose Python console runs the
 * scripts, and a ReadFrame for what the receiver link sent. The EE tests point the dialog at a
 * temporary station set-up file and read the file back after Done. The last test calls clsMain's
 * private testApp on a worker thread for four failing runs. After each run it checks that no port
 * manager and no SCRIPTS_RUN entry is left.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SolraRel.Classes;
using SolraRel.General;
using SolraRel.GUI;
using SolraRel.GUI.DlgsInputMsg;
using SolraRel.GUI.General;
using SolraRel.Tests.App.Screens;
using SolraRel.Tests.App.Stubs;
using Xunit;

namespace SolraRel.Tests.App.Gui
{
    /// <summary>
    /// Automation > Script Wizard and EE Automation Config, and Tools > CGT
    /// Tool, each through its own window's code.
    /// </summary>
    [Collection("clsGlobal")]
    public class ScriptAndToolTests
    {
        [Fact]
        public void WizardScriptRunsInTheConsoleAndResetsTheReceiver()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                frmScriptWizard wizard = new frmScriptWizard();
                DataGridView grid = ScreenRig.Field<DataGridView>(wizard, "testSeqDataGridView");
                // Loop(2) wraps CmdLog, so "pass" is expected twice after the one reset.
                foreach (string row in new[] { "CmdReset(\"HOT\")", "Loop(2)", "CmdLog(\"pass\")", "EndLoop" })
                    grid.Rows.Add(row);
                // The generate handler fills the private _scriptTxtBuilder that the next lines
                // save.
                ScreenRig.Click(wizard, "codeGenBtn_Click");
                // Save writes the generated text as the .py file.
                string script = Path.Combine(Path.GetTempPath(), "solrarel_wizard.py");
                File.WriteAllText(script, ScreenRig.Field<StringBuilder>(wizard, "_scriptTxtBuilder").ToString());
                // Set before running, since the run's "Done:" line names the script file.
                clsGlobal.TestScriptPath = script;

                GUI.PythonInterface.frmPython python = rig.Main.CreatePythonWindow();
                python.ExecuteFile(script, new string[] { "" }, false);

                // Index 4 is the first payload byte of the frame the reset sent, after the four
                // header bytes.
                Assert.Equal(128, rig.ReadFrame()[4]);
                Assert.EndsWith("pass" + Environment.NewLine + "pass" + Environment.NewLine + "Done: solrarel_wizard" + Environment.NewLine,
                    ScreenRig.Field<TextBox>(python, "textBoxOutput").Text);
                wizard.Dispose();
            }
        }

        [Fact]
        public void WizardScriptAfterAnUnclosedLoopRunsAndEndLoopWithParenthesesClosesItsLoop()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                frmScriptWizard wizard = new frmScriptWizard();
                DataGridView grid = ScreenRig.Field<DataGridView>(wizard, "testSeqDataGridView");
                // A first generation from an unclosed Loop(2); the grid is then cleared and
                // regenerated, and the new script must still run as written.
                grid.Rows.Add("Loop(2)");
                ScreenRig.Click(wizard, "codeGenBtn_Click");
                grid.Rows.Clear();
                // EndLoop() with parentheses must close the loop like EndLoop, so "end" follows
                // the two "pass" lines once.
                foreach (string row in new[] { "Loop(2)", "CmdLog(\"pass\")", "EndLoop()", "CmdLog(\"end\")" })
                    grid.Rows.Add(row);
                ScreenRig.Click(wizard, "codeGenBtn_Click");
                string script = Path.Combine(Path.GetTempPath(), "solrarel_wizard_loop.py");
                File.WriteAllText(script, ScreenRig.Field<StringBuilder>(wizard, "_scriptTxtBuilder").ToString());
                clsGlobal.TestScriptPath = script;

                GUI.PythonInterface.frmPython python = rig.Main.CreatePythonWindow();
                python.ExecuteFile(script, new string[] { "" }, false);

                // The trailing empty string makes the expected text end with a newline after the
                // Done line.
                Assert.EndsWith(string.Join(Environment.NewLine, "pass", "pass", "end", "Done: solrarel_wizard_loop", ""),
                    ScreenRig.Field<TextBox>(python, "textBoxOutput").Text);
                wizard.Dispose();
            }
        }

        [Fact]
        public void EEConfigOpensWithATcpReceiverAndDoneSavesTheSettings()
        {
            string cfg = Path.Combine(Path.GetTempPath(), "solrarel_ee.cfg");
            // One TCP receiver, a storage list and an empty EE_URL.
            File.WriteAllText(cfg, "[RX_SETUP]\nACTIVE_PORTS=127.0.0.1:7000\n[AVAILABLE_SGEE_STORAGE]\nAVAILABLE_SGEE_STORAGES=0,1,2\n[EE_SETUP]\nEE_URL=\n");
            frmEEScriptConfig dialog = new frmEEScriptConfig();
            // The private path field is set before Show, because loading the dialog reads this
            // file.
            typeof(frmEEScriptConfig).GetField("_stationSetupConfigFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, cfg);

            dialog.Show();
            // A TCP receiver leaves the tracker port at -1.
            Assert.Equal(-1, ScreenRig.Field<NumericUpDown>(dialog, "numericUpDown_trackerPort").Value);
            ScreenRig.Click(dialog, "button_done_Click");

            // Done writes the server ports line, 8080 here.
            Assert.Contains("EE_SERVER_PORTS=8080", File.ReadAllLines(cfg));
        }

        [Fact]
        public void EEConfigOpensWithoutAStorageListAndDoneKeepsEachReceiversStorage()
        {
            string cfg = Path.Combine(Path.GetTempPath(), "solrarel_ee_nostorage.cfg");
            // No AVAILABLE_SGEE_STORAGE section, and two receivers each with storage 0.
            File.WriteAllText(cfg, "[RX_SETUP]\nACTIVE_PORTS=1,2\n[EE_SETUP]\nEE_STORAGE=0,0\n");
            frmEEScriptConfig dialog = new frmEEScriptConfig();
            typeof(frmEEScriptConfig).GetField("_stationSetupConfigFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, cfg);

            dialog.Show();
            // The load goes on past the storage box: the download baud shows its default.
            Assert.Equal(-1, ScreenRig.Field<ComboBox>(dialog, "comboBox_eeStorage").SelectedIndex);
            Assert.Equal("460800", ScreenRig.Field<ComboBox>(dialog, "comboBox_eeDlBaud").Text);
            ScreenRig.Click(dialog, "button_done_Click");

            // Done writes each receiver's storage back unchanged.
            Assert.Contains("EE_STORAGE=0,0", File.ReadAllLines(cfg));
        }

        [Fact]
        public void CgtConvertBuildsTheImageFromTheListedFiles()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                string tools = Path.Combine(clsGlobal.InstalledDirectory, "SupportApps");
                Directory.CreateDirectory(tools);
                // The converter is copied from StandIns.SupportApp into the installed SupportApps
                // folder, where the tool runs it.
                File.Copy(StandIns.SupportApp("SiRFCGT.exe"), Path.Combine(tools, "SiRFCGT.exe"), true);
                string folder = Path.Combine(Path.GetTempPath(), "solrarel_cgt");
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(Path.Combine(folder, "fw.bin"), new byte[4096]);
                File.WriteAllText(Path.Combine(folder, "my.cfg"), "DGPS = 1\n");
                // Removes the last run's output so the existence check reflects this run;
                // File.Delete does not fail on a missing file.
                File.Delete(Path.Combine(folder, "fw_new.bin"));
                frmFileConversion_CGTTool tool = frmFileConversion_CGTTool.GetChildInstance();
                // the "..." button's file dialog (Mono's) picks fw.bin; any other box is closed
                Timer pick = new Timer() { Interval = 100 };
                pick.Tick += delegate
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    FieldInfo owner = dialog == null ? null : dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (owner == null)
                    {
                        dialog?.Close();
                        return;
                    }
                    object files = owner.GetValue(dialog);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(files)).Text = Path.Combine(folder, "fw.bin");
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(files)).PerformClick();
                };
                // Started before the click, because the click blocks until the modal dialog
                // closes; stopped once it has.
                pick.Start();
                ScreenRig.Click(tool, "button_Browser_sfile_Click");
                pick.Stop();
                // Picking fw.bin puts its folder, with a closing separator, in the source box.
                Assert.Equal(folder + Path.DirectorySeparatorChar, ScreenRig.Field<TextBox>(tool, "textBox_Dir_sfiles").Text);
                // The config folder is set to the same folder, and the first file of each list is
                // selected.
                ScreenRig.Click(tool, "button_sameAsSFiles_Click");
                ScreenRig.Field<ListBox>(tool, "listBox_sfiles").SelectedIndex = 0;
                ScreenRig.Field<ListBox>(tool, "listBox_cfgfiles").SelectedIndex = 0;

                using (ScreenMessageTests.ModalCloser closer = new ScreenMessageTests.ModalCloser())
                {
                    ScreenRig.Click(tool, "button_Convert_Click");
                    // The conversion ends with a box whose entry is "Information".
                    Assert.Equal("Information", closer.Closed.Last());
                }
                Assert.True(File.Exists(Path.Combine(folder, "fw_new.bin")));
                tool.Close();
            }
        }

        [Fact]
        public void ScriptsModeCleansUpAfterAFailingTestScriptOrPortSetup()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                // The station set-up names an NMEA receiver over TCP, which portSetup.py connects;
                // in the last run a second one (port 1) that cannot be reached fails the port set-up.
                TcpListener receiver = new TcpListener(IPAddress.Loopback, 0);
                receiver.Start();
                int port = ((IPEndPoint)receiver.LocalEndpoint).Port;
                string setup = Path.Combine(Path.GetTempPath(), "solrarel_scripts_setup.cfg");
                rig.Main.CreatePythonWindow().Execute("import scriptGlobals; scriptGlobals.StationSetupFile = r'" + setup + "'");
                // -scripts runs the installed scripts\resetAutonomousHot.py on a worker thread.
                string test = Path.Combine(Path.Combine(clsGlobal.InstalledDirectory, "scripts"), "resetAutonomousHot.py");
                // testApp is a private static method of clsMain, found by name in the window's
                // assembly.
                MethodInfo testApp = typeof(frmMDIMain).Assembly.GetType("SolraRel.GUI.General.clsMain").GetMethod("testApp", BindingFlags.NonPublic | BindingFlags.Static);
                string live = "127.0.0.1:" + port;
                try
                {
                    foreach (string[] step in new[] { new[] { live, "import sys\nsys.exit(3)\n" }, new[] { live, "x = (\n" },
                        new[] { live, "raise ValueError('bad value')\n" }, new[] { live + ",127.0.0.1:1", "" } })
                    {
                        File.WriteAllText(setup, "[RX_SETUP]\nACTIVE_PORTS=" + step[0] + "\nPROTOCOLS=NMEA\n");
                        File.WriteAllText(test, step[1]);
                        // Set before each run; the assertions below require that the run removes
                        // it.
                        clsGlobal.CommWinRef["SCRIPTS_RUN"] = 1;
                        Exception error = null;
                        // A worker thread, as -scripts uses; the reflection wrapper is unwrapped
                        // so any escaping exception fails the Assert.Null below.
                        System.Threading.Thread run = new System.Threading.Thread(delegate()
                        {
                            try
                            {
                                testApp.Invoke(null, null);
                            }
                            catch (TargetInvocationException ex)
                            {
                                error = ex.InnerException;
                            }
                        });
                        using (ScreenMessageTests.ModalCloser closer = new ScreenMessageTests.ModalCloser())
                        {
                            run.Start();
                            // ModalCloser closes any boxes the failure raises, so the thread can
                            // finish within WaitFor.
                            Assert.True(ScreenRig.WaitFor(() => !run.IsAlive));
                        }

                        Assert.Null(error);
                        // The live receiver's port manager must be gone after every run, failing
                        // or not.
                        Assert.False(rig.Main.PortManagerHash.ContainsKey("TCP" + port));
                        Assert.False(clsGlobal.CommWinRef.Contains("SCRIPTS_RUN"));
                    }
                }
                finally
                {
                    // Runs even when an assertion fails: removes the script written into the
                    // installed folder, the leftover entry and the listener.
                    File.Delete(test);
                    clsGlobal.CommWinRef.Remove("SCRIPTS_RUN");
                    receiver.Stop();
                }
            }
        }
    }
}
