using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AdminTools
{
    /// <summary>
    /// Мост к подключаемым модулям: типы устройств (2), протоколы (3), каналы связи (4) и
    /// хранилища (5). Модули лежат файлами в папках Modules\Device, Protocol, CommChan, Storage
    /// рядом с программой; каждый объявляет открытый класс AdminToolsModule. Только этот класс
    /// вызывает модули, и только через простые типы: Caption(lcid), GetSetting()/SetSetting(byte[]),
    /// ShowSetting(owner, lcid), SettingText(), Error(code, lcid), SetMonitor(action, bytes, text);
    /// канал и хранилище - Connect/Disconnect/Connected, канал - Exchange(frame), SetLine, SetBaud,
    /// хранилище - Put(key, text); протокол - Pack/Unpack/Retries; тип устройства - Describe()
    /// (XML-описание версий, страниц и надписей), Serve(obj, dev, request), SetDataFolder.
    /// </summary>
    public static unsafe partial class cSetting
    {
        const string MODULE_CLASS = "AdminToolsModule";
        static readonly string[] ModuleFolders = { "Device", "Protocol", "CommChan", "Storage" };
        /// <summary>A method each kind of module has and the others lack.</summary>
        static readonly string[] KindMethod = { "Describe", "Pack", "Exchange", "Put" };
        /// <summary>Slots a kind of module can be loaded in: the active one, its backup, one for a settings dialog.</summary>
        const int SLOT_MAIN = 0, SLOT_BACKUP = 1, SLOT_SETTING = 2;

        public static DEVICE_DLL_DESC[] DeviceDllList = new DEVICE_DLL_DESC[0];
        public static DLL_DESC[] ProtocolDllList = new DLL_DESC[0];
        public static DLL_DESC[] CommDllList = new DLL_DESC[0];
        public static DLL_DESC[] StorageDllList = new DLL_DESC[0];

        /// <summary>Folder of the simulated meters' state files; empty - SETTING folder\Meters.</summary>
        public static string MeterFolder = "";

        sealed class Slot
        {
            public object Module;
            public string Path;
        }

        static readonly Dictionary<int, Slot> Slots = new Dictionary<int, Slot>();
        static readonly Dictionary<int, byte[]> Buffers = new Dictionary<int, byte[]>();
        static readonly Dictionary<int, cMain.MonitorCallBackDelegate> Monitors = new Dictionary<int, cMain.MonitorCallBackDelegate>();
        static readonly Dictionary<string, object> Describers = new Dictionary<string, object>();
        static XElement[] DeviceXml = new XElement[0];
        static Dictionary<int, string>[] DeviceCaptions = new Dictionary<int, string>[0];
        static cMain.GetCaptionTextDelegate UserLanguage, SettingLanguage;
        static cMain.USER SignedUser;

        #region Modules

        static int Lcid { get { return (int)cLanguage.LanguageID; } }

        static string Pick(string text) { string[] p = (text ?? "").Split('|'); return Lcid == 1049 && p.Length > 1 ? p[1] : p[0]; }

        /// <summary>Kind 2..5 of a module type as the callers give it (-1 for none).</summary>
        public static int ModuleKind(byte type) { return Kind(type); }

        /// <summary>Kind 2..5 from the literals and cConst names the callers use.</summary>
        static int Kind(byte type)
        {
            if (type == cConst.DLL_TYPE_DEVICE) return 2;
            if (type == cConst.DLL_TYPE_PROTOCOL) return 3;
            if (type == cConst.DLL_TYPE_COMMCHANN || type == cConst.DLL_TYPE_COMM_CHANNEL) return 4;
            if (type == cConst.DLL_TYPE_STORAGE) return 5;
            return type >= 2 && type <= 5 ? type : -1;
        }

        static int SlotOf(byte kind)
        {
            if (kind == cConst.DLL_KIND_SETTING) return SLOT_SETTING;
            if (kind == cConst.DLL_ACTIVE_INDEX_BACKUP) return SLOT_BACKUP;
            return SLOT_MAIN;
        }

        static int Key(int kind, int slot) { return kind * 10 + slot; }

        static object Loaded(int kind, int slot = SLOT_MAIN)
        {
            Slot s;
            return Slots.TryGetValue(Key(kind, slot), out s) ? s.Module : null;
        }

        /// <summary>A path as this system writes it (the callers join folders with '\').</summary>
        public static string OsPath(string path)
        {
            return Path.DirectorySeparatorChar == '\\' || path == null ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }

        static string ProgFolder { get { return OsPath(string.IsNullOrEmpty(cMain.PROG_FOLDER) ? AppDomain.CurrentDomain.BaseDirectory : cMain.PROG_FOLDER); } }

        static string SettingFolder { get { return OsPath(string.IsNullOrEmpty(cMain.SETTING_FOLDER) ? Path.Combine(ProgFolder, "SETTING") : cMain.SETTING_FOLDER); } }

        /// <summary>Folder of a kind of module files.</summary>
        public static string ModuleFolder(byte type) { return Path.Combine(ProgFolder, "Modules", ModuleFolders[Kind(type) - 2]); }

        static object CreateModule(string path)
        {
            if (!File.Exists(OsPath(path))) return null;
            Type t = Assembly.LoadFrom(OsPath(path)).GetExportedTypes().FirstOrDefault(x => x.Name == MODULE_CLASS);
            return t == null ? null : Activator.CreateInstance(t);
        }

        static object Call(object module, string name, params object[] args)
        {
            try
            {
                return module.GetType().GetMethod(name).Invoke(module, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static bool Has(object module, string name) { return module.GetType().GetMethod(name) != null; }

        static object Describer(string path)
        {
            object m;
            if (!Describers.TryGetValue(path, out m))
            {
                m = CreateModule(path);
                if (m != null) Describers[path] = m;
            }
            return m;
        }

        /// <summary>Fills the list of a kind of modules (2 devices, 3 protocols, 4 channels, 5 storages) from its folder.</summary>
        public static void FillDllList(byte type)
        {
            int kind = Kind(type);
            string folder = ModuleFolder(type);
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.dll").OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToArray() : new string[0];
            List<string> found = new List<string>();
            foreach (string f in files)
            {
                try
                {
                    object m = Describer(f);
                    if (m != null && Has(m, KindMethod[kind - 2])) found.Add(f);
                }
                catch (BadImageFormatException)
                {
                }
            }
            if (kind == cConst.DLL_TYPE_DEVICE)
            {
                DeviceDllList = new DEVICE_DLL_DESC[found.Count];
                DeviceXml = new XElement[found.Count];
                DeviceCaptions = new Dictionary<int, string>[found.Count];
                for (int i = 0; i < found.Count; i++)
                {
                    DeviceXml[i] = XElement.Parse((string)Call(Describer(found[i]), "Describe"));
                    DeviceDllList[i].ModuleName = Path.GetFileNameWithoutExtension(found[i]);
                    DeviceDllList[i].ModulePath = found[i];
                    DeviceDllList[i].Visible = true;
                }
            }
            else
            {
                DLL_DESC[] list = new DLL_DESC[found.Count];
                for (int i = 0; i < found.Count; i++)
                {
                    // The directory code finds a module by "\" + name + ".dll" in its path.
                    list[i].DllPath = folder + "\\" + Path.GetFileName(found[i]);
                    list[i].Visible = true;
                }
                if (kind == 3) ProtocolDllList = list;
                if (kind == 4) CommDllList = list;
                if (kind == 5) StorageDllList = list;
            }
            FillDllDesc(type);
        }

        /// <summary>Captions of a kind of modules in the current language.</summary>
        public static void FillDllDesc(int type)
        {
            int kind = Kind((byte)type);
            if (kind == cConst.DLL_TYPE_DEVICE)
            {
                for (int i = 0; i < DeviceDllList.Length; i++)
                {
                    XElement x = DeviceXml[i];
                    DeviceDllList[i].DevCaption = Pick((string)x.Attribute("caption"));
                    DeviceDllList[i].ScopDescription = Pick((string)x.Attribute("scope"));
                    DeviceCaptions[i] = x.Elements("c").ToDictionary(c => (int)c.Attribute("id"), c => Pick(c.Value));
                    DeviceDllList[i].Device = x.Elements("version").Select(v => new DEVICE_VERSION_DESC
                    {
                        Caption = Pick((string)v.Attribute("caption")),
                        Desc = (string)v.Attribute("desc"),
                        ID = (int)v.Attribute("id"),
                        Visible = true,
                        // Sections in the order of the folders: commands, configuration, state, data, journals.
                        Section = new[] { "command", "config", "state", "data", "journal" }.Select(s => new SECTION_DESC
                        {
                            Item = (v.Element(s) == null ? new XElement[0] : v.Element(s).Descendants("page"))
                                .Select(pg => new SECTION_ITEM_DESC { ID = (int)pg.Attribute("id") }).ToArray()
                        }).ToArray()
                    }).ToArray();
                }
                return;
            }
            DLL_DESC[] list = kind == 3 ? ProtocolDllList : kind == 4 ? CommDllList : kind == 5 ? StorageDllList : new DLL_DESC[0];
            for (int i = 0; i < list.Length; i++)
            {
                object m = Describer(OsPath(list[i].DllPath));
                list[i].DllCaption = m == null ? Path.GetFileNameWithoutExtension(OsPath(list[i].DllPath)) : (string)Call(m, "Caption", Lcid);
            }
        }

        /// <summary>Loads a module (path as a BSTR) into a slot; 0 or an error code for GetError.</summary>
        public static int LoadDll(byte type, byte slotKind, IntPtr bstrPath)
        {
            return Load(Kind(type), SlotOf(slotKind), Marshal.PtrToStringBSTR(bstrPath));
        }

        static int Load(int kind, int slot, string path)
        {
            if (kind < 0) return 2;
            Unload(kind, slot);
            if (!File.Exists(OsPath(path))) return 1;
            object m = CreateModule(path);
            if (m == null || !Has(m, KindMethod[kind - 2])) return 2;
            Slots[Key(kind, slot)] = new Slot { Module = m, Path = path };
            if (kind == cConst.DLL_TYPE_DEVICE)
                Call(m, "SetDataFolder", MeterFolder != "" ? MeterFolder : Path.Combine(SettingFolder, "Meters"));
            if (kind == 4) Call(m, "SetLine", new Func<byte[], byte[]>(Line));
            // A module loaded while the exchange monitor is shown reports to it too.
            cMain.MonitorCallBackDelegate cb;
            if (!Monitors.TryGetValue(kind, out cb) || cb == null) cb = cMain.ExchangeMonitorActive ? cMain.fMonitorCallBack : null;
            if (cb != null) SetMonitor(kind, Slots[Key(kind, slot)], cb);
            return 0;
        }

        static void Unload(int kind, int slot)
        {
            Slot s;
            if (!Slots.TryGetValue(Key(kind, slot), out s)) return;
            if ((kind == 4 || kind == 5) && (bool)Call(s.Module, "Connected")) Call(s.Module, "Disconnect");
            Slots.Remove(Key(kind, slot));
        }

        /// <summary>Loads the active module of a kind; on failure showError shows why.</summary>
        public static bool LoadActiveDll(byte type, string path, bool showError)
        {
            int code = Load(Kind(type), SLOT_MAIN, path);
            if (code != 0 && showError)
                MessageBox.Show(GetError(code), cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return code == 0;
        }

        public static void FreeDll(byte type, byte slotKind)
        {
            Unload(Kind(type), SlotOf(slotKind));
        }

        /// <summary>A file is a protocol module when it can pack and unpack frames.</summary>
        public static bool CheckProtocolDll(string path)
        {
            try
            {
                object m = Describer(OsPath(path));
                return m != null && Has(m, KindMethod[1]);
            }
            catch (BadImageFormatException)
            {
                return false;
            }
        }

        /// <summary>Module language: the stand-ins carry both languages, so the module file must only be there.</summary>
        public static bool LoadModuleLanguage(byte type, string moduleName)
        {
            return moduleName == "" || File.Exists(OsPath(cMain.GetDllPathByName(type, moduleName)));
        }

        /// <summary>The static modules (sign-in and user accounts) come with the program.</summary>
        public static bool LoadAllStaticModuleLanguage()
        {
            return File.Exists(typeof(AccessDialog.Access).Assembly.Location);
        }

        #endregion

        #region Settings

        /// <summary>Reads a loaded module's settings into the slot's buffer (and into cMain.Add*Setting for a new item).</summary>
        public static bool GetDllSetting(byte type, byte slotKind, out int errorCode)
        {
            int kind = Kind(type), slot = SlotOf(slotKind);
            object m = Loaded(kind, slot);
            errorCode = m == null ? 3 : 0;
            if (m == null) return false;
            byte[] blob = (byte[])Call(m, "GetSetting");
            Buffers[Key(kind, slot)] = blob;
            if (slot == SLOT_SETTING)
            {
                if (kind == 3) cMain.AddProtocolSetting = cMain.MakeDllSetting(cMain.AddProtocolSetting, blob);
                if (kind == 4) cMain.AddCommSetting = cMain.MakeDllSetting(cMain.AddCommSetting, blob);
                if (kind == 5) cMain.AddStorageSetting = cMain.MakeDllSetting(cMain.AddStorageSetting, blob);
            }
            return true;
        }

        /// <summary>Gives a loaded module the settings held in the slot's buffer.</summary>
        public static void SetDllSetting(byte type, byte slotKind)
        {
            int kind = Kind(type), slot = SlotOf(slotKind);
            object m = Loaded(kind, slot);
            byte[] blob;
            if (m != null && Buffers.TryGetValue(Key(kind, slot), out blob) && blob != null) Call(m, "SetSetting", blob);
        }

        /// <summary>The settings buffer of a slot, as cMain moves it to and from the network's directory.</summary>
        public static byte[] GetSettingBuffer(byte type, byte kind)
        {
            byte[] blob;
            return Buffers.TryGetValue(Key(Kind(type), SlotOf(kind)), out blob) ? blob : null;
        }

        public static void SetSettingBuffer(byte type, byte kind, byte[] blob)
        {
            Buffers[Key(Kind(type), SlotOf(kind))] = blob;
        }

        /// <summary>
        /// A module's settings dialog. For a protocol, channel or storage the module in slot slotKind;
        /// any other type (the device-mode command AdvancedCommand.START_SETTING) opens the active
        /// device module's own settings.
        /// </summary>
        public static int ShowSetting(byte type, byte slotKind, IntPtr reserved, IntPtr ownerHandle)
        {
            int kind = Kind(type);
            if (kind < 3)
            {
                object d = Loaded(cConst.DLL_TYPE_DEVICE);
                if (d == null) return 4;
                Call(d, "ShowSetting", ownerHandle, Lcid);
                return cConst.RES_SUCCESS;
            }
            object m = Loaded(kind, SlotOf(slotKind));
            if (m == null) return 3;
            return (int)Call(m, "ShowSetting", ownerHandle, Lcid);
        }

        /// <summary>The active communication channel's settings as text (slotKind - slot).</summary>
        public static string GetCommChanSettings(int slotKind)
        {
            object m = Loaded(4, slotKind == SLOT_MAIN ? SLOT_MAIN : SlotOf((byte)slotKind));
            return m == null ? "" : (string)Call(m, "SettingText");
        }

        /// <summary>The active device module's settings, kept by cMain between runs.</summary>
        public static byte[] GetDeviceSetting()
        {
            object m = Loaded(cConst.DLL_TYPE_DEVICE);
            return m == null ? null : (byte[])Call(m, "GetSetting");
        }

        public static void SetDeviceSetting(byte[] blob)
        {
            object m = Loaded(cConst.DLL_TYPE_DEVICE);
            if (m != null && blob != null) Call(m, "SetSetting", blob);
        }

        #endregion

        #region Connection and exchange

        /// <summary>Connects (CONNECTION_SET_ACTION_CONNECT) or disconnects the active channel or storage; RES_OK or an error code.</summary>
        public static int SetConnection(byte action, byte type, bool showError, bool reserved, IntPtr ownerHandle)
        {
            int kind = Kind(type);
            object m = (kind == 4 || kind == 5) ? Loaded(kind) : null;
            int code = m == null ? 3 : (int)Call(m, action == cConst.CONNECTION_SET_ACTION_CONNECT ? "Connect" : "Disconnect");
            if (code != 0 && m != null) code = kind * 100 + code;
            if (code == 0) return cConst.RES_OK;
            if (showError)
                MessageBox.Show(ownerHandle == IntPtr.Zero ? null : Control.FromHandle(ownerHandle), GetError(code), cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return code;
        }

        public static byte CheckConnection(byte type)
        {
            int kind = Kind(type);
            object m = (kind == 4 || kind == 5) ? Loaded(kind) : null;
            return m != null && (bool)Call(m, "Connected") ? cConst.CONNECTION_CHECK_CONNECTED : (byte)cConst.SessionState.CLOSE;
        }

        /// <summary>The far end of the channel: the meters of the active device type, reached through the active protocol.</summary>
        static byte[] Line(byte[] frame)
        {
            object protocol = Loaded(3), device = Loaded(cConst.DLL_TYPE_DEVICE);
            if (protocol == null || device == null) return null;
            uint[] addr = new uint[3];
            byte[] request = (byte[])Call(protocol, "Unpack", frame, addr);
            if (request == null) return null;
            byte[] answer = (byte[])Call(device, "Serve", addr[0], addr[1], request);
            return answer == null ? null : (byte[])Call(protocol, "Pack", addr[0], addr[1], addr[2], answer);
        }

        /// <summary>
        /// One request to the meter at objAddr/devAddr through the active protocol and channel.
        /// 0 and the meter's data in answer, or an error code for GetError (1xx-5xx by module kind).
        /// </summary>
        public static int Exchange(uint objAddr, uint devAddr, uint srcAddr, string request, out string answer)
        {
            answer = "";
            object device = Loaded(cConst.DLL_TYPE_DEVICE), protocol = Loaded(3), channel = Loaded(4);
            if (device == null) return 4;
            if (protocol == null || channel == null) return protocol == null ? 5 : 6;
            Report(cConst.DLL_TYPE_DEVICE, 0, System.Text.Encoding.UTF8.GetBytes(request), request);
            int code = 0, retries = (int)Call(protocol, "Retries");
            for (int attempt = 0; attempt <= retries; attempt++)
            {
                byte[] frame = (byte[])Call(channel, "Exchange", Call(protocol, "Pack", objAddr, devAddr, srcAddr, System.Text.Encoding.UTF8.GetBytes(request)));
                if (frame == null)
                {
                    code = 400 + (int)Call(channel, "LastError");
                    if (code == 401) break;
                    continue;
                }
                uint[] addr = new uint[3];
                byte[] payload = (byte[])Call(protocol, "Unpack", frame, addr);
                if (payload == null || addr[0] != objAddr || addr[1] != devAddr)
                {
                    code = 300 + Math.Max(1, (int)Call(protocol, "LastError"));
                    continue;
                }
                string text = System.Text.Encoding.UTF8.GetString(payload);
                if (text.StartsWith("ER "))
                {
                    code = 200 + int.Parse(text.Substring(3));
                    Report(cConst.DLL_TYPE_DEVICE, 2, payload, GetError(code));
                    return code;
                }
                answer = text.Length > 3 ? text.Substring(3) : "";
                return 0;
            }
            return code;
        }

        /// <summary>Keeps a record in the active storage: 0, or an error code for GetError.</summary>
        public static int StoragePut(string key, string text)
        {
            object m = Loaded(5);
            if (m == null) return 7;
            int code = (int)Call(m, "Put", key, text);
            return code == 0 ? 0 : 500 + code;
        }

        /// <summary>Gives the active channel the line speed a device type needs.</summary>
        public static void SetChannelBaud(int baud)
        {
            object m = Loaded(4);
            if (m != null) Call(m, "SetBaud", baud);
        }

        /// <summary>The active protocol's settings as text.</summary>
        public static string GetProtocolSettings()
        {
            object m = Loaded(3);
            return m == null ? "" : (string)Call(m, "SettingText");
        }

        /// <summary>True while a device module is the active one.</summary>
        public static bool DeviceLoaded { get { return Loaded(cConst.DLL_TYPE_DEVICE) != null; } }

        public static string GetError(int code)
        {
            if (code >= 200)
            {
                int kind = code / 100;
                object m = Loaded(kind) ?? Loaded(kind, SLOT_SETTING);
                if (m == null && kind == cConst.DLL_TYPE_DEVICE && DeviceDllList.Length > 0) m = Describer(DeviceDllList[0].ModulePath);
                if (m != null) return (string)Call(m, "Error", code % 100, Lcid);
            }
            switch (code)
            {
                case 1: return Pick("The module file is not found|Файл модуля не найден");
                case 2: return Pick("The file is not a module of this kind|Файл не является модулем этого вида");
                case 3: return Pick("The module is not loaded|Модуль не загружен");
                case 4: return Pick("No device type is active|Не выбран тип устройства");
                case 5: return Pick("No exchange protocol is in use|Не выбран протокол обмена");
                case 6: return Pick("No communication channel is in use|Не выбран канал связи");
                case 7: return Pick("No data storage is in use|Не выбрано хранилище данных");
                default: return Pick("Module error|Ошибка модуля") + " " + code;
            }
        }

        #endregion

        #region Exchange monitor

        static void SetMonitor(int kind, Slot s, cMain.MonitorCallBackDelegate cb)
        {
            string name = Path.GetFileNameWithoutExtension(OsPath(s.Path));
            Action<int, byte[], string> report = null;
            if (cb != null)
                report = (action, data, text) => cb(new cMain.MONITOR_PACKAGE { ModuleType = (byte)kind, ModuleName = name, Action = action, DT = DateTime.Now, Value = data ?? new byte[0], Description = text });
            Call(s.Module, "SetMonitor", report);
        }

        /// <summary>Hands the exchange monitor to the modules of a kind (2..5); null takes it away.</summary>
        public static void SetExchangeMonitorCallBack(int type, cMain.MonitorCallBackDelegate callBack)
        {
            int kind = Kind((byte)type);
            Monitors[kind] = callBack;
            foreach (KeyValuePair<int, Slot> s in Slots.Where(x => x.Key / 10 == kind).ToArray()) SetMonitor(kind, s.Value, callBack);
        }

        static void Report(int kind, int action, byte[] data, string text)
        {
            cMain.MonitorCallBackDelegate cb;
            Slot s;
            if (!Monitors.TryGetValue(kind, out cb) || cb == null) cb = cMain.ExchangeMonitorActive ? cMain.fMonitorCallBack : null;
            if (cb != null && Slots.TryGetValue(Key(kind, SLOT_MAIN), out s))
                cb(new cMain.MONITOR_PACKAGE { ModuleType = (byte)kind, ModuleName = Path.GetFileNameWithoutExtension(OsPath(s.Path)), Action = action, DT = DateTime.Now, Value = data, Description = text });
        }

        #endregion

        #region Device descriptions

        /// <summary>The description of a device type (XML from its module).</summary>
        public static XElement DeviceDescription(int moduleIdx)
        {
            return moduleIdx >= 0 && moduleIdx < DeviceXml.Length ? DeviceXml[moduleIdx] : null;
        }

        /// <summary>The description of a device version by its ID, or null.</summary>
        public static XElement VersionDescription(int versionId)
        {
            return DeviceXml.SelectMany(x => x.Elements("version")).FirstOrDefault(v => (int)v.Attribute("id") == versionId);
        }

        /// <summary>A caption of the active device type (captionTable - caption table, 2 for all of them; language - language, 0 the current one).</summary>
        public static string GetCaption(int captionTable, int language, int captionId)
        {
            int m = cGroup.ActiveModule.ModuleIdx;
            string s;
            if (m < 0 || m >= DeviceCaptions.Length || DeviceCaptions[m] == null) return "";
            if (language != 0 && language != Lcid)
            {
                XElement c = DeviceXml[m].Elements("c").FirstOrDefault(x => (int)x.Attribute("id") == captionId);
                string[] parts = c == null ? new[] { "" } : c.Value.Split('|');
                return language == 1049 && parts.Length > 1 ? parts[1] : parts[0];
            }
            return DeviceCaptions[m].TryGetValue(captionId, out s) ? s : "";
        }

        /// <summary>Count of measuring channels of a version's data page pageIndex.</summary>
        public static int DeviceGetDataDesc(int versionId, byte pageIndex, cSetting.DATA_DESC* desc)
        {
            XElement v = VersionDescription(versionId);
            XElement page = v == null || v.Element("data") == null ? null : v.Element("data").Descendants("page").ElementAtOrDefault(pageIndex);
            if (page == null) return 1;
            desc->MCCount = page.Elements("mc").Count();
            return 0;
        }

        public static string GetDeviceLibHash(string path)
        {
            using (SHA256 sha = SHA256.Create())
            using (FileStream f = File.OpenRead(OsPath(path)))
                return BitConverter.ToString(sha.ComputeHash(f)).Replace("-", "");
        }

        public static bool CheckModuleIdxVersionIdx(int moduleIndex, int versionIndex)
        {
            return moduleIndex >= 0 && moduleIndex < DeviceDllList.Length && versionIndex >= 0 && DeviceDllList[moduleIndex].Device != null && versionIndex < DeviceDllList[moduleIndex].Device.Length;
        }

        public static bool CheckObjectIndexDeviceIndex(int objectIndex, int deviceIndex)
        {
            return cGroup.Network.Objects != null && objectIndex >= 0 && objectIndex < cGroup.Network.Objects.Length &&
                   cGroup.Network.Objects[objectIndex].Devices != null && deviceIndex >= 0 && deviceIndex < cGroup.Network.Objects[objectIndex].Devices.Length;
        }

        #endregion

        #region Trees

        public static string GetRootNodeCaption(int moduleIndex, int versionIndex, string caption)
        {
            if (!CheckModuleIdxVersionIdx(moduleIndex, versionIndex)) return caption;
            string type = DeviceDllList[moduleIndex].DevCaption + " " + DeviceDllList[moduleIndex].Device[versionIndex].Caption;
            return caption == "" ? type : caption + " (" + type + ")";
        }

        /// <summary>Device mode tree: device types (Tag - module index), their versions (Tag - version index) and their pages.</summary>
        public static void FillDeviceTree(fMain.TreeViewX treeView, bool withSession)
        {
            // Devices are ticked only in the network tree (cGroup.FillNetworkTree turns the boxes on).
            if (treeView.CheckBoxes) treeView.CheckBoxes = false;
            TreeNode root = treeView.Nodes[0];
            root.Nodes.Clear();
            root.Text = cConst.DEVICE_TYPE_CAP;
            root.ImageIndex = root.SelectedImageIndex = cConst.IDI_GROUP;
            for (int i = 0; i < DeviceDllList.Length; i++)
            {
                if (!DeviceDllList[i].Visible) continue;
                TreeNode type = Node(root, DeviceDllList[i].DevCaption, cConst.IDI_OBJECT, i.ToString());
                for (int j = 0; j < DeviceDllList[i].Device.Length; j++)
                    if (DeviceDllList[i].Device[j].Visible)
                        AddPages(Node(type, DeviceDllList[i].Device[j].Caption, cConst.IDI_DEVICE, j.ToString()), i, j, withSession);
            }
            root.Expand();
        }

        /// <summary>The pages of a version under root (the bookmark tree); withSession adds the session page.</summary>
        public static void FillVersionTree(int moduleIndex, int versionIndex, TreeNode root, bool withSession, string caption)
        {
            // A selected page is let go first: Mono selects node after node while clearing them,
            // and each selection would fill the work area.
            if (root.TreeView != null && root.TreeView.SelectedNode != root) root.TreeView.SelectedNode = null;
            root.Nodes.Clear();
            root.Text = GetRootNodeCaption(moduleIndex, versionIndex, caption);
            root.Tag = new DeviceTreeMainNodeTag { ModuleIndex = moduleIndex, VersionIndex = versionIndex };
            if (CheckModuleIdxVersionIdx(moduleIndex, versionIndex)) AddPages(root, moduleIndex, versionIndex, withSession);
        }

        static TreeNode Node(TreeNode parent, string text, int image, string tag)
        {
            TreeNode n = new TreeNode(text) { ImageIndex = image, SelectedImageIndex = image, Tag = tag };
            parent.Nodes.Add(n);
            return n;
        }

        /// <summary>
        /// Pages of a version: session 13, date/time 14, information 15; then per section a folder
        /// (16..20) with group folders (21..25, Tag "folder,section") and pages (26..30, Tag "section,page").
        /// </summary>
        static void AddPages(TreeNode parent, int module, int version, bool session)
        {
            XElement v = DeviceXml[module].Elements("version").ElementAt(version);
            if (session) Node(parent, cConst.ITEM_SESS_CAP, 13, "0");
            Node(parent, cConst.ITEM_DT_CAP, 14, "1");
            if (v.Element("info") != null) Node(parent, cConst.ITEM_INFO_CAP, 15, "2");
            string[] sections = { "command", "config", "state", "data", "journal" };
            string[] captions = { cConst.ITEM_COMMAND_CAP, cConst.ITEM_CONFIG_CAP, cConst.ITEM_STATE_CAP, cConst.ITEM_DATA_CAP, cConst.ITEM_JOURNAL_CAP };
            for (int s = 0; s < sections.Length; s++)
            {
                XElement sec = v.Element(sections[s]);
                if (sec == null || !sec.Descendants("page").Any()) continue;
                TreeNode folder = Node(parent, captions[s], 16 + s, (s + 3).ToString());
                foreach (XElement e in sec.Elements())
                {
                    if (e.Name == "page")
                        Node(folder, Pick(DeviceCaption(module, (int)e.Attribute("c"))), 26 + s, (s + 3) + "," + (int)e.Attribute("id"));
                    else
                    {
                        TreeNode group = Node(folder, Pick(DeviceCaption(module, (int)e.Attribute("c"))), 21 + s, (int)e.Attribute("id") + "," + (s + 3));
                        foreach (XElement pg in e.Elements("page"))
                            Node(group, Pick(DeviceCaption(module, (int)pg.Attribute("c"))), 26 + s, (s + 3) + "," + (int)pg.Attribute("id"));
                    }
                }
            }
        }

        static string DeviceCaption(int module, int id)
        {
            XElement c = DeviceXml[module].Elements("c").FirstOrDefault(x => (int)x.Attribute("id") == id);
            return c == null ? "" : c.Value;
        }

        public static TreeNode FindTreeNodeByHandle(int handle, TreeNode node)
        {
            if (node.Handle.ToInt32() == handle) return node;
            foreach (TreeNode n in node.Nodes)
            {
                TreeNode r = FindTreeNodeByHandle(handle, n);
                if (r != null) return r;
            }
            return null;
        }

        public static TreeNode FindTreeNodeByPath(string path, TreeNode node)
        {
            if (node.FullPath == path) return node;
            foreach (TreeNode n in node.Nodes)
            {
                TreeNode r = FindTreeNodeByPath(path, n);
                if (r != null) return r;
            }
            return null;
        }

        #endregion

        #region Users

        static readonly int[] UserTypes = { cConst.USER_TYPE, cConst.OPERATOR_TYPE, cConst.ADMIN_TYPE, cConst.SADMIN_TYPE };

        static string UsersFile { get { return Path.Combine(SettingFolder, "Users.xml"); } }

        /// <summary>Sign-in: user, password and user type into account; 1 on OK, 0 on Cancel.</summary>
        public static int AccessDialogBox(IntPtr ownerHandle, string title, cSetting.ACCOUNT* account)
        {
            int type;
            string name, pass;
            if (AccessDialog.Access.SignIn(ownerHandle == IntPtr.Zero ? null : Control.FromHandle(ownerHandle), title, Lcid, UsersFile, UserTypes, out type, out name, out pass) != 1) return 0;
            account->UserType = type;
            for (int i = 0; i < 64; i++)
            {
                account->UserName[i] = i < Math.Min(name.Length, 63) ? name[i] : (char)0;
                account->UserPass[i] = i < Math.Min(pass.Length, 63) ? pass[i] : (char)0;
            }
            return 1;
        }

        /// <summary>The user accounts; administrators may change them.</summary>
        public static int ShowUserSetting(IntPtr reserved, IntPtr ownerHandle)
        {
            bool admin = SignedUser.Type == cConst.ADMIN_TYPE || SignedUser.Type == cConst.SADMIN_TYPE;
            AccessDialog.Access.ShowUsers(ownerHandle == IntPtr.Zero ? null : Control.FromHandle(ownerHandle), Lcid, UsersFile, UserTypes, admin);
            return cConst.RES_SUCCESS;
        }

        public static void SetUserType(int userType, string userName, string userPass)
        {
            SignedUser.Type = userType;
            SignedUser.Name = userName;
            SignedUser.Pass = userPass;
        }

        /// <summary>Caption source for the sign-in dialogs (the stand-ins carry their own texts).</summary>
        public static void SetUserLanguage(cMain.GetCaptionTextDelegate captionSource) { UserLanguage = captionSource; }

        /// <summary>Caption source for the modules' settings dialogs (the stand-ins carry their own texts).</summary>
        public static void SetSettingLanguage(cMain.GetCaptionTextDelegate captionSource) { SettingLanguage = captionSource; }

        /// <summary>The sign-in stand-in shows no splash window, so there is none to close.</summary>
        public static void DestroySplashDialog()
        {
        }

        #endregion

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
