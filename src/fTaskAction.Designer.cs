namespace AdminTools
{
    partial class fTaskAction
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
            this.ucAction = new AdminTools.ucTaskAction();
            this.pnlCounter = new System.Windows.Forms.Panel();
            this.lbCount = new System.Windows.Forms.Label();
            this.nudCount = new System.Windows.Forms.NumericUpDown();
            this.lvData = new System.Windows.Forms.ListView();
            this.chData = new System.Windows.Forms.ColumnHeader();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlCounter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucAction
            // 
            this.ucAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAction.Location = new System.Drawing.Point(0, 0);
            this.ucAction.Name = "ucAction";
            this.ucAction.Size = new System.Drawing.Size(500, 98);
            this.ucAction.TabIndex = 0;
            // 
            // pnlCounter
            // 
            this.pnlCounter.Controls.Add(this.lbCount);
            this.pnlCounter.Controls.Add(this.nudCount);
            this.pnlCounter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCounter.Name = "pnlCounter";
            this.pnlCounter.TabIndex = 1;
            // 
            // lbCount
            // 
            this.lbCount.Location = new System.Drawing.Point(6, 10);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(204, 17);
            this.lbCount.Text = "Количество счетчиков (0 - отмеченные)";
            this.lbCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudCount
            // 
            this.nudCount.Location = new System.Drawing.Point(216, 8);
            this.nudCount.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudCount.Name = "nudCount";
            this.nudCount.Size = new System.Drawing.Size(120, 21);
            this.nudCount.TabIndex = 0;
            // 
            // lvData
            // 
            this.lvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chData});
            this.lvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvData.Name = "lvData";
            this.lvData.TabIndex = 2;
            this.lvData.View = System.Windows.Forms.View.Details;
            // 
            // chData
            // 
            this.chData.Text = "Параметр";
            this.chData.Width = 470;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(500, 31);
            this.pnlButtons.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(290, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(394, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // fTaskAction
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.lvData);
            this.Controls.Add(this.pnlCounter);
            this.Controls.Add(this.ucAction);
            this.Controls.Add(this.pnlButtons);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fTaskAction";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Действие";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fTaskAction_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.fTaskAction_HelpRequested);
            this.pnlCounter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private AdminTools.ucTaskAction ucAction;
        private System.Windows.Forms.Panel pnlCounter;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.NumericUpDown nudCount;
        private System.Windows.Forms.ListView lvData;
        private System.Windows.Forms.ColumnHeader chData;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
