using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public static unsafe partial class cSetting
    {
        public static int AccessDialogBox(IntPtr p0, string p1, cSetting.ACCOUNT* p2) => throw new NotImplementedException();
        public static byte CheckConnection(byte p0) => throw new NotImplementedException();
        public static bool CheckModuleIdxVersionIdx(int p0, int p1) => throw new NotImplementedException();
        public static bool CheckObjectIndexDeviceIndex(int p0, int p1) => throw new NotImplementedException();
        public static bool CheckProtocolDll(string p0) => throw new NotImplementedException();
        public static DLL_DESC[] CommDllList;
        public static void DestroySplashDialog() => throw new NotImplementedException();
        public static DEVICE_DLL_DESC[] DeviceDllList;
        public static int DeviceGetDataDesc(int p0, byte p1, cSetting.DATA_DESC* p2) => throw new NotImplementedException();
        public static void FillDeviceTree(fMain.TreeViewX p0, bool p1) => throw new NotImplementedException();
        public static void FillDllDesc(int p0) => throw new NotImplementedException();
        public static void FillDllList(byte p0) => throw new NotImplementedException();
        public static void FillVersionTree(int p0, int p1, TreeNode p2, bool p3, string p4) => throw new NotImplementedException();
        public static TreeNode FindTreeNodeByHandle(int p0, TreeNode p1) => throw new NotImplementedException();
        public static TreeNode FindTreeNodeByPath(string p0, TreeNode p1) => throw new NotImplementedException();
        public static void FreeDll(byte p0, byte p1) => throw new NotImplementedException();
        public static string GetCaption(int p0, int p1, int p2) => throw new NotImplementedException();
        public static string GetCommChanSettings(int p0) => throw new NotImplementedException();
        public static string GetDeviceLibHash(string p0) => throw new NotImplementedException();
        public static bool GetDllSetting(byte p0, byte p1, out int p2) => throw new NotImplementedException();
        public static string GetError(int p0) => throw new NotImplementedException();
        public static string GetRootNodeCaption(int p0, int p1, string p2) => throw new NotImplementedException();
        public static bool LoadActiveDll(byte p0, string p1, bool p2) => throw new NotImplementedException();
        public static bool LoadAllStaticModuleLanguage() => throw new NotImplementedException();
        public static int LoadDll(byte p0, byte p1, IntPtr p2) => throw new NotImplementedException();
        public static bool LoadModuleLanguage(byte p0, string p1) => throw new NotImplementedException();
        public static DLL_DESC[] ProtocolDllList;
        public static int SetConnection(byte p0, byte p1, bool p2, bool p3, IntPtr p4) => throw new NotImplementedException();
        public static void SetDllSetting(byte p0, byte p1) => throw new NotImplementedException();
        public static void SetExchangeMonitorCallBack(int p0, cMain.MonitorCallBackDelegate p1) => throw new NotImplementedException();
        public static void SetSettingLanguage(cMain.GetCaptionTextDelegate p0) => throw new NotImplementedException();
        public static void SetUserLanguage(cMain.GetCaptionTextDelegate p0) => throw new NotImplementedException();
        public static void SetUserType(int p0, string p1, string p2) => throw new NotImplementedException();
        public static int ShowSetting(byte p0, byte p1, IntPtr p2, IntPtr p3) => throw new NotImplementedException();
        public static int ShowUserSetting(IntPtr p0, IntPtr p1) => throw new NotImplementedException();
        public static DLL_DESC[] StorageDllList;
        public unsafe partial struct ACCOUNT
        {
            public int UserType;
            public fixed char UserName[64];
            public fixed char UserPass[64];
        }
        public partial struct DATA_DESC
        {
            public int MCCount;
        }
        public partial class DeviceTreeMainNodeTag
        {
            public int ModuleIndex;
            public int VersionIndex;
        }
        public partial struct DLL_DESC
        {
            public string DllCaption;
            public string DllPath;
            public bool Visible;
        }
        public partial struct DEVICE_DLL_DESC
        {
            public string DevCaption;
            public cSetting.DEVICE_VERSION_DESC[] Device;
            public string ModuleName;
            public string ModulePath;
            public string ScopDescription;
            public bool Visible;
        }
        public partial struct DEVICE_VERSION_DESC
        {
            public string Caption;
            public string Desc;
            public int ID;
            public cSetting.SECTION_DESC[] Section;
            public bool Visible;
        }
        public partial struct SECTION_DESC
        {
            public cSetting.SECTION_ITEM_DESC[] Item;
        }
        public partial struct SECTION_ITEM_DESC
        {
            public int ID;
        }
    }
}
