using System.Windows.Forms;

namespace AdminTools
{
    class NumericUpDownEx : NumericUpDown
    {
        const int WM_PASTE = 0x302;
        #region override
        protected override void WndProc(ref Message m)
        {
            if ((m.Msg > 0x014) && (m.Msg != 0x133) && (m.Msg != 0x84) && (m.Msg != 0x210) && (m.Msg != 0x0111) &&
                (m.Msg != 0x0085) && (m.Msg != 0x0081) && (m.Msg != 0x0083) && (m.Msg != 0x0021) && (m.Msg != 0x0020) &&
                (m.Msg != 0x0281) && (m.Msg != 0x02A3) && (m.Msg != 0x0c247) && (m.Msg != 0x0200))
            {
                System.Diagnostics.Debug.WriteLine(m.Msg.ToString());
            }

            // Paste messages are dropped, here and in the inner edit box (PasteFilter), so pasted
            // text can never bypass the numeric input of this control. All other messages go to
            // the base handler.
            if (m.Msg == WM_PASTE)
            {
                return;
            }

            base.WndProc(ref m);
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            foreach (Control c in Controls)
                if (c is TextBox) new PasteFilter().AssignHandle(c.Handle);
        }
        #endregion

        /// <summary>Drops the paste messages that reach the inner edit box, where paste goes.</summary>
        class PasteFilter : NativeWindow
        {
            protected override void WndProc(ref Message m)
            {
                if (m.Msg != WM_PASTE) base.WndProc(ref m);
            }
        }
    }
}
