namespace AdminTools
{
	partial class ucJournal
	{
		System.ComponentModel.IContainer components = null;

		System.Windows.Forms.FlowLayoutPanel flpRequest;
		System.Windows.Forms.RadioButton rbIntervalAction;
		System.Windows.Forms.DateTimePicker dtpStartDT;
		System.Windows.Forms.DateTimePicker dtpEndDT;
		System.Windows.Forms.RadioButton rbDeepAction;
		System.Windows.Forms.ComboBox cbDeepPeriodType;
		System.Windows.Forms.NumericUpDown udDeepPeriodCount;
		public System.Windows.Forms.ListView lvJournal;
		System.Windows.Forms.ColumnHeader chNumber;
		System.Windows.Forms.ColumnHeader chDT;
		System.Windows.Forms.ColumnHeader chDesc;
		System.Windows.Forms.ContextMenuStrip cmJournal;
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
			this.flpRequest = new System.Windows.Forms.FlowLayoutPanel();
			this.rbIntervalAction = new System.Windows.Forms.RadioButton();
			this.dtpStartDT = new System.Windows.Forms.DateTimePicker();
			this.dtpEndDT = new System.Windows.Forms.DateTimePicker();
			this.rbDeepAction = new System.Windows.Forms.RadioButton();
			this.cbDeepPeriodType = new System.Windows.Forms.ComboBox();
			this.udDeepPeriodCount = new System.Windows.Forms.NumericUpDown();
			this.lvJournal = new System.Windows.Forms.ListView();
			this.chNumber = new System.Windows.Forms.ColumnHeader();
			this.chDT = new System.Windows.Forms.ColumnHeader();
			this.chDesc = new System.Windows.Forms.ColumnHeader();
			this.cmJournal = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.itmProperty = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.udDeepPeriodCount)).BeginInit();
			this.flpRequest.SuspendLayout();
			this.cmJournal.SuspendLayout();
			this.SuspendLayout();
			// 
			// flpRequest
			// 
			this.flpRequest.Controls.Add(this.rbIntervalAction);
			this.flpRequest.Controls.Add(this.dtpStartDT);
			this.flpRequest.Controls.Add(this.dtpEndDT);
			this.flpRequest.Controls.Add(this.rbDeepAction);
			this.flpRequest.Controls.Add(this.cbDeepPeriodType);
			this.flpRequest.Controls.Add(this.udDeepPeriodCount);
			this.flpRequest.Dock = System.Windows.Forms.DockStyle.Top;
			this.flpRequest.Name = "flpRequest";
			this.flpRequest.Size = new System.Drawing.Size(587, 62);
			this.flpRequest.TabIndex = 0;
			// 
			// rbIntervalAction
			// 
			this.rbIntervalAction.Name = "rbIntervalAction";
			this.rbIntervalAction.Size = new System.Drawing.Size(100, 22);
			this.rbIntervalAction.TabIndex = 0;
			this.rbIntervalAction.Text = "Интервал";
			this.rbIntervalAction.CheckedChanged += new System.EventHandler(this.rbAction_CheckedChanged);
			// 
			// dtpStartDT
			// 
			this.dtpStartDT.CustomFormat = "dd.MM.yyyy HH:mm:ss";
			this.dtpStartDT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStartDT.Name = "dtpStartDT";
			this.dtpStartDT.Size = new System.Drawing.Size(150, 21);
			this.dtpStartDT.TabIndex = 1;
			this.dtpStartDT.ValueChanged += new System.EventHandler(this.Request_ValueChanged);
			// 
			// dtpEndDT
			// 
			this.dtpEndDT.CustomFormat = "dd.MM.yyyy HH:mm:ss";
			this.dtpEndDT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEndDT.Name = "dtpEndDT";
			this.dtpEndDT.Size = new System.Drawing.Size(150, 21);
			this.dtpEndDT.TabIndex = 2;
			this.dtpEndDT.ValueChanged += new System.EventHandler(this.Request_ValueChanged);
			// 
			// rbDeepAction
			// 
			this.rbDeepAction.Name = "rbDeepAction";
			this.rbDeepAction.Size = new System.Drawing.Size(100, 22);
			this.rbDeepAction.TabIndex = 3;
			this.rbDeepAction.Text = "Глубина";
			this.rbDeepAction.CheckedChanged += new System.EventHandler(this.rbAction_CheckedChanged);
			// 
			// cbDeepPeriodType
			// 
			this.cbDeepPeriodType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDeepPeriodType.Name = "cbDeepPeriodType";
			this.cbDeepPeriodType.Size = new System.Drawing.Size(150, 21);
			this.cbDeepPeriodType.TabIndex = 4;
			this.cbDeepPeriodType.SelectedIndexChanged += new System.EventHandler(this.Request_ValueChanged);
			// 
			// udDeepPeriodCount
			// 
			this.udDeepPeriodCount.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.udDeepPeriodCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.udDeepPeriodCount.Name = "udDeepPeriodCount";
			this.udDeepPeriodCount.Size = new System.Drawing.Size(70, 21);
			this.udDeepPeriodCount.TabIndex = 5;
			this.udDeepPeriodCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.udDeepPeriodCount.ValueChanged += new System.EventHandler(this.Request_ValueChanged);
			// 
			// lvJournal
			// 
			this.lvJournal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chNumber, this.chDT, this.chDesc });
			this.lvJournal.ContextMenuStrip = this.cmJournal;
			this.lvJournal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvJournal.FullRowSelect = true;
			this.lvJournal.GridLines = true;
			this.lvJournal.HideSelection = false;
			this.lvJournal.Name = "lvJournal";
			this.lvJournal.TabIndex = 1;
			this.lvJournal.UseCompatibleStateImageBehavior = false;
			this.lvJournal.View = System.Windows.Forms.View.Details;
			// 
			// chNumber
			// 
			this.chNumber.Text = "№";
			// 
			// chDT
			// 
			this.chDT.Text = "Дата/время";
			// 
			// chDesc
			// 
			this.chDesc.Text = "Описание";
			// 
			// cmJournal
			// 
			this.cmJournal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.itmProperty });
			this.cmJournal.Name = "cmJournal";
			// 
			// itmProperty
			// 
			this.itmProperty.Name = "itmProperty";
			this.itmProperty.Text = "Свойства закладки";
			this.itmProperty.Click += new System.EventHandler(this.itmProperty_Click);
			// 
			// ucJournal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.lvJournal);
			this.Controls.Add(this.flpRequest);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.Name = "ucJournal";
			this.Size = new System.Drawing.Size(587, 424);
			((System.ComponentModel.ISupportInitialize)(this.udDeepPeriodCount)).EndInit();
			this.flpRequest.ResumeLayout(false);
			this.cmJournal.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
