/*
 * Builds a modal text-entry dialog in code, shows it, and hands the edited text back through the
 * ref parameter along with the button result. The form is sized to fit the prompt, and OK and
 * Cancel are its accept and cancel buttons, so Enter and Escape close it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace SerialsShuffler
{
    public static class InputDialog
    {
        /// <summary>
        /// Show simple input dialog
        /// </summary>
        /// <param name="title"></param>
        /// <param name="promptText"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DialogResult Show(string title, string promptText, ref string value)
        {
            // The dialog and its controls are built from scratch on every call and disposed
            // once the text is read back.
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;

            buttonOk.Text = "OK";
            buttonCancel.Text = DialogResult.Cancel.ToString();
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            // The full 396 width is set before the controls are added, so their right anchors are
            // measured against it; the next line then narrows the form and the anchors follow.
            // With a short prompt the width becomes 300: the box shrinks by 96 to end at 288,
            // Cancel moves to 213 and OK to 132.
            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            // The text is copied back whatever the result, so on Cancel the caller also gets the
            // edited text and must check the returned result.
            value = textBox.Text;
            form.Dispose();

            return dialogResult;
        }
    }
}
