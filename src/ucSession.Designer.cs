namespace AdminTools
{
	partial class ucSession
	{
		System.ComponentModel.IContainer components = null;

		System.Windows.Forms.TextBox tbUserName;
		System.Windows.Forms.TextBox tbPassword;
		System.Windows.Forms.Label lbUserName;
		System.Windows.Forms.Label lbPassword;
		System.Windows.Forms.Label lbTimeOut;
		System.Windows.Forms.Label lbUseSessionParam;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			this.tbUserName = new System.Windows.Forms.TextBox();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.lbUserName = new System.Windows.Forms.Label();
			this.lbPassword = new System.Windows.Forms.Label();
			this.lbTimeOut = new System.Windows.Forms.Label();
			this.lbUseSessionParam = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// tbUserName
			// 
			this.tbUserName.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.tbUserName.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.tbUserName.Location = new System.Drawing.Point(2, 20);
			this.tbUserName.MaxLength = 20;
			this.tbUserName.Name = "tbUserName";
			this.tbUserName.Size = new System.Drawing.Size(583, 21);
			this.tbUserName.TabIndex = 0;
			this.tbUserName.TextChanged += new System.EventHandler(this.tbUserName_TextChanged);
			// 
			// tbPassword
			// 
			this.tbPassword.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.tbPassword.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.tbPassword.Location = new System.Drawing.Point(2, 62);
			this.tbPassword.MaxLength = 20;
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.Size = new System.Drawing.Size(583, 21);
			this.tbPassword.TabIndex = 1;
			this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
			// 
			// lbUserName
			// 
			this.lbUserName.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lbUserName.BackColor = System.Drawing.SystemColors.Control;
			this.lbUserName.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.lbUserName.Location = new System.Drawing.Point(2, 1);
			this.lbUserName.Name = "lbUserName";
			this.lbUserName.Size = new System.Drawing.Size(583, 17);
			this.lbUserName.TabIndex = 3;
			this.lbUserName.Text = "Имя пользователя";
			this.lbUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbPassword
			// 
			this.lbPassword.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lbPassword.BackColor = System.Drawing.SystemColors.Control;
			this.lbPassword.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.lbPassword.Location = new System.Drawing.Point(2, 43);
			this.lbPassword.Name = "lbPassword";
			this.lbPassword.Size = new System.Drawing.Size(583, 17);
			this.lbPassword.TabIndex = 4;
			this.lbPassword.Text = "Пароль доступа";
			this.lbPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbTimeOut
			// 
			this.lbTimeOut.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lbTimeOut.BackColor = System.Drawing.SystemColors.Control;
			this.lbTimeOut.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.lbTimeOut.Location = new System.Drawing.Point(2, 85);
			this.lbTimeOut.Name = "lbTimeOut";
			this.lbTimeOut.Size = new System.Drawing.Size(583, 17);
			this.lbTimeOut.TabIndex = 5;
			this.lbTimeOut.Text = "Время до закрытия сеанса, сек.";
			this.lbTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbUseSessionParam
			// 
			this.lbUseSessionParam.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lbUseSessionParam.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbUseSessionParam.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbUseSessionParam.Location = new System.Drawing.Point(2, 128);
			this.lbUseSessionParam.Name = "lbUseSessionParam";
			this.lbUseSessionParam.Size = new System.Drawing.Size(583, 17);
			this.lbUseSessionParam.TabIndex = 6;
			this.lbUseSessionParam.Text = "Используются параметры авторизации из настроек устройства";
			this.lbUseSessionParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ucSession
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.lbUseSessionParam);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.tbUserName);
			this.Controls.Add(this.lbUserName);
			this.Controls.Add(this.lbPassword);
			this.Controls.Add(this.lbTimeOut);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.Name = "ucSession";
			this.Size = new System.Drawing.Size(587, 424);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
