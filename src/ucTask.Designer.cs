namespace AdminTools
  {
  partial class ucTask
    {
    /// <summary>
    /// Контейнер компонентов
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Освобождение используемых ресурсов
    /// </summary>
    /// <param name = "disposing">true, если управляемые ресурсы должны быть освобождены</param>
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTask));
      this.cmTasks = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.itmExecuteTask = new System.Windows.Forms.ToolStripMenuItem();
      this.itmExecuteTaskCycle = new System.Windows.Forms.ToolStripMenuItem();
      this.itmTaskSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.itmNewTask = new System.Windows.Forms.ToolStripMenuItem();
      this.itmDeleteTask = new System.Windows.Forms.ToolStripMenuItem();
      this.itmTaskSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.itmEditTask = new System.Windows.Forms.ToolStripMenuItem();
      this.itmTaskSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.itmSaveTask = new System.Windows.Forms.ToolStripMenuItem();
      this.itmLoadTask = new System.Windows.Forms.ToolStripMenuItem();
      this.lvTask = new System.Windows.Forms.ListView();
      this.chCaption = new System.Windows.Forms.ColumnHeader();
      this.chDescription = new System.Windows.Forms.ColumnHeader();
      this.imgTask32 = new System.Windows.Forms.ImageList(this.components);
      this.imgTask16 = new System.Windows.Forms.ImageList(this.components);
      this.imgTaskState = new System.Windows.Forms.ImageList(this.components);
      this.tsTasks = new System.Windows.Forms.ToolStrip();
      this.tsbExecuteTask = new System.Windows.Forms.ToolStripButton();
      this.tsTaskSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbNewTask = new System.Windows.Forms.ToolStripButton();
      this.tsbDeleteTask = new System.Windows.Forms.ToolStripButton();
      this.tsTaskSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbEditTask = new System.Windows.Forms.ToolStripButton();
      this.tsTaskSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbSaveTask = new System.Windows.Forms.ToolStripButton();
      this.tsbLoadTask = new System.Windows.Forms.ToolStripButton();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this.itmExecuteTaskNoStop = new System.Windows.Forms.ToolStripMenuItem();
      this.cmTasks.SuspendLayout();
      this.tsTasks.SuspendLayout();
      this.SuspendLayout();
      // 
      // cmTasks
      // 
      this.cmTasks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmExecuteTask,
            this.itmExecuteTaskCycle,
            this.itmExecuteTaskNoStop,
            this.itmTaskSeparator1,
            this.itmNewTask,
            this.itmDeleteTask,
            this.itmTaskSeparator2,
            this.itmEditTask,
            this.itmTaskSeparator3,
            this.itmSaveTask,
            this.itmLoadTask});
      this.cmTasks.Name = "cmTasks";
      this.cmTasks.Size = new System.Drawing.Size(402, 220);
      this.cmTasks.Opened += new System.EventHandler(this.cmTasks_Opened);
      // 
      // itmExecuteTask
      // 
      this.itmExecuteTask.Name = "itmExecuteTask";
      this.itmExecuteTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Enter)));
      this.itmExecuteTask.Size = new System.Drawing.Size(401, 22);
      this.itmExecuteTask.Text = "Выполнить выделенные задачи";
      this.itmExecuteTask.ToolTipText = "Выполнить выделенные задачи";
      this.itmExecuteTask.Click += new System.EventHandler(this.itmExecuteTask_Click);
      // 
      // itmExecuteTaskCycle
      // 
      this.itmExecuteTaskCycle.Name = "itmExecuteTaskCycle";
      this.itmExecuteTaskCycle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Enter)));
      this.itmExecuteTaskCycle.Size = new System.Drawing.Size(401, 22);
      this.itmExecuteTaskCycle.Text = "Выполнять выделенные задачи в цикле";
      this.itmExecuteTaskCycle.ToolTipText = "Выполнять выделенные задачи в цикле";
      this.itmExecuteTaskCycle.Click += new System.EventHandler(this.itmExecuteTask_Click);
      // 
      // itmTaskSeparator1
      // 
      this.itmTaskSeparator1.Name = "itmTaskSeparator1";
      this.itmTaskSeparator1.Size = new System.Drawing.Size(398, 6);
      // 
      // itmNewTask
      // 
      this.itmNewTask.Name = "itmNewTask";
      this.itmNewTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
      this.itmNewTask.Size = new System.Drawing.Size(401, 22);
      this.itmNewTask.Text = "Добавить новую задачу";
      this.itmNewTask.ToolTipText = "Добавить новую задачу";
      this.itmNewTask.Click += new System.EventHandler(this.itmExecuteTask_Click);
      // 
      // itmDeleteTask
      // 
      this.itmDeleteTask.Name = "itmDeleteTask";
      this.itmDeleteTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Delete)));
      this.itmDeleteTask.Size = new System.Drawing.Size(401, 22);
      this.itmDeleteTask.Text = "Удалить выделенные задачи";
      this.itmDeleteTask.ToolTipText = "Удалить выделенные задачи";
      this.itmDeleteTask.Click += new System.EventHandler(this.itmExecuteTask_Click);
      // 
      // itmTaskSeparator2
      // 
      this.itmTaskSeparator2.Name = "itmTaskSeparator2";
      this.itmTaskSeparator2.Size = new System.Drawing.Size(398, 6);
      // 
      // itmEditTask
      // 
      this.itmEditTask.Name = "itmEditTask";
      this.itmEditTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)));
      this.itmEditTask.Size = new System.Drawing.Size(401, 22);
      this.itmEditTask.Text = "Свойства задачи";
      this.itmEditTask.ToolTipText = "Свойства задачи";
      this.itmEditTask.Click += new System.EventHandler(this.itmExecuteTask_Click);
      // 
      // itmTaskSeparator3
      // 
      this.itmTaskSeparator3.Name = "itmTaskSeparator3";
      this.itmTaskSeparator3.Size = new System.Drawing.Size(398, 6);
      // 
      // itmSaveTask
      // 
      this.itmSaveTask.Name = "itmSaveTask";
      this.itmSaveTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F12)));
      this.itmSaveTask.Size = new System.Drawing.Size(401, 22);
      this.itmSaveTask.Text = "Сохранить в файл";
      this.itmSaveTask.ToolTipText = "Сохранить в файл";
      this.itmSaveTask.Click += new System.EventHandler(this.itmExecuteTask_Click);
      // 
      // itmLoadTask
      // 
      this.itmLoadTask.Name = "itmLoadTask";
      this.itmLoadTask.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F12)));
      this.itmLoadTask.Size = new System.Drawing.Size(401, 22);
      this.itmLoadTask.Text = "Загрузить из файлов";
      this.itmLoadTask.ToolTipText = "Загрузить из файлов";
      this.itmLoadTask.Click += new System.EventHandler(this.itmExecuteTask_Click);
      // 
      // lvTask
      // 
      this.lvTask.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chCaption,
            this.chDescription});
      this.lvTask.ContextMenuStrip = this.cmTasks;
      this.lvTask.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvTask.LargeImageList = this.imgTask32;
      this.lvTask.Location = new System.Drawing.Point(0, 0);
      this.lvTask.Name = "lvTask";
      this.lvTask.Size = new System.Drawing.Size(507, 138);
      this.lvTask.SmallImageList = this.imgTask16;
      this.lvTask.StateImageList = this.imgTaskState;
      this.lvTask.TabIndex = 0;
      this.lvTask.UseCompatibleStateImageBehavior = false;
      this.lvTask.View = System.Windows.Forms.View.Tile;
      this.lvTask.ItemActivate += new System.EventHandler(this.itmExecuteTask_Click);
      this.lvTask.SelectedIndexChanged += new System.EventHandler(this.lvTask_SelectedIndexChanged);
      // 
      // chCaption
      // 
      this.chCaption.Text = "Название задачи";
      this.chCaption.Width = 250;
      // 
      // chDescription
      // 
      this.chDescription.Text = "Описание задачи";
      this.chDescription.Width = 120;
      // 
      // imgTask32
      // 
      this.imgTask32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTask32.ImageStream")));
      this.imgTask32.TransparentColor = System.Drawing.Color.Teal;
      this.imgTask32.Images.SetKeyName(0, "Task.bmp");
      // 
      // imgTask16
      // 
      this.imgTask16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTask16.ImageStream")));
      this.imgTask16.TransparentColor = System.Drawing.Color.Teal;
      this.imgTask16.Images.SetKeyName(0, "Task.bmp");
      // 
      // imgTaskState
      // 
      this.imgTaskState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTaskState.ImageStream")));
      this.imgTaskState.TransparentColor = System.Drawing.Color.White;
      this.imgTaskState.Images.SetKeyName(0, "TaskStop_1.bmp");
      this.imgTaskState.Images.SetKeyName(1, "TaskWait_2.bmp");
      this.imgTaskState.Images.SetKeyName(2, "TaskGo_4.bmp");
      this.imgTaskState.Images.SetKeyName(3, "TaskErr_5.bmp");
      // 
      // tsTasks
      // 
      this.tsTasks.BackColor = System.Drawing.SystemColors.Control;
      this.tsTasks.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.tsTasks.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsTasks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExecuteTask,
            this.tsTaskSeparator1,
            this.tsbNewTask,
            this.tsbDeleteTask,
            this.tsTaskSeparator2,
            this.tsbEditTask,
            this.tsTaskSeparator3,
            this.tsbSaveTask,
            this.tsbLoadTask});
      this.tsTasks.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.tsTasks.Location = new System.Drawing.Point(0, 138);
      this.tsTasks.Name = "tsTasks";
      this.tsTasks.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.tsTasks.Size = new System.Drawing.Size(507, 25);
      this.tsTasks.TabIndex = 1;
      this.tsTasks.TabStop = true;
      // 
      // tsbExecuteTask
      // 
      this.tsbExecuteTask.Image = ((System.Drawing.Image)(resources.GetObject("tsbExecuteTask.Image")));
      this.tsbExecuteTask.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbExecuteTask.Name = "tsbExecuteTask";
      this.tsbExecuteTask.Size = new System.Drawing.Size(83, 22);
      this.tsbExecuteTask.Text = "Выполнить";
      this.tsbExecuteTask.ToolTipText = "Выполнить выделенные задачи";
      this.tsbExecuteTask.Click += new System.EventHandler(this.itmExecuteTask_Click);
      // 
      // tsTaskSeparator1
      // 
      this.tsTaskSeparator1.Name = "tsTaskSeparator1";
      this.tsTaskSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // tsbNewTask
      // 
      this.tsbNewTask.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewTask.Image")));
      this.tsbNewTask.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbNewTask.Name = "tsbNewTask";
      this.tsbNewTask.Size = new System.Drawing.Size(77, 22);
      this.tsbNewTask.Text = "Добавить";
      this.tsbNewTask.ToolTipText = "Добавить новую задачу";
      this.tsbNewTask.Click += new System.EventHandler(this.itmExecuteTask_Click);
      // 
      // tsbDeleteTask
      // 
      this.tsbDeleteTask.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteTask.Image")));
      this.tsbDeleteTask.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbDeleteTask.Name = "tsbDeleteTask";
      this.tsbDeleteTask.Size = new System.Drawing.Size(71, 22);
      this.tsbDeleteTask.Text = "Удалить";
      this.tsbDeleteTask.ToolTipText = "Удалить выделенные задачи";
      this.tsbDeleteTask.Click += new System.EventHandler(this.itmExecuteTask_Click);
      // 
      // tsTaskSeparator2
      // 
      this.tsTaskSeparator2.Name = "tsTaskSeparator2";
      this.tsTaskSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // tsbEditTask
      // 
      this.tsbEditTask.Image = ((System.Drawing.Image)(resources.GetObject("tsbEditTask.Image")));
      this.tsbEditTask.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbEditTask.Name = "tsbEditTask";
      this.tsbEditTask.Size = new System.Drawing.Size(75, 22);
      this.tsbEditTask.Text = "Свойства";
      this.tsbEditTask.ToolTipText = "Свойства задачи";
      this.tsbEditTask.Click += new System.EventHandler(this.itmExecuteTask_Click);
      // 
      // tsTaskSeparator3
      // 
      this.tsTaskSeparator3.Name = "tsTaskSeparator3";
      this.tsTaskSeparator3.Size = new System.Drawing.Size(6, 25);
      // 
      // tsbSaveTask
      // 
      this.tsbSaveTask.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveTask.Image")));
      this.tsbSaveTask.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbSaveTask.Name = "tsbSaveTask";
      this.tsbSaveTask.Size = new System.Drawing.Size(82, 22);
      this.tsbSaveTask.Text = "Сохранить";
      this.tsbSaveTask.ToolTipText = "Сохранить в файл";
      this.tsbSaveTask.Click += new System.EventHandler(this.itmExecuteTask_Click);
      // 
      // tsbLoadTask
      // 
      this.tsbLoadTask.Image = ((System.Drawing.Image)(resources.GetObject("tsbLoadTask.Image")));
      this.tsbLoadTask.ImageTransparentColor = System.Drawing.Color.Teal;
      this.tsbLoadTask.Name = "tsbLoadTask";
      this.tsbLoadTask.Size = new System.Drawing.Size(79, 22);
      this.tsbLoadTask.Text = "Загрузить";
      this.tsbLoadTask.ToolTipText = "Загрузить из файлов";
      this.tsbLoadTask.Click += new System.EventHandler(this.itmExecuteTask_Click);
      // 
      // openFileDialog
      // 
      this.openFileDialog.DefaultExt = "*.dss";
      this.openFileDialog.Filter = "Файлы конфигурации (*.dss)|*.dss";
      this.openFileDialog.RestoreDirectory = true;
      // 
      // saveFileDialog
      // 
      this.saveFileDialog.DefaultExt = "*.dss";
      this.saveFileDialog.Filter = "Файлы конфигурации (*.dss)|*.dss";
      this.saveFileDialog.RestoreDirectory = true;
      // 
      // itmExecuteTaskNoStop
      // 
      this.itmExecuteTaskNoStop.Name = "itmExecuteTaskNoStop";
      this.itmExecuteTaskNoStop.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Enter)));
      this.itmExecuteTaskNoStop.Size = new System.Drawing.Size(401, 22);
      this.itmExecuteTaskNoStop.Text = "Выполнить выделенные задачи непрерывно";
      this.itmExecuteTaskNoStop.Click += new System.EventHandler(this.itmExecuteTask_Click);
      // 
      // ucTask
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lvTask);
      this.Controls.Add(this.tsTasks);
      this.Name = "ucTask";
      this.Size = new System.Drawing.Size(507, 163);
      this.cmTasks.ResumeLayout(false);
      this.tsTasks.ResumeLayout(false);
      this.tsTasks.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

      }
    #endregion

    private System.Windows.Forms.ContextMenuStrip cmTasks;
    private System.Windows.Forms.ToolStripMenuItem itmExecuteTask;
    private System.Windows.Forms.ToolStripSeparator itmTaskSeparator1;
    private System.Windows.Forms.ToolStripMenuItem itmNewTask;
    private System.Windows.Forms.ToolStripMenuItem itmDeleteTask;
    private System.Windows.Forms.ToolStripSeparator itmTaskSeparator2;
    private System.Windows.Forms.ToolStripMenuItem itmEditTask;
    private System.Windows.Forms.ToolStripSeparator itmTaskSeparator3;
    private System.Windows.Forms.ToolStripMenuItem itmSaveTask;
    private System.Windows.Forms.ToolStripMenuItem itmLoadTask;
    private System.Windows.Forms.ListView lvTask;
    private System.Windows.Forms.ColumnHeader chCaption;
    private System.Windows.Forms.ColumnHeader chDescription;
    private System.Windows.Forms.ToolStrip tsTasks;
    private System.Windows.Forms.ToolStripButton tsbExecuteTask;
    private System.Windows.Forms.ToolStripSeparator tsTaskSeparator1;
    private System.Windows.Forms.ToolStripButton tsbNewTask;
    private System.Windows.Forms.ToolStripButton tsbDeleteTask;
    private System.Windows.Forms.ToolStripSeparator tsTaskSeparator2;
    private System.Windows.Forms.ToolStripButton tsbEditTask;
    private System.Windows.Forms.ToolStripSeparator tsTaskSeparator3;
    private System.Windows.Forms.ToolStripButton tsbSaveTask;
    private System.Windows.Forms.ToolStripButton tsbLoadTask;
    public System.Windows.Forms.ImageList imgTaskState;
    public System.Windows.Forms.ImageList imgTask32;
    public System.Windows.Forms.ImageList imgTask16;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
    private System.Windows.Forms.ToolStripMenuItem itmExecuteTaskCycle;
    private System.Windows.Forms.ToolStripMenuItem itmExecuteTaskNoStop;
    }
  }
