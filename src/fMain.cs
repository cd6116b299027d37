/*
 * Runs the main window: on Load it reads the registry and settings file, loads languages and asks
 * the user to log in through cSetting's access dialog, then restores the saved window, view,
 * alignment and monitor settings, loads the device network and reloads the last communication
 * channel module before showing itself. fMain_Load wraps fMain_Load_ so that any exception reaches
 * Common.ExceptionCommonProc and closes the form. A failed language load or login closes the form
 * before anything else is built. While loading, the form stays hidden and FormLoaded is true. The
 * modem tools dialog is offered only when its DLL is present and the language is Russian, and help
 * opens a PDF guide chosen by language.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using ClosedXML.Excel;

namespace AdminTools
{
    public partial class fMain : Form
    {
        #region CeRadioDll

        /// <summary>
        /// Both conditions must hold: CeRadio.dll must be in the program folder, and
        /// cLanguage.LanguageID must be 0x0419, which is 1049 in decimal, the same Russian ID that
        /// ShowHelpTopic tests.
        /// </summary>
        private bool CeRadioDllEnabled()
        {
            if (!File.Exists(cMain.PROG_FOLDER + "\\CeRadio.dll")) return false;
            if (cLanguage.LanguageID != 0x0419) return false;                       //!!ТОЛЬКО РУССКИЙ ЯЗЫК
            return true;
        }

        /// <summary>
        /// Opens the modem tools dialog modally when CeRadioDllEnabled allows it; otherwise it
        /// shows Common.ShowNot with the empty data caption and returns without loading anything.
        /// </summary>
        private void ShowCeRadioForm()
        {
            if (!CeRadioDllEnabled())
            {
                 Common.ShowNot(cConst.EMPTY_DATA_CAP);
                 return;
            }
            // Any exception from loading the assembly or running the dialog is swallowed here, so
            // the caller sees no error and simply gets no dialog.
            try
            {
                ShowModemTools();
            }
            catch
            {

            }

            // A method of its own, so that CeRadio.dll is loaded only when it runs, after the check
            // above; referenced from ShowCeRadioForm itself, a missing file threw before the check.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            void ShowModemTools()
            {
                // ShowDialog blocks until the user closes the dialog, so Dispose runs only after
                // it is closed.
                ModemTools.fMain frmMain = new ModemTools.fMain();
                frmMain.ShowDialog();
                frmMain.Dispose();
            }
        }
        #endregion
        public TreeNode ActiveNode = null;
        private bool FormLoaded = false;                // статус формы: true - фор.загружается, false - фор.загружена.

        /// <summary>
        /// At load, 1 maximizes the form and any other value leaves it in the normal state.
        /// </summary>
        private int WState;
        /// <summary>
        /// WWidth and WHeight become the form's Width and Height at load, before the window state
        /// is applied and before cMain and the audit module copy the size.
        /// </summary>
        private int WWidth;
        private int WHeight;
        /// <summary>
        /// Becomes scMain.SplitterDistance at load, setting the width of the left pane.
        /// </summary>
        private int TreeWidth;
        private int DevFunctionHeight;
        private int NetFunctionHeight;
        private int TaskHeight;

        /// <summary>
        /// At load, true opens the device parameters view and false the journal, by passing
        /// itmDeviceParam or itmJournal to itmDeviceParam_Click.
        /// </summary>
        private bool DeviceParamShow = true;
        /// <summary>
        /// At load, true selects top alignment and false bottom; ButtonLeftAlign picks left or
        /// right the same way, and both choices go through itmTopAlign_Click.
        /// </summary>
        private bool ButtonTopAlign = true;
        private bool ButtonLeftAlign = true;
        private volatile bool LockActionItemClickFl = false;                        //блокирование нажатия на ячейки панелт действий

        //глобальные переменные.
        public static fMain ThisObj;                //формы

        private volatile bool Execute_tvMain_BeforeSelect_ProcFl = true;            //признак того, что выполняется обработчик события выбора пункта дерева - нужен для блокировки повторного срабатывания

        private System.ComponentModel.IContainer components;
        private SplitContainer scMain;
        public ImageList imgSetting;
        public ImageList imgToolBar;
        public ImageList imgTree16;
        public ImageList imgTree32;
        private StatusStrip ssMain;
        private ToolStripButton tsbUp;
        private MenuStrip msMain;
        public ToolStripMenuItem itmService;
        private ToolStripMenuItem itmView;
        private ToolStripMenuItem itmMove;
        private ToolStripMenuItem itmInfo;
        private ToolStrip tsMain;
        private ToolStripSplitButton tsbBack;
        private ToolStripSplitButton tsbForward;
        private ToolStripSeparator tssMain1;
        private ToolStripButton tsbStorage;
        private ToolStripButton tsbProperty;
        private ToolStripSeparator tssMain3;
        private ToolStripStatusLabel tsStatusLabel;
        private ToolStripSeparator itmSeparator2;
        private ToolStripMenuItem itmExit;
        private ToolStripMenuItem itmBack;
        private ToolStripMenuItem itmForward;
        private ToolStripMenuItem itmUp;
        private NotifyIcon notifyIcon;
        private ToolStrip tsPath;
        private ToolStripLabel lbPath;
        private ToolStripButton tsbUsers;
        private ToolStripButton tsbMove;
        private ToolStripSeparator itmSeparator;
        private ToolStripMenuItem itmUsers;
        private ToolStripTextBox tbPath;
        private ToolStripMenuItem itmAbout;
        private ImageList imgActions;
        private ToolStripMenuItem itmToolBar;
        private ToolStripMenuItem itmToolBarShow;
        private ToolStripMenuItem itmPathShow;
        private ToolStripSeparator itmSeparator4;
        private ToolStripMenuItem itmButtonText;
        private ToolStripMenuItem itmButtonHint;
        private ToolStripMenuItem itmStatusBar;
        private ToolStripMenuItem itmPanels;
        private ToolStripMenuItem itmDeviceParam;
        private ToolStripMenuItem itmJournal;
        private ToolStripSeparator itmSeparator3;
        private ToolStripMenuItem itmLargeIcon;
        private ToolStripMenuItem itmSmallIcon;
        private ToolStripMenuItem itmList;
        private ToolStripMenuItem itmReport;
        private ToolStripMenuItem itmTileIcon;
        private ContextMenuStrip cmActionAlign;
        private ToolStripMenuItem itmTopAlign;
        private ToolStripMenuItem itmBottomAlign;
        private ToolStripSeparator itmSeparatorAlign;
        private ToolStripMenuItem itmLeftAlign;
        private ToolStripMenuItem itmRightAlign;
        private ToolStripMenuItem itmProperty;
        private ToolStripSeparator itmSeparator1;
        private ToolStripDropDownButton tsbView;
        private ToolStripMenuItem btnTileIcon;
        private ToolStripMenuItem btnLargeIcon;
        private ToolStripMenuItem btnSmallIcon;
        private ToolStripMenuItem btnList;
        private ToolStripMenuItem btnReport;
        private ToolStripButton tsbProtocol;
        private ToolStripButton tsbCommChan;
        private SaveFileDialog saveFileDialog;
        private ToolStripMenuItem itmAction;
        private OpenFileDialog openFileDialog;
        private ToolStripMenuItem itmLanguage;
        private SplitContainer scTree;
        private ContextMenuStrip cmNetwork;
        private ToolStripMenuItem itmNewObject;
        private ToolStripMenuItem itmDeleteObject;
        private ToolStripSeparator itmNetworkSeparator;
        private ToolStripMenuItem itmObjectProperty;
        private ToolStripMenuItem itmNewDevice;
        private ToolStripMenuItem itmDeleteDevice;
        private ToolStripSeparator itmNetworkSeparator2;
        private ToolStripMenuItem itmDeviceProperty;
        private ToolStripSeparator itmNetworkSeparator3;
        private ToolStripMenuItem itmSaveNetwork1;
        private ToolStripMenuItem itmLoadNetwork1;
        private ToolStripMenuItem itmNewGroupDevice;
        private ToolStripDropDownButton tsbLanguage;
        private ToolStripSeparator tssMain4;
        private ToolStripSeparator tssMain5;
        private ToolStripMenuItem itmDirectory;
        private ToolStripMenuItem itmProtocol;
        private ToolStripMenuItem itmCommChan;
        private ToolStripMenuItem itmStorage;
        private ToolStripMenuItem itmSaveNetwork;
        private ToolStripMenuItem itmLoadNetwork;
        private ToolStripSeparator itmSeparator0;
        private ToolStripSeparator itmNetworkSeparator1;
        private ToolStripMenuItem itmMoveUp;
        private ToolStripMenuItem itmMoveDown;
        private ToolStripButton tsbDeviceMode;
        private ToolStripSeparator tssMain2;
        private ToolStripButton tsbNetworkMode;
        private TreeViewX tvMain;
        public TreeView tvFunction;
        private ToolStripMenuItem itmDeviceMode;
        private ToolStripMenuItem itmNetworkMode;
        private ToolStripSeparator itmSeparator5;
        private ImageList imgDeviceTypes;
        private ToolStrip tsDevice;
        private ToolStripDropDownButton tsbViewKind;
        private ToolStripMenuItem tsmiDeviceParam;
        private ToolStripMenuItem tsmiJournal;
        private ImageList imgDefaultType;
        private ListView lvReport;
        private ColumnHeader chReport;
        private ContextMenuStrip cmReport;
        private ToolStripMenuItem itmReportGenerator;
        private ToolStripSeparator itmReportSeparator;
        private ToolStripMenuItem itmReportViewer;
        private ImageList imgReport32;
        private ImageList imgReport16;
        private Label lbDeviceInfo;
        private ListView pnlFunction;
        private SplitContainer scWindow;
        private Panel pnlAudit;
        public Panel pnlWorkArea;
        private ToolStrip tsAction;
        private SplitContainer scDevice;
        private ListView lvDevice;
        private ColumnHeader chName;
        private ColumnHeader chDesk;
        private ToolStripMenuItem itmMonitor;
        private ToolStrip tsMonitor;
        private ToolStripLabel tslMonitor;
        private ToolStripButton tsbMonitorClose;
        /// <summary>
        /// Written with its full namespace because System.Threading, also imported here, has a
        /// Timer class of its own.
        /// </summary>
        private System.Windows.Forms.Timer MonitorTimer;
        private ListView lvMonitor;
        private ColumnHeader chAction;
        private ColumnHeader chHeader1;
        public ImageList imgMonitor;
        private ToolStripButton tsbMonitorClear;
        private ToolStripButton tsbMonitorSetting;
        private ColumnHeader chHeader2;
        private ColumnHeader chHeader3;
        private ColumnHeader chHeader4;
        private ToolStripMenuItem itmMonitorNone;
        private ToolStripMenuItem itmMonitorRight;
        private ToolStripMenuItem itmMonitorBottom;
        private ToolStripSeparator itmMonotorSeparator1;
        private ToolStripMenuItem itmMonitorSetting;
        private ToolStripMenuItem itmMonitorClear;
        private ToolStripSeparator itmMonotorSeparator2;
        private ToolStripMenuItem itmMonitorFilter;
        private ToolStripMenuItem itmMonitorDeviceActions;
        private ToolStripMenuItem itmMonitorProtocolActions;
        private ToolStripMenuItem itmMonitorCommActions;
        private ToolStripMenuItem itmMonitorStorageActions;
        private ToolStripSeparator itmMonotorSeparator3;
        private ToolStripButton tsbMonitorSave;
        private ToolStripMenuItem itmMonitorSave;
        private ContextMenuStrip cmMonitor;
        private ToolStripMenuItem pitmMonitorSave;
        private ToolStripSeparator pitmMonitorSeparator1;
        private ToolStripMenuItem pitmMonitorClear;
        private ToolStripSeparator pitmMonitorSeparator2;
        private ToolStripMenuItem pitmMonitorSetting;
        private ToolStripSeparator pitmMonitorSeparator3;
        private ToolStripMenuItem pitmMonitorClose;
        private HelpProvider helpProvider;
        private ToolStripSeparator itmSeparator6;
        private ToolStripMenuItem itmHelp;
        private ToolStripSeparator tssMain7;
        private ToolStripDropDownButton tsDDB_Configuration;
        private ToolStripMenuItem btnReadCfgFromDevToXML;
        private ToolStripMenuItem btnWriteCfgToDevFromXML;
        private ToolStripMenuItem btnReadCfgFromDev;
        private ToolStripMenuItem btnWriteCfgToDev;
        private ToolStripMenuItem btnOpenCfgFromXML;
        private ToolStripMenuItem btnWriteCfgToXML;
        public SaveFileDialog SaveFileDialog1;
        private ToolStripMenuItem itemSaveObjectDevicesToExcel;
        private ToolStripMenuItem itemLoadObjectDevicesFromExcel;
        private ToolStripSeparator separatorExcel;
        private ToolStripSeparator TsSep_NetTreeFind1;
        private ToolStripTextBox TsTb_NetTreeFind;
        private ToolStripButton TsB_NetTreeFind;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbDeviceTable;
        private ToolStripMenuItem itmDeviceTable;
        private ToolStripSeparator tssMain6;
        private ContextMenuStrip ContextMenuTvNode;
        private ToolStripMenuItem miExcelExport;

        public fMain()
		{
            // Its return value is not used.
            IsSecondInstance();
			InitializeComponent();
            // Set during construction, so the static reference is available before Load runs.
            ThisObj = this;
            // Reading Handle creates the window handle if it does not exist yet; the Graphics made
            // from it is kept for the form's lifetime and released in the finalizer.
            GraphicsObj = Graphics.FromHwnd(this.Handle);
            // Whichever of the four split containers is being dragged is stored in DraggedSplitter
            // as the event sender, so the field holds the last one dragged.
            foreach (SplitContainer Sc in new[] { scMain, scTree, scDevice, scWindow }) Sc.SplitterMoving += (s, e) => DraggedSplitter = s;
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the form, not when it is closed or disposed,
        /// and releases the Graphics made in the constructor.
        /// </summary>
        ~fMain()
        {
            GraphicsObj.Dispose();
            GraphicsObj = null;
        }

        /// <summary>
        /// Any exception from the loading code is handed to Common.ExceptionCommonProc, and the
        /// form is then closed rather than left partly built.
        /// </summary>
        private void fMain_Load(object sender, EventArgs e)
        {
            try
            {
                fMain_Load_(sender, e);
            }
            catch (Exception exc)
            {
                Common.ExceptionCommonProc(exc);
                this.Close();
            } //try
        }

        /// <summary>
        /// unsafe is needed because the login dialog receives a pointer to the local ACCOUNT
        /// struct.
        /// </summary>
        private unsafe void fMain_Load_(object sender, EventArgs e)
        {
            Int32 ind;
            cSetting.ACCOUNT User;


            // Filled by cSetting.AccessDialogBox through its address.
            User = new cSetting.ACCOUNT();

            cMain.GetPlatformID();

            LoadSerialFromRegistry();

            // Starts at -1, the same undefined ID written when the module fails to load below, and
            // keeps it unless LoadSettingFromFile stores a saved ID through the ref parameter.
            Int32 commChanID = -1;

            LoadSettingFromFile(ref commChanID);

            cLanguage.LoadLanguageList();
            // When the static module languages fail to load, LanchError is set, the error box is
            // shown and the login dialog is skipped.
            LanchError = !cSetting.LoadAllStaticModuleLanguage();
            if(LanchError)
                MessageBox.Show(cConst.LANGUAGE_LOAD_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);

            
            if (!LanchError)
            {
                try
                {
                    cSetting.SetUserLanguage(cMain.fGetCaptionText);
                    // Only a result of 1 counts as a successful login; any other result, or an
                    // exception from either call, sets LanchError and the form closes below.
                    if (cSetting.AccessDialogBox(this.Handle, "AdminTools", &User) == 1)
                    {
                        cMain.User.Type = User.UserType;
                        cMain.User.Name = "";
                        // UserName and UserPass are zero-terminated char arrays, copied one char
                        // at a time up to the first zero; for example 'a', 'b', 0 gives "ab", and
                        // a leading 0 gives an empty string.
                        for (ind = 0; User.UserName[ind] != (char)0; ind++)
                            cMain.User.Name += User.UserName[ind];
                        cMain.User.Pass = "";
                        for (ind = 0; User.UserPass[ind] != (char)0; ind++)
                            cMain.User.Pass += User.UserPass[ind];
                    }
                    else
                        LanchError = true;
                }
                catch
                {
                    LanchError = true;
                }
            }
           
            // Closing inside Load ends the form before any language, network or view is set up,
            // and this method returns at once.
            if (LanchError)
            {
                this.Close();
                return;
            }

            // The form stays hidden while views and the network are built, and FormLoaded stays
            // true until the form is shown at the end.
            this.Visible = false;
            FormLoaded = true;

            cConst.LoadMainModuleLanguage();

            LoadFormLanguage(true);
            FillLanguageItemList();

            this.Text = "AdminTools";

            scDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlAudit.Dock = System.Windows.Forms.DockStyle.Fill;
            
            // RGTN holds the result of checking the serial number in cMain.Serial.
            cMain.RGTN = cMain.CheckSN(cMain.Serial);
            cMain.DeviceStructInit();
            cMain.ClearDeviceParameters();
            cSetting.SetSettingLanguage(cMain.fGetCaptionText);
            cSetting.SetUserType(cMain.User.Type, cMain.User.Name, cMain.User.Pass);


            // DLL lists are filled for kinds 2 to 5; kind 4 is the one the communication channel
            // module is loaded from near the end of this method.
            cSetting.FillDllList((byte)2);
            cSetting.FillDllList((byte)3);
            cSetting.FillDllList((byte)4);
            cSetting.FillDllList((byte)5);

            LoadDeviceSpecifications();
            FillDeviceImageList();

            // The change callback is installed before the network is reset and loaded, so it is
            // already in place while they run.
            cGroup.DeviceChangeState = new cGroup.fDeviceChangeState(NetworkDeviceChangeState);
            cGroup.ResetNetwork();
            cGroup.LoadNetwork("");
            cGroup.CheckNetworkDeviceSupport();

            pnlWorkArea.Visible = false;
            pnlAudit.Visible = false;

            // Size is set before the window state, so the saved size is the one the window returns
            // to when restored from maximized.
            this.Width = WWidth;
            this.Height = WHeight;

            if(WState == 1)
                this.WindowState = FormWindowState.Maximized;
            else
                this.WindowState = FormWindowState.Normal;

            scMain.SplitterDistance = TreeWidth;
            itmToolBarShow_CheckStateChanged(itmMonitor, null);

            Application.UseWaitCursor = false;

            // cMain and the audit module copy the form and its size at this point, after the saved
            // size and window state have been applied.
            cMain.ParentControl = this;
            cMain.ParentControlWidth = this.Width;
            cMain.ParentControlHeight = this.Height;

            cMain.Audit.ParentControl = this;
            cMain.Audit.ParentControlWidth = this.Width;
            cMain.Audit.ParentControlHeight = this.Height;
            // The caption callback and the user are given to the audit module before ShowInterface
            // places its view in pnlAudit.
            cAudit.GetCaptionText = new cAudit.ptrGetCaptionText(cMain.GetCaptionText);
            cMain.Audit.SetUserType(cMain.User.Type, cMain.User.Name, cMain.User.Pass);
            cMain.Audit.ShowInterface(pnlAudit);

            lvReport.Dock = System.Windows.Forms.DockStyle.Fill;
            tvFunction.Dock = System.Windows.Forms.DockStyle.Fill;
            tvFunction.BringToFront();

            // The task control fills the second panel of scDevice.
            ctrlTask = new ucTask();
            ctrlTask.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlTask.Parent = scDevice.Panel2;
            ctrlTask.Show();


            tvMain.Tag = "Free";
            tvFunction.Tag = "Free";

            // Restores the exchange mode by running the menu handler: 0 is device mode, 1 network
            // mode, and any other value is first reset to 0, so the field and the checked menu
            // item agree.
            switch(cGroup.ExchangeMode)
            {
                case 0:
                    itmExchangeMode_Click_(itmDeviceMode, null);
                    break;
                
                case 1:
                    itmExchangeMode_Click_(itmNetworkMode, null);
                    break;
                
                default:
                    cGroup.ExchangeMode = 0;
                    itmExchangeMode_Click_(itmDeviceMode, null);
                    break;
            }

            if(DeviceParamShow)
                itmDeviceParam_Click(itmDeviceParam, null);
            else
                itmDeviceParam_Click(itmJournal, null);

            // Maps DeviceView 0 to 4 onto tile, large icon, small icon, list and report; for
            // example, a value of 7 is reset to 0 and tile view is shown.
            switch(DeviceView)
            {
                case 0:
                    itmTileIcon_Click(itmTileIcon, null);
                    break;
                
                case 1:
                    itmTileIcon_Click(itmLargeIcon, null);
                    break;
                
                case 2:
                    itmTileIcon_Click(itmSmallIcon, null);
                    break;
                
                case 3:
                    itmTileIcon_Click(itmList, null);
                    break;
                
                case 4:
                    itmTileIcon_Click(itmReport, null);
                    break;
                
                default:
                    DeviceView = 0;
                    itmTileIcon_Click(itmTileIcon, null);
                    break;                   
            }

            // itmTopAlign_Click tells the four alignments apart by its sender, so one handler
            // serves both the vertical and the horizontal choice.
            if(ButtonTopAlign)
                itmTopAlign_Click(itmTopAlign, null);
            else
                itmTopAlign_Click(itmBottomAlign, null);

            if (ButtonLeftAlign)
                itmTopAlign_Click(itmLeftAlign, null);
            else
                itmTopAlign_Click(itmRightAlign, null);
            
            // WindowAlign 0 hides the monitor, 1 places it on the right and 2 at the bottom; any
            // other value is shown as none but, unlike the switches above, is not written back.
            switch(MonitorView.WindowAlign)
            {
                case 0:
                    itmMonitor_Click(itmMonitorNone, null);
                    break;
                
                case 1:
                    itmMonitor_Click(itmMonitorRight, null);
                    break;
                
                case 2:
                    itmMonitor_Click(itmMonitorBottom, null);
                    break;
                
                default:
                    itmMonitor_Click(itmMonitorNone, null);
                    break;                   
            }

            
            // The four filter checks are set straight from the saved MonitorView flags.
            itmMonitorDeviceActions.Checked = MonitorView.ShowDeviceActions;
            itmMonitorProtocolActions.Checked = MonitorView.ShowProtocolActions;
            itmMonitorCommActions.Checked = MonitorView.ShowCommActions;
            itmMonitorStorageActions.Checked = MonitorView.ShowStorageActions;

            try
            {
                // A failure to close the splash dialog is ignored, so it cannot stop the window
                // from being shown.
                cSetting.DestroySplashDialog();
            }
            catch
            {

            }

            // The search box's handlers are attached here, so they exist only after a successful
            // load.
            TsB_NetTreeFind.Click += new EventHandler(TsB_NetTreeFind_Click);
            TsTb_NetTreeFind.KeyPress += new KeyPressEventHandler(TsTb_NetTreeFind_KeyPress);

            TsTb_NetTreeFind.MaxLength = 150;
            // Mono lays a ToolStripTextBox out at its text box's preferred width (the width of its
            // text, so 0 when empty), which only MinimumSize widens; 120 is the designer's width.
            TsTb_NetTreeFind.TextBox.MinimumSize = new Size(120, 0);
            // Mono leaves the keyboard with the search box when the overflow drop-down that holds
            // it closes, so F5 and the tree's keys would reach nothing.
            tsDevice.OverflowButton.DropDown.Closed += (s, ev) => tvMain.Focus();
            // Mono's system renderer draws no check marks, which show here the view, the monitor's
            // place and filters and the language.
            foreach (ToolStripDropDownItem item in new ToolStripDropDownItem[] { itmLanguage, itmView, itmToolBar, itmPanels,
                itmMonitor, itmMonitorFilter, tsbView, tsbLanguage, tsbViewKind })
                item.DropDown.RenderMode = ToolStripRenderMode.Professional;

            //Загрузка подключенного дло коммуникационного канала модуля (последнее активное соединение):            
                cGroup.ActiveModule.CommChanID = commChanID;
                {
                    // The DLL path comes from the type description that cGroup.Network.CommChan
                    // holds for the saved ID, which is -1 when no ID was saved.
                    String dll_name = cMain.GetDllPathByName((byte)4, cGroup.GetTypeDesctiptionByID(cGroup.Network.CommChan, commChanID));
                    // On success, the channel's saved settings are read from the network and
                    // applied only if reading them succeeded; on failure the module is freed at
                    // once and the ID becomes -1.
                    if (cSetting.LoadActiveDll((byte)4, dll_name, false))
                    {
                        //загружаем настройки из глобального файла:
                        if (cMain.LoadDllSettingFromNetwork((byte)4, (byte)0, cGroup.ActiveModule.CommChanID))
                        //восстанавливаем модуль:
                    	    cSetting.SetDllSetting((byte)4, (byte)0);
                    }
                    else
                    {
                        cSetting.FreeDll((byte)4, (byte)0);  //сразу же выгружаем
                        cGroup.ActiveModule.CommChanID = -1; //неопределенный идентификатор
                    }
                }

            // A read-only text box would otherwise take the control colour; the window colour
            // keeps the path looking like ordinary text.
            this.tbPath.ReadOnly = true;
            this.tbPath.BackColor = SystemColors.Window;
            this.tsbMove.Visible= false;
            this.tsbMove.Width = 0;
            // KeyPreview lets the form receive key presses before the focused control does.
            this.KeyPreview = true;
            this.Visible = true;
            FormLoaded = false;
        }


        /// <summary>
        /// Returns false on every path, whatever the two Mutex constructions report through
        /// createdNew and createdNewAgain.
        /// </summary>
        private Boolean IsSecondInstance()
        {
            Boolean createdNew;
            new Mutex(true, "MyMutexwegfrw", out createdNew);
            Boolean createdNewAgain;
            new Mutex(true, "MyMutexwegfrw", out createdNewAgain);
            return false;
        }

        /// <summary>
        /// Static, so it needs no form instance; it picks the guide for 1049 (Russian), 1033
        /// (English) or 1034 (Spanish) and returns silently, with no message, for any other
        /// language.
        /// </summary>
        public static void ShowHelpTopic()
        {
            string p = cMain.PROG_FOLDER + "\\";
            if (cLanguage.LanguageID == 1049) //Русский
            {
                p += @"AdminTools. Руководство оператора.pdf";
            }
            else if (cLanguage.LanguageID == 1033) //Английский
            {
                p += @"AdminTools. User guide.pdf";
            }
            else if (cLanguage.LanguageID == 1034) //Испанский
            {
                p += @"AdminTools. Manual del operador.pdf";
            }
            else
            {
                return;
            }

            // Only an existing file is passed to Process.Start; if it is missing for a supported
            // language, an information box with an exclamation icon reports it.
            if (File.Exists(p))
            {
                System.Diagnostics.Process.Start(p);
            }
            else
            {
                MessageBox.Show(cConst.ERR_HELP_FILE_IS_APSENT_CAP, cConst.INFO_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
