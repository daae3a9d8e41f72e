/*
 * A wizard dialog that picks a receiver settings profile (a .cfg file in the profiles directory)
 * and burns it into the receiver's firmware over a COM port. Users who are not marketing users go
 * from the profile list (page 0) to the image choice (page 1), then to the progress page (page 2).
 * Marketing users start on either the profile list or the source-image page (page 4), depending on
 * the updateReceiver flag that ShowForm stores in static state. An update can read the current
 * image from the receiver, then runs the CGT tool to apply the profile, then writes the resulting
 * image back. Each flash step polls a MivomexFlashShell held in _process, which CanClose also
 * reads so that closing or cancelling can interrupt a running step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Common;
using SolraRel.Classes;
using SolraRel.General;
using System.Text.RegularExpressions;

namespace SolraRel.GUI
{
    public partial class frmReceiverUpdateSettings : Form
    {
        public frmReceiverUpdateSettings()
        {
            // The designer leaves rbCurrent checked, so calling the radio handler here disables
            // the image path box and its browse button from the start. Passing null to
            // UpdateProfiles loads the list without selecting any profile.
            InitializeComponent();
            rbCurrent_Click(null,null);
            UpdateProfiles(null, null);
        }

        #region Static methods

        /// <summary>
        /// Entry point for the dialog. The static flags are reset before any early return, so
        /// callers reading CancelAct afterwards never see a value left over from an earlier run. An
        /// empty port list ends the call with a warning and no dialog is shown.
        /// </summary>
        public static void ShowForm(Form mdiParent, string defaultPort, string baudRate, string receiverName, bool updateReceiver)
        {
            string[] portList = Utils.GetComPortList();
            CancelAct = false;
            updateRx = updateReceiver;
            if (portList.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(mdiParent, "Cannot find any connected receivers.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            frmReceiverUpdateSettings dlg = new frmReceiverUpdateSettings();

            // Only marketing users get a start page chosen here. For anyone else the page control
            // stays at index 0, the profile list, as set in the designer.
            if (clsGlobal.IsAllMarketingUser())
            {
                if (updateReceiver)
                {
                    dlg.pageControl1.SelectedIndex = 0;
                }
                else
                {
                    dlg.pageControl1.SelectedIndex = 4;
                }


            }
            dlg.Owner = mdiParent;
            dlg._baudRate = baudRate;
            dlg._port = defaultPort;

            // The title shows the port string as passed in, for example "COM3", before any
            // trimming or parsing.
            dlg.Text = "Update " + dlg._port + " " + receiverName + " Settings";

            // ShowDialog blocks until RunUpdate or btnCancel_Click sets DialogResult, or until the
            // user closes the window and CanClose allows it.
            dlg.ShowDialog();
            dlg.Close();
        }

        #endregion

        #region Implementation

        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            // The path is copied into tbImage only on OK, so cancelling the file dialog keeps any
            // path typed or picked earlier.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Select Image File";
            dlg.Filter = "bin files (*.bin)|*.bin|s files (*.s)|*.s|pd3 files (*.pd3)|*.pd3|pd2 files (*.pd2)|*.pd2";
            if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            tbImage.Text = dlg.FileName;
        }

        /// <summary>
        /// Both radio buttons share this handler, and the path controls follow rbDifferent.Checked.
        /// Choosing "Use the current image" disables them because the image is then read from the
        /// receiver instead.
        /// </summary>
        private void rbCurrent_Click(object sender, EventArgs e)
        {
            tbImage.Enabled = rbDifferent.Checked;
            btnSelectImage.Enabled = rbDifferent.Checked;
        }

        private string GetProfilesDir()
        {
            // The base directory comes from the InstalledDirectory app setting. Profiles are
            // looked up there as "<name>.cfg".
            return System.Configuration.ConfigurationManager.AppSettings["InstalledDirectory"] + "\\CGTProfiles";

        }
        private string GetUserDataDir()
        {
            // The image read back from the receiver is stored in this folder as CurrentImage.bin,
            // and the CGT tool's output files are written next to it.
            return System.Configuration.ConfigurationManager.AppSettings["InstalledDirectory"] + "\\Config\\UserData";
        }

        /// <summary>
        /// Page indices used by the wizard: 0 is the profile list, 1 is the image choice, 2 is
        /// progress, 3 is the destination image, and 4 is the source image. Each branch validates
        /// the input on the current page before moving on or starting RunUpdate.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (clsGlobal.IsAllMarketingUser())
            {
                switch (pageControl1.SelectedIndex)
                {
                    case 0:
                        if (listProfiles.SelectedItem == null)
                        {
                            System.Windows.Forms.MessageBox.Show("Please select a Profile.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // With updateRx set, a marketing user goes straight from the profile list
                        // to DoUpdate with useCurrentImage true. The image is then read from the
                        // receiver, so SourceImage.Text is passed but not used.
                        if (updateRx)
                        {
                            btnNext.Text = "Update";
                            RunUpdate(DoUpdate, true, SourceImage.Text);
                            return;
                        }
                        pageControl1.SelectedIndex = 3;
                        btnPrev.Visible = true;
                        break;
                    case 3:
                        btnNext.Text = "Update";
                        // The destination path must already exist as a file. Otherwise focus
                        // returns to its box and the wizard stays on page 3.
                        if (!File.Exists(DestinationImage.Text))
                        {
                            DestinationImage.Focus();
                            System.Windows.Forms.MessageBox.Show("Cannot find image file \"" + DestinationImage.Text + "\".", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // Marketing updates pass false for useCurrentImage, so DoMarketingUpdate
                        // runs the CGT tool on SourceImage.Text directly and does not read from
                        // the receiver.
                        RunUpdate(DoMarketingUpdate, false, SourceImage.Text);
                        break;
                    case 4:
                        if (!File.Exists(SourceImage.Text))
                        {
                            SourceImage.Focus();
                            System.Windows.Forms.MessageBox.Show("Cannot find image file \"" + SourceImage.Text + "\".", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // Once a valid source image has been picked, the wizard goes back to the
                        // profile list. The Next button is relabelled there so the next click
                        // starts the update.
                        pageControl1.SelectedIndex = 0;

                        btnNext.Text = "Update";
                        btnPrev.Visible = true;
                        break;
                }
            }
            else
            {
                if (pageControl1.SelectedIndex == 0)
                {
                    if (listProfiles.SelectedItem == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please select a Profile.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    pageControl1.SelectedIndex = 1;

                    btnNext.Text = "Update";
                    btnPrev.Visible = true;
                }
                else if (pageControl1.SelectedIndex == 1)
                {
                    // The file check applies only when a different image is chosen. With rbCurrent
                    // checked, tbImage.Text is ignored because DoUpdate reads the image from the
                    // receiver.
                    if (rbDifferent.Checked && !File.Exists(tbImage.Text))
                    {
                        tbImage.Focus();
                        System.Windows.Forms.MessageBox.Show("Cannot find image file \"" + tbImage.Text + "\".", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    RunUpdate(DoUpdate, rbCurrent.Checked, tbImage.Text);
                }
            }
        }

        /// <summary>
        /// Shows the progress page and runs the update with the selected profile on the
        /// receiver's port. The dialog result tells how it ended.
        /// </summary>
        private void RunUpdate(Func<string, bool, string, string, bool> update, bool useCurrentImage, string imageFileName)
        {
            pageControl1.SelectedIndex = 2;
            string profileName = listProfiles.SelectedItem.ToString();
            // The profile name is put in front of the header's existing text. For example,
            // choosing "default_cck" makes the header read "default_cck profile will be used to
            // update ...".
            lbPage3Header.Text = profileName + " " + lbPage3Header.Text;
            // Both navigation buttons are hidden because the update pumps messages with DoEvents.
            // Clicks on them would otherwise re-enter btnNext_Click mid-update.
            btnNext.Visible = false;
            btnPrev.Visible = false;
            string resultPort = _port.Trim();

            // Two regex passes reduce the port text to its number. For example, " COM12 (USB) " is
            // trimmed to "COM12 (USB)", narrowed to "COM12", and then to "12". Text with no
            // "COM<digits>" ends up as an empty string.
            resultPort = Regex.Match(resultPort, @"COM\d+").Value;
            resultPort = Regex.Match(resultPort, @"\d+").Value;

            // The delegate is either DoUpdate or DoMarketingUpdate; both show their own success or
            // failure message. Setting DialogResult on the modal dialog closes it, and a false
            // result also raises CancelAct for the caller of ShowForm.
            if (update(GetProfileFileName(profileName), useCurrentImage, imageFileName, resultPort))
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                CancelAct = true;
            }
        }

        /// <summary>
        /// Reserved profiles cannot be deleted, and editing one always saves to a new numbered
        /// copy. The list is also handed to the config editor.
        /// </summary>
        private string[] _reservedProfiles = new string[] {
            "default_cck",
            "GSD5XP_CCK_P2_2_R17",
            "GSD5XP_CCK_5_6_3_P2_1_P1",
            "GSD5XP_CCK_5_7_5_P2_2_A3"
        };

        private bool IsProfileReserved(string profileName)
        {
            profileName.ToLower();
            foreach (string s in _reservedProfiles)
            {
                // Names are compared without regard to case, so "Default_CCK" counts as reserved
                // too.
                if (string.Equals(profileName, s, StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }
            return false;
        }

        private string GetProfileFileName(string profileName)
        {
            return GetProfilesDir() + "\\" + profileName + ".cfg";
        }

        /// <summary>
        /// Edit Settings, New Profile and a double-click on the list all share this handler. Edit
        /// changes the selected profile in place unless it is reserved, while New or a reserved
        /// source always targets a numbered copy.
        /// </summary>
        private void btnEditSettings_Click(object sender, EventArgs e)
        {
            if (listProfiles.SelectedItem == null)
            {
                System.Windows.Forms.MessageBox.Show("Please select a Profile.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string srcProfileName = listProfiles.SelectedItem.ToString();
            string dstProfileName = srcProfileName;
            if (IsProfileReserved(srcProfileName) || (sender == btnNewSettings))
            {
                // This finds the first free numbered name. For example, with default_cck-1.cfg
                // already present, "default_cck" gives "default_cck-2". The loop ends only when a
                // name has no file.
                for (int i = 1; ; i++)
                {
                    dstProfileName = srcProfileName + "-" + i.ToString();
                    if (!File.Exists(GetProfileFileName(dstProfileName)))
                    {
                        break;
                    }
                }
            }

            // The editor gets the source file path and may change dstProfileName through ref. The
            // list is reloaded and the saved name selected only when the editor returns true.
            if (frmFileConversion_CGTConfigView.ShowForm(GetProfileFileName(srcProfileName), ref dstProfileName, _reservedProfiles))
            {
                UpdateProfiles(srcProfileName, dstProfileName);
            } 
        }

        /// <summary>
        /// Rebuilds the list from scratch with every .cfg file in the profiles directory, matching
        /// the extension in any case and showing names without the extension. When selectedProfile
        /// is given, the matching entry is selected.
        /// </summary>
        private void UpdateProfiles(string orgProfile, string selectedProfile)
        {
            listProfiles.Items.Clear();
            String[] fileList = Directory.GetFiles(GetProfilesDir());
            foreach (String name in fileList)
            {
                if (Path.GetExtension(name).ToLower() != ".cfg")
                    continue;
                listProfiles.Items.Add(Path.GetFileNameWithoutExtension(name));
            }

            ConfigFileVersion cfgheader = ConfigFileVersion.GetInstance();
            if (selectedProfile != null)
            {
                string filteredName = string.Empty;
                // Any "_dtd_" suffix is cut off before matching. For example, "site_a_dtd_12"
                // selects "site_a". Names are compared without regard to case.
                if (selectedProfile.Contains("_dtd_"))
                {
                    int pos = selectedProfile.IndexOf("_dtd_");
                    filteredName = selectedProfile.Remove(pos);
                }
                else
                {
                    filteredName = selectedProfile;
                }

                for (int i = 0; i < listProfiles.Items.Count; i++)
                {
                    if (string.Equals(listProfiles.Items[i].ToString(), filteredName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        listProfiles.SelectedItem = listProfiles.Items[i].ToString();
                        break;
                    }
                }
                listProfiles.SelectedItem.ToString();
            }
        }

        private void btnDeleteProfile_Click(object sender, EventArgs e)
        {
            // Nothing happens when no profile is selected, unlike the other buttons, which warn.
            if (listProfiles.SelectedItem == null)
            {
                return;
            }
            string srcProfileName = listProfiles.SelectedItem.ToString();
            if (IsProfileReserved(srcProfileName))
            {
                System.Windows.Forms.MessageBox.Show("You cannot delete default profiles.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (System.Windows.Forms.MessageBox.Show("Do you really want to delete profile " + srcProfileName, "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // The .cfg file is removed from disk and the list is rebuilt with no selection.
            File.Delete(GetProfileFileName(srcProfileName));
            UpdateProfiles(null,null);
   
        }


        /// <summary>
        /// Same steps as DoUpdate, but it flashes the CGT output named with "_dtd_" and the config
        /// version, and it keeps every intermediate file. It returns true only after the write step
        /// reports Success.
        /// </summary>
        private bool DoMarketingUpdate(string profileFile, bool useCurrentImage, string imageFileName, string port)
        {
            int stepIdx = 0;
            if (useCurrentImage)
            {
                stepIdx++;
                lbWholeProgress.Text = "Step 1 of 3. Reading current image.";
                imageFileName = GetUserDataDir() + "\\CurrentImage.bin";
                
                // RunToolAsync(false, ...) reads from the receiver into imageFileName, while the
                // write step below calls it with true. The loop pumps messages with DoEvents so
                // the labels, progress bar and Cancel button stay live, and it sleeps 10 ms
                // between polls.
                using (_process = new MivomexFlashShell(this, imageFileName, port, _baudRate))
                { 
                    _process.RunToolAsync(false,true);
                    while (!_process.IsFinished())
                    {
                        Application.DoEvents();
                        lbUpdate.Text = _process.GetStatus();
                        progressBar.Value = _process.GetProgressPercent();
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }

                    // A result other than Success or Failure ends the step without a message box;
                    // only Failure shows the tool's status text.
                    if (MivomexFlashShell.SummaryResult.Success != _process.GetSummaryResult())
                    {
                        if (MivomexFlashShell.SummaryResult.Failure == _process.GetSummaryResult())
                        {
                            System.Windows.Forms.MessageBox.Show(this, "The receiver settings update failed.\n" + _process.GetStatus(), "Failure",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        return false;

                    }
                }
            }
            stepIdx++;
            // The step labels depend on whether the image was read first. With a read, the steps
            // are "Step 1 of 3", "Step 2 of 3" and "Step 3 of 3"; without one, they are "Step 1 of
            // 2" and "Step 2 of 2".
            lbWholeProgress.Text = "Step " + stepIdx + " of " + (stepIdx + 1) + ". Updating image.";
            lbUpdate.Text = "running CGT tool...";
            progressBar.Value = 0;

            string errorMessage;
            if (!CGTToolShell.CreateImage(imageFileName, profileFile, out errorMessage))
            {
                lbUpdate.Text = "Error during running CGT tool.";
                System.Windows.Forms.MessageBox.Show(this, "Error during running CGT tool.\n" + errorMessage, "Failure",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            ConfigFileVersion cfgheader = ConfigFileVersion.GetInstance();
            // The image written to the receiver is taken from this derived path. For example,
            // C:\d\fw.bin with version info "5.7" becomes C:\d\fw_dtd_5.7.bin in the same folder.
            imageFileName = Path.GetDirectoryName(imageFileName) + "\\"
                           + Path.GetFileNameWithoutExtension(imageFileName) + "_dtd_" + cfgheader.GetVersionInfo()
                           + Path.GetExtension(imageFileName);

            stepIdx++;
            // stepIdx is at least 2 at this point, so Cancel is always disabled before the write
            // begins. Closing the window can still reach CanClose.
            if (stepIdx > 1)
            {
                btnCancel.Enabled = false;
            }
            lbWholeProgress.Text = "Step " + stepIdx + " of " + stepIdx + ". Writing image.";


            using (_process = new MivomexFlashShell(this, imageFileName, port, _baudRate))
            {                
                _process.RunToolAsync(true,true);
                while (!_process.IsFinished())
                {
                    Application.DoEvents();
                    lbUpdate.Text = _process.GetStatus();
                    progressBar.Value = _process.GetProgressPercent();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }

                if (MivomexFlashShell.SummaryResult.Success != _process.GetSummaryResult())
                {
                    if (MivomexFlashShell.SummaryResult.Failure == _process.GetSummaryResult())
                    {
                        System.Windows.Forms.MessageBox.Show(this, "The receiver settings update failed.\n" + _process.GetStatus(), "Failure",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return false;

                }
            }
            System.Windows.Forms.MessageBox.Show(this, "Your receiver settings have been successfully updated.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;

        }

        /// <summary>
        /// Reads the current image if asked, then runs the CGT tool on it with the profile, then
        /// writes the tool's "_new" image to the receiver. Each stage returns false at its first
        /// failure, and true comes back only after a successful write.
        /// </summary>
        private bool DoUpdate(string profileFile, bool useCurrentImage, string imageFileName, string port)
        {
            int stepIdx = 0;

            // fetch current image if needed            

            if (useCurrentImage)
            {
                stepIdx++;
                lbWholeProgress.Text = "Step 1 of 3. Reading current image.";
                imageFileName = GetUserDataDir() + "\\CurrentImage.bin";

                using (_process = new MivomexFlashShell(this, imageFileName, port, _baudRate))
                {
                    _process.RunToolAsync(false, true);
                    while (!_process.IsFinished())
                    {
                        Application.DoEvents();
                        lbUpdate.Text = _process.GetStatus();
                        progressBar.Value = _process.GetProgressPercent();
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }

                    if (MivomexFlashShell.SummaryResult.Success != _process.GetSummaryResult())
                    {
                        if (MivomexFlashShell.SummaryResult.Failure == _process.GetSummaryResult())
                        {
                            System.Windows.Forms.MessageBox.Show(this, "The receiver settings update failed.\n" + _process.GetStatus(), "Failure",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        return false;

                    }
                }
            }

            // convert image with CGT tool

            stepIdx++;
            lbWholeProgress.Text = "Step " + stepIdx + " of " + (stepIdx + 1) + ". Updating image.";
            lbUpdate.Text = "running CGT tool...";
            progressBar.Value = 0;

            string errorMessage;
            if (!CGTToolShell.CreateImage(imageFileName, profileFile, out errorMessage))
            {
                lbUpdate.Text = "Error during running CGT tool.";
                System.Windows.Forms.MessageBox.Show(this, "Error during running CGT tool.\n" + errorMessage, "Failure",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The image to flash sits next to the input with "_new" before the extension. For
            // example, CurrentImage.bin becomes CurrentImage_new.bin.
            imageFileName = Path.GetDirectoryName(imageFileName) + "\\"
                           + Path.GetFileNameWithoutExtension(imageFileName) + "_new" + Path.GetExtension(imageFileName);

            // burn image

            stepIdx++;
            if (stepIdx > 1)
            {
                btnCancel.Enabled = false;
            }
            lbWholeProgress.Text = "Step " + stepIdx + " of " + stepIdx + ". Writing image.";


            // This builds a "_new" variant of the profile path, for example
            // "...\CGTProfiles\x.cfg" becomes "...\CGTProfiles\x_new.cfg". That file is deleted
            // whether the write succeeds or fails.
            string updatedProfile = profileFile;
            updatedProfile = updatedProfile.Insert(updatedProfile.IndexOf(".cfg"), "_new");
            using (_process = new MivomexFlashShell(this, imageFileName, port, _baudRate))
            {               
                _process.RunToolAsync(true,true);
                while (!_process.IsFinished())
                {
                    Application.DoEvents();
                    lbUpdate.Text = _process.GetStatus();
                    progressBar.Value = _process.GetProgressPercent();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }

                if (MivomexFlashShell.SummaryResult.Success != _process.GetSummaryResult())
                {
                    if (MivomexFlashShell.SummaryResult.Failure == _process.GetSummaryResult())
                    {
                        System.Windows.Forms.MessageBox.Show(this, "The receiver settings update failed.\n" + _process.GetStatus(), "Failure",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    File.Delete(updatedProfile);
                    return false;

                }
            }
            System.Windows.Forms.MessageBox.Show(this, "Your receiver settings have been successfully updated.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            File.Delete(updatedProfile);
            return true;
        }

        /// <summary>
        /// Holds the flash step that is running or most recently run. Each using block disposes it,
        /// and CanClose checks it to decide whether an interruption needs confirming.
        /// </summary>
        private MivomexFlashShell _process = null;

        /// <summary>
        /// Asks the user only while a flash step is still running. OK kills it, Cancel keeps the
        /// form open. IsFinished is checked again after the prompt because the step may complete
        /// while the message box is shown.
        /// </summary>
        private bool CanClose()
        {
            if (_process != null && !_process.IsDisposed() && !_process.IsFinished())
            {
                if (System.Windows.Forms.DialogResult.Cancel == System.Windows.Forms.MessageBox.Show(this, "Update process is not completed.\r\nAre you sure you want to interrupt it?", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    return false;
                }
                if (!_process.IsFinished())
                {
                    _process.Kill();

                }

            }
            return true;
        }

        /// <summary>
        /// Covers the title-bar close as well as closes caused by setting DialogResult, so a
        /// running flash step cannot end silently.
        /// </summary>
        private void frmReceiverUpdateSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!CanClose())
            {
                e.Cancel = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // On confirmation, setting DialogResult closes the modal dialog, and CancelAct tells
            // the caller of ShowForm that the run was cancelled.
            if (CanClose())
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                CancelAct = true;
            }
        }


        private string _baudRate;
        private string _port;
        /// <summary>
        /// These flags are static, so they are shared by every instance and outlive the dialog.
        /// ShowForm resets both at the start of each call.
        /// </summary>
        public static bool CancelAct;
        public static bool updateRx;

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Steps back one page index, never below 0, and restores the Next caption that the
            // forward steps change to "Update".
            if (pageControl1.SelectedIndex > 0)
            {
                pageControl1.SelectedIndex = pageControl1.SelectedIndex - 1;
            }

            btnNext.Text = "Next >";

        }

        private void lbDranebex_Click(object sender, EventArgs e)
        {
            // Opens the label's web address through the shell, normally in the default browser.
            System.Diagnostics.Process.Start("http://www.receiver-support.example");
        }

        private void btnSelectSourceImage_Click(object sender, EventArgs e)
        {
            // Same file filter as btnSelectImage_Click, but the chosen path fills SourceImage on
            // the marketing source page. Cancelling the file dialog keeps the previous text.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Select Image File";
            dlg.Filter = "bin files (*.bin)|*.bin|s files (*.s)|*.s|pd3 files (*.pd3)|*.pd3|pd2 files (*.pd2)|*.pd2";
            if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            SourceImage.Text = dlg.FileName;
        }

        private void frmReceiverUpdateSettings_Load(object sender, EventArgs e)
        {
        }


        #endregion

    }
}
