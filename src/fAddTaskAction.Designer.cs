namespace AdminTools
{
    partial class fAddTaskAction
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Название устройства");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fAddTaskAction));
            this.tvDevice = new System.Windows.Forms.TreeView();
            this.imgTree16 = new System.Windows.Forms.ImageList(this.components);
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tvDevice
            // 
            this.tvDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvDevice.HideSelection = false;
            this.tvDevice.ImageIndex = 0;
            this.tvDevice.ImageList = this.imgTree16;
            this.tvDevice.Location = new System.Drawing.Point(0, 0);
            this.tvDevice.Name = "tvDevice";
            treeNode1.ImageIndex = 12;
            treeNode1.Name = "";
            treeNode1.Text = "Название устройства";
            this.tvDevice.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvDevice.SelectedImageIndex = 2;
            this.tvDevice.Size = new System.Drawing.Size(291, 242);
            this.tvDevice.TabIndex = 1;
            this.tvDevice.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDevice_AfterSelect);
            this.tvDevice.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvDevice_NodeMouseDoubleClick);
            // 
            // imgTree16
            // 
            this.imgTree16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTree16.ImageStream")));
            this.imgTree16.TransparentColor = System.Drawing.Color.Teal;
            this.imgTree16.Images.SetKeyName(0, "Network.bmp");
            this.imgTree16.Images.SetKeyName(1, "Object.bmp");
            this.imgTree16.Images.SetKeyName(2, "StatusNot_16.bmp");
            this.imgTree16.Images.SetKeyName(3, "StatusNot_S16.bmp");
            this.imgTree16.Images.SetKeyName(4, "StatusEst_16.bmp");
            this.imgTree16.Images.SetKeyName(5, "StatusEst_S16.bmp");
            this.imgTree16.Images.SetKeyName(6, "StatusGo_16.bmp");
            this.imgTree16.Images.SetKeyName(7, "StatusGo_S16.bmp");
            this.imgTree16.Images.SetKeyName(8, "StatusErr_16.bmp");
            this.imgTree16.Images.SetKeyName(9, "StatusErr_S16.bmp");
            this.imgTree16.Images.SetKeyName(10, "Root.bmp");
            this.imgTree16.Images.SetKeyName(11, "GroupDevice161.bmp");
            this.imgTree16.Images.SetKeyName(12, "Device.bmp");
            this.imgTree16.Images.SetKeyName(13, "PageSession.bmp");
            this.imgTree16.Images.SetKeyName(14, "PageDateTime.bmp");
            this.imgTree16.Images.SetKeyName(15, "PageInformation.bmp");
            this.imgTree16.Images.SetKeyName(16, "Command.bmp");
            this.imgTree16.Images.SetKeyName(17, "Configuration.bmp");
            this.imgTree16.Images.SetKeyName(18, "State.bmp");
            this.imgTree16.Images.SetKeyName(19, "Data.bmp");
            this.imgTree16.Images.SetKeyName(20, "Journal.bmp");
            this.imgTree16.Images.SetKeyName(21, "GroupCommand.bmp");
            this.imgTree16.Images.SetKeyName(22, "GroupConfig.bmp");
            this.imgTree16.Images.SetKeyName(23, "GroupState.bmp");
            this.imgTree16.Images.SetKeyName(24, "GroupData.bmp");
            this.imgTree16.Images.SetKeyName(25, "GroupJournal.bmp");
            this.imgTree16.Images.SetKeyName(26, "PageCommand.bmp");
            this.imgTree16.Images.SetKeyName(27, "PageConfig.bmp");
            this.imgTree16.Images.SetKeyName(28, "State_32.bmp");
            this.imgTree16.Images.SetKeyName(29, "PageState.bmp");
            this.imgTree16.Images.SetKeyName(30, "PageJournal");
            this.imgTree16.Images.SetKeyName(31, "Task.bmp");
            this.imgTree16.Images.SetKeyName(32, "CommFunc_16.png");
            this.imgTree16.Images.SetKeyName(33, "CommFuncGr_16.png");
            this.imgTree16.Images.SetKeyName(34, "CommFuncExec_16.png");
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(86, 247);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "Добавить";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(190, 247);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // fAddTaskAction
            // 
            // The sizes below are 96-DPI ones: scaled from 8x17 down to Mono's font the buttons
            // became too low for Mono to draw their captions.
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tvDevice);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fAddTaskAction";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Список действий";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.fAddTaskAction_HelpRequested);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fAddAction_KeyPress);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView tvDevice;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.ImageList imgTree16;
    }
}
