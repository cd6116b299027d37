using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    /// <summary>The start of the program up to its main window (J1) and the switch of mode (J2).</summary>
    public class fMainTests : IDisposable
    {
        readonly string settingFolder = cMain.SETTING_FOLDER, tmpFolder = cMain.TMP_FOLDER;
        readonly string dir = Path.Combine(Path.GetTempPath(), "fMainTests" + Guid.NewGuid().ToString("N"));
        readonly fMain mainBefore = fMain.ThisObj;
        readonly System.Drawing.Graphics graphicsBefore = fMain.GraphicsObj;
        readonly uint languageBefore = cLanguage.LanguageID;

        public fMainTests()
        {
            cMain.SETTING_FOLDER = Path.Combine(dir, "SETTING") + Path.DirectorySeparatorChar;
            cMain.TMP_FOLDER = Path.Combine(dir, "TMP") + Path.DirectorySeparatorChar;
        }

        public void Dispose()
        {
            cMain.SETTING_FOLDER = settingFolder;
            cMain.TMP_FOLDER = tmpFolder;
            fMain.ThisObj = mainBefore;
            fMain.GraphicsObj = graphicsBefore;
            // The start takes the language of its settings; the other tests expect the one before.
            cLanguage.LanguageID = languageBefore;
            cConst.LoadMainModuleLanguage();
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        /// <summary>
        /// Starts the main window; a timer answers the sign-in dialog as the user would (the
        /// administrator, or Cancel). Returns the window once its Load has run.
        /// </summary>
        static fMain Start(bool signIn, out bool asked)
        {
            bool shown = false;
            fMain main = new fMain();
            GC.SuppressFinalize(main);   // its finalizer disposes the shared Graphics
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != main && f.Modal);
                if (dialog == null) return;
                answer.Stop();
                shown = true;
                if (signIn)
                {
                    dialog.Controls.OfType<ComboBox>().First().Text = "admin";
                    dialog.Controls.OfType<ComboBox>().Last().SelectedIndex = 2;
                    dialog.AcceptButton.PerformClick();
                }
                else
                    dialog.CancelButton.PerformClick();
            };
            answer.Start();
            main.Show();
            answer.Dispose();
            asked = shown;
            return main;
        }

        static T Field<T>(fMain main, string name)
        {
            return (T)typeof(fMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
        }

        [Fact]
        public void SignedInUserGetsTheMainWindowAndSwitchesToTheNetwork()
        {
            fMain main = Start(true, out bool asked);
            Assert.True(asked);
            try
            {
                Assert.False(main.IsDisposed);
                Assert.True(main.Visible);
                Assert.Equal(cConst.ADMIN_TYPE, cMain.User.Type);
                Assert.Equal("admin", cMain.User.Name);
                Assert.False(cMain.RGTN);

                // Device mode lists the device types under the root (images 10 and 11).
                TreeView tree = Field<TreeView>(main, "tvMain");
                Assert.Equal(cConst.DEVICE_EXCHANGE_MODE, cGroup.ExchangeMode);
                Assert.Equal(cConst.IDI_GROUP, tree.Nodes[0].ImageIndex);
                Assert.Equal(cSetting.DeviceDllList.Length, tree.Nodes[0].Nodes.Count);

                // The network mode shows the network root (image 0) with its objects.
                cGroup.AddNewObject("Substation");
                typeof(fMain).GetMethod("itmExchangeMode_Click_", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { Field<ToolStripMenuItem>(main, "itmNetworkMode"), null });
                Assert.Equal(cConst.NETWORK_EXCHANGE_MODE, cGroup.ExchangeMode);
                Assert.Equal(0, tree.Nodes[0].ImageIndex);
                Assert.Equal("Substation", tree.Nodes[0].Nodes.Cast<TreeNode>().Last().Text);
            }
            finally
            {
                main.Close();
                main.Dispose();
            }
            // The exit saved the network and the window settings.
            Assert.True(File.Exists(Path.Combine(cMain.SETTING_FOLDER, "Network.dnw")));
        }

        [Fact]
        public void CancelledSignInClosesTheWindow()
        {
            fMain main = Start(false, out bool asked);
            Assert.True(asked);
            Application.DoEvents();
            Assert.True(main.IsDisposed || !main.Visible);
        }
    }
}
