// Stand-in for the maker's sign-in and user-accounts dialogs (not available): plain dialogs for
// the user name, password and user type, and a list of accounts kept in an XML file.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AccessDialog
{
    public static class Access
    {
        static readonly string[] TypeNames = { "User|Пользователь", "Operator|Оператор", "Administrator|Администратор", "Super administrator|Суперадминистратор" };

        static string Pick(string text, int lcid) { string[] p = text.Split('|'); return lcid == 1049 ? p[1] : p[0]; }

        static string Hash(string name, string pass)
        {
            using (SHA256 sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(name + ":" + pass))).Replace("-", "");
        }

        static XElement Load(string file) { return File.Exists(file) ? XElement.Load(file) : new XElement("users"); }

        static Form Dialog(string title, int width, int height)
        {
            return new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent,
                MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(width, height) };
        }

        static void Row(Form f, string label, Control c, int y)
        {
            f.Controls.Add(new Label { Text = label, Left = 12, Top = y + 3, Width = 110 });
            c.Left = 125; c.Top = y; c.Width = 190;
            f.Controls.Add(c);
        }

        static void Buttons(Form f, int y, int lcid)
        {
            Button ok = new Button { Text = "OK", Left = 159, Top = y, Width = 75, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = Pick("Cancel|Отмена", lcid), Left = 240, Top = y, Width = 75, DialogResult = DialogResult.Cancel };
            f.Controls.Add(ok); f.Controls.Add(cancel);
            f.AcceptButton = ok; f.CancelButton = cancel;
        }

        /// <summary>
        /// Sign-in: user name, password and user type (types holds the program's codes of user,
        /// operator, administrator and super administrator). When the accounts file lists users, the
        /// name and password must match one and its type is taken. OK returns 1, Cancel 0.
        /// </summary>
        public static int SignIn(IWin32Window owner, string title, int lcid, string usersFile, int[] types, out int type, out string name, out string pass)
        {
            XElement users = Load(usersFile);
            type = 0; name = pass = "";
            using (Form f = Dialog(title + " - " + Pick("Sign in|Вход в систему", lcid), 328, 140))
            {
                ComboBox cbName = new ComboBox();
                cbName.Items.AddRange(users.Elements("user").Select(u => (object)(string)u.Attribute("name")).ToArray());
                TextBox tbPass = new TextBox { UseSystemPasswordChar = true };
                ComboBox cbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                cbType.Items.AddRange(TypeNames.Select(t => (object)Pick(t, lcid)).ToArray());
                cbType.SelectedIndex = 0;
                cbName.TextChanged += (s, e) =>
                {
                    XElement u = users.Elements("user").FirstOrDefault(x => (string)x.Attribute("name") == cbName.Text);
                    if (u != null) cbType.SelectedIndex = Array.IndexOf(types, (int)u.Attribute("type"));
                    cbType.Enabled = u == null;
                };
                Row(f, Pick("User|Пользователь", lcid), cbName, 12);
                Row(f, Pick("Password|Пароль", lcid), tbPass, 42);
                Row(f, Pick("User type|Тип пользователя", lcid), cbType, 72);
                Buttons(f, 105, lcid);
                f.FormClosing += (s, e) =>
                {
                    if (f.DialogResult != DialogResult.OK || !users.Elements("user").Any()) return;
                    XElement u = users.Elements("user").FirstOrDefault(x => (string)x.Attribute("name") == cbName.Text);
                    if (u == null || (string)u.Attribute("hash") != Hash(cbName.Text, tbPass.Text))
                    {
                        MessageBox.Show(f, Pick("Wrong user name or password|Неверное имя пользователя или пароль", lcid), f.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                };
                if (f.ShowDialog(owner) != DialogResult.OK) return 0;
                type = types[cbType.SelectedIndex];
                name = cbName.Text;
                pass = tbPass.Text;
                return 1;
            }
        }

        /// <summary>The list of accounts; only canEdit allows adding, changing and deleting them.</summary>
        public static void ShowUsers(IWin32Window owner, int lcid, string usersFile, int[] types, bool canEdit)
        {
            XElement users = Load(usersFile);
            using (Form f = Dialog(Pick("Users|Пользователи", lcid), 420, 260))
            {
                ListView lv = new ListView { View = View.Details, FullRowSelect = true, Left = 12, Top = 12, Width = 300, Height = 236 };
                lv.Columns.Add(Pick("User|Пользователь", lcid), 150);
                lv.Columns.Add(Pick("User type|Тип пользователя", lcid), 140);
                Action fill = () =>
                {
                    lv.Items.Clear();
                    foreach (XElement u in users.Elements("user"))
                        lv.Items.Add(new ListViewItem(new[] { (string)u.Attribute("name"), Pick(TypeNames[Math.Max(0, Array.IndexOf(types, (int)u.Attribute("type")))], lcid) }) { Tag = u });
                };
                fill();
                Button add = new Button { Text = Pick("Add...|Добавить...", lcid), Left = 320, Top = 12, Width = 88, Enabled = canEdit };
                Button edit = new Button { Text = Pick("Change...|Изменить...", lcid), Left = 320, Top = 42, Width = 88, Enabled = canEdit };
                Button del = new Button { Text = Pick("Delete|Удалить", lcid), Left = 320, Top = 72, Width = 88, Enabled = canEdit };
                Button close = new Button { Text = Pick("Close|Закрыть", lcid), Left = 320, Top = 225, Width = 88, DialogResult = DialogResult.Cancel };
                Action<XElement> editUser = u =>
                {
                    using (Form d = Dialog(Pick("User|Пользователь", lcid), 328, 140))
                    {
                        TextBox tbName = new TextBox { Text = u == null ? "" : (string)u.Attribute("name") };
                        TextBox tbPass = new TextBox { UseSystemPasswordChar = true };
                        ComboBox cbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                        cbType.Items.AddRange(TypeNames.Select(t => (object)Pick(t, lcid)).ToArray());
                        cbType.SelectedIndex = u == null ? 0 : Math.Max(0, Array.IndexOf(types, (int)u.Attribute("type")));
                        Row(d, Pick("User|Пользователь", lcid), tbName, 12);
                        Row(d, Pick("Password|Пароль", lcid), tbPass, 42);
                        Row(d, Pick("User type|Тип пользователя", lcid), cbType, 72);
                        Buttons(d, 105, lcid);
                        if (d.ShowDialog(f) != DialogResult.OK || tbName.Text.Trim() == "") return;
                        if (u == null) users.Add(u = new XElement("user"));
                        u.SetAttributeValue("name", tbName.Text.Trim());
                        u.SetAttributeValue("type", types[cbType.SelectedIndex]);
                        u.SetAttributeValue("hash", Hash(tbName.Text.Trim(), tbPass.Text));
                        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(usersFile)));
                        users.Save(usersFile);
                        fill();
                    }
                };
                add.Click += (s, e) => editUser(null);
                edit.Click += (s, e) => { if (lv.SelectedItems.Count == 1) editUser((XElement)lv.SelectedItems[0].Tag); };
                del.Click += (s, e) =>
                {
                    foreach (ListViewItem i in lv.SelectedItems) ((XElement)i.Tag).Remove();
                    users.Save(usersFile);
                    fill();
                };
                f.Controls.AddRange(new Control[] { lv, add, edit, del, close });
                f.CancelButton = close;
                f.ShowDialog(owner);
            }
        }
    }
}
