using System;
using System.Windows.Forms;

namespace AdminTools
{
    /// <summary>
    /// Text box for whole numbers: it takes digit keys, Backspace and Ctrl+C/Ctrl+V, and drops
    /// any other char that reaches its text (a paste), so its TextChanged users can parse it.
    /// </summary>
    public class DigitTextBox : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!VisLib.ControlCharNum(e.KeyChar) && (ControlKeyChar)e.KeyChar != ControlKeyChar.backSpace && !ComFunc.CopyPastKeys(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            string digits = "";
            foreach (char c in Text)
                if (VisLib.ControlCharNum(c))
                    digits += c;
            // Setting Text raises this method again with digits only.
            if (digits != Text)
            {
                Text = digits;
                return;
            }
            base.OnTextChanged(e);
        }
    }
}
