namespace AdminTools
{
	partial class ucData
	{
		System.ComponentModel.IContainer components = null;

		System.Windows.Forms.Panel pnlRequest;
		public System.Windows.Forms.RadioButton rbIntervalAction;
		public System.Windows.Forms.DateTimePicker dtpStartDT;
		public System.Windows.Forms.DateTimePicker dtpEndDT;
		public System.Windows.Forms.RadioButton rbDeepAction;
		public System.Windows.Forms.ComboBox cbDeepPeriodType;
		public System.Windows.Forms.NumericUpDown udDeepPeriodCount;
		public System.Windows.Forms.Label lbValueType;
		public System.Windows.Forms.ComboBox cbValueType;
		public System.Windows.Forms.Label lbPeriodType;
		public System.Windows.Forms.ComboBox cbPeriodType;
		public System.Windows.Forms.NumericUpDown udPeriodCount;
		public System.Windows.Forms.ListView lvMeasChannels;
		public System.Windows.Forms.ListView lvTariff;
		System.Windows.Forms.TabControl tcData;
		System.Windows.Forms.TabPage tpTable;
		System.Windows.Forms.TabPage tpGraphic;
		public ucDataViewer cDataView;
		System.Windows.Forms.Panel pnlGraphic;
		System.Windows.Forms.ContextMenuStrip cmData;
		System.Windows.Forms.ToolStripMenuItem itmProperty;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlRequest = new System.Windows.Forms.Panel();
			this.rbIntervalAction = new System.Windows.Forms.RadioButton();
			this.dtpStartDT = new System.Windows.Forms.DateTimePicker();
			this.dtpEndDT = new System.Windows.Forms.DateTimePicker();
			this.rbDeepAction = new System.Windows.Forms.RadioButton();
			this.cbDeepPeriodType = new System.Windows.Forms.ComboBox();
			this.udDeepPeriodCount = new System.Windows.Forms.NumericUpDown();
			this.lbValueType = new System.Windows.Forms.Label();
			this.cbValueType = new System.Windows.Forms.ComboBox();
			this.lbPeriodType = new System.Windows.Forms.Label();
			this.cbPeriodType = new System.Windows.Forms.ComboBox();
			this.udPeriodCount = new System.Windows.Forms.NumericUpDown();
			this.lvMeasChannels = new System.Windows.Forms.ListView();
			this.lvTariff = new System.Windows.Forms.ListView();
			this.tcData = new System.Windows.Forms.TabControl();
			this.tpTable = new System.Windows.Forms.TabPage();
			this.tpGraphic = new System.Windows.Forms.TabPage();
			this.cDataView = new AdminTools.ucDataViewer();
			this.pnlGraphic = new System.Windows.Forms.Panel();
			this.cmData = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.itmProperty = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.udDeepPeriodCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udPeriodCount)).BeginInit();
			this.pnlRequest.SuspendLayout();
			this.tcData.SuspendLayout();
			this.tpTable.SuspendLayout();
			this.tpGraphic.SuspendLayout();
			this.cmData.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlRequest
			// 
			this.pnlRequest.Controls.Add(this.rbIntervalAction);
			this.pnlRequest.Controls.Add(this.dtpStartDT);
			this.pnlRequest.Controls.Add(this.dtpEndDT);
			this.pnlRequest.Controls.Add(this.rbDeepAction);
			this.pnlRequest.Controls.Add(this.cbDeepPeriodType);
			this.pnlRequest.Controls.Add(this.udDeepPeriodCount);
			this.pnlRequest.Controls.Add(this.lbValueType);
			this.pnlRequest.Controls.Add(this.cbValueType);
			this.pnlRequest.Controls.Add(this.lbPeriodType);
			this.pnlRequest.Controls.Add(this.cbPeriodType);
			this.pnlRequest.Controls.Add(this.udPeriodCount);
			this.pnlRequest.Controls.Add(this.lvMeasChannels);
			this.pnlRequest.Controls.Add(this.lvTariff);
			this.pnlRequest.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlRequest.Name = "pnlRequest";
			this.pnlRequest.Size = new System.Drawing.Size(760, 116);
			this.pnlRequest.TabIndex = 0;
			// 
			// rbIntervalAction
			// 
			this.rbIntervalAction.Location = new System.Drawing.Point(6, 6);
			this.rbIntervalAction.Name = "rbIntervalAction";
			this.rbIntervalAction.Size = new System.Drawing.Size(110, 21);
			this.rbIntervalAction.TabIndex = 0;
			this.rbIntervalAction.Text = "Интервал";
			this.rbIntervalAction.CheckedChanged += new System.EventHandler(this.rbAction_CheckedChanged);
			// 
			// dtpStartDT
			// 
			this.dtpStartDT.CustomFormat = "dd.MM.yyyy HH:mm:ss";
			this.dtpStartDT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStartDT.Location = new System.Drawing.Point(120, 6);
			this.dtpStartDT.Name = "dtpStartDT";
			this.dtpStartDT.Size = new System.Drawing.Size(150, 21);
			this.dtpStartDT.TabIndex = 1;
			this.dtpStartDT.ValueChanged += new System.EventHandler(this.dtp_ValueChanged);
			// 
			// dtpEndDT
			// 
			this.dtpEndDT.CustomFormat = "dd.MM.yyyy HH:mm:ss";
			this.dtpEndDT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEndDT.Location = new System.Drawing.Point(276, 6);
			this.dtpEndDT.Name = "dtpEndDT";
			this.dtpEndDT.Size = new System.Drawing.Size(150, 21);
			this.dtpEndDT.TabIndex = 2;
			this.dtpEndDT.ValueChanged += new System.EventHandler(this.dtp_ValueChanged);
			// 
			// rbDeepAction
			// 
			this.rbDeepAction.Location = new System.Drawing.Point(6, 34);
			this.rbDeepAction.Name = "rbDeepAction";
			this.rbDeepAction.Size = new System.Drawing.Size(110, 21);
			this.rbDeepAction.TabIndex = 3;
			this.rbDeepAction.Text = "Глубина";
			this.rbDeepAction.CheckedChanged += new System.EventHandler(this.rbAction_CheckedChanged);
			// 
			// cbDeepPeriodType
			// 
			this.cbDeepPeriodType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDeepPeriodType.Location = new System.Drawing.Point(120, 34);
			this.cbDeepPeriodType.Name = "cbDeepPeriodType";
			this.cbDeepPeriodType.Size = new System.Drawing.Size(150, 21);
			this.cbDeepPeriodType.TabIndex = 4;
			this.cbDeepPeriodType.SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);
			// 
			// udDeepPeriodCount
			// 
			this.udDeepPeriodCount.Location = new System.Drawing.Point(276, 34);
			this.udDeepPeriodCount.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.udDeepPeriodCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.udDeepPeriodCount.Name = "udDeepPeriodCount";
			this.udDeepPeriodCount.Size = new System.Drawing.Size(70, 21);
			this.udDeepPeriodCount.TabIndex = 5;
			this.udDeepPeriodCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.udDeepPeriodCount.ValueChanged += new System.EventHandler(this.ud_ValueChanged);
			// 
			// lbValueType
			// 
			this.lbValueType.Location = new System.Drawing.Point(6, 62);
			this.lbValueType.Name = "lbValueType";
			this.lbValueType.Size = new System.Drawing.Size(110, 21);
			this.lbValueType.Text = "Тип значений";
			this.lbValueType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbValueType
			// 
			this.cbValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbValueType.Location = new System.Drawing.Point(120, 62);
			this.cbValueType.Name = "cbValueType";
			this.cbValueType.Size = new System.Drawing.Size(150, 21);
			this.cbValueType.TabIndex = 6;
			this.cbValueType.SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);
			// 
			// lbPeriodType
			// 
			this.lbPeriodType.Location = new System.Drawing.Point(6, 90);
			this.lbPeriodType.Name = "lbPeriodType";
			this.lbPeriodType.Size = new System.Drawing.Size(110, 21);
			this.lbPeriodType.Text = "Период";
			this.lbPeriodType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbPeriodType
			// 
			this.cbPeriodType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPeriodType.Location = new System.Drawing.Point(120, 90);
			this.cbPeriodType.Name = "cbPeriodType";
			this.cbPeriodType.Size = new System.Drawing.Size(150, 21);
			this.cbPeriodType.TabIndex = 7;
			this.cbPeriodType.SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);
			// 
			// udPeriodCount
			// 
			this.udPeriodCount.Location = new System.Drawing.Point(276, 90);
			this.udPeriodCount.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.udPeriodCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.udPeriodCount.Name = "udPeriodCount";
			this.udPeriodCount.Size = new System.Drawing.Size(70, 21);
			this.udPeriodCount.TabIndex = 8;
			this.udPeriodCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.udPeriodCount.ValueChanged += new System.EventHandler(this.ud_ValueChanged);
			// 
			// lvMeasChannels
			// 
			this.lvMeasChannels.CheckBoxes = true;
			this.lvMeasChannels.Columns.Add("", 120);
			this.lvMeasChannels.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvMeasChannels.Location = new System.Drawing.Point(432, 4);
			this.lvMeasChannels.Name = "lvMeasChannels";
			this.lvMeasChannels.Size = new System.Drawing.Size(140, 108);
			this.lvMeasChannels.TabIndex = 9;
			this.lvMeasChannels.UseCompatibleStateImageBehavior = false;
			this.lvMeasChannels.View = System.Windows.Forms.View.Details;
			this.lvMeasChannels.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lv_ItemChecked);
			// 
			// lvTariff
			// 
			this.lvTariff.CheckBoxes = true;
			this.lvTariff.Columns.Add("", 60);
			this.lvTariff.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvTariff.Location = new System.Drawing.Point(576, 4);
			this.lvTariff.Name = "lvTariff";
			this.lvTariff.Size = new System.Drawing.Size(80, 108);
			this.lvTariff.TabIndex = 10;
			this.lvTariff.UseCompatibleStateImageBehavior = false;
			this.lvTariff.View = System.Windows.Forms.View.Details;
			this.lvTariff.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lv_ItemChecked);
			// 
			// tcData
			// 
			this.tcData.Controls.Add(this.tpTable);
			this.tcData.Controls.Add(this.tpGraphic);
			this.tcData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcData.Name = "tcData";
			this.tcData.SelectedIndex = 0;
			this.tcData.TabIndex = 1;
			// 
			// tpTable
			// 
			this.tpTable.Controls.Add(this.cDataView);
			this.tpTable.Name = "tpTable";
			this.tpTable.Text = "Таблица";
			// 
			// cDataView
			// 
			this.cDataView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cDataView.Name = "cDataView";
			this.cDataView.TabIndex = 0;
			// 
			// tpGraphic
			// 
			this.tpGraphic.Controls.Add(this.pnlGraphic);
			this.tpGraphic.Name = "tpGraphic";
			this.tpGraphic.Text = "График";
			// 
			// pnlGraphic
			// 
			this.pnlGraphic.BackColor = System.Drawing.Color.White;
			this.pnlGraphic.ContextMenuStrip = this.cmData;
			this.pnlGraphic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlGraphic.Name = "pnlGraphic";
			this.pnlGraphic.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlGraphic_Paint);
			this.pnlGraphic.Resize += new System.EventHandler(this.pnlGraphic_Resize);
			// 
			// cmData
			// 
			this.cmData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.itmProperty });
			this.cmData.Name = "cmData";
			// 
			// itmProperty
			// 
			this.itmProperty.Name = "itmProperty";
			this.itmProperty.Text = "Свойства закладки";
			this.itmProperty.Click += new System.EventHandler(this.itmProperty_Click);
			// 
			// ucData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.tcData);
			this.Controls.Add(this.pnlRequest);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.Name = "ucData";
			this.Size = new System.Drawing.Size(800, 424);
			((System.ComponentModel.ISupportInitialize)(this.udDeepPeriodCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udPeriodCount)).EndInit();
			this.pnlRequest.ResumeLayout(false);
			this.tcData.ResumeLayout(false);
			this.tpTable.ResumeLayout(false);
			this.tpGraphic.ResumeLayout(false);
			this.cmData.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
