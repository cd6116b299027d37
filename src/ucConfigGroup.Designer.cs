namespace AdminTools {
    partial class ucConfigGroup {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucConfigGroup));
            this.gbConfig = new System.Windows.Forms.GroupBox();
            this.lvConfig = new AdminTools.ucConfigGroup.ListViewM();
            this.cmConfig = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itmParamEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.itmValueEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.itmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.itmPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.itmSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.itmUnSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.itmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.itmUnSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSelectRevert = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.itmSelectAllPage = new System.Windows.Forms.ToolStripMenuItem();
            this.itmUnSelectAllPage = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSelectRevertAllPage = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.itmLoadConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSaveConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.itmProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.imgConfig = new System.Windows.Forms.ImageList(this.components);
            this.imgState = new System.Windows.Forms.ImageList(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TsMi_Find = new System.Windows.Forms.ToolStripMenuItem();
            this.gbConfig.SuspendLayout();
            this.cmConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbConfig
            // 
            this.gbConfig.Controls.Add(this.lvConfig);
            this.gbConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbConfig.Location = new System.Drawing.Point(0, 0);
            this.gbConfig.Name = "gbConfig";
            this.gbConfig.Size = new System.Drawing.Size(589, 431);
            this.gbConfig.TabIndex = 37;
            this.gbConfig.TabStop = false;
            this.gbConfig.Text = "Название группы";
            // 
            // lvConfig
            // 
            this.lvConfig.BackColor = System.Drawing.SystemColors.Window;
            this.lvConfig.ContextMenuStrip = this.cmConfig;
            this.lvConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvConfig.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lvConfig.FullRowSelect = true;
            this.lvConfig.GridLines = true;
            this.lvConfig.HideSelection = false;
            this.lvConfig.Location = new System.Drawing.Point(3, 20);
            this.lvConfig.Name = "lvConfig";
            this.lvConfig.OwnerDraw = true;
            this.lvConfig.Size = new System.Drawing.Size(583, 408);
            this.lvConfig.SmallImageList = this.imgConfig;
            this.lvConfig.StateImageList = this.imgState;
            this.lvConfig.TabIndex = 0;
            this.lvConfig.UseCompatibleStateImageBehavior = false;
            this.lvConfig.View = System.Windows.Forms.View.Details;
            this.lvConfig.Visible = false;
            this.lvConfig.Scroll += new System.Windows.Forms.ScrollEventHandler(this.lvConfig_OnScroll);
            this.lvConfig.MouseWheelM += new System.EventHandler(this.lvConfig_OnMouseWheelM);
            this.lvConfig.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvConfig_ColumnClick);
            this.lvConfig.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvConfig_DrawColumnHeader);
            this.lvConfig.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvConfig_DrawSubItem);
            this.lvConfig.ItemActivate += new System.EventHandler(this.itmEdit_Click);
            this.lvConfig.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvConfig_ItemChecked);
            this.lvConfig.SelectedIndexChanged += new System.EventHandler(this.lvConfig_SelectedIndexChanged);
            this.lvConfig.VisibleChanged += new System.EventHandler(this.lvConfig_VisibleChanged);
            this.lvConfig.Leave += new System.EventHandler(this.lvConfig_Leave);
            this.lvConfig.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvConfig_MouseClick);
            this.lvConfig.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.lvConfig_MouseWheel);
            this.lvConfig.Resize += new System.EventHandler(this.lvConfig_Resize);
            // 
            // cmConfig
            // 
            this.cmConfig.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmConfig.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmParamEdit,
            this.itmValueEdit,
            this.itmSeparator1,
            this.itmCopy,
            this.itmPaste,
            this.itmSeparator2,
            this.itmSelect,
            this.itmUnSelect,
            this.itmSeparator3,
            this.itmSelectAll,
            this.itmUnSelectAll,
            this.itmSelectRevert,
            this.itmSeparator4,
            this.itmSelectAllPage,
            this.itmUnSelectAllPage,
            this.itmSelectRevertAllPage,
            this.itmSeparator5,
            this.itmLoadConfig,
            this.itmSaveConfig,
            this.itmSeparator6,
            this.itmProperty,
            this.toolStripSeparator1,
            this.TsMi_Find});
            this.cmConfig.Name = "cmInfo";
            this.cmConfig.Size = new System.Drawing.Size(429, 458);
            this.cmConfig.Opening += new System.ComponentModel.CancelEventHandler(this.cmConfig_Opening);
            // 
            // itmParamEdit
            // 
            this.itmParamEdit.Name = "itmParamEdit";
            this.itmParamEdit.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.itmParamEdit.Size = new System.Drawing.Size(428, 24);
            this.itmParamEdit.Text = "Редактировать параметр";
            this.itmParamEdit.ToolTipText = "Редактировать ";
            this.itmParamEdit.Click += new System.EventHandler(this.itmEdit_Click);
            // 
            // itmValueEdit
            // 
            this.itmValueEdit.Name = "itmValueEdit";
            this.itmValueEdit.Size = new System.Drawing.Size(428, 24);
            this.itmValueEdit.Text = "Редактировать значение";
            // 
            // itmSeparator1
            // 
            this.itmSeparator1.Name = "itmSeparator1";
            this.itmSeparator1.Size = new System.Drawing.Size(425, 6);
            // 
            // itmCopy
            // 
            this.itmCopy.Name = "itmCopy";
            this.itmCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.itmCopy.Size = new System.Drawing.Size(428, 24);
            this.itmCopy.Text = "Копировать";
            this.itmCopy.ToolTipText = "Копировать";
            this.itmCopy.Click += new System.EventHandler(this.itmCopy_Click);
            // 
            // itmPaste
            // 
            this.itmPaste.Name = "itmPaste";
            this.itmPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.itmPaste.Size = new System.Drawing.Size(428, 24);
            this.itmPaste.Text = "Вставить";
            this.itmPaste.ToolTipText = "Вставить";
            this.itmPaste.Click += new System.EventHandler(this.itmCopy_Click);
            // 
            // itmSeparator2
            // 
            this.itmSeparator2.Name = "itmSeparator2";
            this.itmSeparator2.Size = new System.Drawing.Size(425, 6);
            // 
            // itmSelect
            // 
            this.itmSelect.Name = "itmSelect";
            this.itmSelect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.itmSelect.Size = new System.Drawing.Size(428, 24);
            this.itmSelect.Text = "Выделить";
            this.itmSelect.ToolTipText = "Выделить";
            this.itmSelect.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmUnSelect
            // 
            this.itmUnSelect.Name = "itmUnSelect";
            this.itmUnSelect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.itmUnSelect.Size = new System.Drawing.Size(428, 24);
            this.itmUnSelect.Text = "Отменить выделение";
            this.itmUnSelect.ToolTipText = "Отменить выделение";
            this.itmUnSelect.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmSeparator3
            // 
            this.itmSeparator3.Name = "itmSeparator3";
            this.itmSeparator3.Size = new System.Drawing.Size(425, 6);
            // 
            // itmSelectAll
            // 
            this.itmSelectAll.Name = "itmSelectAll";
            this.itmSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.itmSelectAll.Size = new System.Drawing.Size(428, 24);
            this.itmSelectAll.Text = "Выделить все";
            this.itmSelectAll.ToolTipText = "Выделить все";
            this.itmSelectAll.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmUnSelectAll
            // 
            this.itmUnSelectAll.Name = "itmUnSelectAll";
            this.itmUnSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.itmUnSelectAll.Size = new System.Drawing.Size(428, 24);
            this.itmUnSelectAll.Text = "Отменить выделение всех";
            this.itmUnSelectAll.ToolTipText = "Отменить выделение всех";
            this.itmUnSelectAll.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmSelectRevert
            // 
            this.itmSelectRevert.Name = "itmSelectRevert";
            this.itmSelectRevert.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.itmSelectRevert.Size = new System.Drawing.Size(428, 24);
            this.itmSelectRevert.Text = "Обратить выделение всех";
            this.itmSelectRevert.ToolTipText = "Обратить выделение всех";
            this.itmSelectRevert.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmSeparator4
            // 
            this.itmSeparator4.Name = "itmSeparator4";
            this.itmSeparator4.Size = new System.Drawing.Size(425, 6);
            // 
            // itmSelectAllPage
            // 
            this.itmSelectAllPage.Name = "itmSelectAllPage";
            this.itmSelectAllPage.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.A)));
            this.itmSelectAllPage.Size = new System.Drawing.Size(428, 24);
            this.itmSelectAllPage.Text = "Выделить всю страницу";
            this.itmSelectAllPage.ToolTipText = "Выделить всю страницу";
            this.itmSelectAllPage.Click += new System.EventHandler(this.itmSelectAllPage_Click);
            // 
            // itmUnSelectAllPage
            // 
            this.itmUnSelectAllPage.Name = "itmUnSelectAllPage";
            this.itmUnSelectAllPage.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.D)));
            this.itmUnSelectAllPage.Size = new System.Drawing.Size(428, 24);
            this.itmUnSelectAllPage.Text = "Отменить выделение всей страницы";
            this.itmUnSelectAllPage.ToolTipText = "Отменить выделение всей страницы";
            this.itmUnSelectAllPage.Click += new System.EventHandler(this.itmSelectAllPage_Click);
            // 
            // itmSelectRevertAllPage
            // 
            this.itmSelectRevertAllPage.Name = "itmSelectRevertAllPage";
            this.itmSelectRevertAllPage.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.T)));
            this.itmSelectRevertAllPage.Size = new System.Drawing.Size(428, 24);
            this.itmSelectRevertAllPage.Text = "Обратить выделение всей страницы";
            this.itmSelectRevertAllPage.ToolTipText = "Обратить выделение всей страницы";
            this.itmSelectRevertAllPage.Click += new System.EventHandler(this.itmSelectAllPage_Click);
            // 
            // itmSeparator5
            // 
            this.itmSeparator5.Name = "itmSeparator5";
            this.itmSeparator5.Size = new System.Drawing.Size(425, 6);
            // 
            // itmLoadConfig
            // 
            this.itmLoadConfig.Name = "itmLoadConfig";
            this.itmLoadConfig.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F12)));
            this.itmLoadConfig.Size = new System.Drawing.Size(428, 24);
            this.itmLoadConfig.Text = "Загрузить конфигурацию из файла";
            this.itmLoadConfig.ToolTipText = "Загрузить конфигурацию из файла";
            this.itmLoadConfig.Click += new System.EventHandler(this.itmLoadConfig_Click);
            // 
            // itmSaveConfig
            // 
            this.itmSaveConfig.Name = "itmSaveConfig";
            this.itmSaveConfig.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F12)));
            this.itmSaveConfig.Size = new System.Drawing.Size(428, 24);
            this.itmSaveConfig.Text = "Сохранить конфигурацию в файл";
            this.itmSaveConfig.ToolTipText = "Сохранить конфигурацию в файл";
            this.itmSaveConfig.Click += new System.EventHandler(this.itmLoadConfig_Click);
            // 
            // itmSeparator6
            // 
            this.itmSeparator6.Name = "itmSeparator6";
            this.itmSeparator6.Size = new System.Drawing.Size(425, 6);
            // 
            // itmProperty
            // 
            this.itmProperty.Name = "itmProperty";
            this.itmProperty.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.itmProperty.Size = new System.Drawing.Size(428, 24);
            this.itmProperty.Text = "Свойства закладки";
            this.itmProperty.ToolTipText = "Свойства закладки";
            this.itmProperty.Click += new System.EventHandler(this.itmProperty_Click);
            // 
            // imgConfig
            // 
            this.imgConfig.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgConfig.ImageStream")));
            this.imgConfig.TransparentColor = System.Drawing.Color.Teal;
            this.imgConfig.Images.SetKeyName(0, "Read.bmp");
            this.imgConfig.Images.SetKeyName(1, "Write.bmp");
            this.imgConfig.Images.SetKeyName(2, "ReadWrite.bmp");
            // 
            // imgState
            // 
            this.imgState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgState.ImageStream")));
            this.imgState.TransparentColor = System.Drawing.Color.Transparent;
            this.imgState.Images.SetKeyName(0, "S_None(RW).bmp");
            this.imgState.Images.SetKeyName(1, "S_On(RW).bmp");
            this.imgState.Images.SetKeyName(2, "S_Done(RW).bmp");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(425, 6);
            // 
            // TsMi_Find
            // 
            this.TsMi_Find.Name = "TsMi_Find";
            this.TsMi_Find.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.TsMi_Find.Size = new System.Drawing.Size(428, 24);
            this.TsMi_Find.Text = "Найти";
            this.TsMi_Find.Click += new System.EventHandler(this.TsMi_Find_Click);
            // 
            // ucConfigGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbConfig);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucConfigGroup";
            this.Size = new System.Drawing.Size(589, 431);
            this.gbConfig.ResumeLayout(false);
            this.cmConfig.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbConfig;
        public AdminTools.ucConfigGroup.ListViewM lvConfig;
        public System.Windows.Forms.ImageList imgConfig;
        private System.Windows.Forms.ContextMenuStrip cmConfig;
        private System.Windows.Forms.ToolStripMenuItem itmSelect;
        private System.Windows.Forms.ToolStripMenuItem itmUnSelect;
        private System.Windows.Forms.ToolStripSeparator itmSeparator3;
        private System.Windows.Forms.ToolStripMenuItem itmSelectAll;
        private System.Windows.Forms.ToolStripMenuItem itmUnSelectAll;
        private System.Windows.Forms.ToolStripMenuItem itmSelectRevert;
        private System.Windows.Forms.ToolStripMenuItem itmCopy;
        private System.Windows.Forms.ToolStripMenuItem itmPaste;
        private System.Windows.Forms.ToolStripSeparator itmSeparator1;
        private System.Windows.Forms.ImageList imgState;
        private System.Windows.Forms.ToolStripSeparator itmSeparator4;
        private System.Windows.Forms.ToolStripMenuItem itmSelectAllPage;
        private System.Windows.Forms.ToolStripMenuItem itmUnSelectAllPage;
        private System.Windows.Forms.ToolStripMenuItem itmSelectRevertAllPage;
        private System.Windows.Forms.ToolStripMenuItem itmParamEdit;
        private System.Windows.Forms.ToolStripSeparator itmSeparator2;
        private System.Windows.Forms.ToolStripMenuItem itmValueEdit;
        private System.Windows.Forms.ToolStripSeparator itmSeparator5;
        private System.Windows.Forms.ToolStripMenuItem itmLoadConfig;
        private System.Windows.Forms.ToolStripMenuItem itmSaveConfig;
        private System.Windows.Forms.ToolStripSeparator itmSeparator6;
        private System.Windows.Forms.ToolStripMenuItem itmProperty;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem TsMi_Find;
    }
}
