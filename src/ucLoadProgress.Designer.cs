namespace AdminTools
{
	partial class ucLoadProgress
	{
		System.ComponentModel.IContainer components = null;

		System.Windows.Forms.Label lbCaption;
		System.Windows.Forms.ProgressBar pbProgress;
		System.Windows.Forms.Button btnStop;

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
			this.lbCaption = new System.Windows.Forms.Label();
			this.pbProgress = new System.Windows.Forms.ProgressBar();
			this.btnStop = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbCaption
			// 
			this.lbCaption.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lbCaption.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.lbCaption.Location = new System.Drawing.Point(6, 6);
			this.lbCaption.Name = "lbCaption";
			this.lbCaption.Size = new System.Drawing.Size(388, 17);
			this.lbCaption.TabIndex = 0;
			this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pbProgress
			// 
			this.pbProgress.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.pbProgress.Location = new System.Drawing.Point(6, 28);
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.Size = new System.Drawing.Size(300, 23);
			this.pbProgress.TabIndex = 1;
			// 
			// btnStop
			// 
			this.btnStop.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnStop.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.btnStop.Location = new System.Drawing.Point(314, 28);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(80, 23);
			this.btnStop.TabIndex = 2;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// ucLoadProgress
			// 
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.lbCaption);
			this.Controls.Add(this.pbProgress);
			this.Controls.Add(this.btnStop);
			this.Name = "ucLoadProgress";
			this.Size = new System.Drawing.Size(400, 58);
			this.ResumeLayout(false);
		}
	}
}
