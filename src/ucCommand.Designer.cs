namespace AdminTools
{
	partial class ucCommand
	{
		System.ComponentModel.IContainer components = null;

		public System.Windows.Forms.ListView lvCommand;
		System.Windows.Forms.ColumnHeader chParam;
		System.Windows.Forms.ColumnHeader chValue;
		System.Windows.Forms.Panel pnlEdit;
		System.Windows.Forms.Label lbValue;
		public System.Windows.Forms.ComboBox cbValue;
		public System.Windows.Forms.TextBox tbValue;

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
			this.lvCommand = new System.Windows.Forms.ListView();
			this.chParam = new System.Windows.Forms.ColumnHeader();
			this.chValue = new System.Windows.Forms.ColumnHeader();
			this.pnlEdit = new System.Windows.Forms.Panel();
			this.lbValue = new System.Windows.Forms.Label();
			this.cbValue = new System.Windows.Forms.ComboBox();
			this.tbValue = new System.Windows.Forms.TextBox();
			this.pnlEdit.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvCommand
			// 
			this.lvCommand.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chParam, this.chValue });
			this.lvCommand.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvCommand.FullRowSelect = true;
			this.lvCommand.GridLines = true;
			this.lvCommand.HideSelection = false;
			this.lvCommand.MultiSelect = false;
			this.lvCommand.Name = "lvCommand";
			this.lvCommand.TabIndex = 0;
			this.lvCommand.UseCompatibleStateImageBehavior = false;
			this.lvCommand.View = System.Windows.Forms.View.Details;
			this.lvCommand.SelectedIndexChanged += new System.EventHandler(this.lvCommand_SelectedIndexChanged);
			// 
			// chParam
			// 
			this.chParam.Text = "Параметр";
			// 
			// chValue
			// 
			this.chValue.Text = "Значение";
			// 
			// pnlEdit
			// 
			this.pnlEdit.Controls.Add(this.lbValue);
			this.pnlEdit.Controls.Add(this.cbValue);
			this.pnlEdit.Controls.Add(this.tbValue);
			this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlEdit.Name = "pnlEdit";
			this.pnlEdit.Size = new System.Drawing.Size(587, 46);
			this.pnlEdit.TabIndex = 1;
			// 
			// lbValue
			// 
			this.lbValue.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lbValue.Location = new System.Drawing.Point(2, 2);
			this.lbValue.Name = "lbValue";
			this.lbValue.Size = new System.Drawing.Size(583, 17);
			this.lbValue.Text = "Значение";
			this.lbValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbValue
			// 
			this.cbValue.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.cbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbValue.Location = new System.Drawing.Point(2, 21);
			this.cbValue.Name = "cbValue";
			this.cbValue.Size = new System.Drawing.Size(583, 21);
			this.cbValue.TabIndex = 0;
			this.cbValue.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
			// 
			// tbValue
			// 
			this.tbValue.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.tbValue.Location = new System.Drawing.Point(2, 21);
			this.tbValue.Name = "tbValue";
			this.tbValue.Size = new System.Drawing.Size(583, 21);
			this.tbValue.TabIndex = 1;
			this.tbValue.TextChanged += new System.EventHandler(this.Value_Changed);
			// 
			// ucCommand
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.lvCommand);
			this.Controls.Add(this.pnlEdit);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.Name = "ucCommand";
			this.Size = new System.Drawing.Size(587, 424);
			this.pnlEdit.ResumeLayout(false);
			this.pnlEdit.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
