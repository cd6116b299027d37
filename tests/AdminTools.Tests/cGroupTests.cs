/*
 * Exercises the static cGroup network model. Objects and their devices are added, reordered and
 * deleted while the active-module indices follow them, the network tree is filled with state
 * images and index tags, and the network is saved to and loaded from the setting folder. The
 * constructor gives each test an empty network and a fresh temporary setting folder. Dispose puts
 * back the folder, active module, state callback and device DLL list captured in the field
 * initializers, so later tests that share this static state do not see these changes.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    public class cGroupTests : IDisposable
    {
        /// <summary>
        /// The folder name carries a new GUID, so repeated or parallel runs never share files; the
        /// folder exists only once something saves into it or a test creates it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "cGroupTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so these values are captured before
        /// the constructor changes the setting folder and the network.
        /// </summary>
        readonly string settingFolder = cMain.SETTING_FOLDER;
        readonly cGroup.MODULE_SETTING active = cGroup.ActiveModule;
        readonly cSetting.DEVICE_DLL_DESC[] dlls = cSetting.DeviceDllList;

        public cGroupTests()
        {
            // The folder ends in a separator, the same form the other test classes use when they
            // set it.
            cMain.SETTING_FOLDER = dir + Path.DirectorySeparatorChar;
            // Starting from an empty network makes the first object and device indices below 0.
            cGroup.ResetNetwork();
        }

        public void Dispose()
        {
            cGroup.ResetNetwork();
            cGroup.ActiveModule = active;
            cGroup.DeviceChangeState = null;
            cSetting.DeviceDllList = dlls;
            cMain.SETTING_FOLDER = settingFolder;
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        /// <summary>
        /// Lets device order be compared as a plain string array of captions.
        /// </summary>
        static string[] Captions(cGroup.DEVICE[] d) { return Array.ConvertAll(d, x => x.Caption); }

        [Fact]
        public void ObjectsAndDevicesAreAddedMovedAndDeleted()
        {
            Assert.True(cGroup.AddNewObject("A"));
            Assert.True(cGroup.AddNewObject("B"));
            // Three devices go to object 0; the failed call below targets object 5, and only
            // objects 0 and 1 exist.
            foreach (string c in new[] { "d0", "d1", "d2" }) Assert.True(cGroup.AddNewDevice(0, "ce", "v1", c));
            Assert.False(cGroup.AddNewDevice(5, "ce", "v1", "x"));
            cGroup.DEVICE[] devs = cGroup.Network.Objects[0].Devices;
            // Addresses are given in the order devices are added (1, 2, 3), and every device gets
            // a distinct unique key.
            Assert.Equal(new uint[] { 1, 2, 3 }, Array.ConvertAll(devs, d => d.Address));
            Assert.Equal(3, Array.ConvertAll(devs, d => d.UniqueKey).Distinct().Count());

            // The active device is d2, so the move below shows whether the active indices follow
            // the device.
            cGroup.ActiveModule.ObjectIndex = 0;
            cGroup.ActiveModule.DeviceIndex = 2;
            // Moving index 2 to index 1 turns d0,d1,d2 into d0,d2,d1, and the active index follows
            // d2 from 2 to 1.
            Assert.True(cGroup.MoveDevice(0, 2, 1));
            Assert.Equal(new[] { "d0", "d2", "d1" }, Captions(cGroup.Network.Objects[0].Devices));
            Assert.Equal(1, cGroup.ActiveModule.DeviceIndex);
            // Swapping the two objects puts B first, and the active object index follows A to 1.
            Assert.True(cGroup.MoveObject(0, 1));
            Assert.Equal("B", cGroup.Network.Objects[0].Caption);
            Assert.Equal(1, cGroup.ActiveModule.ObjectIndex);

            // A is now at index 1; deleting its device 0 (d0) shifts the active d2 down from index
            // 1 to 0.
            Assert.True(cGroup.DeleteDevice(1, 0));
            Assert.Equal(new[] { "d2", "d1" }, Captions(cGroup.Network.Objects[1].Devices));
            Assert.Equal(0, cGroup.ActiveModule.DeviceIndex);
            // Only two devices are left, so index 2 is out of range and the call fails.
            Assert.False(cGroup.DeleteDevice(1, 2));
            // Deleting the active object sets its index to -1 rather than pointing at B.
            Assert.True(cGroup.DeleteObject(1));
            Assert.Equal(-1, cGroup.ActiveModule.ObjectIndex);
            Assert.Single(cGroup.Network.Objects);
        }

        [Fact]
        public void TreeShowsStateImagesAndIndexTags()
        {
            cGroup.AddNewObject("A");
            cGroup.AddNewDevice(0, "ce", "v1", "d0");
            cGroup.AddNewDevice(0, "ce", "v1", "d1");
            int changed = -1;
            // The callback receives the object and device indices; the next two calls change
            // device 1 of object 0.
            cGroup.DeviceChangeState = (o, d) => changed = d;
            cGroup.SetExchangeState(0, 1, 3);
            cGroup.SetSessionState(0, 1, 1);
            Assert.Equal(1, changed);
            // A single described module, "ce", is present when the temporary type objects are
            // created; the root still gets exactly one child node, object A.
            cSetting.DeviceDllList = new[] { new cSetting.DEVICE_DLL_DESC { ModuleName = "ce", DevCaption = "CE" } };
            Assert.True(cGroup.CreateTempObjectsForTypes());

            fMain.TreeViewX tree = new fMain.TreeViewX();
            // Object 0 and device 1 are asked to be selected while the tree is built.
            cGroup.FillNetworkTree(tree, 0, 1);
            System.Windows.Forms.TreeNode root = tree.Nodes[0];
            Assert.Equal(0, root.ImageIndex);
            Assert.Single(root.Nodes);
            Assert.Equal(1, root.Nodes[0].ImageIndex);
            Assert.Equal("0", root.Nodes[0].Tag);
            // Device 0 has no state set and shows image 2; device 1, with exchange state 3 and
            // session state 1, shows image 9.
            Assert.Equal(new[] { 2, 9 }, new[] { root.Nodes[0].Nodes[0].ImageIndex, root.Nodes[0].Nodes[1].ImageIndex });
            Assert.Equal("1", root.Nodes[0].Nodes[1].Tag);
            Assert.Same(root.Nodes[0].Nodes[1], tree.SelectedNode);

            // A rebuild keeps the selected device, found again by its tags.
            cGroup.FillNetworkTree(tree, -1, -1);
            Assert.Equal("d1", tree.SelectedNode.Text);
        }

        [Fact]
        public void NetworkFileRoundTripKeepsDevicesAndDirectories()
        {
            // The setting goes in as an unmanaged block: a 4-byte length followed by the bytes.
            // The block is freed right after the call, and the bytes still come back after the
            // reload, so the call keeps its own copy.
            byte[] blob = { 9, 8, 7 };
            IntPtr p = Marshal.AllocHGlobal(4 + blob.Length);
            Marshal.WriteInt32(p, blob.Length);
            Marshal.Copy(blob, 0, p + 4, blob.Length);
            Assert.True(cGroup.AddNewDirectoryItem(cConst.MODULE_TYPE_PROTOCOL, "modbus", "Modbus", "_", p));
            Marshal.FreeHGlobal(p);
            // The copy gets ID 1 and the caption "Modbus_1", as checked after the reload.
            cGroup.AddDirectoryItemCopy(cConst.MODULE_TYPE_PROTOCOL, 0);
            Assert.True(cGroup.AddNewDirectoryItem(cConst.MODULE_TYPE_COMM_CHANNEL, "tcp", "TCP", "_", IntPtr.Zero));
            cGroup.AddNewObject("A");
            cGroup.AddNewDevice(0, "ce", "v1", "d0");
            cGroup.Network.Objects[0].Devices[0].ProtocolID = 1;
            cGroup.Network.Objects[0].Devices[0].CommChanID = 0;
            cGroup.Network.Objects[0].Devices[0].UserPass = "pw";
            // The report object built here holds three devices but is not present after the save
            // and reload below.
            cGroup.CreateTempObjectForReport("R", 7, "", 253, "", "", 100, 1, 3);
            Assert.Equal(3, cGroup.Network.Objects[1].Devices.Length);

            // An empty file name uses the default network file in the setting folder.
            Assert.True(cGroup.SaveNetwork(""));
            cGroup.ResetNetwork();
            Assert.True(cGroup.LoadNetwork(""));

            Assert.Equal(new[] { "Modbus", "Modbus_1" }, Array.ConvertAll(cGroup.Network.Protocol, m => m.Caption));
            Assert.Equal(blob, cGroup.Network.Protocol[1].Setting);
            Assert.Equal("modbus", cGroup.GetTypeDesctiptionByID(cGroup.Network.Protocol, 1));
            Assert.Single(cGroup.Network.Objects);
            cGroup.DEVICE d = cGroup.Network.Objects[0].Devices[0];
            // Address is a uint, so 1u is needed; boxed values compare equal only when their types
            // match.
            Assert.Equal(new object[] { "d0", "ce", "v1", 1, 0, "pw", 1u }, new object[] { d.Caption, d.ModuleDesc, d.VersionDesc, d.ProtocolID, d.CommChanID, d.UserPass, d.Address });

            // Deleting a directory item leaves no device pointing at it.
            cGroup.DeleteDirectoryItem(cConst.MODULE_TYPE_PROTOCOL, 1);
            Assert.Equal(-1, cGroup.Network.Objects[0].Devices[0].ProtocolID);
            // An ID that is no longer in the list gives index -1.
            Assert.Equal(-1, cGroup.GetModuleIndexByID(cGroup.Network.Protocol, 1));
        }

        [Fact]
        public void MissingOrDamagedFileLeavesTheNetwork()
        {
            cGroup.AddNewObject("A");
            // Nothing has been saved in the fresh folder yet, so the load fails.
            Assert.False(cGroup.LoadNetwork(""));
            Directory.CreateDirectory(dir);
            string bad = Path.Combine(dir, "bad.dnw");
            // Truncated XML whose elements are never closed.
            File.WriteAllText(bad, "<NETWORK><Objects><OBJECT>");
            Assert.False(cGroup.LoadNetwork(bad));
            // Both failed loads leave object A in memory.
            Assert.Equal("A", cGroup.Network.Objects[0].Caption);
        }
    }
}
