namespace AdminTools
{
    partial class fReport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fReport));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("tvDevice");
            this.imgState = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.cmDevice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itmProtocol = new System.Windows.Forms.ToolStripMenuItem();
            this.itmCommChan = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.itmSetDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.itmSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.itmUnSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.itmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.itmUnSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSelectRevert = new System.Windows.Forms.ToolStripMenuItem();
            this.imgTree16 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.cmObjects = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itmNewObject = new System.Windows.Forms.ToolStripMenuItem();
            this.itmObjectsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.itmDeleteObject = new System.Windows.Forms.ToolStripMenuItem();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.tvObjects = new System.Windows.Forms.TreeView();
            this.pnlDevice = new System.Windows.Forms.Panel();
            this.tbObjectCaption = new System.Windows.Forms.TextBox();
            this.nudSessionTimeOut = new System.Windows.Forms.NumericUpDown();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.tbObjectIdentifier = new System.Windows.Forms.TextBox();
            this.nudObjectAddress = new System.Windows.Forms.NumericUpDown();
            this.tbUserPass = new System.Windows.Forms.TextBox();
            this.nudComputerAddress = new System.Windows.Forms.NumericUpDown();
            this.lbObjectCaption = new System.Windows.Forms.Label();
            this.lbObjectAddress = new System.Windows.Forms.Label();
            this.lbObjectIdentifier = new System.Windows.Forms.Label();
            this.lbComputerAddress = new System.Windows.Forms.Label();
            this.lbUserName = new System.Windows.Forms.Label();
            this.lbUserPass = new System.Windows.Forms.Label();
            this.lbSessionTimeout = new System.Windows.Forms.Label();
            this.scHorizontal = new System.Windows.Forms.SplitContainer();
            this.lvDevice = new System.Windows.Forms.ListView();
            this.chDevice = new System.Windows.Forms.ColumnHeader();
            this.chProtocol = new System.Windows.Forms.ColumnHeader();
            this.chCommChan = new System.Windows.Forms.ColumnHeader();
            this.pnlDeviceAddress = new System.Windows.Forms.Panel();
            this.nudLastDeviceAddress = new System.Windows.Forms.NumericUpDown();
            this.lbLastDeviceAddress = new System.Windows.Forms.Label();
            this.nudFirstDeviceAddress = new System.Windows.Forms.NumericUpDown();
            this.lbFirstDeviceAddress = new System.Windows.Forms.Label();
            this.lvReport = new System.Windows.Forms.ListView();
            this.tvDevice = new System.Windows.Forms.TreeView();
            this.pnlViewerButton = new System.Windows.Forms.Panel();
            this.btnClose1 = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.pnlReportButton = new System.Windows.Forms.Panel();
            this.btnObject = new System.Windows.Forms.Button();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.plScanNet = new System.Windows.Forms.Panel();
            this.cmDevice.SuspendLayout();
            this.cmObjects.SuspendLayout();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.pnlDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSessionTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudObjectAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudComputerAddress)).BeginInit();
            this.scHorizontal.Panel1.SuspendLayout();
            this.scHorizontal.Panel2.SuspendLayout();
            this.scHorizontal.SuspendLayout();
            this.pnlDeviceAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLastDeviceAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstDeviceAddress)).BeginInit();
            this.pnlViewerButton.SuspendLayout();
            this.pnlReportButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgState
            // 
            this.imgState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgState.ImageStream")));
            this.imgState.TransparentColor = System.Drawing.Color.Teal;
            this.imgState.Images.SetKeyName(0, "Network16.bmp");
            this.imgState.Images.SetKeyName(1, "Object16.bmp");
            this.imgState.Images.SetKeyName(2, "StatusNot_16.bmp");
            this.imgState.Images.SetKeyName(3, "StatusNot_S16.bmp");
            this.imgState.Images.SetKeyName(4, "StatusEst_16.bmp");
            this.imgState.Images.SetKeyName(5, "StatusEst_S16.bmp");
            this.imgState.Images.SetKeyName(6, "StatusGo_16.bmp");
            this.imgState.Images.SetKeyName(7, "StatusGo_S16.bmp");
            this.imgState.Images.SetKeyName(8, "StatusErr16.bmp");
            this.imgState.Images.SetKeyName(9, "StatusErr_S16.bmp");
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "*.xml";
            this.saveFileDialog.Filter = "(*.xml)|*.xml";
            this.saveFileDialog.RestoreDirectory = true;
            // 
            // cmDevice
            // 
            this.cmDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmProtocol,
            this.itmCommChan,
            this.itmSeparator1,
            this.itmSetDefault,
            this.itmSeparator2,
            this.itmSelect,
            this.itmUnSelect,
            this.itmSeparator3,
            this.itmSelectAll,
            this.itmUnSelectAll,
            this.itmSelectRevert});
            this.cmDevice.Name = "cmInfo";
            this.cmDevice.Size = new System.Drawing.Size(284, 198);
            this.cmDevice.Opening += new System.ComponentModel.CancelEventHandler(this.cmDevice_Opening);
            // 
            // itmProtocol
            // 
            this.itmProtocol.Name = "itmProtocol";
            this.itmProtocol.Size = new System.Drawing.Size(283, 22);
            this.itmProtocol.Text = "Протокол обмена";
            // 
            // itmCommChan
            // 
            this.itmCommChan.Name = "itmCommChan";
            this.itmCommChan.Size = new System.Drawing.Size(283, 22);
            this.itmCommChan.Text = "Канал связи";
            // 
            // itmSeparator1
            // 
            this.itmSeparator1.Name = "itmSeparator1";
            this.itmSeparator1.Size = new System.Drawing.Size(280, 6);
            // 
            // itmSetDefault
            // 
            this.itmSetDefault.Name = "itmSetDefault";
            this.itmSetDefault.Size = new System.Drawing.Size(283, 22);
            this.itmSetDefault.Text = "Установить настройки по умолчанию";
            this.itmSetDefault.Click += new System.EventHandler(this.itmSetDefault_Click);
            // 
            // itmSeparator2
            // 
            this.itmSeparator2.Name = "itmSeparator2";
            this.itmSeparator2.Size = new System.Drawing.Size(280, 6);
            // 
            // itmSelect
            // 
            this.itmSelect.Name = "itmSelect";
            this.itmSelect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.itmSelect.Size = new System.Drawing.Size(283, 22);
            this.itmSelect.Text = "Выделить";
            this.itmSelect.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmUnSelect
            // 
            this.itmUnSelect.Name = "itmUnSelect";
            this.itmUnSelect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.itmUnSelect.Size = new System.Drawing.Size(283, 22);
            this.itmUnSelect.Text = "Отменить выделение";
            this.itmUnSelect.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmSeparator3
            // 
            this.itmSeparator3.Name = "itmSeparator3";
            this.itmSeparator3.Size = new System.Drawing.Size(280, 6);
            // 
            // itmSelectAll
            // 
            this.itmSelectAll.Name = "itmSelectAll";
            this.itmSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.itmSelectAll.Size = new System.Drawing.Size(283, 22);
            this.itmSelectAll.Text = "Выделить все";
            this.itmSelectAll.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmUnSelectAll
            // 
            this.itmUnSelectAll.Name = "itmUnSelectAll";
            this.itmUnSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.itmUnSelectAll.Size = new System.Drawing.Size(283, 22);
            this.itmUnSelectAll.Text = "Отменить выделение всех";
            this.itmUnSelectAll.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmSelectRevert
            // 
            this.itmSelectRevert.Name = "itmSelectRevert";
            this.itmSelectRevert.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.itmSelectRevert.Size = new System.Drawing.Size(283, 22);
            this.itmSelectRevert.Text = "Обратить выделение всех";
            this.itmSelectRevert.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // imgTree16
            // 
            this.imgTree16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTree16.ImageStream")));
            this.imgTree16.TransparentColor = System.Drawing.Color.Teal;
            this.imgTree16.Images.SetKeyName(0, "Network.bmp");
            this.imgTree16.Images.SetKeyName(1, "Object.bmp");
            this.imgTree16.Images.SetKeyName(2, "StatusNot_16.bmp");
            this.imgTree16.Images.SetKeyName(3, "StatusNot_S16.bmp");
            this.imgTree16.Images.SetKeyName(4, "StatusEst_16.bmp");
            this.imgTree16.Images.SetKeyName(5, "StatusEst_S16.bmp");
            this.imgTree16.Images.SetKeyName(6, "StatusGo_16.bmp");
            this.imgTree16.Images.SetKeyName(7, "StatusGo_S16.bmp");
            this.imgTree16.Images.SetKeyName(8, "StatusErr_16.bmp");
            this.imgTree16.Images.SetKeyName(9, "StatusErr_S16.bmp");
            this.imgTree16.Images.SetKeyName(10, "Root.bmp");
            this.imgTree16.Images.SetKeyName(11, "GroupDevice161.bmp");
            this.imgTree16.Images.SetKeyName(12, "Device.bmp");
            this.imgTree16.Images.SetKeyName(13, "PageSession.bmp");
            this.imgTree16.Images.SetKeyName(14, "PageDateTime.bmp");
            this.imgTree16.Images.SetKeyName(15, "PageInformation.bmp");
            this.imgTree16.Images.SetKeyName(16, "Command.bmp");
            this.imgTree16.Images.SetKeyName(17, "Configuration.bmp");
            this.imgTree16.Images.SetKeyName(18, "State.bmp");
            this.imgTree16.Images.SetKeyName(19, "Data.bmp");
            this.imgTree16.Images.SetKeyName(20, "Journal.bmp");
            this.imgTree16.Images.SetKeyName(21, "GroupCommand.bmp");
            this.imgTree16.Images.SetKeyName(22, "GroupConfig.bmp");
            this.imgTree16.Images.SetKeyName(23, "GroupState.bmp");
            this.imgTree16.Images.SetKeyName(24, "GroupData.bmp");
            this.imgTree16.Images.SetKeyName(25, "GroupJournal.bmp");
            this.imgTree16.Images.SetKeyName(26, "PageCommand.bmp");
            this.imgTree16.Images.SetKeyName(27, "PageConfig.bmp");
            this.imgTree16.Images.SetKeyName(28, "State_32.bmp");
            this.imgTree16.Images.SetKeyName(29, "PageData.bmp");
            this.imgTree16.Images.SetKeyName(30, "PageJournal");
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "*.kts";
            this.openFileDialog.Filter = "(*.kts)|*.kts";
            this.openFileDialog.RestoreDirectory = true;
            // 
            // cmObjects
            // 
            this.cmObjects.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmNewObject,
            this.itmObjectsSeparator,
            this.itmDeleteObject});
            this.cmObjects.Name = "cmTasks";
            this.cmObjects.Size = new System.Drawing.Size(168, 54);
            this.cmObjects.Opening += new System.ComponentModel.CancelEventHandler(this.cmObjects_Opening);
            // 
            // itmNewObject
            // 
            this.itmNewObject.Name = "itmNewObject";
            this.itmNewObject.Size = new System.Drawing.Size(167, 22);
            this.itmNewObject.Text = "Добавить объект";
            this.itmNewObject.ToolTipText = "Добавить объект";
            this.itmNewObject.Click += new System.EventHandler(this.itmNewObject_Click);
            // 
            // itmObjectsSeparator
            // 
            this.itmObjectsSeparator.Name = "itmObjectsSeparator";
            this.itmObjectsSeparator.Size = new System.Drawing.Size(164, 6);
            // 
            // itmDeleteObject
            // 
            this.itmDeleteObject.Name = "itmDeleteObject";
            this.itmDeleteObject.Size = new System.Drawing.Size(167, 22);
            this.itmDeleteObject.Text = "Удалить объект";
            this.itmDeleteObject.ToolTipText = "Удалить объект";
            this.itmDeleteObject.Click += new System.EventHandler(this.itmNewObject_Click);
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.Location = new System.Drawing.Point(0, 0);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.plScanNet);
            this.scMain.Panel1.Controls.Add(this.tvObjects);
            this.scMain.Panel1.Controls.Add(this.pnlDevice);
            this.scMain.Panel1MinSize = 50;
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.scHorizontal);
            this.scMain.Panel2.Controls.Add(this.pnlViewerButton);
            this.scMain.Panel2.Controls.Add(this.pnlReportButton);
            this.scMain.Panel2MinSize = 50;
            this.scMain.Size = new System.Drawing.Size(792, 573);
            this.scMain.SplitterDistance = 200;
            this.scMain.SplitterWidth = 3;
            this.scMain.TabIndex = 0;
            this.scMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.scMain_SplitterMoved);
            // 
            // tvObjects
            // 
            this.tvObjects.ContextMenuStrip = this.cmObjects;
            this.tvObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvObjects.HideSelection = false;
            this.tvObjects.ImageIndex = 0;
            this.tvObjects.ImageList = this.imgTree16;
            this.tvObjects.Location = new System.Drawing.Point(0, 0);
            this.tvObjects.Name = "tvObjects";
            this.tvObjects.SelectedImageIndex = 0;
            this.tvObjects.ShowRootLines = false;
            this.tvObjects.Size = new System.Drawing.Size(200, 300);
            this.tvObjects.TabIndex = 0;
            this.tvObjects.Tag = "";
            this.tvObjects.EnabledChanged += new System.EventHandler(this.tvObjects_EnabledChanged);
            this.tvObjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvObjects_AfterSelect);
            // 
            // pnlDevice
            // 
            this.pnlDevice.BackColor = System.Drawing.SystemColors.Control;
            this.pnlDevice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDevice.Controls.Add(this.tbObjectCaption);
            this.pnlDevice.Controls.Add(this.nudSessionTimeOut);
            this.pnlDevice.Controls.Add(this.tbUserName);
            this.pnlDevice.Controls.Add(this.tbObjectIdentifier);
            this.pnlDevice.Controls.Add(this.nudObjectAddress);
            this.pnlDevice.Controls.Add(this.tbUserPass);
            this.pnlDevice.Controls.Add(this.nudComputerAddress);
            this.pnlDevice.Controls.Add(this.lbObjectCaption);
            this.pnlDevice.Controls.Add(this.lbObjectAddress);
            this.pnlDevice.Controls.Add(this.lbObjectIdentifier);
            this.pnlDevice.Controls.Add(this.lbComputerAddress);
            this.pnlDevice.Controls.Add(this.lbUserName);
            this.pnlDevice.Controls.Add(this.lbUserPass);
            this.pnlDevice.Controls.Add(this.lbSessionTimeout);
            this.pnlDevice.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDevice.Location = new System.Drawing.Point(0, 300);
            this.pnlDevice.Name = "pnlDevice";
            this.pnlDevice.Size = new System.Drawing.Size(200, 273);
            this.pnlDevice.TabIndex = 1;
            // 
            // tbObjectCaption
            // 
            this.tbObjectCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbObjectCaption.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbObjectCaption.Location = new System.Drawing.Point(3, 16);
            this.tbObjectCaption.MaxLength = 20;
            this.tbObjectCaption.Name = "tbObjectCaption";
            this.tbObjectCaption.Size = new System.Drawing.Size(191, 21);
            this.tbObjectCaption.TabIndex = 0;
            this.tbObjectCaption.TextChanged += new System.EventHandler(this.tbObjectCaption_TextChanged);
            // 
            // nudSessionTimeOut
            // 
            this.nudSessionTimeOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudSessionTimeOut.Location = new System.Drawing.Point(3, 248);
            this.nudSessionTimeOut.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudSessionTimeOut.Name = "nudSessionTimeOut";
            this.nudSessionTimeOut.Size = new System.Drawing.Size(191, 20);
            this.nudSessionTimeOut.TabIndex = 6;
            this.nudSessionTimeOut.ValueChanged += new System.EventHandler(this.nudObjectAddress_ValueChanged);
            // 
            // tbUserName
            // 
            this.tbUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUserName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbUserName.Location = new System.Drawing.Point(3, 170);
            this.tbUserName.MaxLength = 20;
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(190, 21);
            this.tbUserName.TabIndex = 4;
            this.tbUserName.TextChanged += new System.EventHandler(this.tbObjectCaption_TextChanged);
            // 
            // tbObjectIdentifier
            // 
            this.tbObjectIdentifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbObjectIdentifier.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbObjectIdentifier.Location = new System.Drawing.Point(3, 93);
            this.tbObjectIdentifier.MaxLength = 20;
            this.tbObjectIdentifier.Name = "tbObjectIdentifier";
            this.tbObjectIdentifier.Size = new System.Drawing.Size(190, 21);
            this.tbObjectIdentifier.TabIndex = 2;
            this.tbObjectIdentifier.TextChanged += new System.EventHandler(this.tbObjectCaption_TextChanged);
            // 
            // nudObjectAddress
            // 
            this.nudObjectAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudObjectAddress.Location = new System.Drawing.Point(3, 55);
            this.nudObjectAddress.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudObjectAddress.Name = "nudObjectAddress";
            this.nudObjectAddress.Size = new System.Drawing.Size(191, 20);
            this.nudObjectAddress.TabIndex = 1;
            this.nudObjectAddress.ValueChanged += new System.EventHandler(this.nudObjectAddress_ValueChanged);
            // 
            // tbUserPass
            // 
            this.tbUserPass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUserPass.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbUserPass.Location = new System.Drawing.Point(3, 209);
            this.tbUserPass.MaxLength = 20;
            this.tbUserPass.Name = "tbUserPass";
            this.tbUserPass.PasswordChar = '*';
            this.tbUserPass.Size = new System.Drawing.Size(191, 21);
            this.tbUserPass.TabIndex = 5;
            this.tbUserPass.TextChanged += new System.EventHandler(this.tbObjectCaption_TextChanged);
            // 
            // nudComputerAddress
            // 
            this.nudComputerAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudComputerAddress.Location = new System.Drawing.Point(3, 132);
            this.nudComputerAddress.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudComputerAddress.Name = "nudComputerAddress";
            this.nudComputerAddress.Size = new System.Drawing.Size(191, 20);
            this.nudComputerAddress.TabIndex = 3;
            this.nudComputerAddress.ValueChanged += new System.EventHandler(this.nudObjectAddress_ValueChanged);
            // 
            // lbObjectCaption
            // 
            this.lbObjectCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbObjectCaption.Location = new System.Drawing.Point(3, 0);
            this.lbObjectCaption.Name = "lbObjectCaption";
            this.lbObjectCaption.Size = new System.Drawing.Size(191, 16);
            this.lbObjectCaption.TabIndex = 9;
            this.lbObjectCaption.Text = "Название объекта";
            this.lbObjectCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbObjectAddress
            // 
            this.lbObjectAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbObjectAddress.Location = new System.Drawing.Point(3, 39);
            this.lbObjectAddress.Name = "lbObjectAddress";
            this.lbObjectAddress.Size = new System.Drawing.Size(191, 16);
            this.lbObjectAddress.TabIndex = 10;
            this.lbObjectAddress.Text = "Адрес объекта";
            this.lbObjectAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbObjectIdentifier
            // 
            this.lbObjectIdentifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbObjectIdentifier.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbObjectIdentifier.Location = new System.Drawing.Point(3, 77);
            this.lbObjectIdentifier.Name = "lbObjectIdentifier";
            this.lbObjectIdentifier.Size = new System.Drawing.Size(191, 16);
            this.lbObjectIdentifier.TabIndex = 11;
            this.lbObjectIdentifier.Text = "Идентификатор объекта";
            this.lbObjectIdentifier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbComputerAddress
            // 
            this.lbComputerAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbComputerAddress.Location = new System.Drawing.Point(3, 116);
            this.lbComputerAddress.Name = "lbComputerAddress";
            this.lbComputerAddress.Size = new System.Drawing.Size(191, 16);
            this.lbComputerAddress.TabIndex = 12;
            this.lbComputerAddress.Text = "Адрес компьютера";
            this.lbComputerAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbUserName
            // 
            this.lbUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUserName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbUserName.Location = new System.Drawing.Point(3, 154);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(191, 16);
            this.lbUserName.TabIndex = 14;
            this.lbUserName.Text = "Имя пользователя";
            this.lbUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbUserPass
            // 
            this.lbUserPass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUserPass.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbUserPass.Location = new System.Drawing.Point(3, 193);
            this.lbUserPass.Name = "lbUserPass";
            this.lbUserPass.Size = new System.Drawing.Size(191, 16);
            this.lbUserPass.TabIndex = 15;
            this.lbUserPass.Text = "Пароль доступа";
            this.lbUserPass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSessionTimeout
            // 
            this.lbSessionTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSessionTimeout.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbSessionTimeout.Location = new System.Drawing.Point(3, 232);
            this.lbSessionTimeout.Name = "lbSessionTimeout";
            this.lbSessionTimeout.Size = new System.Drawing.Size(191, 16);
            this.lbSessionTimeout.TabIndex = 16;
            this.lbSessionTimeout.Text = "Время до закрытия сеанса, сек.";
            this.lbSessionTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // scHorizontal
            // 
            this.scHorizontal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scHorizontal.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scHorizontal.Location = new System.Drawing.Point(0, 0);
            this.scHorizontal.Name = "scHorizontal";
            this.scHorizontal.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scHorizontal.Panel1
            // 
            this.scHorizontal.Panel1.Controls.Add(this.lvDevice);
            this.scHorizontal.Panel1.Controls.Add(this.pnlDeviceAddress);
            this.scHorizontal.Panel1MinSize = 100;
            // 
            // scHorizontal.Panel2
            // 
            this.scHorizontal.Panel2.Controls.Add(this.lvReport);
            this.scHorizontal.Panel2.Controls.Add(this.tvDevice);
            this.scHorizontal.Panel2MinSize = 100;
            this.scHorizontal.Size = new System.Drawing.Size(589, 519);
            this.scHorizontal.SplitterDistance = 300;
            this.scHorizontal.SplitterWidth = 3;
            this.scHorizontal.TabIndex = 2;
            this.scHorizontal.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.scMain_SplitterMoved);
            // 
            // lvDevice
            // 
            this.lvDevice.CheckBoxes = true;
            this.lvDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDevice,
            this.chProtocol,
            this.chCommChan});
            this.lvDevice.ContextMenuStrip = this.cmDevice;
            this.lvDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDevice.Location = new System.Drawing.Point(0, 38);
            this.lvDevice.Name = "lvDevice";
            this.lvDevice.Size = new System.Drawing.Size(589, 262);
            this.lvDevice.SmallImageList = this.imgTree16;
            this.lvDevice.TabIndex = 1;
            this.lvDevice.UseCompatibleStateImageBehavior = false;
            this.lvDevice.View = System.Windows.Forms.View.Details;
            this.lvDevice.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvDevice_ItemChecked);
            // 
            // chDevice
            // 
            this.chDevice.Text = "Тип устройств";
            this.chDevice.Width = 85;
            // 
            // chProtocol
            // 
            this.chProtocol.Text = "Протокол обмена";
            this.chProtocol.Width = 103;
            // 
            // chCommChan
            // 
            this.chCommChan.Text = "Канал связи";
            this.chCommChan.Width = 76;
            // 
            // pnlDeviceAddress
            // 
            this.pnlDeviceAddress.Controls.Add(this.nudLastDeviceAddress);
            this.pnlDeviceAddress.Controls.Add(this.lbLastDeviceAddress);
            this.pnlDeviceAddress.Controls.Add(this.nudFirstDeviceAddress);
            this.pnlDeviceAddress.Controls.Add(this.lbFirstDeviceAddress);
            this.pnlDeviceAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDeviceAddress.Location = new System.Drawing.Point(0, 0);
            this.pnlDeviceAddress.Name = "pnlDeviceAddress";
            this.pnlDeviceAddress.Size = new System.Drawing.Size(589, 38);
            this.pnlDeviceAddress.TabIndex = 0;
            this.pnlDeviceAddress.Resize += new System.EventHandler(this.pnlDeviceAddress_Resize);
            // 
            // nudLastDeviceAddress
            // 
            this.nudLastDeviceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudLastDeviceAddress.Location = new System.Drawing.Point(295, 16);
            this.nudLastDeviceAddress.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudLastDeviceAddress.Name = "nudLastDeviceAddress";
            this.nudLastDeviceAddress.Size = new System.Drawing.Size(294, 20);
            this.nudLastDeviceAddress.TabIndex = 1;
            this.nudLastDeviceAddress.ValueChanged += new System.EventHandler(this.nudObjectAddress_ValueChanged);
            // 
            // lbLastDeviceAddress
            // 
            this.lbLastDeviceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLastDeviceAddress.Location = new System.Drawing.Point(295, 0);
            this.lbLastDeviceAddress.Name = "lbLastDeviceAddress";
            this.lbLastDeviceAddress.Size = new System.Drawing.Size(294, 16);
            this.lbLastDeviceAddress.TabIndex = 19;
            this.lbLastDeviceAddress.Text = "Адрес последнего устройства";
            this.lbLastDeviceAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudFirstDeviceAddress
            // 
            this.nudFirstDeviceAddress.Location = new System.Drawing.Point(0, 16);
            this.nudFirstDeviceAddress.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudFirstDeviceAddress.Name = "nudFirstDeviceAddress";
            this.nudFirstDeviceAddress.Size = new System.Drawing.Size(295, 20);
            this.nudFirstDeviceAddress.TabIndex = 0;
            this.nudFirstDeviceAddress.ValueChanged += new System.EventHandler(this.nudObjectAddress_ValueChanged);
            // 
            // lbFirstDeviceAddress
            // 
            this.lbFirstDeviceAddress.Location = new System.Drawing.Point(0, 0);
            this.lbFirstDeviceAddress.Name = "lbFirstDeviceAddress";
            this.lbFirstDeviceAddress.Size = new System.Drawing.Size(295, 16);
            this.lbFirstDeviceAddress.TabIndex = 15;
            this.lbFirstDeviceAddress.Text = "Адрес первого устройства";
            this.lbFirstDeviceAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lvReport
            // 
            this.lvReport.BackColor = System.Drawing.SystemColors.Window;
            this.lvReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvReport.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lvReport.FullRowSelect = true;
            this.lvReport.GridLines = true;
            this.lvReport.Location = new System.Drawing.Point(222, 0);
            this.lvReport.MultiSelect = false;
            this.lvReport.Name = "lvReport";
            this.lvReport.Size = new System.Drawing.Size(367, 216);
            this.lvReport.SmallImageList = this.imgState;
            this.lvReport.TabIndex = 3;
            this.lvReport.UseCompatibleStateImageBehavior = false;
            this.lvReport.View = System.Windows.Forms.View.Details;
            // 
            // tvDevice
            // 
            this.tvDevice.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvDevice.HideSelection = false;
            this.tvDevice.ImageIndex = 0;
            this.tvDevice.ImageList = this.imgTree16;
            this.tvDevice.Location = new System.Drawing.Point(0, 0);
            this.tvDevice.Name = "tvDevice";
            treeNode1.ImageIndex = -2;
            treeNode1.Name = "";
            treeNode1.Text = "tvDevice";
            this.tvDevice.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvDevice.SelectedImageIndex = 0;
            this.tvDevice.Size = new System.Drawing.Size(222, 216);
            this.tvDevice.TabIndex = 2;
            this.tvDevice.Tag = "";
            // 
            // pnlViewerButton
            // 
            this.pnlViewerButton.Controls.Add(this.btnClose1);
            this.pnlViewerButton.Controls.Add(this.btnLoad);
            this.pnlViewerButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlViewerButton.Location = new System.Drawing.Point(0, 519);
            this.pnlViewerButton.Name = "pnlViewerButton";
            this.pnlViewerButton.Size = new System.Drawing.Size(589, 27);
            this.pnlViewerButton.TabIndex = 3;
            // 
            // btnClose1
            // 
            this.btnClose1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose1.Location = new System.Drawing.Point(385, 3);
            this.btnClose1.Name = "btnClose1";
            this.btnClose1.Size = new System.Drawing.Size(203, 23);
            this.btnClose1.TabIndex = 1;
            this.btnClose1.Text = "Закрыть";
            this.btnClose1.UseVisualStyleBackColor = true;
            this.btnClose1.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Location = new System.Drawing.Point(179, 3);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(203, 23);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = "Загрузить из файла";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // pnlReportButton
            // 
            this.pnlReportButton.Controls.Add(this.btnObject);
            this.pnlReportButton.Controls.Add(this.pbProgress);
            this.pnlReportButton.Controls.Add(this.btnStop);
            this.pnlReportButton.Controls.Add(this.btnRead);
            this.pnlReportButton.Controls.Add(this.btnExport);
            this.pnlReportButton.Controls.Add(this.btnClose);
            this.pnlReportButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlReportButton.Location = new System.Drawing.Point(0, 546);
            this.pnlReportButton.Name = "pnlReportButton";
            this.pnlReportButton.Size = new System.Drawing.Size(589, 27);
            this.pnlReportButton.TabIndex = 4;
            // 
            // btnObject
            // 
            this.btnObject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnObject.Location = new System.Drawing.Point(0, 3);
            this.btnObject.Name = "btnObject";
            this.btnObject.Size = new System.Drawing.Size(200, 23);
            this.btnObject.TabIndex = 0;
            this.btnObject.Text = "Добавить объект в сеть";
            this.btnObject.UseVisualStyleBackColor = true;
            this.btnObject.Click += new System.EventHandler(this.btnObject_Click);
            // 
            // pbProgress
            // 
            this.pbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbProgress.Location = new System.Drawing.Point(1, 3);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(175, 23);
            this.pbProgress.Step = 1;
            this.pbProgress.TabIndex = 10;
            this.pbProgress.Visible = false;
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.Location = new System.Drawing.Point(179, 3);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(100, 23);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "Остановить";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Visible = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnRead
            // 
            this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRead.Location = new System.Drawing.Point(282, 3);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(100, 23);
            this.btnRead.TabIndex = 2;
            this.btnRead.Text = "Считать";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(385, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 23);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "Экспорт";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(488, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Закрыть";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // plScanNet
            // 
            this.plScanNet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plScanNet.Location = new System.Drawing.Point(0, 0);
            this.plScanNet.Name = "plScanNet";
            this.plScanNet.Size = new System.Drawing.Size(200, 300);
            this.plScanNet.TabIndex = 2;
            this.plScanNet.Visible = false;
            // 
            // fReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.scMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(16, 120);
            this.Name = "fReport";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "fReport";
            this.Load += new System.EventHandler(this.fReport_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fReport_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fReport_FormClosing);
            this.Resize += new System.EventHandler(this.fReport_Resize);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.fReport_HelpRequested);
            this.cmDevice.ResumeLayout(false);
            this.cmObjects.ResumeLayout(false);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.ResumeLayout(false);
            this.pnlDevice.ResumeLayout(false);
            this.pnlDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSessionTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudObjectAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudComputerAddress)).EndInit();
            this.scHorizontal.Panel1.ResumeLayout(false);
            this.scHorizontal.Panel2.ResumeLayout(false);
            this.scHorizontal.ResumeLayout(false);
            this.pnlDeviceAddress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudLastDeviceAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstDeviceAddress)).EndInit();
            this.pnlViewerButton.ResumeLayout(false);
            this.pnlReportButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ImageList imgState;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ContextMenuStrip cmDevice;
        private System.Windows.Forms.ToolStripMenuItem itmSelect;
        private System.Windows.Forms.ToolStripMenuItem itmUnSelect;
        private System.Windows.Forms.ToolStripSeparator itmSeparator3;
        private System.Windows.Forms.ToolStripMenuItem itmSelectAll;
        private System.Windows.Forms.ToolStripMenuItem itmUnSelectAll;
        private System.Windows.Forms.ToolStripMenuItem itmSelectRevert;
        public System.Windows.Forms.ImageList imgTree16;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ContextMenuStrip cmObjects;
        private System.Windows.Forms.ToolStripMenuItem itmNewObject;
        private System.Windows.Forms.ToolStripSeparator itmObjectsSeparator;
        private System.Windows.Forms.ToolStripMenuItem itmDeleteObject;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.TreeView tvObjects;
        private System.Windows.Forms.Panel pnlDevice;
        private System.Windows.Forms.TextBox tbObjectCaption;
        private System.Windows.Forms.NumericUpDown nudSessionTimeOut;
        private System.Windows.Forms.TextBox tbUserName;
        private System.Windows.Forms.TextBox tbObjectIdentifier;
        private System.Windows.Forms.NumericUpDown nudObjectAddress;
        private System.Windows.Forms.TextBox tbUserPass;
        private System.Windows.Forms.NumericUpDown nudComputerAddress;
        private System.Windows.Forms.Label lbObjectCaption;
        private System.Windows.Forms.Label lbObjectAddress;
        private System.Windows.Forms.Label lbObjectIdentifier;
        private System.Windows.Forms.Label lbComputerAddress;
        private System.Windows.Forms.Label lbUserName;
        private System.Windows.Forms.Label lbUserPass;
        private System.Windows.Forms.Label lbSessionTimeout;
        private System.Windows.Forms.SplitContainer scHorizontal;
        private System.Windows.Forms.Panel pnlViewerButton;
        private System.Windows.Forms.Button btnClose1;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.ListView lvDevice;
        private System.Windows.Forms.ColumnHeader chDevice;
        private System.Windows.Forms.ColumnHeader chProtocol;
        private System.Windows.Forms.ColumnHeader chCommChan;
        private System.Windows.Forms.TreeView tvDevice;
        private System.Windows.Forms.ListView lvReport;
        private System.Windows.Forms.Panel pnlReportButton;
        private System.Windows.Forms.Button btnObject;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlDeviceAddress;
        private System.Windows.Forms.NumericUpDown nudLastDeviceAddress;
        private System.Windows.Forms.Label lbLastDeviceAddress;
        private System.Windows.Forms.NumericUpDown nudFirstDeviceAddress;
        private System.Windows.Forms.Label lbFirstDeviceAddress;
        private System.Windows.Forms.ToolStripMenuItem itmProtocol;
        private System.Windows.Forms.ToolStripMenuItem itmCommChan;
        private System.Windows.Forms.ToolStripSeparator itmSeparator1;
        private System.Windows.Forms.ToolStripSeparator itmSeparator2;
        private System.Windows.Forms.ToolStripMenuItem itmSetDefault;
        private System.Windows.Forms.Panel plScanNet;
    }
}
