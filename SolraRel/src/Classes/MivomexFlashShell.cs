/*
 * Launches an external command-line flashing tool as a hidden child process, reads its standard
 * output line by line on a background thread, and turns percentage and summary lines into progress
 * state. Each parsed line updates the shared text, percent and result fields, and OnProgress is
 * then raised on the owning form's thread. A run must be started with RunToolAsync before any
 * progress arrives; meanwhile callers may poll IsFinished, GetStatus, GetProgressPercent and
 * GetSummaryResult. Kill stops a running tool, while Dispose only releases the process object.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SolraRel.Classes
{
    class MivomexFlashShell : IDisposable
    {
        private Process _MivomexFlashprocess;
        private string _fileName;
        private string _port;
        private string _baudRate;
        private Form _form;

        public event OnProgressEvent OnProgress;

        /// <summary>
        /// Captures the first number followed by a percent sign, e.g. "Writing 42 %" yields 42.
        /// </summary>
        private Regex _percentRegex = new Regex(@"(\d+)\s*%");
        /// <summary>
        /// Group 2 holds the failure count: "Summary: 5 success, 0 failure" gives group 2 = "0".
        /// </summary>
        private Regex _summaryRegex = new Regex(@"Summary:\s*(\d+)\s*success.*,\s*(\d+)\s*failure.*");
        private string progressText = string.Empty;

        private int progressPercent;
        private SummaryResult summaryResult;

        public delegate void OnProgressEvent(string text, int progressPersent, MivomexFlashShell.SummaryResult summaryResult);

        public enum SummaryResult
        {
            InProgress,
            Success,
            Failure
        }

        public MivomexFlashShell(Form form, string fileName, string port, string baudRate)
        {
            _form = form;
            _fileName = fileName;
            _port = port;
            _baudRate = baudRate;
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

        private void ProcessDataReceived( string data)
        {
            // A Success or Failure set by a summary line is kept until the next run starts.
            Match match = _percentRegex.Match(data);
            Match matchSummary = _summaryRegex.Match(data);
            // A line matching both patterns is treated as a percent line only, so its summary
            // counts are ignored.
            if (match.Success)
            {
                int value = int.Parse(match.Groups[1].Value);
                progressPercent = value;
            }
            else if (matchSummary.Success)
            {
                int value = int.Parse(matchSummary.Groups[2].Value);
                // Zero failures mark the run a success and force the bar to 100 even if the last
                // percent line showed less; a nonzero count leaves the percent as it was.
                if (value == 0)
                {
                    summaryResult = SummaryResult.Success;
                    progressPercent = 100;
                }
                else
                {
                    summaryResult = SummaryResult.Failure;
                }
            }

            // Summary lines never become status text, so the status keeps the line before them.
            if (!matchSummary.Success)
            {
                progressText = data;
            }

            if (OnProgress != null)
            {
                // Output arrives on a worker thread; BeginInvoke moves the event to the form's
                // thread without blocking the reader. The values are copied now, so the delegate
                // reports this line's state.
                string text = progressText;
                int percent = progressPercent;
                SummaryResult result = summaryResult;
                _form.BeginInvoke((EventHandler)delegate
                 {
                     OnProgress.Invoke(text, percent, result);
                 });
            }
        }

        private void OnOutputDataReceived(object sendingProcess, DataReceivedEventArgs outLine)
        {
            // Null arrives when the output stream closes, and blank lines carry nothing to parse.
            if (string.IsNullOrEmpty(outLine.Data))
            {
                return;
            }

            ProcessDataReceived(outLine.Data);
        }

        public void RunToolAsync(bool write = true, bool bUpdateSegments = true)
        {
            // Reset here so a result from an earlier run does not carry into this one.
            summaryResult = SummaryResult.InProgress;
            string exe = @"MivoMexFlashcl.exe";
            // The tool is looked for in a SupportApps folder one level above the application's own
            // directory.
            string exeDir = Path.GetDirectoryName(Application.ExecutablePath) + @"\..\SupportApps";

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = (exeDir + @"\" + exe);
            startInfo.WorkingDirectory = exeDir;
            // The file name is quoted so a path with spaces stays one argument; the switches below
            // are appended only when their condition holds.
            startInfo.Arguments = "\""+_fileName + "\" -l " + _port + " -hd -xa";
            if (!write)
            {
                startInfo.Arguments += " -rw";
            }
            if (!bUpdateSegments)
            {
                startInfo.Arguments += " -e";
            }
            if (!string.IsNullOrEmpty(_baudRate))
            {
                startInfo.Arguments += " -b " + _baudRate;
            }

            startInfo.CreateNoWindow = true;
            // UseShellExecute must be false for standard output to be redirected.
            startInfo.UseShellExecute = false;

            startInfo.RedirectStandardOutput = true;
            _MivomexFlashprocess = new Process();
            _MivomexFlashprocess.EnableRaisingEvents = true;
            _MivomexFlashprocess.OutputDataReceived += new DataReceivedEventHandler(OnOutputDataReceived);
            _MivomexFlashprocess.StartInfo = startInfo;
            _MivomexFlashprocess.Start();

            // From here each output line triggers OnOutputDataReceived on a pool thread.
            _MivomexFlashprocess.BeginOutputReadLine();
        }

        public bool IsFinished()
        {
            // True before any run has started as well as after the tool exits.
            if (_MivomexFlashprocess == null || _MivomexFlashprocess.HasExited)
            {
                return true;
            }

            return false;
        }

        public void Kill()
        {
            if (_MivomexFlashprocess != null && !_MivomexFlashprocess.HasExited)
            {
                _MivomexFlashprocess.Kill();
            }
        }

        #region IDisposable Support
        private bool disposed = false; // To detect redundant calls

        // Protected implementation of Dispose pattern. 
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                if (_MivomexFlashprocess != null)
                {
                    // Close frees the process resources but does not end a running tool; call Kill
                    // first to stop it.
                    _MivomexFlashprocess.Close();
                    _MivomexFlashprocess = null;
                }
            }

            disposed = true;
        }

        public bool IsDisposed()
        {
            return _MivomexFlashprocess == null;
        }
        ~MivomexFlashShell()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
