/*
 * Keeps the whole network model in one static NETWORK value. Objects own arrays of devices, and
 * the protocol, channel and storage directories hold MODULE_SETTING items keyed by ID. Objects,
 * devices and per-type defaults refer to those items by ID, with -1 meaning none. ActiveModule
 * records the selected object and device as array positions, so every delete and move shifts those
 * positions to keep them on the same entry. Temporary objects, marked by equal negative CommChanID
 * and StorageID, are added for device mode and report searches and are left out of the saved file
 * and the tree. Arrays are never resized in place: Append and RemoveAt always build new arrays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace AdminTools
{
    /// <summary>
    /// The network model: objects with their devices, the directories of protocols,
    /// communication channels and storages with their module settings, and the network file.
    /// A tree node Tag and every index passed in here is a position in these arrays.
    /// </summary>
    public static partial class cGroup
    {
        /// <summary>Object markers in CommChanID and StorageID (fReport skips such objects).</summary>
        const int TEMP_TYPES_ID = -10000;
        /// <summary>
        /// NewID never hands out a negative ID and -1 means none, so these two markers cannot be
        /// taken for a real channel or storage ID that this class creates.
        /// </summary>
        const int TEMP_REPORT_ID = -100000;
        /// <summary>Version description of a device whose version is not read yet.</summary>
        const string NO_VERSION = "__________";
        /// <summary>The default network file, in the settings folder.</summary>
        const string NETWORK_FILE_NAME = "Network.dnw";

        /// <summary>
        /// -1 in every index and ID means nothing is selected. DeleteObject, DeleteDevice,
        /// MoveObject and MoveDevice adjust ObjectIndex and DeviceIndex so they keep naming the
        /// same entry.
        /// </summary>
        public static MODULE_SETTING ActiveModule = new MODULE_SETTING { ObjectIndex = -1, DeviceIndex = -1, ModuleIdx = -1, VersionIdx = -1, ProtocolID = -1, CommChanID = -1, StorageID = -1 };
        /// <summary>
        /// Starts with empty arrays rather than null, so the loops over Objects and Devices need no
        /// null checks. LoadNetwork keeps that rule for loaded files.
        /// </summary>
        public static NETWORK Network = EmptyNetwork();
        /// <summary>
        /// Raised by SetExchangeState and SetSessionState after the state is stored. If it is null,
        /// those setters just store the state.
        /// </summary>
        public static fDeviceChangeState DeviceChangeState;
        /// <summary>0 device mode, 1 network mode.</summary>
        public static int ExchangeMode;

        public delegate void fDeviceChangeState(int ObjectIndex, int DeviceIndex);

        public enum LAST_USER_LEVEL
        {
            ADMIN = cConst.ADMIN_TYPE
        }

        #region Network and its file

        /// <summary>
        /// Builds fresh arrays on each call, so a reset network shares no array with the previous
        /// one.
        /// </summary>
        static NETWORK EmptyNetwork()
        {
            return new NETWORK { Protocol = new MODULE_SETTING[0], CommChan = new MODULE_SETTING[0], Storage = new MODULE_SETTING[0], DeviceSetting = new DEVICE_SETTING[0], Objects = new OBJECT[0] };
        }

        /// <summary>
        /// Drops every object, temporary ones included, and all directories. ActiveModule is not
        /// changed here.
        /// </summary>
        public static void ResetNetwork()
        {
            Network = EmptyNetwork();
        }

        /// <summary>
        /// An empty name selects the default file in the settings folder. Any other name is used as
        /// given.
        /// </summary>
        static string NetworkFilePath(string FileName)
        {
            return FileName == "" ? Path.Combine(cMain.SETTING_FOLDER, NETWORK_FILE_NAME) : FileName;
        }

        /// <summary>
        /// Writes the network (without the temporary objects) as XML; "" writes the default file.
        /// </summary>
        public static bool SaveNetwork(string FileName)
        {
            // NETWORK is a struct, so n is a copy. Replacing n.Objects below leaves
            // Network.Objects, with its temporary objects, untouched.
            NETWORK n = Network;
            // Keeps only real objects. Example: Objects [A, temp, B] are written as [A, B].
            n.Objects = Array.FindAll(Network.Objects, o => !IsTempObject(o));
            try
            {
                string path = NetworkFilePath(FileName);
                // Creates the target folder first, so the first save into a folder that does not
                // exist yet still works.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                // FileMode.Create overwrites an existing file. Any exception from this block makes
                // the method return false.
                using (FileStream fs = new FileStream(path, FileMode.Create))
                    new XmlSerializer(typeof(NETWORK)).Serialize(fs, n);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a network file; "" reads the default file. A missing or damaged file returns false
        /// and leaves the network as it was.
        /// </summary>
        public static bool LoadNetwork(string FileName)
        {
            // Deserializes into a local value, so Network is replaced only after the whole file
            // has been read.
            NETWORK n;
            try
            {
                using (FileStream fs = new FileStream(NetworkFilePath(FileName), FileMode.Open, FileAccess.Read))
                    n = (NETWORK)new XmlSerializer(typeof(NETWORK)).Deserialize(fs);
            }
            catch (Exception)
            {
                return false;
            }
            // An array absent from the file comes back null from XmlSerializer. Each one is
            // replaced with an empty array to keep the no-null rule of Network.
            n.Protocol = n.Protocol ?? new MODULE_SETTING[0];
            n.CommChan = n.CommChan ?? new MODULE_SETTING[0];
            n.Storage = n.Storage ?? new MODULE_SETTING[0];
            n.DeviceSetting = n.DeviceSetting ?? new DEVICE_SETTING[0];
            n.Objects = n.Objects ?? new OBJECT[0];
            // Each object's device array gets the same treatment, since the tree, save and index
            // checks loop over Devices directly.
            for (int i = 0; i < n.Objects.Length; i++)
                n.Objects[i].Devices = n.Objects[i].Devices ?? new DEVICE[0];
            // SessionState is not in the file, so every loaded device starts at 0. Temporary
            // objects are never in a file that SaveNetwork wrote.
            Network = n;
            return true;
        }

        /// <summary>
        /// A device whose version the installed module no longer describes gets its version
        /// cleared, so that it is detected again from the session page.
        /// </summary>
        public static void CheckNetworkDeviceSupport()
        {
            for (int i = 0; i < Network.Objects.Length; i++)
                for (int j = 0; j < Network.Objects[i].Devices.Length; j++)
                {
                    // A device whose module is not installed (m < 0) keeps its version text. Only
                    // a known module whose version list lacks the device's version resets it.
                    int m = GetDeviceModuleIdx(i, j);
                    if (m >= 0 && Network.Objects[i].Devices[j].VersionDesc != NO_VERSION && GetDeviceVersionIdx(m, i, j) < 0)
                        Network.Objects[i].Devices[j].VersionDesc = NO_VERSION;
                }
        }

        #endregion

        #region Tree

        /// <summary>
        /// Rebuilds the network tree: root image 0, objects 1, devices 2..9 by state; Tags hold the
        /// array indexes. The node at ObjectIndex/DeviceIndex is selected; -1 keeps the selection
        /// the tree had.
        /// </summary>
        public static void FillNetworkTree(fMain.TreeViewX Tree, int ObjectIndex, int DeviceIndex)
        {
            int tag;
            List<int> expanded = new List<int>();
            TreeNode sel = Tree.SelectedNode;
            // With no index given and a device node selected, TryParse writes both indexes
            // directly from the parent's and the node's Tag. Example: parent Tag "2" and Tag "0"
            // give ObjectIndex 2, DeviceIndex 0.
            if (ObjectIndex < 0 && sel != null && sel.Level == 2 && sel.ImageIndex >= 2 && sel.ImageIndex <= 9
                && int.TryParse(sel.Parent.Tag + "", out ObjectIndex))
                int.TryParse(sel.Tag + "", out DeviceIndex);
            // An object node selected on its own restores just ObjectIndex, so DeviceIndex stays
            // as passed.
            if (ObjectIndex < 0 && sel != null && sel.Level == 1 && sel.ImageIndex == 1)
                int.TryParse(sel.Tag + "", out ObjectIndex);

            // The first fill creates the root node. Later fills reuse it and only replace its
            // children.
            if (Tree.Nodes.Count == 0) Tree.Nodes.Add("");
            TreeNode root = Tree.Nodes[0];
            // Records which object nodes were open, by object index, so the rebuilt tree can
            // reopen them.
            foreach (TreeNode n in root.Nodes)
                if (n.IsExpanded && n.ImageIndex == 1 && int.TryParse(n.Tag + "", out tag)) expanded.Add(tag);

            // Suppresses redrawing until EndUpdate while all child nodes are cleared and rebuilt.
            Tree.BeginUpdate();
            if (!Tree.CheckBoxes) Tree.CheckBoxes = true;
            root.Nodes.Clear();
            root.Text = cConst.NETWORK_CAP;
            root.ImageIndex = 0;
            root.SelectedImageIndex = 0;
            // The root's Tag parses to -1, so code reading Tags gets "no object" for it.
            root.Tag = "-1";
            // The root is the fallback selection. It is replaced only when a node matching the
            // requested indexes is built.
            sel = root;
            for (int i = 0; i < Network.Objects.Length; i++)
            {
                // Temporary objects are hidden, but i still counts them, so Tags stay equal to
                // positions in Network.Objects.
                if (IsTempObject(Network.Objects[i])) continue;
                TreeNode on = new TreeNode(Network.Objects[i].Caption, 1, 1);
                on.Tag = i.ToString();
                for (int j = 0; j < Network.Objects[i].Devices.Length; j++)
                {
                    // The node's image encodes its states, see GetNetworkDeviceImageIndex.
                    int img = GetNetworkDeviceImageIndex(Network.Objects[i].Devices[j].ExchangeState, Network.Objects[i].Devices[j].SessionState);
                    TreeNode dn = new TreeNode(Network.Objects[i].Devices[j].Caption, img, img);
                    dn.Tag = j.ToString();
                    // Set while the node is outside the tree, so no AfterCheck is raised.
                    dn.Checked = Network.Objects[i].Devices[j].Checked;
                    on.Nodes.Add(dn);
                    // A device node matching both indexes becomes the selection.
                    if (i == ObjectIndex && j == DeviceIndex) sel = dn;
                }
                root.Nodes.Add(on);
                if (expanded.Contains(i)) on.Expand();
                // The object node is selected only when none of its devices matched. Example:
                // ObjectIndex 1 with DeviceIndex -1 selects object 1.
                if (i == ObjectIndex && sel == root) sel = on;
            }
            root.Expand();
            // A selected object node is opened so its devices show.
            if (sel.Level == 1) sel.Expand();
            Tree.EndUpdate();
            // Set after EndUpdate, so the selection takes place in the fully built tree.
            Tree.SelectedNode = sel;
        }

        /// <summary>Exchange state 0..3 (none, found, exchange, error) and session 0..1 give 2..9.</summary>
        public static int GetNetworkDeviceImageIndex(int ExchangeState, int SessionState)
        {
            // Out-of-range states are clamped first. Example: exchange 3 and session 1 give 2 + 6
            // + 1 = 9, while 7 and -1 give 2 + 6 + 0 = 8.
            return 2 + Math.Max(0, Math.Min(3, ExchangeState)) * 2 + Math.Max(0, Math.Min(1, SessionState));
        }

        #endregion

        #region Objects and devices

        /// <summary>
        /// Always succeeds and appends at the end, so existing object indexes and ActiveModule stay
        /// valid.
        /// </summary>
        public static bool AddNewObject(string Caption)
        {
            // The same defaults as the report form's first object.
            OBJECT o = new OBJECT { Caption = Caption, Address = 0, Identifier = "", ComputerAddress = 253, CommChanID = -1, StorageID = -1, Devices = new DEVICE[0] };
            Network.Objects = Append(Network.Objects, o);
            return true;
        }

        /// <summary>Appends a device of a module type with the lowest address free in the object.</summary>
        public static bool AddNewDevice(int ObjectIndex, string ModuleName, string VersionDesc, string Caption)
        {
            // Rejects a bad object index with false before touching anything.
            if (ObjectIndex < 0 || ObjectIndex >= Network.Objects.Length) return false;
            DEVICE[] devs = Network.Objects[ObjectIndex].Devices;
            // Searches upward from 1, skipping the object's ComputerAddress and every address in
            // use. Example: devices at 1 and 2 give address 3. The lambda reads addr as it
            // changes.
            uint addr = 1;
            while (addr == Network.Objects[ObjectIndex].ComputerAddress || Array.Exists(devs, d => d.Address == addr)) addr++;
            DEVICE dev = NewDevice(ModuleName, VersionDesc, Caption, addr);
            // Hashes the object index, current device count and clock ticks, so two devices added
            // to the same object get different keys.
            dev.UniqueKey = cMain.CreateHashString(ObjectIndex.ToString() + devs.Length.ToString() + DateTime.Now.Ticks.ToString());
            return AddNewDeviceEx(ObjectIndex, dev);
        }

        /// <summary>
        /// Appends the device exactly as given. No address check is made here.
        /// </summary>
        public static bool AddNewDeviceEx(int ObjectIndex, DEVICE Device)
        {
            if (ObjectIndex < 0 || ObjectIndex >= Network.Objects.Length) return false;
            Network.Objects[ObjectIndex].Devices = Append(Network.Objects[ObjectIndex].Devices, Device);
            return true;
        }

        /// <summary>
        /// Every ID is -1 (none) and every text field is "" rather than null. SessionTimeOut starts
        /// at 100.
        /// </summary>
        static DEVICE NewDevice(string ModuleName, string VersionDesc, string Caption, uint Address)
        {
            return new DEVICE
            {
                Caption = Caption, ModuleDesc = ModuleName, VersionDesc = VersionDesc, Address = Address, Identifier = "", SerialNumber = "",
                ErrorDescription = "", UserName = "", UserPass = "", SessionTimeOut = 100, ProtocolID = -1, CommChanID = -1, StorageID = -1, UniqueKey = ""
            };
        }

        public static bool DeleteObject(int ObjectIndex)
        {
            if (ObjectIndex < 0 || ObjectIndex >= Network.Objects.Length) return false;
            // Removing an object shifts every later object down by one position.
            Network.Objects = RemoveAt(Network.Objects, ObjectIndex);
            // Clears ActiveModule if its object went away, or moves it down one. Example: active
            // object 3, delete 1, active becomes 2.
            if (ActiveModule.ObjectIndex == ObjectIndex) { ActiveModule.ObjectIndex = -1; ActiveModule.DeviceIndex = -1; }
            else if (ActiveModule.ObjectIndex > ObjectIndex) ActiveModule.ObjectIndex--;
            return true;
        }

        public static bool DeleteDevice(int ObjectIndex, int DeviceIndex)
        {
            // Same rule as DeleteObject, applied to device positions inside the active object
            // only.
            if (!CheckIndex(ObjectIndex, DeviceIndex)) return false;
            Network.Objects[ObjectIndex].Devices = RemoveAt(Network.Objects[ObjectIndex].Devices, DeviceIndex);
            if (ActiveModule.ObjectIndex == ObjectIndex)
            {
                if (ActiveModule.DeviceIndex == DeviceIndex) ActiveModule.DeviceIndex = -1;
                else if (ActiveModule.DeviceIndex > DeviceIndex) ActiveModule.DeviceIndex--;
            }
            return true;
        }

        /// <summary>Swaps two objects; the active module follows its object.</summary>
        public static bool MoveObject(int ObjectIndex, int NewIndex)
        {
            // This is a swap, not a shift. Example: MoveObject(0, 2) on [A, B, C] gives [C, B, A].
            if (ObjectIndex < 0 || ObjectIndex >= Network.Objects.Length || NewIndex < 0 || NewIndex >= Network.Objects.Length) return false;
            OBJECT o = Network.Objects[ObjectIndex];
            Network.Objects[ObjectIndex] = Network.Objects[NewIndex];
            Network.Objects[NewIndex] = o;
            if (ActiveModule.ObjectIndex == ObjectIndex) ActiveModule.ObjectIndex = NewIndex;
            else if (ActiveModule.ObjectIndex == NewIndex) ActiveModule.ObjectIndex = ObjectIndex;
            return true;
        }

        /// <summary>Swaps two devices of an object; the active module follows its device.</summary>
        public static bool MoveDevice(int ObjectIndex, int DeviceIndex, int NewIndex)
        {
            if (!CheckIndex(ObjectIndex, DeviceIndex) || !CheckIndex(ObjectIndex, NewIndex)) return false;
            // devs is the object's own array, not a copy, so the swap below changes the network
            // directly.
            DEVICE[] devs = Network.Objects[ObjectIndex].Devices;
            DEVICE d = devs[DeviceIndex];
            devs[DeviceIndex] = devs[NewIndex];
            devs[NewIndex] = d;
            if (ActiveModule.ObjectIndex == ObjectIndex)
            {
                if (ActiveModule.DeviceIndex == DeviceIndex) ActiveModule.DeviceIndex = NewIndex;
                else if (ActiveModule.DeviceIndex == NewIndex) ActiveModule.DeviceIndex = DeviceIndex;
            }
            return true;
        }

        /// <summary>
        /// Any -1 index fails, which makes the unselected ActiveModule count as invalid.
        /// </summary>
        static bool CheckIndex(int ObjectIndex, int DeviceIndex)
        {
            return ObjectIndex >= 0 && ObjectIndex < Network.Objects.Length && DeviceIndex >= 0 && DeviceIndex < Network.Objects[ObjectIndex].Devices.Length;
        }

        public static bool CheckActiveObjectAndDeviceIndex()
        {
            return CheckIndex(ActiveModule.ObjectIndex, ActiveModule.DeviceIndex);
        }

        /// <summary>
        /// Bad indexes are ignored silently. Checking does not raise DeviceChangeState.
        /// </summary>
        public static void SetDeviceChecked(int ObjectIndex, int DeviceIndex, bool Checked)
        {
            if (CheckIndex(ObjectIndex, DeviceIndex)) Network.Objects[ObjectIndex].Devices[DeviceIndex].Checked = Checked;
        }

        public static void SetSerialNumber(int ObjectIndex, int DeviceIndex, string SerialNumber)
        {
            if (CheckIndex(ObjectIndex, DeviceIndex)) Network.Objects[ObjectIndex].Devices[DeviceIndex].SerialNumber = SerialNumber;
        }

        public static void SetVersionDesc(int ObjectIndex, int DeviceIndex, string VersionDesc)
        {
            if (CheckIndex(ObjectIndex, DeviceIndex)) Network.Objects[ObjectIndex].Devices[DeviceIndex].VersionDesc = VersionDesc;
        }

        /// <summary>
        /// Stores the state, then notifies the listener. Bad indexes do neither.
        /// </summary>
        public static void SetExchangeState(int ObjectIndex, int DeviceIndex, byte State)
        {
            if (!CheckIndex(ObjectIndex, DeviceIndex)) return;
            Network.Objects[ObjectIndex].Devices[DeviceIndex].ExchangeState = State;
            if (DeviceChangeState != null) DeviceChangeState(ObjectIndex, DeviceIndex);
        }

        /// <summary>
        /// An opened session also makes the active protocol and channel the default of the
        /// device's type (Network.DeviceSetting).
        /// </summary>
        public static void SetSessionState(int ObjectIndex, int DeviceIndex, byte State)
        {
            if (!CheckIndex(ObjectIndex, DeviceIndex)) return;
            Network.Objects[ObjectIndex].Devices[DeviceIndex].SessionState = State;
            // Only opening a session updates the type defaults. Closing it leaves them as they
            // were.
            if (State == (byte)cConst.SessionState.OPEN)
            {
                string module = Network.Objects[ObjectIndex].Devices[DeviceIndex].ModuleDesc;
                // The first opened device of a module type creates that type's DEVICE_SETTING
                // entry.
                int i = GetDeviceModuleSettingIdx(module);
                if (i < 0)
                {
                    Network.DeviceSetting = Append(Network.DeviceSetting, new DEVICE_SETTING { ModuleName = module });
                    i = Network.DeviceSetting.Length - 1;
                }
                // Takes the IDs from ActiveModule, not from the device's own ProtocolID and
                // CommChanID.
                Network.DeviceSetting[i].ProtocolID = ActiveModule.ProtocolID;
                Network.DeviceSetting[i].CommChanID = ActiveModule.CommChanID;
            }
            if (DeviceChangeState != null) DeviceChangeState(ObjectIndex, DeviceIndex);
        }

        /// <summary>Index in cSetting.DeviceDllList of the device's module, or -1.</summary>
        public static int GetDeviceModuleIdx(int ObjectIndex, int DeviceIndex)
        {
            // Returns -1 while the module list is not loaded.
            if (!CheckIndex(ObjectIndex, DeviceIndex) || cSetting.DeviceDllList == null) return -1;
            string module = Network.Objects[ObjectIndex].Devices[DeviceIndex].ModuleDesc;
            return Array.FindIndex(cSetting.DeviceDllList, m => m.ModuleName == module);
        }

        /// <summary>Index of the device's version in the module's version list, or -1.</summary>
        public static int GetDeviceVersionIdx(int ModuleIdx, int ObjectIndex, int DeviceIndex)
        {
            // Every index is checked, so a bad module or device gives -1 instead of throwing.
            if (!CheckIndex(ObjectIndex, DeviceIndex) || cSetting.DeviceDllList == null || ModuleIdx < 0 || ModuleIdx >= cSetting.DeviceDllList.Length
                || cSetting.DeviceDllList[ModuleIdx].Device == null) return -1;
            string version = Network.Objects[ObjectIndex].Devices[DeviceIndex].VersionDesc;
            return Array.FindIndex(cSetting.DeviceDllList[ModuleIdx].Device, v => v.Desc == version);
        }

        /// <summary>Index in Network.DeviceSetting of a device type's defaults, or -1.</summary>
        public static int GetDeviceModuleSettingIdx(string ModuleName)
        {
            // The first entry with the name wins.
            return Array.FindIndex(Network.DeviceSetting, s => s.ModuleName == ModuleName);
        }

        #endregion

        #region Temporary objects

        /// <summary>
        /// Both IDs must carry the same marker. An object with two different markers is not
        /// temporary.
        /// </summary>
        static bool IsTempObject(OBJECT o)
        {
            return (o.CommChanID == TEMP_TYPES_ID || o.CommChanID == TEMP_REPORT_ID) && o.StorageID == o.CommChanID;
        }

        /// <summary>
        /// Walks backward so removals do not skip entries. DeleteObject also keeps ActiveModule in
        /// step.
        /// </summary>
        static void DeleteTempObjects(int Marker)
        {
            for (int i = Network.Objects.Length - 1; i >= 0; i--)
                if (Network.Objects[i].CommChanID == Marker && Network.Objects[i].StorageID == Marker) DeleteObject(i);
        }

        /// <summary>
        /// Device mode: one temporary object per device module (in cSetting.DeviceDllList order),
        /// each with one device of that type; false when there is no device module.
        /// </summary>
        public static bool CreateTempObjectsForTypes()
        {
            // Old type objects are removed first, so repeated calls never pile them up.
            DeleteTempObjectsForTypes();
            if (cSetting.DeviceDllList == null || cSetting.DeviceDllList.Length == 0) return false;
            for (int i = 0; i < cSetting.DeviceDllList.Length; i++)
            {
                string module = cSetting.DeviceDllList[i].ModuleName;
                // Address 0 and the not-read version mark, so the version is detected later.
                DEVICE dev = NewDevice(module, NO_VERSION, cSetting.DeviceDllList[i].DevCaption, 0);
                // The key depends only on the module name, so it is the same on every call.
                dev.UniqueKey = cMain.CreateHashString("TYPE" + module);
                // Appended one after another in list order, which GetTempObjectForType relies on.
                Network.Objects = Append(Network.Objects, new OBJECT
                {
                    Caption = cSetting.DeviceDllList[i].DevCaption, Identifier = "", ComputerAddress = 253,
                    CommChanID = TEMP_TYPES_ID, StorageID = TEMP_TYPES_ID, Devices = new DEVICE[] { dev }
                });
            }
            return true;
        }

        /// <summary>Object index of the temporary object of a device module, or -1.</summary>
        public static int GetTempObjectForType(int ModuleIdx)
        {
            // Assumes the type objects lie consecutively as created. Example: first at 5 and
            // ModuleIdx 2 give object 7.
            int first = Array.FindIndex(Network.Objects, o => o.CommChanID == TEMP_TYPES_ID && o.StorageID == TEMP_TYPES_ID);
            return first < 0 || ModuleIdx < 0 || first + ModuleIdx >= Network.Objects.Length ? -1 : first + ModuleIdx;
        }

        public static void DeleteTempObjectsForTypes()
        {
            DeleteTempObjects(TEMP_TYPES_ID);
        }

        /// <summary>
        /// A search object for a report: one device of no known type for each address from
        /// FirstAddress to LastAddress, with the session parameters given. Returns its index.
        /// </summary>
        public static int CreateTempObjectForReport(string Caption, uint Address, string Identifier, uint ComputerAddress, string UserName, string UserPass,
                                                    uint SessionTimeOut, uint FirstAddress, uint LastAddress)
        {
            // Only one report object exists at a time. The previous one is removed first.
            DeleteTempObjectsForReport();
            List<DEVICE> devs = new List<DEVICE>();
            // The a >= FirstAddress test ends the loop when a++ wraps past uint.MaxValue with
            // FirstAddress above 0. FirstAddress above LastAddress makes no devices.
            for (uint a = FirstAddress; a <= LastAddress && a >= FirstAddress; a++)
            {
                // An empty module name means the device type is not known. The caption is the
                // address as text.
                DEVICE dev = NewDevice("", NO_VERSION, a.ToString(), a);
                dev.UseSessionParam = true;
                dev.UserName = UserName;
                dev.UserPass = UserPass;
                dev.SessionTimeOut = SessionTimeOut;
                // The key comes from the object address and device address, so it is the same for
                // the same search.
                dev.UniqueKey = cMain.CreateHashString("REPORT" + Address.ToString() + "_" + a.ToString());
                devs.Add(dev);
            }
            Network.Objects = Append(Network.Objects, new OBJECT
            {
                Caption = Caption, Address = Address, Identifier = Identifier, ComputerAddress = ComputerAddress,
                CommChanID = TEMP_REPORT_ID, StorageID = TEMP_REPORT_ID, Devices = devs.ToArray()
            });
            // The new object is last, so its index is the last position.
            return Network.Objects.Length - 1;
        }

        public static void DeleteTempObjectsForReport()
        {
            DeleteTempObjects(TEMP_REPORT_ID);
        }

        #endregion

        #region Directories of protocols, channels and storages

        /// <summary>
        /// Target of DirectoryOf for unknown module types.
        /// </summary>
        static MODULE_SETTING[] NoDirectory = new MODULE_SETTING[0];

        /// <summary>The directory of a module type (protocols, channels or storages); an empty one for other types.</summary>
        public static ref MODULE_SETTING[] DirectoryOf(byte ModuleType)
        {
            // Returns a reference to the field, so a caller that assigns through it replaces
            // Network's own array.
            if (ModuleType == cConst.MODULE_TYPE_PROTOCOL) return ref Network.Protocol;
            if (ModuleType == cConst.MODULE_TYPE_COMM_CHANNEL) return ref Network.CommChan;
            if (ModuleType == cConst.MODULE_TYPE_STORAGE) return ref Network.Storage;
            // A fresh empty array on each call, so anything written through this reference is
            // discarded on the next call.
            NoDirectory = new MODULE_SETTING[0];
            return ref NoDirectory;
        }

        /// <summary>Caption, or Caption + Separator + n with the lowest n that no item has.</summary>
        static string UniqueCaption(MODULE_SETTING[] Items, string Caption, string Separator)
        {
            // The lambda reads c as it changes. Example: "COM" with "COM" and "COM_1" present and
            // separator "_" gives "COM_2".
            string c = Caption;
            for (int n = 1; Array.Exists(Items, m => m.Caption == c); n++) c = Caption + Separator + n.ToString();
            return c;
        }

        /// <summary>
        /// The module's settings blob as GetDllSetting leaves it: a 4-byte length, then the bytes.
        /// </summary>
        public static byte[] GetSettingFromPtr(IntPtr Setting)
        {
            // A null pointer gives null settings.
            if (Setting == IntPtr.Zero) return null;
            // The first 32-bit integer is the byte count, and the bytes start 4 bytes after it.
            // Example: a count of 3 copies 3 bytes from Setting + 4.
            byte[] b = new byte[Marshal.ReadInt32(Setting)];
            Marshal.Copy(Setting + 4, b, 0, b.Length);
            return b;
        }

        public static bool AddNewDirectoryItem(byte ModuleType, string TypeDescription, string Caption, string Separator, IntPtr Setting)
        {
            // Unknown types return false, so nothing is written into the scratch array.
            if (ModuleType != cConst.MODULE_TYPE_PROTOCOL && ModuleType != cConst.MODULE_TYPE_COMM_CHANNEL && ModuleType != cConst.MODULE_TYPE_STORAGE) return false;
            // A ref local, so the assignment below replaces the directory inside Network.
            ref MODULE_SETTING[] items = ref DirectoryOf(ModuleType);
            // ID and caption are computed against the items before the new one is appended.
            items = Append(items, new MODULE_SETTING
            {
                ID = NewID(items), TypeDescription = TypeDescription, Caption = UniqueCaption(items, Caption, Separator), Setting = GetSettingFromPtr(Setting),
                ObjectIndex = -1, DeviceIndex = -1, ModuleIdx = -1, VersionIdx = -1, ProtocolID = -1, CommChanID = -1, StorageID = -1
            });
            return true;
        }

        public static void AddDirectoryItemCopy(byte ModuleType, int ID)
        {
            ref MODULE_SETTING[] items = ref DirectoryOf(ModuleType);
            int i = GetModuleIndexByID(items, ID);
            if (i < 0) return;
            // The struct copy would still share the Setting array, so the bytes are cloned below.
            MODULE_SETTING copy = items[i];
            copy.ID = NewID(items);
            copy.Caption = UniqueCaption(items, items[i].Caption, "_");
            copy.Setting = items[i].Setting == null ? null : (byte[])items[i].Setting.Clone();
            items = Append(items, copy);
        }

        /// <summary>Removes an item; objects, devices and type defaults that used it use none.</summary>
        public static void DeleteDirectoryItem(byte ModuleType, int ID)
        {
            ref MODULE_SETTING[] items = ref DirectoryOf(ModuleType);
            int i = GetModuleIndexByID(items, ID);
            if (i < 0) return;
            // After removal, every reference to the ID is reset to -1. Objects hold only channel
            // and storage, and type defaults only protocol and channel.
            items = RemoveAt(items, i);
            bool p = ModuleType == cConst.MODULE_TYPE_PROTOCOL, c = ModuleType == cConst.MODULE_TYPE_COMM_CHANNEL, s = ModuleType == cConst.MODULE_TYPE_STORAGE;
            for (int o = 0; o < Network.Objects.Length; o++)
            {
                if (c && Network.Objects[o].CommChanID == ID) Network.Objects[o].CommChanID = -1;
                if (s && Network.Objects[o].StorageID == ID) Network.Objects[o].StorageID = -1;
                for (int d = 0; d < Network.Objects[o].Devices.Length; d++)
                {
                    if (p && Network.Objects[o].Devices[d].ProtocolID == ID) Network.Objects[o].Devices[d].ProtocolID = -1;
                    if (c && Network.Objects[o].Devices[d].CommChanID == ID) Network.Objects[o].Devices[d].CommChanID = -1;
                    if (s && Network.Objects[o].Devices[d].StorageID == ID) Network.Objects[o].Devices[d].StorageID = -1;
                }
            }
            for (int d = 0; d < Network.DeviceSetting.Length; d++)
            {
                if (p && Network.DeviceSetting[d].ProtocolID == ID) Network.DeviceSetting[d].ProtocolID = -1;
                if (c && Network.DeviceSetting[d].CommChanID == ID) Network.DeviceSetting[d].CommChanID = -1;
            }
        }

        /// <summary>
        /// Returns one above the highest ID, or 0 for an empty directory. Example: IDs 0 and 3 give
        /// 4. A deleted highest ID can be handed out again.
        /// </summary>
        static int NewID(MODULE_SETTING[] Items)
        {
            int id = 0;
            foreach (MODULE_SETTING m in Items) id = Math.Max(id, m.ID + 1);
            return id;
        }

        /// <summary>
        /// A null directory gives -1.
        /// </summary>
        public static int GetModuleIndexByID(MODULE_SETTING[] Items, int ID)
        {
            return Items == null ? -1 : Array.FindIndex(Items, m => m.ID == ID);
        }

        /// <summary>The module file name (without .dll) of a directory item, or "".</summary>
        public static string GetTypeDesctiptionByID(MODULE_SETTING[] Items, int ID)
        {
            // An unknown ID gives "".
            int i = GetModuleIndexByID(Items, ID);
            return i < 0 ? "" : Items[i].TypeDescription;
        }

        #endregion

        /// <summary>
        /// Builds a new array one longer on each call.
        /// </summary>
        static T[] Append<T>(T[] Items, T Item)
        {
            T[] r = new T[Items.Length + 1];
            Items.CopyTo(r, 0);
            r[Items.Length] = Item;
            return r;
        }

        /// <summary>
        /// The index must be in range, and the callers check it first.
        /// </summary>
        static T[] RemoveAt<T>(T[] Items, int Index)
        {
            List<T> l = new List<T>(Items);
            l.RemoveAt(Index);
            return l.ToArray();
        }

        public partial struct MODULE_SETTING
        {
            public int CommChanID;
            public int DeviceIndex;
            public int ID;
            public int ModuleIdx;
            public string ModuleName;
            public int ObjectIndex;
            public int ProtocolID;
            public bool SettingSet;
            public int StorageID;
            public string TypeDescription;
            public int VersionIdx;
            // The values of the device and object at ObjectIndex/DeviceIndex (the configuration master's XML header).
            DEVICE Dev => CheckIndex(ObjectIndex, DeviceIndex) ? Network.Objects[ObjectIndex].Devices[DeviceIndex] : new DEVICE { Identifier = "", UserName = "", UserPass = "" };
            OBJECT Obj => CheckIndex(ObjectIndex, DeviceIndex) ? Network.Objects[ObjectIndex] : new OBJECT { Identifier = "" };
            /// <summary>
            /// These are read live from Network on each access and stored nowhere. XmlSerializer
            /// skips them because they have no setter.
            /// </summary>
            public uint ComputerAddress => Obj.ComputerAddress;
            public uint DeviceAddress => Dev.Address;
            public string DeviceIdentifier => Dev.Identifier;
            public uint ObjectAddress => Obj.Address;
            public string ObjectIdentifier => Obj.Identifier;
            public uint SessionTimeOut => Dev.SessionTimeOut;
            public string UserName => Dev.UserName;
            public string UserPass => Dev.UserPass;
            public string Caption;
            /// <summary>
            /// The bytes from GetSettingFromPtr, cloned when an item is copied.
            /// </summary>
            public byte[] Setting;
        }
        public partial struct NETWORK
        {
            /// <summary>
            /// Copying a NETWORK copies these references. The arrays themselves stay shared.
            /// </summary>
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
            /// <summary>
            /// Because Objects is an array, Network.Objects[i].Devices = ... writes into the stored
            /// element, not into a copy.
            /// </summary>
            public cGroup.DEVICE[] Devices;
        }
        public partial struct DEVICE
        {
            public uint Address;
            public string Caption;
            public bool Checked;
            public int CommChanID;
            public string ErrorDescription;
            /// <summary>
            /// 0..3, as clamped by GetNetworkDeviceImageIndex.
            /// </summary>
            public int ExchangeState;
            public string Identifier;
            public string ModuleDesc;
            public int ProtocolID;
            public string SerialNumber;
            /// <summary>A live state: not kept in the file, a loaded device has its session closed.</summary>
            [XmlIgnore]
            public int SessionState;
            /// <summary>
            /// 100 for new devices, or the value given for report search devices.
            /// </summary>
            public uint SessionTimeOut;
            public int StorageID;
            public string UniqueKey;
            public bool UseSessionParam;
            public string UserName;
            public string UserPass;
            public string VersionDesc;
        }
        /// <summary>The default protocol and channel of a device type (module).</summary>
        public partial struct DEVICE_SETTING
        {
            /// <summary>
            /// Matched against DEVICE.ModuleDesc.
            /// </summary>
            public string ModuleName;
            public int CommChanID;
            public int ProtocolID;
        }
    }
}
