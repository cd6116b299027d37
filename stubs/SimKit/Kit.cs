// Stand-in for the maker's common module runtime (not available): settings blobs, captions in two
// languages, CRC and a small settings dialog shared by the module stand-ins.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace SimKit
{
    /// <summary>Monitor actions a module reports: 0 info, 1 warning, 2 error, 3 sent, 4 received.</summary>
    public static class MonitorAction
    {
        public const int Info = 0, Warning = 1, Error = 2, Sent = 3, Received = 4;
    }

    /// <summary>A module's settings: "key=value" lines in UTF-8, the blob the program keeps.</summary>
    public sealed class Blob
    {
        public readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public Blob(string defaults) { Read(Encoding.UTF8.GetBytes(defaults)); }

        public void Read(byte[] data)
        {
            if (data == null) return;
            foreach (string line in Encoding.UTF8.GetString(data).Split('\n'))
            {
                int i = line.IndexOf('=');
                if (i > 0) Values[line.Substring(0, i)] = line.Substring(i + 1).TrimEnd('\r');
            }
        }

        public byte[] Write()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in Values) sb.Append(kv.Key).Append('=').Append(kv.Value).Append('\n');
            return Encoding.UTF8.GetBytes(sb.ToString());
        }

        public string this[string key] { get { string v; return Values.TryGetValue(key, out v) ? v : ""; } set { Values[key] = value; } }

        public int Int(string key) { int v; int.TryParse(this[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out v); return v; }
    }

    public static class Lang
    {
        /// <summary>Picks the English (1033) or Russian (1049) half of "English|Русский".</summary>
        public static string Pick(string text, int lcid)
        {
            if (text == null) return "";
            string[] p = text.Split('|');
            return (lcid == 1049 && p.Length > 1) ? p[1] : p[0];
        }
    }

    public static class Crc
    {
        /// <summary>CRC-16/MODBUS.</summary>
        public static ushort Crc16(byte[] data, int offset, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++) crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return crc;
        }
    }

    /// <summary>
    /// A module's settings dialog: one row per field ("key", "English|Русский" label, kind "text",
    /// "int", "pass" or "list:a|b|c"), OK and Cancel. OK writes the fields back into the blob.
    /// </summary>
    public static class SettingDialog
    {
        public static bool Show(IntPtr owner, int lcid, string title, Blob blob, string[,] fields)
        {
            using (Form f = new Form())
            {
                f.Text = Lang.Pick(title, lcid);
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.MinimizeBox = f.MaximizeBox = f.ShowInTaskbar = false;
                int n = fields.GetLength(0), y = 12;
                Control[] inputs = new Control[n];
                for (int i = 0; i < n; i++, y += 30)
                {
                    f.Controls.Add(new Label { Text = Lang.Pick(fields[i, 1], lcid), Left = 12, Top = y + 3, Width = 170 });
                    string kind = fields[i, 2], value = blob[fields[i, 0]];
                    Control c;
                    if (kind.StartsWith("list:"))
                    {
                        ComboBox cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                        cb.Items.AddRange(Lang.Pick(kind.Substring(5), lcid).Split(','));
                        int idx; int.TryParse(value, out idx);
                        cb.SelectedIndex = Math.Max(0, Math.Min(idx, cb.Items.Count - 1));
                        c = cb;
                    }
                    else c = new TextBox { Text = value, UseSystemPasswordChar = kind == "pass" };
                    c.Left = 190; c.Top = y; c.Width = 180; c.Name = fields[i, 0];
                    inputs[i] = c;
                    f.Controls.Add(c);
                }
                Button ok = new Button { Text = "OK", Left = 214, Top = y + 8, Width = 75, DialogResult = DialogResult.OK };
                Button cancel = new Button { Text = Lang.Pick("Cancel|Отмена", lcid), Left = 295, Top = y + 8, Width = 75, DialogResult = DialogResult.Cancel };
                f.Controls.Add(ok); f.Controls.Add(cancel);
                f.AcceptButton = ok; f.CancelButton = cancel;
                f.ClientSize = new Size(384, y + 44);
                // Integer fields must parse before the dialog may close with OK.
                f.FormClosing += (s, e) =>
                {
                    if (f.DialogResult != DialogResult.OK) return;
                    for (int i = 0; i < n; i++)
                    {
                        int v;
                        if (fields[i, 2] == "int" && !int.TryParse(inputs[i].Text, out v))
                        {
                            MessageBox.Show(f, Lang.Pick(fields[i, 1], lcid), f.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            inputs[i].Focus();
                            e.Cancel = true;
                            return;
                        }
                    }
                };
                IWin32Window parent = owner == IntPtr.Zero ? null : Control.FromHandle(owner);
                if (f.ShowDialog(parent) != DialogResult.OK) return false;
                for (int i = 0; i < n; i++)
                    blob[fields[i, 0]] = inputs[i] is ComboBox ? ((ComboBox)inputs[i]).SelectedIndex.ToString() : inputs[i].Text;
                return true;
            }
        }
    }
}
