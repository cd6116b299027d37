using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AdminTools
{
    /// <summary>
    /// The active device: its page structures built from the device module's description, the
    /// requests to the meter (ExecuteRequest) through the active device module, protocol and
    /// channel, the directories' module settings and the exchange monitor. The page and value
    /// files, the progress strip and registration are in cMain.Files.cs.
    /// </summary>
    public static partial class cMain
    {
        #region Exchange monitor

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

        /// <summary>The callback the modules get while the exchange monitor is shown.</summary>
        public static MonitorCallBackDelegate fMonitorCallBack = AddMonitorPackage;
        public static bool ExchangeMonitorActive;

        #endregion

        #region State of the program

        public static DLL_SETTING AddCommSetting;
        public static DLL_SETTING AddProtocolSetting;
        public static DLL_SETTING AddStorageSetting;
        public static cAudit Audit = new cAudit();
        public static USER User;
        /// <summary>The request under way (0 - none); the progress strip's Stop sets it back to 0.</summary>
        public static int RequestType;
        public static int SectionID = -1;
        public static int PageID = -1;
        public static AdminTools.fMain ParentControl;
        public static int ParentControlHeight;
        public static int ParentControlWidth;
        public static Action<int, int> fnNetReportInitProgres;
        public static Action<int> fnNetReportProgresAddValue;

        // Configuration master: a walk over the configuration pages (fMain.ConfigMaster*.cs and
        // fMain.ConfigXmlReportsMonitor.cs).
        public static bool ConfigManagerAbort;
        public static bool MasterWork;
        public static bool MasterWorkShowErrors = true;
        /// <summary>Errors a page may still have before the walk stops; below 0 - stopped.</summary>
        public static int MasterErrorsCount;
        /// <summary>Group and parameter of the first parameter a write failed on, {-1, -1} if none.</summary>
        public static int[] MasterWorkConfigParameterError = { -1, -1 };

        public static COMMAND Command;
        public static CONFIG Config;
        public static CONFIG_PAGE ConfigPage;
        // Empty until the configuration page copies parameters (its menu enables Paste by their length).
        public static cMain.EDITOR[] CopyEditor = new EDITOR[0];
        public static cMain.CONFIG_PARAMETER[] CopyParameter = new CONFIG_PARAMETER[0];
        public static DATETIME DT;
        public static DATA Data;
        public static DATA_PAGE DataPage;
        public static DEVICE_DESC DeviceDesc;
        public static EDITOR[] Editor = new EDITOR[0];
        public static INFO Info;
        public static JOURNAL Journal;
        public static JOURNAL_PAGE JournalPage;
        public static SESSION_PARAM SessionParam;
        public static STATE State;
        public static STATE_PAGE StatePage;
        public static VIEWER[] Viewer = new VIEWER[0];

        /// <summary>Date and time as the meters and the pages hold them.</summary>
        const string DT_FORMAT = "dd.MM.yyyy HH:mm:ss";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        #endregion

        #region Captions

        public static GetCaptionTextDelegate fGetCaptionText = GetCaptionText;

        /// <summary>A caption of the active device type in the current language.</summary>
        public static string GetCaptionText(int CaptionID)
        {
            return cSetting.GetCaption((int)CAPTION.VALUE, 0, CaptionID);
        }

        #endregion

        #region Modules and their settings

        /// <summary>A module's name from its path ("...\CommChan\SimChannel.dll" gives "SimChannel").</summary>
        public static string GetDllNameFromPath(string path)
        {
            string name = path.Substring(Math.Max(path.LastIndexOf('\\'), path.LastIndexOf('/')) + 1);
            return name.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - 4) : name;
        }

        /// <summary>The path of a module of a kind (2..5) by its name, "" when there is none.</summary>
        public static string GetDllPathByName(byte type, string moduleName)
        {
            int kind = cSetting.ModuleKind(type);
            if (kind == 2)
            {
                foreach (cSetting.DEVICE_DLL_DESC d in cSetting.DeviceDllList)
                    if (d.ModuleName == moduleName) return d.ModulePath;
                return "";
            }
            cSetting.DLL_DESC[] list = kind == 3 ? cSetting.ProtocolDllList : kind == 4 ? cSetting.CommDllList : kind == 5 ? cSetting.StorageDllList : new cSetting.DLL_DESC[0];
            foreach (cSetting.DLL_DESC d in list)
                if (GetDllNameFromPath(d.DllPath) == moduleName) return d.DllPath;
            return "";
        }

        /// <summary>
        /// A module's settings blob for a new directory item: Setting holds the bytes, SettingStruct
        /// a copy in unmanaged memory (32-bit length, then the bytes) that cGroup.GetSettingFromPtr reads.
        /// </summary>
        public static DLL_SETTING MakeDllSetting(DLL_SETTING old, byte[] blob)
        {
            if (old.SettingStruct != IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(old.SettingStruct);
            DLL_SETTING s = new DLL_SETTING();
            s.Setting = blob ?? new byte[0];
            s.SettingStruct = System.Runtime.InteropServices.Marshal.AllocHGlobal(s.Setting.Length + 4);
            System.Runtime.InteropServices.Marshal.WriteInt32(s.SettingStruct, s.Setting.Length);
            System.Runtime.InteropServices.Marshal.Copy(s.Setting, 0, s.SettingStruct + 4, s.Setting.Length);
            return s;
        }

        /// <summary>Puts the settings of directory item itemId into the module slot's buffer; false when it has none.</summary>
        public static bool LoadDllSettingFromNetwork(byte type, byte slotKind, int itemId)
        {
            cGroup.MODULE_SETTING[] items = cGroup.DirectoryOf(type);
            int i = cGroup.GetModuleIndexByID(items, itemId);
            if (i < 0 || items[i].Setting == null) return false;
            cSetting.SetSettingBuffer(type, slotKind, items[i].Setting);
            return true;
        }

        /// <summary>Keeps the module slot's settings in directory item itemId.</summary>
        public static void SetDllSettingToNetwork(byte type, byte slotKind, int itemId)
        {
            cGroup.MODULE_SETTING[] items = cGroup.DirectoryOf(type);
            int i = cGroup.GetModuleIndexByID(items, itemId);
            byte[] blob = cSetting.GetSettingBuffer(type, slotKind);
            if (i >= 0 && blob != null) items[i].Setting = blob;
        }

        /// <summary>Loads the module of directory item NewID of a kind as the active one (-1 - none).</summary>
        static bool ChangeActiveModule(byte type, int NewID)
        {
            cSetting.FreeDll(type, cConst.DLL_ACTIVE_INDEX_MAIN);
            if (NewID < 0) return true;
            string path = GetDllPathByName(type, cGroup.GetTypeDesctiptionByID(cGroup.DirectoryOf(type), NewID));
            if (!cSetting.LoadActiveDll(type, path, false)) return false;
            if (LoadDllSettingFromNetwork(type, cConst.DLL_ACTIVE_INDEX_MAIN, NewID)) cSetting.SetDllSetting(type, cConst.DLL_ACTIVE_INDEX_MAIN);
            return true;
        }

        /// <summary>Protocol of directory item newId in use instead of oldId's (-1 - none).</summary>
        public static void ChangeActiveProtocol(int newId, int oldId)
        {
            if (ChangeActiveModule(cConst.DLL_TYPE_PROTOCOL, newId) && newId >= 0) ProtocolGetDllInfo();
        }

        /// <summary>Channel of directory item newId in use instead of oldId's; Code 0 when it is loaded.</summary>
        public static DLL_RESULT ChangeActiveCommChan(int newId, int oldId)
        {
            DLL_RESULT r = new DLL_RESULT();
            r.Code = ChangeActiveModule(cConst.DLL_TYPE_COMMCHANN, newId) ? 0 : 1;
            if (r.Code == 0 && newId >= 0) CommChan_SetSpecSettings();
            return r;
        }

        public static void ChangeActiveStorage(int newId, int oldId)
        {
            ChangeActiveModule(cConst.DLL_TYPE_STORAGE, newId);
        }

        /// <summary>Tells the exchange monitor which protocol is now in use and how it is set.</summary>
        public static void ProtocolGetDllInfo()
        {
            if (!ExchangeMonitorActive) return;
            int i = cGroup.GetModuleIndexByID(cGroup.Network.Protocol, cGroup.ActiveModule.ProtocolID);
            MONITOR_PACKAGE p = new MONITOR_PACKAGE();
            p.ModuleType = 3;
            p.ModuleName = i < 0 ? "" : cGroup.Network.Protocol[i].TypeDescription;
            p.DT = DateTime.Now;
            p.Value = new byte[0];
            p.Description = (i < 0 ? "" : cGroup.Network.Protocol[i].Caption + ": ") + cSetting.GetProtocolSettings();
            AddMonitorPackage(p);
        }

        /// <summary>Gives the active channel the line speed the active device type needs.</summary>
        public static void CommChan_SetSpecSettings()
        {
            XElement d = cSetting.DeviceDescription(cGroup.ActiveModule.ModuleIdx);
            if (d != null && d.Attribute("baud") != null) cSetting.SetChannelBaud((int)d.Attribute("baud"));
        }

        static string ModuleSettingFile { get { return Path.Combine(cSetting.OsPath(SETTING_FOLDER), cGroup.ActiveModule.ModuleName ?? "", "Module.set"); } }

        /// <summary>
        /// Makes module moduleIndex of cSetting.DeviceDllList the active device type (previousModuleIndex - the active one
        /// before); false when its module cannot be loaded. In device mode the type's temporary
        /// object and device become the active ones.
        /// </summary>
        public static bool ChangeActiveDevice(int moduleIndex, int previousModuleIndex)
        {
            if (moduleIndex < 0 || moduleIndex >= cSetting.DeviceDllList.Length) return false;
            if (moduleIndex != previousModuleIndex || !cSetting.DeviceLoaded)
            {
                SaveDeviceParameters();
                FreeDeviceDll();
                if (!cSetting.LoadActiveDll(cConst.DLL_TYPE_DEVICE, cSetting.DeviceDllList[moduleIndex].ModulePath, true)) return false;
                cGroup.ActiveModule.ModuleIdx = moduleIndex;
                cGroup.ActiveModule.ModuleName = cSetting.DeviceDllList[moduleIndex].ModuleName;
                cGroup.ActiveModule.VersionIdx = -1;
                cGroup.ActiveModule.SettingSet = false;
                if (File.Exists(ModuleSettingFile)) cSetting.SetDeviceSetting(File.ReadAllBytes(ModuleSettingFile));
                CommChan_SetSpecSettings();
            }
            if (cGroup.ExchangeMode == 0)
            {
                cGroup.ActiveModule.ObjectIndex = cGroup.GetTempObjectForType(moduleIndex);
                cGroup.ActiveModule.DeviceIndex = cGroup.ActiveModule.ObjectIndex < 0 ? -1 : 0;
            }
            return true;
        }

        /// <summary>Keeps the active device module's own settings for the next run.</summary>
        public static void SaveDeviceParameters()
        {
            byte[] blob = cSetting.GetDeviceSetting();
            if (blob == null || string.IsNullOrEmpty(cGroup.ActiveModule.ModuleName)) return;
            Directory.CreateDirectory(Path.GetDirectoryName(ModuleSettingFile));
            File.WriteAllBytes(ModuleSettingFile, blob);
        }

        public static void FreeDeviceDll()
        {
            cSetting.FreeDll(cConst.DLL_TYPE_DEVICE, cConst.DLL_ACTIVE_INDEX_MAIN);
        }

        /// <summary>No active device: the module, version, object and device are forgotten and the pages emptied.</summary>
        public static void ClearDeviceParameters()
        {
            cGroup.ActiveModule.ModuleIdx = -1;
            cGroup.ActiveModule.ModuleName = "";
            cGroup.ActiveModule.VersionIdx = -1;
            cGroup.ActiveModule.ObjectIndex = -1;
            cGroup.ActiveModule.DeviceIndex = -1;
            cGroup.ActiveModule.SettingSet = false;
            SectionID = -1;
            PageID = -1;
            DeviceStructInit();
            AllStructInit();
        }

        #endregion

        #region Structures of the pages

        public static void DeviceStructInit()
        {
            DeviceDesc = new DEVICE_DESC();
            DeviceDesc.DeviceName = DeviceDesc.ErrorDescription = DeviceDesc.Identifier = DeviceDesc.ObjectName = "";
            DeviceDesc.SerialNumber = DeviceDesc.UniqueKey = DeviceDesc.VersionDesc = "";
            SessionStructInit();
        }

        public static void AllStructInit()
        {
            SessionStructInit();
            DateTimeStructInit();
            InfoStructInit();
            CommandStructInit();
            ConfigStructInit();
            StateStructInit();
            DataStructInit();
            JournalStructInit();
        }

        public static void SessionStructInit()
        {
            SessionParam = new SESSION_PARAM();
            SessionParam.UserName = SessionParam.UserPass = "";
        }

        public static void DateTimeStructInit()
        {
            DT = new DATETIME();
            // Codes no table names, so the page shows nothing until the meter is read.
            DT.DevTZ = 0xFF;
            DT.DevDlt = DT.SysDlt = -1;
            DT.stDevDT = DT.stDevGmt = DT.stDevGmtWD = DT.stDevWD = DT.stDiff = DT.stGmtDiff = "";
            DT.stSysDT = DT.stSysGmt = DT.stSysGmtWD = DT.stSysTZ = DT.stSysWD = "";
        }

        public static void InfoStructInit()
        {
            Info = new INFO();
            Info.Items = new INFO_ITEM[0];
        }

        public static void CommandStructInit()
        {
            Command = new COMMAND();
            Command.ID = -1;
            Command.Parameter = new COMMAND_PARAMETER[0];
        }

        public static void ConfigStructInit()
        {
            Config = new CONFIG();
            Config.ID = -1;
            Config.Group = new CONFIG_GROUP[0];
            ConfigPage = new CONFIG_PAGE();
            ConfigPage.Caption = "";
            ConfigPage.Group = new CONFIG_PAGE_GROUP[0];
        }

        public static void StateStructInit()
        {
            State = new STATE();
            State.ID = -1;
            State.Group = new STATE_GROUP[0];
            StatePage = new STATE_PAGE();
            StatePage.Caption = "";
            StatePage.Group = new STATE_PAGE_GROUP[0];
        }

        public static void DataStructInit()
        {
            Data = new DATA();
            Data.ID = -1;
            Data.MC = new MC_DESC[0];
            Data.Tariff = new TARIFF_DESC[0];
            Data.PeriodCaptionID = Data.ValueCaptionID = Data.StateCaptionID = new int[0];
            Data.Record = new DATA_RECORD[0];
            DataPage = new DATA_PAGE();
            DataPage.Caption = "";
            DataPage.ValueFormat = "F3";
            DataPage.GraphicColor = new int[0];
        }

        public static void JournalStructInit()
        {
            Journal = new JOURNAL();
            Journal.ID = -1;
            Journal.PeriodCaptionID = new int[0];
            Journal.Record = new JOURNAL_RECORD[0];
            JournalPage = new JOURNAL_PAGE();
            JournalPage.Caption = "";
        }

        /// <summary>A page of a version's section ("config", "state" ...) by its ID, or null.</summary>
        static XElement PageOf(int VersionID, string Section, int Page)
        {
            XElement v = cSetting.VersionDescription(VersionID);
            if (v == null || v.Element(Section) == null) return null;
            return v.Element(Section).Descendants("page").FirstOrDefault(p => (int)p.Attribute("id") == Page);
        }

        static int[] Ids(string list)
        {
            return string.IsNullOrEmpty(list) ? new int[0] : list.Split(',').Select(int.Parse).ToArray();
        }

        /// <summary>The editors and viewers of the device type a page belongs to.</summary>
        static void LoadEditors(XElement page)
        {
            XElement d = page.Ancestors("device").First();
            Editor = new EDITOR[d.Elements("editor").Select(e => (int)e.Attribute("id") + 1).DefaultIfEmpty(0).Max()];
            foreach (XElement e in d.Elements("editor"))
            {
                int[] items = Ids((string)e.Attribute("items"));
                EDITOR ed = new EDITOR();
                ed.EditorType = (byte)(int)e.Attribute("type");
                ed.Format = (string)e.Attribute("format") ?? "";
                ed.MinLimit = (string)e.Attribute("min") ?? "";
                ed.MaxLimit = (string)e.Attribute("max") ?? "";
                ed.Item = items.Select((c, i) => new EDITOR_ITEM_DESC { CaptionID = c, Value = i.ToString() }).ToArray();
                Editor[(int)e.Attribute("id")] = ed;
            }
            Viewer = new VIEWER[d.Elements("viewer").Select(v => (int)v.Attribute("id") + 1).DefaultIfEmpty(0).Max()];
            foreach (XElement v in d.Elements("viewer"))
            {
                VIEWER w = new VIEWER();
                w.ViewerType = (int)v.Attribute("type");
                w.Format = (string)v.Attribute("format") ?? "";
                w.CaptionID = Ids((string)v.Attribute("items"));
                Viewer[(int)v.Attribute("id")] = w;
            }
        }

        /// <summary>Information items of a version; all are marked for reading. 0, or 1 when the version has none.</summary>
        public static int LoadInfoStruct(int versionId)
        {
            XElement v = cSetting.VersionDescription(versionId);
            if (v == null || v.Element("info") == null) return 1;
            InfoStructInit();
            Info.Items = v.Element("info").Elements("i").Select(i => new INFO_ITEM { ID = (int)i.Attribute("id"), CaptionID = (int)i.Attribute("c"), Description = "", State = 1 }).ToArray();
            return 0;
        }

        /// <summary>The parameters of command page pageId of version versionId, with their default values.</summary>
        public static int LoadCommandStruct(int versionId, int pageId)
        {
            XElement page = PageOf(versionId, "command", pageId);
            if (page == null) return 1;
            LoadEditors(page);
            CommandStructInit();
            Command.ID = pageId;
            Command.Parameter = page.Elements("p").Select(p => new COMMAND_PARAMETER
            {
                CaptionID = (int)p.Attribute("c"),
                EditorID = (int)p.Element("v").Attribute("e"),
                Value = (string)p.Attribute("def") ?? ""
            }).ToArray();
            return 0;
        }

        /// <summary>Configuration page pageId of version versionId: groups, parameters and one editor per value; no values yet.</summary>
        public static int LoadConfigStruct(int versionId, int pageId)
        {
            XElement page = PageOf(versionId, "config", pageId);
            if (page == null) return 1;
            LoadEditors(page);
            ConfigStructInit();
            Config.ID = pageId;
            Config.Group = page.Elements("group").Select(g => new CONFIG_GROUP
            {
                CaptionID = (int)g.Attribute("c"),
                ValueCaptionID = Ids((string)g.Attribute("cols")),
                Parameter = g.Elements("p").Select(p => new CONFIG_PARAMETER
                {
                    ID = (int)p.Attribute("id"),
                    CaptionID = (int)p.Attribute("c"),
                    ParamType = (int)p.Attribute("type"),
                    State = (byte)ConfigStateEnum.CONFIG_STATE_OFF,
                    SubGroup = (int?)p.Attribute("sub") ?? -1,
                    Value = p.Elements("v").Select(v => new CONFIG_VALUE { EditorID = (int)v.Attribute("e"), Value = "" }).ToArray()
                }).ToArray()
            }).ToArray();
            ConfigPage.Group = Config.Group.Select(g => new CONFIG_PAGE_GROUP { ParamNum = "" }).ToArray();
            return 0;
        }

        /// <summary>State page pageId of version versionId: groups and parameters, all checked, with their viewers.</summary>
        public static int LoadStateStruct(int versionId, int pageId)
        {
            XElement page = PageOf(versionId, "state", pageId);
            if (page == null) return 1;
            LoadEditors(page);
            StateStructInit();
            State.ID = pageId;
            State.Group = page.Elements("group").Select(g => new STATE_GROUP
            {
                CaptionID = (int)g.Attribute("c"),
                ValueCaptionID = Ids((string)g.Attribute("cols")),
                Parameter = g.Elements("p").Select(p => new STATE_PARAMETER
                {
                    ID = (int)p.Attribute("id"),
                    CaptionID = (int)p.Attribute("c"),
                    Checked = true,
                    SubGroup = (int?)p.Attribute("sub") ?? -1,
                    Value = p.Elements("v").Select(v => new STATE_VALUE { ViewerID = (int)v.Attribute("w"), Value = "" }).ToArray()
                }).ToArray()
            }).ToArray();
            StatePage.Group = new STATE_PAGE_GROUP[State.Group.Length];
            StatePage.ColorPhaseA = System.Drawing.Color.Goldenrod.ToArgb();
            StatePage.ColorPhaseB = System.Drawing.Color.Green.ToArgb();
            StatePage.ColorPhaseC = System.Drawing.Color.Red.ToArgb();
            StatePage.VectorWidth = 2;
            return 0;
        }

        /// <summary>
        /// Data page pageId of version versionId: its measuring channels and tariffs (all checked), value
        /// types, periods and state bits; the request starts as the last day by 30-minute periods.
        /// </summary>
        public static int LoadDataStruct(int versionId, int pageId)
        {
            XElement page = PageOf(versionId, "data", pageId);
            if (page == null) return 1;
            DataStructInit();
            Data.ID = pageId;
            Data.MC = page.Elements("mc").Select(m => new MC_DESC { CaptionID = (int)m.Attribute("c"), Checked = true }).ToArray();
            Data.MCCount = Data.MC.Length;
            Data.Tariff = page.Elements("tariff").Select(t => new TARIFF_DESC { CaptionID = (int)t.Attribute("c"), Checked = true }).ToArray();
            Data.TariffCount = Data.Tariff.Length;
            Data.ValueCaptionID = page.Elements("vt").Select(x => (int)x.Attribute("c")).ToArray();
            Data.PeriodCaptionID = page.Elements("pt").Select(x => (int)x.Attribute("c")).ToArray();
            Data.StateCaptionID = Ids((string)page.Element("bits").Attribute("c"));
            Data.ExecuteType = 1;
            Data.DeepPeriodType = Array.FindIndex(page.Elements("pt").ToArray(), x => (int)x.Attribute("min") == 1440);
            Data.DeepPeriodCount = 1;
            Data.PeriodCount = 1;
            Data.EndDT = DateTime.Today.AddDays(1);
            Data.StartDT = DateTime.Today.AddDays(-1);
            Random colors = new Random(pageId);
            DataPage.GraphicColor = Enumerable.Range(0, Data.MCCount * Data.TariffCount).Select(i => System.Drawing.Color.FromArgb(colors.Next(40, 200), colors.Next(40, 200), colors.Next(40, 200)).ToArgb()).ToArray();
            DataPage.ShowState = true;
            return 0;
        }

        /// <summary>Journal page pageId of version versionId; the request starts as the last week.</summary>
        public static int LoadJournalStruct(int versionId, int pageId)
        {
            XElement page = PageOf(versionId, "journal", pageId);
            if (page == null) return 1;
            JournalStructInit();
            Journal.ID = pageId;
            Journal.PeriodCaptionID = page.Elements("pt").Select(x => (int)x.Attribute("c")).ToArray();
            Journal.ExecuteType = 1;
            Journal.DeepPeriodType = Array.FindIndex(page.Elements("pt").ToArray(), x => (int)x.Attribute("min") == 1440);
            Journal.DeepPeriodCount = 7;
            Journal.EndDT = DateTime.Today.AddDays(1);
            Journal.StartDT = DateTime.Today.AddDays(-7);
            return 0;
        }

        /// <summary>Minutes of a period (-1 a month) of a data or journal page of the active version.</summary>
        static int PeriodMinutes(string Section, int Page, int Index)
        {
            XElement page = PageOf(ActiveVersionID, Section, Page);
            XElement pt = page == null ? null : page.Elements("pt").ElementAtOrDefault(Index);
            return pt == null ? 1440 : (int)pt.Attribute("min");
        }

        static DateTime Back(DateTime From, int Minutes, int Count)
        {
            return Minutes < 0 ? From.AddMonths(-Count) : From.AddMinutes(-(double)Minutes * Count);
        }

        /// <summary>The data request by depth becomes the same interval (up to now).</summary>
        public static void SetDataIntervalFromDeep()
        {
            Data.EndDT = DateTime.Now;
            Data.StartDT = Back(Data.EndDT, PeriodMinutes("data", Data.ID, Data.DeepPeriodType), Data.DeepPeriodCount);
            Data.ExecuteType = 0;
        }

        public static void SetJournalIntervalFromDeep()
        {
            Journal.EndDT = DateTime.Now;
            Journal.StartDT = Back(Journal.EndDT, PeriodMinutes("journal", Journal.ID, Journal.DeepPeriodType), Journal.DeepPeriodCount);
            Journal.ExecuteType = 0;
        }

        #endregion

        #region Requests to the meter

        static int ActiveVersionID
        {
            get
            {
                int m = cGroup.ActiveModule.ModuleIdx, v = cGroup.ActiveModule.VersionIdx;
                return cSetting.CheckModuleIdxVersionIdx(m, v) ? cSetting.DeviceDllList[m].Device[v].ID : -1;
            }
        }

        static cGroup.DEVICE ActiveDevice { get { return cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex]; } }

        static string Esc(string s) { return Uri.EscapeDataString(s ?? ""); }

        static string[] Values(string answer) { return answer.Split('|').Select(Uri.UnescapeDataString).ToArray(); }

        /// <summary>
        /// The protocol, channel and storage of the active device: its own, else its object's,
        /// else its type's (Network.DeviceSetting), else the ones in use. A channel taken into
        /// use instead of a connected one is connected too.
        /// </summary>
        static void UseDeviceModules()
        {
            cGroup.DEVICE d = ActiveDevice;
            cGroup.OBJECT o = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex];
            int s = cGroup.GetDeviceModuleSettingIdx(d.ModuleDesc);
            int protocol = d.ProtocolID >= 0 ? d.ProtocolID : s >= 0 && cGroup.Network.DeviceSetting[s].ProtocolID >= 0 ? cGroup.Network.DeviceSetting[s].ProtocolID : cGroup.ActiveModule.ProtocolID;
            int channel = d.CommChanID >= 0 ? d.CommChanID : cGroup.GetModuleIndexByID(cGroup.Network.CommChan, o.CommChanID) >= 0 ? o.CommChanID
                : s >= 0 && cGroup.Network.DeviceSetting[s].CommChanID >= 0 ? cGroup.Network.DeviceSetting[s].CommChanID : cGroup.ActiveModule.CommChanID;
            int storage = d.StorageID >= 0 ? d.StorageID : cGroup.GetModuleIndexByID(cGroup.Network.Storage, o.StorageID) >= 0 ? o.StorageID : cGroup.ActiveModule.StorageID;
            if (protocol != cGroup.ActiveModule.ProtocolID && cGroup.GetModuleIndexByID(cGroup.Network.Protocol, protocol) >= 0)
            {
                ChangeActiveProtocol(protocol, cGroup.ActiveModule.ProtocolID);
                cGroup.ActiveModule.ProtocolID = protocol;
            }
            if (channel != cGroup.ActiveModule.CommChanID && cGroup.GetModuleIndexByID(cGroup.Network.CommChan, channel) >= 0)
            {
                bool connected = cSetting.CheckConnection(cConst.DLL_TYPE_COMMCHANN) == cConst.CONNECTION_CHECK_CONNECTED;
                if (ChangeActiveCommChan(channel, cGroup.ActiveModule.CommChanID).Code == 0)
                {
                    cGroup.ActiveModule.CommChanID = channel;
                    if (connected) cSetting.SetConnection(cConst.CONNECTION_SET_ACTION_CONNECT, cConst.DLL_TYPE_COMMCHANN, false, true, IntPtr.Zero);
                }
            }
            if (storage != cGroup.ActiveModule.StorageID && cGroup.GetModuleIndexByID(cGroup.Network.Storage, storage) >= 0)
            {
                ChangeActiveStorage(storage, cGroup.ActiveModule.StorageID);
                cGroup.ActiveModule.StorageID = storage;
            }
        }

        /// <summary>
        /// One request to the active device. A meter that answers "session not open" gets the
        /// session opened with the device's user and password and the request once more.
        /// </summary>
        static int Ask(string Request, out string Answer)
        {
            cGroup.OBJECT o = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex];
            cGroup.DEVICE d = ActiveDevice;
            int code = cSetting.Exchange(o.Address, d.Address, o.ComputerAddress, Request, out Answer);
            if (code == 205)
            {
                code = OpenSession();
                if (code == 0) code = cSetting.Exchange(o.Address, d.Address, o.ComputerAddress, Request, out Answer);
            }
            return code;
        }

        /// <summary>
        /// Opens a session with the user and password the session page shows: the device's own
        /// ones when it keeps them (or no others are given), else the common ones.
        /// </summary>
        static int OpenSession()
        {
            cGroup.DEVICE d = ActiveDevice;
            bool own = d.UseSessionParam || string.IsNullOrEmpty(SessionParam.UserName + SessionParam.UserPass);
            string user = own ? d.UserName : SessionParam.UserName, pass = own ? d.UserPass : SessionParam.UserPass;
            uint timeOut = own || SessionParam.TimeOut == 0 ? d.SessionTimeOut : SessionParam.TimeOut;
            cGroup.OBJECT o = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex];
            string answer;
            int code = cSetting.Exchange(o.Address, d.Address, o.ComputerAddress, "OPEN " + Esc(user) + " " + Esc(pass) + " " + Math.Max(timeOut, 10), out answer);
            if (code == 0) cGroup.SetSessionState(cGroup.ActiveModule.ObjectIndex, cGroup.ActiveModule.DeviceIndex, (byte)cConst.SessionState.OPEN);
            return code;
        }

        /// <summary>Progress of a request (shown only when the request shows its progress).</summary>
        sealed class Steps
        {
            readonly bool show;
            public Steps(bool Show, int Count)
            {
                show = Show && Count > 1;
                if (show) CreateProgressDlg(Count, Count);
            }
            /// <summary>One step done; false once the user pressed Stop.</summary>
            public bool Next()
            {
                if (!show) return true;
                AddToProgressDlg(1, false);
                if (!GetProgressStop()) return true;
                RequestType = 0;
                if (MasterWork) MasterErrorsCount = -1;
                return false;
            }
            public void Close() { if (show) CloseProgressDlg(); }
        }

        /// <summary>
        /// Sends request requestCode to the active device and fills the page structures from the answers;
        /// showMessages shows the progress and the error messages. Requests: 1 check the link (identify the
        /// device), 2 open a session (identifying it first), 3 close the session; 4 read the date
        /// and time, 5 write the computer's time into the meter, 6 synchronize (correct the meter's
        /// clock by at most 30 s); 7 read the marked information items, 8 all of them, 9 export
        /// them to the data storage; 10 run the command with its parameters; 11 read the marked
        /// configuration parameters, 12 write them, 13 read all, 14 write all that can be read and
        /// written, 15 export them to the storage; 16 read the checked state parameters, 17 all;
        /// 19 read the measured data of the checked channels and tariffs over the interval or
        /// depth, 20 of all of them, 21 read their present readings, 22 export the records to the
        /// storage; 23 read the journal of the interval or depth, 24 read all of it, 25 export it.
        /// </summary>
        public static void ExecuteRequest(int requestCode, bool showMessages)
        {
            RequestType = requestCode;
            int code = 4;
            if (cGroup.CheckActiveObjectAndDeviceIndex() && cSetting.DeviceLoaded)
            {
                UseDeviceModules();
                code = Request(requestCode, showMessages);
            }
            string error = code == 0 ? "" : cSetting.GetError(code);
            DeviceDesc.ErrorDescription = error;
            if (cGroup.CheckActiveObjectAndDeviceIndex())
            {
                int o = cGroup.ActiveModule.ObjectIndex, d = cGroup.ActiveModule.DeviceIndex;
                cGroup.Network.Objects[o].Devices[d].ErrorDescription = error;
                // The exchange state: 1 - the device answered who it is, 2 - an exchange went well, 3 - it failed.
                byte state = (byte)(code != 0 ? 3 : requestCode <= 3 ? 1 : 2);
                cGroup.SetExchangeState(o, d, state);
                DeviceDesc.State = state;
                DeviceDesc.SessionState = cGroup.Network.Objects[o].Devices[d].SessionState;
            }
            // The configuration master reports its own errors.
            if (code != 0 && showMessages && !MasterWork)
                MessageBox.Show(ParentControl, error, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        static int Request(int Code, bool Show)
        {
            string a;
            int code;
            switch (Code)
            {
                case 1:
                case 2:
                    code = Ask("ID", out a);
                    if (code != 0) return code;
                    string[] id = Values(a);
                    cGroup.SetSerialNumber(cGroup.ActiveModule.ObjectIndex, cGroup.ActiveModule.DeviceIndex, id[0]);
                    cGroup.SetVersionDesc(cGroup.ActiveModule.ObjectIndex, cGroup.ActiveModule.DeviceIndex, id[1]);
                    DeviceDesc.SerialNumber = id[0];
                    DeviceDesc.VersionDesc = id[1];
                    return Code == 2 ? OpenSession() : 0;
                case 3:
                    code = Ask("CLOSE", out a);
                    if (code == 0) cGroup.SetSessionState(cGroup.ActiveModule.ObjectIndex, cGroup.ActiveModule.DeviceIndex, (byte)cConst.SessionState.CLOSE);
                    return code;
                case 4:
                    return ReadDateTime();
                case 5:
                    code = Ask("SETTIME " + DateTime.UtcNow.Ticks, out a);
                    return code != 0 ? code : ReadDateTime();
                case 6:
                    code = Ask("TIME", out a);
                    if (code != 0) return code;
                    double diff = (DateTime.UtcNow - new DateTime(long.Parse(Values(a)[0]), DateTimeKind.Utc)).TotalSeconds;
                    code = Ask("CORRTIME " + Math.Max(-30, Math.Min(30, Math.Round(diff))).ToString(Inv), out a);
                    return code != 0 ? code : ReadDateTime();
                case 7:
                case 8:
                    return ReadInfo(Code == 8, Show);
                case 9:
                    return Export(Info.Items.Select(i => "INFO\t" + GetCaptionText(i.CaptionID) + "\t" + i.Description));
                case 10:
                    return Ask("CMD " + Command.ID + " " + string.Join("|", Command.Parameter.Select(p => Esc(p.Value))), out a);
                case 11:
                case 13:
                    return ReadConfig(Code == 13, Show);
                case 12:
                case 14:
                    return WriteConfig(Code == 14, Show);
                case 15:
                    return Export(Config.Group.SelectMany(g => g.Parameter.Select(p => "CONFIG\t" + Config.ID + "\t" + GetCaptionText(g.CaptionID) + "\t" +
                        GetCaptionText(p.CaptionID) + "\t" + string.Join("\t", p.Value.Select(v => v.Value)))));
                case 16:
                case 17:
                    return ReadState(Code == 17, Show);
                case 19:
                case 20:
                case 21:
                    return ReadData(Code, Show);
                case 22:
                    return Export((Data.Record ?? new DATA_RECORD[0]).Select(r => "DATA\t" + Data.ID + "\t" + r.DT.ToString(DT_FORMAT) + "\t" +
                        string.Join("\t", r.Value.Select(v => double.IsNaN(v) ? "" : v.ToString(Inv))) + "\t" + r.State));
                case 23:
                case 24:
                    return ReadJournal(Code == 24);
                case 25:
                    return Export((Journal.Record ?? new JOURNAL_RECORD[0]).Select(r => "JOURNAL\t" + Journal.ID + "\t" + r.DT.ToString(DT_FORMAT) + "\t" + r.Description));
            }
            return 1;
        }

        /// <summary>The page's values to the active data storage, a record each, under the device's serial number.</summary>
        static int Export(IEnumerable<string> Records)
        {
            string key = DeviceDesc.SerialNumber != "" ? DeviceDesc.SerialNumber : ActiveDevice.SerialNumber != "" ? ActiveDevice.SerialNumber : DeviceDesc.UniqueKey;
            foreach (string r in Records)
            {
                int code = cSetting.StoragePut(key, r);
                if (code != 0) return code;
            }
            return 0;
        }

        static string Signed(TimeSpan t)
        {
            TimeSpan d = t.Duration();
            return (t < TimeSpan.Zero ? "-" : "+") + (d.Days > 0 ? d.Days + "." : "") + d.ToString(@"hh\:mm\:ss");
        }

        /// <summary>
        /// The meter's time by its clock from the UTC of a TIME answer, its zone code (128..152 are
        /// UTC-12..UTC+12) and daylight saving (2 - in force).
        /// </summary>
        static DateTime MeterLocal(DateTime Utc, int Zone, int Dlt)
        {
            return Utc.AddHours((Zone & 0x7F) - 12 + (Dlt == 2 ? 1 : 0));
        }

        /// <summary>The meter's clock against the computer's.</summary>
        static int ReadDateTime()
        {
            string a;
            int code = Ask("TIME", out a);
            if (code != 0) return code;
            string[] v = Values(a);
            DateTime devUtc = new DateTime(long.Parse(v[0]), DateTimeKind.Utc), sysUtc = DateTime.UtcNow, sys = sysUtc.ToLocalTime();
            DT.DevTZ = int.Parse(v[1]);
            DT.DevDlt = int.Parse(v[2]);
            DateTime dev = MeterLocal(devUtc, DT.DevTZ, DT.DevDlt);
            DT.stDevDT = dev.ToString(DT_FORMAT);
            DT.stDevWD = dev.ToString("dddd");
            DT.stDevGmt = devUtc.ToString(DT_FORMAT);
            DT.stDevGmtWD = devUtc.ToString("dddd");
            TimeZoneInfo tz = TimeZoneInfo.Local;
            DT.stSysTZ = tz.DisplayName;
            DT.SysDlt = !tz.SupportsDaylightSavingTime ? 0 : tz.IsDaylightSavingTime(sys) ? 2 : 1;
            DT.stSysDT = sys.ToString(DT_FORMAT);
            DT.stSysWD = sys.ToString("dddd");
            DT.stSysGmt = sysUtc.ToString(DT_FORMAT);
            DT.stSysGmtWD = sysUtc.ToString("dddd");
            DT.stDiff = Signed(new DateTime(dev.Ticks) - new DateTime(sys.Ticks));
            DT.stGmtDiff = Signed(devUtc - sysUtc);
            return 0;
        }

        /// <summary>The marked (or all) items; a read item is unmarked, a failed one gets state 2.</summary>
        static int ReadInfo(bool All, bool Show)
        {
            int first = 0;
            int[] todo = Enumerable.Range(0, Info.Items.Length).Where(i => All || Info.Items[i].State == 1).ToArray();
            Steps steps = new Steps(Show, todo.Length);
            foreach (int i in todo)
            {
                string a;
                int code = Ask("INFO " + Info.Items[i].ID, out a);
                Info.Items[i].State = code == 0 ? 0 : 2;
                if (code == 0) Info.Items[i].Description = Values(a)[0];
                else if (first == 0) first = code;
                if (!steps.Next()) break;
            }
            steps.Close();
            Info.Save = true;
            return first;
        }

        /// <summary>A value from the meter as the page shows it: decimal fractions in the user's culture.</summary>
        static string FromMeter(int EditorID, string Value)
        {
            double d;
            if (EditorID >= 0 && EditorID < Editor.Length && Editor[EditorID].EditorType == (byte)EditorTypeEnum.EDIT_NUMBER_DEC &&
                double.TryParse(Value, NumberStyles.Float, Inv, out d))
                return d.ToString(Editor[EditorID].Format == "" ? "G" : Editor[EditorID].Format);
            return Value;
        }

        static string ToMeter(int EditorID, string Value)
        {
            double d;
            if (EditorID >= 0 && EditorID < Editor.Length && Editor[EditorID].EditorType == (byte)EditorTypeEnum.EDIT_NUMBER_DEC &&
                double.TryParse(Value, NumberStyles.Float, CultureInfo.CurrentCulture, out d))
                return d.ToString("R", Inv);
            return Value;
        }

        static List<int[]> ConfigParams(Func<CONFIG_PARAMETER, bool> Which)
        {
            List<int[]> r = new List<int[]>();
            for (int g = 0; g < Config.Group.Length; g++)
                for (int i = 0; i < Config.Group[g].Parameter.Length; i++)
                    if (Which(Config.Group[g].Parameter[i])) r.Add(new[] { g, i });
            return r;
        }

        /// <summary>
        /// Reads the marked (or, with All, every readable) parameters; a parameter read is
        /// unmarked, a failed one stays marked, as the configuration master expects.
        /// </summary>
        static int ReadConfig(bool All, bool Show)
        {
            int first = 0;
            List<int[]> todo = ConfigParams(p => p.ParamType != 1 && (All || p.State == (byte)ConfigStateEnum.CONFIG_STATE_ON));
            Steps steps = new Steps(Show, todo.Count);
            foreach (int[] gi in todo)
            {
                string a;
                int code = Ask("GETCFG " + Config.Group[gi[0]].Parameter[gi[1]].ID, out a);
                CONFIG_VALUE[] v = Config.Group[gi[0]].Parameter[gi[1]].Value;
                if (code == 0)
                {
                    string[] values = Values(a);
                    for (int k = 0; k < v.Length && k < values.Length; k++) v[k].Value = FromMeter(v[k].EditorID, values[k]);
                }
                else if (first == 0) first = code;
                Config.Group[gi[0]].Parameter[gi[1]].State = (byte)(code == 0 ? ConfigStateEnum.CONFIG_STATE_OFF : ConfigStateEnum.CONFIG_STATE_ON);
                if (!steps.Next()) break;
            }
            steps.Close();
            return first;
        }

        /// <summary>
        /// Writes the marked (or, with All, every readable and writable) parameters up to the
        /// first that fails, which stays marked and is named in MasterWorkConfigParameterError.
        /// </summary>
        static int WriteConfig(bool All, bool Show)
        {
            MasterWorkConfigParameterError = new[] { -1, -1 };
            List<int[]> todo = ConfigParams(p => All ? p.ParamType == 2 : p.ParamType != 0 && p.State == (byte)ConfigStateEnum.CONFIG_STATE_ON);
            Steps steps = new Steps(Show, todo.Count);
            int code = 0;
            foreach (int[] gi in todo)
            {
                string a;
                CONFIG_PARAMETER p = Config.Group[gi[0]].Parameter[gi[1]];
                code = Ask("SETCFG " + p.ID + " " + string.Join("|", p.Value.Select(v => Esc(ToMeter(v.EditorID, v.Value)))), out a);
                if (code != 0)
                {
                    Config.Group[gi[0]].Parameter[gi[1]].State = (byte)ConfigStateEnum.CONFIG_STATE_ON;
                    MasterWorkConfigParameterError = gi;
                    break;
                }
                Config.Group[gi[0]].Parameter[gi[1]].State = (byte)ConfigStateEnum.CONFIG_STATE_OFF;
                if (!steps.Next()) break;
            }
            steps.Close();
            return code;
        }

        /// <summary>Reads the checked (or all) state parameters; numbers are shown by their viewer's format.</summary>
        static int ReadState(bool All, bool Show)
        {
            int first = 0;
            List<int[]> todo = new List<int[]>();
            for (int g = 0; g < State.Group.Length; g++)
                for (int i = 0; i < State.Group[g].Parameter.Length; i++)
                    if (All || State.Group[g].Parameter[i].Checked) todo.Add(new[] { g, i });
            Steps steps = new Steps(Show, todo.Count);
            foreach (int[] gi in todo)
            {
                string a;
                int code = Ask("STATE " + State.Group[gi[0]].Parameter[gi[1]].ID, out a);
                if (code == 0)
                {
                    string[] values = Values(a);
                    STATE_VALUE[] v = State.Group[gi[0]].Parameter[gi[1]].Value;
                    for (int k = 0; k < v.Length && k < values.Length; k++)
                    {
                        double d;
                        VIEWER w = v[k].ViewerID >= 0 && v[k].ViewerID < Viewer.Length ? Viewer[v[k].ViewerID] : new VIEWER();
                        v[k].Value = (w.ViewerType == 1 || w.ViewerType == 2) && double.TryParse(values[k], NumberStyles.Float, Inv, out d)
                            ? d.ToString(w.Format ?? "") : values[k];
                    }
                }
                else if (first == 0) first = code;
                if (!steps.Next()) break;
            }
            steps.Close();
            State.ExecuteDT = DateTime.Now;
            return first;
        }

        /// <summary>Start of the data or journal request: the interval's, or now less the depth.</summary>
        static DateTime From(int ExecuteType, DateTime StartDT, string Section, int Page, int DeepType, int DeepCount)
        {
            return ExecuteType == 1 ? Back(DateTime.Now, PeriodMinutes(Section, Page, DeepType), DeepCount) : StartDT;
        }

        /// <summary>
        /// Measured data, one record per period with a value per channel and tariff (NaN - not
        /// read) and the states of the meter's records joined: 19 of the checked channels and
        /// tariffs, 20 of all; 21 one record of the checked ones' present readings.
        /// </summary>
        static int ReadData(int Code, bool Show)
        {
            XElement page = PageOf(ActiveVersionID, "data", Data.ID);
            if (page == null) return 1;
            XElement[] tariffs = page.Elements("tariff").ToArray(), types = page.Elements("vt").ToArray();
            int minutes = PeriodMinutes("data", Data.ID, Data.PeriodType), count = Math.Max(1, Data.PeriodCount);
            int period = minutes < 0 ? -1 : minutes * count;
            SortedDictionary<DateTime, DATA_RECORD> records = new SortedDictionary<DateTime, DATA_RECORD>();
            DateTime from = From(Data.ExecuteType, Data.StartDT, "data", Data.ID, Data.DeepPeriodType, Data.DeepPeriodCount);
            DateTime to = Data.ExecuteType == 1 ? DateTime.Now : Data.EndDT;
            string type = (string)types[Math.Max(0, Math.Min(Data.ValueType, types.Length - 1))].Attribute("src");
            if (Code == 21)
            {
                // The readings now, by the meter's clock: a one-minute period of the last whole minute.
                string a;
                int code = Ask("TIME", out a);
                if (code != 0) return code;
                string[] v = Values(a);
                DateTime now = MeterLocal(new DateTime(long.Parse(v[0])), int.Parse(v[1]), int.Parse(v[2]));
                to = from = now.AddSeconds(-now.Second).AddMinutes(-1);
                type = "R";
                period = 1;
            }
            List<int[]> channels = new List<int[]>();
            for (int m = 0; m < Data.MCCount; m++)
                for (int t = 0; t < Data.TariffCount; t++)
                    if (Code == 20 || (Data.MC[m].Checked && Data.Tariff[t].Checked)) channels.Add(new[] { m, t });
            Steps steps = new Steps(Show, channels.Count);
            int first = 0;
            foreach (int[] ch in channels)
            {
                // The meter answers at most 500 periods at a time.
                for (DateTime start = from; start <= to;)
                {
                    string a;
                    int code = Ask("DATA " + ch[0] + " " + (string)tariffs[ch[1]].Attribute("t") + " " + type + " " + period + " " + start.Ticks + " " + to.Ticks, out a);
                    if (code != 0)
                    {
                        if (first == 0) first = code;
                        break;
                    }
                    DateTime last = DateTime.MinValue;
                    foreach (string rec in a.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] f = rec.Split(',');
                        DateTime dt = new DateTime(long.Parse(f[0]));
                        DATA_RECORD r;
                        if (!records.TryGetValue(dt, out r))
                        {
                            r.DT = dt;
                            r.FixDT = type == "R" ? dt : period < 0 ? dt.AddMonths(1) : dt.AddMinutes(period);
                            r.Value = Enumerable.Repeat(double.NaN, Data.MCCount * Data.TariffCount).ToArray();
                        }
                        r.State |= int.Parse(f[2]);
                        r.Value[ch[0] * Data.TariffCount + ch[1]] = (int.Parse(f[2]) & 1) != 0 ? double.NaN : double.Parse(f[1], Inv);
                        records[dt] = r;
                        last = dt;
                    }
                    if (last == DateTime.MinValue) break;
                    start = period < 0 ? last.AddMonths(1) : last.AddMinutes(period);
                }
                if (!steps.Next()) break;
            }
            steps.Close();
            Data.Record = records.Values.ToArray();
            return first;
        }

        /// <summary>Events of the journal page over the interval or depth, or (All) every one the meter keeps.</summary>
        static int ReadJournal(bool All)
        {
            XElement page = PageOf(ActiveVersionID, "journal", Journal.ID);
            if (page == null) return 1;
            XElement device = page.Ancestors("device").First();
            DateTime from = All ? DateTime.MinValue : From(Journal.ExecuteType, Journal.StartDT, "journal", Journal.ID, Journal.DeepPeriodType, Journal.DeepPeriodCount);
            DateTime to = All || Journal.ExecuteType == 1 ? DateTime.MaxValue : Journal.EndDT;
            string a;
            int code = Ask("JOURNAL " + Journal.ID + " " + from.Ticks + " " + to.Ticks, out a);
            if (code != 0) return code;
            List<JOURNAL_RECORD> records = new List<JOURNAL_RECORD>();
            foreach (string rec in a.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] f = rec.Split(',');
                XElement ev = device.Elements("event").FirstOrDefault(e => (string)e.Attribute("code") == f[1]);
                records.Add(new JOURNAL_RECORD { DT = new DateTime(long.Parse(f[0])), Description = ev == null ? f[1] : GetCaptionText((int)ev.Attribute("c")) });
            }
            Journal.Record = records.OrderBy(r => r.DT).ToArray();
            return 0;
        }

        #endregion

        public delegate string GetCaptionTextDelegate(int CaptionID);
        /// <summary>How a module passes an exchange-monitor package (cSetting wraps the modules' reports).</summary>
        public delegate void MonitorCallBackDelegate(MONITOR_PACKAGE Package);
        /// <summary>Caption tables of cSetting.GetCaption: 2 holds every caption of a device type.</summary>
        public enum CAPTION
        {
            VALUE = 2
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
            /// <summary>The parameter in the meter.</summary>
            public int ID;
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
        /// <summary>Editor types, the same codes as Config.EditorType and the literals 5 (number), 7 (string) and 8 (password).</summary>
        public enum EditorTypeEnum
        {
            EDIT_CHECKBOXS = 0, EDIT_SELECT_INDEX = 1, EDIT_SELECT_RADIOBUTTON = 2, EDIT_SELECT_COMBOBOX = 3, EDIT_SELECT_COMBOBOX_W = 4,
            EDIT_NUMBER = 5, EDIT_NUMBER_DEC = 6, EDIT_STRING_SIMPLE = 7, EDIT_STRING_PASSWORD = 8, EDIT_DATETIME = 9,
            EDIT_CHECKBOXS_BIT = 10, EDIT_CHECKBOXS_4BYTE = 11, EDIT_CHECKBOXS_8BYTE = 12, EDIT_NUMBER_HEX_CORRECT = 13
        }
        public partial struct DLL_SETTING
        {
            public IntPtr SettingStruct;
            public byte[] Setting;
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
            /// <summary>The parameter in the meter.</summary>
            public int ID;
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
            /// <summary>Zone code of the meter (low byte: 0..75 TIME_ZONE_NAME, 128..152 TIME_ZONE_NEW_NAME, UTC-12..UTC+12).</summary>
            public int DevTZ;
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
            // A property, so that the page's value file keeps the records read whatever their number
            // (cMain.Files compares only fields with the page the description built).
            public cMain.DATA_RECORD[] Record { get; set; }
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
            // A property for the same reason as DATA.Record.
            public cMain.JOURNAL_RECORD[] Record { get; set; }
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
            /// <summary>The item in the meter.</summary>
            public int ID;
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
