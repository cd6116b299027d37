using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    /// <summary>The configuration master as the main window runs it, in device mode.</summary>
    public class ToolsJobsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "ToolsJobsTests" + Guid.NewGuid().ToString("N"));
        readonly string settingFolder = cMain.SETTING_FOLDER, tmpFolder = cMain.TMP_FOLDER;
        readonly fMain mainBefore = fMain.ThisObj;
        readonly System.Drawing.Graphics graphicsBefore = fMain.GraphicsObj;
        readonly uint languageBefore = cLanguage.LanguageID;
        readonly cGroup.MODULE_SETTING active = cGroup.ActiveModule;
        readonly int exchangeMode = cGroup.ExchangeMode;
        fMain main;

        public ToolsJobsTests()
        {
            cMain.SETTING_FOLDER = Path.Combine(dir, "SETTING") + Path.DirectorySeparatorChar;
            cMain.TMP_FOLDER = Path.Combine(dir, "TMP") + Path.DirectorySeparatorChar;
            cSetting.MeterFolder = Path.Combine(dir, "Meters");
        }

        public void Dispose()
        {
            if (main != null) { main.Close(); main.Dispose(); }
            TestNetwork.FreeModules();
            cMain.ClearDeviceParameters();
            cGroup.ResetNetwork();
            cGroup.ActiveModule = active;
            cGroup.ExchangeMode = exchangeMode;
            cMain.SETTING_FOLDER = settingFolder;
            cMain.TMP_FOLDER = tmpFolder;
            cSetting.MeterFolder = "";
            fMain.ThisObj = mainBefore;
            fMain.GraphicsObj = graphicsBefore;
            cLanguage.LanguageID = languageBefore;
            cConst.LoadMainModuleLanguage();
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        /// <summary>
        /// Answers the dialogs as a user would: the sign-in as the administrator, the master's
        /// node list with OK, the error box with Abort; the text of a result box, or "message"
        /// for a message box, is noted and the box closed.
        /// </summary>
        static Timer Answer(Form main, List<string> shown)
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x != main && x.Modal && x.Visible);
                if (f == null) return;
                Button abort = f.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Abort);
                if (f is fConfigurationMaster)
                    ((Button)f.Controls["btnOk"]).PerformClick();
                else if (abort != null)
                    abort.PerformClick();
                else if (f.Controls.OfType<ComboBox>().Count() == 2)
                {
                    f.Controls.OfType<ComboBox>().First().Text = "admin";
                    f.Controls.OfType<ComboBox>().Last().SelectedIndex = 2;
                    f.AcceptButton.PerformClick();
                }
                else
                {
                    shown.Add(f.Controls.OfType<TextBox>().Select(b => b.Text).FirstOrDefault() ?? "message");
                    f.DialogResult = DialogResult.OK;
                }
            };
            t.Start();
            return t;
        }

        [Fact]
        public void MasterReadsTheConfigurationFolderOfADeviceModeVersionAndListsAnAbortedRun()
        {
            List<string> shown = new List<string>();
            using (Timer t = Answer(null, shown))
            {
                main = new fMain();
                GC.SuppressFinalize(main);   // its finalizer disposes the shared Graphics
                main.Show();
            }
            Assert.Equal(cConst.DEVICE_EXCHANGE_MODE, cGroup.ExchangeMode);
            // A protocol and a connected channel for every device type.
            TestNetwork.SimLine();
            cGroup.Network.DeviceSetting = cSetting.DeviceDllList.Select(m => new cGroup.DEVICE_SETTING { ModuleName = m.ModuleName, ProtocolID = 0, CommChanID = 0 }).ToArray();
            TestNetwork.UseLine();
            TestNetwork.Connect();

            // Device mode: the main tree holds the version's pages, its configuration folder too.
            TreeView tree = (TreeView)typeof(fMain).GetField("tvMain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            TreeNode type = tree.Nodes[0].Nodes.Cast<TreeNode>().Last();
            tree.SelectedNode = type;
            tree.SelectedNode = type.Nodes[type.Nodes.Count - 1];
            TreeNode config = tree.SelectedNode.Nodes.Cast<TreeNode>().Single(n => n.ImageIndex == 17);
            tree.SelectedNode = config;
            MethodInfo read = typeof(fMain).GetMethod("btnReadCfgFromDev_Click", BindingFlags.NonPublic | BindingFlags.Instance);

            using (Timer t = Answer(main, shown))
                read.Invoke(main, new object[] { null, EventArgs.Empty });
            // Done with no errors; the last page walked holds the meter's tariff zones (T1 from 7 h).
            Assert.Equal(new[] { "message" }, shown);
            Assert.Equal(("7", "0"), (cMain.Config.Group[0].Parameter[0].Value[0].Value, cMain.Config.Group[0].Parameter[0].Value[1].Value));
            Assert.False(cMain.MasterWork);

            // With the line down the error box comes up; Abort ends the run and the result box says so.
            shown.Clear();
            tree.SelectedNode = config;
            cSetting.SetConnection(cConst.CONNECTION_SET_ACTION_DISCONNECT, cConst.DLL_TYPE_COMMCHANN, false, true, IntPtr.Zero);
            using (Timer t = Answer(main, shown))
                read.Invoke(main, new object[] { null, EventArgs.Empty });
            Assert.Single(shown);
            Assert.EndsWith(cConst.CONFIG_MASTER_ABORT_USER, shown[0]);
        }
    }
}
