/*
 * Runs the SiRFCGT.exe tool from the SupportApps folder under the configured InstalledDirectory
 * setting, passing the input file and the config file as quoted arguments. Each line the tool
 * writes to standard output goes to cgtRun.log beside the input file and is also gathered into
 * errorString. The call succeeds only if that output contains "CCK build generated successfully".
 * The process's current directory is switched to the tool folder during the run and set back
 * afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Configuration;
using SolraRel.Communication;
using SolraRel.General;
using SolraRel.Utilities;

namespace SolraRel.Classes
{
    class CGTToolShell
    {
        /// <summary>
        /// Returns false with an empty errorString for an empty input path. Returns false with a
        /// message if the tool folder is missing.
        /// </summary>
        public static bool CreateImage(string str_sFilePath, string str_cfgFilePath, out string errorString)
        {
            errorString = string.Empty;
            if (str_sFilePath == string.Empty)
                return false;

            string sLogFileName = System.IO.Path.GetDirectoryName(str_sFilePath) + "\\cgtRun.log";
            string Dir = ConfigurationManager.AppSettings["InstalledDirectory"] + "\\SupportApps\\";
            // check Dir
            if (!Directory.Exists(Dir))
            {
                errorString = "Cannot find directory " + Dir + ".";
                return false;
            }

            string cmdName = "SiRFCGT.exe";


            // change current directory
            string cDir = Directory.GetCurrentDirectory();
            // Done before the start so that the bare executable name in FileName can be found in
            // the tool folder. The previous directory is kept in cDir and restored after the run.
            Directory.SetCurrentDirectory(Dir);
            string str = cmdName + " \"" + str_sFilePath + "\" \"" + str_cfgFilePath + "\"";

            // Opens the log with the default overwrite mode, so each run replaces the previous
            // cgtRun.log.
            StreamWriter sw = new StreamWriter(sLogFileName);

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = cmdName;
            startInfo.Arguments = " \"" + str_sFilePath + "\" \"" + str_cfgFilePath + "\"";
            startInfo.UseShellExecute = false;//Don't UseShellExecute;
            // Output is redirected so it can be read line by line below. UseShellExecute must be
            // false for that redirection.
            startInfo.RedirectStandardOutput = true;
            int iSt = System.Environment.TickCount;
            StringBuilder sOutPut = new StringBuilder();
            using (Process proc = System.Diagnostics.Process.Start(startInfo))
            {
                using (StreamReader sr = proc.StandardOutput)
                {
                    for (String s = sr.ReadLine(); s != null; s = sr.ReadLine())
                    {
                        sw.WriteLine(s);
                        // The time is checked only as each line arrives. After 900 seconds, the
                        // line that crosses the limit is logged but not added to sOutPut, and
                        // reading stops.
                        double elapsedTime = (Environment.TickCount - iSt) / 1000.0;
                        if (elapsedTime > 900)
                        {
                            break;
                        }
                        // Lines are appended with no separator, so errorString becomes one run-on
                        // string.
                        sOutPut.Append(s);
                    }
                    sr.Close();
                    sw.Close();
                }
                sysCmdExec.CloseWinByProcId(proc.Id);
                proc.Close();
            }

            Directory.SetCurrentDirectory(cDir);
            if (sOutPut.Length > 0) {
                errorString = sOutPut.ToString();
            }
            // Case-sensitive substring test on the collected output; no output at all means
            // failure.
            bool bRet = errorString.IndexOf("CCK build generated successfully") >= 0;
            if (!bRet) {
                // On failure the argument string is appended so the message shows which files were
                // passed.
                errorString = errorString + "\nAgrs: " + startInfo.Arguments;
            }
            return bRet;
        }
    }
}
