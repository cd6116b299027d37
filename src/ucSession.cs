/*
 * Edits the session user name, password and timeout in seconds, writing each change to the shared
 * cMain.SessionParam and, in INTERFACE exchange mode, also to the active device in cGroup.Network.
 * FillFields loads the values with LoadSetting raised, so the TextChanged handlers it fires write
 * nothing back. If FillType is not 2 and the active device has UseSessionParam set, that device's
 * own values are shown and the three fields are disabled. The timeout field is a DigitTextBox
 * built in code, not in the designer layout.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AdminTools
{
	public partial class ucSession : UserControl
	{
		/// <summary>
		/// Equals 99999999 in decimal, the largest value that fits the 8-character MaxLength of the
		/// timeout field.
		/// </summary>
		const uint TimeOutValMax = 0x05F5E0FF;

		/// <summary>
		/// True only while FillFields runs, so the change handlers return before storing anything.
		/// </summary>
		bool LoadSetting;

		DigitTextBox dtbTimeOut;
		
		//Конструктор 
		public ucSession()
		{
			InitializeComponent();

			Init();
		}
		
		//Инициализация
		void Init()
		{
			// создание элемента для ввода числовых значений
			dtbTimeOut = new DigitTextBox();
			dtbTimeOut.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			dtbTimeOut.Font = new Font("Tahoma", 8.25f);
			// Placed 3 pixels below the timeout label and sized like the password box, matching
			// the designer-built rows above it.
			dtbTimeOut.Location = new Point(lbTimeOut.Left, lbTimeOut.Top + lbTimeOut.Height + 3);
			dtbTimeOut.MaxLength = 8;
			dtbTimeOut.Name = "dtbTimeOut";
			dtbTimeOut.Size = new Size(tbPassword.Width, tbPassword.Height);
			dtbTimeOut.TabIndex = 7;
			dtbTimeOut.TextChanged += new System.EventHandler(tbTimeOut_TextChanged);
			dtbTimeOut.Leave += new EventHandler(tbTimeOut_Leave);
			dtbTimeOut.KeyUp += new KeyEventHandler(tbTimeOut_KeyUp);
			dtbTimeOut.KeyPress += new KeyPressEventHandler(tbTimeOut_KeyPress);
			Controls.Add(dtbTimeOut);
		}
		
		//Заполнить поля
		public void FillFields(byte FillType)
		{
			LoadSetting = true;
			
			//Заполнить заголовки
			lbUserName.Text = cConst.USER_NAME_CAP;
			lbPassword.Text = cConst.USER_PASS_CAP;
			lbTimeOut.Text = cConst.SESS_TIMEOUT_CAP;
			lbUseSessionParam.Text = cConst.NETWORK_DEVICE_SESSION_USE_CAP;
			
			// Global values go in first; the device branch below may overwrite them.
			tbUserName.Text = cMain.SessionParam.UserName;
			tbPassword.Text = cMain.SessionParam.UserPass;
			dtbTimeOut.Text = cMain.SessionParam.TimeOut.ToString();
			lbUseSessionParam.Visible = false;

			// With FillType 2, or when either index is negative, the Enabled state of the fields
			// is left as it was.
			if ((FillType != 2) 
			    && (cGroup.ActiveModule.ObjectIndex >= 0) 
			    && (cGroup.ActiveModule.DeviceIndex >= 0))
			{
				if (cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].UseSessionParam)
				{
					tbUserName.Text = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].UserName;
					tbPassword.Text = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].UserPass;
					dtbTimeOut.Text = cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].SessionTimeOut.ToString();
					lbUseSessionParam.Visible = true;
					
					tbUserName.Enabled = false;
					tbPassword.Enabled = false;
					dtbTimeOut.Enabled = false;
				}
				else
				{
					tbUserName.Enabled = true;
					tbPassword.Enabled = true;
					dtbTimeOut.Enabled = true;
				}
			}

			LoadSetting = false;
		}

		//Изменение имени пользователя
		void tbUserName_TextChanged(object sender, EventArgs e)
		{
			if (LoadSetting) return;
			
			cMain.SessionParam.UserName = tbUserName.Text;

			// для сетевых устройств
			if (cGroup.ExchangeMode == (byte)cConst.ExchangeMode.INTERFACE)
			{
				// If the index check fails, the global value has already been updated; only the
				// device copy is skipped.
				if(!cGroup.CheckActiveObjectAndDeviceIndex())
					return;
				
				cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].UserName = cMain.SessionParam.UserName;
			}
		}
		
		//Изменение пароля доступа
		void tbPassword_TextChanged(object sender, EventArgs e)
		{
			if (LoadSetting) return;

			cMain.SessionParam.UserPass = tbPassword.Text;

			// для сетевых устройств
			if (cGroup.ExchangeMode == (byte)cConst.ExchangeMode.INTERFACE)
			{
				if(!cGroup.CheckActiveObjectAndDeviceIndex())
					return;
				
				cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].UserPass = cMain.SessionParam.UserPass;
			}
		}

		//Нажатие клавиши на поле значения времени до закрытия сеанса
		void tbTimeOut_KeyPress(object sender, KeyPressEventArgs e)
		{
		}
		
		//Отпускание клавиши на поле значения времени до закрытия сеанса
		void tbTimeOut_KeyUp(object sender, KeyEventArgs e)
		{
		}
		
		//Изменение поля времени до закрытия сеанса
		void tbTimeOut_TextChanged(object sender, EventArgs e)
		{
			uint TimeOutVal;
			
			if (LoadSetting) return;
			// Empty or unparsable text, including values above the uint range, leaves the stored
			// timeout unchanged.
			if (((TextBox)sender).Text == "") return;
			if (!uint.TryParse(((TextBox)sender).Text, out TimeOutVal)) return;
			if (TimeOutVal > TimeOutValMax)
			{
				// Setting Text re-enters this handler with the clamped text, which stores it; the
				// outer call then stores the same value again.
				TimeOutVal = TimeOutValMax;
				((TextBox)sender).Text = TimeOutValMax.ToString();
			}
			
			// The sender check keeps the stored timeout tied to the DigitTextBox created in Init.
			if (sender == dtbTimeOut)
			{
				cMain.SessionParam.TimeOut = TimeOutVal;

				// для сетевых устройств
				if (cGroup.ExchangeMode == (byte)cConst.ExchangeMode.INTERFACE)
				{
					if(!cGroup.CheckActiveObjectAndDeviceIndex())
						return;
					
					cGroup.Network.Objects[cGroup.ActiveModule.ObjectIndex].Devices[cGroup.ActiveModule.DeviceIndex].SessionTimeOut = cMain.SessionParam.TimeOut;
				}
			}
		}

		//Потеря фокуса поля времени до закрытия сеанса
		void tbTimeOut_Leave(object sender, EventArgs e)
		{
			// An empty field would otherwise stay blank, since TextChanged ignores empty text, so
			// the last stored timeout is shown again.
			if (((TextBox)sender).Text == "")
				((TextBox)sender).Text = cMain.SessionParam.TimeOut.ToString();
		}
	}
}
