namespace AdminTools
{
    using System;
    using System.Windows.Forms;

    public partial class ucNetwork : UserControl
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminTools.ucNetwork));
            this.pnlObject = new System.Windows.Forms.Panel();
            this.gbObjectSetting = new System.Windows.Forms.GroupBox();
            this.tbObjectCaption = new System.Windows.Forms.TextBox();
            this.nudObjectAddress = new System.Windows.Forms.NumericUpDown();
            this.tbObjectIdentifier = new System.Windows.Forms.TextBox();
            this.nudComputerAddress = new System.Windows.Forms.NumericUpDown();
            this.cbObjectCommChan = new System.Windows.Forms.ComboBox();
            this.cbObjectStorage = new System.Windows.Forms.ComboBox();
            this.chbObjectStorage = new System.Windows.Forms.CheckBox();
            this.chbObjectCommChan = new System.Windows.Forms.CheckBox();
            this.lbObjectIdentifier = new System.Windows.Forms.Label();
            this.lbObjectAddress = new System.Windows.Forms.Label();
            this.lbObjectCaption = new System.Windows.Forms.Label();
            this.lbComputerAddress = new System.Windows.Forms.Label();
            this.pnlDevice = new System.Windows.Forms.Panel();
            this.gbDeviceSetting = new System.Windows.Forms.GroupBox();
            this.B_CommChannel = new System.Windows.Forms.Button();
            this.B_ExchangeProtocol = new System.Windows.Forms.Button();
            this.tbDeviceCaption = new System.Windows.Forms.TextBox();
            this.nudDeviceAddress = new System.Windows.Forms.NumericUpDown();
            this.tbDeviceIdentifier = new System.Windows.Forms.TextBox();
            this.cbDeviceProtocol = new System.Windows.Forms.ComboBox();
            this.cbDeviceCommChan = new System.Windows.Forms.ComboBox();
            this.cbDeviceStorage = new System.Windows.Forms.ComboBox();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.tbUserPass = new System.Windows.Forms.TextBox();
            this.tbSessionTimeOut = new System.Windows.Forms.TextBox();
            this.chbDeviceProtocol = new System.Windows.Forms.CheckBox();
            this.chbDeviceStorage = new System.Windows.Forms.CheckBox();
            this.chbDeviceCommChan = new System.Windows.Forms.CheckBox();
            this.chbSessionParam = new System.Windows.Forms.CheckBox();
            this.lbUserName = new System.Windows.Forms.Label();
            this.lbUserPass = new System.Windows.Forms.Label();
            this.lbSessionTimeOut = new System.Windows.Forms.Label();
            this.lbDeviceIdentifier = new System.Windows.Forms.Label();
            this.lbDeviceAddress = new System.Windows.Forms.Label();
            this.lbDeviceCaption = new System.Windows.Forms.Label();
            this.gbDeviceDesc = new System.Windows.Forms.GroupBox();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.lbErrorDesc = new System.Windows.Forms.Label();
            this.lbExchangeState = new System.Windows.Forms.Label();
            this.lbSessionState = new System.Windows.Forms.Label();
            this.pnlNewDevice = new System.Windows.Forms.Panel();
            this.gbProgress = new System.Windows.Forms.GroupBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.gbNewDevice = new System.Windows.Forms.GroupBox();
            this.tbNewDeviceCaption = new System.Windows.Forms.TextBox();
            this.nudNewDeviceAddress = new System.Windows.Forms.NumericUpDown();
            this.tbNewDeviceIdentifier = new System.Windows.Forms.TextBox();
            this.cbNewDeviceProtocol = new System.Windows.Forms.ComboBox();
            this.cbNewDeviceCommChan = new System.Windows.Forms.ComboBox();
            this.cbNewDeviceStorage = new System.Windows.Forms.ComboBox();
            this.tbNewUserName = new System.Windows.Forms.TextBox();
            this.tbNewUserPass = new System.Windows.Forms.TextBox();
            this.tbNewSessionTimeOut = new System.Windows.Forms.TextBox();
            this.nudNewDeviceCount = new System.Windows.Forms.NumericUpDown();
            this.nudNewDeviceAddressStep = new System.Windows.Forms.NumericUpDown();
            this.chbNewDeviceProtocol = new System.Windows.Forms.CheckBox();
            this.chbNewDeviceStorage = new System.Windows.Forms.CheckBox();
            this.chbNewDeviceCommChan = new System.Windows.Forms.CheckBox();
            this.lbNewDeviceCaption = new System.Windows.Forms.Label();
            this.chbNewSessionParam = new System.Windows.Forms.CheckBox();
            this.lbNewUserName = new System.Windows.Forms.Label();
            this.lbNewUserPass = new System.Windows.Forms.Label();
            this.lbNewSessionTimeOut = new System.Windows.Forms.Label();
            this.chbIdentifierAddAddress = new System.Windows.Forms.CheckBox();
            this.lbNewDeviceAddressStep = new System.Windows.Forms.Label();
            this.lbNewDeviceCount = new System.Windows.Forms.Label();
            this.lbNewDeviceIdentifier = new System.Windows.Forms.Label();
            this.lbNewDeviceAddress = new System.Windows.Forms.Label();
            this.pnlDirectory = new System.Windows.Forms.Panel();
            this.lvDirectory = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chDescription = new System.Windows.Forms.ColumnHeader();
            this.cmDirectory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itmActivateConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.itmDeActivateConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.itmUseItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itmUnUseItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.itmNewItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itmCopyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itmDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.itmRenameItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.itmItemProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.itmView = new System.Windows.Forms.ToolStripMenuItem();
            this.itmTileIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.itmLargeIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSmallIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.itmList = new System.Windows.Forms.ToolStripMenuItem();
            this.itmReport = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.itmGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.itmFind = new System.Windows.Forms.ToolStripMenuItem();
            this.imgDirectory32 = new System.Windows.Forms.ImageList(this.components);
            this.imgDirectory16 = new System.Windows.Forms.ImageList(this.components);
            this.imgState = new System.Windows.Forms.ImageList(this.components);
            this.tsDirectory = new System.Windows.Forms.ToolStrip();
            this.tsbNewItem = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbCopyItem = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.tsbRenameItem = new System.Windows.Forms.ToolStripButton();
            this.tsbItemProperty = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Tstb_Find = new System.Windows.Forms.ToolStripTextBox();
            this.Tsb_Find = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.Tsmi_Sort = new System.Windows.Forms.ToolStripMenuItem();
            this.Tsmi_SortNone = new System.Windows.Forms.ToolStripMenuItem();
            this.Tsmi_SortAscending = new System.Windows.Forms.ToolStripMenuItem();
            this.Tsmi_SortDescending = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlObject.SuspendLayout();
            this.gbObjectSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudObjectAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudComputerAddress)).BeginInit();
            this.pnlDevice.SuspendLayout();
            this.gbDeviceSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeviceAddress)).BeginInit();
            this.gbDeviceDesc.SuspendLayout();
            this.pnlNewDevice.SuspendLayout();
            this.gbProgress.SuspendLayout();
            this.gbNewDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNewDeviceAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNewDeviceCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNewDeviceAddressStep)).BeginInit();
            this.pnlDirectory.SuspendLayout();
            this.cmDirectory.SuspendLayout();
            this.tsDirectory.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlObject
            // 
            this.pnlObject.Controls.Add(this.gbObjectSetting);
            this.pnlObject.Location = new System.Drawing.Point(4, 3);
            this.pnlObject.Name = "pnlObject";
            this.pnlObject.Size = new System.Drawing.Size(250, 364);
            this.pnlObject.TabIndex = 0;
            // 
            // gbObjectSetting
            // 
            this.gbObjectSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbObjectSetting.Controls.Add(this.tbObjectCaption);
            this.gbObjectSetting.Controls.Add(this.nudObjectAddress);
            this.gbObjectSetting.Controls.Add(this.tbObjectIdentifier);
            this.gbObjectSetting.Controls.Add(this.nudComputerAddress);
            this.gbObjectSetting.Controls.Add(this.cbObjectCommChan);
            this.gbObjectSetting.Controls.Add(this.cbObjectStorage);
            this.gbObjectSetting.Controls.Add(this.chbObjectStorage);
            this.gbObjectSetting.Controls.Add(this.chbObjectCommChan);
            this.gbObjectSetting.Controls.Add(this.lbObjectIdentifier);
            this.gbObjectSetting.Controls.Add(this.lbObjectAddress);
            this.gbObjectSetting.Controls.Add(this.lbObjectCaption);
            this.gbObjectSetting.Controls.Add(this.lbComputerAddress);
            this.gbObjectSetting.Location = new System.Drawing.Point(4, 0);
            this.gbObjectSetting.Name = "gbObjectSetting";
            this.gbObjectSetting.Size = new System.Drawing.Size(242, 285);
            this.gbObjectSetting.TabIndex = 0;
            this.gbObjectSetting.TabStop = false;
            this.gbObjectSetting.Text = "Настройки объекта";
            // 
            // tbObjectCaption
            // 
            this.tbObjectCaption.AllowDrop = true;
            this.tbObjectCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbObjectCaption.Location = new System.Drawing.Point(11, 34);
            this.tbObjectCaption.MaxLength = 50;
            this.tbObjectCaption.Name = "tbObjectCaption";
            this.tbObjectCaption.Size = new System.Drawing.Size(221, 24);
            this.tbObjectCaption.TabIndex = 0;
            // 
            // nudObjectAddress
            // 
            this.nudObjectAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudObjectAddress.Location = new System.Drawing.Point(11, 75);
            this.nudObjectAddress.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudObjectAddress.Name = "nudObjectAddress";
            this.nudObjectAddress.Size = new System.Drawing.Size(221, 24);
            this.nudObjectAddress.TabIndex = 1;
            // 
            // tbObjectIdentifier
            // 
            this.tbObjectIdentifier.AllowDrop = true;
            this.tbObjectIdentifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbObjectIdentifier.Location = new System.Drawing.Point(11, 116);
            this.tbObjectIdentifier.MaxLength = 50;
            this.tbObjectIdentifier.Name = "tbObjectIdentifier";
            this.tbObjectIdentifier.Size = new System.Drawing.Size(221, 24);
            this.tbObjectIdentifier.TabIndex = 2;
            // 
            // nudComputerAddress
            // 
            this.nudComputerAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudComputerAddress.Location = new System.Drawing.Point(11, 157);
            this.nudComputerAddress.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudComputerAddress.Name = "nudComputerAddress";
            this.nudComputerAddress.Size = new System.Drawing.Size(221, 24);
            this.nudComputerAddress.TabIndex = 3;
            // 
            // cbObjectCommChan
            // 
            this.cbObjectCommChan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbObjectCommChan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbObjectCommChan.FormattingEnabled = true;
            this.cbObjectCommChan.Location = new System.Drawing.Point(11, 205);
            this.cbObjectCommChan.Name = "cbObjectCommChan";
            this.cbObjectCommChan.Size = new System.Drawing.Size(221, 25);
            this.cbObjectCommChan.TabIndex = 5;
            // 
            // cbObjectStorage
            // 
            this.cbObjectStorage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbObjectStorage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbObjectStorage.FormattingEnabled = true;
            this.cbObjectStorage.Location = new System.Drawing.Point(11, 253);
            this.cbObjectStorage.Name = "cbObjectStorage";
            this.cbObjectStorage.Size = new System.Drawing.Size(221, 25);
            this.cbObjectStorage.TabIndex = 7;
            // 
            // chbObjectStorage
            // 
            this.chbObjectStorage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chbObjectStorage.Location = new System.Drawing.Point(11, 230);
            this.chbObjectStorage.Name = "chbObjectStorage";
            this.chbObjectStorage.Size = new System.Drawing.Size(221, 20);
            this.chbObjectStorage.TabIndex = 6;
            this.chbObjectStorage.Text = "Хранилище данных";
            this.chbObjectStorage.UseVisualStyleBackColor = true;
            this.chbObjectStorage.Click += new System.EventHandler(this.chbSessionParam_Click);
            // 
            // chbObjectCommChan
            // 
            this.chbObjectCommChan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chbObjectCommChan.Location = new System.Drawing.Point(11, 182);
            this.chbObjectCommChan.Name = "chbObjectCommChan";
            this.chbObjectCommChan.Size = new System.Drawing.Size(221, 20);
            this.chbObjectCommChan.TabIndex = 4;
            this.chbObjectCommChan.Text = "Канал связи";
            this.chbObjectCommChan.UseVisualStyleBackColor = true;
            this.chbObjectCommChan.Click += new System.EventHandler(this.chbSessionParam_Click);
            // 
            // lbObjectIdentifier
            // 
            this.lbObjectIdentifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbObjectIdentifier.Location = new System.Drawing.Point(11, 98);
            this.lbObjectIdentifier.Name = "lbObjectIdentifier";
            this.lbObjectIdentifier.Size = new System.Drawing.Size(221, 17);
            this.lbObjectIdentifier.TabIndex = 12;
            this.lbObjectIdentifier.Text = "Идентификатор объекта";
            this.lbObjectIdentifier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbObjectAddress
            // 
            this.lbObjectAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbObjectAddress.Location = new System.Drawing.Point(11, 57);
            this.lbObjectAddress.Name = "lbObjectAddress";
            this.lbObjectAddress.Size = new System.Drawing.Size(221, 17);
            this.lbObjectAddress.TabIndex = 9;
            this.lbObjectAddress.Text = "Адрес объекта";
            this.lbObjectAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbObjectCaption
            // 
            this.lbObjectCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbObjectCaption.Location = new System.Drawing.Point(11, 17);
            this.lbObjectCaption.Name = "lbObjectCaption";
            this.lbObjectCaption.Size = new System.Drawing.Size(221, 17);
            this.lbObjectCaption.TabIndex = 8;
            this.lbObjectCaption.Text = "Название объекта";
            this.lbObjectCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbComputerAddress
            // 
            this.lbComputerAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbComputerAddress.Location = new System.Drawing.Point(11, 139);
            this.lbComputerAddress.Name = "lbComputerAddress";
            this.lbComputerAddress.Size = new System.Drawing.Size(221, 17);
            this.lbComputerAddress.TabIndex = 13;
            this.lbComputerAddress.Text = "Адрес компьютера";
            this.lbComputerAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlDevice
            // 
            this.pnlDevice.Controls.Add(this.gbDeviceSetting);
            this.pnlDevice.Controls.Add(this.gbDeviceDesc);
            this.pnlDevice.Location = new System.Drawing.Point(260, 3);
            this.pnlDevice.Name = "pnlDevice";
            this.pnlDevice.Size = new System.Drawing.Size(250, 364);
            this.pnlDevice.TabIndex = 1;
            // 
            // gbDeviceSetting
            // 
            this.gbDeviceSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDeviceSetting.Controls.Add(this.B_CommChannel);
            this.gbDeviceSetting.Controls.Add(this.B_ExchangeProtocol);
            this.gbDeviceSetting.Controls.Add(this.tbDeviceCaption);
            this.gbDeviceSetting.Controls.Add(this.nudDeviceAddress);
            this.gbDeviceSetting.Controls.Add(this.tbDeviceIdentifier);
            this.gbDeviceSetting.Controls.Add(this.cbDeviceProtocol);
            this.gbDeviceSetting.Controls.Add(this.cbDeviceCommChan);
            this.gbDeviceSetting.Controls.Add(this.cbDeviceStorage);
            this.gbDeviceSetting.Controls.Add(this.tbUserName);
            this.gbDeviceSetting.Controls.Add(this.tbUserPass);
            this.gbDeviceSetting.Controls.Add(this.tbSessionTimeOut);
            this.gbDeviceSetting.Controls.Add(this.chbDeviceProtocol);
            this.gbDeviceSetting.Controls.Add(this.chbDeviceStorage);
            this.gbDeviceSetting.Controls.Add(this.chbDeviceCommChan);
            this.gbDeviceSetting.Controls.Add(this.chbSessionParam);
            this.gbDeviceSetting.Controls.Add(this.lbUserName);
            this.gbDeviceSetting.Controls.Add(this.lbUserPass);
            this.gbDeviceSetting.Controls.Add(this.lbSessionTimeOut);
            this.gbDeviceSetting.Controls.Add(this.lbDeviceIdentifier);
            this.gbDeviceSetting.Controls.Add(this.lbDeviceAddress);
            this.gbDeviceSetting.Controls.Add(this.lbDeviceCaption);
            this.gbDeviceSetting.Location = new System.Drawing.Point(4, 0);
            this.gbDeviceSetting.Name = "gbDeviceSetting";
            this.gbDeviceSetting.Size = new System.Drawing.Size(242, 267);
            this.gbDeviceSetting.TabIndex = 0;
            this.gbDeviceSetting.TabStop = false;
            this.gbDeviceSetting.Text = "Настройки устройства";
            this.gbDeviceSetting.Resize += new System.EventHandler(this.gbDeviceSetting_Resize);
            // 
            // B_CommChannel
            // 
            this.B_CommChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.B_CommChannel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.B_CommChannel.Image = global::AdminTools.Properties.Resources.gear;
            this.B_CommChannel.Location = new System.Drawing.Point(214, 117);
            this.B_CommChannel.Name = "B_CommChannel";
            this.B_CommChannel.Size = new System.Drawing.Size(23, 23);
            this.B_CommChannel.TabIndex = 42;
            this.B_CommChannel.UseVisualStyleBackColor = true;
            this.B_CommChannel.Click += new System.EventHandler(this.B_CommChannel_Click);
            // 
            // B_ExchangeProtocol
            // 
            this.B_ExchangeProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.B_ExchangeProtocol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.B_ExchangeProtocol.Image = global::AdminTools.Properties.Resources.gear;
            this.B_ExchangeProtocol.Location = new System.Drawing.Point(214, 92);
            this.B_ExchangeProtocol.Name = "B_ExchangeProtocol";
            this.B_ExchangeProtocol.Size = new System.Drawing.Size(23, 23);
            this.B_ExchangeProtocol.TabIndex = 41;
            this.B_ExchangeProtocol.UseVisualStyleBackColor = true;
            this.B_ExchangeProtocol.Click += new System.EventHandler(this.B_ExchangeProtocol_Click);
            // 
            // tbDeviceCaption
            // 
            this.tbDeviceCaption.AllowDrop = true;
            this.tbDeviceCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDeviceCaption.Location = new System.Drawing.Point(176, 21);
            this.tbDeviceCaption.MaxLength = 50;
            this.tbDeviceCaption.Name = "tbDeviceCaption";
            this.tbDeviceCaption.Size = new System.Drawing.Size(61, 24);
            this.tbDeviceCaption.TabIndex = 0;
            // 
            // nudDeviceAddress
            // 
            this.nudDeviceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudDeviceAddress.Location = new System.Drawing.Point(176, 45);
            this.nudDeviceAddress.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.nudDeviceAddress.Name = "nudDeviceAddress";
            this.nudDeviceAddress.Size = new System.Drawing.Size(61, 24);
            this.nudDeviceAddress.TabIndex = 1;
            // 
            // tbDeviceIdentifier
            // 
            this.tbDeviceIdentifier.AllowDrop = true;
            this.tbDeviceIdentifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDeviceIdentifier.Location = new System.Drawing.Point(176, 69);
            this.tbDeviceIdentifier.MaxLength = 50;
            this.tbDeviceIdentifier.Name = "tbDeviceIdentifier";
            this.tbDeviceIdentifier.Size = new System.Drawing.Size(61, 24);
            this.tbDeviceIdentifier.TabIndex = 2;
            // 
            // cbDeviceProtocol
            // 
            this.cbDeviceProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDeviceProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviceProtocol.FormattingEnabled = true;
            this.cbDeviceProtocol.Location = new System.Drawing.Point(176, 92);
            this.cbDeviceProtocol.Name = "cbDeviceProtocol";
            this.cbDeviceProtocol.Size = new System.Drawing.Size(39, 25);
            this.cbDeviceProtocol.TabIndex = 4;
            // 
            // cbDeviceCommChan
            // 
            this.cbDeviceCommChan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDeviceCommChan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviceCommChan.FormattingEnabled = true;
            this.cbDeviceCommChan.Location = new System.Drawing.Point(176, 117);
            this.cbDeviceCommChan.Name = "cbDeviceCommChan";
            this.cbDeviceCommChan.Size = new System.Drawing.Size(39, 25);
            this.cbDeviceCommChan.TabIndex = 6;
            // 
            // cbDeviceStorage
            // 
            this.cbDeviceStorage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDeviceStorage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviceStorage.FormattingEnabled = true;
            this.cbDeviceStorage.Location = new System.Drawing.Point(176, 141);
            this.cbDeviceStorage.Name = "cbDeviceStorage";
            this.cbDeviceStorage.Size = new System.Drawing.Size(61, 25);
            this.cbDeviceStorage.TabIndex = 8;
            // 
            // tbUserName
            // 
            this.tbUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUserName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbUserName.Location = new System.Drawing.Point(176, 192);
            this.tbUserName.MaxLength = 20;
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(61, 24);
            this.tbUserName.TabIndex = 10;
            this.tbUserName.TextChanged += new System.EventHandler(this.tbSessionTimeOut_TextChanged);
            // 
            // tbUserPass
            // 
            this.tbUserPass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUserPass.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbUserPass.Location = new System.Drawing.Point(176, 216);
            this.tbUserPass.MaxLength = 20;
            this.tbUserPass.Name = "tbUserPass";
            this.tbUserPass.PasswordChar = '*';
            this.tbUserPass.Size = new System.Drawing.Size(61, 24);
            this.tbUserPass.TabIndex = 11;
            this.tbUserPass.TextChanged += new System.EventHandler(this.tbSessionTimeOut_TextChanged);
            // 
            // tbSessionTimeOut
            // 
            this.tbSessionTimeOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSessionTimeOut.Enabled = false;
            this.tbSessionTimeOut.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbSessionTimeOut.Location = new System.Drawing.Point(176, 240);
            this.tbSessionTimeOut.MaxLength = 8;
            this.tbSessionTimeOut.Name = "tbSessionTimeOut";
            this.tbSessionTimeOut.Size = new System.Drawing.Size(61, 24);
            this.tbSessionTimeOut.TabIndex = 12;
            this.tbSessionTimeOut.Text = "100";
            this.tbSessionTimeOut.Visible = false;
            this.tbSessionTimeOut.TextChanged += new System.EventHandler(this.tbSessionTimeOut_TextChanged);
            this.tbSessionTimeOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSessionTimeOut_KeyPress);
            this.tbSessionTimeOut.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbSessionTimeOut_KeyUp);
            this.tbSessionTimeOut.Leave += new System.EventHandler(this.tbSessionTimeOut_Leave);
            // 
            // chbDeviceProtocol
            // 
            this.chbDeviceProtocol.Location = new System.Drawing.Point(6, 94);
            this.chbDeviceProtocol.Name = "chbDeviceProtocol";
            this.chbDeviceProtocol.Size = new System.Drawing.Size(170, 20);
            this.chbDeviceProtocol.TabIndex = 3;
            this.chbDeviceProtocol.Text = "Протокол обмена";
            this.chbDeviceProtocol.UseVisualStyleBackColor = true;
            this.chbDeviceProtocol.Click += new System.EventHandler(this.chbSessionParam_Click);
            // 
            // chbDeviceStorage
            // 
            this.chbDeviceStorage.Location = new System.Drawing.Point(6, 142);
            this.chbDeviceStorage.Name = "chbDeviceStorage";
            this.chbDeviceStorage.Size = new System.Drawing.Size(170, 20);
            this.chbDeviceStorage.TabIndex = 7;
            this.chbDeviceStorage.Text = "Хранилище данных";
            this.chbDeviceStorage.UseVisualStyleBackColor = true;
            this.chbDeviceStorage.Click += new System.EventHandler(this.chbSessionParam_Click);
            // 
            // chbDeviceCommChan
            // 
            this.chbDeviceCommChan.Location = new System.Drawing.Point(6, 118);
            this.chbDeviceCommChan.Name = "chbDeviceCommChan";
            this.chbDeviceCommChan.Size = new System.Drawing.Size(170, 20);
            this.chbDeviceCommChan.TabIndex = 5;
            this.chbDeviceCommChan.Text = "Канал связи";
            this.chbDeviceCommChan.UseVisualStyleBackColor = true;
            this.chbDeviceCommChan.Click += new System.EventHandler(this.chbSessionParam_Click);
            // 
            // chbSessionParam
            // 
            this.chbSessionParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chbSessionParam.Location = new System.Drawing.Point(6, 167);
            this.chbSessionParam.Name = "chbSessionParam";
            this.chbSessionParam.Size = new System.Drawing.Size(231, 20);
            this.chbSessionParam.TabIndex = 9;
            this.chbSessionParam.Text = "Параметры авторизации";
            this.chbSessionParam.UseVisualStyleBackColor = true;
            this.chbSessionParam.Click += new System.EventHandler(this.chbSessionParam_Click);
            // 
            // lbUserName
            // 
            this.lbUserName.BackColor = System.Drawing.SystemColors.Control;
            this.lbUserName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbUserName.Location = new System.Drawing.Point(6, 194);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(170, 17);
            this.lbUserName.TabIndex = 38;
            this.lbUserName.Text = "Имя пользователя";
            this.lbUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbUserPass
            // 
            this.lbUserPass.BackColor = System.Drawing.SystemColors.Control;
            this.lbUserPass.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbUserPass.Location = new System.Drawing.Point(6, 218);
            this.lbUserPass.Name = "lbUserPass";
            this.lbUserPass.Size = new System.Drawing.Size(170, 17);
            this.lbUserPass.TabIndex = 39;
            this.lbUserPass.Text = "Пароль доступа";
            this.lbUserPass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSessionTimeOut
            // 
            this.lbSessionTimeOut.BackColor = System.Drawing.SystemColors.Control;
            this.lbSessionTimeOut.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbSessionTimeOut.Location = new System.Drawing.Point(6, 242);
            this.lbSessionTimeOut.Name = "lbSessionTimeOut";
            this.lbSessionTimeOut.Size = new System.Drawing.Size(170, 17);
            this.lbSessionTimeOut.TabIndex = 40;
            this.lbSessionTimeOut.Text = "Время до закрытия сеанса, сек.";
            this.lbSessionTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDeviceIdentifier
            // 
            this.lbDeviceIdentifier.Location = new System.Drawing.Point(6, 71);
            this.lbDeviceIdentifier.Name = "lbDeviceIdentifier";
            this.lbDeviceIdentifier.Size = new System.Drawing.Size(170, 17);
            this.lbDeviceIdentifier.TabIndex = 20;
            this.lbDeviceIdentifier.Text = "Идентификатор устройства";
            this.lbDeviceIdentifier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDeviceAddress
            // 
            this.lbDeviceAddress.Location = new System.Drawing.Point(6, 47);
            this.lbDeviceAddress.Name = "lbDeviceAddress";
            this.lbDeviceAddress.Size = new System.Drawing.Size(170, 17);
            this.lbDeviceAddress.TabIndex = 19;
            this.lbDeviceAddress.Text = "Адрес устройства";
            this.lbDeviceAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDeviceCaption
            // 
            this.lbDeviceCaption.Location = new System.Drawing.Point(6, 23);
            this.lbDeviceCaption.Name = "lbDeviceCaption";
            this.lbDeviceCaption.Size = new System.Drawing.Size(170, 17);
            this.lbDeviceCaption.TabIndex = 18;
            this.lbDeviceCaption.Text = "Название устройства";
            this.lbDeviceCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbDeviceDesc
            // 
            this.gbDeviceDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDeviceDesc.Controls.Add(this.lbSerialNumber);
            this.gbDeviceDesc.Controls.Add(this.lbErrorDesc);
            this.gbDeviceDesc.Controls.Add(this.lbExchangeState);
            this.gbDeviceDesc.Controls.Add(this.lbSessionState);
            this.gbDeviceDesc.Location = new System.Drawing.Point(4, 267);
            this.gbDeviceDesc.Name = "gbDeviceDesc";
            this.gbDeviceDesc.Size = new System.Drawing.Size(242, 94);
            this.gbDeviceDesc.TabIndex = 1;
            this.gbDeviceDesc.TabStop = false;
            this.gbDeviceDesc.Text = "Информация";
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSerialNumber.Location = new System.Drawing.Point(6, 15);
            this.lbSerialNumber.Name = "lbSerialNumber";
            // 18, not 16: scaled to the page's font, a shorter label is below one line, and Mono then draws no text.
            this.lbSerialNumber.Size = new System.Drawing.Size(231, 18);
            this.lbSerialNumber.TabIndex = 5;
            this.lbSerialNumber.Text = "Заводской номер:";
            this.lbSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbErrorDesc
            // 
            this.lbErrorDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbErrorDesc.Location = new System.Drawing.Point(6, 72);
            this.lbErrorDesc.Name = "lbErrorDesc";
            this.lbErrorDesc.Size = new System.Drawing.Size(231, 18);
            this.lbErrorDesc.TabIndex = 4;
            this.lbErrorDesc.Text = "Результат обмена:";
            this.lbErrorDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbExchangeState
            // 
            this.lbExchangeState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbExchangeState.Location = new System.Drawing.Point(6, 53);
            this.lbExchangeState.Name = "lbExchangeState";
            this.lbExchangeState.Size = new System.Drawing.Size(231, 18);
            this.lbExchangeState.TabIndex = 3;
            this.lbExchangeState.Text = "Состояние обмена:";
            this.lbExchangeState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSessionState
            // 
            this.lbSessionState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSessionState.Location = new System.Drawing.Point(6, 34);
            this.lbSessionState.Name = "lbSessionState";
            this.lbSessionState.Size = new System.Drawing.Size(231, 18);
            this.lbSessionState.TabIndex = 0;
            this.lbSessionState.Text = "Сеанс связи:";
            this.lbSessionState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlNewDevice
            // 
            this.pnlNewDevice.Controls.Add(this.gbProgress);
            this.pnlNewDevice.Controls.Add(this.gbNewDevice);
            this.pnlNewDevice.Location = new System.Drawing.Point(516, 3);
            this.pnlNewDevice.Name = "pnlNewDevice";
            this.pnlNewDevice.Size = new System.Drawing.Size(250, 431);
            this.pnlNewDevice.TabIndex = 2;
            // 
            // gbProgress
            // 
            this.gbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbProgress.Controls.Add(this.btnStop);
            this.gbProgress.Controls.Add(this.pbProgress);
            this.gbProgress.Location = new System.Drawing.Point(4, 340);
            this.gbProgress.Name = "gbProgress";
            this.gbProgress.Size = new System.Drawing.Size(242, 88);
            this.gbProgress.TabIndex = 24;
            this.gbProgress.TabStop = false;
            this.gbProgress.Text = "Процесс создания устройств";
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.Location = new System.Drawing.Point(141, 53);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(91, 24);
            this.btnStop.TabIndex = 3;
            this.btnStop.Text = "Остановить";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // pbProgress
            // 
            this.pbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbProgress.Location = new System.Drawing.Point(11, 23);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(221, 21);
            this.pbProgress.TabIndex = 2;
            // 
            // gbNewDevice
            // 
            this.gbNewDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbNewDevice.Controls.Add(this.tbNewDeviceCaption);
            this.gbNewDevice.Controls.Add(this.nudNewDeviceAddress);
            this.gbNewDevice.Controls.Add(this.tbNewDeviceIdentifier);
            this.gbNewDevice.Controls.Add(this.cbNewDeviceProtocol);
            this.gbNewDevice.Controls.Add(this.cbNewDeviceCommChan);
            this.gbNewDevice.Controls.Add(this.cbNewDeviceStorage);
            this.gbNewDevice.Controls.Add(this.tbNewUserName);
            this.gbNewDevice.Controls.Add(this.tbNewUserPass);
            this.gbNewDevice.Controls.Add(this.tbNewSessionTimeOut);
            this.gbNewDevice.Controls.Add(this.nudNewDeviceCount);
            this.gbNewDevice.Controls.Add(this.nudNewDeviceAddressStep);
            this.gbNewDevice.Controls.Add(this.chbNewDeviceProtocol);
            this.gbNewDevice.Controls.Add(this.chbNewDeviceStorage);
            this.gbNewDevice.Controls.Add(this.chbNewDeviceCommChan);
            this.gbNewDevice.Controls.Add(this.lbNewDeviceCaption);
            this.gbNewDevice.Controls.Add(this.chbNewSessionParam);
            this.gbNewDevice.Controls.Add(this.lbNewUserName);
            this.gbNewDevice.Controls.Add(this.lbNewUserPass);
            this.gbNewDevice.Controls.Add(this.lbNewSessionTimeOut);
            this.gbNewDevice.Controls.Add(this.chbIdentifierAddAddress);
            this.gbNewDevice.Controls.Add(this.lbNewDeviceAddressStep);
            this.gbNewDevice.Controls.Add(this.lbNewDeviceCount);
            this.gbNewDevice.Controls.Add(this.lbNewDeviceIdentifier);
            this.gbNewDevice.Controls.Add(this.lbNewDeviceAddress);
            this.gbNewDevice.Location = new System.Drawing.Point(4, 0);
            this.gbNewDevice.Name = "gbNewDevice";
            this.gbNewDevice.Size = new System.Drawing.Size(242, 340);
            this.gbNewDevice.TabIndex = 0;
            this.gbNewDevice.TabStop = false;
            this.gbNewDevice.Text = "Параметры новых устройств";
            // 
            // tbNewDeviceCaption
            // 
            this.tbNewDeviceCaption.AllowDrop = true;
            this.tbNewDeviceCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNewDeviceCaption.Location = new System.Drawing.Point(176, 21);
            this.tbNewDeviceCaption.MaxLength = 50;
            this.tbNewDeviceCaption.Name = "tbNewDeviceCaption";
            this.tbNewDeviceCaption.Size = new System.Drawing.Size(61, 24);
            this.tbNewDeviceCaption.TabIndex = 0;
            // 
            // nudNewDeviceAddress
            // 
            this.nudNewDeviceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudNewDeviceAddress.Location = new System.Drawing.Point(176, 45);
            this.nudNewDeviceAddress.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.nudNewDeviceAddress.Name = "nudNewDeviceAddress";
            this.nudNewDeviceAddress.Size = new System.Drawing.Size(61, 24);
            this.nudNewDeviceAddress.TabIndex = 1;
            // 
            // tbNewDeviceIdentifier
            // 
            this.tbNewDeviceIdentifier.AllowDrop = true;
            this.tbNewDeviceIdentifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNewDeviceIdentifier.Location = new System.Drawing.Point(176, 69);
            this.tbNewDeviceIdentifier.MaxLength = 50;
            this.tbNewDeviceIdentifier.Name = "tbNewDeviceIdentifier";
            this.tbNewDeviceIdentifier.Size = new System.Drawing.Size(61, 24);
            this.tbNewDeviceIdentifier.TabIndex = 2;
            // 
            // cbNewDeviceProtocol
            // 
            this.cbNewDeviceProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNewDeviceProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewDeviceProtocol.FormattingEnabled = true;
            this.cbNewDeviceProtocol.Location = new System.Drawing.Point(176, 93);
            this.cbNewDeviceProtocol.Name = "cbNewDeviceProtocol";
            this.cbNewDeviceProtocol.Size = new System.Drawing.Size(61, 25);
            this.cbNewDeviceProtocol.TabIndex = 55;
            // 
            // cbNewDeviceCommChan
            // 
            this.cbNewDeviceCommChan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNewDeviceCommChan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewDeviceCommChan.FormattingEnabled = true;
            this.cbNewDeviceCommChan.Location = new System.Drawing.Point(176, 117);
            this.cbNewDeviceCommChan.Name = "cbNewDeviceCommChan";
            this.cbNewDeviceCommChan.Size = new System.Drawing.Size(61, 25);
            this.cbNewDeviceCommChan.TabIndex = 4;
            // 
            // cbNewDeviceStorage
            // 
            this.cbNewDeviceStorage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNewDeviceStorage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewDeviceStorage.FormattingEnabled = true;
            this.cbNewDeviceStorage.Location = new System.Drawing.Point(176, 141);
            this.cbNewDeviceStorage.Name = "cbNewDeviceStorage";
            this.cbNewDeviceStorage.Size = new System.Drawing.Size(61, 25);
            this.cbNewDeviceStorage.TabIndex = 6;
            // 
            // tbNewUserName
            // 
            this.tbNewUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNewUserName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbNewUserName.Location = new System.Drawing.Point(177, 191);
            this.tbNewUserName.MaxLength = 20;
            this.tbNewUserName.Name = "tbNewUserName";
            this.tbNewUserName.Size = new System.Drawing.Size(60, 24);
            this.tbNewUserName.TabIndex = 8;
            this.tbNewUserName.TextChanged += new System.EventHandler(this.tbSessionTimeOut_TextChanged);
            // 
            // tbNewUserPass
            // 
            this.tbNewUserPass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNewUserPass.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbNewUserPass.Location = new System.Drawing.Point(177, 215);
            this.tbNewUserPass.MaxLength = 20;
            this.tbNewUserPass.Name = "tbNewUserPass";
            this.tbNewUserPass.PasswordChar = '*';
            this.tbNewUserPass.Size = new System.Drawing.Size(60, 24);
            this.tbNewUserPass.TabIndex = 9;
            this.tbNewUserPass.TextChanged += new System.EventHandler(this.tbSessionTimeOut_TextChanged);
            // 
            // tbNewSessionTimeOut
            // 
            this.tbNewSessionTimeOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNewSessionTimeOut.Enabled = false;
            this.tbNewSessionTimeOut.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbNewSessionTimeOut.Location = new System.Drawing.Point(177, 239);
            this.tbNewSessionTimeOut.MaxLength = 8;
            this.tbNewSessionTimeOut.Name = "tbNewSessionTimeOut";
            this.tbNewSessionTimeOut.Size = new System.Drawing.Size(60, 24);
            this.tbNewSessionTimeOut.TabIndex = 10;
            this.tbNewSessionTimeOut.Text = "100";
            this.tbNewSessionTimeOut.Visible = false;
            this.tbNewSessionTimeOut.TextChanged += new System.EventHandler(this.tbSessionTimeOut_TextChanged);
            this.tbNewSessionTimeOut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSessionTimeOut_KeyUp);
            this.tbNewSessionTimeOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSessionTimeOut_KeyPress);
            this.tbNewSessionTimeOut.Leave += new System.EventHandler(this.tbSessionTimeOut_Leave);
            // 
            // nudNewDeviceCount
            // 
            this.nudNewDeviceCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudNewDeviceCount.Location = new System.Drawing.Point(177, 289);
            this.nudNewDeviceCount.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nudNewDeviceCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNewDeviceCount.Name = "nudNewDeviceCount";
            this.nudNewDeviceCount.Size = new System.Drawing.Size(60, 24);
            this.nudNewDeviceCount.TabIndex = 12;
            this.nudNewDeviceCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudNewDeviceAddressStep
            // 
            this.nudNewDeviceAddressStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudNewDeviceAddressStep.Location = new System.Drawing.Point(177, 313);
            this.nudNewDeviceAddressStep.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudNewDeviceAddressStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNewDeviceAddressStep.Name = "nudNewDeviceAddressStep";
            this.nudNewDeviceAddressStep.Size = new System.Drawing.Size(60, 24);
            this.nudNewDeviceAddressStep.TabIndex = 13;
            this.nudNewDeviceAddressStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chbNewDeviceProtocol
            // 
            this.chbNewDeviceProtocol.Location = new System.Drawing.Point(6, 94);
            this.chbNewDeviceProtocol.Name = "chbNewDeviceProtocol";
            this.chbNewDeviceProtocol.Size = new System.Drawing.Size(170, 20);
            this.chbNewDeviceProtocol.TabIndex = 54;
            this.chbNewDeviceProtocol.Text = "Протокол обмена";
            this.chbNewDeviceProtocol.UseVisualStyleBackColor = true;
            this.chbNewDeviceProtocol.Click += new System.EventHandler(this.chbSessionParam_Click);
            // 
            // chbNewDeviceStorage
            // 
            this.chbNewDeviceStorage.Location = new System.Drawing.Point(6, 141);
            this.chbNewDeviceStorage.Name = "chbNewDeviceStorage";
            this.chbNewDeviceStorage.Size = new System.Drawing.Size(170, 20);
            this.chbNewDeviceStorage.TabIndex = 5;
            this.chbNewDeviceStorage.Text = "Хранилище данных";
            this.chbNewDeviceStorage.UseVisualStyleBackColor = true;
            this.chbNewDeviceStorage.Click += new System.EventHandler(this.chbSessionParam_Click);
            // 
            // chbNewDeviceCommChan
            // 
            this.chbNewDeviceCommChan.Location = new System.Drawing.Point(6, 117);
            this.chbNewDeviceCommChan.Name = "chbNewDeviceCommChan";
            this.chbNewDeviceCommChan.Size = new System.Drawing.Size(170, 20);
            this.chbNewDeviceCommChan.TabIndex = 3;
            this.chbNewDeviceCommChan.Text = "Канал связи";
            this.chbNewDeviceCommChan.UseVisualStyleBackColor = true;
            this.chbNewDeviceCommChan.Click += new System.EventHandler(this.chbSessionParam_Click);
            // 
            // lbNewDeviceCaption
            // 
            this.lbNewDeviceCaption.Location = new System.Drawing.Point(6, 23);
            this.lbNewDeviceCaption.Name = "lbNewDeviceCaption";
            this.lbNewDeviceCaption.Size = new System.Drawing.Size(170, 17);
            this.lbNewDeviceCaption.TabIndex = 53;
            this.lbNewDeviceCaption.Text = "Название устройства";
            this.lbNewDeviceCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chbNewSessionParam
            // 
            this.chbNewSessionParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chbNewSessionParam.Location = new System.Drawing.Point(6, 166);
            this.chbNewSessionParam.Name = "chbNewSessionParam";
            this.chbNewSessionParam.Size = new System.Drawing.Size(231, 20);
            this.chbNewSessionParam.TabIndex = 7;
            this.chbNewSessionParam.Text = "Параметры авторизации";
            this.chbNewSessionParam.UseVisualStyleBackColor = true;
            this.chbNewSessionParam.Click += new System.EventHandler(this.chbSessionParam_Click);
            // 
            // lbNewUserName
            // 
            this.lbNewUserName.BackColor = System.Drawing.SystemColors.Control;
            this.lbNewUserName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbNewUserName.Location = new System.Drawing.Point(6, 193);
            this.lbNewUserName.Name = "lbNewUserName";
            this.lbNewUserName.Size = new System.Drawing.Size(170, 17);
            this.lbNewUserName.TabIndex = 8;
            this.lbNewUserName.Text = "Имя пользователя";
            this.lbNewUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNewUserPass
            // 
            this.lbNewUserPass.BackColor = System.Drawing.SystemColors.Control;
            this.lbNewUserPass.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbNewUserPass.Location = new System.Drawing.Point(6, 217);
            this.lbNewUserPass.Name = "lbNewUserPass";
            this.lbNewUserPass.Size = new System.Drawing.Size(170, 17);
            this.lbNewUserPass.TabIndex = 46;
            this.lbNewUserPass.Text = "Пароль доступа";
            this.lbNewUserPass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNewSessionTimeOut
            // 
            this.lbNewSessionTimeOut.BackColor = System.Drawing.SystemColors.Control;
            this.lbNewSessionTimeOut.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbNewSessionTimeOut.Location = new System.Drawing.Point(6, 241);
            this.lbNewSessionTimeOut.Name = "lbNewSessionTimeOut";
            this.lbNewSessionTimeOut.Size = new System.Drawing.Size(170, 17);
            this.lbNewSessionTimeOut.TabIndex = 47;
            this.lbNewSessionTimeOut.Text = "Время до закрытия сеанса, сек.";
            this.lbNewSessionTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chbIdentifierAddAddress
            // 
            this.chbIdentifierAddAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chbIdentifierAddAddress.Location = new System.Drawing.Point(6, 264);
            this.chbIdentifierAddAddress.Name = "chbIdentifierAddAddress";
            this.chbIdentifierAddAddress.Size = new System.Drawing.Size(231, 20);
            this.chbIdentifierAddAddress.TabIndex = 11;
            this.chbIdentifierAddAddress.Text = "Добавлять адрес к идентификатору";
            this.chbIdentifierAddAddress.UseVisualStyleBackColor = true;
            // 
            // lbNewDeviceAddressStep
            // 
            this.lbNewDeviceAddressStep.Location = new System.Drawing.Point(6, 315);
            this.lbNewDeviceAddressStep.Name = "lbNewDeviceAddressStep";
            this.lbNewDeviceAddressStep.Size = new System.Drawing.Size(170, 17);
            this.lbNewDeviceAddressStep.TabIndex = 24;
            this.lbNewDeviceAddressStep.Text = "Шаг адреса устройств";
            this.lbNewDeviceAddressStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNewDeviceCount
            // 
            this.lbNewDeviceCount.Location = new System.Drawing.Point(6, 291);
            this.lbNewDeviceCount.Name = "lbNewDeviceCount";
            this.lbNewDeviceCount.Size = new System.Drawing.Size(170, 17);
            this.lbNewDeviceCount.TabIndex = 22;
            this.lbNewDeviceCount.Text = "Количество новых устройств";
            this.lbNewDeviceCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNewDeviceIdentifier
            // 
            this.lbNewDeviceIdentifier.Location = new System.Drawing.Point(6, 71);
            this.lbNewDeviceIdentifier.Name = "lbNewDeviceIdentifier";
            this.lbNewDeviceIdentifier.Size = new System.Drawing.Size(170, 17);
            this.lbNewDeviceIdentifier.TabIndex = 20;
            this.lbNewDeviceIdentifier.Text = "Идентификатор устройств";
            this.lbNewDeviceIdentifier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNewDeviceAddress
            // 
            this.lbNewDeviceAddress.Location = new System.Drawing.Point(6, 47);
            this.lbNewDeviceAddress.Name = "lbNewDeviceAddress";
            this.lbNewDeviceAddress.Size = new System.Drawing.Size(170, 17);
            this.lbNewDeviceAddress.TabIndex = 19;
            this.lbNewDeviceAddress.Text = "Адрес первого устройства";
            this.lbNewDeviceAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlDirectory
            // 
            this.pnlDirectory.Controls.Add(this.lvDirectory);
            this.pnlDirectory.Controls.Add(this.tsDirectory);
            this.pnlDirectory.Location = new System.Drawing.Point(772, 0);
            this.pnlDirectory.Name = "pnlDirectory";
            this.pnlDirectory.Size = new System.Drawing.Size(250, 364);
            this.pnlDirectory.TabIndex = 3;
            // 
            // lvDirectory
            // 
            this.lvDirectory.BackColor = System.Drawing.SystemColors.Window;
            this.lvDirectory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chDescription});
            this.lvDirectory.ContextMenuStrip = this.cmDirectory;
            this.lvDirectory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDirectory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lvDirectory.LabelEdit = true;
            this.lvDirectory.LargeImageList = this.imgDirectory32;
            this.lvDirectory.Location = new System.Drawing.Point(126, 0);
            this.lvDirectory.Name = "lvDirectory";
            this.lvDirectory.ShowGroups = false;
            this.lvDirectory.Size = new System.Drawing.Size(124, 364);
            this.lvDirectory.SmallImageList = this.imgDirectory16;
            this.lvDirectory.StateImageList = this.imgState;
            this.lvDirectory.TabIndex = 0;
            this.lvDirectory.UseCompatibleStateImageBehavior = false;
            this.lvDirectory.View = System.Windows.Forms.View.Tile;
            this.lvDirectory.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvDirectory_AfterLabelEdit);
            this.lvDirectory.ItemActivate += new System.EventHandler(this.itmItemProperty_Click);
            this.lvDirectory.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvDirectory_MouseDown);
            this.lvDirectory.SelectedIndexChanged += new System.EventHandler(this.lvDirectory_SelectedIndexChanged);
            // 
            // cmDirectory
            // 
            this.cmDirectory.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmDirectory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmActivateConnection,
            this.itmDeActivateConnection,
            this.itmSeparator1,
            this.itmUseItem,
            this.itmUnUseItem,
            this.itmSeparator2,
            this.itmNewItem,
            this.itmCopyItem,
            this.itmDeleteItem,
            this.itmSeparator3,
            this.itmRenameItem,
            this.itmSeparator4,
            this.itmItemProperty,
            this.itmSeparator5,
            this.itmView,
            this.itmSeparator6,
            this.itmGroup,
            this.toolStripSeparator1,
            this.itmFind,
            this.toolStripSeparator4,
            this.Tsmi_Sort});
            this.cmDirectory.Name = "cmConnection";
            this.cmDirectory.Size = new System.Drawing.Size(251, 364);
            this.cmDirectory.Opening += new System.ComponentModel.CancelEventHandler(this.cmDirectory_Opening);
            // 
            // itmActivateConnection
            // 
            this.itmActivateConnection.Name = "itmActivateConnection";
            this.itmActivateConnection.Size = new System.Drawing.Size(250, 24);
            this.itmActivateConnection.Text = "Установить соединение";
            this.itmActivateConnection.ToolTipText = "Установить соединение";
            this.itmActivateConnection.Click += new System.EventHandler(this.itmActivateConnection_Click);
            // 
            // itmDeActivateConnection
            // 
            this.itmDeActivateConnection.Name = "itmDeActivateConnection";
            this.itmDeActivateConnection.Size = new System.Drawing.Size(250, 24);
            this.itmDeActivateConnection.Text = "Разорвать соединение";
            this.itmDeActivateConnection.ToolTipText = "Разорвать соединение";
            this.itmDeActivateConnection.Click += new System.EventHandler(this.itmDeActivateConnection_Click);
            // 
            // itmSeparator1
            // 
            this.itmSeparator1.Name = "itmSeparator1";
            this.itmSeparator1.Size = new System.Drawing.Size(247, 6);
            // 
            // itmUseItem
            // 
            this.itmUseItem.Name = "itmUseItem";
            this.itmUseItem.Size = new System.Drawing.Size(250, 24);
            this.itmUseItem.Text = "Использовать";
            this.itmUseItem.ToolTipText = "Использовать";
            this.itmUseItem.Click += new System.EventHandler(this.itmUseItem_Click);
            // 
            // itmUnUseItem
            // 
            this.itmUnUseItem.Name = "itmUnUseItem";
            this.itmUnUseItem.Size = new System.Drawing.Size(250, 24);
            this.itmUnUseItem.Text = "Не использовать";
            this.itmUnUseItem.ToolTipText = "Не использовать";
            this.itmUnUseItem.Click += new System.EventHandler(this.itmUnUseItem_Click);
            // 
            // itmSeparator2
            // 
            this.itmSeparator2.Name = "itmSeparator2";
            this.itmSeparator2.Size = new System.Drawing.Size(247, 6);
            // 
            // itmNewItem
            // 
            this.itmNewItem.Name = "itmNewItem";
            this.itmNewItem.Size = new System.Drawing.Size(250, 24);
            this.itmNewItem.Text = "Добавить";
            this.itmNewItem.ToolTipText = "Добавить";
            // 
            // itmCopyItem
            // 
            this.itmCopyItem.Name = "itmCopyItem";
            this.itmCopyItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift)));
            this.itmCopyItem.Size = new System.Drawing.Size(250, 24);
            this.itmCopyItem.Text = "Создать копию";
            this.itmCopyItem.ToolTipText = "Создать копию";
            this.itmCopyItem.Click += new System.EventHandler(this.itmCopyItem_Click);
            // 
            // itmDeleteItem
            // 
            this.itmDeleteItem.Name = "itmDeleteItem";
            this.itmDeleteItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift)));
            this.itmDeleteItem.Size = new System.Drawing.Size(250, 24);
            this.itmDeleteItem.Text = "Удалить";
            this.itmDeleteItem.ToolTipText = "Удалить";
            this.itmDeleteItem.Click += new System.EventHandler(this.itmDeleteItem_Click);
            // 
            // itmSeparator3
            // 
            this.itmSeparator3.Name = "itmSeparator3";
            this.itmSeparator3.Size = new System.Drawing.Size(247, 6);
            // 
            // itmRenameItem
            // 
            this.itmRenameItem.Name = "itmRenameItem";
            this.itmRenameItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.itmRenameItem.Size = new System.Drawing.Size(250, 24);
            this.itmRenameItem.Text = "Переименовать";
            this.itmRenameItem.ToolTipText = "Переименовать";
            this.itmRenameItem.Click += new System.EventHandler(this.itmRenameItem_Click);
            // 
            // itmSeparator4
            // 
            this.itmSeparator4.Name = "itmSeparator4";
            this.itmSeparator4.Size = new System.Drawing.Size(247, 6);
            // 
            // itmItemProperty
            // 
            this.itmItemProperty.Name = "itmItemProperty";
            this.itmItemProperty.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control)));
            this.itmItemProperty.Size = new System.Drawing.Size(250, 24);
            this.itmItemProperty.Text = "Свойства";
            this.itmItemProperty.ToolTipText = "Свойства";
            this.itmItemProperty.Click += new System.EventHandler(this.itmItemProperty_Click);
            // 
            // itmSeparator5
            // 
            this.itmSeparator5.Name = "itmSeparator5";
            this.itmSeparator5.Size = new System.Drawing.Size(247, 6);
            // 
            // itmView
            // 
            this.itmView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmTileIcon,
            this.itmLargeIcon,
            this.itmSmallIcon,
            this.itmList,
            this.itmReport});
            this.itmView.Name = "itmView";
            this.itmView.Size = new System.Drawing.Size(250, 24);
            this.itmView.Text = "Вид";
            this.itmView.ToolTipText = "Вид";
            // 
            // itmTileIcon
            // 
            this.itmTileIcon.Name = "itmTileIcon";
            this.itmTileIcon.Size = new System.Drawing.Size(198, 26);
            this.itmTileIcon.Tag = "0";
            this.itmTileIcon.Text = "Плитка";
            this.itmTileIcon.ToolTipText = "Плитка";
            this.itmTileIcon.Click += new System.EventHandler(this.itmTileIcon_Click);
            // 
            // itmLargeIcon
            // 
            this.itmLargeIcon.Name = "itmLargeIcon";
            this.itmLargeIcon.Size = new System.Drawing.Size(198, 26);
            this.itmLargeIcon.Tag = "1";
            this.itmLargeIcon.Text = "Крупные значки";
            this.itmLargeIcon.ToolTipText = "Крупные значки";
            this.itmLargeIcon.Click += new System.EventHandler(this.itmTileIcon_Click);
            // 
            // itmSmallIcon
            // 
            this.itmSmallIcon.Name = "itmSmallIcon";
            this.itmSmallIcon.Size = new System.Drawing.Size(198, 26);
            this.itmSmallIcon.Tag = "2";
            this.itmSmallIcon.Text = "Мелкие значки";
            this.itmSmallIcon.ToolTipText = "Мелкие значки";
            this.itmSmallIcon.Click += new System.EventHandler(this.itmTileIcon_Click);
            // 
            // itmList
            // 
            this.itmList.Name = "itmList";
            this.itmList.Size = new System.Drawing.Size(198, 26);
            this.itmList.Tag = "3";
            this.itmList.Text = "Список";
            this.itmList.ToolTipText = "Список";
            this.itmList.Click += new System.EventHandler(this.itmTileIcon_Click);
            // 
            // itmReport
            // 
            this.itmReport.Name = "itmReport";
            this.itmReport.Size = new System.Drawing.Size(198, 26);
            this.itmReport.Tag = "4";
            this.itmReport.Text = "Таблица";
            this.itmReport.ToolTipText = "Таблица";
            this.itmReport.Click += new System.EventHandler(this.itmTileIcon_Click);
            // 
            // itmSeparator6
            // 
            this.itmSeparator6.Name = "itmSeparator6";
            this.itmSeparator6.Size = new System.Drawing.Size(247, 6);
            // 
            // itmGroup
            // 
            this.itmGroup.Name = "itmGroup";
            this.itmGroup.Size = new System.Drawing.Size(250, 24);
            this.itmGroup.Text = "Группировать по типу";
            this.itmGroup.ToolTipText = "Группировать по типу";
            this.itmGroup.Click += new System.EventHandler(this.itmGroup_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(247, 6);
            // 
            // itmFind
            // 
            this.itmFind.Name = "itmFind";
            this.itmFind.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.itmFind.Size = new System.Drawing.Size(250, 24);
            this.itmFind.Text = "Найти";
            this.itmFind.Click += new System.EventHandler(this.itmFind_Click);
            // 
            // imgDirectory32
            // 
            this.imgDirectory32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgDirectory32.ImageStream")));
            this.imgDirectory32.TransparentColor = System.Drawing.Color.Teal;
            this.imgDirectory32.Images.SetKeyName(0, "Protocol_32.bmp");
            this.imgDirectory32.Images.SetKeyName(1, "Protocol_32A.bmp");
            this.imgDirectory32.Images.SetKeyName(2, "ComChan_32.bmp");
            this.imgDirectory32.Images.SetKeyName(3, "ComChan_32A.bmp");
            this.imgDirectory32.Images.SetKeyName(4, "Storage_32.bmp");
            this.imgDirectory32.Images.SetKeyName(5, "Storage_32A.bmp");
            // 
            // imgDirectory16
            // 
            this.imgDirectory16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgDirectory16.ImageStream")));
            this.imgDirectory16.TransparentColor = System.Drawing.Color.Teal;
            this.imgDirectory16.Images.SetKeyName(0, "Protocol_32.bmp");
            this.imgDirectory16.Images.SetKeyName(1, "Protocol_32A.bmp");
            this.imgDirectory16.Images.SetKeyName(2, "ComChan_32.bmp");
            this.imgDirectory16.Images.SetKeyName(3, "ComChan_32A.bmp");
            this.imgDirectory16.Images.SetKeyName(4, "Storage_32.bmp");
            this.imgDirectory16.Images.SetKeyName(5, "Storage_32A.bmp");
            // 
            // imgState
            // 
            this.imgState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgState.ImageStream")));
            this.imgState.TransparentColor = System.Drawing.Color.White;
            this.imgState.Images.SetKeyName(0, "TaskStop_1.bmp");
            this.imgState.Images.SetKeyName(1, "TaskWait_2.bmp");
            this.imgState.Images.SetKeyName(2, "TaskGo_4.bmp");
            this.imgState.Images.SetKeyName(3, "TaskErr_5.bmp");
            // 
            // tsDirectory
            // 
            this.tsDirectory.BackColor = System.Drawing.SystemColors.Control;
            this.tsDirectory.Dock = System.Windows.Forms.DockStyle.Left;
            this.tsDirectory.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsDirectory.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsDirectory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewItem,
            this.tsbCopyItem,
            this.tsbDeleteItem,
            this.tsbRenameItem,
            this.tsbItemProperty,
            this.toolStripSeparator2,
            this.Tstb_Find,
            this.Tsb_Find,
            this.toolStripSeparator3});
            this.tsDirectory.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tsDirectory.Location = new System.Drawing.Point(0, 0);
            this.tsDirectory.Name = "tsDirectory";
            this.tsDirectory.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsDirectory.Size = new System.Drawing.Size(126, 364);
            this.tsDirectory.TabIndex = 1;
            this.tsDirectory.TabStop = true;
            // 
            // tsbNewItem
            // 
            this.tsbNewItem.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewItem.Image")));
            this.tsbNewItem.ImageTransparentColor = System.Drawing.Color.Teal;
            this.tsbNewItem.Name = "tsbNewItem";
            this.tsbNewItem.Size = new System.Drawing.Size(123, 56);
            this.tsbNewItem.Text = "Добавить";
            this.tsbNewItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbNewItem.ToolTipText = "Добавить";
            // 
            // tsbCopyItem
            // 
            this.tsbCopyItem.Image = ((System.Drawing.Image)(resources.GetObject("tsbCopyItem.Image")));
            this.tsbCopyItem.ImageTransparentColor = System.Drawing.Color.Teal;
            this.tsbCopyItem.Name = "tsbCopyItem";
            this.tsbCopyItem.Size = new System.Drawing.Size(123, 56);
            this.tsbCopyItem.Text = "Создать копию";
            this.tsbCopyItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbCopyItem.Click += new System.EventHandler(this.itmCopyItem_Click);
            // 
            // tsbDeleteItem
            // 
            this.tsbDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteItem.Image")));
            this.tsbDeleteItem.ImageTransparentColor = System.Drawing.Color.Teal;
            this.tsbDeleteItem.Name = "tsbDeleteItem";
            this.tsbDeleteItem.Size = new System.Drawing.Size(123, 56);
            this.tsbDeleteItem.Text = "Удалить";
            this.tsbDeleteItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbDeleteItem.ToolTipText = "Удалить";
            this.tsbDeleteItem.Click += new System.EventHandler(this.itmDeleteItem_Click);
            // 
            // tsbRenameItem
            // 
            this.tsbRenameItem.Image = ((System.Drawing.Image)(resources.GetObject("tsbRenameItem.Image")));
            this.tsbRenameItem.ImageTransparentColor = System.Drawing.Color.Teal;
            this.tsbRenameItem.Name = "tsbRenameItem";
            this.tsbRenameItem.Size = new System.Drawing.Size(123, 56);
            this.tsbRenameItem.Text = "Переименовать";
            this.tsbRenameItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRenameItem.ToolTipText = "Переименовать";
            this.tsbRenameItem.Click += new System.EventHandler(this.itmRenameItem_Click);
            // 
            // tsbItemProperty
            // 
            this.tsbItemProperty.Image = ((System.Drawing.Image)(resources.GetObject("tsbItemProperty.Image")));
            this.tsbItemProperty.ImageTransparentColor = System.Drawing.Color.Teal;
            this.tsbItemProperty.Name = "tsbItemProperty";
            this.tsbItemProperty.Size = new System.Drawing.Size(123, 56);
            this.tsbItemProperty.Text = "Свойства";
            this.tsbItemProperty.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbItemProperty.ToolTipText = "Свойства";
            this.tsbItemProperty.Click += new System.EventHandler(this.itmItemProperty_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(123, 6);
            // 
            // Tstb_Find
            // 
            this.Tstb_Find.Name = "Tstb_Find";
            // Mono sizes an auto-sized tool strip text box by its text box, which its first layout leaves 0 wide.
            this.Tstb_Find.AutoSize = false;
            this.Tstb_Find.Size = new System.Drawing.Size(121, 27);
            this.Tstb_Find.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tstb_Find_KeyDown);
            // 
            // Tsb_Find
            // 
            this.Tsb_Find.Image = ((System.Drawing.Image)(resources.GetObject("Tsb_Find.Image")));
            this.Tsb_Find.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tsb_Find.Name = "Tsb_Find";
            this.Tsb_Find.Size = new System.Drawing.Size(56, 56);
            this.Tsb_Find.Text = "Найти";
            this.Tsb_Find.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Tsb_Find.Click += new System.EventHandler(this.Tsb_Find_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(123, 6);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(247, 6);
            // 
            // Tsmi_Sort
            // 
            this.Tsmi_Sort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tsmi_SortNone,
            this.Tsmi_SortAscending,
            this.Tsmi_SortDescending});
            this.Tsmi_Sort.Name = "Tsmi_Sort";
            this.Tsmi_Sort.Size = new System.Drawing.Size(250, 24);
            this.Tsmi_Sort.Text = "Сортировка";
            // 
            // Tsmi_SortNone
            // 
            this.Tsmi_SortNone.Name = "Tsmi_SortNone";
            this.Tsmi_SortNone.Size = new System.Drawing.Size(225, 26);
            this.Tsmi_SortNone.Text = "Tsmi_SortNone";
            // 
            // Tsmi_SortAscending
            // 
            this.Tsmi_SortAscending.Name = "Tsmi_SortAscending";
            this.Tsmi_SortAscending.Size = new System.Drawing.Size(225, 26);
            this.Tsmi_SortAscending.Text = "Tsmi_SortAscending";
            // 
            // Tsmi_SortDescending
            // 
            this.Tsmi_SortDescending.Name = "Tsmi_SortDescending";
            this.Tsmi_SortDescending.Size = new System.Drawing.Size(225, 26);
            this.Tsmi_SortDescending.Text = "Tsmi_SortDescending";
            // 
            // ucNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlObject);
            this.Controls.Add(this.pnlDevice);
            this.Controls.Add(this.pnlDirectory);
            this.Controls.Add(this.pnlNewDevice);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucNetwork";
            this.Size = new System.Drawing.Size(1027, 437);
            this.pnlObject.ResumeLayout(false);
            this.gbObjectSetting.ResumeLayout(false);
            this.gbObjectSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudObjectAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudComputerAddress)).EndInit();
            this.pnlDevice.ResumeLayout(false);
            this.gbDeviceSetting.ResumeLayout(false);
            this.gbDeviceSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeviceAddress)).EndInit();
            this.gbDeviceDesc.ResumeLayout(false);
            this.pnlNewDevice.ResumeLayout(false);
            this.gbProgress.ResumeLayout(false);
            this.gbNewDevice.ResumeLayout(false);
            this.gbNewDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNewDeviceAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNewDeviceCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNewDeviceAddressStep)).EndInit();
            this.pnlDirectory.ResumeLayout(false);
            this.pnlDirectory.PerformLayout();
            this.cmDirectory.ResumeLayout(false);
            this.tsDirectory.ResumeLayout(false);
            this.tsDirectory.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
