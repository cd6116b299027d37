using System;
using System.Drawing;
using System.Windows.Forms;

namespace AdminTools
{
    public partial class fMain
    {
        // Page controls: one of them fills the work area for the page that is open.
        public static ucData ctrlData;
        public static ucDateTime ctrlDateTime;
        public ucDevice ctrlDevice;
        public static ucSession ctrlSession;
        public static ucState ctrlState;
        public static ucDiagramm ctrlDiagramm;
        public static ucConfiguration ctrlConfiguration;
        public static ucJournal ctrlJournal;
        public static ucInformation ctrlInformation;
        public static ucCommand ctrlCommand;
        public static ucTask ctrlTask;

        public static fSetting SettingForm;
        private fReport ReportForm;
        private fAbout AboutForm;

        /// <summary>View of the device list: 0 tile, 1 large icons, 2 small icons, 3 list, 4 report.</summary>
        public static byte DeviceView;
        public static string HelpTopicID = "";
        /// <summary>Set when start-up fails (languages, sign-in); nothing is saved at exit then.</summary>
        private bool LanchError;
        /// <summary>Specification text of each device module, in the order of cSetting.DeviceDllList.</summary>
        public string[] DeviceSpecification;
        private fChangeReportDeviceState ChangeReportDeviceState;
        private readonly object ThreadLockLvMonitor = new object();

        public static MONITOR_VIEW MonitorView;
        public static DIRECTORY_VIEW ProtocolDirectory, CommChanDirectory, StorageDirectory;
        public static Graphics GraphicsObj;

        /// <summary>
        /// Shows the packages that the modules have passed to the exchange monitor since the last
        /// tick: a row per action (date and time, module name, description) and, for a sent or
        /// received package, a row per PackageMaxLength bytes (offset, digits, characters). The
        /// Tag of each sub-item is its kind, which SaveMonitorToFile reads: 0 date and time,
        /// 1 module name and description, 2 offset, 3 digits, 4 characters.
        /// </summary>
        private void MonitorTimer_Tick_(object sender, EventArgs e)
        {
            cMain.MONITOR_PACKAGE[] packages = cMain.GetMonitorPackages();
            if (packages.Length == 0) return;
            if (MonitorView.UnitePackage) packages = UniteMonitorPackage(packages);
            lvMonitor.BeginUpdate();
            for (int i = 0; i < packages.Length; i++)
            {
                cMain.MONITOR_PACKAGE p = packages[i];
                if ((p.ModuleType == 2 && !MonitorView.ShowDeviceActions) ||
                    (p.ModuleType == 3 && !MonitorView.ShowProtocolActions) ||
                    (p.ModuleType == 4 && !MonitorView.ShowCommActions) ||
                    (p.ModuleType == 5 && !MonitorView.ShowStorageActions))
                    continue;
                ListViewItem item = new ListViewItem("", p.Action);
                item.StateImageIndex = p.Action;
                if (MonitorView.ShowDateTime) AddMonitorSubItem(item, p.DT.ToString("dd.MM.yyyy HH:mm:ss.fff"), 0);
                if (MonitorView.ShowModuleName) AddMonitorSubItem(item, p.ModuleName, 1);
                AddMonitorSubItem(item, p.Description, 1);
                lvMonitor.Items.Add(item);
                if ((p.Action == 3 || p.Action == 4) && p.Value != null && (MonitorView.ShowDigitPackage || MonitorView.ShowASCIIPackage))
                {
                    int lineLength = Math.Max(1, MonitorView.PackageMaxLength);
                    for (int offset = 0; offset < p.Value.Length; offset += lineLength)
                    {
                        ListViewItem line = new ListViewItem("", -1);
                        line.StateImageIndex = p.Action + 2;
                        AddMonitorSubItem(line, offset.ToString("X4") + ": ", 2);
                        string digits = "", chars = "";
                        for (int j = offset; j < Math.Min(offset + lineLength, p.Value.Length); j++)
                        {
                            digits += (MonitorView.DigitPackageView == 1) ? p.Value[j].ToString("D3") + " " : p.Value[j].ToString("X2") + " ";
                            chars += (p.Value[j] >= 32 && p.Value[j] < 127) ? ((char)p.Value[j]).ToString() : ".";
                        }
                        if (MonitorView.ShowDigitPackage) AddMonitorSubItem(line, digits, 3);
                        if (MonitorView.ShowASCIIPackage) AddMonitorSubItem(line, chars, 4);
                        lvMonitor.Items.Add(line);
                    }
                }
            }
            while (lvMonitor.Items.Count > MonitorView.StringsMaxCount)
                lvMonitor.Items.RemoveAt(0);
            lvMonitor.EndUpdate();
            if (MonitorView.AutoScroll && lvMonitor.Items.Count > 0)
                lvMonitor.EnsureVisible(lvMonitor.Items.Count - 1);
        }

