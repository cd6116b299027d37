/*
 * Tests the static plug-in registry in cSetting against the module files found beside the test
 * program. The constructor fills the module lists. Each test loads, configures and connects
 * modules through the same shared static state. Dispose frees the main and setting slots of the
 * protocol, channel and storage types, so a module loaded in one test is not carried into the
 * next. A module goes either into the active main slot through LoadActiveDll or into the setting
 * slot through LoadForSetting. Settings travel between a module and the directory's buffer as
 * UTF-8 text of key=value lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    /// <summary>The plug-in modules as cSetting finds, loads, configures and connects them.</summary>
    public class cSettingTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so these calls refill the lists before each
        /// one. The tests then read the device, channel, protocol and storage lists.
        /// </summary>
        public cSettingTests()
        {
            cSetting.FillDllList(2);
            cSetting.FillDllList(3);
            cSetting.FillDllList(4);
            cSetting.FillDllList(5);
        }

        public void Dispose()
        {
            // Both slots are freed for each type because the tests load into either one. The test
            // that expects no connection with nothing loaded depends on this.
            foreach (byte t in new[] { cConst.DLL_TYPE_PROTOCOL, cConst.DLL_TYPE_COMMCHANN, cConst.DLL_TYPE_STORAGE })
            {
                cSetting.FreeDll(t, cConst.DLL_ACTIVE_INDEX_MAIN);
                cSetting.FreeDll(t, cConst.DLL_KIND_SETTING);
            }
        }

        /// <summary>
        /// Marshals the path into an unmanaged BSTR for LoadDll and frees it in finally, whether
        /// LoadDll returns or throws. The result is LoadDll's own code: 0 when the tests expect a
        /// load, 1 for a missing file.
        /// </summary>
        static int LoadForSetting(byte type, string path)
        {
            IntPtr p = Marshal.StringToBSTR(path);
            try { return cSetting.LoadDll(type, cConst.DLL_KIND_SETTING, p); }
            finally { Marshal.FreeBSTR(p); }
        }

        [Fact]
        public void ModulesBesideTheProgramAreFoundAndLoadedByKind()
        {
            // Device modules are listed in this order, and the second module offers two devices.
            Assert.Equal(new[] { "SimMeter1F", "SimMeter3F" }, cSetting.DeviceDllList.Select(d => d.ModuleName));
            Assert.Equal(2, cSetting.DeviceDllList[1].Device.Length);
            // The state report needs page 10000 in section 2; the device table hashes the module file.
            Assert.Contains(cSetting.DeviceDllList[1].Device[1].Section[2].Item, i => i.ID == 10001);
            Assert.Equal(64, cSetting.GetDeviceLibHash(cSetting.DeviceDllList[0].ModulePath).Length);
            // The directory finds a module by "\" + name + ".dll" in its path.
            string channel = cSetting.CommDllList.Single().DllPath;
            Assert.Contains("\\SimChannel.dll", channel);
            // The name cut from the path leads GetDllPathByName back to the same full path.
            Assert.Equal(channel, cMain.GetDllPathByName(cConst.DLL_TYPE_COMMCHANN, cMain.GetDllNameFromPath(channel)));
            Assert.False(string.IsNullOrEmpty(cSetting.ProtocolDllList.Single().DllCaption));

            Assert.True(cSetting.CheckProtocolDll(cSetting.ProtocolDllList[0].DllPath));
            Assert.False(cSetting.CheckProtocolDll(channel));
            // A channel is no protocol, and a missing file is no module.
            Assert.False(cSetting.LoadActiveDll(cConst.DLL_TYPE_PROTOCOL, channel, false));
            Assert.Equal(1, LoadForSetting(cConst.DLL_TYPE_STORAGE, channel + ".missing"));
            Assert.True(cSetting.LoadActiveDll(cConst.DLL_TYPE_PROTOCOL, cSetting.ProtocolDllList[0].DllPath, false));
        }

        [Fact]
        public void SettingsRoundTripThroughTheBlob()
        {
            // The channel is loaded into the setting slot. GetDllSetting then fills
            // cMain.AddCommSetting, whose byte copy and unmanaged struct must hold the same blob.
            Assert.Equal(0, LoadForSetting(cConst.DLL_TYPE_COMM_CHANNEL, cSetting.CommDllList[0].DllPath));
            int err;
            Assert.True(cSetting.GetDllSetting(cConst.DLL_TYPE_COMM_CHANNEL, cConst.DLL_KIND_SETTING, out err));
            byte[] blob = cGroup.GetSettingFromPtr(cMain.AddCommSetting.SettingStruct);
            Assert.Equal(cMain.AddCommSetting.Setting, blob);

            // What the directory keeps goes back into a freshly loaded module.
            string changed = Encoding.UTF8.GetString(blob).Replace("Port=SIM1", "Port=SIM7");
            // The setting-slot copy is freed, so the module checked below is the one freshly
            // loaded into the main slot.
            cSetting.FreeDll(cConst.DLL_TYPE_COMM_CHANNEL, cConst.DLL_KIND_SETTING);
            Assert.True(cSetting.LoadActiveDll(cConst.DLL_TYPE_COMMCHANN, cSetting.CommDllList[0].DllPath, false));
            cSetting.SetSettingBuffer(cConst.DLL_TYPE_COMMCHANN, cConst.DLL_ACTIVE_INDEX_MAIN, Encoding.UTF8.GetBytes(changed));
            cSetting.SetDllSetting(cConst.DLL_TYPE_COMMCHANN, cConst.DLL_ACTIVE_INDEX_MAIN);
            // GetCommChanSettings reads from the module, not from the buffer. Reading back through
            // GetDllSetting then refreshes the buffer from the module.
            Assert.StartsWith("SIM7", cSetting.GetCommChanSettings(0));
            Assert.True(cSetting.GetDllSetting(cConst.DLL_TYPE_COMMCHANN, cConst.DLL_ACTIVE_INDEX_MAIN, out err));
            Assert.Contains("Port=SIM7", Encoding.UTF8.GetString(cSetting.GetSettingBuffer(cConst.DLL_TYPE_COMMCHANN, cConst.DLL_ACTIVE_INDEX_MAIN)));
        }

        [Fact]
        public void ChannelAndStorageConnectDisconnectAndReportFailures()
        {
            // Nothing loaded: no connection.
            Assert.NotEqual(cConst.RES_OK, cSetting.SetConnection(cConst.CONNECTION_SET_ACTION_CONNECT, cConst.DLL_TYPE_COMMCHANN, false, true, IntPtr.Zero));

            Assert.True(cSetting.LoadActiveDll(cConst.DLL_TYPE_COMMCHANN, cSetting.CommDllList[0].DllPath, false));
            // Connect, check, disconnect, check: CheckConnection follows each SetConnection
            // action.
            Assert.Equal(cConst.RES_OK, cSetting.SetConnection(cConst.CONNECTION_SET_ACTION_CONNECT, cConst.DLL_TYPE_COMMCHANN, false, true, IntPtr.Zero));
            Assert.Equal(cConst.CONNECTION_CHECK_CONNECTED, cSetting.CheckConnection(cConst.DLL_TYPE_COMMCHANN));
            Assert.Equal(cConst.RES_OK, cSetting.SetConnection(cConst.CONNECTION_SET_ACTION_DISCONNECT, cConst.DLL_TYPE_COMMCHANN, false, true, IntPtr.Zero));
            Assert.NotEqual(cConst.CONNECTION_CHECK_CONNECTED, cSetting.CheckConnection(cConst.DLL_TYPE_COMMCHANN));

            // A storage whose folder cannot be made refuses to connect, and says why.
            string file = Path.GetTempFileName();
            try
            {
                Assert.True(cSetting.LoadActiveDll(cConst.DLL_TYPE_STORAGE, cSetting.StorageDllList[0].DllPath, false));
                // The storage setting is a single Folder= line ending in a newline.
                cSetting.SetSettingBuffer(cConst.DLL_TYPE_STORAGE, cConst.DLL_ACTIVE_INDEX_MAIN, Encoding.UTF8.GetBytes("Folder=" + Path.Combine(file, "sub") + "\n"));
                cSetting.SetDllSetting(cConst.DLL_TYPE_STORAGE, cConst.DLL_ACTIVE_INDEX_MAIN);
                int code = cSetting.SetConnection(cConst.CONNECTION_SET_ACTION_CONNECT, cConst.DLL_TYPE_STORAGE, false, true, IntPtr.Zero);
                Assert.NotEqual(cConst.RES_OK, code);
                // GetError turns the returned code into text that names the archive folder.
                Assert.Contains("archive folder", cSetting.GetError(code));
                Assert.NotEqual(cConst.CONNECTION_CHECK_CONNECTED, cSetting.CheckConnection(cConst.DLL_TYPE_STORAGE));
                // A put into the storage that failed to connect returns 502.
                Assert.Equal(502, cSetting.StoragePut("x", "y"));
            }
            finally
            {
                // The temp file is deleted even when an assertion fails; the storage module itself
                // is freed by Dispose.
                File.Delete(file);
            }
        }
    }
}
