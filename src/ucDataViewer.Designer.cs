namespace AdminTools
{
	partial class ucDataViewer
	{
		System.ComponentModel.IContainer components = null;

		public System.Windows.Forms.ListView lvData;
		System.Windows.Forms.FlowLayoutPanel flpState;
		public System.Windows.Forms.Label lbStateCap;
		public System.Windows.Forms.Label lbStateBit0;
		public System.Windows.Forms.Label lbStateBit1;
		public System.Windows.Forms.Label lbStateBit2;
		public System.Windows.Forms.Label lbStateBit3;
		public System.Windows.Forms.Label lbStateBit4;
		public System.Windows.Forms.Label lbStateBit5;
		public System.Windows.Forms.Label lbStateBit6;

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
			this.lvData = new System.Windows.Forms.ListView();
			this.flpState = new System.Windows.Forms.FlowLayoutPanel();
			this.lbStateCap = new System.Windows.Forms.Label();
			this.lbStateBit0 = new System.Windows.Forms.Label();
			this.lbStateBit1 = new System.Windows.Forms.Label();
			this.lbStateBit2 = new System.Windows.Forms.Label();
			this.lbStateBit3 = new System.Windows.Forms.Label();
			this.lbStateBit4 = new System.Windows.Forms.Label();
			this.lbStateBit5 = new System.Windows.Forms.Label();
			this.lbStateBit6 = new System.Windows.Forms.Label();
			this.flpState.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvData
			// 
			this.lvData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvData.FullRowSelect = true;
			this.lvData.GridLines = true;
			this.lvData.HideSelection = false;
			this.lvData.Name = "lvData";
			this.lvData.OwnerDraw = true;
			this.lvData.TabIndex = 0;
			this.lvData.UseCompatibleStateImageBehavior = false;
			this.lvData.View = System.Windows.Forms.View.Details;
			this.lvData.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvData_DrawColumnHeader);
			this.lvData.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvData_DrawItem);
			this.lvData.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvData_DrawSubItem);
			// 
			// flpState
			// 
			this.flpState.AutoSize = true;
			this.flpState.Controls.Add(this.lbStateCap);
			this.flpState.Controls.Add(this.lbStateBit0);
			this.flpState.Controls.Add(this.lbStateBit1);
			this.flpState.Controls.Add(this.lbStateBit2);
			this.flpState.Controls.Add(this.lbStateBit3);
			this.flpState.Controls.Add(this.lbStateBit4);
			this.flpState.Controls.Add(this.lbStateBit5);
			this.flpState.Controls.Add(this.lbStateBit6);
			this.flpState.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.flpState.Name = "flpState";
			this.flpState.TabIndex = 1;
			// 
			// lbStateCap
			// 
			this.lbStateCap.AutoSize = true;
			this.lbStateCap.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
			this.lbStateCap.Name = "lbStateCap";
			this.lbStateCap.Padding = new System.Windows.Forms.Padding(2);
			this.lbStateCap.Text = "Состояние";
			// 
			// lbStateBit0 .. lbStateBit6
			// 
			this.lbStateBit0.AutoSize = true;
			this.lbStateBit0.Name = "lbStateBit0";
			this.lbStateBit0.Padding = new System.Windows.Forms.Padding(2);
			this.lbStateBit1.AutoSize = true;
			this.lbStateBit1.Name = "lbStateBit1";
			this.lbStateBit1.Padding = new System.Windows.Forms.Padding(2);
			this.lbStateBit2.AutoSize = true;
			this.lbStateBit2.Name = "lbStateBit2";
			this.lbStateBit2.Padding = new System.Windows.Forms.Padding(2);
			this.lbStateBit3.AutoSize = true;
			this.lbStateBit3.Name = "lbStateBit3";
			this.lbStateBit3.Padding = new System.Windows.Forms.Padding(2);
			this.lbStateBit4.AutoSize = true;
			this.lbStateBit4.Name = "lbStateBit4";
			this.lbStateBit4.Padding = new System.Windows.Forms.Padding(2);
			this.lbStateBit5.AutoSize = true;
			this.lbStateBit5.Name = "lbStateBit5";
			this.lbStateBit5.Padding = new System.Windows.Forms.Padding(2);
			this.lbStateBit6.AutoSize = true;
			this.lbStateBit6.Name = "lbStateBit6";
			this.lbStateBit6.Padding = new System.Windows.Forms.Padding(2);
			// 
			// ucDataViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.lvData);
			this.Controls.Add(this.flpState);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.Name = "ucDataViewer";
			this.Size = new System.Drawing.Size(587, 300);
			this.flpState.ResumeLayout(false);
			this.flpState.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
