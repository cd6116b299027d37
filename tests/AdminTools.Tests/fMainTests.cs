/*
 * Drives the main window through its real start. Start shows fMain while a WinForms timer finds
 * the modal sign-in dialog and either signs in as the administrator or cancels. The tests then
 * reach private controls and handlers by reflection to switch between device and network mode,
 * search the tree, watch the exchange monitor and check that view choices survive a restart. Each
 * instance moves SETTING_FOLDER and TMP_FOLDER into a fresh temp directory and records the
 * main-window statics and the language; Dispose puts them back and deletes the directory. Closing
 * the window saves the network and view settings into that folder, which is what the restart test
 * reads back.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    /// <summary>
    /// The start of the program up to its main window, the switch of mode, the tree
    /// search, the exchange monitor and the view kept from one start to the next.
    /// </summary>
    public class fMainTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so these capture the folders,
        /// window, graphics and language as they were before the test changes them.
        /// </summary>
        readonly string settingFolder = cMain.SETTING_FOLDER, tmpFolder = cMain.TMP_FOLDER;
        /// <summary>
        /// A GUID in the name keeps each test instance's folder apart from every other.
        /// </summary>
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
            // The main module's texts are reloaded for the restored language ID, so later tests
            // see them in that language.
            cConst.LoadMainModuleLanguage();
            // The folder may never have been created, so its existence is checked before the
            // recursive delete.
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
            // The timer is started before Show, because Show runs Load, which opens the sign-in
            // dialog modally. Only ticks handled by that dialog's message loop can answer it.
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                // Any open modal form other than the main window counts as the dialog. Ticks
                // before it appears return and wait another 100 ms.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != main && f.Modal);
                if (dialog == null) return;
                // Stopping first gives one answer only, even if another modal form opens later.
                answer.Stop();
                shown = true;
                if (signIn)
                {
                    // The first combo box takes the user name and the last is set to its third
                    // entry before the accept button is clicked.
                    dialog.Controls.OfType<ComboBox>().First().Text = "admin";
                    dialog.Controls.OfType<ComboBox>().Last().SelectedIndex = 2;
                    dialog.AcceptButton.PerformClick();
                }
                else
                    dialog.CancelButton.PerformClick();
            };
            answer.Start();
            main.Show();
            // When Show returns, the dialog has either been answered or never appeared; asked
            // tells the caller which.
            answer.Dispose();
            asked = shown;
            return main;
        }

        /// <summary>
        /// Reads a private instance field of fMain by name. A wrong name makes GetField return
        /// null, and the call then throws NullReferenceException.
        /// </summary>
        static T Field<T>(fMain main, string name)
        {
            return (T)typeof(fMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
        }

        /// <summary>Runs a handler of the window as a click on the item named sender does.</summary>
        static void Click(fMain main, string handler, string sender)
        {
            // The handler gets the named field's value as sender and null as its event arguments,
            // or a null sender when no name is given.
            typeof(fMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main, new object[] { sender == null ? null : typeof(fMain).GetField(sender, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main), null });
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
                // The same handler is invoked with different menu items, and the item passed as
                // sender decides which mode it switches to.
                typeof(fMain).GetMethod("itmExchangeMode_Click_", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { Field<ToolStripMenuItem>(main, "itmNetworkMode"), null });
                Assert.Equal(cConst.NETWORK_EXCHANGE_MODE, cGroup.ExchangeMode);
                Assert.Equal(0, tree.Nodes[0].ImageIndex);
                Assert.Equal("Substation", tree.Nodes[0].Nodes.Cast<TreeNode>().Last().Text);
                Assert.True(tree.CheckBoxes);

                // Back in device mode the types are listed again, and nothing is ticked there.
                typeof(fMain).GetMethod("itmExchangeMode_Click_", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { Field<ToolStripMenuItem>(main, "itmDeviceMode"), null });
                Assert.Equal(cConst.IDI_GROUP, tree.Nodes[0].ImageIndex);
                Assert.False(tree.CheckBoxes);
            }
            finally
            {
                // Close runs the exit path that saves the settings, and Dispose releases the
                // window even when an assertion failed.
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
            // DoEvents lets pending messages from the cancelled sign-in run before the window is
            // checked. The window then must be disposed or at least hidden.
            Application.DoEvents();
            Assert.True(main.IsDisposed || !main.Visible);
        }

        [Fact]
        public void TreeSearchGoesToTheNextMatchingNodeAndWraps()
        {
            fMain main = Start(true, out bool asked);
            try
            {
                // Two of the three names contain "subst" and another object lies between them, so
                // wrapping can be seen after the second match.
                cGroup.AddNewObject("Substation");
                cGroup.AddNewObject("Mill");
                cGroup.AddNewObject("Substation 2");
                Click(main, "itmExchangeMode_Click_", "itmNetworkMode");
                TreeView tree = Field<TreeView>(main, "tvMain");
                ToolStripTextBox find = Field<ToolStripTextBox>(main, "TsTb_NetTreeFind");
                // Under Mono the boxes must still be wide enough to type in and to show the path.
                Assert.True(find.Bounds.Width >= 100);
                Assert.True(Field<ToolStripTextBox>(main, "tbPath").Bounds.Width > 300);

                find.Text = "subst";
                // The lower-case text finds "Substation", so the search ignores case. Each F5 goes
                // on to the next match, and past the last it wraps to the first.
                Click(main, "TsB_NetTreeFind_Click", null);
                Assert.Equal("Substation", tree.SelectedNode.Text);
                KeyEventArgs f5 = new KeyEventArgs(Keys.F5);
                // fMain_KeyDown is called with the window as sender, as the form's own key
                // handling would call it.
                typeof(fMain).GetMethod("fMain_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { main, f5 });
                Assert.Equal("Substation 2", tree.SelectedNode.Text);
                typeof(fMain).GetMethod("fMain_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { main, f5 });
                Assert.Equal("Substation", tree.SelectedNode.Text);
                // Selecting a node by search also writes its full path into tbPath.
                Assert.Equal(tree.SelectedNode.FullPath, Field<ToolStripTextBox>(main, "tbPath").Text);
            }
            finally
            {
                main.Close();
                main.Dispose();
            }
        }

        [Fact]
        public void MonitorShowsFiltersAndSavesTheExchangeWithASimulatedMeter()
        {
            fMain main = Start(true, out bool asked);
            // ActiveModule is saved because activating the simulated meter changes it, and finally
            // restores it.
            cGroup.MODULE_SETTING active = cGroup.ActiveModule;
            try
            {
                TestNetwork.SimLine();
                TestNetwork.Object(TestNetwork.Meter());
                // The monitor is opened at the bottom before connecting, so the exchange below is
                // recorded.
                Click(main, "itmMonitor_Click_", "itmMonitorBottom");
                cGroup.ExchangeMode = cConst.NETWORK_EXCHANGE_MODE;
                TestNetwork.Activate(1, 1);
                TestNetwork.UseLine();
                TestNetwork.Connect();
                // Packages from this request reach the list only when the monitor timer's handler
                // runs, which the test calls by hand.
                cMain.ExecuteRequest(1, false);

                // A row a package, and the bytes sent and received 16 a row, in columns wide enough for them.
                ListView monitor = Field<ListView>(main, "lvMonitor");
                Click(main, "MonitorTimer_Tick_", null);
                ListViewItem[] rows = monitor.Items.Cast<ListViewItem>().ToArray();
                // Each hex row begins with its offset, here 0000, and the next column holds up to
                // 16 bytes. A later column carries the answer's text.
                Assert.Contains(rows, r => r.SubItems.Count > 2 && r.SubItems[1].Text == "0000: " && r.SubItems[2].Text.StartsWith("68 01 00 05 00 "));
                Assert.Contains(rows, r => r.SubItems.Count > 3 && r.SubItems[3].Text.Contains("OK 3F00"));
                Assert.All(monitor.Columns.Cast<ColumnHeader>().Take(4), c => Assert.True(c.Width > 0));

                string file = Path.Combine(dir, "monitor.txt");
                // SaveMonitorToFile writes the rows as text, with the offset and bytes on one
                // line.
                typeof(fMain).GetMethod("SaveMonitorToFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { file });
                Assert.Contains("0000: 68 01 00 05 00", File.ReadAllText(file));

                // Cleared, and with the channel's actions filtered out, the next exchange shows only the other modules' rows.
                Click(main, "itmMonitor_Click_", "itmMonitorCommActions");
                Click(main, "itmMonitor_Click_", "itmMonitorClear");
                cMain.ExecuteRequest(1, false);
                Click(main, "MonitorTimer_Tick_", null);
                Assert.NotEmpty(monitor.Items);
                // Channel rows begin with the package's first byte, 68 here, so no subitem
                // starting with it means no channel bytes were listed.
                Assert.DoesNotContain(monitor.Items.Cast<ListViewItem>(), r => r.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(x => x.Text.StartsWith("68 ")));
                // Choosing no monitor also turns off the collecting flag in cMain.
                Click(main, "itmMonitor_Click_", "itmMonitorNone");
                Assert.False(cMain.ExchangeMonitorActive);
            }
            finally
            {
                main.Close();
                main.Dispose();
                // After the window is gone, the modules, the monitor flag and the network are
                // reset. GetMonitorPackages fetches packages left by this test so they are not
                // picked up by a later one.
                TestNetwork.FreeModules();
                cMain.ExchangeMonitorActive = false;
                cMain.GetMonitorPackages();
                cMain.ClearDeviceParameters();
                cGroup.ResetNetwork();
                cGroup.ActiveModule = active;
            }
        }

        [Fact]
        public void ViewChosenBeforeTheExitComesBackAtTheNextStart()
        {
            fMain main = Start(true, out bool asked);
            try
            {
                // Each choice below is a view setting saved on close: report view, hidden status
                // bar, tool strip at the bottom, monitor at the right and storage actions toggled
                // off.
                Click(main, "itmTileIcon_Click", "itmReport");
                Field<ToolStripMenuItem>(main, "itmStatusBar").Checked = false;
                Click(main, "itmTopAlign_Click", "itmBottomAlign");
                Click(main, "itmMonitor_Click_", "itmMonitorRight");
                Click(main, "itmMonitor_Click_", "itmMonitorStorageActions");
            }
            finally
            {
                main.Close();
                main.Dispose();
            }
            // A second start in the same folders reads back the settings that the first close
            // saved.
            main = Start(true, out asked);
            try
            {
                Assert.Equal(View.Details, Field<ListView>(main, "lvDevice").View);
                Assert.False(Field<StatusStrip>(main, "ssMain").Visible);
                Assert.Equal(DockStyle.Bottom, Field<ToolStrip>(main, "tsAction").Dock);
                // The monitor position and the filter return as the ticks on their menu items.
                Assert.True(Field<ToolStripMenuItem>(main, "itmMonitorRight").Checked);
                Assert.False(Field<ToolStripMenuItem>(main, "itmMonitorStorageActions").Checked);
                // The help item tells of itself (it told of About).
                Assert.Equal(Field<ToolStripMenuItem>(main, "itmHelp").Text, Field<ToolStripMenuItem>(main, "itmHelp").ToolTipText);
            }
            finally
            {
                // Choosing no monitor turns off cMain's static monitor flag, which would otherwise
                // stay on for the other tests.
                Click(main, "itmMonitor_Click_", "itmMonitorNone");
                main.Close();
                main.Dispose();
            }
        }
    }
}
