using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public static partial class cMain
    {
        /// <summary>Packages passed to the exchange monitor and not yet shown by its timer.</summary>
        private static readonly List<MONITOR_PACKAGE> MonitorQueue = new List<MONITOR_PACKAGE>();

        public static void AddMonitorPackage(MONITOR_PACKAGE package)
        {
            lock (MonitorQueue) MonitorQueue.Add(package);
        }

        /// <summary>Takes the packages that wait for the exchange monitor.</summary>
        public static MONITOR_PACKAGE[] GetMonitorPackages()
        {
            lock (MonitorQueue)
            {
                MONITOR_PACKAGE[] packages = MonitorQueue.ToArray();
                MonitorQueue.Clear();
                return packages;
            }
        }
        public static DLL_SETTING AddCommSetting;
        public static DLL_SETTING AddProtocolSetting;
        public static DLL_SETTING AddStorageSetting;
        public static void AllStructInit() => throw new NotImplementedException();
        public static cAudit Audit;
        public static DLL_RESULT ChangeActiveCommChan(int p0, int p1) => throw new NotImplementedException();
        public static bool ChangeActiveDevice(int p0, int p1) => throw new NotImplementedException();
        public static void ChangeActiveProtocol(int p0, int p1) => throw new NotImplementedException();
        public static void ChangeActiveStorage(int p0, int p1) => throw new NotImplementedException();
        public static void ClearDeviceParameters() => throw new NotImplementedException();
        public static void CommChan_SetSpecSettings() => throw new NotImplementedException();
        public static void CommandStructInit() => throw new NotImplementedException();
        public static COMMAND Command;
        public static CONFIG Config;
        public static bool ConfigManagerAbort;
        public static CONFIG_PAGE ConfigPage;
        public static void ConfigStructInit() => throw new NotImplementedException();
        public static cMain.EDITOR[] CopyEditor;
        public static cMain.CONFIG_PARAMETER[] CopyParameter;
        public static DATETIME DT;
        public static DATA Data;
        public static DATA_PAGE DataPage;
        public static void DataStructInit() => throw new NotImplementedException();
        public static void DateTimeStructInit() => throw new NotImplementedException();
        public static DEVICE_DESC DeviceDesc;
        public static void DeviceStructInit() => throw new NotImplementedException();
        public static EDITOR[] Editor;
        public static bool ExchangeMonitorActive;
        public static void ExecuteRequest(int p0, bool p1) => throw new NotImplementedException();
        public static void FreeDeviceDll() => throw new NotImplementedException();
        public static string GetCaptionText(int CaptionID) => throw new NotImplementedException();
        public static string GetDllNameFromPath(string p0) => throw new NotImplementedException();
        public static string GetDllPathByName(byte p0, string p1) => throw new NotImplementedException();
        public static INFO Info;
        public static void InfoStructInit() => throw new NotImplementedException();
        public static JOURNAL Journal;
        public static JOURNAL_PAGE JournalPage;
        public static void JournalStructInit() => throw new NotImplementedException();
        public static int LoadCommandStruct(int p0, int p1) => throw new NotImplementedException();
        public static int LoadConfigStruct(int p0, int p1) => throw new NotImplementedException();
        public static int LoadDataStruct(int p0, int p1) => throw new NotImplementedException();
        public static bool LoadDllSettingFromNetwork(byte p0, byte p1, int p2) => throw new NotImplementedException();
        public static int LoadInfoStruct(int p0) => throw new NotImplementedException();
        public static int LoadJournalStruct(int p0, int p1) => throw new NotImplementedException();
        public static int LoadStateStruct(int p0, int p1) => throw new NotImplementedException();
        public static int MasterErrorsCount;
        public static bool MasterWork;
        public static int[] MasterWorkConfigParameterError;
        public static bool MasterWorkShowErrors;
        public static int PageID;
        public static AdminTools.fMain ParentControl;
        public static int ParentControlHeight;
        public static int ParentControlWidth;
        public static void ProtocolGetDllInfo() => throw new NotImplementedException();
        public static int RequestType;
        public static void SaveDeviceParameters() => throw new NotImplementedException();
        public static int SectionID;
        public static SESSION_PARAM SessionParam;
        public static void SessionStructInit() => throw new NotImplementedException();
        public static void SetDataIntervalFromDeep() => throw new NotImplementedException();
        public static void SetDllSettingToNetwork(byte p0, byte p1, int p2) => throw new NotImplementedException();
        public static void SetJournalIntervalFromDeep() => throw new NotImplementedException();
        public static STATE State;
        public static STATE_PAGE StatePage;
        public static void StateStructInit() => throw new NotImplementedException();
        public static USER User;
        public static VIEWER[] Viewer;
        public static GetCaptionTextDelegate fGetCaptionText;
        public static MonitorCallBackDelegate fMonitorCallBack;
        public static Action<int, int> fnNetReportInitProgres;
        public static Action<int> fnNetReportProgresAddValue;
        public delegate string GetCaptionTextDelegate(int CaptionID);
        public delegate void MonitorCallBackDelegate(IntPtr Package, int Length);
        public enum CAPTION
        {
            VALUE
        }
        public partial struct DLL_RESULT
        {
            public int Code;
        }
        public partial struct CONFIG_GROUP
        {
            public int CaptionID;
            public cMain.CONFIG_PARAMETER[] Parameter;
            public int ScrollPos;
            public int[] ValueCaptionID;
        }
        public partial struct STATE_GROUP
        {
            public int CaptionID;
            public cMain.STATE_PARAMETER[] Parameter;
            public int[] ValueCaptionID;
        }
        public partial struct STATE_PARAMETER
        {
            public int CaptionID;
            public bool Checked;
            public int SubGroup;
            public cMain.STATE_VALUE[] Value;
        }
        public partial struct STATE_VALUE
        {
            public string Value;
            public int ViewerID;
        }
        public enum ConfigStateEnum
        {
            CONFIG_STATE_OFF, CONFIG_STATE_ON
        }
        public enum EditorTypeEnum
        {
            EDIT_CHECKBOXS, EDIT_CHECKBOXS_4BYTE, EDIT_CHECKBOXS_8BYTE, EDIT_CHECKBOXS_BIT, EDIT_DATETIME, EDIT_NUMBER, EDIT_NUMBER_DEC, EDIT_NUMBER_HEX_CORRECT, EDIT_SELECT_COMBOBOX, EDIT_SELECT_COMBOBOX_W, EDIT_SELECT_INDEX, EDIT_SELECT_RADIOBUTTON, EDIT_STRING_PASSWORD, EDIT_STRING_SIMPLE
        }
        public partial struct DLL_SETTING
        {
            public IntPtr SettingStruct;
        }
        public partial struct CONFIG
        {
            public cMain.CONFIG_GROUP[] Group;
            public int ID;
            public int ScrollPos;
        }
        public partial struct CONFIG_PAGE
        {
            public int ActiveGroup;
            public string Caption;
            public byte FillType;
            public cMain.CONFIG_PAGE_GROUP[] Group;
        }
        public partial struct CONFIG_PARAMETER
        {
            public int CaptionID;
            public int ParamType;
            public byte State;
            public cMain.CONFIG_VALUE[] Value;
            public int SubGroup;
        }
        public partial struct CONFIG_VALUE
        {
            public int EditorID;
            public string Value;
        }
        public partial struct EDITOR
        {
            public byte EditorType;
            public string Format;
            public cMain.EDITOR_ITEM_DESC[] Item;
            public string MaxLimit;
            public string MinLimit;
        }
        public partial struct EDITOR_ITEM_DESC
        {
            public int CaptionID;
            public string Value;
        }
        public partial struct VIEWER
        {
            public int[] CaptionID;
            public string Format;
            public int ViewerType;
        }
        public partial struct DATETIME
        {
            public int DevDlt;
            public bool DevTZ;
            public int SysDlt;
            public string stDevDT;
            public string stDevGmt;
            public string stDevGmtWD;
            public string stDevWD;
            public string stDiff;
            public string stGmtDiff;
            public string stSysDT;
            public string stSysGmt;
            public string stSysGmtWD;
            public string stSysTZ;
            public string stSysWD;
        }
        public partial struct DATA
        {
            public int ExecuteType;
            public int ID;
            public cMain.MC_DESC[] MC;
            public int MCCount;
            public cMain.TARIFF_DESC[] Tariff;
            public int TariffCount;
            // Request: interval (ExecuteType 0) or depth (ExecuteType 1), the values' type and period.
            // The *Type fields index the caption arrays below.
            public DateTime StartDT;
            public DateTime EndDT;
            public int DeepPeriodType;
            public int DeepPeriodCount;
            public int ValueType;
            public int PeriodType;
            public int PeriodCount;
            public int[] PeriodCaptionID;
            public int[] ValueCaptionID;
            public int[] StateCaptionID;
            public cMain.DATA_RECORD[] Record;
        }
        public partial struct DATA_RECORD
        {
            public DateTime DT;
            public DateTime FixDT;
            // One value per measuring channel and tariff: index MC * TariffCount + tariff; NaN = no value.
            public double[] Value;
            public int State;
        }
        public partial struct DATA_PAGE
        {
            public string Caption;
            public byte FillType;
            public int[] GraphicColor;
            public bool ShowState;
            public string ValueFormat;
        }
        public partial struct DEVICE_DESC
        {
            public string DeviceName;
            public string ErrorDescription;
            public string Identifier;
            public string ObjectName;
            public string SerialNumber;
            public int SessionState;
            public int State;
            public string UniqueKey;
            public string VersionDesc;
            public uint dAddress;
            public uint dObjAddress;
            public uint sAddress;
            public uint sObjAddress;
        }
        public partial struct INFO
        {
            public cMain.INFO_ITEM[] Items;
            public bool Save;
        }
        public partial struct JOURNAL
        {
            public int ExecuteType;
            public int ID;
            public DateTime StartDT;
            public DateTime EndDT;
            public int DeepPeriodType;
            public int DeepPeriodCount;
            public int[] PeriodCaptionID;
            public cMain.JOURNAL_RECORD[] Record;
        }
        public partial struct JOURNAL_RECORD
        {
            public DateTime DT;
            public string Description;
        }
        public partial struct COMMAND
        {
            public int ID;
            public cMain.COMMAND_PARAMETER[] Parameter;
        }
        public partial struct COMMAND_PARAMETER
        {
            public int CaptionID;
            public int EditorID;
            public string Value;
        }
        public partial struct JOURNAL_PAGE
        {
            public string Caption;
            public byte SourceAlign;
        }
        public partial struct SESSION_PARAM
        {
            public uint TimeOut;
            public string UserName;
            public string UserPass;
        }
        public partial struct STATE
        {
            public DateTime ExecuteDT;
            public cMain.STATE_GROUP[] Group;
            public int ID;
        }
        public partial struct STATE_PAGE
        {
            public int ActiveGroup;
            public string Caption;
            public int ColorPhaseA;
            public int ColorPhaseB;
            public int ColorPhaseC;
            public byte FillType;
            public cMain.STATE_PAGE_GROUP[] Group;
            public bool NoBackgroung;
            public byte VectorWidth;
        }
        public partial struct USER
        {
            public string Name;
            public string Pass;
            public int Type;
        }
        public partial struct MONITOR_PACKAGE
        {
            public int Action;
            public DateTime DT;
            public string Description;
            public string ModuleName;
            public byte ModuleType;
            public byte[] Value;
        }
        public partial struct CONFIG_PAGE_GROUP
        {
            public string ParamNum;
        }
        public partial struct MC_DESC
        {
            public int CaptionID;
            public bool Checked;
        }
        public partial struct TARIFF_DESC
        {
            public int CaptionID;
            public bool Checked;
        }
        public partial struct INFO_ITEM
        {
            public int CaptionID;
            public string Description;
            public int State;
        }
        public partial struct STATE_PAGE_GROUP
        {
            public int ListWidth;
        }
    }
}
