using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public static partial class cGroup
    {
        public static MODULE_SETTING ActiveModule;
        public static void AddDirectoryItemCopy(byte p0, int p1) => throw new NotImplementedException();
        public static bool AddNewDevice(int p0, string p1, string p2, string p3) => throw new NotImplementedException();
        public static bool AddNewDeviceEx(int p0, cGroup.DEVICE p1) => throw new NotImplementedException();
        public static bool AddNewDirectoryItem(byte p0, string p1, string p2, string p3, IntPtr p4) => throw new NotImplementedException();
        public static bool AddNewObject(string p0) => throw new NotImplementedException();
        public static bool CheckActiveObjectAndDeviceIndex() => throw new NotImplementedException();
        public static void CheckNetworkDeviceSupport() => throw new NotImplementedException();
        public static int CreateTempObjectForReport(string p0, uint p1, string p2, uint p3, string p4, string p5, uint p6, uint p7, uint p8) => throw new NotImplementedException();
        public static bool CreateTempObjectsForTypes() => throw new NotImplementedException();
        public static bool DeleteDevice(int p0, int p1) => throw new NotImplementedException();
        public static void DeleteDirectoryItem(byte p0, int p1) => throw new NotImplementedException();
        public static bool DeleteObject(int p0) => throw new NotImplementedException();
        public static void DeleteTempObjectsForReport() => throw new NotImplementedException();
        public static void DeleteTempObjectsForTypes() => throw new NotImplementedException();
        public static cGroup.fDeviceChangeState DeviceChangeState;
        public static int ExchangeMode;
        public static void FillNetworkTree(fMain.TreeViewX p0, int p1, int p2) => throw new NotImplementedException();
        public static int GetDeviceModuleIdx(int p0, int p1) => throw new NotImplementedException();
        public static int GetDeviceModuleSettingIdx(string p0) => throw new NotImplementedException();
        public static int GetDeviceVersionIdx(int p0, int p1, int p2) => throw new NotImplementedException();
        public static int GetModuleIndexByID(cGroup.MODULE_SETTING[] p0, int p1) => throw new NotImplementedException();
        public static int GetNetworkDeviceImageIndex(int p0, int p1) => throw new NotImplementedException();
        public static string GetTypeDesctiptionByID(cGroup.MODULE_SETTING[] p0, int p1) => throw new NotImplementedException();
        public static bool LoadNetwork(string p0) => throw new NotImplementedException();
        public static bool MoveDevice(int p0, int p1, int p2) => throw new NotImplementedException();
        public static bool MoveObject(int p0, int p1) => throw new NotImplementedException();
        public static NETWORK Network;
        public static void ResetNetwork() => throw new NotImplementedException();
        public static bool SaveNetwork(string p0) => throw new NotImplementedException();
        public static void SetDeviceChecked(int p0, int p1, bool p2) => throw new NotImplementedException();
        public static void SetExchangeState(int p0, int p1, byte p2) => throw new NotImplementedException();
        public static void SetSerialNumber(int p0, int p1, string p2) => throw new NotImplementedException();
        public static void SetSessionState(int p0, int p1, byte p2) => throw new NotImplementedException();
        public static void SetVersionDesc(int p0, int p1, string p2) => throw new NotImplementedException();
        public delegate void fDeviceChangeState(int ObjectIndex, int DeviceIndex);
        public enum LAST_USER_LEVEL
        {
            ADMIN
        }
        public partial struct MODULE_SETTING
        {
            public int CommChanID;
            public uint ComputerAddress;
            public uint DeviceAddress;
            public string DeviceIdentifier;
            public int DeviceIndex;
            public int ID;
            public int ModuleIdx;
            public string ModuleName;
            public uint ObjectAddress;
            public string ObjectIdentifier;
            public int ObjectIndex;
            public int ProtocolID;
            public uint SessionTimeOut;
            public bool SettingSet;
            public int StorageID;
            public string TypeDescription;
            public string UserName;
            public string UserPass;
            public int VersionIdx;
            public string Caption;
            public byte[] Setting;
        }
        public partial struct NETWORK
        {
            public cGroup.MODULE_SETTING[] CommChan;
            public cGroup.DEVICE_SETTING[] DeviceSetting;
            public cGroup.OBJECT[] Objects;
            public cGroup.MODULE_SETTING[] Protocol;
            public cGroup.MODULE_SETTING[] Storage;
        }
        public partial struct OBJECT
        {
            public uint Address;
            public string Caption;
            public int CommChanID;
            public uint ComputerAddress;
            public string Identifier;
            public int StorageID;
            public cGroup.DEVICE[] Devices;
        }
        public partial struct DEVICE
        {
            public uint Address;
            public string Caption;
            public bool Checked;
            public int CommChanID;
            public string ErrorDescription;
            public int ExchangeState;
            public string Identifier;
            public string ModuleDesc;
            public int ProtocolID;
            public string SerialNumber;
            public int SessionState;
            public uint SessionTimeOut;
            public int StorageID;
            public string UniqueKey;
            public bool UseSessionParam;
            public string UserName;
            public string UserPass;
            public string VersionDesc;
        }
        public partial struct DEVICE_SETTING
        {
            public int CommChanID;
            public int ProtocolID;
        }
    }
}
