using System;
using System.IO;
using System.Windows.Forms;
using CommonClassLibrary;
using SolraRel.Classes;
using SolraRel.Communication;
using SolraRel.General;

namespace SolraRel.GUI.General
{
    /// <summary>
    /// Receiver > Apply Patch: the patch manager loads a patch file into the selected port's
    /// receiver through MivoMexPatchShell; the status bar follows its progress.
    /// </summary>
    public partial class frmMDIMain
    {
        private ToolStripStatusLabel _patchStatus;

        private void applyPatch(PortManager port)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Patch files (*.pd2)|*.pd2|All files (*.*)|*.*";
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            bool wasOpen = port.comm.IsSourceDeviceOpen();
            try
            {
                NewPatchShell(port.comm, dlg.FileName).RunToolAsync();
            }
            catch (Exception ex)
            {
                _conversionProgress.Visible = false;
                if (wasOpen && !port.comm.IsSourceDeviceOpen())
                {
                    port.comm.OpenPort();
                }
                MessageBox.Show(this, "Patch of " + port.comm.PortName + " failed: " + ex.Message, "Patch Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the patch manager's input, SupportApps\inputConfig.txt, as the one line
        /// CommunicationManager.ApplyPatch writes (the patch file with its folder, the tool running
        /// in SupportApps), and makes the shell that runs it, its progress shown in the status bar.
        /// Over UART the tool takes the port: an open port closes until the tool's summary arrives.
        /// </summary>
        internal MivoMexPatchShell NewPatchShell(CommunicationManager comm, string patchFile)
        {
            File.WriteAllText(Path.Combine(Path.Combine(clsGlobal.InstalledDirectory, "SupportApps"), SolraRelConstants.strSiRFROMPatchInputConfig),
                string.Format("UART {0} {1} OSP {1} FALSE {2} Logs.txt", comm.PortName, comm.BaudRate, patchFile) + Environment.NewLine);
            bool reopen = comm.InputDeviceMode != CommonClass.InputDeviceModes.SPI && comm.IsSourceDeviceOpen();
            if (reopen)
            {
                comm.ClosePort();
            }
            if (_patchStatus == null)
            {
                _patchStatus = new ToolStripStatusLabel();
                statusStripMain.Items.Add(_patchStatus);
            }
            _patchStatus.Text = "Patch " + comm.PortName;
            _conversionProgress.Value = 0;
            _conversionProgress.Visible = true;
            MivoMexPatchShell shell = new MivoMexPatchShell(this, comm, patchFile, comm.PortName, comm.BaudRate);
            shell.OnProgress += delegate(string text, int percent, MivoMexPatchShell.SummaryResult result)
            {
                _conversionProgress.Value = percent;
                _patchStatus.Text = "Patch " + comm.PortName + ": " + (result == MivoMexPatchShell.SummaryResult.InProgress ? percent + " %" : result + (text.Length > 0 ? " (" + text.Trim() + ")" : ""));
                if (result != MivoMexPatchShell.SummaryResult.InProgress)
                {
                    _conversionProgress.Visible = false;
                    if (reopen)
                    {
                        comm.OpenPort();
                    }
                }
            };
            return shell;
        }
    }
}
