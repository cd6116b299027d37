namespace AdminTools
{
    partial class ucDateTime
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbDevice = new System.Windows.Forms.GroupBox();
            this.gbDevGmt = new System.Windows.Forms.GroupBox();
            this.tbDevGmtWD = new System.Windows.Forms.TextBox();
            this.tbDevGmt = new System.Windows.Forms.TextBox();
            this.lbDevGmt = new System.Windows.Forms.Label();
            this.lbDevGmtWD = new System.Windows.Forms.Label();
            this.gbDevLocal = new System.Windows.Forms.GroupBox();
            this.tbDevWD = new System.Windows.Forms.TextBox();
            this.tbDevDT = new System.Windows.Forms.TextBox();
            this.tbDevDlt = new System.Windows.Forms.TextBox();
            this.tbDevTZ = new System.Windows.Forms.TextBox();
            this.lbDevTZ = new System.Windows.Forms.Label();
            this.lbDevDlt = new System.Windows.Forms.Label();
            this.lbDevDT = new System.Windows.Forms.Label();
            this.lbDevWD = new System.Windows.Forms.Label();
            this.gbSystem = new System.Windows.Forms.GroupBox();
            this.gbSysGmt = new System.Windows.Forms.GroupBox();
            this.tbSysGmtWD = new System.Windows.Forms.TextBox();
            this.tbSysGmt = new System.Windows.Forms.TextBox();
            this.lbSysGmt = new System.Windows.Forms.Label();
            this.lbSysGmtWD = new System.Windows.Forms.Label();
            this.gbSysLocal = new System.Windows.Forms.GroupBox();
            this.tbSysWD = new System.Windows.Forms.TextBox();
            this.tbSysDT = new System.Windows.Forms.TextBox();
            this.tbSysDlt = new System.Windows.Forms.TextBox();
            this.tbSysTZ = new System.Windows.Forms.TextBox();
            this.lbSysTZ = new System.Windows.Forms.Label();
            this.lbSysDlt = new System.Windows.Forms.Label();
            this.lbSysDT = new System.Windows.Forms.Label();
            this.lbSysWD = new System.Windows.Forms.Label();
            this.gbDifference = new System.Windows.Forms.GroupBox();
            this.tbGmtDifference = new System.Windows.Forms.TextBox();
            this.tbLocalDifference = new System.Windows.Forms.TextBox();
            this.lbLocalDifference = new System.Windows.Forms.Label();
            this.lbGmtDifference = new System.Windows.Forms.Label();
            this.gbWarning = new System.Windows.Forms.GroupBox();
            this.lbWarningText = new System.Windows.Forms.Label();
            this.lbRecommendation = new System.Windows.Forms.Label();
            this.gbDevice.SuspendLayout();
            this.gbDevGmt.SuspendLayout();
            this.gbDevLocal.SuspendLayout();
            this.gbSystem.SuspendLayout();
            this.gbSysGmt.SuspendLayout();
            this.gbSysLocal.SuspendLayout();
            this.gbDifference.SuspendLayout();
            this.gbWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDevice
            // 
            this.gbDevice.Controls.Add(this.gbDevGmt);
            this.gbDevice.Controls.Add(this.gbDevLocal);
            this.gbDevice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gbDevice.Location = new System.Drawing.Point(4, 4);
            this.gbDevice.Name = "gbDevice";
            this.gbDevice.Size = new System.Drawing.Size(288, 293);
            this.gbDevice.TabIndex = 1;
            this.gbDevice.TabStop = false;
            this.gbDevice.Text = "Устройство";
            // 
            // gbDevGmt
            // 
            this.gbDevGmt.Controls.Add(this.tbDevGmtWD);
            this.gbDevGmt.Controls.Add(this.tbDevGmt);
            this.gbDevGmt.Controls.Add(this.lbDevGmt);
            this.gbDevGmt.Controls.Add(this.lbDevGmtWD);
            this.gbDevGmt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gbDevGmt.Location = new System.Drawing.Point(6, 190);
            this.gbDevGmt.Name = "gbDevGmt";
            this.gbDevGmt.Size = new System.Drawing.Size(276, 97);
            this.gbDevGmt.TabIndex = 1;
            this.gbDevGmt.TabStop = false;
            this.gbDevGmt.Text = "Время GMT";
            // 
            // tbDevGmtWD
            // 
            this.tbDevGmtWD.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbDevGmtWD.Location = new System.Drawing.Point(6, 70);
            this.tbDevGmtWD.Name = "tbDevGmtWD";
            this.tbDevGmtWD.ReadOnly = true;
            this.tbDevGmtWD.Size = new System.Drawing.Size(265, 21);
            this.tbDevGmtWD.TabIndex = 5;
            // 
            // tbDevGmt
            // 
            this.tbDevGmt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbDevGmt.Location = new System.Drawing.Point(6, 32);
            this.tbDevGmt.Name = "tbDevGmt";
            this.tbDevGmt.ReadOnly = true;
            this.tbDevGmt.Size = new System.Drawing.Size(265, 21);
            this.tbDevGmt.TabIndex = 4;
            // 
            // lbDevGmt
            // 
            this.lbDevGmt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbDevGmt.Location = new System.Drawing.Point(6, 16);
            this.lbDevGmt.Name = "lbDevGmt";
            this.lbDevGmt.Size = new System.Drawing.Size(265, 15);
            this.lbDevGmt.TabIndex = 6;
            this.lbDevGmt.Text = "Дата/время";
            this.lbDevGmt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDevGmtWD
            // 
            this.lbDevGmtWD.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbDevGmtWD.Location = new System.Drawing.Point(6, 54);
            this.lbDevGmtWD.Name = "lbDevGmtWD";
            this.lbDevGmtWD.Size = new System.Drawing.Size(265, 15);
            this.lbDevGmtWD.TabIndex = 7;
            this.lbDevGmtWD.Text = "День недели";
            this.lbDevGmtWD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbDevLocal
            // 
            this.gbDevLocal.Controls.Add(this.tbDevWD);
            this.gbDevLocal.Controls.Add(this.tbDevDT);
            this.gbDevLocal.Controls.Add(this.tbDevDlt);
            this.gbDevLocal.Controls.Add(this.tbDevTZ);
            this.gbDevLocal.Controls.Add(this.lbDevTZ);
            this.gbDevLocal.Controls.Add(this.lbDevDlt);
            this.gbDevLocal.Controls.Add(this.lbDevDT);
            this.gbDevLocal.Controls.Add(this.lbDevWD);
            this.gbDevLocal.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gbDevLocal.Location = new System.Drawing.Point(6, 16);
            this.gbDevLocal.Name = "gbDevLocal";
            this.gbDevLocal.Size = new System.Drawing.Size(276, 174);
            this.gbDevLocal.TabIndex = 0;
            this.gbDevLocal.TabStop = false;
            this.gbDevLocal.Text = "Местное время";
            // 
            // tbDevWD
            // 
            this.tbDevWD.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbDevWD.Location = new System.Drawing.Point(6, 146);
            this.tbDevWD.Name = "tbDevWD";
            this.tbDevWD.ReadOnly = true;
            this.tbDevWD.Size = new System.Drawing.Size(264, 21);
            this.tbDevWD.TabIndex = 12;
            // 
            // tbDevDT
            // 
            this.tbDevDT.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbDevDT.Location = new System.Drawing.Point(6, 108);
            this.tbDevDT.Name = "tbDevDT";
            this.tbDevDT.ReadOnly = true;
            this.tbDevDT.Size = new System.Drawing.Size(264, 21);
            this.tbDevDT.TabIndex = 11;
            // 
            // tbDevDlt
            // 
            this.tbDevDlt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbDevDlt.Location = new System.Drawing.Point(6, 70);
            this.tbDevDlt.Name = "tbDevDlt";
            this.tbDevDlt.ReadOnly = true;
            this.tbDevDlt.Size = new System.Drawing.Size(264, 21);
            this.tbDevDlt.TabIndex = 10;
            // 
            // tbDevTZ
            // 
            this.tbDevTZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbDevTZ.Location = new System.Drawing.Point(6, 32);
            this.tbDevTZ.Name = "tbDevTZ";
            this.tbDevTZ.ReadOnly = true;
            this.tbDevTZ.Size = new System.Drawing.Size(264, 21);
            this.tbDevTZ.TabIndex = 9;
            // 
            // lbDevTZ
            // 
            this.lbDevTZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbDevTZ.Location = new System.Drawing.Point(6, 16);
            this.lbDevTZ.Name = "lbDevTZ";
            this.lbDevTZ.Size = new System.Drawing.Size(263, 15);
            this.lbDevTZ.TabIndex = 13;
            this.lbDevTZ.Text = "Часовой пояс";
            this.lbDevTZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDevDlt
            // 
            this.lbDevDlt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbDevDlt.Location = new System.Drawing.Point(6, 54);
            this.lbDevDlt.Name = "lbDevDlt";
            this.lbDevDlt.Size = new System.Drawing.Size(264, 15);
            this.lbDevDlt.TabIndex = 14;
            this.lbDevDlt.Text = "Сезон";
            this.lbDevDlt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDevDT
            // 
            this.lbDevDT.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbDevDT.Location = new System.Drawing.Point(6, 92);
            this.lbDevDT.Name = "lbDevDT";
            this.lbDevDT.Size = new System.Drawing.Size(264, 15);
            this.lbDevDT.TabIndex = 15;
            this.lbDevDT.Text = "Дата/время";
            this.lbDevDT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDevWD
            // 
            this.lbDevWD.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbDevWD.Location = new System.Drawing.Point(6, 130);
            this.lbDevWD.Name = "lbDevWD";
            this.lbDevWD.Size = new System.Drawing.Size(264, 15);
            this.lbDevWD.TabIndex = 16;
            this.lbDevWD.Text = "День недели";
            this.lbDevWD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbSystem
            // 
            this.gbSystem.Controls.Add(this.gbSysGmt);
            this.gbSystem.Controls.Add(this.gbSysLocal);
            this.gbSystem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gbSystem.Location = new System.Drawing.Point(297, 4);
            this.gbSystem.Name = "gbSystem";
            this.gbSystem.Size = new System.Drawing.Size(288, 293);
            this.gbSystem.TabIndex = 2;
            this.gbSystem.TabStop = false;
            this.gbSystem.Text = "Компьютер";
            // 
            // gbSysGmt
            // 
            this.gbSysGmt.Controls.Add(this.tbSysGmtWD);
            this.gbSysGmt.Controls.Add(this.tbSysGmt);
            this.gbSysGmt.Controls.Add(this.lbSysGmt);
            this.gbSysGmt.Controls.Add(this.lbSysGmtWD);
            this.gbSysGmt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gbSysGmt.Location = new System.Drawing.Point(6, 190);
            this.gbSysGmt.Name = "gbSysGmt";
            this.gbSysGmt.Size = new System.Drawing.Size(276, 97);
            this.gbSysGmt.TabIndex = 1;
            this.gbSysGmt.TabStop = false;
            this.gbSysGmt.Text = "Время GMT";
            // 
            // tbSysGmtWD
            // 
            this.tbSysGmtWD.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbSysGmtWD.Location = new System.Drawing.Point(6, 70);
            this.tbSysGmtWD.Name = "tbSysGmtWD";
            this.tbSysGmtWD.ReadOnly = true;
            this.tbSysGmtWD.Size = new System.Drawing.Size(265, 21);
            this.tbSysGmtWD.TabIndex = 5;
            // 
            // tbSysGmt
            // 
            this.tbSysGmt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbSysGmt.Location = new System.Drawing.Point(6, 32);
            this.tbSysGmt.Name = "tbSysGmt";
            this.tbSysGmt.ReadOnly = true;
            this.tbSysGmt.Size = new System.Drawing.Size(265, 21);
            this.tbSysGmt.TabIndex = 4;
            // 
            // lbSysGmt
            // 
            this.lbSysGmt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbSysGmt.Location = new System.Drawing.Point(6, 16);
            this.lbSysGmt.Name = "lbSysGmt";
            this.lbSysGmt.Size = new System.Drawing.Size(265, 15);
            this.lbSysGmt.TabIndex = 6;
            this.lbSysGmt.Text = "Дата/время";
            this.lbSysGmt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSysGmtWD
            // 
            this.lbSysGmtWD.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbSysGmtWD.Location = new System.Drawing.Point(6, 54);
            this.lbSysGmtWD.Name = "lbSysGmtWD";
            this.lbSysGmtWD.Size = new System.Drawing.Size(265, 15);
            this.lbSysGmtWD.TabIndex = 7;
            this.lbSysGmtWD.Text = "День недели";
            this.lbSysGmtWD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbSysLocal
            // 
            this.gbSysLocal.Controls.Add(this.tbSysWD);
            this.gbSysLocal.Controls.Add(this.tbSysDT);
            this.gbSysLocal.Controls.Add(this.tbSysDlt);
            this.gbSysLocal.Controls.Add(this.tbSysTZ);
            this.gbSysLocal.Controls.Add(this.lbSysTZ);
            this.gbSysLocal.Controls.Add(this.lbSysDlt);
            this.gbSysLocal.Controls.Add(this.lbSysDT);
            this.gbSysLocal.Controls.Add(this.lbSysWD);
            this.gbSysLocal.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gbSysLocal.Location = new System.Drawing.Point(6, 16);
            this.gbSysLocal.Name = "gbSysLocal";
            this.gbSysLocal.Size = new System.Drawing.Size(276, 174);
            this.gbSysLocal.TabIndex = 0;
            this.gbSysLocal.TabStop = false;
            this.gbSysLocal.Text = "Местное время";
            // 
            // tbSysWD
            // 
            this.tbSysWD.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbSysWD.Location = new System.Drawing.Point(6, 146);
            this.tbSysWD.Name = "tbSysWD";
            this.tbSysWD.ReadOnly = true;
            this.tbSysWD.Size = new System.Drawing.Size(264, 21);
            this.tbSysWD.TabIndex = 12;
            // 
            // tbSysDT
            // 
            this.tbSysDT.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbSysDT.Location = new System.Drawing.Point(6, 108);
            this.tbSysDT.Name = "tbSysDT";
            this.tbSysDT.ReadOnly = true;
            this.tbSysDT.Size = new System.Drawing.Size(264, 21);
            this.tbSysDT.TabIndex = 11;
            // 
            // tbSysDlt
            // 
            this.tbSysDlt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbSysDlt.Location = new System.Drawing.Point(6, 70);
            this.tbSysDlt.Name = "tbSysDlt";
            this.tbSysDlt.ReadOnly = true;
            this.tbSysDlt.Size = new System.Drawing.Size(264, 21);
            this.tbSysDlt.TabIndex = 10;
            // 
            // tbSysTZ
            // 
            this.tbSysTZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbSysTZ.Location = new System.Drawing.Point(6, 32);
            this.tbSysTZ.Name = "tbSysTZ";
            this.tbSysTZ.ReadOnly = true;
            this.tbSysTZ.Size = new System.Drawing.Size(264, 21);
            this.tbSysTZ.TabIndex = 9;
            // 
            // lbSysTZ
            // 
            this.lbSysTZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbSysTZ.Location = new System.Drawing.Point(6, 16);
            this.lbSysTZ.Name = "lbSysTZ";
            this.lbSysTZ.Size = new System.Drawing.Size(263, 15);
            this.lbSysTZ.TabIndex = 13;
            this.lbSysTZ.Text = "Часовой пояс";
            this.lbSysTZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSysDlt
            // 
            this.lbSysDlt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbSysDlt.Location = new System.Drawing.Point(6, 54);
            this.lbSysDlt.Name = "lbSysDlt";
            this.lbSysDlt.Size = new System.Drawing.Size(264, 15);
            this.lbSysDlt.TabIndex = 14;
            this.lbSysDlt.Text = "Сезон";
            this.lbSysDlt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSysDT
            // 
            this.lbSysDT.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbSysDT.Location = new System.Drawing.Point(6, 92);
            this.lbSysDT.Name = "lbSysDT";
            this.lbSysDT.Size = new System.Drawing.Size(264, 15);
            this.lbSysDT.TabIndex = 15;
            this.lbSysDT.Text = "Дата/время";
            this.lbSysDT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSysWD
            // 
            this.lbSysWD.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbSysWD.Location = new System.Drawing.Point(6, 130);
            this.lbSysWD.Name = "lbSysWD";
            this.lbSysWD.Size = new System.Drawing.Size(264, 15);
            this.lbSysWD.TabIndex = 16;
            this.lbSysWD.Text = "День недели";
            this.lbSysWD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbDifference
            // 
            this.gbDifference.Controls.Add(this.tbGmtDifference);
            this.gbDifference.Controls.Add(this.tbLocalDifference);
            this.gbDifference.Controls.Add(this.lbLocalDifference);
            this.gbDifference.Controls.Add(this.lbGmtDifference);
            this.gbDifference.Location = new System.Drawing.Point(4, 297);
            this.gbDifference.Name = "gbDifference";
            this.gbDifference.Size = new System.Drawing.Size(581, 61);
            this.gbDifference.TabIndex = 3;
            this.gbDifference.TabStop = false;
            this.gbDifference.Text = "Отклонение времени устройства";
            // 
            // tbGmtDifference
            // 
            this.tbGmtDifference.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbGmtDifference.Location = new System.Drawing.Point(293, 33);
            this.tbGmtDifference.Name = "tbGmtDifference";
            this.tbGmtDifference.ReadOnly = true;
            this.tbGmtDifference.Size = new System.Drawing.Size(282, 21);
            this.tbGmtDifference.TabIndex = 7;
            // 
            // tbLocalDifference
            // 
            this.tbLocalDifference.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbLocalDifference.Location = new System.Drawing.Point(6, 33);
            this.tbLocalDifference.Name = "tbLocalDifference";
            this.tbLocalDifference.ReadOnly = true;
            this.tbLocalDifference.Size = new System.Drawing.Size(282, 21);
            this.tbLocalDifference.TabIndex = 6;
            // 
            // lbLocalDifference
            // 
            this.lbLocalDifference.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbLocalDifference.Location = new System.Drawing.Point(6, 16);
            this.lbLocalDifference.Name = "lbLocalDifference";
            this.lbLocalDifference.Size = new System.Drawing.Size(282, 15);
            this.lbLocalDifference.TabIndex = 8;
            this.lbLocalDifference.Text = "Местное время";
            this.lbLocalDifference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbGmtDifference
            // 
            this.lbGmtDifference.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbGmtDifference.Location = new System.Drawing.Point(293, 16);
            this.lbGmtDifference.Name = "lbGmtDifference";
            this.lbGmtDifference.Size = new System.Drawing.Size(282, 15);
            this.lbGmtDifference.TabIndex = 9;
            this.lbGmtDifference.Text = "Время GMT";
            this.lbGmtDifference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbWarning
            // 
            this.gbWarning.Controls.Add(this.lbRecommendation);
            this.gbWarning.Controls.Add(this.lbWarningText);
            this.gbWarning.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbWarning.Location = new System.Drawing.Point(4, 364);
            this.gbWarning.Name = "gbWarning";
            this.gbWarning.Size = new System.Drawing.Size(581, 61);
            this.gbWarning.TabIndex = 4;
            this.gbWarning.TabStop = false;
            this.gbWarning.Text = "Предупреждение!";
            this.gbWarning.Visible = false;
            // 
            // lbWarningText
            // 
            this.lbWarningText.AutoSize = true;
            this.lbWarningText.Location = new System.Drawing.Point(6, 17);
            this.lbWarningText.Name = "lbWarningText";
            this.lbWarningText.Size = new System.Drawing.Size(355, 13);
            this.lbWarningText.TabIndex = 0;
            this.lbWarningText.Text = "Обновление ОС Windows (KB2570791) не было обнаружено.";
            // 
            // lbRecommendation
            // 
            this.lbRecommendation.AutoSize = true;
            this.lbRecommendation.Location = new System.Drawing.Point(6, 35);
            this.lbRecommendation.Name = "lbRecommendation";
            this.lbRecommendation.Size = new System.Drawing.Size(493, 13);
            this.lbRecommendation.TabIndex = 1;
            this.lbRecommendation.Text = "Для корректной работы с датой и временем, необходимо установить обновление.";
            // 
            // ucDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.gbWarning);
            this.Controls.Add(this.gbDifference);
            this.Controls.Add(this.gbSystem);
            this.Controls.Add(this.gbDevice);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "ucDateTime";
            this.Size = new System.Drawing.Size(589, 453);
            this.Resize += new System.EventHandler(this.ucDateTime_Resize);
            this.gbDevice.ResumeLayout(false);
            this.gbDevGmt.ResumeLayout(false);
            this.gbDevGmt.PerformLayout();
            this.gbDevLocal.ResumeLayout(false);
            this.gbDevLocal.PerformLayout();
            this.gbSystem.ResumeLayout(false);
            this.gbSysGmt.ResumeLayout(false);
            this.gbSysGmt.PerformLayout();
            this.gbSysLocal.ResumeLayout(false);
            this.gbSysLocal.PerformLayout();
            this.gbDifference.ResumeLayout(false);
            this.gbDifference.PerformLayout();
            this.gbWarning.ResumeLayout(false);
            this.gbWarning.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbDevice;
        private System.Windows.Forms.GroupBox gbDevLocal;
        public System.Windows.Forms.TextBox tbDevWD;
        public System.Windows.Forms.TextBox tbDevDT;
        public System.Windows.Forms.TextBox tbDevDlt;
        public System.Windows.Forms.TextBox tbDevTZ;
        private System.Windows.Forms.Label lbDevTZ;
        private System.Windows.Forms.Label lbDevDlt;
        private System.Windows.Forms.Label lbDevDT;
        private System.Windows.Forms.Label lbDevWD;
        private System.Windows.Forms.GroupBox gbDevGmt;
        public System.Windows.Forms.TextBox tbDevGmtWD;
        public System.Windows.Forms.TextBox tbDevGmt;
        private System.Windows.Forms.Label lbDevGmt;
        private System.Windows.Forms.Label lbDevGmtWD;
        private System.Windows.Forms.GroupBox gbSystem;
        private System.Windows.Forms.GroupBox gbSysGmt;
        public System.Windows.Forms.TextBox tbSysGmtWD;
        public System.Windows.Forms.TextBox tbSysGmt;
        private System.Windows.Forms.Label lbSysGmt;
        private System.Windows.Forms.Label lbSysGmtWD;
        private System.Windows.Forms.GroupBox gbSysLocal;
        public System.Windows.Forms.TextBox tbSysWD;
        public System.Windows.Forms.TextBox tbSysDT;
        public System.Windows.Forms.TextBox tbSysDlt;
        public System.Windows.Forms.TextBox tbSysTZ;
        private System.Windows.Forms.Label lbSysTZ;
        private System.Windows.Forms.Label lbSysDlt;
        private System.Windows.Forms.Label lbSysDT;
        private System.Windows.Forms.Label lbSysWD;
        private System.Windows.Forms.GroupBox gbDifference;
        public System.Windows.Forms.TextBox tbGmtDifference;
        public System.Windows.Forms.TextBox tbLocalDifference;
        private System.Windows.Forms.Label lbLocalDifference;
        private System.Windows.Forms.Label lbGmtDifference;
        private System.Windows.Forms.GroupBox gbWarning;
        private System.Windows.Forms.Label lbWarningText;
        private System.Windows.Forms.Label lbRecommendation;
    }
}
