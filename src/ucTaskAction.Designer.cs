namespace AdminTools
{
  partial class ucTaskAction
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
      this.gbSetting = new System.Windows.Forms.GroupBox();
      this.tbCaption = new System.Windows.Forms.TextBox();
      this.cbExecuteType = new System.Windows.Forms.ComboBox();
      this.nudWaitTimer = new System.Windows.Forms.NumericUpDown();
      this.lbCaption = new System.Windows.Forms.Label();
      this.lbExecuteType = new System.Windows.Forms.Label();
      this.lbWaitTimer = new System.Windows.Forms.Label();
      this.gbSetting.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudWaitTimer)).BeginInit();
      this.SuspendLayout();
      // 
      // gbSetting
      // 
      this.gbSetting.Controls.Add(this.tbCaption);
      this.gbSetting.Controls.Add(this.cbExecuteType);
      this.gbSetting.Controls.Add(this.nudWaitTimer);
      this.gbSetting.Controls.Add(this.lbCaption);
      this.gbSetting.Controls.Add(this.lbExecuteType);
      this.gbSetting.Controls.Add(this.lbWaitTimer);
      this.gbSetting.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbSetting.Location = new System.Drawing.Point(0, 0);
      this.gbSetting.Name = "gbSetting";
      this.gbSetting.Size = new System.Drawing.Size(500, 98);
      this.gbSetting.TabIndex = 0;
      this.gbSetting.TabStop = false;
      this.gbSetting.Text = "Общие настройки";
      // 
      // tbCaption
      // 
      this.tbCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tbCaption.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.tbCaption.Location = new System.Drawing.Point(216, 21);
      this.tbCaption.MaxLength = 255;
      this.tbCaption.Name = "tbCaption";
      this.tbCaption.Size = new System.Drawing.Size(278, 21);
      this.tbCaption.TabIndex = 0;
      // 
      // cbExecuteType
      // 
      this.cbExecuteType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cbExecuteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbExecuteType.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.cbExecuteType.ItemHeight = 13;
      this.cbExecuteType.Items.AddRange(new object[] {
            "Низкий",
            "Ниже среднего",
            "Средний",
            "Выше среднего",
            "Высокий"});
      this.cbExecuteType.Location = new System.Drawing.Point(216, 46);
      this.cbExecuteType.Name = "cbExecuteType";
      this.cbExecuteType.Size = new System.Drawing.Size(278, 21);
      this.cbExecuteType.TabIndex = 1;
      this.cbExecuteType.SelectedIndexChanged += new System.EventHandler(this.cbExecuteType_SelectedIndexChanged);
      // 
      // nudWaitTimer
      // 
      this.nudWaitTimer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.nudWaitTimer.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.nudWaitTimer.Location = new System.Drawing.Point(216, 71);
      this.nudWaitTimer.Maximum = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
      this.nudWaitTimer.Name = "nudWaitTimer";
      this.nudWaitTimer.Size = new System.Drawing.Size(278, 21);
      this.nudWaitTimer.TabIndex = 2;
      // 
      // lbCaption
      // 
      this.lbCaption.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.lbCaption.Location = new System.Drawing.Point(6, 23);
      this.lbCaption.Name = "lbCaption";
      this.lbCaption.Size = new System.Drawing.Size(220, 17);
      this.lbCaption.TabIndex = 39;
      this.lbCaption.Text = "Название действия";
      this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbExecuteType
      // 
      this.lbExecuteType.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.lbExecuteType.Location = new System.Drawing.Point(6, 48);
      this.lbExecuteType.Name = "lbExecuteType";
      this.lbExecuteType.Size = new System.Drawing.Size(220, 17);
      this.lbExecuteType.TabIndex = 37;
      this.lbExecuteType.Text = "Тип выполняемого действия";
      this.lbExecuteType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbWaitTimer
      // 
      this.lbWaitTimer.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.lbWaitTimer.Location = new System.Drawing.Point(6, 73);
      this.lbWaitTimer.Name = "lbWaitTimer";
      this.lbWaitTimer.Size = new System.Drawing.Size(220, 17);
      this.lbWaitTimer.TabIndex = 38;
      this.lbWaitTimer.Text = "Задержка после выполнения, сек.";
      this.lbWaitTimer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // ucTaskAction
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gbSetting);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.Name = "ucTaskAction";
      this.Size = new System.Drawing.Size(500, 98);
      this.gbSetting.ResumeLayout(false);
      this.gbSetting.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudWaitTimer)).EndInit();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.GroupBox gbSetting;
    private System.Windows.Forms.TextBox tbCaption;
    private System.Windows.Forms.Label lbCaption;
    private System.Windows.Forms.Label lbExecuteType;
    private System.Windows.Forms.ComboBox cbExecuteType;
    private System.Windows.Forms.NumericUpDown nudWaitTimer;
    private System.Windows.Forms.Label lbWaitTimer;
  }
}
