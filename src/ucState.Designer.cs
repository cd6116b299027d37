namespace AdminTools
{
	partial class ucState
	{
		System.ComponentModel.IContainer components = null;

		System.Windows.Forms.ContextMenuStrip cmSelect;
		System.Windows.Forms.ToolStripMenuItem itmSelectAll;
		System.Windows.Forms.ToolStripMenuItem itmUnSelectAll;
		System.Windows.Forms.ToolStripMenuItem itmSelectRevert;
		System.Windows.Forms.ToolStripSeparator itmSeparator;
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
			this.cmSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.itmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.itmUnSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.itmSelectRevert = new System.Windows.Forms.ToolStripMenuItem();
			this.itmSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.itmProperty = new System.Windows.Forms.ToolStripMenuItem();
			this.cmSelect.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmSelect
			// 
			this.cmSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.itmSelectAll,
				this.itmUnSelectAll,
				this.itmSelectRevert,
				this.itmSeparator,
				this.itmProperty});
			this.cmSelect.Name = "cmInfo";
			this.cmSelect.Size = new System.Drawing.Size(343, 98);
			// 
			// itmSelectAll
			// 
			this.itmSelectAll.Name = "itmSelectAll";
			this.itmSelectAll.ShortcutKeys = (System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control);
			this.itmSelectAll.Size = new System.Drawing.Size(342, 22);
			this.itmSelectAll.Text = "Выделить всю страницу";
			this.itmSelectAll.ToolTipText = "Выделить всю страницу";
			this.itmSelectAll.Click += new System.EventHandler(this.itmSelectAll_Click);
			// 
			// itmUnSelectAll
			// 
			this.itmUnSelectAll.Name = "itmUnSelectAll";
			this.itmUnSelectAll.ShortcutKeys = (System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control);
			this.itmUnSelectAll.Size = new System.Drawing.Size(342, 22);
			this.itmUnSelectAll.Text = "Отменить выделение всей страницы";
			this.itmUnSelectAll.ToolTipText = "Отменить выделение всей страницы";
			this.itmUnSelectAll.Click += new System.EventHandler(this.itmSelectAll_Click);
			// 
			// itmSelectRevert
			// 
			this.itmSelectRevert.Name = "itmSelectRevert";
			this.itmSelectRevert.ShortcutKeys = (System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control);
			this.itmSelectRevert.Size = new System.Drawing.Size(342, 22);
			this.itmSelectRevert.Text = "Обратить выделение всей страницы";
			this.itmSelectRevert.ToolTipText = "Обратить выделение всей страницы";
			this.itmSelectRevert.Click += new System.EventHandler(this.itmSelectAll_Click);
			// 
			// itmSeparator
			// 
			this.itmSeparator.Name = "itmSeparator";
			this.itmSeparator.Size = new System.Drawing.Size(339, 6);
			// 
			// itmProperty
			// 
			this.itmProperty.Name = "itmProperty";
			this.itmProperty.ShortcutKeys = (System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control);
			this.itmProperty.Size = new System.Drawing.Size(342, 22);
			this.itmProperty.Text = "Свойства закладки";
			this.itmProperty.ToolTipText = "Свойства закладки";
			this.itmProperty.Click += new System.EventHandler(this.itmProperty_Click);
			// 
			// ucState
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ContextMenuStrip = this.cmSelect;
			this.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.Name = "ucState";
			this.Size = new System.Drawing.Size(589, 431);
			this.Resize += new System.EventHandler(this.ucState_Resize);
			this.cmSelect.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
