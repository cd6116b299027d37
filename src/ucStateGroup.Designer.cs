namespace AdminTools
{
    partial class ucStateGroup
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucStateGroup));
            this.gbState = new System.Windows.Forms.GroupBox();
            this.scState = new System.Windows.Forms.SplitContainer();
            this.lvState = new System.Windows.Forms.ListView();
            this.cmState = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itmSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.itmUnSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.itmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.itmUnSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSelectRevert = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.itmSelectAllPage = new System.Windows.Forms.ToolStripMenuItem();
            this.itmUnSelectAllPage = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSelectRevertAllPage = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.itmProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.lvData = new System.Windows.Forms.ListView();
            this.imgState = new System.Windows.Forms.ImageList(this.components);
            this.gbState.SuspendLayout();
            this.scState.Panel1.SuspendLayout();
            this.scState.Panel2.SuspendLayout();
            this.scState.SuspendLayout();
            this.cmState.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbState
            // 
            this.gbState.Controls.Add(this.scState);
            this.gbState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbState.Location = new System.Drawing.Point(0, 0);
            this.gbState.Name = "gbState";
            this.gbState.Size = new System.Drawing.Size(589, 431);
            this.gbState.TabIndex = 1;
            this.gbState.TabStop = false;
            this.gbState.Text = "Название группы";
            // 
            // scState
            // 
            this.scState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scState.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scState.Location = new System.Drawing.Point(3, 17);
            this.scState.Name = "scState";
            // 
            // scState.Panel1
            // 
            this.scState.Panel1.Controls.Add(this.lvState);
            // 
            // scState.Panel2
            // 
            this.scState.Panel2.Controls.Add(this.lvData);
            this.scState.Size = new System.Drawing.Size(583, 411);
            this.scState.SplitterDistance = 135;
            this.scState.SplitterWidth = 3;
            this.scState.TabIndex = 0;
            this.scState.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.scState_SplitterMoved);
            // 
            // lvState
            // 
            this.lvState.BackColor = System.Drawing.SystemColors.Window;
            this.lvState.CheckBoxes = true;
            this.lvState.ContextMenuStrip = this.cmState;
            this.lvState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvState.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lvState.FullRowSelect = true;
            this.lvState.Location = new System.Drawing.Point(0, 0);
            this.lvState.Name = "lvState";
            this.lvState.Size = new System.Drawing.Size(135, 411);
            this.lvState.TabIndex = 0;
            this.lvState.UseCompatibleStateImageBehavior = false;
            this.lvState.View = System.Windows.Forms.View.Details;
            this.lvState.Visible = false;
            this.lvState.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvState_ItemChecked);
            // 
            // cmState
            // 
            this.cmState.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmSelect,
            this.itmUnSelect,
            this.itmSeparator1,
            this.itmSelectAll,
            this.itmUnSelectAll,
            this.itmSelectRevert,
            this.itmSeparator2,
            this.itmSelectAllPage,
            this.itmUnSelectAllPage,
            this.itmSelectRevertAllPage,
            this.itmSeparator3,
            this.itmProperty});
            this.cmState.Name = "cmInfo";
            this.cmState.Size = new System.Drawing.Size(343, 220);
            this.cmState.Opening += new System.ComponentModel.CancelEventHandler(this.cmState_Opening);
            // 
            // itmSelect
            // 
            this.itmSelect.Name = "itmSelect";
            this.itmSelect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.itmSelect.Size = new System.Drawing.Size(342, 22);
            this.itmSelect.Text = "Выделить";
            this.itmSelect.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmUnSelect
            // 
            this.itmUnSelect.Name = "itmUnSelect";
            this.itmUnSelect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control)));
            this.itmUnSelect.Size = new System.Drawing.Size(342, 22);
            this.itmUnSelect.Text = "Отменить выделение";
            this.itmUnSelect.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmSeparator1
            // 
            this.itmSeparator1.Name = "itmSeparator1";
            this.itmSeparator1.Size = new System.Drawing.Size(339, 6);
            // 
            // itmSelectAll
            // 
            this.itmSelectAll.Name = "itmSelectAll";
            this.itmSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.itmSelectAll.Size = new System.Drawing.Size(342, 22);
            this.itmSelectAll.Text = "Выделить все";
            this.itmSelectAll.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmUnSelectAll
            // 
            this.itmUnSelectAll.Name = "itmUnSelectAll";
            this.itmUnSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
            this.itmUnSelectAll.Size = new System.Drawing.Size(342, 22);
            this.itmUnSelectAll.Text = "Отменить выделение всех";
            this.itmUnSelectAll.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmSelectRevert
            // 
            this.itmSelectRevert.Name = "itmSelectRevert";
            this.itmSelectRevert.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control)));
            this.itmSelectRevert.Size = new System.Drawing.Size(342, 22);
            this.itmSelectRevert.Text = "Обратить выделение всех";
            this.itmSelectRevert.Click += new System.EventHandler(this.itmSelect_Click);
            // 
            // itmSeparator2
            // 
            this.itmSeparator2.Name = "itmSeparator2";
            this.itmSeparator2.Size = new System.Drawing.Size(339, 6);
            // 
            // itmSelectAllPage
            // 
            this.itmSelectAllPage.Name = "itmSelectAllPage";
            this.itmSelectAllPage.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.A)));
            this.itmSelectAllPage.Size = new System.Drawing.Size(342, 22);
            this.itmSelectAllPage.Text = "Выделить всю страницу";
            this.itmSelectAllPage.ToolTipText = "Выделить всю страницу";
            this.itmSelectAllPage.Click += new System.EventHandler(this.itmSelectAllPage_Click);
            // 
            // itmUnSelectAllPage
            // 
            this.itmUnSelectAllPage.Name = "itmUnSelectAllPage";
            this.itmUnSelectAllPage.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.D)));
            this.itmUnSelectAllPage.Size = new System.Drawing.Size(342, 22);
            this.itmUnSelectAllPage.Text = "Отменить выделение всей страницы";
            this.itmUnSelectAllPage.ToolTipText = "Отменить выделение всей страницы";
            this.itmUnSelectAllPage.Click += new System.EventHandler(this.itmSelectAllPage_Click);
            // 
            // itmSelectRevertAllPage
            // 
            this.itmSelectRevertAllPage.Name = "itmSelectRevertAllPage";
            this.itmSelectRevertAllPage.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.T)));
            this.itmSelectRevertAllPage.Size = new System.Drawing.Size(342, 22);
            this.itmSelectRevertAllPage.Text = "Обратить выделение всей страницы";
            this.itmSelectRevertAllPage.ToolTipText = "Обратить выделение всей страницы";
            this.itmSelectRevertAllPage.Click += new System.EventHandler(this.itmSelectAllPage_Click);
            // 
            // itmSeparator3
            // 
            this.itmSeparator3.Name = "itmSeparator3";
            this.itmSeparator3.Size = new System.Drawing.Size(339, 6);
            // 
            // itmProperty
            // 
            this.itmProperty.Name = "itmProperty";
            this.itmProperty.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
            this.itmProperty.Size = new System.Drawing.Size(342, 22);
            this.itmProperty.Text = "Свойства закладки";
            this.itmProperty.ToolTipText = "Свойства закладки";
            this.itmProperty.Click += new System.EventHandler(this.itmProperty_Click);
            // 
            // lvData
            // 
            this.lvData.BackColor = System.Drawing.SystemColors.Window;
            this.lvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvData.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lvData.FullRowSelect = true;
            this.lvData.Location = new System.Drawing.Point(0, 0);
            this.lvData.MultiSelect = false;
            this.lvData.Name = "lvData";
            this.lvData.OwnerDraw = true;
            this.lvData.ShowGroups = false;
            this.lvData.Size = new System.Drawing.Size(445, 411);
            this.lvData.SmallImageList = this.imgState;
            this.lvData.TabIndex = 1;
            this.lvData.UseCompatibleStateImageBehavior = false;
            this.lvData.View = System.Windows.Forms.View.Details;
            this.lvData.Visible = false;
            this.lvData.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvData_DrawItem);
            this.lvData.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvData_DrawColumnHeader);
            // 
            // imgState
            // 
            this.imgState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgState.ImageStream")));
            this.imgState.TransparentColor = System.Drawing.Color.Transparent;
            this.imgState.Images.SetKeyName(0, "S_None(RW).bmp");
            this.imgState.Images.SetKeyName(1, "S_On(RW).bmp");
            this.imgState.Images.SetKeyName(2, "S_Done(RW).bmp");
            // 
            // ucStateGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbState);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ucStateGroup";
            this.Size = new System.Drawing.Size(589, 431);
            this.Resize += new System.EventHandler(this.ucStateGroup_Resize);
            this.gbState.ResumeLayout(false);
            this.scState.Panel1.ResumeLayout(false);
            this.scState.Panel2.ResumeLayout(false);
            this.scState.ResumeLayout(false);
            this.cmState.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbState;
        private System.Windows.Forms.SplitContainer scState;
        private System.Windows.Forms.ListView lvState;
        private System.Windows.Forms.ListView lvData;
        private System.Windows.Forms.ImageList imgState;
        private System.Windows.Forms.ContextMenuStrip cmState;
        private System.Windows.Forms.ToolStripMenuItem itmSelect;
        private System.Windows.Forms.ToolStripMenuItem itmUnSelect;
        private System.Windows.Forms.ToolStripSeparator itmSeparator1;
        private System.Windows.Forms.ToolStripMenuItem itmSelectAll;
        private System.Windows.Forms.ToolStripMenuItem itmUnSelectAll;
        private System.Windows.Forms.ToolStripMenuItem itmSelectRevert;
        private System.Windows.Forms.ToolStripSeparator itmSeparator2;
        private System.Windows.Forms.ToolStripMenuItem itmSelectAllPage;
        private System.Windows.Forms.ToolStripMenuItem itmUnSelectAllPage;
        private System.Windows.Forms.ToolStripMenuItem itmSelectRevertAllPage;
        private System.Windows.Forms.ToolStripSeparator itmSeparator3;
        private System.Windows.Forms.ToolStripMenuItem itmProperty;
    }
}
