/*
 * Runs the program's flash shell class, reached by name through StandIns, against the real flash
 * tool. RunShell starts a write and, if the shell cannot start the tool itself, starts it from the
 * built SupportApps folder. It then polls the summary result and records each distinct progress
 * value. One test expects a random binary image to reach Success with strictly rising progress.
 * The other expects a malformed S-record file to end in Failure, carrying the tool's error text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;
using static SolraRel.Tests.App.Stubs.StandIns;

namespace SolraRel.Tests.App.Stubs
{
    public class FlashToolStandInTests
    {
        /// <summary>
        /// Runs MivomexFlashShell as the firmware update screen does by default (write, whole chip
        /// erased) and polls it until its result is in; returns the progress values seen meanwhile.
        /// </summary>
        static List<int> RunShell(object shell)
        {
            try
            {
                // Call invokes the method by reflection, so a failed process start arrives as a
                // TargetInvocationException with a Win32Exception inside. The filter below catches
                // exactly that case.
                Call(shell, "RunToolAsync", true, false);
            }
            catch (TargetInvocationException e) when (e.InnerException is Win32Exception)
            {
                // The shell looks for the tool beside the running exe, here the test host, which has
                // no SupportApps: its process, with the shell's own arguments and output handler, is
                // started from the SupportApps the build fills.
                Process process = (Process)shell.GetType().GetField("_MivomexFlashprocess", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shell);
                process.StartInfo.FileName = SupportApp("MivoMexFlashcl.exe");
                process.StartInfo.WorkingDirectory = Path.GetDirectoryName(process.StartInfo.FileName);
                process.Start();
                // Without BeginOutputReadLine the process's output event never fires, so the shell
                // would read no progress or status from the tool.
                process.BeginOutputReadLine();
            }

            List<int> seen = new List<int>();
            // The deadline keeps a tool that never ends from hanging the test. When it passes, the
            // loop stops and the caller's result assertions fail instead.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (Call(shell, "GetSummaryResult").ToString() == "InProgress" && DateTime.Now < end)
            {
                int percent = (int)Call(shell, "GetProgressPercent");
                // Only changes are kept: polls of 0, 0, 12, 12, 40 give 0, 12, 40. This is what
                // lets the success test demand strictly rising values.
                if (seen.Count == 0 || seen[seen.Count - 1] != percent)
                    seen.Add(percent);
                Thread.Sleep(5);
            }
            return seen;
        }

        [Fact]
        public void FlashShell_FollowsTheToolsProgressToSuccess()
        {
            string image = Path.Combine(Path.GetTempPath(), "flash-standin-test.bin");
            byte[] data = new byte[16 * 1024];
            new Random(1).NextBytes(data);
            File.WriteAllBytes(image, data);
            object shell = Create("SolraRel.Classes.MivomexFlashShell", null, image, "97", "115200");

            List<int> seen = RunShell(shell);

            Assert.Equal("Success", Call(shell, "GetSummaryResult").ToString());
            Assert.Equal(100, (int)Call(shell, "GetProgressPercent"));
            Assert.StartsWith("Verify OK", (string)Call(shell, "GetStatus"));
            Assert.Contains(seen, p => p > 0 && p < 100);
            for (int i = 1; i < seen.Count; i++)
                Assert.True(seen[i] > seen[i - 1], string.Join(",", seen));
            ((IDisposable)shell).Dispose();
        }

        [Fact]
        public void FlashShell_ReportsTheToolsFailureAndItsReason()
        {
            string image = Path.Combine(Path.GetTempPath(), "flash-standin-test.s");
            // The test expects the tool to reject the second record with a checksum error, which
            // the shell reports unchanged as its status.
            File.WriteAllText(image, "S00600004844521B\r\nS1130000285F245F2212226A000424290008237C00\r\n");
            object shell = Create("SolraRel.Classes.MivomexFlashShell", null, image, "97", "115200");

            RunShell(shell);

            Assert.Equal("Failure", Call(shell, "GetSummaryResult").ToString());
            Assert.Equal("Error: bad checksum in S-record line 2", (string)Call(shell, "GetStatus"));
            Assert.Equal(0, (int)Call(shell, "GetProgressPercent"));
            ((IDisposable)shell).Dispose();
        }
    }
}
