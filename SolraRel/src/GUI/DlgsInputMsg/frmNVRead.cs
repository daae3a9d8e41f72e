/*
 * Shows the NV settings listed in an INI-style config file and checks them against values read
 * from the device through `comm`. On load, the grid is filled from a default config file with no
 * device access. Read and Write clear the grid, then run on a background task while the UI thread
 * pumps messages; the five action buttons stay disabled until the task completes. Read compares
 * each key's config value with the device value row by row. Write reloads the grid from the file
 * and passes the same file to `comm` to write. Offline, Reset and ADB sync are single commands.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Speech.Synthesis;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.Configuration;
using SolraRel.General;


namespace SolraRel.GUI.DlgsInputMsg
{
    public partial class frmNVRead : Form
    {
        /// <summary>
        /// Must be assigned by the caller before use. While it is null, Read and Write show an
        /// error box, and Offline, Reset and ADB sync do nothing.
        /// </summary>
        public CommunicationManager comm;
        /// <summary>
        /// Path that Read and Write use. Only the Load handler and a confirmed Browse change it, so
        /// text typed into the path box is not picked up.
        /// </summary>
        string strIniFile = String.Empty;
        public frmNVRead()
        {
            InitializeComponent();
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            // A full file path is passed as the initial directory of the dialog.
            this.FileBrowser(strIniFile);
        }

        public void FileBrowser(string initialDir)
        {
            //Create an instance of the OpenFileDialog
            OpenFileDialog fileDlg = new OpenFileDialog();

            //Set the dialog's title
            fileDlg.Title = "File Locator";

            //Set the directory where to be opened intialually
            //if the directory doesn't exist the default directory will be used
            fileDlg.InitialDirectory = initialDir;

            //Filter for all the files
            fileDlg.Filter = "All files (*.*)|*.*";

            //Re store the current directory after opening the file dialog
            fileDlg.RestoreDirectory = true;

            //Show the dialog box
            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                // Only confirming with OK changes the path. The grid keeps its current rows until
                // Read or Write is pressed.
                NVSettingsDirFileVal.Text = fileDlg.FileName;

                // Remember the last file opened.
                strIniFile = fileDlg.FileName;
                toolStripStatusLabel1.Text = "Read " + fileDlg.SafeFileName; 
            }
        }


        private void frmNVRead_Load(object sender, EventArgs e)
        {
            // Default config is `Config\QDRNVSettings.cfg` under the installed directory, shown in
            // the box and kept in `strIniFile`.
            NVSettingsDirFileVal.Text = clsGlobal.InstalledDirectory + @"\Config\QDRNVSettings.cfg";
            toolStripStatusLabel1.Text = "Read " + "QDRNVSettings.cfg";
            strIniFile = clsGlobal.InstalledDirectory + @"\Config\QDRNVSettings.cfg";
            // Fills the name, config and hex columns only. The device columns stay empty until
            // Read.
            LoadFromConfig(strIniFile);
        }

        /// <summary>
        /// Read NV params from provided file
        /// </summary>
        public bool ReadFromConfig(string NVSettingsFile)
        {
            // Ends true only when row 0 matched and no later compared row failed; a later match
            // never sets it back to true. If the first key has an empty value, no row 0 check runs
            // and the result stays false.
            bool res = false;
            try
            {
                if (File.Exists(NVSettingsFile))
                {
                    IniHelper ini = new IniHelper(NVSettingsFile);
                    List<string> NVNames = ini.GetKeys("NV");

                    // A file with no keys under the `NV` section gets a message and no rows.
                    if (NVNames.Count == 0)
                    {
                        MessageBox.Show("Please provide a right QDRNVSettings.cfg file");
                    }
                    else
                    {
                        foreach (string NVPram in NVNames)
                        {
                            // Keys containing `#` are skipped and get no grid row.
                            if (NVPram.Contains("#") == false)
                            {
                                // This method runs on a background task, so every grid change goes
                                // through `Invoke`. Here `Invoke` returns the new row index to
                                // this thread.
                                int iRow = (int)NVdataGridView.Invoke(new Func<int>(() => NVdataGridView.Rows.Add()));

                                NVdataGridView.Invoke(new Action(() => NVdataGridView.Rows[iRow].Cells[0].Value = NVPram));

                                // An absent key yields the empty default and is read with a
                                // 1024-character limit.
                                string NVPramVal = ini.GetIniFileString("NV", NVPram, String.Empty, 1024);

                                // A key with an empty value keeps a row with just its name and is
                                // not sent to the device.
                                if (NVPramVal.Length != 0)
                                {
                                    string sHex = string.Empty;
                                    int iGetVal = 0;

                                    // if already it is Hex then just copy the val
                                    if (NVPramVal.StartsWith("0x"))
                                    {
                                        // Parses a hex value, for example `0x1F`, to 31. The hex
                                        // text stays as written, and the config column shows `31`.
                                        sHex = NVPramVal;
                                        iGetVal = Convert.ToInt32(NVPramVal, 16);
                                        NVPramVal = iGetVal.ToString();
                                    }
                                    else
                                    {
                                        // A decimal value is formatted as at least two hex digits,
                                        // for example 10 gives `0x0A` and 300 gives `0x12C`. Text
                                        // that is not a number throws here and lands in the catch
                                        // below.
                                        iGetVal = Convert.ToInt32(NVPramVal);
                                        sHex = string.Format("0x{0:X2}", iGetVal);
                                    }


                                    NVdataGridView.Invoke(new Action(() =>
                                    {
                                        NVdataGridView.Rows[iRow].Cells[1].Value = NVPramVal;
                                        NVdataGridView.Rows[iRow].Cells[2].Value = sHex; // hex value
                                    }));

                                    // Starts at -1 so that a call that does not set the value
                                    // cannot match a non-negative config value.
                                    int IReadval = -1;
                                    bool IsActiveFrame = comm.ReadNVSetting(NVPram, ref IReadval);

                                    // A row passes only when the device call returns true and its
                                    // value equals the config value. A different device value is
                                    // shown as `NA`, not as the number read.
                                    if (IsActiveFrame && IReadval == iGetVal)
                                    {
                                        NVdataGridView.Invoke(new Action(() =>
                                        {
                                            NVdataGridView.Rows[iRow].Cells[3].Value = IReadval.ToString();
                                            NVdataGridView.Rows[iRow].Cells[4].Value = CheckState.Checked;
                                        }));
                                        // Only the first row can set the result to true; see the
                                        // rule on `res` above.
                                        if (iRow == 0) res = true;
                                    }
                                    else
                                    {
                                        NVdataGridView.Invoke(new Action(() =>
                                        {
                                            NVdataGridView.Rows[iRow].Cells[3].Value = "NA";
                                            NVdataGridView.Rows[iRow].Cells[4].Value = CheckState.Indeterminate;
                                        }));
                                        res = false;
                                    }

                                    // Pauses 50 ms after each compared key, so 20 keys add at
                                    // least one second to a Read.
                                    Thread.Sleep(50);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A missing file shows a message and returns false, and the grid stays empty.
                    MessageBox.Show(NVSettingsFile + " does not exists!");
                }

            }
            catch (Exception ee)
            {
                // Any exception stops the loop at the current key. Rows added so far remain, and
                // the result as set so far is returned.
                MessageBox.Show("Error while wrting the NV params : " + ee.Message);
            }

            return res;
        }

        /// <summary>
        /// Read NV params from provided file
        /// </summary>
        public bool LoadFromConfig(string NVSettingsFile)
        {
            // Uses the same parsing as `ReadFromConfig` but touches the grid directly, so it must
            // run on the UI thread: from the Load handler, or through `Invoke` during Write.
            bool res = false;
            try
            {
                if (File.Exists(NVSettingsFile))
                {
                    IniHelper ini = new IniHelper(NVSettingsFile);
                    List<string> NVNames = ini.GetKeys("NV");

                    if (NVNames.Count == 0)
                    {
                        MessageBox.Show("Please provide a right QDRNVSettings.cfg file");
                    }
                    else
                    {
                        foreach (string NVPram in NVNames)
                        {
                            if (NVPram.Contains("#") == false)
                            {
                                // Rows are appended, so callers clear the grid first to avoid
                                // duplicates.
                                int iRow = NVdataGridView.Rows.Add();

                                NVdataGridView.Rows[iRow].Cells[0].Value = NVPram;

                                string NVPramVal = ini.GetIniFileString("NV", NVPram, String.Empty, 1024);

                                if (NVPramVal.Length != 0)
                                {
                                    string sHex = string.Empty;
                                    int iGetVal = 0;

                                    // if already it is Hex then just copy the val
                                    if (NVPramVal.StartsWith("0x"))
                                    {
                                        sHex = NVPramVal;
                                        iGetVal = Convert.ToInt32(NVPramVal, 16);
                                        NVPramVal = iGetVal.ToString();
                                    }
                                    else
                                    {
                                        iGetVal = Convert.ToInt32(NVPramVal);
                                        sHex = string.Format("0x{0:X2}", iGetVal);
                                    }


                                    // Columns 3 and 4 (device value and status) are left empty
                                    // here.
                                    NVdataGridView.Rows[iRow].Cells[1].Value = NVPramVal;
                                    NVdataGridView.Rows[iRow].Cells[2].Value = sHex; // hex value

                                }
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
            }

            // Exceptions are swallowed with no message, leaving any rows added before the failing
            // key.
            return res;
        }
        private void ReadButton_Click(object sender, EventArgs e)
        {
            EnableDisableButtons(false);
            try
            {
                // Both a `comm` object and a non-blank path are needed. Otherwise one message
                // covers both cases.
                if (comm != null && !String.IsNullOrWhiteSpace(strIniFile))
                {
                    // Cleared so that `ReadFromConfig` fills from row 0, which its result rule
                    // depends on.
                    NVdataGridView.Rows.Clear();
                    toolStripStatusLabel1.Text = "Reading NV settings.";
                    toolStripProgressBar1.Style = ProgressBarStyle.Marquee;
                    toolStripProgressBar1.MarqueeAnimationSpeed = 30;

                    // The device reads run off the UI thread. The speech and the message boxes in
                    // this task also run on that background thread.
                    Task task = Task.Factory.StartNew(
                 () =>
                 {
                     if (ReadFromConfig(strIniFile))
                     {
                         Invoke(new Action(() => toolStripStatusLabel1.Text = "NV settings read successfully."));
                         using (SpeechSynthesizer speechSynthesizer = new SpeechSynthesizer())
                         {
                             // `Speak` blocks until the phrase finishes, so the message box
                             // appears afterwards.
                             speechSynthesizer.Speak("N V Read Success");
                         }
                         MessageBox.Show("NV settings read successfully.", "QDR NV settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
                     }
                     else
                     {
                         Invoke(new Action(() => toolStripStatusLabel1.Text = "One or more NV Read failed."));
                         using (SpeechSynthesizer speechSynthesizer = new SpeechSynthesizer())
                         {
                             speechSynthesizer.Speak("N V Read Fails");
                         }
                         MessageBox.Show("One or more NV Read failed", "QDR NV settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                     }
                 });

                    // Waiting with `Wait()` would block the UI thread, so the `Invoke` calls made
                    // by the task could never run. Pumping messages with `DoEvents` lets them
                    // complete. The loop also lasts until the result message box is closed.
                    while (!task.IsCompleted)
                    {
                        Application.DoEvents();
                    }
                    
                    // Stops the marquee animation once the task has finished.
                    toolStripProgressBar1.Style = ProgressBarStyle.Continuous;
                    toolStripProgressBar1.MarqueeAnimationSpeed = 0;
                }
                else
                {
                    MessageBox.Show("QDR device not present or File is empty!", "QDR NV settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("NV Read failed with " + ex.Message);
            }
            // Runs after both success and a caught exception, because the catch does not rethrow.
            EnableDisableButtons(true);
        }

        private void AdbSyncButton_Click(object sender, EventArgs e)
        {
            EnableDisableButtons(false);
            try
            {
                // Requires `comm` to be set, although the command itself runs through `cmd.exe`
                // and not through `comm`.
                if (comm != null)
                {
                    ProcessStartInfo processStartInfo = new ProcessStartInfo("CMD.exe", "/c adb shell sync");
                    processStartInfo.UseShellExecute = false;
                    processStartInfo.RedirectStandardInput = true;
                    processStartInfo.RedirectStandardOutput = true;
                    processStartInfo.CreateNoWindow = true;

                    Process process;
                    process = new Process();
                    process.StartInfo = processStartInfo;

                    process.Start();
                    // Blocks the UI thread until `adb` exits. The success message is shown
                    // whatever the exit code.
                    process.WaitForExit();
                    MessageBox.Show("ADB shell synced");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ADB shell sync failed with " + ex.Message);
            }
            EnableDisableButtons(true);
        }

        private void OfflineButton_Click(object sender, EventArgs e)
        {
            EnableDisableButtons(false);
            if (comm != null)
            {
                // A message appears only on a true result; a false result closes silently.
                if (comm.QDROffline())
                {
                    MessageBox.Show("Device is Offline");
                }
            }
            EnableDisableButtons(true);
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            EnableDisableButtons(false);
            if (comm != null)
            {
                // As with Offline, only a true result produces a message.
                if (comm.QDRReset())
                {
                    MessageBox.Show("Device is Reset");
                }
            }
            EnableDisableButtons(true);
        }

        private void WriteButton_Click(object sender, EventArgs e)
        {
            EnableDisableButtons(false);
            try
            {
                if (comm != null && !String.IsNullOrWhiteSpace(strIniFile))
                {
                    // Cleared because `LoadFromConfig` appends rows.
                    NVdataGridView.Rows.Clear();
                    toolStripStatusLabel1.Text = "Writing NV settings.";
                    toolStripProgressBar1.Style = ProgressBarStyle.Marquee;
                    toolStripProgressBar1.MarqueeAnimationSpeed = 30;

                    Task task = Task.Factory.StartNew(
                 () =>
                 {
                     // Runs on the UI thread, because `LoadFromConfig` changes the grid directly,
                     // and finishes before the write starts. The grid shows file values only; no
                     // device values are read back.
                     Invoke(new Action(() => LoadFromConfig(strIniFile)));
                     // The whole file path is passed to `comm`, which does the writing. The grid
                     // is not used as input.
                     if (comm.WriteNVSettings(strIniFile))
                     {
                         Invoke(new Action(() => toolStripStatusLabel1.Text = "Wrote NV settings successfully."));
                         using (SpeechSynthesizer speechSynthesizer = new SpeechSynthesizer())
                         {
                             speechSynthesizer.Speak("N V Write Success");
                         }
                         MessageBox.Show("Wrote NV settings successfully.", "QDR NV settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
                     }
                     else
                     {
                         using (SpeechSynthesizer speechSynthesizer = new SpeechSynthesizer())
                         {
                             speechSynthesizer.Speak("N V Write Fails");
                         }
                         MessageBox.Show("One or more NV write failed", "QDR NV settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                     }
                 });

                    while (!task.IsCompleted)
                    {
                        Application.DoEvents();
                    }

                    toolStripProgressBar1.Style = ProgressBarStyle.Continuous;
                    toolStripProgressBar1.MarqueeAnimationSpeed = 0;
                }
                else
                {
                    MessageBox.Show("QDR device not present or File is empty!", "QDR NV settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("NV Write failed with " + ex.Message);
            }
            EnableDisableButtons(true);
        }

        /// <summary>
        /// Browse is not included, so a new file can still be chosen while a Read or Write runs.
        /// </summary>
        private void EnableDisableButtons(bool State)
        {
            AdbSyncButton.Enabled = State;
            ResetButton.Enabled = State;
            OfflineButton.Enabled = State;
            ReadButton.Enabled = State;
            WriteButton.Enabled = State;
        }
    }
}
