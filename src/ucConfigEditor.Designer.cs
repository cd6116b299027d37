namespace AdminTools
{
    partial class ucConfigEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlListEditor = new System.Windows.Forms.Panel();
            this.lbListEditor = new System.Windows.Forms.Label();
            this.lvListEditor = new System.Windows.Forms.ListView();
            this.chListEditor = new System.Windows.Forms.ColumnHeader();
            this.cmListEditor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itmSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.itmUnSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.itmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.itmUnSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSelectRevert = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlDateTimeEditor = new System.Windows.Forms.Panel();
            this.dtpDateTimeEditor = new System.Windows.Forms.DateTimePicker();
            this.lbDateTimeEditor = new System.Windows.Forms.Label();
            this.pnlPassEditor = new System.Windows.Forms.Panel();
            this.tbPassEditor = new System.Windows.Forms.TextBox();
            this.tbPassConfirm = new System.Windows.Forms.TextBox();
            this.lbPassConfirm = new System.Windows.Forms.Label();
            this.lbPassEditor = new System.Windows.Forms.Label();
            this.pnlIntervalEditor = new System.Windows.Forms.Panel();
            this.lbIntervalEditor = new System.Windows.Forms.Label();
            this.tbIntervalEditor = new System.Windows.Forms.TextBox();
            this.pnlTextEditor = new System.Windows.Forms.Panel();
            this.tbTextEditor = new System.Windows.Forms.TextBox();
            this.lbTextEditor = new System.Windows.Forms.Label();
            this.pnlComboEditor = new System.Windows.Forms.Panel();
            this.cbComboEditor = new System.Windows.Forms.ComboBox();
            this.lbComboEditor = new System.Windows.Forms.Label();
            this.pnlCheckEditor = new System.Windows.Forms.Panel();
            this.chbCheckEditor = new System.Windows.Forms.CheckBox();
            this.pnlNumber = new System.Windows.Forms.Panel();
            this.lbNumber = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.pnlListEditor.SuspendLayout();
            this.cmListEditor.SuspendLayout();
            this.pnlDateTimeEditor.SuspendLayout();
            this.pnlPassEditor.SuspendLayout();
            this.pnlIntervalEditor.SuspendLayout();
            this.pnlTextEditor.SuspendLayout();
            this.pnlComboEditor.SuspendLayout();
            this.pnlCheckEditor.SuspendLayout();
            this.pnlNumber.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlListEditor
            // 
            this.pnlListEditor.BackColor = System.Drawing.SystemColors.Control;
            this.pnlListEditor.Controls.Add(this.lbListEditor);
            this.pnlListEditor.Controls.Add(this.lvListEditor);
            this.pnlListEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlListEditor.Location = new System.Drawing.Point(0, 323);
            this.pnlListEditor.Name = "pnlListEditor";
            this.pnlListEditor.Size = new System.Drawing.Size(350, 220);
            this.pnlListEditor.TabIndex = 7;
            this.pnlListEditor.Visible = false;
            // 
            // lbListEditor
            // 
            this.lbListEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbListEditor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbListEditor.Location = new System.Drawing.Point(2, 0);
            this.lbListEditor.Name = "lbListEditor";
            this.lbListEditor.Size = new System.Drawing.Size(346, 17);
            this.lbListEditor.TabIndex = 15;
            this.lbListEditor.Text = "Название значения (LIST)";
            this.lbListEditor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lvListEditor
            // 
            this.lvListEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvListEditor.BackColor = System.Drawing.SystemColors.Window;
            this.lvListEditor.CheckBoxes = true;
            this.lvListEditor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chListEditor});
            this.lvListEditor.ContextMenuStrip = this.cmListEditor;
            this.lvListEditor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lvListEditor.FullRowSelect = true;
            this.lvListEditor.Location = new System.Drawing.Point(2, 18);
            this.lvListEditor.Name = "lvListEditor";
            this.lvListEditor.Size = new System.Drawing.Size(346, 200);
            this.lvListEditor.TabIndex = 0;
            this.lvListEditor.UseCompatibleStateImageBehavior = false;
            this.lvListEditor.View = System.Windows.Forms.View.SmallIcon;
            // 
            // chListEditor
            // 
            this.chListEditor.Text = "Название значения";
            this.chListEditor.Width = 232;
            // 
            // cmListEditor
            // 
            this.cmListEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmSelect,
            this.itmUnSelect,
            this.itmSeparator,
            this.itmSelectAll,
            this.itmUnSelectAll,
            this.itmSelectRevert});
            this.cmListEditor.Name = "cmInfo";
            this.cmListEditor.Size = new System.Drawing.Size(261, 120);
            this.cmListEditor.Opening += new System.ComponentModel.CancelEventHandler(this.cmListEditor_Opening);
            // 
            // itmSelect
            // 
            this.itmSelect.Name = "itmSelect";
            this.itmSelect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.itmSelect.Size = new System.Drawing.Size(260, 22);
            this.itmSelect.Text = "Выделить";
            this.itmSelect.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmUnSelect
            // 
            this.itmUnSelect.Name = "itmUnSelect";
            this.itmUnSelect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.itmUnSelect.Size = new System.Drawing.Size(260, 22);
            this.itmUnSelect.Text = "Отменить выделение";
            this.itmUnSelect.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmSeparator
            // 
            this.itmSeparator.Name = "itmSeparator";
            this.itmSeparator.Size = new System.Drawing.Size(257, 6);
            // 
            // itmSelectAll
            // 
            this.itmSelectAll.Name = "itmSelectAll";
            this.itmSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.itmSelectAll.Size = new System.Drawing.Size(260, 22);
            this.itmSelectAll.Text = "Выделить все";
            this.itmSelectAll.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmUnSelectAll
            // 
            this.itmUnSelectAll.Name = "itmUnSelectAll";
            this.itmUnSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.itmUnSelectAll.Size = new System.Drawing.Size(260, 22);
            this.itmUnSelectAll.Text = "Отменить выделение всех";
            this.itmUnSelectAll.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmSelectRevert
            // 
            this.itmSelectRevert.Name = "itmSelectRevert";
            this.itmSelectRevert.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.itmSelectRevert.Size = new System.Drawing.Size(260, 22);
            this.itmSelectRevert.Text = "Обратить выделение всех";
            this.itmSelectRevert.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // pnlDateTimeEditor
            // 
            this.pnlDateTimeEditor.BackColor = System.Drawing.SystemColors.Control;
            this.pnlDateTimeEditor.Controls.Add(this.dtpDateTimeEditor);
            this.pnlDateTimeEditor.Controls.Add(this.lbDateTimeEditor);
            this.pnlDateTimeEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDateTimeEditor.Location = new System.Drawing.Point(0, 280);
            this.pnlDateTimeEditor.Name = "pnlDateTimeEditor";
            this.pnlDateTimeEditor.Size = new System.Drawing.Size(350, 43);
            this.pnlDateTimeEditor.TabIndex = 6;
            this.pnlDateTimeEditor.Visible = false;
            // 
            // dtpDateTimeEditor
            // 
            this.dtpDateTimeEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDateTimeEditor.CalendarFont = new System.Drawing.Font("Tahoma", 8F);
            this.dtpDateTimeEditor.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.dtpDateTimeEditor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtpDateTimeEditor.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateTimeEditor.Location = new System.Drawing.Point(2, 18);
            this.dtpDateTimeEditor.Name = "dtpDateTimeEditor";
            this.dtpDateTimeEditor.ShowUpDown = true;
            this.dtpDateTimeEditor.Size = new System.Drawing.Size(346, 21);
            this.dtpDateTimeEditor.TabIndex = 0;
            this.dtpDateTimeEditor.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
            // 
            // lbDateTimeEditor
            // 
            this.lbDateTimeEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDateTimeEditor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbDateTimeEditor.Location = new System.Drawing.Point(2, 0);
            this.lbDateTimeEditor.Name = "lbDateTimeEditor";
            this.lbDateTimeEditor.Size = new System.Drawing.Size(346, 17);
            this.lbDateTimeEditor.TabIndex = 14;
            this.lbDateTimeEditor.Text = "Название значения (DATETIME)";
            this.lbDateTimeEditor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPassEditor
            // 
            this.pnlPassEditor.BackColor = System.Drawing.SystemColors.Control;
            this.pnlPassEditor.Controls.Add(this.tbPassEditor);
            this.pnlPassEditor.Controls.Add(this.tbPassConfirm);
            this.pnlPassEditor.Controls.Add(this.lbPassConfirm);
            this.pnlPassEditor.Controls.Add(this.lbPassEditor);
            this.pnlPassEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPassEditor.Location = new System.Drawing.Point(0, 196);
            this.pnlPassEditor.Name = "pnlPassEditor";
            this.pnlPassEditor.Size = new System.Drawing.Size(350, 84);
            this.pnlPassEditor.TabIndex = 5;
            this.pnlPassEditor.Visible = false;
            // 
            // tbPassEditor
            // 
            this.tbPassEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPassEditor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbPassEditor.Location = new System.Drawing.Point(2, 18);
            this.tbPassEditor.MaxLength = 0;
            this.tbPassEditor.Name = "tbPassEditor";
            this.tbPassEditor.PasswordChar = '*';
            this.tbPassEditor.Size = new System.Drawing.Size(346, 21);
            this.tbPassEditor.TabIndex = 0;
            // 
            // tbPassConfirm
            // 
            this.tbPassConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPassConfirm.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbPassConfirm.Location = new System.Drawing.Point(2, 59);
            this.tbPassConfirm.MaxLength = 0;
            this.tbPassConfirm.Name = "tbPassConfirm";
            this.tbPassConfirm.PasswordChar = '*';
            this.tbPassConfirm.Size = new System.Drawing.Size(346, 21);
            this.tbPassConfirm.TabIndex = 1;
            // 
            // lbPassConfirm
            // 
            this.lbPassConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPassConfirm.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbPassConfirm.Location = new System.Drawing.Point(2, 41);
            this.lbPassConfirm.Name = "lbPassConfirm";
            this.lbPassConfirm.Size = new System.Drawing.Size(346, 17);
            this.lbPassConfirm.TabIndex = 13;
            this.lbPassConfirm.Text = "Подтверждение";
            this.lbPassConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPassEditor
            // 
            this.lbPassEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPassEditor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbPassEditor.Location = new System.Drawing.Point(2, 0);
            this.lbPassEditor.Name = "lbPassEditor";
            this.lbPassEditor.Size = new System.Drawing.Size(346, 17);
            this.lbPassEditor.TabIndex = 14;
            this.lbPassEditor.Text = "Название значения (PASSWORD)";
            this.lbPassEditor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlIntervalEditor
            // 
            this.pnlIntervalEditor.BackColor = System.Drawing.SystemColors.Control;
            this.pnlIntervalEditor.Controls.Add(this.lbIntervalEditor);
            this.pnlIntervalEditor.Controls.Add(this.tbIntervalEditor);
            this.pnlIntervalEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlIntervalEditor.Location = new System.Drawing.Point(0, 153);
            this.pnlIntervalEditor.Name = "pnlIntervalEditor";
            this.pnlIntervalEditor.Size = new System.Drawing.Size(350, 43);
            this.pnlIntervalEditor.TabIndex = 4;
            this.pnlIntervalEditor.Visible = false;
            // 
            // lbIntervalEditor
            // 
            this.lbIntervalEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbIntervalEditor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbIntervalEditor.Location = new System.Drawing.Point(2, 0);
            this.lbIntervalEditor.Name = "lbIntervalEditor";
            this.lbIntervalEditor.Size = new System.Drawing.Size(346, 17);
            this.lbIntervalEditor.TabIndex = 15;
            this.lbIntervalEditor.Text = "Шаг интервала значения";
            this.lbIntervalEditor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbIntervalEditor
            // 
            this.tbIntervalEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbIntervalEditor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbIntervalEditor.Location = new System.Drawing.Point(2, 18);
            this.tbIntervalEditor.MaxLength = 0;
            this.tbIntervalEditor.Name = "tbIntervalEditor";
            this.tbIntervalEditor.Size = new System.Drawing.Size(346, 21);
            this.tbIntervalEditor.TabIndex = 1;
            this.tbIntervalEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbTextEditor_KeyUp);
            this.tbIntervalEditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTextEditor_KeyPress);
            this.tbIntervalEditor.TextChanged += new System.EventHandler(this.tbTextEditor_TextChanged);
            // 
            // pnlTextEditor
            // 
            this.pnlTextEditor.BackColor = System.Drawing.SystemColors.Control;
            this.pnlTextEditor.Controls.Add(this.tbTextEditor);
            this.pnlTextEditor.Controls.Add(this.lbTextEditor);
            this.pnlTextEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTextEditor.Location = new System.Drawing.Point(0, 110);
            this.pnlTextEditor.Name = "pnlTextEditor";
            this.pnlTextEditor.Size = new System.Drawing.Size(350, 43);
            this.pnlTextEditor.TabIndex = 3;
            this.pnlTextEditor.Visible = false;
            // 
            // tbTextEditor
            // 
            this.tbTextEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTextEditor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbTextEditor.Location = new System.Drawing.Point(2, 18);
            this.tbTextEditor.MaxLength = 0;
            this.tbTextEditor.Name = "tbTextEditor";
            this.tbTextEditor.Size = new System.Drawing.Size(346, 21);
            this.tbTextEditor.TabIndex = 0;
            this.tbTextEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbTextEditor_KeyUp);
            this.tbTextEditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTextEditor_KeyPress);
            this.tbTextEditor.TextChanged += new System.EventHandler(this.tbTextEditor_TextChanged);
            // 
            // lbTextEditor
            // 
            this.lbTextEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTextEditor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbTextEditor.Location = new System.Drawing.Point(2, 0);
            this.lbTextEditor.Name = "lbTextEditor";
            this.lbTextEditor.Size = new System.Drawing.Size(346, 17);
            this.lbTextEditor.TabIndex = 9;
            this.lbTextEditor.Text = "Название значения (INT64, DOUBLE, STRING)";
            this.lbTextEditor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlComboEditor
            // 
            this.pnlComboEditor.BackColor = System.Drawing.SystemColors.Control;
            this.pnlComboEditor.Controls.Add(this.cbComboEditor);
            this.pnlComboEditor.Controls.Add(this.lbComboEditor);
            this.pnlComboEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlComboEditor.Location = new System.Drawing.Point(0, 67);
            this.pnlComboEditor.Name = "pnlComboEditor";
            this.pnlComboEditor.Size = new System.Drawing.Size(350, 43);
            this.pnlComboEditor.TabIndex = 2;
            this.pnlComboEditor.Visible = false;
            // 
            // cbComboEditor
            // 
            this.cbComboEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbComboEditor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComboEditor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbComboEditor.Location = new System.Drawing.Point(2, 18);
            this.cbComboEditor.Name = "cbComboEditor";
            this.cbComboEditor.Size = new System.Drawing.Size(346, 21);
            this.cbComboEditor.TabIndex = 0;
            // 
            // lbComboEditor
            // 
            this.lbComboEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbComboEditor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbComboEditor.Location = new System.Drawing.Point(2, 0);
            this.lbComboEditor.Name = "lbComboEditor";
            this.lbComboEditor.Size = new System.Drawing.Size(346, 17);
            this.lbComboEditor.TabIndex = 8;
            this.lbComboEditor.Text = "Название значения (ALL)";
            this.lbComboEditor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCheckEditor
            // 
            this.pnlCheckEditor.BackColor = System.Drawing.SystemColors.Control;
            this.pnlCheckEditor.Controls.Add(this.chbCheckEditor);
            this.pnlCheckEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCheckEditor.Location = new System.Drawing.Point(0, 43);
            this.pnlCheckEditor.Name = "pnlCheckEditor";
            this.pnlCheckEditor.Size = new System.Drawing.Size(350, 24);
            this.pnlCheckEditor.TabIndex = 1;
            this.pnlCheckEditor.Visible = false;
            // 
            // chbCheckEditor
            // 
            this.chbCheckEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chbCheckEditor.BackColor = System.Drawing.SystemColors.Control;
            this.chbCheckEditor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chbCheckEditor.Location = new System.Drawing.Point(2, 2);
            this.chbCheckEditor.Name = "chbCheckEditor";
            this.chbCheckEditor.Size = new System.Drawing.Size(346, 20);
            this.chbCheckEditor.TabIndex = 0;
            this.chbCheckEditor.Text = "Название значения (INT64)";
            this.chbCheckEditor.UseVisualStyleBackColor = false;
            // 
            // pnlNumber
            // 
            this.pnlNumber.BackColor = System.Drawing.SystemColors.Control;
            this.pnlNumber.Controls.Add(this.lbNumber);
            this.pnlNumber.Controls.Add(this.tbNumber);
            this.pnlNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNumber.Location = new System.Drawing.Point(0, 0);
            this.pnlNumber.Name = "pnlNumber";
            this.pnlNumber.Size = new System.Drawing.Size(350, 43);
            this.pnlNumber.TabIndex = 0;
            this.pnlNumber.Visible = false;
            // 
            // lbNumber
            // 
            this.lbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbNumber.Location = new System.Drawing.Point(2, 0);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(346, 17);
            this.lbNumber.TabIndex = 9;
            this.lbNumber.Text = "Номера параметров (1,3,5-7)";
            this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNumber
            // 
            this.tbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbNumber.Location = new System.Drawing.Point(2, 18);
            this.tbNumber.MaxLength = 0;
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(346, 21);
            this.tbNumber.TabIndex = 0;
            this.tbNumber.TextChanged += new System.EventHandler(this.tbNumber_TextChanged);
            // 
            // ucConfigEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.pnlListEditor);
            this.Controls.Add(this.pnlDateTimeEditor);
            this.Controls.Add(this.pnlPassEditor);
            this.Controls.Add(this.pnlIntervalEditor);
            this.Controls.Add(this.pnlTextEditor);
            this.Controls.Add(this.pnlComboEditor);
            this.Controls.Add(this.pnlCheckEditor);
            this.Controls.Add(this.pnlNumber);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ucConfigEditor";
            this.Size = new System.Drawing.Size(350, 571);
            this.pnlListEditor.ResumeLayout(false);
            this.cmListEditor.ResumeLayout(false);
            this.pnlDateTimeEditor.ResumeLayout(false);
            this.pnlPassEditor.ResumeLayout(false);
            this.pnlPassEditor.PerformLayout();
            this.pnlIntervalEditor.ResumeLayout(false);
            this.pnlIntervalEditor.PerformLayout();
            this.pnlTextEditor.ResumeLayout(false);
            this.pnlTextEditor.PerformLayout();
            this.pnlComboEditor.ResumeLayout(false);
            this.pnlCheckEditor.ResumeLayout(false);
            this.pnlNumber.ResumeLayout(false);
            this.pnlNumber.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlListEditor;
        private System.Windows.Forms.Label lbListEditor;
        private System.Windows.Forms.ListView lvListEditor;
        private System.Windows.Forms.ColumnHeader chListEditor;
        private System.Windows.Forms.Panel pnlDateTimeEditor;
        private System.Windows.Forms.DateTimePicker dtpDateTimeEditor;
        private System.Windows.Forms.Label lbDateTimeEditor;
        private System.Windows.Forms.Panel pnlPassEditor;
        private System.Windows.Forms.TextBox tbPassEditor;
        private System.Windows.Forms.TextBox tbPassConfirm;
        private System.Windows.Forms.Label lbPassConfirm;
        private System.Windows.Forms.Label lbPassEditor;
        private System.Windows.Forms.Panel pnlIntervalEditor;
        private System.Windows.Forms.TextBox tbIntervalEditor;
        private System.Windows.Forms.Panel pnlTextEditor;
        private System.Windows.Forms.TextBox tbTextEditor;
        private System.Windows.Forms.Label lbTextEditor;
        private System.Windows.Forms.Panel pnlComboEditor;
        private System.Windows.Forms.ComboBox cbComboEditor;
        private System.Windows.Forms.Label lbComboEditor;
        private System.Windows.Forms.Panel pnlCheckEditor;
        private System.Windows.Forms.CheckBox chbCheckEditor;
        private System.Windows.Forms.Panel pnlNumber;
        private System.Windows.Forms.TextBox tbNumber;
        private System.Windows.Forms.Label lbNumber;
        private System.Windows.Forms.ContextMenuStrip cmListEditor;
        private System.Windows.Forms.ToolStripMenuItem itmSelect;
        private System.Windows.Forms.ToolStripMenuItem itmUnSelect;
        private System.Windows.Forms.ToolStripSeparator itmSeparator;
        private System.Windows.Forms.ToolStripMenuItem itmSelectAll;
        private System.Windows.Forms.ToolStripMenuItem itmUnSelectAll;
        private System.Windows.Forms.ToolStripMenuItem itmSelectRevert;
        private System.Windows.Forms.Label lbIntervalEditor;
    }
}
