namespace AdminTools
{
    partial class ucDiagramm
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pbDiagramm = new System.Windows.Forms.PictureBox();
            this.cmImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itmSave = new System.Windows.Forms.ToolStripMenuItem();
            this.itmSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.itmViewType = new System.Windows.Forms.ToolStripMenuItem();
            this.itmViewType0 = new System.Windows.Forms.ToolStripMenuItem();
            this.itmViewType1 = new System.Windows.Forms.ToolStripMenuItem();
            this.itmViewType2 = new System.Windows.Forms.ToolStripMenuItem();
            this.itmViewType3 = new System.Windows.Forms.ToolStripMenuItem();
            this.itmViewType4 = new System.Windows.Forms.ToolStripMenuItem();
            this.itmViewType5 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.itmProperty = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pbDiagramm)).BeginInit();
            this.cmImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbDiagramm
            // 
            this.pbDiagramm.ContextMenuStrip = this.cmImage;
            this.pbDiagramm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbDiagramm.Location = new System.Drawing.Point(0, 0);
            this.pbDiagramm.Name = "pbDiagramm";
            this.pbDiagramm.Size = new System.Drawing.Size(232, 181);
            this.pbDiagramm.TabIndex = 0;
            this.pbDiagramm.TabStop = false;
            this.pbDiagramm.Paint += new System.Windows.Forms.PaintEventHandler(this.pbDiagramm_Paint);
            // 
            // cmImage
            // 
            this.cmImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmSave,
            this.itmSeparator,
            this.itmViewType,
            this.toolStripMenuItem1,
            this.itmProperty});
            this.cmImage.Name = "cmImage";
            this.cmImage.Size = new System.Drawing.Size(221, 104);
            // 
            // itmSave
            // 
            this.itmSave.Name = "itmSave";
            this.itmSave.Size = new System.Drawing.Size(220, 22);
            this.itmSave.Text = "Сохранить в файл";
            this.itmSave.Click += new System.EventHandler(this.itmSave_Click);
            // 
            // itmSeparator
            // 
            this.itmSeparator.Name = "itmSeparator";
            this.itmSeparator.Size = new System.Drawing.Size(217, 6);
            // 
            // itmViewType
            // 
            this.itmViewType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmViewType0,
            this.itmViewType1,
            this.itmViewType2,
            this.itmViewType3,
            this.itmViewType4,
            this.itmViewType5});
            this.itmViewType.Name = "itmViewType";
            this.itmViewType.Size = new System.Drawing.Size(220, 22);
            this.itmViewType.Text = "Вид векторной диаграммы";
            // 
            // itmViewType0
            // 
            this.itmViewType0.Name = "itmViewType0";
            this.itmViewType0.Size = new System.Drawing.Size(91, 22);
            this.itmViewType0.Tag = "0";
            this.itmViewType0.Text = "1";
            this.itmViewType0.Click += new System.EventHandler(this.itmViewType0_Click);
            // 
            // itmViewType1
            // 
            this.itmViewType1.Name = "itmViewType1";
            this.itmViewType1.Size = new System.Drawing.Size(91, 22);
            this.itmViewType1.Tag = "1";
            this.itmViewType1.Text = "2";
            this.itmViewType1.Click += new System.EventHandler(this.itmViewType0_Click);
            // 
            // itmViewType2
            // 
            this.itmViewType2.Name = "itmViewType2";
            this.itmViewType2.Size = new System.Drawing.Size(91, 22);
            this.itmViewType2.Tag = "2";
            this.itmViewType2.Text = "3";
            this.itmViewType2.Click += new System.EventHandler(this.itmViewType0_Click);
            // 
            // itmViewType3
            // 
            this.itmViewType3.Name = "itmViewType3";
            this.itmViewType3.Size = new System.Drawing.Size(91, 22);
            this.itmViewType3.Tag = "3";
            this.itmViewType3.Text = "4";
            this.itmViewType3.Click += new System.EventHandler(this.itmViewType0_Click);
            // 
            // itmViewType4
            // 
            this.itmViewType4.Name = "itmViewType4";
            this.itmViewType4.Size = new System.Drawing.Size(91, 22);
            this.itmViewType4.Tag = "4";
            this.itmViewType4.Text = "5";
            this.itmViewType4.Click += new System.EventHandler(this.itmViewType0_Click);
            // 
            // itmViewType5
            // 
            this.itmViewType5.Name = "itmViewType5";
            this.itmViewType5.Size = new System.Drawing.Size(91, 22);
            this.itmViewType5.Tag = "5";
            this.itmViewType5.Text = "6";
            this.itmViewType5.Click += new System.EventHandler(this.itmViewType0_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "*.bmp";
            this.saveFileDialog.Filter = "Графическое изображение (*.bmp)|*.bmp";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(217, 6);
            // 
            // itmProperty
            // 
            this.itmProperty.Name = "itmProperty";
            this.itmProperty.Size = new System.Drawing.Size(220, 22);
            this.itmProperty.Text = "Свойства закладки";
            this.itmProperty.Click += new System.EventHandler(this.itmProperty_Click);
            // 
            // ucDiagramm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbDiagramm);
            this.Name = "ucDiagramm";
            this.Size = new System.Drawing.Size(232, 181);
            this.Resize += new System.EventHandler(this.ucVDiagramm_Resize);
            this.EnabledChanged += new System.EventHandler(this.ucDiagramm_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pbDiagramm)).EndInit();
            this.cmImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbDiagramm;
        private System.Windows.Forms.ContextMenuStrip cmImage;
        private System.Windows.Forms.ToolStripMenuItem itmSave;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripSeparator itmSeparator;
        private System.Windows.Forms.ToolStripMenuItem itmViewType;
        private System.Windows.Forms.ToolStripMenuItem itmViewType0;
        private System.Windows.Forms.ToolStripMenuItem itmViewType1;
        private System.Windows.Forms.ToolStripMenuItem itmViewType2;
        private System.Windows.Forms.ToolStripMenuItem itmViewType3;
        private System.Windows.Forms.ToolStripMenuItem itmViewType4;
        private System.Windows.Forms.ToolStripMenuItem itmViewType5;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem itmProperty;
    }
}
