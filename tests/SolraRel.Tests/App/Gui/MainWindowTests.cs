using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IronPython.Runtime.Exceptions;
using Microsoft.Scripting;
using SolraRel.General;
using SolraRel.GUI.General;
using SolraRel.GUI.PythonInterface;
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
        private frmMDIMain _main;

        public MainWindowTests()
        {
            // clsGlobal.Initialize takes the installed folder as the parent of the program's folder,
            // written with a closing separator as a program's is; the test host's is written without.
            string appBase = AppDomain.CurrentDomain.BaseDirectory;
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
            _main = new frmMDIMain();
            clsGlobal.g_objfrmMDIMain = _main;
        }

        public void Dispose()
        {
            _main.Close();
            _main.Dispose();
            clsGlobal.g_objfrmMDIMain = null;
        }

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

            frmPython console = _main.MdiChildren.OfType<frmPython>().Single();
            // -scripts asks for the console again from its worker thread: the same window comes back.
            frmPython again = null;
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
            File.WriteAllText(test,
                "import sys\nimport scriptGlobals\nfrom System.IO import File\n" +
                "File.WriteAllText(sys.argv[1], '%d %s' % (len(scriptGlobals.ActivePorts), mainFrame.TestScriptPath))\n");

            clsGlobal.ScriptError = false;
            python.ExecuteFile(Path.Combine(core, "rxSetup.py"), new string[] { "" }, false);
            python.ExecuteFile(Path.Combine(core, "portSetup.py"), new string[] { "" }, false);
            clsGlobal.TestScriptPath = test;
            python.ExecuteFile(test, new string[] { result }, false);
            python.ExecuteFile(Path.Combine(core, "cleanup.py"), new string[] { "" }, false);

            Assert.False(clsGlobal.ScriptError);
            Assert.True(clsGlobal.ScriptDone);
            Assert.Equal("0 " + test, File.ReadAllText(result));
            Assert.Empty(_main.PortManagerHash.Keys.Cast<object>());
        }

        [Fact]
        public void ExecuteFileHandsSyntaxErrorAndSystemExitToItsCaller()
        {
            frmPython python = _main.CreatePythonWindow();
            string script = Path.Combine(Path.GetTempPath(), "solrarel_gui_error.py");

            File.WriteAllText(script, "x = (\n");
            Assert.Throws<SyntaxErrorException>(() => python.ExecuteFile(script, new string[] { "" }, false));

            File.WriteAllText(script, "import sys\nsys.exit(3)\n");
            SystemExitException exit = Assert.Throws<SystemExitException>(() => python.ExecuteFile(script, new string[] { "" }, false));
            object otherCode;
            Assert.Equal(3, exit.GetExitCode(out otherCode));

            // Program.cs's fixed test-script path does not exist here: the run goes on.
            Assert.Null(python.ExecuteFile(Path.Combine(Path.GetTempPath(), "no_such_script.py"), new string[] { "" }, false));
        }
    }
}
