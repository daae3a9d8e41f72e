/*
 * A fixed-size modal dialog built in code: the constructor creates a label, a text box and OK and
 * Cancel buttons, then puts the caller's prompt in the label.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CommonClassLibrary
{
    /// <summary>
    /// A small dialog that asks for one line of text under the prompt it is built with.
    /// </summary>
    public class frmCommonSimpleInput : Form
    {
        private Label labelPrompt;
        private TextBox textBoxInput;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>What the entered text is for, set by the caller before ShowDialog.</summary>
        public string UpdateType = string.Empty;

        public frmCommonSimpleInput(string prompt)
        {
            InitializeComponent();
            // This must run after InitializeComponent, because labelPrompt exists only once that
            // method has created it.
            labelPrompt.Text = prompt;
        }

        private void InitializeComponent()
        {
            this.labelPrompt = new Label();
            this.textBoxInput = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelPrompt
            // 
            this.labelPrompt.AutoSize = true;
            this.labelPrompt.Location = new Point(12, 12);
            this.labelPrompt.Name = "labelPrompt";
            // 
            // textBoxInput
            // 
            this.textBoxInput.Location = new Point(12, 32);
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.Size = new Size(260, 20);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(116, 64);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(197, 64);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            // 
            // frmCommonSimpleInput
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(284, 99);
            this.Controls.Add(this.labelPrompt);
            this.Controls.Add(this.textBoxInput);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCommonSimpleInput";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
