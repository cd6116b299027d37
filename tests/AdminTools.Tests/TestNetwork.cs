using System;
using System.IO;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    /// <summary>
    /// The network the tests reach their simulated meters by: one simulated protocol and channel
    /// (ID 0 in the directories), the three-phase meter SM3F-02 at address 5 of object 1, and the
    /// modules taken into use and freed again.
    /// </summary>
    static class TestNetwork
    {
        static readonly byte[] Modules = { cConst.DLL_TYPE_DEVICE, cConst.DLL_TYPE_PROTOCOL, cConst.DLL_TYPE_COMMCHANN };

        /// <summary>The device, protocol and channel modules beside the program.</summary>
        public static void ListModules()
        {
            foreach (byte t in Modules) cSetting.FillDllList(t);
        }

        /// <summary>The directories hold the simulated protocol and channel, ID 0 each.</summary>
        public static void SimLine()
        {
            cGroup.Network.Protocol = new[] { new cGroup.MODULE_SETTING { ID = 0, TypeDescription = "SimProtocol", Caption = "P" } };
            cGroup.Network.CommChan = new[] { new cGroup.MODULE_SETTING { ID = 0, TypeDescription = "SimChannel", Caption = "C" } };
        }

        /// <summary>The three-phase meter SM3F-02 at address 5 (key K), with no modules of its own.</summary>
        public static cGroup.DEVICE Meter()
        {
            return new cGroup.DEVICE { Address = 5, ModuleDesc = "SimMeter3F", VersionDesc = "SM3F-02", Caption = "D", Identifier = "", SerialNumber = "",
                UniqueKey = "K", UserName = "", UserPass = "", SessionTimeOut = 60, ProtocolID = -1, CommChanID = -1, StorageID = -1, ErrorDescription = "" };
        }

        /// <summary>The network's only object (address 1, computer 253) holds the devices.</summary>
        public static void Object(params cGroup.DEVICE[] Devices)
        {
            cGroup.Network.Objects = new[] { new cGroup.OBJECT { Address = 1, ComputerAddress = 253, CommChanID = -1, StorageID = -1, Caption = "O", Identifier = "", Devices = Devices } };
        }

        /// <summary>
        /// Meter files and settings under Dir; the listed modules, the simulated line and the
        /// meter's object as the network, in network mode with no device parameters.
        /// </summary>
        public static void OnMeter(string Dir)
        {
            cSetting.MeterFolder = Path.Combine(Dir, "Meters");
            cMain.SETTING_FOLDER = Path.Combine(Dir, "SETTING") + Path.DirectorySeparatorChar;
            ListModules();
            cGroup.ResetNetwork();
            SimLine();
            Object(Meter());
            cGroup.ExchangeMode = 1;
            cMain.ClearDeviceParameters();
        }

        /// <summary>The first device of the first object is the active one, of device module Module and its version Version.</summary>
        public static void Activate(int Module, int Version)
        {
            Assert.True(cMain.ChangeActiveDevice(Module, -1));
            cGroup.ActiveModule.ObjectIndex = cGroup.ActiveModule.DeviceIndex = 0;
            cGroup.ActiveModule.VersionIdx = Version;
        }

        /// <summary>Protocol 0 and channel 0 in use.</summary>
        public static void UseLine()
        {
            cMain.ChangeActiveProtocol(0, -1);
            cGroup.ActiveModule.ProtocolID = 0;
            Assert.Equal(0, cMain.ChangeActiveCommChan(0, -1).Code);
            cGroup.ActiveModule.CommChanID = 0;
        }

        /// <summary>The channel in use is connected.</summary>
        public static void Connect()
        {
            Assert.Equal(cConst.RES_OK, cSetting.SetConnection(cConst.CONNECTION_SET_ACTION_CONNECT, cConst.DLL_TYPE_COMMCHANN, false, true, IntPtr.Zero));
        }

        /// <summary>The device, protocol and channel modules in use are freed.</summary>
        public static void FreeModules()
        {
            foreach (byte t in Modules) cSetting.FreeDll(t, cConst.DLL_ACTIVE_INDEX_MAIN);
        }
    }
}
