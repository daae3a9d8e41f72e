/*
 * Loads a config file's text into an editable box and, on Save, writes the edited text to a file
 * in the same folder with the same extension under the typed name. Empty names and names matching
 * a reserved entry (ignoring case) are refused. ShowForm fills the dialog, shows it modally, and
 * reads back the trimmed name only when the Save handler has set OK after a successful write. If
 * the file cannot be read, the error is shown and the dialog never opens.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SolraRel.GUI
{
    /// <summary>
    /// Shows a CGT config (.cfg) file for viewing and editing, and saves it under a name in the
    /// same folder. Reserved names cannot be saved over.
    /// </summary>
    public class frmFileConversion_CGTConfigView : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label_SaveAs;
        private TextBox textBox_ProfileName;
        private TextBox textBox_Config;
        private Button button_Save;
        private Button button_Cancel;

        /// <summary>
        /// Set by ShowForm before the dialog shows; the save handler takes the target folder and
        /// extension from it.
        /// </summary>
        private string _cfgFilePath;
        /// <summary>
        /// When null, only an empty name is refused.
        /// </summary>
        private string[] _reservedNames;

        /// <summary>
        /// Opens cfgFilePath. profileName is the name (without folder and extension) offered for
        /// saving; when empty, the file's own name is offered. Returns true when the config was
        /// saved, with profileName then holding the name it was saved under.
        /// </summary>
        public static bool ShowForm(string cfgFilePath, ref string profileName, string[] reservedNames)
        {
            // The using block disposes the form after ShowDialog returns, because a modal form is
            // not disposed when it closes.
            using (frmFileConversion_CGTConfigView view = new frmFileConversion_CGTConfigView())
            {
                view._cfgFilePath = cfgFilePath;
                view._reservedNames = reservedNames;
                try
                {
                    view.textBox_Config.Text = File.ReadAllText(cfgFilePath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // For example, "C:\cfg\base.cfg" with an empty profileName offers "base".
                view.textBox_ProfileName.Text = string.IsNullOrEmpty(profileName) ? Path.GetFileNameWithoutExtension(cfgFilePath) : profileName;
                view.Text = "Config: " + Path.GetFileName(cfgFilePath);
                // Cancel, Escape or the close box leave profileName unchanged.
                if (view.ShowDialog() != DialogResult.OK)
                    return false;
                profileName = view.textBox_ProfileName.Text.Trim();
                return true;
            }
        }

        public frmFileConversion_CGTConfigView()
        {
            InitializeComponent();
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            string name = textBox_ProfileName.Text.Trim();
            if (name == string.Empty)
            {
                MessageBox.Show("Please enter a name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (_reservedNames != null)
            {
                foreach (string reserved in _reservedNames)
                {
                    if (string.Equals(name, reserved, StringComparison.InvariantCultureIgnoreCase))
                    {
                        MessageBox.Show(name + " is reserved. Please enter another name.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            try
            {
                // For example, name "mine" for "C:\cfg\base.cfg" writes "C:\cfg\mine.cfg"; an
                // existing file of that name, including the opened one, is overwritten.
                File.WriteAllText(Path.GetDirectoryName(_cfgFilePath) + "\\" + name + Path.GetExtension(_cfgFilePath), textBox_Config.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Reached only after the write succeeds, so a failed write keeps the dialog open for
            // another try.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_SaveAs = new Label();
            this.textBox_ProfileName = new TextBox();
            this.textBox_Config = new TextBox();
            this.button_Save = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            // 
            // label_SaveAs
            // 
            this.label_SaveAs.AutoSize = true;
            this.label_SaveAs.Location = new Point(12, 15);
            this.label_SaveAs.Name = "label_SaveAs";
            this.label_SaveAs.Text = "Save as:";
            // 
            // textBox_ProfileName
            // 
            this.textBox_ProfileName.Location = new Point(70, 12);
            this.textBox_ProfileName.Name = "textBox_ProfileName";
            this.textBox_ProfileName.Size = new Size(300, 20);
            // 
            // textBox_Config
            // 
            this.textBox_Config.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_Config.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.textBox_Config.Location = new Point(12, 40);
            this.textBox_Config.Multiline = true;
            this.textBox_Config.Name = "textBox_Config";
            this.textBox_Config.ScrollBars = ScrollBars.Both;
            this.textBox_Config.Size = new Size(576, 380);
            this.textBox_Config.WordWrap = false;
            // 
            // button_Save
            // 
            this.button_Save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Save.Location = new Point(432, 430);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new Size(75, 23);
            this.button_Save.Text = "&Save";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Cancel.Location = new Point(513, 430);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 23);
            this.button_Cancel.Text = "&Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            // 
            // frmFileConversion_CGTConfigView
            // 
            this.AcceptButton = this.button_Save;
            this.CancelButton = this.button_Cancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 465);
            this.Controls.Add(this.label_SaveAs);
            this.Controls.Add(this.textBox_ProfileName);
            this.Controls.Add(this.textBox_Config);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.button_Cancel);
            this.Name = "frmFileConversion_CGTConfigView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CGT Config";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
