namespace AdminTools
{
    partial class fCofigImportExcell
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fCofigImportExcell));
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.gbSelectFile = new System.Windows.Forms.GroupBox();
            this.btOpenFileDialog = new System.Windows.Forms.Button();
            this.gbImportSettings = new System.Windows.Forms.GroupBox();
            this.gbCollumnsAssociation = new System.Windows.Forms.GroupBox();
            this.dgvImportSettings = new System.Windows.Forms.DataGridView();
            this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ParametrName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbDocSettings = new System.Windows.Forms.GroupBox();
            this.nudFirstParamNum = new System.Windows.Forms.NumericUpDown();
            this.lbFirstParamNum = new System.Windows.Forms.Label();
            this.nudListNum = new System.Windows.Forms.NumericUpDown();
            this.nudFirstRow = new System.Windows.Forms.NumericUpDown();
            this.nudMaxRowCount = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btClose = new System.Windows.Forms.Button();
            this.pbLoadData = new System.Windows.Forms.ProgressBar();
            this.btImport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btStop = new System.Windows.Forms.Button();
            this.gbSelectFile.SuspendLayout();
            this.gbImportSettings.SuspendLayout();
            this.gbCollumnsAssociation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImportSettings)).BeginInit();
            this.gbDocSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstParamNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudListNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxRowCount)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbFileName
            // 
            this.tbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFileName.Location = new System.Drawing.Point(8, 23);
            this.tbFileName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbFileName.MaxLength = 260;
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(416, 22);
            this.tbFileName.TabIndex = 0;
            // 
            // gbSelectFile
            // 
            this.gbSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSelectFile.Controls.Add(this.btOpenFileDialog);
            this.gbSelectFile.Controls.Add(this.tbFileName);
            this.gbSelectFile.Location = new System.Drawing.Point(8, 23);
            this.gbSelectFile.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbSelectFile.Name = "gbSelectFile";
            this.gbSelectFile.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbSelectFile.Size = new System.Drawing.Size(485, 64);
            this.gbSelectFile.TabIndex = 1;
            this.gbSelectFile.TabStop = false;
            this.gbSelectFile.Text = "Выбор файла";
            // 
            // btOpenFileDialog
            // 
            this.btOpenFileDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOpenFileDialog.Location = new System.Drawing.Point(433, 20);
            this.btOpenFileDialog.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btOpenFileDialog.Name = "btOpenFileDialog";
            this.btOpenFileDialog.Size = new System.Drawing.Size(48, 28);
            this.btOpenFileDialog.TabIndex = 1;
            this.btOpenFileDialog.Text = "...";
            this.btOpenFileDialog.UseVisualStyleBackColor = true;
            this.btOpenFileDialog.Click += new System.EventHandler(this.btOpenFileDialog_Click);
            // 
            // gbImportSettings
            // 
            this.gbImportSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbImportSettings.Controls.Add(this.gbCollumnsAssociation);
            this.gbImportSettings.Controls.Add(this.gbDocSettings);
            this.gbImportSettings.Controls.Add(this.gbSelectFile);
            this.gbImportSettings.Location = new System.Drawing.Point(7, 7);
            this.gbImportSettings.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbImportSettings.Name = "gbImportSettings";
            this.gbImportSettings.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbImportSettings.Size = new System.Drawing.Size(501, 594);
            this.gbImportSettings.TabIndex = 2;
            this.gbImportSettings.TabStop = false;
            this.gbImportSettings.Text = "Параметры импорта";
            // 
            // gbCollumnsAssociation
            // 
            this.gbCollumnsAssociation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCollumnsAssociation.Controls.Add(this.dgvImportSettings);
            this.gbCollumnsAssociation.Location = new System.Drawing.Point(8, 236);
            this.gbCollumnsAssociation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbCollumnsAssociation.Name = "gbCollumnsAssociation";
            this.gbCollumnsAssociation.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbCollumnsAssociation.Size = new System.Drawing.Size(485, 342);
            this.gbCollumnsAssociation.TabIndex = 3;
            this.gbCollumnsAssociation.TabStop = false;
            this.gbCollumnsAssociation.Text = "Ассоциация столбцов";
            // 
            // dgvImportSettings
            // 
            this.dgvImportSettings.AllowUserToAddRows = false;
            this.dgvImportSettings.AllowUserToDeleteRows = false;
            this.dgvImportSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvImportSettings.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvImportSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Selected,
            this.ParametrName,
            this.FileColumn});
            this.dgvImportSettings.Location = new System.Drawing.Point(4, 20);
            this.dgvImportSettings.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dgvImportSettings.Name = "dgvImportSettings";
            this.dgvImportSettings.RowHeadersVisible = false;
            this.dgvImportSettings.Size = new System.Drawing.Size(477, 319);
            this.dgvImportSettings.TabIndex = 0;
            this.dgvImportSettings.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvImportSettings_CellValueChanged);
            // 
            // Selected
            // 
            this.Selected.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Selected.FillWeight = 10F;
            this.Selected.HeaderText = "+";
            this.Selected.Name = "Selected";
            this.Selected.Width = 22;
            // 
            // ParametrName
            // 
            this.ParametrName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ParametrName.FillWeight = 200F;
            this.ParametrName.HeaderText = "Параметр";
            this.ParametrName.Name = "ParametrName";
            this.ParametrName.ReadOnly = true;
            this.ParametrName.Width = 103;
            // 
            // FileColumn
            // 
            this.FileColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FileColumn.HeaderText = "Номер столбца";
            this.FileColumn.Name = "FileColumn";
            // 
            // gbDocSettings
            // 
            this.gbDocSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDocSettings.Controls.Add(this.nudFirstParamNum);
            this.gbDocSettings.Controls.Add(this.lbFirstParamNum);
            this.gbDocSettings.Controls.Add(this.nudListNum);
            this.gbDocSettings.Controls.Add(this.nudFirstRow);
            this.gbDocSettings.Controls.Add(this.nudMaxRowCount);
            this.gbDocSettings.Controls.Add(this.label3);
            this.gbDocSettings.Controls.Add(this.label2);
            this.gbDocSettings.Controls.Add(this.label1);
            this.gbDocSettings.Location = new System.Drawing.Point(8, 91);
            this.gbDocSettings.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbDocSettings.Name = "gbDocSettings";
            this.gbDocSettings.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbDocSettings.Size = new System.Drawing.Size(485, 139);
            this.gbDocSettings.TabIndex = 2;
            this.gbDocSettings.TabStop = false;
            this.gbDocSettings.Text = "Параметры";
            // 
            // nudFirstParamNum
            // 
            this.nudFirstParamNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudFirstParamNum.Location = new System.Drawing.Point(285, 73);
            this.nudFirstParamNum.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nudFirstParamNum.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudFirstParamNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFirstParamNum.Name = "nudFirstParamNum";
            this.nudFirstParamNum.Size = new System.Drawing.Size(183, 22);
            this.nudFirstParamNum.TabIndex = 9;
            this.nudFirstParamNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbFirstParamNum
            // 
            this.lbFirstParamNum.AutoSize = true;
            this.lbFirstParamNum.Location = new System.Drawing.Point(8, 81);
            this.lbFirstParamNum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbFirstParamNum.Name = "lbFirstParamNum";
            this.lbFirstParamNum.Size = new System.Drawing.Size(242, 17);
            this.lbFirstParamNum.TabIndex = 8;
            this.lbFirstParamNum.Text = "Номер стартовой строки в таблице";
            // 
            // nudListNum
            // 
            this.nudListNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudListNum.Location = new System.Drawing.Point(285, 14);
            this.nudListNum.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nudListNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudListNum.Name = "nudListNum";
            this.nudListNum.Size = new System.Drawing.Size(183, 22);
            this.nudListNum.TabIndex = 7;
            this.nudListNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudFirstRow
            // 
            this.nudFirstRow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudFirstRow.Location = new System.Drawing.Point(285, 43);
            this.nudFirstRow.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nudFirstRow.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudFirstRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFirstRow.Name = "nudFirstRow";
            this.nudFirstRow.Size = new System.Drawing.Size(183, 22);
            this.nudFirstRow.TabIndex = 6;
            this.nudFirstRow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudMaxRowCount
            // 
            this.nudMaxRowCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMaxRowCount.Location = new System.Drawing.Point(285, 102);
            this.nudMaxRowCount.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nudMaxRowCount.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.nudMaxRowCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxRowCount.Name = "nudMaxRowCount";
            this.nudMaxRowCount.Size = new System.Drawing.Size(183, 22);
            this.nudMaxRowCount.TabIndex = 5;
            this.nudMaxRowCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 52);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(230, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "Номер стартовой строки в файле";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 111);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(226, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Максимальное количество строк";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Номер листа";
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Location = new System.Drawing.Point(375, 673);
            this.btClose.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(133, 28);
            this.btClose.TabIndex = 3;
            this.btClose.Text = "Закрыть";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // pbLoadData
            // 
            this.pbLoadData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbLoadData.Location = new System.Drawing.Point(5, 20);
            this.pbLoadData.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbLoadData.Name = "pbLoadData";
            this.pbLoadData.Size = new System.Drawing.Size(481, 28);
            this.pbLoadData.TabIndex = 4;
            // 
            // btImport
            // 
            this.btImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btImport.Location = new System.Drawing.Point(233, 673);
            this.btImport.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btImport.Name = "btImport";
            this.btImport.Size = new System.Drawing.Size(133, 28);
            this.btImport.TabIndex = 5;
            this.btImport.Text = "Импорт";
            this.btImport.UseVisualStyleBackColor = true;
            this.btImport.Click += new System.EventHandler(this.btImport_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.pbLoadData);
            this.groupBox1.Location = new System.Drawing.Point(13, 604);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Size = new System.Drawing.Size(495, 58);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Индикатор процесса выполнения";
            // 
            // btStop
            // 
            this.btStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btStop.Location = new System.Drawing.Point(92, 673);
            this.btStop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btStop.Name = "btStop";
            this.btStop.Size = new System.Drawing.Size(133, 28);
            this.btStop.TabIndex = 7;
            this.btStop.Text = "Стоп";
            this.btStop.UseVisualStyleBackColor = true;
            // 
            // fCofigImportExcell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 711);
            this.Controls.Add(this.btStop);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btImport);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.gbImportSettings);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fCofigImportExcell";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Мастер для импорта информации из Excel";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fCofigImportExcell_FormClosed);
            this.gbSelectFile.ResumeLayout(false);
            this.gbSelectFile.PerformLayout();
            this.gbImportSettings.ResumeLayout(false);
            this.gbCollumnsAssociation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvImportSettings)).EndInit();
            this.gbDocSettings.ResumeLayout(false);
            this.gbDocSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstParamNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudListNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxRowCount)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.GroupBox gbSelectFile;
        private System.Windows.Forms.Button btOpenFileDialog;
        private System.Windows.Forms.GroupBox gbImportSettings;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.GroupBox gbDocSettings;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudListNum;
        private System.Windows.Forms.NumericUpDown nudFirstRow;
        private System.Windows.Forms.NumericUpDown nudMaxRowCount;
        private System.Windows.Forms.GroupBox gbCollumnsAssociation;
        private System.Windows.Forms.DataGridView dgvImportSettings;
        private System.Windows.Forms.ProgressBar pbLoadData;
        private System.Windows.Forms.Button btImport;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selected;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParametrName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileColumn;
        private System.Windows.Forms.Label lbFirstParamNum;
        private System.Windows.Forms.NumericUpDown nudFirstParamNum;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btStop;
    }
}
