namespace AdminTools
{
  public partial class fMain : System.Windows.Forms.Form
  {
    /// <summary>
    /// Инициализация формы
    /// </summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("tvMain");
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMain));
      System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("tvFunction");
      System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Поиск устройств в сети", 0);
      System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Текущее состояние устройств", 1);
      System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Экспорт настроек в ПО ЦОИ", 2);
      System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("Сканирование сети CE831C1-03", 3);
      System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("Мастер замены СЦИ", 4);
      this.scMain = new System.Windows.Forms.SplitContainer();
      this.scTree = new System.Windows.Forms.SplitContainer();
      this.tvMain = new fMain.TreeViewX();
      this.imgTree16 = new System.Windows.Forms.ImageList(this.components);
      this.tsDevice = new System.Windows.Forms.ToolStrip();
      this.tsbViewKind = new System.Windows.Forms.ToolStripDropDownButton();
      this.tsmiDeviceParam = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiJournal = new System.Windows.Forms.ToolStripMenuItem();
      this.TsSep_NetTreeFind1 = new System.Windows.Forms.ToolStripSeparator();
      this.TsTb_NetTreeFind = new System.Windows.Forms.ToolStripTextBox();
      this.TsB_NetTreeFind = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.tvFunction = new System.Windows.Forms.TreeView();
      this.lvReport = new System.Windows.Forms.ListView();
      this.chReport = new System.Windows.Forms.ColumnHeader();
      this.cmReport = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.itmReportGenerator = new System.Windows.Forms.ToolStripMenuItem();
      this.itmReportSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.itmReportViewer = new System.Windows.Forms.ToolStripMenuItem();
      this.imgReport32 = new System.Windows.Forms.ImageList(this.components);
      this.imgReport16 = new System.Windows.Forms.ImageList(this.components);
      this.lbDeviceInfo = new System.Windows.Forms.Label();
      this.pnlFunction = new System.Windows.Forms.ListView();
      this.scWindow = new System.Windows.Forms.SplitContainer();
      this.pnlAudit = new System.Windows.Forms.Panel();
      this.pnlWorkArea = new System.Windows.Forms.Panel();
      this.tsAction = new System.Windows.Forms.ToolStrip();
      this.cmActionAlign = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.itmTopAlign = new System.Windows.Forms.ToolStripMenuItem();
      this.itmBottomAlign = new System.Windows.Forms.ToolStripMenuItem();
      this.itmSeparatorAlign = new System.Windows.Forms.ToolStripSeparator();
      this.itmLeftAlign = new System.Windows.Forms.ToolStripMenuItem();
      this.itmRightAlign = new System.Windows.Forms.ToolStripMenuItem();
      this.scDevice = new System.Windows.Forms.SplitContainer();
      this.lvDevice = new System.Windows.Forms.ListView();
      this.chName = new System.Windows.Forms.ColumnHeader();
      this.chDesk = new System.Windows.Forms.ColumnHeader();
      this.imgTree32 = new System.Windows.Forms.ImageList(this.components);
      this.lvMonitor = new System.Windows.Forms.ListView();
      this.chAction = new System.Windows.Forms.ColumnHeader();
      this.chHeader1 = new System.Windows.Forms.ColumnHeader();
      this.chHeader2 = new System.Windows.Forms.ColumnHeader();
      this.chHeader3 = new System.Windows.Forms.ColumnHeader();
      this.chHeader4 = new System.Windows.Forms.ColumnHeader();
      this.cmMonitor = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.pitmMonitorSave = new System.Windows.Forms.ToolStripMenuItem();
      this.pitmMonitorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.pitmMonitorClear = new System.Windows.Forms.ToolStripMenuItem();
      this.pitmMonitorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.pitmMonitorSetting = new System.Windows.Forms.ToolStripMenuItem();
      this.pitmMonitorSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.pitmMonitorClose = new System.Windows.Forms.ToolStripMenuItem();
      this.imgMonitor = new System.Windows.Forms.ImageList(this.components);
      this.tsMonitor = new System.Windows.Forms.ToolStrip();
      this.tslMonitor = new System.Windows.Forms.ToolStripLabel();
      this.tsbMonitorClose = new System.Windows.Forms.ToolStripButton();
      this.tsbMonitorSetting = new System.Windows.Forms.ToolStripButton();
      this.tsbMonitorClear = new System.Windows.Forms.ToolStripButton();
      this.tsbMonitorSave = new System.Windows.Forms.ToolStripButton();
      this.imgDeviceTypes = new System.Windows.Forms.ImageList(this.components);
      this.cmNetwork = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.itmNewObject = new System.Windows.Forms.ToolStripMenuItem();
      this.itmNewDevice = new System.Windows.Forms.ToolStripMenuItem();
      this.itmNewGroupDevice = new System.Windows.Forms.ToolStripMenuItem();
      this.itmNetworkSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.itmMoveUp = new System.Windows.Forms.ToolStripMenuItem();
      this.itmMoveDown = new System.Windows.Forms.ToolStripMenuItem();
      this.itmNetworkSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.itmDeleteObject = new System.Windows.Forms.ToolStripMenuItem();
      this.itmDeleteDevice = new System.Windows.Forms.ToolStripMenuItem();
      this.itmNetworkSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.itmObjectProperty = new System.Windows.Forms.ToolStripMenuItem();
      this.itmDeviceProperty = new System.Windows.Forms.ToolStripMenuItem();
      this.itmNetworkSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.itmSaveNetwork1 = new System.Windows.Forms.ToolStripMenuItem();
      this.itmLoadNetwork1 = new System.Windows.Forms.ToolStripMenuItem();
      this.separatorExcel = new System.Windows.Forms.ToolStripSeparator();
      this.itemSaveObjectDevicesToExcel = new System.Windows.Forms.ToolStripMenuItem();
      this.itemLoadObjectDevicesFromExcel = new System.Windows.Forms.ToolStripMenuItem();
      this.imgSetting = new System.Windows.Forms.ImageList(this.components);
      this.imgToolBar = new System.Windows.Forms.ImageList(this.components);
      this.ssMain = new System.Windows.Forms.StatusStrip();
      this.tsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsbUp = new System.Windows.Forms.ToolStripButton();
      this.msMain = new System.Windows.Forms.MenuStrip();
      this.itmService = new System.Windows.Forms.ToolStripMenuItem();
      this.itmAction = new System.Windows.Forms.ToolStripMenuItem();
      this.itmSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.itmSaveNetwork = new System.Windows.Forms.ToolStripMenuItem();
      this.itmLoadNetwork = new System.Windows.Forms.ToolStripMenuItem();
      this.itmSeparator0 = new System.Windows.Forms.ToolStripSeparator();
      this.itmProperty = new System.Windows.Forms.ToolStripMenuItem();
      this.itmSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.itmUsers = new System.Windows.Forms.ToolStripMenuItem();
      this.itmLanguage = new System.Windows.Forms.ToolStripMenuItem();
      this.itmSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.itmExit = new System.Windows.Forms.ToolStripMenuItem();
      this.itmDirectory = new System.Windows.Forms.ToolStripMenuItem();
      this.itmProtocol = new System.Windows.Forms.ToolStripMenuItem();
      this.itmCommChan = new System.Windows.Forms.ToolStripMenuItem();
      this.itmStorage = new System.Windows.Forms.ToolStripMenuItem();
      this.itmView = new System.Windows.Forms.ToolStripMenuItem();
      this.itmToolBar = new System.Windows.Forms.ToolStripMenuItem();
      this.itmToolBarShow = new System.Windows.Forms.ToolStripMenuItem();
      this.itmPathShow = new System.Windows.Forms.ToolStripMenuItem();
      this.itmSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.itmButtonText = new System.Windows.Forms.ToolStripMenuItem();
      this.itmButtonHint = new System.Windows.Forms.ToolStripMenuItem();
      this.itmStatusBar = new System.Windows.Forms.ToolStripMenuItem();
      this.itmPanels = new System.Windows.Forms.ToolStripMenuItem();
      this.itmDeviceMode = new System.Windows.Forms.ToolStripMenuItem();
      this.itmNetworkMode = new System.Windows.Forms.ToolStripMenuItem();
      this.itmDeviceTable = new System.Windows.Forms.ToolStripMenuItem();
      this.itmSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.itmDeviceParam = new System.Windows.Forms.ToolStripMenuItem();
      this.itmJournal = new System.Windows.Forms.ToolStripMenuItem();
      this.itmMonitor = new System.Windows.Forms.ToolStripMenuItem();
      this.itmMonitorNone = new System.Windows.Forms.ToolStripMenuItem();
      this.itmMonitorRight = new System.Windows.Forms.ToolStripMenuItem();
      this.itmMonitorBottom = new System.Windows.Forms.ToolStripMenuItem();
      this.itmMonotorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.itmMonitorSave = new System.Windows.Forms.ToolStripMenuItem();
      this.itmMonitorClear = new System.Windows.Forms.ToolStripMenuItem();
      this.itmMonotorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.itmMonitorFilter = new System.Windows.Forms.ToolStripMenuItem();
      this.itmMonitorDeviceActions = new System.Windows.Forms.ToolStripMenuItem();
      this.itmMonitorProtocolActions = new System.Windows.Forms.ToolStripMenuItem();
      this.itmMonitorCommActions = new System.Windows.Forms.ToolStripMenuItem();
      this.itmMonitorStorageActions = new System.Windows.Forms.ToolStripMenuItem();
      this.itmMonotorSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.itmMonitorSetting = new System.Windows.Forms.ToolStripMenuItem();
      this.itmSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.itmTileIcon = new System.Windows.Forms.ToolStripMenuItem();
      this.itmLargeIcon = new System.Windows.Forms.ToolStripMenuItem();
      this.itmSmallIcon = new System.Windows.Forms.ToolStripMenuItem();
      this.itmList = new System.Windows.Forms.ToolStripMenuItem();
      this.itmReport = new System.Windows.Forms.ToolStripMenuItem();
      this.itmMove = new System.Windows.Forms.ToolStripMenuItem();
      this.itmBack = new System.Windows.Forms.ToolStripMenuItem();
      this.itmForward = new System.Windows.Forms.ToolStripMenuItem();
      this.itmUp = new System.Windows.Forms.ToolStripMenuItem();
      this.itmInfo = new System.Windows.Forms.ToolStripMenuItem();
      this.itmAbout = new System.Windows.Forms.ToolStripMenuItem();
      this.itmSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.itmHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.tsMain = new System.Windows.Forms.ToolStrip();
      this.tsbBack = new System.Windows.Forms.ToolStripSplitButton();
      this.tsbForward = new System.Windows.Forms.ToolStripSplitButton();
      this.tssMain1 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbDeviceMode = new System.Windows.Forms.ToolStripButton();
      this.tsbNetworkMode = new System.Windows.Forms.ToolStripButton();
      this.tssMain2 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbProtocol = new System.Windows.Forms.ToolStripButton();
      this.tsbCommChan = new System.Windows.Forms.ToolStripButton();
      this.tsbStorage = new System.Windows.Forms.ToolStripButton();
      this.tssMain3 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbProperty = new System.Windows.Forms.ToolStripButton();
      this.tssMain4 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbUsers = new System.Windows.Forms.ToolStripButton();
      this.tsbLanguage = new System.Windows.Forms.ToolStripDropDownButton();
      this.tssMain5 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbView = new System.Windows.Forms.ToolStripDropDownButton();
      this.btnTileIcon = new System.Windows.Forms.ToolStripMenuItem();
      this.btnLargeIcon = new System.Windows.Forms.ToolStripMenuItem();
      this.btnSmallIcon = new System.Windows.Forms.ToolStripMenuItem();
      this.btnList = new System.Windows.Forms.ToolStripMenuItem();
      this.btnReport = new System.Windows.Forms.ToolStripMenuItem();
      this.tssMain6 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbDeviceTable = new System.Windows.Forms.ToolStripButton();
      this.tssMain7 = new System.Windows.Forms.ToolStripSeparator();
      this.tsDDB_Configuration = new System.Windows.Forms.ToolStripDropDownButton();
      this.btnReadCfgFromDevToXML = new System.Windows.Forms.ToolStripMenuItem();
      this.btnWriteCfgToDevFromXML = new System.Windows.Forms.ToolStripMenuItem();
      this.btnReadCfgFromDev = new System.Windows.Forms.ToolStripMenuItem();
      this.btnWriteCfgToDev = new System.Windows.Forms.ToolStripMenuItem();
      this.btnOpenCfgFromXML = new System.Windows.Forms.ToolStripMenuItem();
      this.btnWriteCfgToXML = new System.Windows.Forms.ToolStripMenuItem();
      this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
      this.tsPath = new System.Windows.Forms.ToolStrip();
      this.lbPath = new System.Windows.Forms.ToolStripLabel();
      this.tbPath = new System.Windows.Forms.ToolStripTextBox();
      this.tsbMove = new System.Windows.Forms.ToolStripButton();
      this.imgActions = new System.Windows.Forms.ImageList(this.components);
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this.imgDefaultType = new System.Windows.Forms.ImageList(this.components);
      this.MonitorTimer = new System.Windows.Forms.Timer(this.components);
      this.helpProvider = new System.Windows.Forms.HelpProvider();
      this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.ContextMenuTvNode = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.miExcelExport = new System.Windows.Forms.ToolStripMenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
      this.scMain.Panel1.SuspendLayout();
      this.scMain.Panel2.SuspendLayout();
      this.scMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.scTree)).BeginInit();
      this.scTree.Panel1.SuspendLayout();
      this.scTree.Panel2.SuspendLayout();
      this.scTree.SuspendLayout();
      this.tsDevice.SuspendLayout();
      this.cmReport.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.scWindow)).BeginInit();
      this.scWindow.Panel1.SuspendLayout();
      this.scWindow.Panel2.SuspendLayout();
      this.scWindow.SuspendLayout();
      this.pnlWorkArea.SuspendLayout();
      this.cmActionAlign.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.scDevice)).BeginInit();
      this.scDevice.Panel1.SuspendLayout();
      this.scDevice.SuspendLayout();
      this.cmMonitor.SuspendLayout();
      this.tsMonitor.SuspendLayout();
      this.cmNetwork.SuspendLayout();
      this.ssMain.SuspendLayout();
      this.msMain.SuspendLayout();
      this.tsMain.SuspendLayout();
      this.tsPath.SuspendLayout();
      this.ContextMenuTvNode.SuspendLayout();
      this.SuspendLayout();
      // 
      // scMain
      // 
      this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
      this.scMain.Location = new System.Drawing.Point(0, 106);
      this.scMain.Name = "scMain";
      // 
      // scMain.Panel1
      // 
      this.scMain.Panel1.Controls.Add(this.scTree);
      this.scMain.Panel1MinSize = 50;
      // 
      // scMain.Panel2
      // 
      this.scMain.Panel2.Controls.Add(this.scWindow);
      this.scMain.Panel2MinSize = 50;
      this.scMain.Size = new System.Drawing.Size(1119, 572);
      this.scMain.SplitterDistance = 205;
      this.scMain.SplitterWidth = 3;
      this.scMain.TabIndex = 0;
      this.scMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.scMain_SplitterMoved);
      // 
      // scTree
      // 
      this.scTree.Dock = System.Windows.Forms.DockStyle.Fill;
      this.scTree.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.scTree.Location = new System.Drawing.Point(0, 0);
      this.scTree.Name = "scTree";
      this.scTree.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // scTree.Panel1
      // 
      this.scTree.Panel1.Controls.Add(this.tvMain);
      this.scTree.Panel1.Controls.Add(this.tsDevice);
      this.scTree.Panel1MinSize = 70;
      // 
      // scTree.Panel2
      // 
      this.scTree.Panel2.BackColor = System.Drawing.SystemColors.Control;
      this.scTree.Panel2.Controls.Add(this.tvFunction);
      this.scTree.Panel2.Controls.Add(this.lvReport);
      this.scTree.Panel2.Controls.Add(this.lbDeviceInfo);
      this.scTree.Panel2.Controls.Add(this.pnlFunction);
      this.scTree.Panel2MinSize = 100;
      this.scTree.Size = new System.Drawing.Size(205, 572);
      this.scTree.SplitterDistance = 345;
      this.scTree.SplitterWidth = 3;
      this.scTree.TabIndex = 1;
      this.scTree.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.scMain_SplitterMoved);
      // 
      // tvMain
      // 
      this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tvMain.HideSelection = false;
      this.tvMain.ImageIndex = 0;
      this.tvMain.ImageList = this.imgTree16;
      this.tvMain.Location = new System.Drawing.Point(0, 29);
      this.tvMain.Name = "tvMain";
      treeNode23.ImageIndex = -2;
      treeNode23.Name = "";
      treeNode23.Text = "tvMain";
      this.tvMain.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode23});
      this.tvMain.SelectedImageIndex = 0;
      this.tvMain.Size = new System.Drawing.Size(205, 316);
      this.tvMain.TabIndex = 0;
      this.tvMain.Tag = "Load";
      this.tvMain.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvMain_AfterCheck);
      this.tvMain.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvMain_BeforeSelect);
      this.tvMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMain_AfterSelect);
      this.tvMain.EnabledChanged += new System.EventHandler(this.tvMain_EnabledChanged);
      this.tvMain.Enter += new System.EventHandler(this.tvMain_Enter);
      this.tvMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvMain_KeyDown);
      this.tvMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvMain_MouseDown);
      // 
      // imgTree16
      // 
      this.imgTree16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTree16.ImageStream")));
      this.imgTree16.TransparentColor = System.Drawing.Color.Teal;
      this.imgTree16.Images.SetKeyName(0, "");
      this.imgTree16.Images.SetKeyName(1, "Object.bmp");
      this.imgTree16.Images.SetKeyName(2, "");
      this.imgTree16.Images.SetKeyName(3, "");
      this.imgTree16.Images.SetKeyName(4, "");
      this.imgTree16.Images.SetKeyName(5, "");
      this.imgTree16.Images.SetKeyName(6, "");
      this.imgTree16.Images.SetKeyName(7, "");
      this.imgTree16.Images.SetKeyName(8, "");
      this.imgTree16.Images.SetKeyName(9, "");
      this.imgTree16.Images.SetKeyName(10, "");
      this.imgTree16.Images.SetKeyName(11, "");
      this.imgTree16.Images.SetKeyName(12, "");
      this.imgTree16.Images.SetKeyName(13, "");
      this.imgTree16.Images.SetKeyName(14, "");
      this.imgTree16.Images.SetKeyName(15, "");
      this.imgTree16.Images.SetKeyName(16, "");
      this.imgTree16.Images.SetKeyName(17, "");
      this.imgTree16.Images.SetKeyName(18, "");
      this.imgTree16.Images.SetKeyName(19, "");
      this.imgTree16.Images.SetKeyName(20, "");
      this.imgTree16.Images.SetKeyName(21, "");
      this.imgTree16.Images.SetKeyName(22, "");
      this.imgTree16.Images.SetKeyName(23, "");
      this.imgTree16.Images.SetKeyName(24, "");
      this.imgTree16.Images.SetKeyName(25, "");
      this.imgTree16.Images.SetKeyName(26, "");
      this.imgTree16.Images.SetKeyName(27, "");
      this.imgTree16.Images.SetKeyName(28, "State_32.bmp");
      this.imgTree16.Images.SetKeyName(29, "");
      this.imgTree16.Images.SetKeyName(30, "");
      this.imgTree16.Images.SetKeyName(31, "");
      this.imgTree16.Images.SetKeyName(32, "form_16.png");
      this.imgTree16.Images.SetKeyName(33, "form_arrow_right_16.png");
      this.imgTree16.Images.SetKeyName(34, "form_ok2_16.png");
      // 
      // tsDevice
      // 
      this.tsDevice.BackColor = System.Drawing.SystemColors.Control;
      this.tsDevice.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsDevice.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.tsDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbViewKind,
            this.TsSep_NetTreeFind1,
            this.TsTb_NetTreeFind,
            this.TsB_NetTreeFind,
            this.toolStripSeparator3});
      this.tsDevice.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.tsDevice.Location = new System.Drawing.Point(0, 0);
      this.tsDevice.Name = "tsDevice";
      this.tsDevice.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.tsDevice.Size = new System.Drawing.Size(205, 29);
      this.tsDevice.TabIndex = 2;
      // 
      // tsbViewKind
      // 
      this.tsbViewKind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsbViewKind.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDeviceParam,
            this.tsmiJournal});
      this.tsbViewKind.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbViewKind.Name = "tsbViewKind";
      this.tsbViewKind.Size = new System.Drawing.Size(177, 26);
      this.tsbViewKind.Text = "Панели обозревателя";
      // 
      // tsmiDeviceParam
      // 
      this.tsmiDeviceParam.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsmiDeviceParam.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsmiDeviceParam.Name = "tsmiDeviceParam";
      this.tsmiDeviceParam.Size = new System.Drawing.Size(237, 26);
      this.tsmiDeviceParam.Text = "Параметры устройств";
      this.tsmiDeviceParam.Click += new System.EventHandler(this.itmDeviceParam_Click);
      // 
      // tsmiJournal
      // 
      this.tsmiJournal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsmiJournal.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsmiJournal.Name = "tsmiJournal";
      this.tsmiJournal.Size = new System.Drawing.Size(237, 26);
      this.tsmiJournal.Text = "Журнал событий";
      this.tsmiJournal.Click += new System.EventHandler(this.itmDeviceParam_Click);
      // 
      // TsSep_NetTreeFind1
      // 
      this.TsSep_NetTreeFind1.Name = "TsSep_NetTreeFind1";
      this.TsSep_NetTreeFind1.Size = new System.Drawing.Size(6, 29);
      // 
      // TsTb_NetTreeFind
      // 
      this.TsTb_NetTreeFind.Name = "TsTb_NetTreeFind";
      this.TsTb_NetTreeFind.Size = new System.Drawing.Size(120, 27);
      // 
      // TsB_NetTreeFind
      // 
      this.TsB_NetTreeFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.TsB_NetTreeFind.Image = ((System.Drawing.Image)(resources.GetObject("TsB_NetTreeFind.Image")));
      this.TsB_NetTreeFind.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.TsB_NetTreeFind.Name = "TsB_NetTreeFind";
      this.TsB_NetTreeFind.Size = new System.Drawing.Size(56, 24);
      this.TsB_NetTreeFind.Text = "Найти";
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 6);
      // 
      // tvFunction
      // 
      this.tvFunction.HideSelection = false;
      this.tvFunction.ImageIndex = 0;
      this.tvFunction.ImageList = this.imgTree16;
      this.tvFunction.Location = new System.Drawing.Point(0, 193);
      this.tvFunction.Name = "tvFunction";
      treeNode24.ImageIndex = 12;
      treeNode24.Name = "";
      treeNode24.Tag = "-1";
      treeNode24.Text = "tvFunction";
      this.tvFunction.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode24});
      this.tvFunction.SelectedImageIndex = 0;
      this.tvFunction.Size = new System.Drawing.Size(205, 75);
      this.tvFunction.TabIndex = 1;
      this.tvFunction.Tag = "";
      this.tvFunction.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvMain_BeforeSelect);
      this.tvFunction.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMain_AfterSelect);
      this.tvFunction.EnabledChanged += new System.EventHandler(this.tvMain_EnabledChanged);
      this.tvFunction.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvMain_MouseDown);
      // 
      // lvReport
      // 
      this.lvReport.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chReport});
      this.lvReport.ContextMenuStrip = this.cmReport;
      this.lvReport.FullRowSelect = true;
      listViewItem1.Tag = "0";
      listViewItem2.Tag = "1";
      listViewItem3.Tag = "2";
      listViewItem4.Tag = "3";
      listViewItem5.Tag = "4";
      this.lvReport.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5});
      this.lvReport.LargeImageList = this.imgReport32;
      this.lvReport.Location = new System.Drawing.Point(0, 0);
      this.lvReport.Name = "lvReport";
      this.lvReport.Size = new System.Drawing.Size(205, 187);
      this.lvReport.SmallImageList = this.imgReport16;
      this.lvReport.TabIndex = 2;
      this.lvReport.TileSize = new System.Drawing.Size(200, 40);
      this.lvReport.UseCompatibleStateImageBehavior = false;
      this.lvReport.View = System.Windows.Forms.View.Tile;
      this.lvReport.ItemActivate += new System.EventHandler(this.itmReportGenerator_Click);
      // 
      // chReport
      // 
      this.chReport.Text = "Название";
      this.chReport.Width = 250;
      // 
      // cmReport
      // 
      this.cmReport.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.cmReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmReportGenerator,
            this.itmReportSeparator,
            this.itmReportViewer});
      this.cmReport.Name = "cmTasks";
      this.cmReport.Size = new System.Drawing.Size(157, 58);
      this.cmReport.Opening += new System.ComponentModel.CancelEventHandler(this.cmReport_Opening);
      // 
      // itmReportGenerator
      // 
      this.itmReportGenerator.Name = "itmReportGenerator";
      this.itmReportGenerator.Size = new System.Drawing.Size(156, 24);
      this.itmReportGenerator.Text = "Выполнить";
      this.itmReportGenerator.Click += new System.EventHandler(this.itmReportGenerator_Click);
      // 
      // itmReportSeparator
      // 
      this.itmReportSeparator.Name = "itmReportSeparator";
      this.itmReportSeparator.Size = new System.Drawing.Size(153, 6);
      // 
      // itmReportViewer
      // 
      this.itmReportViewer.Name = "itmReportViewer";
      this.itmReportViewer.Size = new System.Drawing.Size(156, 24);
      this.itmReportViewer.Text = "Просмотр";
      this.itmReportViewer.Click += new System.EventHandler(this.itmReportGenerator_Click);
      // 
      // imgReport32
      // 
      this.imgReport32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgReport32.ImageStream")));
      this.imgReport32.TransparentColor = System.Drawing.Color.Teal;
      this.imgReport32.Images.SetKeyName(0, "Search.bmp");
      this.imgReport32.Images.SetKeyName(1, "Report.bmp");
      this.imgReport32.Images.SetKeyName(2, "1234.bmp");
      this.imgReport32.Images.SetKeyName(3, "ScanNetwork_32.png");
      this.imgReport32.Images.SetKeyName(4, "change(2).png");
      this.imgReport32.Images.SetKeyName(5, "router_32.png");
      // 
      // imgReport16
      // 
      this.imgReport16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgReport16.ImageStream")));
      this.imgReport16.TransparentColor = System.Drawing.Color.Teal;
      this.imgReport16.Images.SetKeyName(0, "Search.bmp");
      this.imgReport16.Images.SetKeyName(1, "Report.bmp");
      this.imgReport16.Images.SetKeyName(2, "1234.bmp");
      this.imgReport16.Images.SetKeyName(3, "ScanNetwork_16.png");
      this.imgReport16.Images.SetKeyName(4, "change(3).png");
      this.imgReport16.Images.SetKeyName(5, "router_16.png");
      // 
      // lbDeviceInfo
      // 
      this.lbDeviceInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.lbDeviceInfo.BackColor = System.Drawing.SystemColors.Window;
      this.lbDeviceInfo.Location = new System.Drawing.Point(2, 2);
      this.lbDeviceInfo.Name = "lbDeviceInfo";
      this.lbDeviceInfo.Size = new System.Drawing.Size(200, 225);
      this.lbDeviceInfo.TabIndex = 6;
      this.lbDeviceInfo.Text = "Для продолжения работы неоходимо выполнить действие \"Авторизация\" или \"Поиск уст" +
    "ройства\" ";
      this.lbDeviceInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lbDeviceInfo.EnabledChanged += new System.EventHandler(this.lbDeviceInfo_EnabledChanged);
      // 
      // pnlFunction
      // 
      this.pnlFunction.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlFunction.Location = new System.Drawing.Point(0, 0);
      this.pnlFunction.Name = "pnlFunction";
      this.pnlFunction.Size = new System.Drawing.Size(205, 224);
      this.pnlFunction.TabIndex = 3;
      this.pnlFunction.TabStop = false;
      this.pnlFunction.UseCompatibleStateImageBehavior = false;
      // 
      // scWindow
      // 
      this.scWindow.Dock = System.Windows.Forms.DockStyle.Fill;
      this.scWindow.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.scWindow.Location = new System.Drawing.Point(0, 0);
      this.scWindow.Name = "scWindow";
      // 
      // scWindow.Panel1
      // 
      this.scWindow.Panel1.Controls.Add(this.pnlAudit);
      this.scWindow.Panel1.Controls.Add(this.pnlWorkArea);
      this.scWindow.Panel1.Controls.Add(this.scDevice);
      this.scWindow.Panel1MinSize = 50;
      // 
      // scWindow.Panel2
      // 
      this.scWindow.Panel2.Controls.Add(this.lvMonitor);
      this.scWindow.Panel2.Controls.Add(this.tsMonitor);
      this.scWindow.Panel2MinSize = 50;
      this.scWindow.Size = new System.Drawing.Size(911, 572);
      this.scWindow.SplitterDistance = 565;
      this.scWindow.SplitterWidth = 3;
      this.scWindow.TabIndex = 0;
      this.scWindow.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.scMain_SplitterMoved);
      // 
      // pnlAudit
      // 
      this.pnlAudit.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlAudit.Location = new System.Drawing.Point(0, 323);
      this.pnlAudit.Name = "pnlAudit";
      this.pnlAudit.Size = new System.Drawing.Size(565, 100);
      this.pnlAudit.TabIndex = 2;
      // 
      // pnlWorkArea
      // 
      this.pnlWorkArea.Controls.Add(this.tsAction);
      this.pnlWorkArea.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlWorkArea.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.pnlWorkArea.Location = new System.Drawing.Point(0, 203);
      this.pnlWorkArea.Name = "pnlWorkArea";
      this.pnlWorkArea.Size = new System.Drawing.Size(565, 120);
      this.pnlWorkArea.TabIndex = 1;
      // 
      // tsAction
      // 
      this.tsAction.BackColor = System.Drawing.SystemColors.Control;
      this.tsAction.ContextMenuStrip = this.cmActionAlign;
      this.tsAction.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsAction.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.tsAction.Location = new System.Drawing.Point(0, 0);
      this.tsAction.Name = "tsAction";
      this.tsAction.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.tsAction.Size = new System.Drawing.Size(565, 25);
      this.tsAction.TabIndex = 0;
      this.tsAction.TabStop = true;
      // 
      // cmActionAlign
      // 
      this.cmActionAlign.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.cmActionAlign.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmTopAlign,
            this.itmBottomAlign,
            this.itmSeparatorAlign,
            this.itmLeftAlign,
            this.itmRightAlign});
      this.cmActionAlign.Name = "cmActionAlign";
      this.cmActionAlign.Size = new System.Drawing.Size(221, 106);
      // 
      // itmTopAlign
      // 
      this.itmTopAlign.Name = "itmTopAlign";
      this.itmTopAlign.Size = new System.Drawing.Size(220, 24);
      this.itmTopAlign.Text = "Расположить сверху";
      this.itmTopAlign.ToolTipText = "Расположить сверху";
      this.itmTopAlign.Click += new System.EventHandler(this.itmTopAlign_Click);
      // 
      // itmBottomAlign
      // 
      this.itmBottomAlign.Name = "itmBottomAlign";
      this.itmBottomAlign.Size = new System.Drawing.Size(220, 24);
      this.itmBottomAlign.Text = "Расположить снизу";
      this.itmBottomAlign.ToolTipText = "Расположить снизу";
      this.itmBottomAlign.Click += new System.EventHandler(this.itmTopAlign_Click);
      // 
      // itmSeparatorAlign
      // 
      this.itmSeparatorAlign.Name = "itmSeparatorAlign";
      this.itmSeparatorAlign.Size = new System.Drawing.Size(217, 6);
      // 
      // itmLeftAlign
      // 
      this.itmLeftAlign.Name = "itmLeftAlign";
      this.itmLeftAlign.Size = new System.Drawing.Size(220, 24);
      this.itmLeftAlign.Text = "Кнопки слева";
      this.itmLeftAlign.ToolTipText = "Кнопки слева";
      this.itmLeftAlign.Click += new System.EventHandler(this.itmTopAlign_Click);
      // 
      // itmRightAlign
      // 
      this.itmRightAlign.Name = "itmRightAlign";
      this.itmRightAlign.Size = new System.Drawing.Size(220, 24);
      this.itmRightAlign.Text = "Кнопки справа";
      this.itmRightAlign.ToolTipText = "Кнопки справа";
      this.itmRightAlign.Click += new System.EventHandler(this.itmTopAlign_Click);
      // 
      // scDevice
      // 
      this.scDevice.Dock = System.Windows.Forms.DockStyle.Top;
      this.scDevice.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.scDevice.Location = new System.Drawing.Point(0, 0);
      this.scDevice.Name = "scDevice";
      this.scDevice.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // scDevice.Panel1
      // 
      this.scDevice.Panel1.Controls.Add(this.lvDevice);
      this.scDevice.Panel1MinSize = 70;
      // 
      // scDevice.Panel2
      // 
      this.scDevice.Panel2MinSize = 70;
      this.scDevice.Size = new System.Drawing.Size(565, 203);
      this.scDevice.SplitterDistance = 130;
      this.scDevice.SplitterWidth = 3;
      this.scDevice.TabIndex = 0;
      this.scDevice.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.scMain_SplitterMoved);
      // 
      // lvDevice
      // 
      this.lvDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chDesk});
      this.lvDevice.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvDevice.LargeImageList = this.imgTree32;
      this.lvDevice.Location = new System.Drawing.Point(0, 0);
      this.lvDevice.Name = "lvDevice";
      this.lvDevice.ShowItemToolTips = true;
      this.lvDevice.Size = new System.Drawing.Size(565, 130);
      this.lvDevice.SmallImageList = this.imgTree16;
      this.lvDevice.TabIndex = 0;
      this.lvDevice.UseCompatibleStateImageBehavior = false;
      this.lvDevice.View = System.Windows.Forms.View.Tile;
      this.lvDevice.ItemActivate += new System.EventHandler(this.itmOpen_Click);
      // 
      // chName
      // 
      this.chName.Text = "Название";
      this.chName.Width = 250;
      // 
      // chDesk
      // 
      this.chDesk.Text = "Описание";
      this.chDesk.Width = 120;
      // 
      // imgTree32
      // 
      this.imgTree32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTree32.ImageStream")));
      this.imgTree32.TransparentColor = System.Drawing.Color.Teal;
      this.imgTree32.Images.SetKeyName(0, "");
      this.imgTree32.Images.SetKeyName(1, "Object32.bmp");
      this.imgTree32.Images.SetKeyName(2, "");
      this.imgTree32.Images.SetKeyName(3, "");
      this.imgTree32.Images.SetKeyName(4, "");
      this.imgTree32.Images.SetKeyName(5, "");
      this.imgTree32.Images.SetKeyName(6, "");
      this.imgTree32.Images.SetKeyName(7, "");
      this.imgTree32.Images.SetKeyName(8, "");
      this.imgTree32.Images.SetKeyName(9, "");
      this.imgTree32.Images.SetKeyName(10, "");
      this.imgTree32.Images.SetKeyName(11, "");
      this.imgTree32.Images.SetKeyName(12, "");
      this.imgTree32.Images.SetKeyName(13, "");
      this.imgTree32.Images.SetKeyName(14, "");
      this.imgTree32.Images.SetKeyName(15, "");
      this.imgTree32.Images.SetKeyName(16, "");
      this.imgTree32.Images.SetKeyName(17, "");
      this.imgTree32.Images.SetKeyName(18, "");
      this.imgTree32.Images.SetKeyName(19, "");
      this.imgTree32.Images.SetKeyName(20, "");
      this.imgTree32.Images.SetKeyName(21, "");
      this.imgTree32.Images.SetKeyName(22, "");
      this.imgTree32.Images.SetKeyName(23, "");
      this.imgTree32.Images.SetKeyName(24, "");
      this.imgTree32.Images.SetKeyName(25, "");
      this.imgTree32.Images.SetKeyName(26, "");
      this.imgTree32.Images.SetKeyName(27, "");
      this.imgTree32.Images.SetKeyName(28, "State_32.bmp");
      this.imgTree32.Images.SetKeyName(29, "");
      this.imgTree32.Images.SetKeyName(30, "");
      this.imgTree32.Images.SetKeyName(31, "");
      this.imgTree32.Images.SetKeyName(32, "form_32.png");
      this.imgTree32.Images.SetKeyName(33, "form_arrow_right32.png");
      this.imgTree32.Images.SetKeyName(34, "form_ok2_32.png");
      // 
      // lvMonitor
      // 
      this.lvMonitor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAction,
            this.chHeader1,
            this.chHeader2,
            this.chHeader3,
            this.chHeader4});
      this.lvMonitor.ContextMenuStrip = this.cmMonitor;
      this.lvMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvMonitor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lvMonitor.FullRowSelect = true;
      this.lvMonitor.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.lvMonitor.Location = new System.Drawing.Point(0, 27);
      this.lvMonitor.Name = "lvMonitor";
      this.lvMonitor.OwnerDraw = true;
      this.lvMonitor.ShowItemToolTips = true;
      this.lvMonitor.Size = new System.Drawing.Size(343, 545);
      this.lvMonitor.SmallImageList = this.imgMonitor;
      this.lvMonitor.TabIndex = 0;
      this.lvMonitor.Tag = "0";
      this.lvMonitor.UseCompatibleStateImageBehavior = false;
      this.lvMonitor.View = System.Windows.Forms.View.Details;
      this.lvMonitor.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvMonitor_DrawColumnHeader);
      this.lvMonitor.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvMonitor_DrawSubItem);
      // 
      // chAction
      // 
      this.chAction.Tag = "0";
      this.chAction.Text = "";
      this.chAction.Width = 0;
      // 
      // chHeader1
      // 
      this.chHeader1.Tag = "0";
      this.chHeader1.Text = "";
      this.chHeader1.Width = 0;
      // 
      // chHeader2
      // 
      this.chHeader2.Tag = "0";
      this.chHeader2.Text = "";
      this.chHeader2.Width = 0;
      // 
      // chHeader3
      // 
      this.chHeader3.Tag = "0";
      this.chHeader3.Text = "";
      this.chHeader3.Width = 0;
      // 
      // chHeader4
      // 
      this.chHeader4.Tag = "0";
      this.chHeader4.Text = "";
      this.chHeader4.Width = 0;
      // 
      // cmMonitor
      // 
      this.cmMonitor.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.cmMonitor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pitmMonitorSave,
            this.pitmMonitorSeparator1,
            this.pitmMonitorClear,
            this.pitmMonitorSeparator2,
            this.pitmMonitorSetting,
            this.pitmMonitorSeparator3,
            this.pitmMonitorClose});
      this.cmMonitor.Name = "cmMonitor";
      this.cmMonitor.Size = new System.Drawing.Size(250, 118);
      // 
      // pitmMonitorSave
      // 
      this.pitmMonitorSave.Name = "pitmMonitorSave";
      this.pitmMonitorSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
      this.pitmMonitorSave.Size = new System.Drawing.Size(249, 24);
      this.pitmMonitorSave.Text = "Сохранить в файл";
      this.pitmMonitorSave.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // pitmMonitorSeparator1
      // 
      this.pitmMonitorSeparator1.Name = "pitmMonitorSeparator1";
      this.pitmMonitorSeparator1.Size = new System.Drawing.Size(246, 6);
      // 
      // pitmMonitorClear
      // 
      this.pitmMonitorClear.Name = "pitmMonitorClear";
      this.pitmMonitorClear.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
      this.pitmMonitorClear.Size = new System.Drawing.Size(249, 24);
      this.pitmMonitorClear.Text = "Очистить";
      this.pitmMonitorClear.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // pitmMonitorSeparator2
      // 
      this.pitmMonitorSeparator2.Name = "pitmMonitorSeparator2";
      this.pitmMonitorSeparator2.Size = new System.Drawing.Size(246, 6);
      // 
      // pitmMonitorSetting
      // 
      this.pitmMonitorSetting.Name = "pitmMonitorSetting";
      this.pitmMonitorSetting.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Alt)));
      this.pitmMonitorSetting.Size = new System.Drawing.Size(249, 24);
      this.pitmMonitorSetting.Text = "Настройки";
      this.pitmMonitorSetting.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // pitmMonitorSeparator3
      // 
      this.pitmMonitorSeparator3.Name = "pitmMonitorSeparator3";
      this.pitmMonitorSeparator3.Size = new System.Drawing.Size(246, 6);
      // 
      // pitmMonitorClose
      // 
      this.pitmMonitorClose.Name = "pitmMonitorClose";
      this.pitmMonitorClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Alt)));
      this.pitmMonitorClose.Size = new System.Drawing.Size(249, 24);
      this.pitmMonitorClose.Text = "Закрыть";
      this.pitmMonitorClose.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // imgMonitor
      // 
      this.imgMonitor.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgMonitor.ImageStream")));
      this.imgMonitor.TransparentColor = System.Drawing.Color.Teal;
      this.imgMonitor.Images.SetKeyName(0, "InformationICO.bmp");
      this.imgMonitor.Images.SetKeyName(1, "WarningICO.bmp");
      this.imgMonitor.Images.SetKeyName(2, "ErrorICO.bmp");
      this.imgMonitor.Images.SetKeyName(3, "SendOut4.bmp");
      this.imgMonitor.Images.SetKeyName(4, "RecieveIn4.bmp");
      // 
      // tsMonitor
      // 
      this.tsMonitor.BackColor = System.Drawing.SystemColors.Control;
      this.tsMonitor.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsMonitor.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.tsMonitor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslMonitor,
            this.tsbMonitorClose,
            this.tsbMonitorSetting,
            this.tsbMonitorClear,
            this.tsbMonitorSave});
      this.tsMonitor.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.tsMonitor.Location = new System.Drawing.Point(0, 0);
      this.tsMonitor.Name = "tsMonitor";
      this.tsMonitor.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.tsMonitor.Size = new System.Drawing.Size(343, 27);
      this.tsMonitor.TabIndex = 3;
      // 
      // tslMonitor
      // 
      this.tslMonitor.Name = "tslMonitor";
      this.tslMonitor.Size = new System.Drawing.Size(131, 24);
      this.tslMonitor.Text = "Монитор обмена";
      // 
      // tsbMonitorClose
      // 
      this.tsbMonitorClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbMonitorClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbMonitorClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.tsbMonitorClose.Image = ((System.Drawing.Image)(resources.GetObject("tsbMonitorClose.Image")));
      this.tsbMonitorClose.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbMonitorClose.Name = "tsbMonitorClose";
      this.tsbMonitorClose.Size = new System.Drawing.Size(24, 24);
      this.tsbMonitorClose.Text = "Закрыть";
      this.tsbMonitorClose.ToolTipText = "Закрыть";
      this.tsbMonitorClose.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // tsbMonitorSetting
      // 
      this.tsbMonitorSetting.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbMonitorSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbMonitorSetting.Image = ((System.Drawing.Image)(resources.GetObject("tsbMonitorSetting.Image")));
      this.tsbMonitorSetting.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbMonitorSetting.Name = "tsbMonitorSetting";
      this.tsbMonitorSetting.Size = new System.Drawing.Size(24, 24);
      this.tsbMonitorSetting.Text = "Настройки";
      this.tsbMonitorSetting.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // tsbMonitorClear
      // 
      this.tsbMonitorClear.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbMonitorClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbMonitorClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbMonitorClear.Image")));
      this.tsbMonitorClear.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbMonitorClear.Name = "tsbMonitorClear";
      this.tsbMonitorClear.Size = new System.Drawing.Size(24, 24);
      this.tsbMonitorClear.Text = "Очистить";
      this.tsbMonitorClear.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // tsbMonitorSave
      // 
      this.tsbMonitorSave.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbMonitorSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbMonitorSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbMonitorSave.Image")));
      this.tsbMonitorSave.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbMonitorSave.Name = "tsbMonitorSave";
      this.tsbMonitorSave.Size = new System.Drawing.Size(24, 24);
      this.tsbMonitorSave.Text = "Сохранить в файл";
      this.tsbMonitorSave.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // imgDeviceTypes
      // 
      this.imgDeviceTypes.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
      this.imgDeviceTypes.ImageSize = new System.Drawing.Size(100, 100);
      this.imgDeviceTypes.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // cmNetwork
      // 
      this.cmNetwork.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.cmNetwork.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmNewObject,
            this.itmNewDevice,
            this.itmNewGroupDevice,
            this.itmNetworkSeparator,
            this.itmMoveUp,
            this.itmMoveDown,
            this.itmNetworkSeparator1,
            this.itmDeleteObject,
            this.itmDeleteDevice,
            this.itmNetworkSeparator2,
            this.itmObjectProperty,
            this.itmDeviceProperty,
            this.itmNetworkSeparator3,
            this.itmSaveNetwork1,
            this.itmLoadNetwork1,
            this.separatorExcel,
            this.itemSaveObjectDevicesToExcel,
            this.itemLoadObjectDevicesFromExcel});
      this.cmNetwork.Name = "cmTasks";
      this.cmNetwork.Size = new System.Drawing.Size(269, 346);
      this.cmNetwork.Opening += new System.ComponentModel.CancelEventHandler(this.cmNetwork_Opening);
      // 
      // itmNewObject
      // 
      this.itmNewObject.Name = "itmNewObject";
      this.itmNewObject.Size = new System.Drawing.Size(268, 24);
      this.itmNewObject.Text = "Добавить объект";
      this.itmNewObject.ToolTipText = "Добавить объект";
      this.itmNewObject.Click += new System.EventHandler(this.itmNewObject_Click);
      // 
      // itmNewDevice
      // 
      this.itmNewDevice.Name = "itmNewDevice";
      this.itmNewDevice.Size = new System.Drawing.Size(268, 24);
      this.itmNewDevice.Text = "Добавить устройство";
      this.itmNewDevice.ToolTipText = "Добавить устройство";
      // 
      // itmNewGroupDevice
      // 
      this.itmNewGroupDevice.Name = "itmNewGroupDevice";
      this.itmNewGroupDevice.Size = new System.Drawing.Size(268, 24);
      this.itmNewGroupDevice.Text = "Добавить группу устройств";
      this.itmNewGroupDevice.ToolTipText = "Добавить группу устройств";
      // 
      // itmNetworkSeparator
      // 
      this.itmNetworkSeparator.Name = "itmNetworkSeparator";
      this.itmNetworkSeparator.Size = new System.Drawing.Size(265, 6);
      // 
      // itmMoveUp
      // 
      this.itmMoveUp.Name = "itmMoveUp";
      this.itmMoveUp.Size = new System.Drawing.Size(268, 24);
      this.itmMoveUp.Text = "Переместить вверх";
      this.itmMoveUp.ToolTipText = "Переместить вверх";
      this.itmMoveUp.Click += new System.EventHandler(this.itmMoveUp_Click);
      // 
      // itmMoveDown
      // 
      this.itmMoveDown.Name = "itmMoveDown";
      this.itmMoveDown.Size = new System.Drawing.Size(268, 24);
      this.itmMoveDown.Text = "Переместить вниз";
      this.itmMoveDown.ToolTipText = "Переместить вниз";
      this.itmMoveDown.Click += new System.EventHandler(this.itmMoveUp_Click);
      // 
      // itmNetworkSeparator1
      // 
      this.itmNetworkSeparator1.Name = "itmNetworkSeparator1";
      this.itmNetworkSeparator1.Size = new System.Drawing.Size(265, 6);
      // 
      // itmDeleteObject
      // 
      this.itmDeleteObject.Name = "itmDeleteObject";
      this.itmDeleteObject.Size = new System.Drawing.Size(268, 24);
      this.itmDeleteObject.Text = "Удалить объект";
      this.itmDeleteObject.ToolTipText = "Удалить объект";
      this.itmDeleteObject.Click += new System.EventHandler(this.itmDeleteObject_Click);
      // 
      // itmDeleteDevice
      // 
      this.itmDeleteDevice.Name = "itmDeleteDevice";
      this.itmDeleteDevice.Size = new System.Drawing.Size(268, 24);
      this.itmDeleteDevice.Text = "Удалить устройство";
      this.itmDeleteDevice.ToolTipText = "Удалить устройство";
      this.itmDeleteDevice.Click += new System.EventHandler(this.itmDeleteDevice_Click);
      // 
      // itmNetworkSeparator2
      // 
      this.itmNetworkSeparator2.Name = "itmNetworkSeparator2";
      this.itmNetworkSeparator2.Size = new System.Drawing.Size(265, 6);
      // 
      // itmObjectProperty
      // 
      this.itmObjectProperty.Name = "itmObjectProperty";
      this.itmObjectProperty.Size = new System.Drawing.Size(268, 24);
      this.itmObjectProperty.Text = "Свойства объекта";
      this.itmObjectProperty.ToolTipText = "Свойства объекта";
      this.itmObjectProperty.Click += new System.EventHandler(this.itmNetworkProperty_Click);
      // 
      // itmDeviceProperty
      // 
      this.itmDeviceProperty.Name = "itmDeviceProperty";
      this.itmDeviceProperty.Size = new System.Drawing.Size(268, 24);
      this.itmDeviceProperty.Text = "Свойства устройства";
      this.itmDeviceProperty.ToolTipText = "Свойства устройства";
      this.itmDeviceProperty.Click += new System.EventHandler(this.itmNetworkProperty_Click);
      // 
      // itmNetworkSeparator3
      // 
      this.itmNetworkSeparator3.Name = "itmNetworkSeparator3";
      this.itmNetworkSeparator3.Size = new System.Drawing.Size(265, 6);
      // 
      // itmSaveNetwork1
      // 
      this.itmSaveNetwork1.Name = "itmSaveNetwork1";
      this.itmSaveNetwork1.Size = new System.Drawing.Size(268, 24);
      this.itmSaveNetwork1.Text = "Сохранить в файл";
      this.itmSaveNetwork1.ToolTipText = "Сохранить в файл";
      this.itmSaveNetwork1.Click += new System.EventHandler(this.itmSaveNetwork_Click);
      // 
      // itmLoadNetwork1
      // 
      this.itmLoadNetwork1.Name = "itmLoadNetwork1";
      this.itmLoadNetwork1.Size = new System.Drawing.Size(268, 24);
      this.itmLoadNetwork1.Text = "Загрузить из файла";
      this.itmLoadNetwork1.ToolTipText = "Загрузить из файла";
      this.itmLoadNetwork1.Click += new System.EventHandler(this.itmLoadNetwork_Click);
      // 
      // separatorExcel
      // 
      this.separatorExcel.Name = "separatorExcel";
      this.separatorExcel.Size = new System.Drawing.Size(265, 6);
      // 
      // itemSaveObjectDevicesToExcel
      // 
      this.itemSaveObjectDevicesToExcel.Name = "itemSaveObjectDevicesToExcel";
      this.itemSaveObjectDevicesToExcel.Size = new System.Drawing.Size(268, 24);
      this.itemSaveObjectDevicesToExcel.Text = "Сохранить в Excel";
      this.itemSaveObjectDevicesToExcel.Click += new System.EventHandler(this.itemSaveObjectDevicesToExcel_Click);
      // 
      // itemLoadObjectDevicesFromExcel
      // 
      this.itemLoadObjectDevicesFromExcel.Name = "itemLoadObjectDevicesFromExcel";
      this.itemLoadObjectDevicesFromExcel.Size = new System.Drawing.Size(268, 24);
      this.itemLoadObjectDevicesFromExcel.Text = "Загрузить из Excel";
      this.itemLoadObjectDevicesFromExcel.Click += new System.EventHandler(this.itemLoadObjectDevicesFromExcel_Click);
      // 
      // imgSetting
      // 
      this.imgSetting.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.imgSetting.ImageSize = new System.Drawing.Size(32, 32);
      this.imgSetting.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // imgToolBar
      // 
      this.imgToolBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.imgToolBar.ImageSize = new System.Drawing.Size(16, 16);
      this.imgToolBar.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // ssMain
      // 
      this.ssMain.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsStatusLabel});
      this.ssMain.Location = new System.Drawing.Point(0, 678);
      this.ssMain.Name = "ssMain";
      this.ssMain.Size = new System.Drawing.Size(1119, 25);
      this.ssMain.TabIndex = 2;
      // 
      // tsStatusLabel
      // 
      this.tsStatusLabel.Name = "tsStatusLabel";
      this.tsStatusLabel.Size = new System.Drawing.Size(94, 20);
      this.tsStatusLabel.Text = "Объектов: N";
      // 
      // tsbUp
      // 
      this.tsbUp.Image = ((System.Drawing.Image)(resources.GetObject("tsbUp.Image")));
      this.tsbUp.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbUp.Name = "tsbUp";
      this.tsbUp.Size = new System.Drawing.Size(54, 48);
      this.tsbUp.Text = "Вверх";
      this.tsbUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbUp.Click += new System.EventHandler(this.itmUp_Click);
      // 
      // msMain
      // 
      this.msMain.BackColor = System.Drawing.SystemColors.Control;
      this.msMain.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmService,
            this.itmDirectory,
            this.itmView,
            this.itmMove,
            this.itmInfo});
      this.msMain.Location = new System.Drawing.Point(0, 0);
      this.msMain.Name = "msMain";
      this.msMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.msMain.Size = new System.Drawing.Size(1119, 28);
      this.msMain.TabIndex = 5;
      this.msMain.TabStop = true;
      this.msMain.Text = "menuStrip1";
      // 
      // itmService
      // 
      this.itmService.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmAction,
            this.itmSeparator,
            this.itmSaveNetwork,
            this.itmLoadNetwork,
            this.itmSeparator0,
            this.itmProperty,
            this.itmSeparator1,
            this.itmUsers,
            this.itmLanguage,
            this.itmSeparator2,
            this.itmExit});
      this.itmService.Name = "itmService";
      this.itmService.Size = new System.Drawing.Size(71, 24);
      this.itmService.Text = "Сервис";
      this.itmService.ToolTipText = "Сервис";
      // 
      // itmAction
      // 
      this.itmAction.Name = "itmAction";
      this.itmAction.Size = new System.Drawing.Size(269, 26);
      this.itmAction.Text = "&Действия";
      this.itmAction.ToolTipText = "Действия";
      // 
      // itmSeparator
      // 
      this.itmSeparator.Name = "itmSeparator";
      this.itmSeparator.Size = new System.Drawing.Size(266, 6);
      // 
      // itmSaveNetwork
      // 
      this.itmSaveNetwork.Image = ((System.Drawing.Image)(resources.GetObject("itmSaveNetwork.Image")));
      this.itmSaveNetwork.ImageTransparentColor = System.Drawing.Color.Teal;
      this.itmSaveNetwork.Name = "itmSaveNetwork";
      this.itmSaveNetwork.Size = new System.Drawing.Size(269, 26);
      this.itmSaveNetwork.Text = "Сохранить настройки сети";
      this.itmSaveNetwork.ToolTipText = "Сохранить настройки сети";
      this.itmSaveNetwork.Click += new System.EventHandler(this.itmSaveNetwork_Click);
      // 
      // itmLoadNetwork
      // 
      this.itmLoadNetwork.Image = ((System.Drawing.Image)(resources.GetObject("itmLoadNetwork.Image")));
      this.itmLoadNetwork.ImageTransparentColor = System.Drawing.Color.Teal;
      this.itmLoadNetwork.Name = "itmLoadNetwork";
      this.itmLoadNetwork.Size = new System.Drawing.Size(269, 26);
      this.itmLoadNetwork.Text = "Загрузить настройки сети";
      this.itmLoadNetwork.ToolTipText = "Загрузить настройки сети";
      this.itmLoadNetwork.Click += new System.EventHandler(this.itmLoadNetwork_Click);
      // 
      // itmSeparator0
      // 
      this.itmSeparator0.Name = "itmSeparator0";
      this.itmSeparator0.Size = new System.Drawing.Size(266, 6);
      // 
      // itmProperty
      // 
      this.itmProperty.Image = ((System.Drawing.Image)(resources.GetObject("itmProperty.Image")));
      this.itmProperty.ImageTransparentColor = System.Drawing.Color.Teal;
      this.itmProperty.Name = "itmProperty";
      this.itmProperty.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
      this.itmProperty.Size = new System.Drawing.Size(269, 26);
      this.itmProperty.Text = "&Свойства";
      this.itmProperty.ToolTipText = "Свойства";
      this.itmProperty.Click += new System.EventHandler(this.itmProperty_Click);
      // 
      // itmSeparator1
      // 
      this.itmSeparator1.Name = "itmSeparator1";
      this.itmSeparator1.Size = new System.Drawing.Size(266, 6);
      // 
      // itmUsers
      // 
      this.itmUsers.Image = ((System.Drawing.Image)(resources.GetObject("itmUsers.Image")));
      this.itmUsers.ImageTransparentColor = System.Drawing.Color.Teal;
      this.itmUsers.Name = "itmUsers";
      this.itmUsers.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Control)));
      this.itmUsers.Size = new System.Drawing.Size(269, 26);
      this.itmUsers.Text = "&Пользователи";
      this.itmUsers.ToolTipText = "Пользователи";
      this.itmUsers.Click += new System.EventHandler(this.itmUsers_Click);
      // 
      // itmLanguage
      // 
      this.itmLanguage.Image = ((System.Drawing.Image)(resources.GetObject("itmLanguage.Image")));
      this.itmLanguage.ImageTransparentColor = System.Drawing.Color.White;
      this.itmLanguage.Name = "itmLanguage";
      this.itmLanguage.Size = new System.Drawing.Size(269, 26);
      this.itmLanguage.Text = "&Язык интерфейса";
      this.itmLanguage.ToolTipText = "Язык интерфейса";
      // 
      // itmSeparator2
      // 
      this.itmSeparator2.Name = "itmSeparator2";
      this.itmSeparator2.Size = new System.Drawing.Size(266, 6);
      // 
      // itmExit
      // 
      this.itmExit.Name = "itmExit";
      this.itmExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
      this.itmExit.Size = new System.Drawing.Size(269, 26);
      this.itmExit.Text = "&Выход";
      this.itmExit.ToolTipText = "Выход";
      this.itmExit.Click += new System.EventHandler(this.itmExit_Click);
      // 
      // itmDirectory
      // 
      this.itmDirectory.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmProtocol,
            this.itmCommChan,
            this.itmStorage});
      this.itmDirectory.Name = "itmDirectory";
      this.itmDirectory.Size = new System.Drawing.Size(106, 24);
      this.itmDirectory.Text = "Справочник";
      this.itmDirectory.ToolTipText = "Справочник";
      // 
      // itmProtocol
      // 
      this.itmProtocol.Image = ((System.Drawing.Image)(resources.GetObject("itmProtocol.Image")));
      this.itmProtocol.ImageTransparentColor = System.Drawing.Color.Teal;
      this.itmProtocol.Name = "itmProtocol";
      this.itmProtocol.Size = new System.Drawing.Size(221, 26);
      this.itmProtocol.Text = "&Протокол обмена";
      this.itmProtocol.ToolTipText = "Протокол обмена";
      this.itmProtocol.Click += new System.EventHandler(this.itmProtocol_Click);
      // 
      // itmCommChan
      // 
      this.itmCommChan.Image = ((System.Drawing.Image)(resources.GetObject("itmCommChan.Image")));
      this.itmCommChan.ImageTransparentColor = System.Drawing.Color.Teal;
      this.itmCommChan.Name = "itmCommChan";
      this.itmCommChan.Size = new System.Drawing.Size(221, 26);
      this.itmCommChan.Text = "&Канал связи";
      this.itmCommChan.ToolTipText = "Канал связи";
      this.itmCommChan.Click += new System.EventHandler(this.itmCommChan_Click);
      // 
      // itmStorage
      // 
      this.itmStorage.Image = ((System.Drawing.Image)(resources.GetObject("itmStorage.Image")));
      this.itmStorage.ImageTransparentColor = System.Drawing.Color.Teal;
      this.itmStorage.Name = "itmStorage";
      this.itmStorage.Size = new System.Drawing.Size(221, 26);
      this.itmStorage.Text = "&Хранилище данных";
      this.itmStorage.ToolTipText = "Хранилище данных";
      this.itmStorage.Click += new System.EventHandler(this.itmStorage_Click);
      // 
      // itmView
      // 
      this.itmView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmToolBar,
            this.itmStatusBar,
            this.itmPanels,
            this.itmMonitor,
            this.itmSeparator3,
            this.itmTileIcon,
            this.itmLargeIcon,
            this.itmSmallIcon,
            this.itmList,
            this.itmReport});
      this.itmView.Name = "itmView";
      this.itmView.Size = new System.Drawing.Size(47, 24);
      this.itmView.Text = "Вид";
      this.itmView.ToolTipText = "Вид";
      // 
      // itmToolBar
      // 
      this.itmToolBar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.itmToolBar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmToolBarShow,
            this.itmPathShow,
            this.itmSeparator4,
            this.itmButtonText,
            this.itmButtonHint});
      this.itmToolBar.Name = "itmToolBar";
      this.itmToolBar.Size = new System.Drawing.Size(239, 26);
      this.itmToolBar.Text = "Панели инструментов";
      this.itmToolBar.ToolTipText = "Панели инструментов";
      // 
      // itmToolBarShow
      // 
      this.itmToolBarShow.Checked = true;
      this.itmToolBarShow.CheckOnClick = true;
      this.itmToolBarShow.CheckState = System.Windows.Forms.CheckState.Checked;
      this.itmToolBarShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.itmToolBarShow.Name = "itmToolBarShow";
      this.itmToolBarShow.Size = new System.Drawing.Size(262, 26);
      this.itmToolBarShow.Text = "Обычные кнопки";
      this.itmToolBarShow.ToolTipText = "Обычные кнопки";
      this.itmToolBarShow.CheckStateChanged += new System.EventHandler(this.itmToolBarShow_CheckStateChanged);
      // 
      // itmPathShow
      // 
      this.itmPathShow.Checked = true;
      this.itmPathShow.CheckOnClick = true;
      this.itmPathShow.CheckState = System.Windows.Forms.CheckState.Checked;
      this.itmPathShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.itmPathShow.Name = "itmPathShow";
      this.itmPathShow.Size = new System.Drawing.Size(262, 26);
      this.itmPathShow.Text = "Строка пути";
      this.itmPathShow.ToolTipText = "Строка пути";
      this.itmPathShow.CheckStateChanged += new System.EventHandler(this.itmToolBarShow_CheckStateChanged);
      // 
      // itmSeparator4
      // 
      this.itmSeparator4.Name = "itmSeparator4";
      this.itmSeparator4.Size = new System.Drawing.Size(259, 6);
      // 
      // itmButtonText
      // 
      this.itmButtonText.Checked = true;
      this.itmButtonText.CheckOnClick = true;
      this.itmButtonText.CheckState = System.Windows.Forms.CheckState.Checked;
      this.itmButtonText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.itmButtonText.Name = "itmButtonText";
      this.itmButtonText.Size = new System.Drawing.Size(262, 26);
      this.itmButtonText.Text = "Подписи к кнопкам";
      this.itmButtonText.ToolTipText = "Подписи к кнопкам";
      this.itmButtonText.CheckStateChanged += new System.EventHandler(this.itmToolBarShow_CheckStateChanged);
      // 
      // itmButtonHint
      // 
      this.itmButtonHint.Checked = true;
      this.itmButtonHint.CheckOnClick = true;
      this.itmButtonHint.CheckState = System.Windows.Forms.CheckState.Checked;
      this.itmButtonHint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.itmButtonHint.Name = "itmButtonHint";
      this.itmButtonHint.Size = new System.Drawing.Size(262, 26);
      this.itmButtonHint.Text = "Динамические подсказки";
      this.itmButtonHint.ToolTipText = "Динамические подсказки";
      this.itmButtonHint.CheckStateChanged += new System.EventHandler(this.itmToolBarShow_CheckStateChanged);
      // 
      // itmStatusBar
      // 
      this.itmStatusBar.Checked = true;
      this.itmStatusBar.CheckOnClick = true;
      this.itmStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
      this.itmStatusBar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.itmStatusBar.Name = "itmStatusBar";
      this.itmStatusBar.Size = new System.Drawing.Size(239, 26);
      this.itmStatusBar.Text = "Строка состояния";
      this.itmStatusBar.ToolTipText = "Строка состояния";
      this.itmStatusBar.CheckStateChanged += new System.EventHandler(this.itmToolBarShow_CheckStateChanged);
      // 
      // itmPanels
      // 
      this.itmPanels.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.itmPanels.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmDeviceMode,
            this.itmNetworkMode,
            this.itmDeviceTable,
            this.itmSeparator5,
            this.itmDeviceParam,
            this.itmJournal});
      this.itmPanels.Name = "itmPanels";
      this.itmPanels.Size = new System.Drawing.Size(239, 26);
      this.itmPanels.Text = "Панели обозревателя";
      this.itmPanels.ToolTipText = "Панели обозревателя";
      // 
      // itmDeviceMode
      // 
      this.itmDeviceMode.Name = "itmDeviceMode";
      this.itmDeviceMode.Size = new System.Drawing.Size(237, 26);
      this.itmDeviceMode.Text = "Устройство";
      this.itmDeviceMode.ToolTipText = "Устройства";
      this.itmDeviceMode.Click += new System.EventHandler(this.itmExchangeMode_Click);
      // 
      // itmNetworkMode
      // 
      this.itmNetworkMode.Name = "itmNetworkMode";
      this.itmNetworkMode.Size = new System.Drawing.Size(237, 26);
      this.itmNetworkMode.Text = "Сеть";
      this.itmNetworkMode.ToolTipText = "Сеть";
      this.itmNetworkMode.Click += new System.EventHandler(this.itmExchangeMode_Click);
      // 
      // itmDeviceTable
      // 
      this.itmDeviceTable.Name = "itmDeviceTable";
      this.itmDeviceTable.Size = new System.Drawing.Size(237, 26);
      this.itmDeviceTable.Text = "Таблица устройств";
      this.itmDeviceTable.Click += new System.EventHandler(this.itmExchangeMode_Click);
      // 
      // itmSeparator5
      // 
      this.itmSeparator5.Name = "itmSeparator5";
      this.itmSeparator5.Size = new System.Drawing.Size(234, 6);
      // 
      // itmDeviceParam
      // 
      this.itmDeviceParam.Name = "itmDeviceParam";
      this.itmDeviceParam.Size = new System.Drawing.Size(237, 26);
      this.itmDeviceParam.Text = "Параметры устройств";
      this.itmDeviceParam.ToolTipText = "Устройства";
      this.itmDeviceParam.Click += new System.EventHandler(this.itmDeviceParam_Click);
      // 
      // itmJournal
      // 
      this.itmJournal.Name = "itmJournal";
      this.itmJournal.Size = new System.Drawing.Size(237, 26);
      this.itmJournal.Text = "Журнал событий";
      this.itmJournal.ToolTipText = "Журнал событий";
      this.itmJournal.Click += new System.EventHandler(this.itmDeviceParam_Click);
      // 
      // itmMonitor
      // 
      this.itmMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.itmMonitor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmMonitorNone,
            this.itmMonitorRight,
            this.itmMonitorBottom,
            this.itmMonotorSeparator1,
            this.itmMonitorSave,
            this.itmMonitorClear,
            this.itmMonotorSeparator2,
            this.itmMonitorFilter,
            this.itmMonotorSeparator3,
            this.itmMonitorSetting});
      this.itmMonitor.Name = "itmMonitor";
      this.itmMonitor.Size = new System.Drawing.Size(239, 26);
      this.itmMonitor.Text = "Монитор обмена";
      // 
      // itmMonitorNone
      // 
      this.itmMonitorNone.Name = "itmMonitorNone";
      this.itmMonitorNone.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Alt)));
      this.itmMonitorNone.Size = new System.Drawing.Size(255, 26);
      this.itmMonitorNone.Tag = "";
      this.itmMonitorNone.Text = "Отсутствует";
      this.itmMonitorNone.ToolTipText = "Отсутствует";
      this.itmMonitorNone.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // itmMonitorRight
      // 
      this.itmMonitorRight.Name = "itmMonitorRight";
      this.itmMonitorRight.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F10 | System.Windows.Forms.Keys.Alt)));
      this.itmMonitorRight.Size = new System.Drawing.Size(255, 26);
      this.itmMonitorRight.Text = "Окно справа";
      this.itmMonitorRight.ToolTipText = "Окно справа";
      this.itmMonitorRight.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // itmMonitorBottom
      // 
      this.itmMonitorBottom.Name = "itmMonitorBottom";
      this.itmMonitorBottom.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F11 | System.Windows.Forms.Keys.Alt)));
      this.itmMonitorBottom.Size = new System.Drawing.Size(255, 26);
      this.itmMonitorBottom.Text = "Окно снизу";
      this.itmMonitorBottom.ToolTipText = "Окно снизу";
      this.itmMonitorBottom.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // itmMonotorSeparator1
      // 
      this.itmMonotorSeparator1.Name = "itmMonotorSeparator1";
      this.itmMonotorSeparator1.Size = new System.Drawing.Size(252, 6);
      // 
      // itmMonitorSave
      // 
      this.itmMonitorSave.Name = "itmMonitorSave";
      this.itmMonitorSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
      this.itmMonitorSave.Size = new System.Drawing.Size(255, 26);
      this.itmMonitorSave.Text = "Сохранить в файл";
      this.itmMonitorSave.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // itmMonitorClear
      // 
      this.itmMonitorClear.Name = "itmMonitorClear";
      this.itmMonitorClear.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
      this.itmMonitorClear.Size = new System.Drawing.Size(255, 26);
      this.itmMonitorClear.Text = "Очистить";
      this.itmMonitorClear.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // itmMonotorSeparator2
      // 
      this.itmMonotorSeparator2.Name = "itmMonotorSeparator2";
      this.itmMonotorSeparator2.Size = new System.Drawing.Size(252, 6);
      // 
      // itmMonitorFilter
      // 
      this.itmMonitorFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmMonitorDeviceActions,
            this.itmMonitorProtocolActions,
            this.itmMonitorCommActions,
            this.itmMonitorStorageActions});
      this.itmMonitorFilter.Name = "itmMonitorFilter";
      this.itmMonitorFilter.Size = new System.Drawing.Size(255, 26);
      this.itmMonitorFilter.Text = "Фильтр";
      // 
      // itmMonitorDeviceActions
      // 
      this.itmMonitorDeviceActions.Name = "itmMonitorDeviceActions";
      this.itmMonitorDeviceActions.Size = new System.Drawing.Size(354, 26);
      this.itmMonitorDeviceActions.Text = "События модулей устройств";
      this.itmMonitorDeviceActions.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // itmMonitorProtocolActions
      // 
      this.itmMonitorProtocolActions.Name = "itmMonitorProtocolActions";
      this.itmMonitorProtocolActions.Size = new System.Drawing.Size(354, 26);
      this.itmMonitorProtocolActions.Text = "События модулей протоколов обмена";
      this.itmMonitorProtocolActions.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // itmMonitorCommActions
      // 
      this.itmMonitorCommActions.Name = "itmMonitorCommActions";
      this.itmMonitorCommActions.Size = new System.Drawing.Size(354, 26);
      this.itmMonitorCommActions.Text = "События модулей каналов связи";
      this.itmMonitorCommActions.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // itmMonitorStorageActions
      // 
      this.itmMonitorStorageActions.Name = "itmMonitorStorageActions";
      this.itmMonitorStorageActions.Size = new System.Drawing.Size(354, 26);
      this.itmMonitorStorageActions.Text = "События модулей хранилищ данных";
      this.itmMonitorStorageActions.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // itmMonotorSeparator3
      // 
      this.itmMonotorSeparator3.Name = "itmMonotorSeparator3";
      this.itmMonotorSeparator3.Size = new System.Drawing.Size(252, 6);
      // 
      // itmMonitorSetting
      // 
      this.itmMonitorSetting.Name = "itmMonitorSetting";
      this.itmMonitorSetting.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Alt)));
      this.itmMonitorSetting.Size = new System.Drawing.Size(255, 26);
      this.itmMonitorSetting.Text = "Настройки";
      this.itmMonitorSetting.Click += new System.EventHandler(this.itmMonitor_Click);
      // 
      // itmSeparator3
      // 
      this.itmSeparator3.Name = "itmSeparator3";
      this.itmSeparator3.Size = new System.Drawing.Size(236, 6);
      // 
      // itmTileIcon
      // 
      this.itmTileIcon.Checked = true;
      this.itmTileIcon.CheckState = System.Windows.Forms.CheckState.Checked;
      this.itmTileIcon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.itmTileIcon.Name = "itmTileIcon";
      this.itmTileIcon.Size = new System.Drawing.Size(239, 26);
      this.itmTileIcon.Text = "Плитка";
      this.itmTileIcon.ToolTipText = "Плитка";
      this.itmTileIcon.Click += new System.EventHandler(this.itmTileIcon_Click);
      // 
      // itmLargeIcon
      // 
      this.itmLargeIcon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.itmLargeIcon.Name = "itmLargeIcon";
      this.itmLargeIcon.Size = new System.Drawing.Size(239, 26);
      this.itmLargeIcon.Text = "Крупные значки";
      this.itmLargeIcon.ToolTipText = "Крупные значки";
      this.itmLargeIcon.Click += new System.EventHandler(this.itmTileIcon_Click);
      // 
      // itmSmallIcon
      // 
      this.itmSmallIcon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.itmSmallIcon.Name = "itmSmallIcon";
      this.itmSmallIcon.Size = new System.Drawing.Size(239, 26);
      this.itmSmallIcon.Text = "Мелкие значки";
      this.itmSmallIcon.ToolTipText = "Мелкие значки";
      this.itmSmallIcon.Click += new System.EventHandler(this.itmTileIcon_Click);
      // 
      // itmList
      // 
      this.itmList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.itmList.Name = "itmList";
      this.itmList.Size = new System.Drawing.Size(239, 26);
      this.itmList.Text = "Список";
      this.itmList.ToolTipText = "Список";
      this.itmList.Click += new System.EventHandler(this.itmTileIcon_Click);
      // 
      // itmReport
      // 
      this.itmReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.itmReport.Name = "itmReport";
      this.itmReport.Size = new System.Drawing.Size(239, 26);
      this.itmReport.Text = "Таблица";
      this.itmReport.ToolTipText = "Таблица";
      this.itmReport.Click += new System.EventHandler(this.itmTileIcon_Click);
      // 
      // itmMove
      // 
      this.itmMove.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmBack,
            this.itmForward,
            this.itmUp});
      this.itmMove.Name = "itmMove";
      this.itmMove.Size = new System.Drawing.Size(81, 24);
      this.itmMove.Text = "Переход";
      this.itmMove.ToolTipText = "Переход";
      // 
      // itmBack
      // 
      this.itmBack.Image = ((System.Drawing.Image)(resources.GetObject("itmBack.Image")));
      this.itmBack.ImageTransparentColor = System.Drawing.Color.Red;
      this.itmBack.Name = "itmBack";
      this.itmBack.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Alt)));
      this.itmBack.Size = new System.Drawing.Size(305, 26);
      this.itmBack.Tag = "0";
      this.itmBack.Text = "Н&азад";
      this.itmBack.ToolTipText = "Назад";
      this.itmBack.Click += new System.EventHandler(this.itmBack_Click);
      // 
      // itmForward
      // 
      this.itmForward.Image = ((System.Drawing.Image)(resources.GetObject("itmForward.Image")));
      this.itmForward.ImageTransparentColor = System.Drawing.Color.Red;
      this.itmForward.Name = "itmForward";
      this.itmForward.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt)));
      this.itmForward.Size = new System.Drawing.Size(305, 26);
      this.itmForward.Tag = "0";
      this.itmForward.Text = "&Вперед";
      this.itmForward.ToolTipText = "Вперед";
      this.itmForward.Click += new System.EventHandler(this.itmForward_Click);
      // 
      // itmUp
      // 
      this.itmUp.Image = ((System.Drawing.Image)(resources.GetObject("itmUp.Image")));
      this.itmUp.ImageTransparentColor = System.Drawing.Color.Teal;
      this.itmUp.Name = "itmUp";
      this.itmUp.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
      this.itmUp.Size = new System.Drawing.Size(305, 26);
      this.itmUp.Text = "На один &уровень вверх";
      this.itmUp.ToolTipText = "На один уровень вверх";
      this.itmUp.Click += new System.EventHandler(this.itmUp_Click);
      // 
      // itmInfo
      // 
      this.itmInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmAbout,
            this.itmSeparator6,
            this.itmHelp});
      this.itmInfo.Name = "itmInfo";
      this.itmInfo.Size = new System.Drawing.Size(28, 24);
      this.itmInfo.Text = "?";
      this.itmInfo.ToolTipText = "Информация";
      // 
      // itmAbout
      // 
      this.itmAbout.Image = ((System.Drawing.Image)(resources.GetObject("itmAbout.Image")));
      this.itmAbout.ImageTransparentColor = System.Drawing.Color.Teal;
      this.itmAbout.Name = "itmAbout";
      this.itmAbout.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)));
      this.itmAbout.Size = new System.Drawing.Size(234, 26);
      this.itmAbout.Text = "&О программе...";
      this.itmAbout.ToolTipText = "О программе...";
      this.itmAbout.Click += new System.EventHandler(this.itmAbout_Click);
      // 
      // itmSeparator6
      // 
      this.itmSeparator6.Name = "itmSeparator6";
      this.itmSeparator6.Size = new System.Drawing.Size(231, 6);
      // 
      // itmHelp
      // 
      this.itmHelp.Image = ((System.Drawing.Image)(resources.GetObject("itmHelp.Image")));
      this.itmHelp.ImageTransparentColor = System.Drawing.Color.Teal;
      this.itmHelp.Name = "itmHelp";
      this.itmHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
      this.itmHelp.Size = new System.Drawing.Size(234, 26);
      this.itmHelp.Text = "Справка";
      this.itmHelp.ToolTipText = "Справка";
      this.itmHelp.Click += new System.EventHandler(this.itmHelp_Click);
      // 
      // tsMain
      // 
      this.tsMain.BackColor = System.Drawing.SystemColors.Control;
      this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsMain.ImageScalingSize = new System.Drawing.Size(24, 24);
      this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBack,
            this.tsbForward,
            this.tsbUp,
            this.tssMain1,
            this.tsbDeviceMode,
            this.tsbNetworkMode,
            this.tssMain2,
            this.tsbProtocol,
            this.tsbCommChan,
            this.tsbStorage,
            this.tssMain3,
            this.tsbProperty,
            this.tssMain4,
            this.tsbUsers,
            this.tsbLanguage,
            this.tssMain5,
            this.tsbView,
            this.tssMain6,
            this.tsbDeviceTable,
            this.tssMain7,
            this.tsDDB_Configuration});
      this.tsMain.Location = new System.Drawing.Point(0, 28);
      this.tsMain.Name = "tsMain";
      this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.tsMain.Size = new System.Drawing.Size(1119, 51);
      this.tsMain.TabIndex = 6;
      // 
      // tsbBack
      // 
      this.tsbBack.Image = ((System.Drawing.Image)(resources.GetObject("tsbBack.Image")));
      this.tsbBack.ImageTransparentColor = System.Drawing.Color.Red;
      this.tsbBack.Name = "tsbBack";
      this.tsbBack.Size = new System.Drawing.Size(70, 48);
      this.tsbBack.Tag = "-2";
      this.tsbBack.Text = "Назад";
      this.tsbBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbBack.ButtonClick += new System.EventHandler(this.itmBack_Click);
      // 
      // tsbForward
      // 
      this.tsbForward.Image = ((System.Drawing.Image)(resources.GetObject("tsbForward.Image")));
      this.tsbForward.ImageTransparentColor = System.Drawing.Color.Red;
      this.tsbForward.Name = "tsbForward";
      this.tsbForward.Size = new System.Drawing.Size(79, 48);
      this.tsbForward.Tag = "-2";
      this.tsbForward.Text = "Вперед";
      this.tsbForward.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbForward.ButtonClick += new System.EventHandler(this.itmForward_Click);
      // 
      // tssMain1
      // 
      this.tssMain1.Name = "tssMain1";
      this.tssMain1.Size = new System.Drawing.Size(6, 51);
      // 
      // tsbDeviceMode
      // 
      this.tsbDeviceMode.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeviceMode.Image")));
      this.tsbDeviceMode.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbDeviceMode.Name = "tsbDeviceMode";
      this.tsbDeviceMode.Size = new System.Drawing.Size(92, 48);
      this.tsbDeviceMode.Text = "Устройство";
      this.tsbDeviceMode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbDeviceMode.ToolTipText = "Устройства";
      this.tsbDeviceMode.Click += new System.EventHandler(this.itmExchangeMode_Click);
      // 
      // tsbNetworkMode
      // 
      this.tsbNetworkMode.Image = ((System.Drawing.Image)(resources.GetObject("tsbNetworkMode.Image")));
      this.tsbNetworkMode.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbNetworkMode.Name = "tsbNetworkMode";
      this.tsbNetworkMode.Size = new System.Drawing.Size(44, 48);
      this.tsbNetworkMode.Text = "Сеть";
      this.tsbNetworkMode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbNetworkMode.ToolTipText = "Сеть устройств";
      this.tsbNetworkMode.Click += new System.EventHandler(this.itmExchangeMode_Click);
      // 
      // tssMain2
      // 
      this.tssMain2.Name = "tssMain2";
      this.tssMain2.Size = new System.Drawing.Size(6, 51);
      // 
      // tsbProtocol
      // 
      this.tsbProtocol.Image = ((System.Drawing.Image)(resources.GetObject("tsbProtocol.Image")));
      this.tsbProtocol.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbProtocol.Name = "tsbProtocol";
      this.tsbProtocol.Size = new System.Drawing.Size(81, 48);
      this.tsbProtocol.Text = "Протокол";
      this.tsbProtocol.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbProtocol.ToolTipText = "Протокол обмена";
      this.tsbProtocol.Click += new System.EventHandler(this.itmProtocol_Click);
      // 
      // tsbCommChan
      // 
      this.tsbCommChan.Image = ((System.Drawing.Image)(resources.GetObject("tsbCommChan.Image")));
      this.tsbCommChan.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbCommChan.Name = "tsbCommChan";
      this.tsbCommChan.Size = new System.Drawing.Size(98, 48);
      this.tsbCommChan.Text = "Канал связи";
      this.tsbCommChan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbCommChan.Click += new System.EventHandler(this.itmCommChan_Click);
      // 
      // tsbStorage
      // 
      this.tsbStorage.Image = ((System.Drawing.Image)(resources.GetObject("tsbStorage.Image")));
      this.tsbStorage.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbStorage.Name = "tsbStorage";
      this.tsbStorage.Size = new System.Drawing.Size(94, 48);
      this.tsbStorage.Text = "Хранилище";
      this.tsbStorage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbStorage.ToolTipText = "Хранилище данных";
      this.tsbStorage.Click += new System.EventHandler(this.itmStorage_Click);
      // 
      // tssMain3
      // 
      this.tssMain3.Name = "tssMain3";
      this.tssMain3.Size = new System.Drawing.Size(6, 51);
      // 
      // tsbProperty
      // 
      this.tsbProperty.Image = ((System.Drawing.Image)(resources.GetObject("tsbProperty.Image")));
      this.tsbProperty.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbProperty.Name = "tsbProperty";
      this.tsbProperty.Size = new System.Drawing.Size(77, 48);
      this.tsbProperty.Text = "Свойства";
      this.tsbProperty.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbProperty.ToolTipText = "Свойства";
      this.tsbProperty.Click += new System.EventHandler(this.itmProperty_Click);
      // 
      // tssMain4
      // 
      this.tssMain4.Name = "tssMain4";
      this.tssMain4.Size = new System.Drawing.Size(6, 51);
      // 
      // tsbUsers
      // 
      this.tsbUsers.Image = ((System.Drawing.Image)(resources.GetObject("tsbUsers.Image")));
      this.tsbUsers.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbUsers.Name = "tsbUsers";
      this.tsbUsers.Size = new System.Drawing.Size(112, 48);
      this.tsbUsers.Text = "Пользователи";
      this.tsbUsers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbUsers.Click += new System.EventHandler(this.itmUsers_Click);
      // 
      // tsbLanguage
      // 
      this.tsbLanguage.Image = ((System.Drawing.Image)(resources.GetObject("tsbLanguage.Image")));
      this.tsbLanguage.ImageTransparentColor = System.Drawing.Color.White;
      this.tsbLanguage.Name = "tsbLanguage";
      this.tsbLanguage.Size = new System.Drawing.Size(57, 48);
      this.tsbLanguage.Text = "Язык";
      this.tsbLanguage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbLanguage.ToolTipText = "Язык интерфейса";
      // 
      // tssMain5
      // 
      this.tssMain5.Name = "tssMain5";
      this.tssMain5.Size = new System.Drawing.Size(6, 51);
      // 
      // tsbView
      // 
      this.tsbView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTileIcon,
            this.btnLargeIcon,
            this.btnSmallIcon,
            this.btnList,
            this.btnReport});
      this.tsbView.Image = ((System.Drawing.Image)(resources.GetObject("tsbView.Image")));
      this.tsbView.ImageTransparentColor = System.Drawing.Color.Red;
      this.tsbView.Name = "tsbView";
      this.tsbView.Size = new System.Drawing.Size(49, 48);
      this.tsbView.Text = "Вид";
      this.tsbView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      // 
      // btnTileIcon
      // 
      this.btnTileIcon.Checked = true;
      this.btnTileIcon.CheckState = System.Windows.Forms.CheckState.Checked;
      this.btnTileIcon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.btnTileIcon.Name = "btnTileIcon";
      this.btnTileIcon.Size = new System.Drawing.Size(198, 26);
      this.btnTileIcon.Text = "Плитка";
      this.btnTileIcon.ToolTipText = "Плитка";
      this.btnTileIcon.Click += new System.EventHandler(this.itmTileIcon_Click);
      // 
      // btnLargeIcon
      // 
      this.btnLargeIcon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.btnLargeIcon.Name = "btnLargeIcon";
      this.btnLargeIcon.Size = new System.Drawing.Size(198, 26);
      this.btnLargeIcon.Text = "Крупные значки";
      this.btnLargeIcon.ToolTipText = "Крупные значки";
      this.btnLargeIcon.Click += new System.EventHandler(this.itmTileIcon_Click);
      // 
      // btnSmallIcon
      // 
      this.btnSmallIcon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.btnSmallIcon.Name = "btnSmallIcon";
      this.btnSmallIcon.Size = new System.Drawing.Size(198, 26);
      this.btnSmallIcon.Text = "Мелкие значки";
      this.btnSmallIcon.ToolTipText = "Мелкие значки";
      this.btnSmallIcon.Click += new System.EventHandler(this.itmTileIcon_Click);
      // 
      // btnList
      // 
      this.btnList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.btnList.Name = "btnList";
      this.btnList.Size = new System.Drawing.Size(198, 26);
      this.btnList.Text = "Список";
      this.btnList.ToolTipText = "Список";
      this.btnList.Click += new System.EventHandler(this.itmTileIcon_Click);
      // 
      // btnReport
      // 
      this.btnReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.btnReport.Name = "btnReport";
      this.btnReport.Size = new System.Drawing.Size(198, 26);
      this.btnReport.Text = "Таблица";
      this.btnReport.ToolTipText = "Таблица";
      this.btnReport.Click += new System.EventHandler(this.itmTileIcon_Click);
      // 
      // tssMain6
      // 
      this.tssMain6.Name = "tssMain6";
      this.tssMain6.Size = new System.Drawing.Size(6, 51);
      // 
      // tsbDeviceTable
      // 
      this.tsbDeviceTable.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeviceTable.Image")));
      this.tsbDeviceTable.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.tsbDeviceTable.Name = "tsbDeviceTable";
      this.tsbDeviceTable.Size = new System.Drawing.Size(144, 48);
      this.tsbDeviceTable.Text = "Таблица устройств";
      this.tsbDeviceTable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsbDeviceTable.Click += new System.EventHandler(this.tsbDeviceTable_Click);
      // 
      // tssMain7
      // 
      this.tssMain7.Name = "tssMain7";
      this.tssMain7.Size = new System.Drawing.Size(6, 51);
      // 
      // tsDDB_Configuration
      // 
      this.tsDDB_Configuration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReadCfgFromDevToXML,
            this.btnWriteCfgToDevFromXML,
            this.btnReadCfgFromDev,
            this.btnWriteCfgToDev,
            this.btnOpenCfgFromXML,
            this.btnWriteCfgToXML});
      this.tsDDB_Configuration.Image = ((System.Drawing.Image)(resources.GetObject("tsDDB_Configuration.Image")));
      this.tsDDB_Configuration.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsDDB_Configuration.Name = "tsDDB_Configuration";
      this.tsDDB_Configuration.Size = new System.Drawing.Size(125, 48);
      this.tsDDB_Configuration.Text = "Конфигурация";
      this.tsDDB_Configuration.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsDDB_Configuration.Visible = false;
      // 
      // btnReadCfgFromDevToXML
      // 
      this.btnReadCfgFromDevToXML.Name = "btnReadCfgFromDevToXML";
      this.btnReadCfgFromDevToXML.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
      this.btnReadCfgFromDevToXML.Size = new System.Drawing.Size(468, 26);
      this.btnReadCfgFromDevToXML.Text = "Чтение из устройства с сохранением в XML";
      this.btnReadCfgFromDevToXML.Click += new System.EventHandler(this.btnReadCfgFromDevToXML_Click);
      // 
      // btnWriteCfgToDevFromXML
      // 
      this.btnWriteCfgToDevFromXML.Name = "btnWriteCfgToDevFromXML";
      this.btnWriteCfgToDevFromXML.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
      this.btnWriteCfgToDevFromXML.Size = new System.Drawing.Size(468, 26);
      this.btnWriteCfgToDevFromXML.Text = "Запись в устройство из XML";
      this.btnWriteCfgToDevFromXML.Click += new System.EventHandler(this.btnWriteCfgToDevFromXML_Click);
      // 
      // btnReadCfgFromDev
      // 
      this.btnReadCfgFromDev.Name = "btnReadCfgFromDev";
      this.btnReadCfgFromDev.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Alt))));
      this.btnReadCfgFromDev.Size = new System.Drawing.Size(468, 26);
      this.btnReadCfgFromDev.Text = "Чтение из устройства";
      this.btnReadCfgFromDev.Click += new System.EventHandler(this.btnReadCfgFromDev_Click);
      // 
      // btnWriteCfgToDev
      // 
      this.btnWriteCfgToDev.Name = "btnWriteCfgToDev";
      this.btnWriteCfgToDev.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Alt))));
      this.btnWriteCfgToDev.Size = new System.Drawing.Size(468, 26);
      this.btnWriteCfgToDev.Text = "Запись в устройство";
      this.btnWriteCfgToDev.Click += new System.EventHandler(this.btnWriteCfgToDev_Click);
      // 
      // btnOpenCfgFromXML
      // 
      this.btnOpenCfgFromXML.Name = "btnOpenCfgFromXML";
      this.btnOpenCfgFromXML.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
      this.btnOpenCfgFromXML.Size = new System.Drawing.Size(468, 26);
      this.btnOpenCfgFromXML.Text = "Открытие из файла XML";
      this.btnOpenCfgFromXML.Click += new System.EventHandler(this.btnOpenCfgFromXML_Click);
      // 
      // btnWriteCfgToXML
      // 
      this.btnWriteCfgToXML.Name = "btnWriteCfgToXML";
      this.btnWriteCfgToXML.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
      this.btnWriteCfgToXML.Size = new System.Drawing.Size(468, 26);
      this.btnWriteCfgToXML.Text = "Сохранение в файл XML";
      this.btnWriteCfgToXML.Click += new System.EventHandler(this.btnWriteCfgToXML_Click);
      // 
      // notifyIcon
      // 
      this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
      this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
      this.notifyIcon.Text = "AdminTools";
      this.notifyIcon.Visible = true;
      // 
      // tsPath
      // 
      this.tsPath.BackColor = System.Drawing.SystemColors.Control;
      this.tsPath.CanOverflow = false;
      this.tsPath.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsPath.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.tsPath.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbPath,
            this.tbPath,
            this.tsbMove});
      this.tsPath.Location = new System.Drawing.Point(0, 79);
      this.tsPath.Name = "tsPath";
      this.tsPath.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.tsPath.Size = new System.Drawing.Size(1119, 27);
      this.tsPath.TabIndex = 10;
      this.tsPath.TabStop = true;
      this.tsPath.Text = "tsPath";
      // 
      // lbPath
      // 
      this.lbPath.Name = "lbPath";
      this.lbPath.Size = new System.Drawing.Size(44, 24);
      this.lbPath.Text = "Путь:";
      // 
      // tbPath
      // 
      this.tbPath.AutoSize = false;
      this.tbPath.Name = "tbPath";
      this.tbPath.Size = new System.Drawing.Size(679, 21);
      this.tbPath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPath_KeyPress);
      // 
      // tsbMove
      // 
      this.tsbMove.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbMove.Image = ((System.Drawing.Image)(resources.GetObject("tsbMove.Image")));
      this.tsbMove.ImageTransparentColor = System.Drawing.Color.Red;
      this.tsbMove.Name = "tsbMove";
      this.tsbMove.Size = new System.Drawing.Size(93, 24);
      this.tsbMove.Text = "Переход";
      this.tsbMove.Click += new System.EventHandler(this.tsbMove_Click);
      // 
      // imgActions
      // 
      this.imgActions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgActions.ImageStream")));
      this.imgActions.TransparentColor = System.Drawing.Color.Teal;
      this.imgActions.Images.SetKeyName(0, "");
      this.imgActions.Images.SetKeyName(1, "");
      this.imgActions.Images.SetKeyName(2, "");
      this.imgActions.Images.SetKeyName(3, "");
      this.imgActions.Images.SetKeyName(4, "");
      this.imgActions.Images.SetKeyName(5, "");
      this.imgActions.Images.SetKeyName(6, "");
      this.imgActions.Images.SetKeyName(7, "");
      this.imgActions.Images.SetKeyName(8, "");
      this.imgActions.Images.SetKeyName(9, "");
      this.imgActions.Images.SetKeyName(10, "");
      this.imgActions.Images.SetKeyName(11, "");
      this.imgActions.Images.SetKeyName(12, "View1.bmp");
      this.imgActions.Images.SetKeyName(13, "Printer.bmp");
      this.imgActions.Images.SetKeyName(14, "Microsoft-Excel.bmp");
      // 
      // openFileDialog
      // 
      this.openFileDialog.DefaultExt = "*.dss";
      this.openFileDialog.Filter = "Файлы конфигурации (*.dss)|*.dss";
      this.openFileDialog.RestoreDirectory = true;
      // 
      // saveFileDialog
      // 
      this.saveFileDialog.DefaultExt = "*.dss";
      this.saveFileDialog.Filter = "Файлы конфигурации (*.dss)|*.dss";
      this.saveFileDialog.RestoreDirectory = true;
      // 
      // imgDefaultType
      // 
      this.imgDefaultType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgDefaultType.ImageStream")));
      this.imgDefaultType.TransparentColor = System.Drawing.Color.Transparent;
      this.imgDefaultType.Images.SetKeyName(0, "None.bmp");
      // 
      // MonitorTimer
      // 
      this.MonitorTimer.Interval = 200;
      this.MonitorTimer.Tick += new System.EventHandler(this.MonitorTimer_Tick);
      // 
      // helpProvider
      // 
      this.helpProvider.HelpNamespace = "D:\\Projects\\AdminTools\\trunk\\release\\x86\\AdminTools.chm";
      // 
      // SaveFileDialog1
      // 
      this.SaveFileDialog1.DefaultExt = "*.db";
      this.SaveFileDialog1.Filter = "Файл БД Sqlite (*.db)|*.db";
      this.SaveFileDialog1.RestoreDirectory = true;
      // 
      // ContextMenuTvNode
      // 
      this.ContextMenuTvNode.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.ContextMenuTvNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miExcelExport});
      this.ContextMenuTvNode.Name = "ContextMenuTvNode";
      this.ContextMenuTvNode.Size = new System.Drawing.Size(177, 30);
      // 
      // miExcelExport
      // 
      this.miExcelExport.Image = global::AdminTools.Properties.Resources.ExcelBox128;
      this.miExcelExport.Name = "miExcelExport";
      this.miExcelExport.Size = new System.Drawing.Size(176, 26);
      this.miExcelExport.Text = "miExcelExport";
      this.miExcelExport.Click += new System.EventHandler(this.miExcelExport_Click);
      // 
      // fMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1119, 703);
      this.Controls.Add(this.scMain);
      this.Controls.Add(this.tsPath);
      this.Controls.Add(this.tsMain);
      this.Controls.Add(this.msMain);
      this.Controls.Add(this.ssMain);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "fMain";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "AdminTools";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fMain_FormClosed);
      this.Load += new System.EventHandler(this.fMain_Load);
      this.Shown += new System.EventHandler(this.fMain_Shown);
      this.SizeChanged += new System.EventHandler(this.fMain_SizeChanged);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.fMain_HelpRequested);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fMain_KeyDown);
      this.Resize += new System.EventHandler(this.fMain_Resize);
      this.scMain.Panel1.ResumeLayout(false);
      this.scMain.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
      this.scMain.ResumeLayout(false);
      this.scTree.Panel1.ResumeLayout(false);
      this.scTree.Panel1.PerformLayout();
      this.scTree.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.scTree)).EndInit();
      this.scTree.ResumeLayout(false);
      this.tsDevice.ResumeLayout(false);
      this.tsDevice.PerformLayout();
      this.cmReport.ResumeLayout(false);
      this.scWindow.Panel1.ResumeLayout(false);
      this.scWindow.Panel2.ResumeLayout(false);
      this.scWindow.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.scWindow)).EndInit();
      this.scWindow.ResumeLayout(false);
      this.pnlWorkArea.ResumeLayout(false);
      this.pnlWorkArea.PerformLayout();
      this.cmActionAlign.ResumeLayout(false);
      this.scDevice.Panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.scDevice)).EndInit();
      this.scDevice.ResumeLayout(false);
      this.cmMonitor.ResumeLayout(false);
      this.tsMonitor.ResumeLayout(false);
      this.tsMonitor.PerformLayout();
      this.cmNetwork.ResumeLayout(false);
      this.ssMain.ResumeLayout(false);
      this.ssMain.PerformLayout();
      this.msMain.ResumeLayout(false);
      this.msMain.PerformLayout();
      this.tsMain.ResumeLayout(false);
      this.tsMain.PerformLayout();
      this.tsPath.ResumeLayout(false);
      this.tsPath.PerformLayout();
      this.ContextMenuTvNode.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    
  }

}
