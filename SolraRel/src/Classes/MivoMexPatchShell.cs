/*
 * Runs a patch load and reports its progress to a Windows Forms window through the OnProgress
 * event. In SPI input mode, ProcessPatch loads the patch in-process while console output is
 * captured to a log file. Otherwise an external tool is started, and each line it prints is parsed
 * into a progress text, a percentage and a summary result. Those three values live in fields that
 * the getters read and that every raised event passes, and events are marshalled onto the form's
 * thread with Invoke. Callers poll IsFinished, may call Kill, and call Dispose to release the
 * process.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using SolraRel.General;
using System.IO;
using CommonClassLibrary;
using SolraRel.Messages.OSP;
using SolraRel.Communication;
using FTD2XX_NET;
using System.Globalization;
using System.Text.RegularExpressions;

namespace SolraRel.Classes
{
    class MivoMexPatchShell : IDisposable
    {
        public enum SummaryResult
        {
            InProgress,
            Success,
            Failure
        }

        private const string PATCH_SUMMARY = "Summary:";

        public delegate void OnProgressEvent(string text, int progressPersent, SummaryResult summaryResult);

        public event OnProgressEvent OnProgress;

        Process _process;
        CommunicationManager Singlecomm;
        private string _fileName;
        private string _port;
        private string _baudRate;
        private System.Windows.Forms.Form _form;
        Regex _percentRegex = new Regex(@"(\d+)\s*%");
        Regex _summaryRegex = new Regex(@"" + @"Summary:\s*(\d+)\s*SUCCESS -*,\s*(\d+)\s*FAILURE -*");
        string progressText = string.Empty;
        int progressPercent;
        SummaryResult summaryResult;

        public MivoMexPatchShell(System.Windows.Forms.Form form, CommunicationManager comm, String fileName, string port, string baudRate)
        {
            _form = form;
            _fileName = fileName;
            _port = port;
            _baudRate = baudRate;
            Singlecomm = comm;
        }

        public SummaryResult GetSummaryResult()
        {
            return summaryResult;
        }

        public string GetStatus()
        {
            return progressText;
        }

        public int GetProgressPercent()
        {
            return progressPercent;
        }

        /// <summary>
        /// Turns one line of tool output into progress state. A line holding "Summary:" ends the
        /// run. If it also contains FAILURE it is reported as failure even when SUCCESS appears
        /// too, because FAILURE is checked first. Any other line advances the percentage by one and
        /// stops at 80, so a long run creeps toward 80 and only a SUCCESS summary jumps to 100.
        /// </summary>
        private void ProcessDataReceived(string data)
        {
            // Every line first resets the result, so a final state holds only while the summary is
            // the last line processed.
            summaryResult = SummaryResult.InProgress;
            if (data.Contains(PATCH_SUMMARY))
            {
                if (data.Contains("FAILURE"))
                {
                    string leftMost = PATCH_SUMMARY;
                    // Cuts a fixed eight characters off the front, which matches the prefix when
                    // the line starts with it: "Summary: 0 SUCCESS, 1 FAILURE" leaves " 0 SUCCESS,
                    // 1 FAILURE".
                    progressText = data.Substring(leftMost.Length);
                    summaryResult = SummaryResult.Failure;
                }
                else if (data.Contains("SUCCESS"))
                {
                    summaryResult = SummaryResult.Success;
                    progressPercent = 100;
                }
            }
            else
            {
                if (progressPercent < 80)
                {
                    progressPercent++;
                }
            }
            // Output events arrive off the UI thread, so the handler is run on the form's thread
            // through Invoke, which waits until it returns.
            if(OnProgress != null)
                _form.Invoke((EventHandler)((a, b) => OnProgress(progressText, progressPercent, summaryResult)));
            
        }

        /// <summary>
        /// The SPI branch runs the whole load before returning. The other branch returns once the
        /// tool has started, and progress then arrives through the output handler.
        /// </summary>
        public void RunToolAsync(bool write=true)
        {
            progressPercent = 0;

            if (CommonClass.InputDeviceModes.SPI == Singlecomm.InputDeviceMode)
            {
                // Patching for SPI device

                const string patchFilePath = @"PatchLoadSPI.txt";
                progressPercent = 40;
                _form.Invoke((EventHandler)((a, b) => OnProgress(progressText, progressPercent, summaryResult)));

                ProcessPatch.comm = Singlecomm;
                // Console output written by ProcessPatch during the load goes into this file. The
                // previous writer is saved so that both outcomes can put it back.
                FileStream fstream = new FileStream(patchFilePath, FileMode.Create); 
                TextWriter tmp = Console.Out;
                StreamWriter sw = new StreamWriter(fstream);
                Console.SetOut(sw);
                if(ProcessPatch.ProcessPatchFile(_fileName) == -1)
                // Load the patch
                {
                    sw.Close();
                    Console.SetOut(tmp);
                    // The millisecond digits at positions 9 to 11 of "HH:mm:ss.fff" name the error
                    // log, e.g. "14:03:07.123" gives PatchLoadSPI_Error123.log.
                    string time = DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture);

                    File.Move(patchFilePath, "PatchLoadSPI_Error" + time.Substring(9, 3) + ".log");
                    MessageBox.Show("Failed to load the patch " + _fileName + "\n Check log file for more details. Please try again!", "Patch Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    summaryResult = SummaryResult.Failure;
                }
                else
                {
                    sw.Close();
                    Console.SetOut(tmp);
                    summaryResult = SummaryResult.Success;

                }
                progressPercent = 100;

                _form.Invoke((EventHandler)((a, b) => OnProgress(progressText, progressPercent, summaryResult)));
          }
          else
          {
             const string toolName = "PatchMgr.exe";
             // The tool and its inputConfig.txt are looked up in a SupportApps folder beside the
             // folder holding the running executable, and that folder is also the tool's working
             // directory.
             string patchFilePath = Path.GetDirectoryName(Application.ExecutablePath) + @"\..\SupportApps";
             

            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = patchFilePath + @"\" +  toolName ;
            processStartInfo.WorkingDirectory = patchFilePath;
                                                                    
            processStartInfo.Arguments = "\"" + patchFilePath + @"\inputConfig.txt" + "\"";
            

            processStartInfo.CreateNoWindow = true;
            processStartInfo.UseShellExecute = false;
            // Redirected output with UseShellExecute off is what lets BeginOutputReadLine deliver
            // lines to OnPatchOutputDataReceived.
            processStartInfo.RedirectStandardOutput = true;
            
            _process = new Process();
            _process.EnableRaisingEvents = true;
			_process.StartInfo = processStartInfo;
            _process.OutputDataReceived += OnPatchOutputDataReceived;
            _process.Start();
            _process.BeginOutputReadLine();
          }
        }

        private void OnPatchOutputDataReceived(object sendingProcess, DataReceivedEventArgs outLine)
        {
            // Null or empty lines, including the null sent when the output stream closes, are
            // dropped before parsing.
            if (string.IsNullOrEmpty(outLine.Data))
            {
                return;
            }
            ProcessDataReceived(outLine.Data);
            return;
        }

        public bool IsFinished()
        {
            // Having no process counts as finished, which covers the SPI path and a disposed
            // shell.
            return (_process == null || _process.HasExited);
        }

        public void Kill()
        {
            if (_process != null && !_process.HasExited)
            {
                _process.Kill();
            }
        }

        public void Dispose()
        {
            if (_process != null)
            {
                // Close releases the process handle without stopping the tool; call Kill first to
                // end a running tool.
                _process.Close();
                _process = null;
            }
        }

        public bool IsDisposed()
        {
            // Also true before RunToolAsync has started a process and after an SPI run.
            return _process == null;
        }
    }
}
