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
    /// The network's own dialog page (ucNetwork) as the user drives it: a batch of devices,
    /// device properties and the directories of protocols and channels up to a request to the
    /// simulated meter.
    /// </summary>
    public class NetworkJobsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "NetworkJobsTests_" + Guid.NewGuid().ToString("N"));
        readonly string settingFolder = cMain.SETTING_FOLDER;
        readonly cGroup.MODULE_SETTING active = cGroup.ActiveModule;
        readonly int userType = cMain.User.Type, mode = cGroup.ExchangeMode;
        readonly Form host = new Form();
        readonly fMain main = fMain.ThisObj;
        readonly System.Drawing.Graphics graphics = fMain.GraphicsObj;

        public NetworkJobsTests()
        {
            cMain.SETTING_FOLDER = Path.Combine(dir, "SETTING") + Path.DirectorySeparatorChar;
            cSetting.MeterFolder = Path.Combine(dir, "Meters");
            cMain.User.Type = cConst.ADMIN_TYPE;
            cGroup.ResetNetwork();
            cGroup.AddNewObject("O");
            // The pages tell the main window of what changed.
            fMain.ThisObj = new fMain();
            GC.SuppressFinalize(fMain.ThisObj);
        }

        public void Dispose()
        {
            host.Dispose();
            fMain.ThisObj.Dispose();
            fMain.GraphicsObj.Dispose();
            fMain.GraphicsObj = graphics;
            fMain.ThisObj = main;
            TestNetwork.FreeModules();
            cMain.ClearDeviceParameters();
            cGroup.ResetNetwork();
            cGroup.ActiveModule = active;
            cGroup.ExchangeMode = mode;
            cMain.User.Type = userType;
            cMain.RequestType = 0;
            cMain.SETTING_FOLDER = settingFolder;
            cSetting.MeterFolder = "";
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }

        static void Call(object o, string name, object sender = null) { o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new[] { sender, EventArgs.Empty }); }

        /// <summary>The page as fSetting shows it: on a tab page of a window.</summary>
        ucNetwork Page(byte type, int device = -1)
        {
            ucNetwork u = new ucNetwork();
            u.FillFields(type, 0, device, "SimMeter3F", "SM3F-02", "M");
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add("t");
            u.Dock = DockStyle.Fill;
            u.Parent = tabs.TabPages[0];
            host.Controls.Clear();
            host.Controls.Add(tabs);
            host.Show();
            Application.DoEvents();
            return u;
        }

        /// <summary>A one-key edit: the box's text changes once, as typing over a selected number does.</summary>
        static void TypeIn(NumericUpDown box, string text) { box.Controls.OfType<TextBox>().Single().Text = text; }

        [Fact]
        public void BatchOfDevicesStartsAtTheTypedAddress()
        {
            ucNetwork u = Page(cConst.SETTING_TYPE_APPTOPUTDATA);
            TypeIn(Field<NumericUpDown>(u, "nudNewDeviceAddress"), "5");
            TypeIn(Field<NumericUpDown>(u, "nudNewDeviceCount"), "3");
            Field<TextBox>(u, "tbNewDeviceIdentifier").Text = "N";
            Field<CheckBox>(u, "chbIdentifierAddAddress").Checked = true;
            Assert.True(u.SetSetting());
            cGroup.DEVICE[] d = cGroup.Network.Objects[0].Devices;
            Assert.Equal(new uint[] { 5, 6, 7 }, d.Select(x => x.Address));
            Assert.Equal(new[] { "N5", "N6", "N7" }, d.Select(x => x.Identifier));
            Assert.All(d, x => Assert.Equal("SimMeter3F", x.ModuleDesc));
        }

        [Fact]
        public void DevicePropertiesKeepOwnSessionParameters()
        {
            cGroup.AddNewDevice(0, "SimMeter3F", "SM3F-02", "M");
            cGroup.ActiveModule.ObjectIndex = cGroup.ActiveModule.DeviceIndex = 0;
            ucNetwork u = Page(cConst.SETTING_TYPE_EDIT_DEVICE, 0);
            Field<CheckBox>(u, "chbSessionParam").Checked = true;
            Call(u, "chbSessionParam_Click", Field<CheckBox>(u, "chbSessionParam"));
            // The time-out box sits where the page's scaling put the designer's box, inside its group.
            DigitTextBox timeOut = Field<DigitTextBox>(u, "dtbSessionTimeout");
            Assert.True(Field<GroupBox>(u, "gbDeviceSetting").ClientRectangle.Contains(timeOut.Bounds));
            // The device's states are shown on lines tall enough for Mono to draw their text.
            Label state = Field<Label>(u, "lbExchangeState");
            Assert.True(state.Height > state.Font.Height);
            timeOut.Text = "250";
            Field<TextBox>(u, "tbUserPass").Text = "00000000";
            TypeIn(Field<NumericUpDown>(u, "nudDeviceAddress"), "9");
            Assert.True(u.SetSetting());
            cGroup.DEVICE d = cGroup.Network.Objects[0].Devices[0];
            Assert.Equal((true, 250u, "00000000", 9u), (d.UseSessionParam, d.SessionTimeOut, d.UserPass, d.Address));
        }

        /// <summary>
        /// A right click on an item of Mono's ListView, and whether it began a label edit: the next
        /// right click then ends that edit inside its own press, and the ListView throws.
        /// </summary>
        static bool RightClickBeginsEdit(ListView list, ListViewItem item)
        {
            Control items = Field<Control>(list, "item_control");
            System.Drawing.Point p = item.Bounds.Location + new System.Drawing.Size(2, 2);
            IntPtr at = (IntPtr)((p.Y << 16) | p.X);
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (int msg in new[] { 0x0204, 0x0205 }) wndProc.Invoke(items, new object[] { Message.Create(items.Handle, msg, (IntPtr)(msg == 0x0204 ? 2 : 0), at) });
            Application.DoEvents();
            Field<ContextMenuStrip>(list.Parent.Parent, "cmDirectory").Close();
            return Field<ListViewItem>(items, "edit_item") != null;
        }

        [Fact]
        public void DirectoryItemsInUseCarryARequestToTheMeter()
        {
            foreach (byte t in new byte[] { 2, 3, 4 }) cSetting.FillDllList(t);
            cGroup.AddNewDevice(0, "SimMeter1F", cSetting.DeviceDllList[0].Device[0].Desc, "M");
            cGroup.ExchangeMode = cConst.NETWORK_EXCHANGE_MODE;
            cMain.ClearDeviceParameters();
            Assert.True(cMain.ChangeActiveDevice(0, -1));
            cGroup.ActiveModule.ObjectIndex = cGroup.ActiveModule.DeviceIndex = cGroup.ActiveModule.VersionIdx = 0;
            // Add a protocol and a channel to the directories, use both, connect the channel.
            foreach (byte type in new[] { cConst.SETTING_TYPE_PROTOCOL, cConst.SETTING_TYPE_COMMCHAN })
            {
                ucNetwork u = Page(type);
                string module = type == cConst.SETTING_TYPE_PROTOCOL ? cSetting.ProtocolDllList[0].DllPath : cSetting.CommDllList[0].DllPath;
                Call(u, "itmNewItem_Click", new ToolStripMenuItem("item") { Tag = module });
                ListView list = Field<ListView>(u, "lvDirectory");
                list.SelectedItems.Clear();
                // The find box, wide enough to type in, finds the item; a right click selects it,
                // the next one opens the menu on it.
                ToolStripTextBox find = Field<ToolStripTextBox>(u, "Tstb_Find");
                Assert.True(find.Control.Width > 0);
                find.Text = "TE";
                Call(u, "Tsb_Find_Click");
                Assert.True(list.Items[0].Selected);
                list.SelectedItems.Clear();
                Assert.False(RightClickBeginsEdit(list, list.Items[0]) || RightClickBeginsEdit(list, list.Items[0]));
                Assert.True(list.Items[0].Selected);
                Call(u, "itmUseItem_Click");
                if (type == cConst.SETTING_TYPE_COMMCHAN)
                {
                    Call(u, "itmActivateConnection_Click");
                    Assert.Equal(cConst.NETWORK_MODULE_STATE_IMAGE_IDX_ACTIVE, list.Items[0].StateImageIndex);
                }
            }
            Assert.Equal((0, 0), (cGroup.ActiveModule.ProtocolID, cGroup.ActiveModule.CommChanID));
            Assert.Equal(cConst.CONNECTION_CHECK_CONNECTED, cSetting.CheckConnection(cConst.DLL_TYPE_COMMCHANN));

            // The device now answers through them: a link check reads its serial number.
            cMain.ExecuteRequest(1, false);
            Assert.Equal("", cMain.DeviceDesc.ErrorDescription);
            Assert.NotEqual("", cGroup.Network.Objects[0].Devices[0].SerialNumber);
        }
    }
}
