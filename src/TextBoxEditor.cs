/*
 * Shows a number in one right-aligned text box, with its digits in groups of three separated by
 * dots. Keypresses other than digits and control characters are discarded. When Return or Tab is
 * pressed, when Tab is intercepted, or when the box loses focus, the dots are removed,
 * ModifyNumber regroups the digits, and the result is written back. The inner box's TextChanged is
 * raised again from this control, and Ctrl+Tab switches whether Tab formats the number.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TextBoxEditorControl
{
    public partial class TextBoxEditor : System.Windows.Forms.UserControl
    {

        private System.ComponentModel.IContainer components = null;

        public TextBoxEditor()
        {
            InitializeComponent();
            // Forwards the inner box's changes to the control's own TextChanged event.
            txtBoxEditor.TextChanged += new EventHandler(txtBoxEditor_TextChanged);
        }

        private void txtBoxEditor_TextChanged(object sender, EventArgs e)
        {
            // Raised with this control as sender, so subscribers never see the inner text box.
            if (TextChanged != null) TextChanged(this, e);
        }

		/// <summary>
		/// Modify number.
		/// </summary>
		/// <param name="inPut">Number.</param>
        public void ModifyNumber(string inPut, out string outPut)
        {
            outPut = "";
            try
            {
                if (inPut == "") return;

                try
                {
                    if (Convert.ToDecimal(inPut) == 0)
                    {
                        outPut = "0";
                        return;
                    }
                }
                catch
                {
                    MessageBox.Show("Dữ liệu bạn nhập vào phải là số.!", "Nha khoa số.",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    outPut = "0";
                    return;
                }

                int i;
                // Takes three digits at a time from the right, each with a leading dot. For
                // "1234567", this gives ".234.567" and leaves i = 1.
                for (i = inPut.Length; i >= 3; i -= 3)
                {
                    outPut = "." + inPut.Substring(i - 3, 3) + outPut;
                }
                // i is the number of digits left over (0 to 2). For "1234567", 1 digit is left and
                // the result is "1.234.567". For "123456", i is 0, so the leading dot of
                // ".123.456" is removed to give "123.456".
                if (i < 3)
                {
                    if (i == 2)
                    {
                        outPut = inPut.Substring(0, 2) + outPut;
                    }
                    else
                    {
                        if (i == 1)
                        {
                            outPut = inPut.Substring(0, 1) + outPut;
                        }
                        else
                        {
                            outPut = outPut.Substring(1, outPut.Length - 1);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides the base event so that only changes forwarded from the inner box are raised.
        /// </summary>
        public new event EventHandler TextChanged;

        #region Event
        private void txtBoxEditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (
                e.KeyCode == Keys.Return ||
                e.KeyCode == Keys.Tab
                )
            {
                ShowModifyNumber();
            }

            OnKeyDown(e);
        }

        private void txtBoxEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handled = true drops the character, while Backspace and other control characters
            // still pass.
            if (
                !char.IsControl(e.KeyChar)
                &&
                !char.IsNumber(e.KeyChar)
                )
                e.Handled = true;

            base.OnKeyPress(e);
        }

        #endregion

        #region tabKeyPress
        /// <summary>
        /// Tab formats the number by default, until Ctrl+Tab turns this off.
        /// </summary>
        bool interceptTabKey = true;
        private void ShowModifyNumber()
        {
            string sInput, sOutPut;
            sInput = txtBoxEditor.Text.Trim().Replace(".", "");
            if (sInput == "") return;
            ModifyNumber(sInput, out sOutPut);
            txtBoxEditor.Text = sOutPut;

            // Moves the caret past the last character, because TextBox limits SelectionStart to
            // the text length.
            txtBoxEditor.SelectionStart = this.Text.Length + 5;

        }
        protected override void OnKeyDown(KeyEventArgs args)
        {
            if (args.Modifiers == Keys.Control && args.KeyCode == Keys.Tab)
            {
                interceptTabKey = !interceptTabKey;
            }

            base.OnKeyDown(args);
        }
        protected override bool ProcessTabKey(bool forward)
        {
            if (interceptTabKey)
            {
                ShowModifyNumber();

                // Returns false without calling base, so this control does not handle the Tab
                // itself.
                return false;
            }
            else
                return base.ProcessTabKey(forward);
        }
        #endregion

        private void txtBoxEditor_Leave(object sender, EventArgs e)
        {
            string sInput, sOutPut;
            // Removes existing dots first, so the regrouping starts again from plain digits.
            sInput = txtBoxEditor.Text.Trim().Replace(".", "");
            if (sInput == "") return;
            ModifyNumber(sInput, out sOutPut);
            txtBoxEditor.Text = sOutPut;
        }

        private void txtBoxEditor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs args)
        {
            base.OnMouseDoubleClick(args);
        }
    }
}
