using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace AdminTools
{
    /// <summary>
    /// cMain's files: the folders, the page files (a page's view settings, per device
    /// module, in SETTING_FOLDER) and value files (a page's last values, per device UniqueKey,
    /// in TMP_FOLDER), the user configuration files (.dss), the progress strip and registration.
    /// </summary>
    public static partial class cMain
    {
        #region Folders

        /// <summary>The program's folder, without a closing separator.</summary>
        public static string PROG_FOLDER = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        // The other folders end with a separator; callers append names to them.
        public static string SETTING_FOLDER = ProgFolder("SETTING");
        /// <summary>A folder name inside SETTING_FOLDER.</summary>
        public static string INTERFACE_SETTING_FOLDER = "INTERFACE";
        public static string TMP_FOLDER = ProgFolder("TMP");
        public static string DEVICE_PHOTO_FOLDER = ProgFolder("PHOTO");
        public static string DEVICE_SPECIFICATION_FOLDER = ProgFolder("SPECIFICATION");

        static string ProgFolder(string Name)
        {
            return Path.Combine(PROG_FOLDER, Name) + Path.DirectorySeparatorChar;
        }

        public static PlatformID Platform;

        public static void GetPlatformID()
        {
            Platform = Environment.OSVersion.Platform;
        }

        #endregion

        #region Registration

        public static bool RGTN;
        public static string Serial = "";

        /// <summary>
        /// The serial number scheme is not known, so every serial is refused and the page actions
        /// that RGTN gates stay locked.
        /// </summary>
        public static bool CheckSN(string SerialNumber)
        {
            return false;
        }

        #endregion

        #region Helpers

        /// <summary>MD5 of the text's UTF-8 bytes as 32 hexadecimal digits.</summary>
        public static string CreateHashString(string Text)
        {
            StringBuilder sb = new StringBuilder();
            using (MD5 md5 = MD5.Create())
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(Text ?? "")))
                    sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        /// <summary>The user's short date and long time pattern.</summary>
        public static string GetDateTimeStringFromat()
        {
            DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;
            return f.ShortDatePattern + " " + f.LongTimePattern;
        }

        /// <summary>True when a value edited by one editor fits the other (copy and paste).</summary>
        public static bool CheckEditor(EDITOR Editor1, EDITOR Editor2)
        {
            if (Editor1.EditorType != Editor2.EditorType || Editor1.Format != Editor2.Format
                || Editor1.MinLimit != Editor2.MinLimit || Editor1.MaxLimit != Editor2.MaxLimit) return false;
            EDITOR_ITEM_DESC[] a = Editor1.Item ?? new EDITOR_ITEM_DESC[0], b = Editor2.Item ?? new EDITOR_ITEM_DESC[0];
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
                if (a[i].CaptionID != b[i].CaptionID || a[i].Value != b[i].Value) return false;
            return true;
        }

        /// <summary>Marks of the parameters picked by a list such as "1,3,5-7" (from 1).</summary>
        public static bool[] SelItem;

        /// <summary>
        /// Fills SelItem from a list of numbers and ranges from 1 to Count; false for an empty
        /// list, a number out of range or a malformed item.
        /// </summary>
        public static bool CheckSelItems(string List, int Count)
        {
            int first, last;
            SelItem = new bool[Count];
            if (string.IsNullOrWhiteSpace(List)) return false;
            foreach (string item in List.Split(','))
            {
                string[] r = item.Split('-');
                if (r.Length > 2 || !int.TryParse(r[0].Trim(), out first)) return false;
                last = first;
                if (r.Length == 2 && !int.TryParse(r[1].Trim(), out last)) return false;
                if (first < 1 || last > Count || first > last) return false;
                for (int i = first; i <= last; i++) SelItem[i - 1] = true;
            }
            return true;
        }

        #endregion

        #region Page and value files

        static Dictionary<Type, XmlSerializer> Serializers = new Dictionary<Type, XmlSerializer>();

        static XmlSerializer Serializer(Type T)
        {
            XmlSerializer s;
            if (!Serializers.TryGetValue(T, out s)) Serializers[T] = s = new XmlSerializer(T);
            return s;
        }

        static void WriteXml(string FileName, object Value)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            using (FileStream fs = new FileStream(FileName, FileMode.Create))
                Serializer(Value.GetType()).Serialize(fs, Value);
        }

        /// <summary>The saved value, or null when the file is missing or damaged.</summary>
        static object ReadXml(string FileName, Type T)
        {
            if (!File.Exists(FileName)) return null;
            try
            {
                using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read))
                    return Serializer(T).Deserialize(fs);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// True when both values have arrays of the same lengths at every level, so that a saved
        /// page fits the page the device module's description built.
        /// </summary>
        static bool SameShape(object A, object B)
        {
            if (A is Array || B is Array)
            {
                Array a = A as Array, b = B as Array;
                if (a == null || b == null || a.Length != b.Length) return false;
                for (int i = 0; i < a.Length; i++)
                    if (!SameShape(a.GetValue(i), b.GetValue(i))) return false;
                return true;
            }
            if (A == null || B == null || !A.GetType().IsValueType || A.GetType().IsPrimitive || A.GetType().IsEnum) return true;
            foreach (FieldInfo f in A.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (!SameShape(f.GetValue(A), f.GetValue(B))) return false;
            return true;
        }

        static object IdOf(object Value)
        {
            FieldInfo id = Value == null ? null : Value.GetType().GetField("ID");
            return id == null ? 0 : id.GetValue(Value);
        }

        static string ModuleFolder(string Folder)
        {
            return Path.Combine(Folder, cGroup.ActiveModule.ModuleName ?? "");
        }

        /// <summary>
        /// TMP_FOLDER\module\hash(UniqueKey + letter + page ID) + DATA_FILE_EXT, the name
        /// fMain.DeviceDataFileIsReady checks for the data page (letter D).
        /// </summary>
        static string ValueFileName(string Letter, object ID, string UniqueKey)
        {
            return Path.Combine(ModuleFolder(TMP_FOLDER), CreateHashString(UniqueKey + Letter + ID) + cConst.DATA_FILE_EXT);
        }

        /// <summary>SETTING_FOLDER\module\&lt;page&gt;&lt;ID&gt;.xml</summary>
        static string PageFileName(string Page, int ID)
        {
            return Path.Combine(ModuleFolder(SETTING_FOLDER), Page + ID.ToString() + ".xml");
        }

        /// <summary>
        /// Writes the structure held in the cMain field Name (Config, State ...); a page whose
        /// structure cMain does not declare has nothing to keep.
        /// </summary>
        static void SaveToFile(string Name, string FileName)
        {
            FieldInfo f = typeof(cMain).GetField(Name);
            if (f != null) WriteXml(FileName, f.GetValue(null));
        }

        /// <summary>Puts a saved structure back into the cMain field Name when it fits its page.</summary>
        static bool LoadFromFile(string Name, string FileName)
        {
            FieldInfo f = typeof(cMain).GetField(Name);
            object saved = f == null ? null : ReadXml(FileName, f.FieldType);
            if (saved == null || !SameShape(f.GetValue(null), saved)) return false;
            f.SetValue(null, saved);
            return true;
        }

        static string ValueFileOf(string Name, string Letter, string UniqueKey)
        {
            FieldInfo f = typeof(cMain).GetField(Name);
            return ValueFileName(Letter, IdOf(f == null ? null : f.GetValue(null)), UniqueKey);
        }

        static void SaveValues(string Name, string Letter, string UniqueKey)
        {
            SaveToFile(Name, ValueFileOf(Name, Letter, UniqueKey));
        }

        static void LoadValues(string Name, string Letter, string UniqueKey)
        {
            LoadFromFile(Name, ValueFileOf(Name, Letter, UniqueKey));
        }

        // The Kind argument of the Config, State and Data value files is always 0 at the callers;
        // a page is named by its structure's ID.
        public static void SaveDateTimeToFile(string UniqueKey) { SaveValues("DT", "T", UniqueKey); }
        public static void LoadDateTimeFromFile(string UniqueKey) { LoadValues("DT", "T", UniqueKey); }
        public static void SaveCommandToFile(string UniqueKey) { SaveValues("Command", "K", UniqueKey); }
        public static void LoadCommandFromFile(string UniqueKey) { LoadValues("Command", "K", UniqueKey); }
        public static void SaveConfigToFile(int Kind, string UniqueKey) { SaveValues("Config", "C", UniqueKey); }
        public static void LoadConfigFromFile(int Kind, string UniqueKey) { LoadValues("Config", "C", UniqueKey); }
        public static void SaveStateToFile(int Kind, string UniqueKey) { SaveValues("State", "S", UniqueKey); }
        public static void LoadStateFromFile(int Kind, string UniqueKey) { LoadValues("State", "S", UniqueKey); }
        public static void SaveDataToFile(int Kind, string UniqueKey) { SaveValues("Data", "D", UniqueKey); }
        public static void LoadDataFromFile(int Kind, string UniqueKey) { LoadValues("Data", "D", UniqueKey); }
        public static void SaveJournalToFile(string UniqueKey) { SaveValues("Journal", "J", UniqueKey); }
        public static void LoadJournalFromFile(string UniqueKey) { LoadValues("Journal", "J", UniqueKey); }

        public static void SaveConfigPageToFile(int ID) { SaveToFile("ConfigPage", PageFileName("ConfigPage", ID)); }
        public static void LoadConfigPageFromFile(int ID) { LoadFromFile("ConfigPage", PageFileName("ConfigPage", ID)); }
        public static void SaveStatePageToFile(int ID) { SaveToFile("StatePage", PageFileName("StatePage", ID)); }
        public static void LoadStatePageFromFile(int ID) { LoadFromFile("StatePage", PageFileName("StatePage", ID)); }
        public static void SaveDataPageToFile(int ID) { SaveToFile("DataPage", PageFileName("DataPage", ID)); }
        public static void LoadDataPageFromFile(int ID) { LoadFromFile("DataPage", PageFileName("DataPage", ID)); }
        public static void SaveJournalPageToFile(int ID) { SaveToFile("JournalPage", PageFileName("JournalPage", ID)); }
        public static void LoadJournalPageFromFile(int ID) { LoadFromFile("JournalPage", PageFileName("JournalPage", ID)); }

        /// <summary>The information page's marks (Items[].State) of the active version, once changed.</summary>
        public static void SaveInfoPageToFile()
        {
            if (!Info.Save || Info.Items == null) return;
            WriteXml(PageFileName("InfoPage", cGroup.ActiveModule.VersionIdx), Array.ConvertAll(Info.Items, i => i.State));
        }

        public static void LoadInfoPageFromFile()
        {
            int[] marks = (int[])ReadXml(PageFileName("InfoPage", cGroup.ActiveModule.VersionIdx), typeof(int[]));
            if (marks == null || Info.Items == null || marks.Length != Info.Items.Length) return;
            for (int i = 0; i < marks.Length; i++) Info.Items[i].State = marks[i];
        }

        /// <summary>The information values (Items[].Description) read from the device.</summary>
        public static void SaveInfoToFile(string UniqueKey)
        {
            if (Info.Items == null) return;
            WriteXml(ValueFileName("I", 0, UniqueKey), Array.ConvertAll(Info.Items, i => i.Description));
        }

        public static void LoadInfoFromFile(string UniqueKey)
        {
            string[] values = (string[])ReadXml(ValueFileName("I", 0, UniqueKey), typeof(string[]));
            if (values == null || Info.Items == null || values.Length != Info.Items.Length) return;
            for (int i = 0; i < values.Length; i++) Info.Items[i].Description = values[i];
        }

        /// <summary>Writes the configuration page (structure and values) to a .dss file.</summary>
        public static bool SaveUserConfigToFile(string FileName)
        {
            try
            {
                WriteXml(Path.GetFullPath(FileName), Config);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Reads a .dss file; false unless it was saved from this configuration page.</summary>
        public static bool LoadUserConfigFromFile(string FileName)
        {
            object saved = ReadXml(FileName, typeof(CONFIG));
            if (saved == null || ((CONFIG)saved).ID != Config.ID) return false;
            return LoadFromFile("Config", FileName);
        }

        #endregion

        #region Progress

        static ucLoadProgress Progress;

        /// <summary>
        /// Shows the progress strip over the main window: the bar spans Maximum and fills in
        /// Steps calls of AddToProgressDlg(1, false).
        /// </summary>
        public static void CreateProgressDlg(double Maximum, double Steps)
        {
            CloseProgressDlg();
            Progress = new ucLoadProgress();
            Progress.SetRange(Maximum, Steps);
            if (ParentControl != null)
            {
                Progress.Parent = ParentControl;
                Progress.Location = new System.Drawing.Point((ParentControl.ClientSize.Width - Progress.Width) / 2, (ParentControl.ClientSize.Height - Progress.Height) / 2);
                Progress.BringToFront();
                Progress.Show();
            }
            Application.DoEvents();
        }

        /// <summary>Advances the bar by Value steps, or sets it to Value steps when Absolute.</summary>
        public static void AddToProgressDlg(int Value, bool Absolute)
        {
            if (Progress == null) return;
            Progress.AddSteps(Value, Absolute);
            Application.DoEvents();
        }

        public static void SetProgressActionCaption(string Caption)
        {
            if (Progress != null) Progress.Caption = Caption;
        }

        /// <summary>True once the user pressed Stop on the progress strip.</summary>
        public static bool GetProgressStop()
        {
            return Progress != null && Progress.Stop;
        }

        public static bool IsProgressDlgExists()
        {
            return Progress != null;
        }

        public static Control GetProgressControl()
        {
            return Progress;
        }

        public static void CloseProgressDlg()
        {
            if (Progress == null) return;
            if (ParentControl != null) fMain.LoadProgressDispose(ref Progress);
            else
            {
                Progress.Dispose();
                Progress = null;
            }
        }

        #endregion
    }
}
