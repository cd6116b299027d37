namespace AdminTools
{
    partial class ucPageSetting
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

        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] { "Фаза А", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] { "Фаза В", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] { "Фаза С", "" }, -1);
            this.pnlConfig = new System.Windows.Forms.Panel();
            this.cbConfigView = new System.Windows.Forms.ComboBox();
            this.lbConfigView = new System.Windows.Forms.Label();
            this.pnlState = new System.Windows.Forms.Panel();
            this.gbStateColor = new System.Windows.Forms.GroupBox();
            this.cbDiagrammView = new System.Windows.Forms.ComboBox();
            this.lbDiagrammView = new System.Windows.Forms.Label();
            this.nudLineWidth = new System.Windows.Forms.NumericUpDown();
            this.lbLineWidth = new System.Windows.Forms.Label();
            this.btnStateColor = new System.Windows.Forms.Button();
            this.lvStateColor = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.cbStateView = new System.Windows.Forms.ComboBox();
            this.lbStateView = new System.Windows.Forms.Label();
            this.pnlData = new System.Windows.Forms.Panel();
            this.cbDataView = new System.Windows.Forms.ComboBox();
            this.cbDataFormat = new System.Windows.Forms.ComboBox();
            this.nudDataDigit = new System.Windows.Forms.NumericUpDown();
            this.gbDataColor = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnDataColor = new System.Windows.Forms.Button();
            this.lvDataColor = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chColor = new System.Windows.Forms.ColumnHeader();
            this.chbState = new System.Windows.Forms.CheckBox();
            this.lbDataDigit = new System.Windows.Forms.Label();
            this.lbDataFormat = new System.Windows.Forms.Label();
            this.lbDataView = new System.Windows.Forms.Label();
            this.pnlJournal = new System.Windows.Forms.Panel();
            this.cbJournalView = new System.Windows.Forms.ComboBox();
            this.lbJournalView = new System.Windows.Forms.Label();
            this.pnlDT = new System.Windows.Forms.Panel();
            this.pnlSession = new System.Windows.Forms.Panel();
            this.pnlCommand = new System.Windows.Forms.Panel();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pnlExchangeMonitor = new System.Windows.Forms.Panel();
            this.chbMonitorUnitePackage = new System.Windows.Forms.CheckBox();
            this.nudMonitorPackageLength = new System.Windows.Forms.NumericUpDown();
            this.lbMonitorPackageLength = new System.Windows.Forms.Label();
            this.rbMonitorDigitD = new System.Windows.Forms.RadioButton();
            this.rbMonitorDigitH = new System.Windows.Forms.RadioButton();
            this.nudMonitorRowCount = new System.Windows.Forms.NumericUpDown();
            this.chbMonitorASCIIPackage = new System.Windows.Forms.CheckBox();
            this.chbMonitorDigitPackage = new System.Windows.Forms.CheckBox();
            this.chbMonitorEventDT = new System.Windows.Forms.CheckBox();
            this.chbMonitorEventSource = new System.Windows.Forms.CheckBox();
            this.chbMonitorAutoScroll = new System.Windows.Forms.CheckBox();
            this.nudMonitorCustomTextSize = new System.Windows.Forms.NumericUpDown();
            this.btnRPackageTextColor = new System.Windows.Forms.Button();
            this.btnSPackageTextColor = new System.Windows.Forms.Button();
            this.btnErrorTextColor = new System.Windows.Forms.Button();
            this.btnWarningTextColor = new System.Windows.Forms.Button();
            this.btnInfoTextColor = new System.Windows.Forms.Button();
            this.chbMonitorCustomFont = new System.Windows.Forms.CheckBox();
            this.lbMonitorRowCount = new System.Windows.Forms.Label();
            this.chbNoBackground = new System.Windows.Forms.CheckBox();
            this.pnlConfig.SuspendLayout();
            this.pnlState.SuspendLayout();
            this.gbStateColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineWidth)).BeginInit();
            this.pnlData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataDigit)).BeginInit();
            this.gbDataColor.SuspendLayout();
            this.pnlJournal.SuspendLayout();
            this.pnlExchangeMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonitorPackageLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonitorRowCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonitorCustomTextSize)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlConfig
            // 
            this.pnlConfig.Controls.Add(this.cbConfigView);
            this.pnlConfig.Controls.Add(this.lbConfigView);
            this.pnlConfig.Location = new System.Drawing.Point(204, 120);
            this.pnlConfig.Name = "pnlConfig";
            this.pnlConfig.Size = new System.Drawing.Size(186, 121);
            this.pnlConfig.TabIndex = 4;
            // 
            // cbConfigView
            // 
            this.cbConfigView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbConfigView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConfigView.FormattingEnabled = true;
            this.cbConfigView.Items.AddRange(new object[] {
            "Таблицы на одной странице",
            "Таблицы на отдельных закладках "});
            this.cbConfigView.Location = new System.Drawing.Point(4, 22);
            this.cbConfigView.Name = "cbConfigView";
            this.cbConfigView.Size = new System.Drawing.Size(179, 21);
            this.cbConfigView.TabIndex = 0;
            this.cbConfigView.SelectedIndexChanged += new System.EventHandler(this.cbConfigView_SelectedIndexChanged);
            // 
            // lbConfigView
            // 
            this.lbConfigView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbConfigView.Location = new System.Drawing.Point(4, 4);
            this.lbConfigView.Name = "lbConfigView";
            this.lbConfigView.Size = new System.Drawing.Size(179, 18);
            this.lbConfigView.TabIndex = 1;
            this.lbConfigView.Text = "Отображение таблиц";
            this.lbConfigView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlState
            // 
            this.pnlState.Controls.Add(this.gbStateColor);
            this.pnlState.Controls.Add(this.cbStateView);
            this.pnlState.Controls.Add(this.lbStateView);
            this.pnlState.Location = new System.Drawing.Point(396, 120);
            this.pnlState.Name = "pnlState";
            this.pnlState.Size = new System.Drawing.Size(206, 336);
            this.pnlState.TabIndex = 5;
            // 
            // gbStateColor
            // 
            this.gbStateColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbStateColor.Controls.Add(this.chbNoBackground);
            this.gbStateColor.Controls.Add(this.cbDiagrammView);
            this.gbStateColor.Controls.Add(this.lbDiagrammView);
            this.gbStateColor.Controls.Add(this.nudLineWidth);
            this.gbStateColor.Controls.Add(this.lbLineWidth);
            this.gbStateColor.Controls.Add(this.btnStateColor);
            this.gbStateColor.Controls.Add(this.lvStateColor);
            this.gbStateColor.Location = new System.Drawing.Point(4, 46);
            this.gbStateColor.Name = "gbStateColor";
            this.gbStateColor.Size = new System.Drawing.Size(198, 246);
            this.gbStateColor.TabIndex = 1;
            this.gbStateColor.TabStop = false;
            this.gbStateColor.Text = "Настройки";
            // 
            // cbDiagrammView
            // 
            this.cbDiagrammView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDiagrammView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiagrammView.FormattingEnabled = true;
            this.cbDiagrammView.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.cbDiagrammView.Location = new System.Drawing.Point(7, 34);
            this.cbDiagrammView.Name = "cbDiagrammView";
            this.cbDiagrammView.Size = new System.Drawing.Size(186, 21);
            this.cbDiagrammView.TabIndex = 0;
            this.cbDiagrammView.SelectedIndexChanged += new System.EventHandler(this.cbConfigView_SelectedIndexChanged);
            // 
            // lbDiagrammView
            // 
            this.lbDiagrammView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDiagrammView.Location = new System.Drawing.Point(8, 16);
            this.lbDiagrammView.Name = "lbDiagrammView";
            this.lbDiagrammView.Size = new System.Drawing.Size(184, 16);
            this.lbDiagrammView.TabIndex = 13;
            this.lbDiagrammView.Text = "Вид векторной диаграммы";
            this.lbDiagrammView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudLineWidth
            // 
            this.nudLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudLineWidth.Location = new System.Drawing.Point(7, 75);
            this.nudLineWidth.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudLineWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLineWidth.Name = "nudLineWidth";
            this.nudLineWidth.Size = new System.Drawing.Size(186, 21);
            this.nudLineWidth.TabIndex = 1;
            this.nudLineWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLineWidth.ValueChanged += new System.EventHandler(this.nudLineWidth_ValueChanged);
            // 
            // lbLineWidth
            // 
            this.lbLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLineWidth.Location = new System.Drawing.Point(7, 57);
            this.lbLineWidth.Name = "lbLineWidth";
            this.lbLineWidth.Size = new System.Drawing.Size(186, 16);
            this.lbLineWidth.TabIndex = 11;
            this.lbLineWidth.Text = "Толщина линии векторов";
            this.lbLineWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnStateColor
            // 
            this.btnStateColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStateColor.Location = new System.Drawing.Point(92, 217);
            this.btnStateColor.Name = "btnStateColor";
            this.btnStateColor.Size = new System.Drawing.Size(100, 23);
            this.btnStateColor.TabIndex = 3;
            this.btnStateColor.Text = "Изменить цвет";
            this.btnStateColor.UseVisualStyleBackColor = true;
            this.btnStateColor.Click += new System.EventHandler(this.btnDataColor_Click);
            // 
            // lvStateColor
            // 
            this.lvStateColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvStateColor.BackColor = System.Drawing.SystemColors.Window;
            this.lvStateColor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvStateColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lvStateColor.FullRowSelect = true;
            this.lvStateColor.GridLines = true;
            this.lvStateColor.HideSelection = false;
            this.lvStateColor.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.lvStateColor.Location = new System.Drawing.Point(6, 129);
            this.lvStateColor.MultiSelect = false;
            this.lvStateColor.Name = "lvStateColor";
            this.lvStateColor.OwnerDraw = true;
            this.lvStateColor.ShowItemToolTips = true;
            this.lvStateColor.Size = new System.Drawing.Size(186, 82);
            this.lvStateColor.TabIndex = 2;
            this.lvStateColor.UseCompatibleStateImageBehavior = false;
            this.lvStateColor.View = System.Windows.Forms.View.Details;
            this.lvStateColor.ItemActivate += new System.EventHandler(this.btnDataColor_Click);
            this.lvStateColor.SelectedIndexChanged += new System.EventHandler(this.lvDataColor_SelectedIndexChanged);
            this.lvStateColor.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvDataColor_DrawSubItem);
            this.lvStateColor.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvDataColor_DrawColumnHeader);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Название";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Цвет";
            // 
            // cbStateView
            // 
            this.cbStateView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbStateView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStateView.FormattingEnabled = true;
            this.cbStateView.Items.AddRange(new object[] {
            "Таблицы на одной странице",
            "Таблицы на отдельных закладках "});
            this.cbStateView.Location = new System.Drawing.Point(4, 22);
            this.cbStateView.Name = "cbStateView";
            this.cbStateView.Size = new System.Drawing.Size(199, 21);
            this.cbStateView.TabIndex = 0;
            this.cbStateView.SelectedIndexChanged += new System.EventHandler(this.cbConfigView_SelectedIndexChanged);
            // 
            // lbStateView
            // 
            this.lbStateView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStateView.Location = new System.Drawing.Point(5, 3);
            this.lbStateView.Name = "lbStateView";
            this.lbStateView.Size = new System.Drawing.Size(197, 18);
            this.lbStateView.TabIndex = 3;
            this.lbStateView.Text = "Отображение таблиц";
            this.lbStateView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlData
            // 
            this.pnlData.Controls.Add(this.cbDataView);
            this.pnlData.Controls.Add(this.cbDataFormat);
            this.pnlData.Controls.Add(this.nudDataDigit);
            this.pnlData.Controls.Add(this.gbDataColor);
            this.pnlData.Controls.Add(this.chbState);
            this.pnlData.Controls.Add(this.lbDataDigit);
            this.pnlData.Controls.Add(this.lbDataFormat);
            this.pnlData.Controls.Add(this.lbDataView);
            this.pnlData.Location = new System.Drawing.Point(14, 247);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(353, 267);
            this.pnlData.TabIndex = 6;
            // 
            // cbDataView
            // 
            this.cbDataView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDataView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataView.FormattingEnabled = true;
            this.cbDataView.Items.AddRange(new object[] {
            "Дата/время в строках",
            "Дата/время в столбцах",
            "Автоматически (наименьшее количество столбцов)"});
            this.cbDataView.Location = new System.Drawing.Point(4, 22);
            this.cbDataView.Name = "cbDataView";
            this.cbDataView.Size = new System.Drawing.Size(346, 21);
            this.cbDataView.TabIndex = 0;
            this.cbDataView.SelectedIndexChanged += new System.EventHandler(this.cbConfigView_SelectedIndexChanged);
            // 
            // cbDataFormat
            // 
            this.cbDataFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDataFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataFormat.FormattingEnabled = true;
            this.cbDataFormat.Items.AddRange(new object[] {
            "Определенное количество цифр после запятой (Fixed)",
            "Сумарное количество цифр до и  после запятой (General)"});
            this.cbDataFormat.Location = new System.Drawing.Point(4, 64);
            this.cbDataFormat.Name = "cbDataFormat";
            this.cbDataFormat.Size = new System.Drawing.Size(346, 21);
            this.cbDataFormat.TabIndex = 1;
            this.cbDataFormat.SelectedIndexChanged += new System.EventHandler(this.cbConfigView_SelectedIndexChanged);
            // 
            // nudDataDigit
            // 
            this.nudDataDigit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudDataDigit.Location = new System.Drawing.Point(4, 106);
            this.nudDataDigit.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudDataDigit.Name = "nudDataDigit";
            this.nudDataDigit.Size = new System.Drawing.Size(346, 21);
            this.nudDataDigit.TabIndex = 2;
            this.nudDataDigit.ValueChanged += new System.EventHandler(this.nudDigit_ValueChanged);
            // 
            // gbDataColor
            // 
            this.gbDataColor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDataColor.Controls.Add(this.btnSave);
            this.gbDataColor.Controls.Add(this.btnLoad);
            this.gbDataColor.Controls.Add(this.btnDataColor);
            this.gbDataColor.Controls.Add(this.lvDataColor);
            this.gbDataColor.Location = new System.Drawing.Point(4, 158);
            this.gbDataColor.Name = "gbDataColor";
            this.gbDataColor.Size = new System.Drawing.Size(346, 106);
            this.gbDataColor.TabIndex = 4;
            this.gbDataColor.TabStop = false;
            this.gbDataColor.Text = "Настройки графиков";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(135, 77);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Location = new System.Drawing.Point(240, 77);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(100, 23);
            this.btnLoad.TabIndex = 3;
            this.btnLoad.Text = "Загрузить";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDataColor
            // 
            this.btnDataColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDataColor.Location = new System.Drawing.Point(30, 77);
            this.btnDataColor.Name = "btnDataColor";
            this.btnDataColor.Size = new System.Drawing.Size(100, 23);
            this.btnDataColor.TabIndex = 1;
            this.btnDataColor.Text = "Изменить цвет";
            this.btnDataColor.UseVisualStyleBackColor = true;
            this.btnDataColor.Click += new System.EventHandler(this.btnDataColor_Click);
            // 
            // lvDataColor
            // 
            this.lvDataColor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDataColor.BackColor = System.Drawing.SystemColors.Window;
            this.lvDataColor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chColor});
            this.lvDataColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lvDataColor.FullRowSelect = true;
            this.lvDataColor.GridLines = true;
            this.lvDataColor.HideSelection = false;
            this.lvDataColor.Location = new System.Drawing.Point(6, 20);
            this.lvDataColor.Name = "lvDataColor";
            this.lvDataColor.OwnerDraw = true;
            this.lvDataColor.ShowItemToolTips = true;
            this.lvDataColor.Size = new System.Drawing.Size(334, 51);
            this.lvDataColor.TabIndex = 0;
            this.lvDataColor.UseCompatibleStateImageBehavior = false;
            this.lvDataColor.View = System.Windows.Forms.View.Details;
            this.lvDataColor.ItemActivate += new System.EventHandler(this.btnDataColor_Click);
            this.lvDataColor.SelectedIndexChanged += new System.EventHandler(this.lvDataColor_SelectedIndexChanged);
            this.lvDataColor.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvDataColor_DrawSubItem);
            this.lvDataColor.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvDataColor_DrawColumnHeader);
            // 
            // chName
            // 
            this.chName.Text = "График";
            // 
            // chColor
            // 
            this.chColor.Text = "Цвет";
            // 
            // chbState
            // 
            this.chbState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chbState.Location = new System.Drawing.Point(4, 134);
            this.chbState.Name = "chbState";
            this.chbState.Size = new System.Drawing.Size(346, 20);
            this.chbState.TabIndex = 3;
            this.chbState.Text = "Строка описания статусов данных";
            this.chbState.UseVisualStyleBackColor = true;
            this.chbState.CheckedChanged += new System.EventHandler(this.chbState_CheckedChanged);
            // 
            // lbDataDigit
            // 
            this.lbDataDigit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDataDigit.Location = new System.Drawing.Point(4, 88);
            this.lbDataDigit.Name = "lbDataDigit";
            this.lbDataDigit.Size = new System.Drawing.Size(346, 18);
            this.lbDataDigit.TabIndex = 9;
            this.lbDataDigit.Text = "Количество цифр";
            this.lbDataDigit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDataFormat
            // 
            this.lbDataFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDataFormat.Location = new System.Drawing.Point(4, 46);
            this.lbDataFormat.Name = "lbDataFormat";
            this.lbDataFormat.Size = new System.Drawing.Size(346, 18);
            this.lbDataFormat.TabIndex = 7;
            this.lbDataFormat.Text = "Формат отображения данных";
            this.lbDataFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDataView
            // 
            this.lbDataView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDataView.Location = new System.Drawing.Point(4, 4);
            this.lbDataView.Name = "lbDataView";
            this.lbDataView.Size = new System.Drawing.Size(346, 18);
            this.lbDataView.TabIndex = 5;
            this.lbDataView.Text = "Тип отображения данных";
            this.lbDataView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlJournal
            // 
            this.pnlJournal.Controls.Add(this.cbJournalView);
            this.pnlJournal.Controls.Add(this.lbJournalView);
            this.pnlJournal.Location = new System.Drawing.Point(396, 462);
            this.pnlJournal.Name = "pnlJournal";
            this.pnlJournal.Size = new System.Drawing.Size(206, 126);
            this.pnlJournal.TabIndex = 7;
            // 
            // cbJournalView
            // 
            this.cbJournalView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbJournalView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbJournalView.FormattingEnabled = true;
            this.cbJournalView.Items.AddRange(new object[] {
            "Расположение сверху",
            "Расположение слева"});
            this.cbJournalView.Location = new System.Drawing.Point(4, 22);
            this.cbJournalView.Name = "cbJournalView";
            this.cbJournalView.Size = new System.Drawing.Size(199, 21);
            this.cbJournalView.TabIndex = 0;
            this.cbJournalView.SelectedIndexChanged += new System.EventHandler(this.cbConfigView_SelectedIndexChanged);
            // 
            // lbJournalView
            // 
            this.lbJournalView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbJournalView.Location = new System.Drawing.Point(4, 4);
            this.lbJournalView.Name = "lbJournalView";
            this.lbJournalView.Size = new System.Drawing.Size(199, 18);
            this.lbJournalView.TabIndex = 7;
            this.lbJournalView.Text = "Расположение панели настроек запроса";
            this.lbJournalView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlDT
            // 
            this.pnlDT.Location = new System.Drawing.Point(204, 12);
            this.pnlDT.Name = "pnlDT";
            this.pnlDT.Size = new System.Drawing.Size(188, 102);
            this.pnlDT.TabIndex = 1;
            // 
            // pnlSession
            // 
            this.pnlSession.Location = new System.Drawing.Point(12, 12);
            this.pnlSession.Name = "pnlSession";
            this.pnlSession.Size = new System.Drawing.Size(186, 102);
            this.pnlSession.TabIndex = 0;
            // 
            // pnlCommand
            // 
            this.pnlCommand.Location = new System.Drawing.Point(10, 120);
            this.pnlCommand.Name = "pnlCommand";
            this.pnlCommand.Size = new System.Drawing.Size(188, 121);
            this.pnlCommand.TabIndex = 3;
            // 
            // pnlInfo
            // 
            this.pnlInfo.Location = new System.Drawing.Point(398, 12);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(186, 102);
            this.pnlInfo.TabIndex = 2;
            // 
            // colorDialog
            // 
            this.colorDialog.FullOpen = true;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "*.clr";
            this.saveFileDialog.Filter = "Файлы политры цветов (*.clr)|*.clr";
            this.saveFileDialog.RestoreDirectory = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "*.clr";
            this.openFileDialog.Filter = "Файлы политры цветов (*.clr)|*.clr";
            this.openFileDialog.RestoreDirectory = true;
            // 
            // pnlExchangeMonitor
            // 
            this.pnlExchangeMonitor.Controls.Add(this.chbMonitorUnitePackage);
            this.pnlExchangeMonitor.Controls.Add(this.nudMonitorPackageLength);
            this.pnlExchangeMonitor.Controls.Add(this.lbMonitorPackageLength);
            this.pnlExchangeMonitor.Controls.Add(this.rbMonitorDigitD);
            this.pnlExchangeMonitor.Controls.Add(this.rbMonitorDigitH);
            this.pnlExchangeMonitor.Controls.Add(this.nudMonitorRowCount);
            this.pnlExchangeMonitor.Controls.Add(this.chbMonitorASCIIPackage);
            this.pnlExchangeMonitor.Controls.Add(this.chbMonitorDigitPackage);
            this.pnlExchangeMonitor.Controls.Add(this.chbMonitorEventDT);
            this.pnlExchangeMonitor.Controls.Add(this.chbMonitorEventSource);
            this.pnlExchangeMonitor.Controls.Add(this.chbMonitorAutoScroll);
            this.pnlExchangeMonitor.Controls.Add(this.nudMonitorCustomTextSize);
            this.pnlExchangeMonitor.Controls.Add(this.btnRPackageTextColor);
            this.pnlExchangeMonitor.Controls.Add(this.btnSPackageTextColor);
            this.pnlExchangeMonitor.Controls.Add(this.btnErrorTextColor);
            this.pnlExchangeMonitor.Controls.Add(this.btnWarningTextColor);
            this.pnlExchangeMonitor.Controls.Add(this.btnInfoTextColor);
            this.pnlExchangeMonitor.Controls.Add(this.chbMonitorCustomFont);
            this.pnlExchangeMonitor.Controls.Add(this.lbMonitorRowCount);
            this.pnlExchangeMonitor.Location = new System.Drawing.Point(610, 12);
            this.pnlExchangeMonitor.Name = "pnlExchangeMonitor";
            this.pnlExchangeMonitor.Size = new System.Drawing.Size(315, 365);
            this.pnlExchangeMonitor.TabIndex = 8;
            // 
            // chbMonitorUnitePackage
            // 
            this.chbMonitorUnitePackage.Location = new System.Drawing.Point(3, 132);
            this.chbMonitorUnitePackage.Name = "chbMonitorUnitePackage";
            this.chbMonitorUnitePackage.Size = new System.Drawing.Size(286, 17);
            this.chbMonitorUnitePackage.TabIndex = 18;
            this.chbMonitorUnitePackage.Text = "Объединять последовательные запросы (ответы)";
            this.chbMonitorUnitePackage.UseVisualStyleBackColor = true;
            // 
            // nudMonitorPackageLength
            // 
            this.nudMonitorPackageLength.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMonitorPackageLength.Location = new System.Drawing.Point(203, 150);
            this.nudMonitorPackageLength.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.nudMonitorPackageLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMonitorPackageLength.Name = "nudMonitorPackageLength";
            this.nudMonitorPackageLength.Size = new System.Drawing.Size(109, 21);
            this.nudMonitorPackageLength.TabIndex = 7;
            this.nudMonitorPackageLength.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // lbMonitorPackageLength
            // 
            this.lbMonitorPackageLength.Location = new System.Drawing.Point(3, 152);
            this.lbMonitorPackageLength.Name = "lbMonitorPackageLength";
            this.lbMonitorPackageLength.Size = new System.Drawing.Size(199, 17);
            this.lbMonitorPackageLength.TabIndex = 6;
            this.lbMonitorPackageLength.Text = "Количество байт в строке пакета";
            this.lbMonitorPackageLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbMonitorDigitD
            // 
            this.rbMonitorDigitD.AutoSize = true;
            this.rbMonitorDigitD.Location = new System.Drawing.Point(32, 91);
            this.rbMonitorDigitD.Name = "rbMonitorDigitD";
            this.rbMonitorDigitD.Size = new System.Drawing.Size(167, 17);
            this.rbMonitorDigitD.TabIndex = 4;
            this.rbMonitorDigitD.Text = "Десятичное представление";
            this.rbMonitorDigitD.UseVisualStyleBackColor = true;
            // 
            // rbMonitorDigitH
            // 
            this.rbMonitorDigitH.AutoSize = true;
            this.rbMonitorDigitH.Checked = true;
            this.rbMonitorDigitH.Location = new System.Drawing.Point(32, 69);
            this.rbMonitorDigitH.Name = "rbMonitorDigitH";
            this.rbMonitorDigitH.Size = new System.Drawing.Size(212, 17);
            this.rbMonitorDigitH.TabIndex = 3;
            this.rbMonitorDigitH.TabStop = true;
            this.rbMonitorDigitH.Text = "Шестнадцатиричное представление";
            this.rbMonitorDigitH.UseVisualStyleBackColor = true;
            // 
            // nudMonitorRowCount
            // 
            this.nudMonitorRowCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMonitorRowCount.Location = new System.Drawing.Point(203, 174);
            this.nudMonitorRowCount.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudMonitorRowCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMonitorRowCount.Name = "nudMonitorRowCount";
            this.nudMonitorRowCount.Size = new System.Drawing.Size(109, 21);
            this.nudMonitorRowCount.TabIndex = 9;
            this.nudMonitorRowCount.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // chbMonitorASCIIPackage
            // 
            this.chbMonitorASCIIPackage.Location = new System.Drawing.Point(3, 112);
            this.chbMonitorASCIIPackage.Name = "chbMonitorASCIIPackage";
            this.chbMonitorASCIIPackage.Size = new System.Drawing.Size(286, 17);
            this.chbMonitorASCIIPackage.TabIndex = 5;
            this.chbMonitorASCIIPackage.Text = "Отображение символьного представления пакета";
            this.chbMonitorASCIIPackage.UseVisualStyleBackColor = true;
            // 
            // chbMonitorDigitPackage
            // 
            this.chbMonitorDigitPackage.Location = new System.Drawing.Point(3, 48);
            this.chbMonitorDigitPackage.Name = "chbMonitorDigitPackage";
            this.chbMonitorDigitPackage.Size = new System.Drawing.Size(309, 17);
            this.chbMonitorDigitPackage.TabIndex = 2;
            this.chbMonitorDigitPackage.Text = "Отображение цифрового представления пакета";
            this.chbMonitorDigitPackage.UseVisualStyleBackColor = true;
            this.chbMonitorDigitPackage.CheckedChanged += new System.EventHandler(this.chbMonitorCustomFont_CheckedChanged);
            // 
            // chbMonitorEventDT
            // 
            this.chbMonitorEventDT.Location = new System.Drawing.Point(3, 28);
            this.chbMonitorEventDT.Name = "chbMonitorEventDT";
            this.chbMonitorEventDT.Size = new System.Drawing.Size(221, 17);
            this.chbMonitorEventDT.TabIndex = 1;
            this.chbMonitorEventDT.Text = "Отображение даты/времени события";
            this.chbMonitorEventDT.UseVisualStyleBackColor = true;
            // 
            // chbMonitorEventSource
            // 
            this.chbMonitorEventSource.Location = new System.Drawing.Point(3, 8);
            this.chbMonitorEventSource.Name = "chbMonitorEventSource";
            this.chbMonitorEventSource.Size = new System.Drawing.Size(221, 17);
            this.chbMonitorEventSource.TabIndex = 0;
            this.chbMonitorEventSource.Text = "Отображение источника события";
            this.chbMonitorEventSource.UseVisualStyleBackColor = true;
            // 
            // chbMonitorAutoScroll
            // 
            this.chbMonitorAutoScroll.Location = new System.Drawing.Point(3, 198);
            this.chbMonitorAutoScroll.Name = "chbMonitorAutoScroll";
            this.chbMonitorAutoScroll.Size = new System.Drawing.Size(309, 17);
            this.chbMonitorAutoScroll.TabIndex = 10;
            this.chbMonitorAutoScroll.Text = "Автоматическая прокрутка монитора обмена";
            this.chbMonitorAutoScroll.UseVisualStyleBackColor = true;
            // 
            // nudMonitorCustomTextSize
            // 
            this.nudMonitorCustomTextSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMonitorCustomTextSize.Location = new System.Drawing.Point(203, 218);
            this.nudMonitorCustomTextSize.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.nudMonitorCustomTextSize.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            this.nudMonitorCustomTextSize.Name = "nudMonitorCustomTextSize";
            this.nudMonitorCustomTextSize.Size = new System.Drawing.Size(109, 21);
            this.nudMonitorCustomTextSize.TabIndex = 12;
            this.nudMonitorCustomTextSize.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // btnRPackageTextColor
            // 
            this.btnRPackageTextColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRPackageTextColor.BackColor = System.Drawing.SystemColors.Window;
            this.btnRPackageTextColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRPackageTextColor.Location = new System.Drawing.Point(3, 340);
            this.btnRPackageTextColor.Name = "btnRPackageTextColor";
            this.btnRPackageTextColor.Size = new System.Drawing.Size(309, 23);
            this.btnRPackageTextColor.TabIndex = 17;
            this.btnRPackageTextColor.Text = "Цвет текста строки \"Ответ\"";
            this.btnRPackageTextColor.UseVisualStyleBackColor = false;
            this.btnRPackageTextColor.Click += new System.EventHandler(this.btnInfoTextColor_Click);
            // 
            // btnSPackageTextColor
            // 
            this.btnSPackageTextColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSPackageTextColor.BackColor = System.Drawing.SystemColors.Window;
            this.btnSPackageTextColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSPackageTextColor.Location = new System.Drawing.Point(3, 316);
            this.btnSPackageTextColor.Name = "btnSPackageTextColor";
            this.btnSPackageTextColor.Size = new System.Drawing.Size(309, 23);
            this.btnSPackageTextColor.TabIndex = 16;
            this.btnSPackageTextColor.Text = "Цвет текста строки \"Запрос\"";
            this.btnSPackageTextColor.UseVisualStyleBackColor = false;
            this.btnSPackageTextColor.Click += new System.EventHandler(this.btnInfoTextColor_Click);
            // 
            // btnErrorTextColor
            // 
            this.btnErrorTextColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnErrorTextColor.BackColor = System.Drawing.SystemColors.Window;
            this.btnErrorTextColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnErrorTextColor.Location = new System.Drawing.Point(3, 292);
            this.btnErrorTextColor.Name = "btnErrorTextColor";
            this.btnErrorTextColor.Size = new System.Drawing.Size(309, 23);
            this.btnErrorTextColor.TabIndex = 15;
            this.btnErrorTextColor.Text = "Цвет текста строки \"Ошибка\"";
            this.btnErrorTextColor.UseVisualStyleBackColor = false;
            this.btnErrorTextColor.Click += new System.EventHandler(this.btnInfoTextColor_Click);
            // 
            // btnWarningTextColor
            // 
            this.btnWarningTextColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWarningTextColor.BackColor = System.Drawing.SystemColors.Window;
            this.btnWarningTextColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWarningTextColor.Location = new System.Drawing.Point(3, 268);
            this.btnWarningTextColor.Name = "btnWarningTextColor";
            this.btnWarningTextColor.Size = new System.Drawing.Size(309, 23);
            this.btnWarningTextColor.TabIndex = 14;
            this.btnWarningTextColor.Text = "Цвет текста строки \"Предупреждение\"";
            this.btnWarningTextColor.UseVisualStyleBackColor = false;
            this.btnWarningTextColor.Click += new System.EventHandler(this.btnInfoTextColor_Click);
            // 
            // btnInfoTextColor
            // 
            this.btnInfoTextColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInfoTextColor.BackColor = System.Drawing.SystemColors.Window;
            this.btnInfoTextColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInfoTextColor.Location = new System.Drawing.Point(3, 244);
            this.btnInfoTextColor.Name = "btnInfoTextColor";
            this.btnInfoTextColor.Size = new System.Drawing.Size(309, 23);
            this.btnInfoTextColor.TabIndex = 13;
            this.btnInfoTextColor.Text = "Цвет текста строки \"Информация\"";
            this.btnInfoTextColor.UseVisualStyleBackColor = false;
            this.btnInfoTextColor.Click += new System.EventHandler(this.btnInfoTextColor_Click);
            // 
            // chbMonitorCustomFont
            // 
            this.chbMonitorCustomFont.Location = new System.Drawing.Point(3, 218);
            this.chbMonitorCustomFont.Name = "chbMonitorCustomFont";
            this.chbMonitorCustomFont.Size = new System.Drawing.Size(199, 17);
            this.chbMonitorCustomFont.TabIndex = 11;
            this.chbMonitorCustomFont.Text = "Произвольный размер шрифта";
            this.chbMonitorCustomFont.UseVisualStyleBackColor = true;
            this.chbMonitorCustomFont.CheckedChanged += new System.EventHandler(this.chbMonitorCustomFont_CheckedChanged);
            // 
            // lbMonitorRowCount
            // 
            this.lbMonitorRowCount.Location = new System.Drawing.Point(3, 176);
            this.lbMonitorRowCount.Name = "lbMonitorRowCount";
            this.lbMonitorRowCount.Size = new System.Drawing.Size(199, 17);
            this.lbMonitorRowCount.TabIndex = 8;
            this.lbMonitorRowCount.Text = "Максимальное количество строк";
            this.lbMonitorRowCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chbNoBackground
            // 
            this.chbNoBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chbNoBackground.Location = new System.Drawing.Point(7, 103);
            this.chbNoBackground.Name = "chbNoBackground";
            this.chbNoBackground.Size = new System.Drawing.Size(185, 20);
            this.chbNoBackground.TabIndex = 14;
            this.chbNoBackground.Text = "Прозрачный фон диаграммы";
            this.chbNoBackground.UseVisualStyleBackColor = true;
            this.chbNoBackground.CheckedChanged += new System.EventHandler(this.chbState_CheckedChanged);
            // 
            // ucPageSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlExchangeMonitor);
            this.Controls.Add(this.pnlCommand);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.pnlDT);
            this.Controls.Add(this.pnlSession);
            this.Controls.Add(this.pnlJournal);
            this.Controls.Add(this.pnlData);
            this.Controls.Add(this.pnlState);
            this.Controls.Add(this.pnlConfig);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ucPageSetting";
            this.Size = new System.Drawing.Size(960, 600);
            this.pnlConfig.ResumeLayout(false);
            this.pnlState.ResumeLayout(false);
            this.gbStateColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudLineWidth)).EndInit();
            this.pnlData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudDataDigit)).EndInit();
            this.gbDataColor.ResumeLayout(false);
            this.pnlJournal.ResumeLayout(false);
            this.pnlExchangeMonitor.ResumeLayout(false);
            this.pnlExchangeMonitor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonitorPackageLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonitorRowCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonitorCustomTextSize)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlConfig;
        private System.Windows.Forms.Panel pnlState;
        private System.Windows.Forms.Panel pnlData;
        private System.Windows.Forms.Panel pnlJournal;
        private System.Windows.Forms.Panel pnlDT;
        private System.Windows.Forms.Panel pnlSession;
        private System.Windows.Forms.Panel pnlCommand;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Label lbConfigView;
        private System.Windows.Forms.ComboBox cbConfigView;
        private System.Windows.Forms.Label lbStateView;
        private System.Windows.Forms.ComboBox cbStateView;
        private System.Windows.Forms.Label lbDataView;
        private System.Windows.Forms.ComboBox cbDataView;
        private System.Windows.Forms.Label lbDataFormat;
        private System.Windows.Forms.ComboBox cbDataFormat;
        private System.Windows.Forms.Label lbDataDigit;
        private System.Windows.Forms.NumericUpDown nudDataDigit;
        private System.Windows.Forms.CheckBox chbState;
        private System.Windows.Forms.Label lbJournalView;
        private System.Windows.Forms.ComboBox cbJournalView;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.GroupBox gbDataColor;
        private System.Windows.Forms.Button btnDataColor;
        private System.Windows.Forms.ListView lvDataColor;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chColor;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.GroupBox gbStateColor;
        private System.Windows.Forms.Button btnStateColor;
        private System.Windows.Forms.ListView lvStateColor;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.NumericUpDown nudLineWidth;
        private System.Windows.Forms.Label lbLineWidth;
        private System.Windows.Forms.ComboBox cbDiagrammView;
        private System.Windows.Forms.Label lbDiagrammView;
        private System.Windows.Forms.Panel pnlExchangeMonitor;
        private System.Windows.Forms.NumericUpDown nudMonitorCustomTextSize;
        private System.Windows.Forms.CheckBox chbMonitorCustomFont;
        private System.Windows.Forms.Button btnInfoTextColor;
        private System.Windows.Forms.Button btnRPackageTextColor;
        private System.Windows.Forms.Button btnSPackageTextColor;
        private System.Windows.Forms.Button btnErrorTextColor;
        private System.Windows.Forms.Button btnWarningTextColor;
        private System.Windows.Forms.CheckBox chbMonitorAutoScroll;
        private System.Windows.Forms.CheckBox chbMonitorDigitPackage;
        private System.Windows.Forms.CheckBox chbMonitorEventDT;
        private System.Windows.Forms.CheckBox chbMonitorEventSource;
        private System.Windows.Forms.CheckBox chbMonitorASCIIPackage;
        private System.Windows.Forms.NumericUpDown nudMonitorRowCount;
        private System.Windows.Forms.Label lbMonitorRowCount;
        private System.Windows.Forms.RadioButton rbMonitorDigitD;
        private System.Windows.Forms.RadioButton rbMonitorDigitH;
        private System.Windows.Forms.NumericUpDown nudMonitorPackageLength;
        private System.Windows.Forms.Label lbMonitorPackageLength;
        private System.Windows.Forms.CheckBox chbMonitorUnitePackage;
        private System.Windows.Forms.CheckBox chbNoBackground;
    }
}
