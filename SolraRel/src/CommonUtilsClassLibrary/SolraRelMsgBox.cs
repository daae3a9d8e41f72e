/*
 * Builds a fresh modal input dialog on each call to Show and returns the button that closed it.
 * The entered text is written back through the ref parameter only when OK was pressed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtilsClassLibrary
{
    /// <summary>
    /// A message box that asks for one value.
    /// </summary>
    public static class SolraRelMsgBox
    {
        /// <summary>
        /// Shows title and prompt with a text box holding value. On OK, value takes the entered
        /// text; on Cancel it keeps what it held.
        /// </summary>
        public static DialogResult Show(string title, string promptText, ref string value)
        {
            // The using block disposes the form and its controls when Show returns. textBox.Text
            // is read before that, while the controls still exist.
            using (Form form = new Form())
            {
                Label label = new Label();
                TextBox textBox = new TextBox();
                Button buttonOk = new Button();
                Button buttonCancel = new Button();

                form.Text = title;
                label.Text = promptText;
                // The box starts with the caller's value, so pressing OK without editing returns
                // the same text.
                textBox.Text = value;

                buttonOk.Text = "OK";
                buttonCancel.Text = "Cancel";
                buttonOk.DialogResult = DialogResult.OK;
                buttonCancel.DialogResult = DialogResult.Cancel;

                label.SetBounds(9, 12, 372, 13);
                textBox.SetBounds(12, 32, 372, 20);
                buttonOk.SetBounds(228, 64, 75, 23);
                buttonCancel.SetBounds(309, 64, 75, 23);

                label.AutoSize = true;
                textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
                buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

                form.ClientSize = new Size(396, 99);
                form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                // AcceptButton and CancelButton bind Enter and Escape to the two buttons. Each
                // button's DialogResult then closes the dialog with that result.
                form.AcceptButton = buttonOk;
                form.CancelButton = buttonCancel;

                // Closing the dialog from its title bar also returns Cancel, so value keeps what
                // it held.
                DialogResult dialogResult = form.ShowDialog();
                if (dialogResult == DialogResult.OK)
                    value = textBox.Text;
                return dialogResult;
            }
        }
    }
}
