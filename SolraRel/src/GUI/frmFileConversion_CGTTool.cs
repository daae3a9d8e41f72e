/*
 * Lets the user pick a build file (.s, .pd3, .bin or .pd2) and a .cfg file from two folders, then
 * passes both full paths to CGTToolShell.CreateImage. Each folder comes from its text box, which
 * can be typed, filled by the browse buttons through SelectFolder, or copied from the build
 * folder. The refresh helpers then list bare file names from that folder. The handlers rebuild
 * full paths by joining the current folder text with the selected name, so the lists and the text
 * boxes must agree when Convert or Load is clicked. GetChildInstance keeps one instance in a
 * static field until it is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using SolraRel.Classes;

namespace SolraRel.GUI
{
    public class frmFileConversion_CGTTool : Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Define an instance as a child form
        /// </summary>
        private static frmFileConversion_CGTTool m_SChildform;

        private System.Windows.Forms.Button button_Refresh_sfiles;

        /// <summary>
        /// Holds bare file names only; the folder part lives in textBox_Dir_sfiles and is joined
        /// back on when a path is needed.
        /// </summary>
        private System.Windows.Forms.ListBox listBox_sfiles;
        private System.Windows.Forms.Button button_Browser_sfile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_Dir_sfiles;
        /// <summary>
        /// Like listBox_sfiles, holds names relative to the folder in textBox_Dir_cfgfiles.
        /// </summary>
        private System.Windows.Forms.ListBox listBox_cfgfiles;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button_Convert;
        private System.Windows.Forms.Button button_Exit;
        private System.Windows.Forms.TextBox textBox_Dir_cfgfiles;
        private System.Windows.Forms.Button button_Browser_cfgfile;
        private System.Windows.Forms.Button button_Refresh_cfgfiles;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button_sameAsSFiles;
        private Button button_load;

        protected override void Dispose(bool disposing)
        {
            if( disposing && ( components != null) )
            {	components.Dispose(); }
            base.Dispose( disposing );

        }

        /// <summary>
        /// Returns one shared instance, created on the first call and reused by every later call while it is open.
        /// </summary>
        public static frmFileConversion_CGTTool GetChildInstance()
        {
            // This will allow creation only one instance of the form
            if (m_SChildform == null || m_SChildform.IsDisposed)
            {
                // A disposed form cannot be shown again, so it is replaced by a new instance.
                m_SChildform = new frmFileConversion_CGTTool();
                return m_SChildform;
            }

            return m_SChildform;
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileConversion_CGTTool));
            this.button_Refresh_sfiles = new System.Windows.Forms.Button();
            this.listBox_sfiles = new System.Windows.Forms.ListBox();
            this.button_Browser_sfile = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Dir_sfiles = new System.Windows.Forms.TextBox();
            this.listBox_cfgfiles = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button_Convert = new System.Windows.Forms.Button();
            this.button_Exit = new System.Windows.Forms.Button();
            this.textBox_Dir_cfgfiles = new System.Windows.Forms.TextBox();
            this.button_Browser_cfgfile = new System.Windows.Forms.Button();
            this.button_Refresh_cfgfiles = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.button_sameAsSFiles = new System.Windows.Forms.Button();
            this.button_load = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_Refresh_sfiles
            // 
            this.button_Refresh_sfiles.Location = new System.Drawing.Point(26, 63);
            this.button_Refresh_sfiles.Name = "button_Refresh_sfiles";
            this.button_Refresh_sfiles.Size = new System.Drawing.Size(75, 23);
            this.button_Refresh_sfiles.TabIndex = 35;
            this.button_Refresh_sfiles.Text = "Re&fresh";
            this.button_Refresh_sfiles.UseVisualStyleBackColor = true;
            this.button_Refresh_sfiles.Click += new System.EventHandler(this.button_Refresh_Click);
            // 
            // listBox_sfiles
            // 
            this.listBox_sfiles.FormattingEnabled = true;
            this.listBox_sfiles.HorizontalScrollbar = true;
            this.listBox_sfiles.Location = new System.Drawing.Point(27, 92);
            this.listBox_sfiles.Name = "listBox_sfiles";
            this.listBox_sfiles.ScrollAlwaysVisible = true;
            this.listBox_sfiles.Size = new System.Drawing.Size(408, 82);
            this.listBox_sfiles.TabIndex = 37;
            // 
            // button_Browser_sfile
            // 
            this.button_Browser_sfile.Location = new System.Drawing.Point(451, 34);
            this.button_Browser_sfile.Name = "button_Browser_sfile";
            this.button_Browser_sfile.Size = new System.Drawing.Size(26, 23);
            this.button_Browser_sfile.TabIndex = 33;
            this.button_Browser_sfile.Text = "...";
            this.button_Browser_sfile.UseVisualStyleBackColor = true;
            this.button_Browser_sfile.Click += new System.EventHandler(this.button_Browser_sfile_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(173, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "Build Files";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "Build File Folder:";
            // 
            // textBox_Dir_sfiles
            // 
            this.textBox_Dir_sfiles.Location = new System.Drawing.Point(27, 37);
            this.textBox_Dir_sfiles.Name = "textBox_Dir_sfiles";
            this.textBox_Dir_sfiles.Size = new System.Drawing.Size(408, 20);
            this.textBox_Dir_sfiles.TabIndex = 32;
            // 
            // listBox_cfgfiles
            // 
            this.listBox_cfgfiles.FormattingEnabled = true;
            this.listBox_cfgfiles.HorizontalScrollbar = true;
            this.listBox_cfgfiles.Location = new System.Drawing.Point(26, 290);
            this.listBox_cfgfiles.Name = "listBox_cfgfiles";
            this.listBox_cfgfiles.ScrollAlwaysVisible = true;
            this.listBox_cfgfiles.Size = new System.Drawing.Size(409, 95);
            this.listBox_cfgfiles.TabIndex = 38;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 206);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 34;
            this.label3.Text = "Config File Folder";
            // 
            // button_Convert
            // 
            this.button_Convert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Convert.ForeColor = System.Drawing.SystemColors.Desktop;
            this.button_Convert.Location = new System.Drawing.Point(497, 306);
            this.button_Convert.Name = "button_Convert";
            this.button_Convert.Size = new System.Drawing.Size(93, 23);
            this.button_Convert.TabIndex = 39;
            this.button_Convert.Text = "CONVERT";
            this.button_Convert.UseVisualStyleBackColor = true;
            this.button_Convert.Click += new System.EventHandler(this.button_Convert_Click);
            // 
            // button_Exit
            // 
            this.button_Exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Exit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button_Exit.Location = new System.Drawing.Point(497, 346);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size(93, 23);
            this.button_Exit.TabIndex = 39;
            this.button_Exit.Text = "EXIT";
            this.button_Exit.UseVisualStyleBackColor = true;
            this.button_Exit.Click += new System.EventHandler(this.button_Exit_Click);
            // 
            // textBox_Dir_cfgfiles
            // 
            this.textBox_Dir_cfgfiles.Location = new System.Drawing.Point(26, 227);
            this.textBox_Dir_cfgfiles.Name = "textBox_Dir_cfgfiles";
            this.textBox_Dir_cfgfiles.Size = new System.Drawing.Size(409, 20);
            this.textBox_Dir_cfgfiles.TabIndex = 32;
            // 
            // button_Browser_cfgfile
            // 
            this.button_Browser_cfgfile.Location = new System.Drawing.Point(451, 227);
            this.button_Browser_cfgfile.Name = "button_Browser_cfgfile";
            this.button_Browser_cfgfile.Size = new System.Drawing.Size(26, 23);
            this.button_Browser_cfgfile.TabIndex = 33;
            this.button_Browser_cfgfile.Text = "...";
            this.button_Browser_cfgfile.UseVisualStyleBackColor = true;
            this.button_Browser_cfgfile.Click += new System.EventHandler(this.button_Browser_cfgFile_Click);
            // 
            // button_Refresh_cfgfiles
            // 
            this.button_Refresh_cfgfiles.Location = new System.Drawing.Point(26, 257);
            this.button_Refresh_cfgfiles.Name = "button_Refresh_cfgfiles";
            this.button_Refresh_cfgfiles.Size = new System.Drawing.Size(75, 23);
            this.button_Refresh_cfgfiles.TabIndex = 41;
            this.button_Refresh_cfgfiles.Text = "Re&fresh";
            this.button_Refresh_cfgfiles.UseVisualStyleBackColor = true;
            this.button_Refresh_cfgfiles.Click += new System.EventHandler(this.button_Refresh_cfgfiles_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(173, 266);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 40;
            this.label4.Text = "Config Files";
            // 
            // button_sameAsSFiles
            // 
            this.button_sameAsSFiles.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_sameAsSFiles.Location = new System.Drawing.Point(497, 225);
            this.button_sameAsSFiles.Name = "button_sameAsSFiles";
            this.button_sameAsSFiles.Size = new System.Drawing.Size(93, 23);
            this.button_sameAsSFiles.TabIndex = 42;
            this.button_sameAsSFiles.Text = "Same as Above";
            this.button_sameAsSFiles.UseVisualStyleBackColor = true;
            this.button_sameAsSFiles.Click += new System.EventHandler(this.button_sameAsSFiles_Click);
            // 
            // button_load
            // 
            this.button_load.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_load.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.button_load.Location = new System.Drawing.Point(497, 263);
            this.button_load.Name = "button_load";
            this.button_load.Size = new System.Drawing.Size(93, 23);
            this.button_load.TabIndex = 43;
            this.button_load.Text = "Load Config.";
            this.button_load.UseVisualStyleBackColor = true;
            this.button_load.Click += new System.EventHandler(this.button_load_Click);
            // 
            // frmFileConversion_CGTTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 400);
            this.Controls.Add(this.button_load);
            this.Controls.Add(this.button_sameAsSFiles);
            this.Controls.Add(this.button_Refresh_cfgfiles);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button_Exit);
            this.Controls.Add(this.button_Convert);
            this.Controls.Add(this.listBox_cfgfiles);
            this.Controls.Add(this.button_Refresh_sfiles);
            this.Controls.Add(this.listBox_sfiles);
            this.Controls.Add(this.button_Browser_cfgfile);
            this.Controls.Add(this.button_Browser_sfile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_Dir_cfgfiles);
            this.Controls.Add(this.textBox_Dir_sfiles);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFileConversion_CGTTool";
            this.Text = "File Conversion CGT";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public frmFileConversion_CGTTool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Refills the build-file list from the folder in textBox_Dir_sfiles, keeping names that
        /// end in .s, .pd3, .bin or .pd2 in any letter case, so "A.S" is listed too.
        /// </summary>
        private void updateAvailableFiles_s()
        {
            // The check runs before Clear, so a missing folder leaves the previous list on screen.
            if ( !Directory.Exists(textBox_Dir_sfiles.Text))
            {
                MessageBox.Show("Directory does not exist","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }
            listBox_sfiles.Items.Clear();
            int index = 0;
            try
            {
            foreach (String dirFile in Directory.GetFiles(textBox_Dir_sfiles.Text))
                if (dirFile.EndsWith(".s", StringComparison.CurrentCultureIgnoreCase) ||
                        dirFile.EndsWith(".pd3", StringComparison.CurrentCultureIgnoreCase) ||
                        dirFile.EndsWith(".bin", StringComparison.CurrentCultureIgnoreCase) ||
                        dirFile.EndsWith(".pd2", StringComparison.CurrentCultureIgnoreCase))
                    {
                    // The name follows the last directory separator, e.g. "C:\fw\a.bin" gives "a.bin".
                    // With no separator the index is -1 and the whole string is kept.
                    index = dirFile.LastIndexOf(Path.DirectorySeparatorChar);
                    listBox_sfiles.Items.Add(dirFile.Substring(index + 1));
                }
            }
            catch (Exception e)
            {
                // A failure while listing is reported, and the entries added before it stay in the
                // list.
                MessageBox.Show(e.Message, "Error!");

            }
        }

        /// <summary>
        /// Works like updateAvailableFiles_s, but for .cfg files in the folder from
        /// textBox_Dir_cfgfiles.
        /// </summary>
        private void updateAvailableFiles_cfg()
        {
            if (!Directory.Exists(textBox_Dir_cfgfiles.Text))
            {
                MessageBox.Show("Directory does not exist", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            listBox_cfgfiles.Items.Clear();
            int index = 0;
            try
            {
                foreach (String dirFile in Directory.GetFiles(textBox_Dir_cfgfiles.Text))
                    if (dirFile.EndsWith(".cfg", StringComparison.CurrentCultureIgnoreCase))
                    {
                        index = dirFile.LastIndexOf(Path.DirectorySeparatorChar);
                        listBox_cfgfiles.Items.Add(dirFile.Substring(index + 1));
                    }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error!");

            }
        }

        private void button_Refresh_Click(object sender, System.EventArgs e)
        {
            updateAvailableFiles_s();
        }

        /// <summary>
        /// Needs one item selected in each list. A missing selection makes SelectedItem null, so
        /// the ToString call throws and the catch below reports it.
        /// </summary>
        private void button_Convert_Click(object sender, EventArgs e)
        {
            string sFilename = string.Empty;
            string cfgFilename = string.Empty;
            MessageBox.Show("SiRFCGT tool will not work for B02 CCK Settings on *.S files ", "Warning", MessageBoxButtons.OK);
            try
            {
                // The folder text is read at click time, not at refresh time, e.g. "C:\fw" and
                // "a.s" give "C:\fw\a.s".
                sFilename = textBox_Dir_sfiles.Text + "\\" + listBox_sfiles.SelectedItem.ToString();
                cfgFilename = textBox_Dir_cfgfiles.Text + "\\" + listBox_cfgfiles.SelectedItem.ToString();
            }
            catch
            {
                MessageBox.Show("Please select Image and Config File.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The listed file may have been removed since the last refresh, so it is checked again
            // before the tool runs.
            if (!System.IO.File.Exists(sFilename))
            {
                MessageBox.Show("Cannot find file " + sFilename + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!System.IO.File.Exists(cfgFilename))
            {
                MessageBox.Show("Cannot find file " + cfgFilename + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            String errMsg;
            // CreateImage reports failure through its return value. On success a non-empty errMsg
            // is still shown, but as information.
            if (!CGTToolShell.CreateImage(sFilename, cfgFilename, out errMsg))
                MessageBox.Show(errMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                if (!string.IsNullOrEmpty(errMsg))
                    MessageBox.Show(errMsg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

            //Delete the temporary file "xxxxx_new.cfg" to avoid confused
            string strTmp = listBox_cfgfiles.SelectedItem.ToString();
            // "_new" goes before the last ".cfg", e.g. "gps.cfg" becomes "gps_new.cfg". That file
            // is removed from the config folder if present, whether or not the conversion
            // succeeded.
            string strNewCfgFilename = strTmp.Insert(strTmp.LastIndexOf(".cfg", StringComparison.OrdinalIgnoreCase), "_new");
            if (File.Exists(textBox_Dir_cfgfiles.Text + "\\" + strNewCfgFilename))
                File.Delete(textBox_Dir_cfgfiles.Text + "\\" + strNewCfgFilename);

        }

        private void button_Refresh_cfgfiles_Click(object sender, System.EventArgs e)
        {
            updateAvailableFiles_cfg();
        }
        /// <summary>
        /// Copies the build folder into the config folder box and lists the .cfg files found there.
        /// </summary>
        private void button_sameAsSFiles_Click(object sender, System.EventArgs e)
        {
            textBox_Dir_cfgfiles.Text = textBox_Dir_sfiles.Text;
            updateAvailableFiles_cfg();
        }
        /// <summary>
        /// The user picks a file and only its folder is kept, with a trailing separator, e.g.
        /// "C:\fw\a.s" gives "C:\fw\". Cancel returns false and leaves dir unchanged.
        /// </summary>
        private bool SelectFolder(string filters, ref string dir)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Title = "File Locator";
            if (Directory.Exists(dir))
                openFileDialog1.InitialDirectory = dir;
            openFileDialog1.Filter = filters;
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return false;

            string filename = openFileDialog1.FileName;
            int index = filename.LastIndexOf(Path.DirectorySeparatorChar);
            dir = filename.Substring(0, index + 1);
            return true;
        }

        /// <summary>
        /// The box is updated and the list refreshed only when the user confirms a file; cancel
        /// keeps the old folder and list.
        /// </summary>
        private void button_Browser_cfgFile_Click(object sender, EventArgs e)
        {
            string strtmp = textBox_Dir_cfgfiles.Text;
            if (!SelectFolder("cfg files (*.cfg)|*.cfg", ref strtmp))
                return;
            textBox_Dir_cfgfiles.Text = strtmp;
            updateAvailableFiles_cfg();
        }

        private void button_Browser_sfile_Click(object sender, EventArgs e)
        {
            string strtmp = textBox_Dir_sfiles.Text;
            if (!SelectFolder("s files (*.s)|*.s|pd3 files (*.pd3)|*.pd3|pd2 files (*.pd2)|*.pd2|bin files (*.bin)|*.bin",
                    ref strtmp))
                return;
            textBox_Dir_sfiles.Text = strtmp;
            updateAvailableFiles_s();

        }

        private void button_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the selected .cfg file in the config view, then lists the folder again and tries
        /// to reselect the file.
        /// </summary>
        private void button_load_Click(object sender, EventArgs e)
        {
            try
            {
                string sFilename = string.Empty;
                string cfgFilename = string.Empty;

                if (listBox_cfgfiles.SelectedItem == null)
                {
                    MessageBox.Show("No File Selected. Please select one cfg. file in the 'Config Files' list", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (listBox_cfgfiles.SelectedItems.Count <= 0 || listBox_cfgfiles.SelectedItems.Count > 1)
                {
                    MessageBox.Show("Please select one and only one cfg. file to load", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                cfgFilename = textBox_Dir_cfgfiles.Text + "\\" + listBox_cfgfiles.SelectedItem.ToString();

                if (!File.Exists(cfgFilename))
                {
                    MessageBox.Show("Selected Configuration File Not Exists",
                        "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string selectedItem = listBox_cfgfiles.SelectedItem.ToString();
                string tmpErrorMsg = null;

                frmFileConversion_CGTConfigView.ShowForm(cfgFilename, ref tmpErrorMsg, null);

                // A "_dtd_" part up to ".cfg" is cut from the name used for reselection, e.g.
                // "x_dtd_1.cfg" becomes "x.cfg".
                if (selectedItem.Contains("_dtd_"))
                {
                    int tmpindex = selectedItem.IndexOf("_dtd_");
                    int tmpindex2 = selectedItem.IndexOf(".cfg", tmpindex + 1);
                    selectedItem = selectedItem.Remove(tmpindex, tmpindex2 - tmpindex);
                }

                ConfigFileVersion cfgVersion = ConfigFileVersion.GetInstance();

                // The list is rebuilt after the view returns, so it shows the folder's content at
                // that point.
                updateAvailableFiles_cfg();
                // Selection is made by name, so it finds an entry only if that exact name is
                // listed after the refresh.
                listBox_cfgfiles.SelectedItem = selectedItem;
            }
            catch (Exception ex)
            {
                // A failure in any step above, including inside the config view, is shown as a
                // message instead of being passed on.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
} 