        /// <summary>
        /// Adds a sub-item of a kind (see MonitorTimer_Tick_). The monitor's columns have no width
        /// of their own (0 in the designer): the first shows the action's image, and each other
        /// one grows to the widest text put in it, which its Tag keeps.
        /// </summary>
        private void AddMonitorSubItem(ListViewItem item, string text, int kind)
        {
            item.SubItems.Add(text).Tag = kind;
            lvMonitor.Columns[0].Width = imgMonitor.ImageSize.Width + 4;
            ColumnHeader column = lvMonitor.Columns[item.SubItems.Count - 1];
            int width = TextRenderer.MeasureText(text, lvMonitor.Font).Width + 8;
            if (width > int.Parse(column.Tag.ToString()))
            {
                column.Tag = width.ToString();
                column.Width = width;
            }
        }

        /// <summary>
        /// Tree of the main window.
        /// </summary>
        public class TreeViewX : TreeView
        {
        }

        /// <summary>Settings of the exchange monitor window, kept in Setting.dss.</summary>
        public struct MONITOR_VIEW
        {
            public int WindowAlign;
            public int WindowWidth;
            public int WindowHeight;
            public bool UseDefaultFont;
            public Font CustomFont;
            public int StringsMaxCount;
            public bool AutoScroll;
            public bool ShowModuleName;
            public bool ShowDateTime;
            public bool ShowDigitPackage;
            public bool ShowASCIIPackage;
            public int InfoTextColor;
            public int WarningTextColor;
            public int ErrorTextColor;
            public int SPackageTextColor;
            public int RPackageTextColor;
            public bool ShowDeviceActions;
            public bool ShowProtocolActions;
            public bool ShowCommActions;
            public bool ShowStorageActions;
            public bool UnitePackage;
            public int DigitPackageView;
            public int PackageMaxLength;
        }

        /// <summary>Settings of a directory window (protocols, communication channels, storages).</summary>
        public struct DIRECTORY_VIEW
        {
            public int WState;
            public int WWidth;
            public int WHeight;
            public byte ViewType;
            public bool GroupView;
            public byte SortType;
        }

        /// <summary>
        /// Image indexes of the tree nodes that the view and property commands test: network root,
        /// object and device; the device-mode root; the first and last page of the common pages
        /// (session .. information) and of the section pages (commands .. journal).
        /// </summary>
        public enum TreeIcon
        {
            Group = 0,
            Type = 1,
            Device = 2,
            Scheme = 10,
            Analog = 13,
            Calculated = 15,
            ChannelUp = 26,
            Equipment = 30
        }

        public enum DisplayAction
        {
            AskOpen = 0
        }

        public enum WindowAlignment
        {
            Vertical = 1,
            Horizontal = 2
        }

        public enum AdvancedCommand : byte
        {
            START_SETTING = 0
        }

        public enum EnumConfigParam_State : byte
        {
            UnChanged = 0,
            Changed = 1,
            Error = 2
        }

        public enum EnumConfigParam_Type : byte
        {
            Editor = 0,
            EditorList = 1
        }
    }
}
