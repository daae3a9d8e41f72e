/*
 * Starts the application in one of three modes chosen from the arguments. Without arguments it
 * runs the main MDI form. With -scripts first it also opens a console, runs a fixed sequence of
 * Python scripts on a worker thread, and lets Enter on the console close the form. With any other
 * first argument it runs the point-to-line report from the console without opening the form. The
 * script sequence communicates through flags in clsGlobal such as ScriptDone, ScriptError and
 * Abort, which the worker polls.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SolraRel.General;
using IronPython.Runtime.Exceptions;
using System.Threading;
using System.IO;
using SolraRel.GUI.PythonInterface;
using Microsoft.Scripting;
using IronPython.Runtime;
using SolraRel.Reporting;

namespace SolraRel.GUI.General
{
    /// <summary>
    /// kernel32 console calls used to detach from a console or create one, depending on mode.
    /// ATTACH_PARENT_PROCESS is the value AttachConsole takes to attach to the parent's console.
    /// </summary>
    static class NativeMethods
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        static internal extern bool AllocConsole();
        
        [DllImport("kernel32.dll")]
        static internal extern bool FreeConsole();

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool AttachConsole(int dwProcessId);
        public static int ATTACH_PARENT_PROCESS = -1;
    }

    class clsMain
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] argv)
        {
            // Any first argument other than -scripts, in any case, selects console report mode.
            // Its errors are printed rather than shown in a dialog, and the method returns without
            // starting the GUI.
            if (argv.Length > 0 && !String.Equals(argv[0], "-scripts", StringComparison.InvariantCultureIgnoreCase))
            {
                try
                {
                    RunCommandLineMode(argv);
                }
                catch (Exception e)
                {
                    Console.WriteLine("ERROR: " + e.ToString());
                }
                return;
            }
            // The GUI modes detach from any console first; -scripts mode allocates a new one
            // below.
            try { NativeMethods.FreeConsole(); } catch (EntryPointNotFoundException) { } // Mono has no kernel32 console calls
            try
            {
                clsGlobal.g_objfrmMDIMain = new SolraRel.GUI.General.frmMDIMain();
                if (clsGlobal.g_objfrmMDIMain != null)
                {
                    clsGlobal.g_objfrmMDIMain.KeyPreview = true;
                    // Only reached with no arguments or with -scripts first; arguments after
                    // -scripts are not read.
                    if (argv.Length == 0)
                    {
                        Application.Run(clsGlobal.g_objfrmMDIMain);
                    }
                    else
                    {
                        try { NativeMethods.AllocConsole(); } catch (EntryPointNotFoundException) { }
                        // runApp shows the form and starts the script thread before the message
                        // loop starts below.
                        runApp();
                        Console.WriteLine("Hello World");
                        // Pressing Enter ends the app: the background thread posts
                        // Application.Exit to the form's UI thread through BeginInvoke.
                        // IsBackground keeps this thread from holding the process open.
                        Thread inputThread = new Thread(() =>
                        {
                            Console.ReadLine();
                            clsGlobal.g_objfrmMDIMain.BeginInvoke(new MethodInvoker(Application.Exit));
                        });
                        inputThread.IsBackground = true;
                        inputThread.Start();
                        Application.Run(clsGlobal.g_objfrmMDIMain);
                    }
                }
            }
            catch (System.Exception e)
            {
                // Exceptions that escape form creation or the message loop are shown in a message
                // box.
                MessageBox.Show(e.ToString(), "SolraRel...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sets a fixed en-US culture without user overrides, so numbers parse and print the same
        /// on every machine. It then initialises global settings and reads -p2l, -w= and -d=
        /// case-insensitively.
        /// </summary>
        static void RunCommandLineMode(string [] argv)
        {
            Console.WriteLine("SolraRel " + SolraRelVersion.VersionNum);
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
            clsGlobal.Initialize();
            clsGlobal.InitDefaultContrlForBDS();

            string workDir = null;
            string pointsFile = null;
            bool   hasP2L = false;
            bool   showHelp = false;

            foreach (string arg in argv)
            {
                if (String.Equals(arg, "-p2l", StringComparison.InvariantCultureIgnoreCase))
                {
                    hasP2L = true;
                }
                else if (arg.ToUpper().StartsWith("-W="))
                {
                    // Substring(3) drops the prefix but keeps the path's original case; a repeated
                    // option overwrites the earlier value.
                    workDir = arg.Substring(3);
                }
                else if (arg.ToUpper().StartsWith("-D="))
                {
                    pointsFile = arg.Substring(3);
                }
                else if (String.Equals(arg, "-h", StringComparison.InvariantCultureIgnoreCase)
                    || String.Equals(arg, "-help", StringComparison.InvariantCultureIgnoreCase))
                {
                    showHelp = true;
                }
                else
                {
                    // Unknown arguments are reported but do not stop the run; the required-option
                    // check below decides.
                    Console.WriteLine("Unexpected command line argument: " + arg);
                }
            }

            // -p2l, -w and -d are all required; if any is missing, or with -h, only the usage text
            // is printed.
            if (showHelp || !hasP2L || pointsFile == null || workDir == null)
            {
                Console.WriteLine("Usage: SolraRel -p2l -w=folderWithGpsFiles -d=datapointFile");
                Console.WriteLine("   Or: SolraRel -scripts");
                Console.WriteLine("       -p2l - run Point To Line command line version");
                Console.WriteLine("       folderWithGpsFiles - all .gps from this directory will be processed");
                Console.WriteLine("       datapointFile - .csv file with location points");
                Console.WriteLine("       -scripts - run SolraRel with GUI and run Python Scripts");
                Console.WriteLine("    For example: SolraRel -p2l \"-w=C:\\\\ReportData\" \"-d=C:\\\\ReportData\\points.csv\"");
                Console.WriteLine("             or: SolraRel -scripts");
                return;
            }
            bool bOK = RunP2LReport(workDir, pointsFile);

            Console.WriteLine(bOK ? "Success" : "Failure");
        }
        /// <summary>
        /// Returns false with a message when the folder, the points file or any .gps file in the
        /// folder's top level is missing. Otherwise it builds KML from the .gps files and returns
        /// whether DoCreateP2LReport returned non-zero.
        /// </summary>
        static bool RunP2LReport(string workDir, string pointsFile)
        {
            if (!Directory.Exists(workDir))
            {
                Console.WriteLine("Cannot find directory " + workDir);
                return false;
            }
            if (!File.Exists(pointsFile))
            {
                Console.WriteLine("Cannot find file " + pointsFile);
                return false;
            }
            string [] gpsFiles = Directory.GetFiles(workDir, "*.gps");

            if (gpsFiles.Length == 0)
            {
                Console.WriteLine("Cannot find any .gps files in directory " + workDir);
                return false;
            }

            frmCompareWithRef.GenerateKML(gpsFiles, 0.0, 0.0);

            P2LReport rep = new P2LReport();
            bool bOk = 0 != frmCompareWithRef.DoCreateP2LReport(rep, workDir, gpsFiles,
                    pointsFile, 0.0, 0.0, 0, null, null);

            return bOk;
        }
        /// <summary>
        /// Runs the setup, port setup, test and cleanup scripts in order. Port setup and test start
        /// only if setup had no error; cleanup runs in any case.
        /// </summary>
        static void testApp()
        {
            // Runs on the worker thread started by runApp, so it sets the application culture for
            // this thread itself.
            Thread.CurrentThread.CurrentCulture = clsGlobal.MyCulture;
            frmPython objfrmPython;

            objfrmPython = clsGlobal.g_objfrmMDIMain.CreatePythonWindow();

            // Flags are reset before any script runs, and each ExecuteFile below is followed by a
            // wait on ScriptDone.
            clsGlobal.ScriptDone = true;
            clsGlobal.Abort = false;
            clsGlobal.AbortSingle = false;


            bool bSetupError = false;
            string SetupPath = clsGlobal.InstalledDirectory + "\\scripts\\core\\rxSetup.py";
            string PortSetupPath = clsGlobal.InstalledDirectory + "\\scripts\\core\\portSetup.py";

            try
            {
                objfrmPython.ExecuteFile(SetupPath, new string[] { "" }, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Setup script encountered an error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                bSetupError = true;
            }

            // Waits in 100 ms steps while ScriptDone is false. ScriptError, checked next, marks a
            // failure even when ExecuteFile did not throw.
            while (!clsGlobal.ScriptDone)
            {
                Thread.Sleep(100);
            }
            if (clsGlobal.ScriptError == true)
            {
                MessageBox.Show("Setup script encountered an error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                bSetupError = true;
            }

            //*************** PortSetup
            if (!bSetupError)
            {
                try
                {
                    objfrmPython.ExecuteFile(PortSetupPath, new string[] { "" }, false);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Port Setup script encountered an error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bSetupError = true;
                }

                while (!clsGlobal.ScriptDone)
                {
                    Thread.Sleep(100);
                }
                if (clsGlobal.ScriptError == true)
                {
                    MessageBox.Show("Port Setup script encountered an error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bSetupError = true;
                }
            }
            //*************** PortSetup

            string filepath = clsGlobal.InstalledDirectory + "\\scripts\\resetAutonomousHot.py";

            //** Run the test script
            string[] paths = filepath.Split(';');
            if (!bSetupError)
            {
                // filepath may hold several ';'-separated scripts, which run in order. Each has a
                // trailing '\n' and then a trailing '\r' trimmed, so "a.py\r\n" becomes "a.py".
                foreach (string path in paths)
                {
                    clsGlobal.TestScriptPath = path.TrimEnd('\n');
                    clsGlobal.TestScriptPath = clsGlobal.TestScriptPath.TrimEnd('\r');
                    try
                    {
                        objfrmPython.ExecuteFile(clsGlobal.TestScriptPath, new string[] { "" }, false);
                    }
                    catch (SyntaxErrorException e)
                    {
                        objfrmPython.WriteLine("Syntax exception:");
                        objfrmPython.WriteLine(string.Format("{0}:{1}:{2}", e.SourcePath, e.Line, e.Message));
                        // Any error of a test script, or its exit, ends the test scripts; cleanup still runs.
                        break;
                    }
                    catch (SystemExitException e)
                    {
                        // A script's sys.exit ends the test loop; a non-null exit code is written
                        // to the Python window.
                        Object exitCode;
                        e.GetExitCode(out exitCode);
                        if (exitCode != null)
                        {
                            objfrmPython.WriteLine("Syntax exception:");
                            objfrmPython.WriteLine(exitCode.ToString());
                        }
                        break;
                    }
                    catch (Exception e)
                    {
                        objfrmPython.WriteLine(e.Message);
                        break;
                    }
                    // Waits for the script to report completion, sleeping 150 ms per check while
                    // AbortSingle is false.
                    while (!clsGlobal.ScriptDone)
                    {
                        if (!clsGlobal.AbortSingle)
                        {
                            try
                            {
                                Thread.Sleep(150); //give the script time to start and finish
                            }
                            catch
                            {
                            }
                        }
                    }

                    // Abort skips any remaining scripts and goes straight to cleanup.
                    if (clsGlobal.Abort)
                    {
                        break;
                    }
                }
            }

            //*** Cleanup
            try
            {
                string cleanupPath;
                cleanupPath = clsGlobal.InstalledDirectory + "\\scripts\\core\\cleanup.py";
                // Errors from the cleanup script are swallowed, so CommWinRef is still cleared.
                objfrmPython.ExecuteFile(cleanupPath, new string[] { "" }, false);
            }
            catch
            {
            }

            clsGlobal.CommWinRef.Clear();
        }
        /// <summary>
        /// Shows the form and a Python window, then starts testApp on a foreground thread. Being a
        /// foreground thread, it keeps the process alive until the scripts finish, even after the
        /// form closes.
        /// </summary>
        static void runApp()
        {
            clsGlobal.g_objfrmMDIMain.Show();
            clsGlobal.g_objfrmMDIMain.CreatePythonWindow();
            ThreadStart childMain = new ThreadStart(testApp);
            Thread TestThread = new Thread(childMain);

            TestThread.Start();
        }
    }
}
