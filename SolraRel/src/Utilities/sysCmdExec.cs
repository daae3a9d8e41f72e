using System;
using System.Diagnostics;

namespace SolraRel.Utilities
{
    /// <summary>
    /// Starts command files in a window of their own and closes such windows again.
    /// </summary>
    public static class sysCmdExec
    {
        /// <summary>
        /// Runs cmdFile (a batch file or command line) in a new command window in the current
        /// directory, without waiting for it. Returns the window's process, or null if it could
        /// not be started.
        /// </summary>
        public static Process OpenWin(string cmdFile)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo("cmd.exe", "/c " + cmdFile);
                startInfo.UseShellExecute = true;
                startInfo.WindowStyle = ProcessWindowStyle.Normal;
                startInfo.WorkingDirectory = Environment.CurrentDirectory;
                return Process.Start(startInfo);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Ends the process with id procId and the processes it started, if it still runs.
        /// </summary>
        public static void CloseWinByProcId(int procId)
        {
            try
            {
                Process proc = Process.GetProcessById(procId);
                if (proc.HasExited)
                    return;
                try
                {
                    // taskkill ends the command window together with what it started.
                    Process killer = Process.Start(new ProcessStartInfo("taskkill", "/T /F /PID " + procId) { UseShellExecute = false, CreateNoWindow = true });
                    if (killer != null)
                        killer.WaitForExit(5000);
                }
                catch (Exception)
                {
                }
                if (!proc.HasExited)
                    proc.Kill();
            }
            catch (Exception)
            {
                // No such process: it has ended already.
            }
        }
    }
}
