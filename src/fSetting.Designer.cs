namespace AdminTools
{
    partial class fSetting
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tcSetting;
        private System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Button btnOk;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fSetting));
            this.tcSetting = new System.Windows.Forms.TabControl();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tcSetting
            // 
            this.tcSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tcSetting.ImageList = this.imgList;
            this.tcSetting.Location = new System.Drawing.Point(2, 2);
            this.tcSetting.Name = "tcSetting";
            this.tcSetting.SelectedIndex = 0;
            this.tcSetting.Size = new System.Drawing.Size(388, 391);
            this.tcSetting.TabIndex = 0;
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Teal;
            this.imgList.Images.SetKeyName(0, "Session_32.bmp");
            this.imgList.Images.SetKeyName(1, "DateTime_32.bmp");
            this.imgList.Images.SetKeyName(2, "Information_32.bmp");
            this.imgList.Images.SetKeyName(3, "Command_32.bmp");
            this.imgList.Images.SetKeyName(4, "Configuration_32.bmp");
            this.imgList.Images.SetKeyName(5, "State_32.bmp");
            this.imgList.Images.SetKeyName(6, "Data_32.bmp");
            this.imgList.Images.SetKeyName(7, "Journal_32.bmp");
            this.imgList.Images.SetKeyName(8, "Object16.bmp");
            this.imgList.Images.SetKeyName(9, "Device32.bmp");
            this.imgList.Images.SetKeyName(10, "Object_16.bmp");
            this.imgList.Images.SetKeyName(11, "Protocol32.bmp");
            this.imgList.Images.SetKeyName(12, "Comm32.bmp");
            this.imgList.Images.SetKeyName(13, "Storage32.bmp");
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(290, 397);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Закрыть";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(186, 397);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // fSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 423);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tcSetting);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "fSetting";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fSetting_FormClosed);
            this.Resize += new System.EventHandler(this.fSetting_Resize);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fSetting_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fSetting_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.fSetting_HelpRequested);
            this.Load += new System.EventHandler(this.fSetting_Load);
            this.ResumeLayout(false);
        }
    }
}
