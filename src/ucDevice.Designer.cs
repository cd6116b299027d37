namespace AdminTools
{
	partial class ucDevice
	{
		System.ComponentModel.IContainer components = null;

		public System.Windows.Forms.PictureBox pbPhoto;
		public System.Windows.Forms.ListView lvDevice;
		System.Windows.Forms.ColumnHeader chParam;
		System.Windows.Forms.ColumnHeader chValue;
		public System.Windows.Forms.TextBox tbSpecification;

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
			this.pbPhoto = new System.Windows.Forms.PictureBox();
			this.lvDevice = new System.Windows.Forms.ListView();
			this.chParam = new System.Windows.Forms.ColumnHeader();
			this.chValue = new System.Windows.Forms.ColumnHeader();
			this.tbSpecification = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.pbPhoto)).BeginInit();
			this.SuspendLayout();
			// 
			// pbPhoto
			// 
			this.pbPhoto.BackColor = System.Drawing.SystemColors.Window;
			this.pbPhoto.Dock = System.Windows.Forms.DockStyle.Left;
			this.pbPhoto.Name = "pbPhoto";
			this.pbPhoto.Size = new System.Drawing.Size(200, 424);
			this.pbPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbPhoto.TabStop = false;
			// 
			// lvDevice
			// 
			this.lvDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chParam, this.chValue });
			this.lvDevice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvDevice.FullRowSelect = true;
			this.lvDevice.GridLines = true;
			this.lvDevice.Name = "lvDevice";
			this.lvDevice.TabIndex = 0;
			this.lvDevice.UseCompatibleStateImageBehavior = false;
			this.lvDevice.View = System.Windows.Forms.View.Details;
			this.lvDevice.DoubleClick += new System.EventHandler(this.lvDevice_DoubleClick);
			// 
			// chParam
			// 
			this.chParam.Text = "Параметр";
			// 
			// chValue
			// 
			this.chValue.Text = "Значение";
			// 
			// tbSpecification
			// 
			this.tbSpecification.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tbSpecification.Multiline = true;
			this.tbSpecification.Name = "tbSpecification";
			this.tbSpecification.ReadOnly = true;
			this.tbSpecification.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbSpecification.Size = new System.Drawing.Size(387, 90);
			this.tbSpecification.TabIndex = 1;
			// 
			// ucDevice
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.lvDevice);
			this.Controls.Add(this.tbSpecification);
			this.Controls.Add(this.pbPhoto);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.Name = "ucDevice";
			this.Size = new System.Drawing.Size(587, 424);
			((System.ComponentModel.ISupportInitialize)(this.pbPhoto)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
