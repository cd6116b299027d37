using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public partial class fMain
    {
        public static MONITOR_VIEW MonitorView;
        public static DIRECTORY_VIEW StorageDirectory, ProtocolDirectory, CommChanDirectory;
        public static Graphics GraphicsObj;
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
        public static byte DeviceView;
        public static string HelpTopicID;
        private bool LanchError;
        public string[] DeviceSpecification;
        private fChangeReportDeviceState ChangeReportDeviceState;
        private object ThreadLockLvMonitor = new object();
        private void MonitorTimer_Tick_(object sender, EventArgs e) { }
        public partial class TreeViewX : TreeView
        {
        }
        public partial struct MONITOR_VIEW
        {
            public bool AutoScroll;
            public Font CustomFont;
            public int DigitPackageView;
            public int ErrorTextColor;
            public int InfoTextColor;
            public int PackageMaxLength;
            public int RPackageTextColor;
            public int SPackageTextColor;
            public bool ShowASCIIPackage;
            public bool ShowCommActions;
            public bool ShowDateTime;
            public bool ShowDeviceActions;
            public bool ShowDigitPackage;
            public bool ShowModuleName;
            public bool ShowProtocolActions;
            public bool ShowStorageActions;
            public int StringsMaxCount;
            public bool UnitePackage;
            public bool UseDefaultFont;
            public int WarningTextColor;
            public int WindowAlign;
            public int WindowHeight;
            public int WindowWidth;
        }
        public partial struct DIRECTORY_VIEW
        {
            public bool GroupView;
            public byte SortType;
            public byte ViewType;
            public int WHeight;
            public int WState;
            public int WWidth;
        }
        public enum TreeIcon
        {
            Group, Type, Device, Scheme, Analog, Calculated, ChannelUp, Equipment
        }
        public enum DisplayAction
        {
            AskOpen
        }
        public enum WindowAlignment
        {
            Vertical, Horizontal
        }
        public enum AdvancedCommand : byte
        {
            START_SETTING
        }
        public enum EnumConfigParam_State : byte
        {
            UnChanged, Changed, Error
        }
        public enum EnumConfigParam_Type : byte
        {
            Editor, EditorList
        }
    }
}
