/*
 * Builds the network settings control, which shows one of four docked panels depending on a
 * numeric setting type passed to FillFields: object properties, device properties, parameters for
 * new devices, or a module directory list. FillFields records the object and device indexes and
 * hands off to a fill method. That method bounds-checks the indexes against cGroup.Network and
 * copies the stored values into a descriptor field. It then loads the protocol, channel and
 * storage combo boxes, selects the current modules and sets the captions. The matching panel is
 * docked and shown only when the fill method returns true. Two DigitTextBox fields for the session
 * timeout are created in code after the designer controls exist, taking their place and size from
 * hidden designer text boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace AdminTools
{
	public partial class ucNetwork : UserControl
	{
		#region Константы

		/// <summary>
		/// Six Byte codes, 0 through 5, pair each module kind (protocol, communication channel,
		/// storage) with an _A_ variant; each value is distinct.
		/// </summary>
		private const Byte PROTOCOL_TYPE												= 0;
		private const Byte PROTOCOL_A_TYPE												= 1;
		private const Byte COMM_TYPE													= 2;
		private const Byte COMM_A_TYPE													= 3;
		private const Byte STORAGE_TYPE													= 4;
		private const Byte STORAGE_A_TYPE                                               = 5;

		#endregion
		
		#region Данные

		/// <summary>
		/// Set to true at the start of FillFields and back to false at its end, so it is true
		/// exactly while the panels are being filled from stored data rather than edited by the
		/// user.
		/// </summary>
		private Boolean LoadSetting;
		private Boolean LoadList;
		public Boolean CreateProgress;

		public static ucNetwork ThisObj;

		/// <summary>
		/// -1 fails the range checks in every Fill method, so a control that has never been filled
		/// shows no panel.
		/// </summary>
		private Int32 ObjIdx															= -1;
		/// <summary>
		/// Filled field by field from cGroup.Network.Objects[ObjIdx] in FillObjectSetting.
		/// </summary>
		private cGroup.OBJECT ObjectDesc;

		/// <summary>
		/// Index into the Devices array of the object at ObjIdx; only FillDeviceSetting reads it,
		/// after ObjIdx itself has passed its range check.
		/// </summary>
		private Int32 DevIdx															= -1;
		private String DevModuleDesc													= "";
		private String DevVersionDesc													= "";
		/// <summary>
		/// Prefilled into the caption box of the new-device panel by FillNewDeviceSetting.
		/// </summary>
		private String DevCaption														= "";
		private cGroup.DEVICE DeviceDesc;

		/// <summary>
		/// Holds the SettType passed to FillFields; the switch there reads it after the assignment,
		/// and codes 11, 12 and 13 all reach the same FillSetting call.
		/// </summary>
		private Byte SettingType;

        /// <summary>
        /// Session timeout inputs built by InitDigitTextBox instead of the designer; they are used
        /// in place of tbSessionTimeOut and tbNewSessionTimeOut.
        /// </summary>
        private DigitTextBox dtbSessionTimeout;
        private DigitTextBox dtbNewSessionTimeOut;

		#endregion

		#region Элементы управления

		private IContainer components;
		private Panel pnlObject;
		private Panel pnlDevice;
		private GroupBox gbDeviceDesc;
		private GroupBox gbDeviceSetting;
		private Label lbDeviceIdentifier;
		private TextBox tbDeviceIdentifier;
		private NumericUpDown nudDeviceAddress;
		private Label lbDeviceAddress;
		private Label lbDeviceCaption;
		private TextBox tbDeviceCaption;
		private GroupBox gbObjectSetting;
		private NumericUpDown nudComputerAddress;
		private Label lbComputerAddress;
		private Label lbObjectIdentifier;
		private TextBox tbObjectIdentifier;
		private NumericUpDown nudObjectAddress;
		private Label lbObjectAddress;
		private Label lbObjectCaption;
		private TextBox tbObjectCaption;
		private Label lbSessionState;
		private Label lbExchangeState;
		private Label lbErrorDesc;
		private Panel pnlNewDevice;
		private GroupBox gbNewDevice;
		private Label lbNewDeviceIdentifier;
		private TextBox tbNewDeviceIdentifier;
		private NumericUpDown nudNewDeviceAddress;
		private Label lbNewDeviceAddress;
		private NumericUpDown nudNewDeviceCount;
		private Label lbNewDeviceCount;
		private NumericUpDown nudNewDeviceAddressStep;
		private Label lbNewDeviceAddressStep;
		private CheckBox chbIdentifierAddAddress;
		private GroupBox gbProgress;
		private Button btnStop;
		private ProgressBar pbProgress;
		private Panel pnlDirectory;
		private ColumnHeader chName;
		public ImageList imgDirectory32;
		public ImageList imgState;
		private ListView lvDirectory;
		private ContextMenuStrip cmDirectory;
		private ToolStripMenuItem itmNewItem;
		private ToolStripMenuItem itmDeleteItem;
		private ToolStripSeparator itmSeparator3;
		private ToolStripMenuItem itmRenameItem;
		private ToolStripSeparator itmSeparator4;
		private ToolStripMenuItem itmItemProperty;
		private ToolStripMenuItem itmUseItem;
		private ToolStripMenuItem itmUnUseItem;
		private ToolStripSeparator itmSeparator1;
		private ToolStripSeparator itmSeparator2;
		private ToolStripMenuItem itmActivateConnection;
		private ToolStripMenuItem itmDeActivateConnection;
		private ToolStrip tsDirectory;
		private ToolStripButton tsbDeleteItem;
		private ToolStripButton tsbItemProperty;
		private ToolStripButton tsbRenameItem;
		private ToolStripDropDownButton tsbNewItem;
		public ImageList imgDirectory16;
		private ColumnHeader chDescription;
		private ToolStripMenuItem itmCopyItem;
		private ToolStripButton tsbCopyItem;
		private ComboBox cbObjectCommChan;
		private ComboBox cbObjectStorage;
		private CheckBox chbSessionParam;
		private TextBox tbUserName;
		private TextBox tbUserPass;
		private TextBox tbSessionTimeOut;
		private Label lbUserName;
		private Label lbUserPass;
		private Label lbSessionTimeOut;
		private CheckBox chbNewSessionParam;
		private TextBox tbNewUserName;
		private TextBox tbNewUserPass;
		private TextBox tbNewSessionTimeOut;
		private Label lbNewUserName;
		private Label lbNewUserPass;
		private Label lbNewSessionTimeOut;
		private ComboBox cbDeviceStorage;
		private ComboBox cbDeviceCommChan;
		private ComboBox cbNewDeviceStorage;
		private ComboBox cbNewDeviceCommChan;
		private TextBox tbNewDeviceCaption;
		private Label lbNewDeviceCaption;
		private CheckBox chbDeviceStorage;
		private CheckBox chbDeviceCommChan;
		private CheckBox chbNewDeviceStorage;
		private CheckBox chbNewDeviceCommChan;
		private CheckBox chbObjectStorage;
		private CheckBox chbObjectCommChan;
		private CheckBox chbDeviceProtocol;
		private ComboBox cbDeviceProtocol;
		private CheckBox chbNewDeviceProtocol;
		private ComboBox cbNewDeviceProtocol;
		private Label lbSerialNumber;
		private ToolStripSeparator itmSeparator5;
		private ToolStripMenuItem itmGroup;
		private ToolStripMenuItem itmView;
		private ToolStripMenuItem itmTileIcon;
		private ToolStripMenuItem itmLargeIcon;
		private ToolStripMenuItem itmSmallIcon;
		private ToolStripMenuItem itmList;
		private ToolStripMenuItem itmReport;
		private ToolStripSeparator itmSeparator6;
		private Button B_ExchangeProtocol;
		private Button B_CommChannel;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem itmFind;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripTextBox Tstb_Find;
		private ToolStripButton Tsb_Find;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem Tsmi_Sort;
		private ToolStripMenuItem Tsmi_SortNone;
		private ToolStripMenuItem Tsmi_SortAscending;
		private ToolStripMenuItem Tsmi_SortDescending;

		#endregion
		
		#region Открытые методы

		/// <summary>Конструктор класса</summary>
		public ucNetwork()
		{
			// The static reference is assigned before InitializeComponent, so any code reached
			// during control construction already sees this instance; the finalizer clears it
			// only while it still refers to this instance.
			ThisObj = this;
			InitializeComponent();
			// Must follow InitializeComponent, because InitDigitTextBox reads the designer text
			// boxes' Location and Size and adds its boxes to group boxes that only exist after it.
			InitDigitTextBox();
		}

		~ucNetwork()
		{
			Interlocked.CompareExchange(ref ThisObj, null, this);
		}

		/// <summary>
		/// Инициализация полей ввода времени сессии на устройстве и в новом устройстве
		/// </summary>
		private void InitDigitTextBox()
		{
			// The device-panel box is added to gbDeviceSetting with TabIndex 12 and starts at
			// "100" until FillDeviceSetting writes the stored timeout into it.
			dtbSessionTimeout									= new DigitTextBox();
			dtbSessionTimeout.Anchor							= ((System.Windows.Forms.AnchorStyles)
																 (System.Windows.Forms.AnchorStyles.Top | 
																  System.Windows.Forms.AnchorStyles.Left | 
																  System.Windows.Forms.AnchorStyles.Right));
			dtbSessionTimeout.Font								= new System.Drawing.Font("Tahoma", 8.25F);
			dtbSessionTimeout.Location							= tbSessionTimeOut.Location; // where the form's scaling put the hidden box
			// MaxLength 8 caps the input at eight characters.
			dtbSessionTimeout.MaxLength							= 8;
			dtbSessionTimeout.Name								= "dtbSessionTimeout";
			dtbSessionTimeout.Size								= tbSessionTimeOut.Size;
			dtbSessionTimeout.TabIndex							= 12;
			dtbSessionTimeout.Text								= "100";
			// Both timeout boxes share the tbSessionTimeOut_* handlers.
			dtbSessionTimeout.Leave								+= new System.EventHandler(tbSessionTimeOut_Leave);
			dtbSessionTimeout.KeyUp								+= new System.Windows.Forms.KeyEventHandler(tbSessionTimeOut_KeyUp);
			dtbSessionTimeout.KeyPress							+= new System.Windows.Forms.KeyPressEventHandler(tbSessionTimeOut_KeyPress);
            dtbSessionTimeout.TextChanged                       += new EventHandler(tbSessionTimeOut_TextChanged);
			gbDeviceSetting.Controls.Add(dtbSessionTimeout);

			// The new-device box is built the same way but added to gbNewDevice with TabIndex 10.
			dtbNewSessionTimeOut								= new DigitTextBox();
			dtbNewSessionTimeOut.Anchor							= ((AnchorStyles)
																   (AnchorStyles.Top | 
																	AnchorStyles.Left | 
																	AnchorStyles.Right));
			dtbNewSessionTimeOut.Font							= new Font("Tahoma", 8.25F);
			dtbNewSessionTimeOut.Location						= tbNewSessionTimeOut.Location;
			dtbNewSessionTimeOut.MaxLength						= 8;
			dtbNewSessionTimeOut.Name							= "dtbNewSessionTimeOut";
			dtbNewSessionTimeOut.Size							= tbNewSessionTimeOut.Size;
			dtbNewSessionTimeOut.TabIndex						= 10;
			dtbNewSessionTimeOut.Text							= "100";
			dtbNewSessionTimeOut.Leave							+= new EventHandler(tbSessionTimeOut_Leave);
			dtbNewSessionTimeOut.KeyPress						+= new KeyPressEventHandler(tbSessionTimeOut_KeyPress);
            dtbNewSessionTimeOut.TextChanged                    += new EventHandler(tbSessionTimeOut_TextChanged);
			// Here the tbSessionTimeOut_KeyUp handler is attached to KeyDown, so for this box it
			// runs when the key goes down, while for dtbSessionTimeout it runs on KeyUp.
			dtbNewSessionTimeOut.KeyDown						+= new KeyEventHandler(tbSessionTimeOut_KeyUp);
			gbNewDevice.Controls.Add(dtbNewSessionTimeOut);
		}

		/// <summary>метод отображает выбранную панель с элементами управления</summary>
		public void FillFields (Byte SettType, Int32 ObjectIndex, Int32 DeviceIndex, String DeviceModuleDesc, String DeviceVersionDesc, String DeviceCaption)
		{
			// All arguments are stored in fields before any panel is filled, because the Fill
			// methods take their indexes and the new-device caption from these fields rather than
			// from parameters.
			LoadSetting							= true;
			SettingType							= SettType;
			ObjIdx								= ObjectIndex;
			DevIdx								= DeviceIndex;
			DevModuleDesc						= DeviceModuleDesc;
			DevVersionDesc						= DeviceVersionDesc;
			DevCaption							= DeviceCaption;

			// All four panels are hidden first. If SettType is not 8–13, or the chosen Fill method
			// returns false because an index is out of range, the control ends with no panel
			// visible.
			pnlObject.Visible					= false;
			pnlDevice.Visible					= false;
			pnlNewDevice.Visible				= false;
			pnlDirectory.Visible				= false;

			// Example: SettType 9 with ObjectIndex 2 and DeviceIndex 5 shows pnlDevice only if
			// object 2 exists and has at least six devices.
			switch (SettingType)
			{
				// параметры объекта
				case 8								: 
					if (FillObjectSetting())
					{
						// Docking with Fill is set each time before showing, so the single visible
						// panel takes the whole client area.
						pnlObject.Dock				= DockStyle.Fill;
						pnlObject.Visible			= true;
					}
					break;

				// параметры устройства
				case 9								: 
					if (FillDeviceSetting())
					{
						pnlDevice.Dock				= DockStyle.Fill;
						pnlDevice.Visible			= true;
					}
					break;

				// параметры создаваемых устройств
				case 10								: 
					if (FillNewDeviceSetting())
					{
						pnlNewDevice.Dock			= DockStyle.Fill;
						pnlNewDevice.Visible		= true;
					}
					break;

				// настройка параметров сетевых модулей
				case 11								:
				case 12								:
				case 13								:
					if (FillSetting())
					{
						pnlDirectory.Dock			= DockStyle.Fill;
						pnlDirectory.Visible		= true;
					}
					break;
			}
			// Reset only after the chosen panel is filled and shown; it is not reset if a Fill
			// method throws.
			LoadSetting							= false;
		}

		#endregion

		/// <summary>метод заполняет выбранную панель для указанного объекта данными реквезитов</summary>
		private Boolean FillObjectSetting ()
		{
			// An index of -1, or one equal to or past the end of Objects, returns false without
			// touching any control.
			if ((ObjIdx >= 0) && (ObjIdx < cGroup.Network.Objects.Length))
			{
				// заполняем описатель объекта
				ObjectDesc.Caption						= cGroup.Network.Objects[ObjIdx].Caption;
				ObjectDesc.Address						= cGroup.Network.Objects[ObjIdx].Address;
				ObjectDesc.Identifier					= cGroup.Network.Objects[ObjIdx].Identifier;
				ObjectDesc.ComputerAddress				= cGroup.Network.Objects[ObjIdx].ComputerAddress;
				ObjectDesc.CommChanID					= cGroup.Network.Objects[ObjIdx].CommChanID;
				ObjectDesc.StorageID					= cGroup.Network.Objects[ObjIdx].StorageID;

				// заполняем поля ввода на форме
                tbObjectCaption.Text = ObjectDesc.Caption;
                // NumericUpDown.Value throws ArgumentOutOfRangeException if the stored address
                // lies outside the control's Minimum–Maximum range, so stored addresses must fit
                // the designer limits.
                nudObjectAddress.Value = ObjectDesc.Address;
                tbObjectIdentifier.Text = ObjectDesc.Identifier;
                nudComputerAddress.Value = ObjectDesc.ComputerAddress;

				// заполняем выпадающие списки
				cbObjectCommChan.Items.Clear();
				for (Int32 i = 0; i < cGroup.Network.CommChan.Length; i ++)
				{
					cbObjectCommChan.Items.Add(cGroup.Network.CommChan[i].Caption);
				}
				cbObjectStorage.Items.Clear();
				for (Int32 i = 0; i < cGroup.Network.Storage.Length; i ++)
				{
					cbObjectStorage.Items.Add(cGroup.Network.Storage[i].Caption);
				}

                // заполняем переключатели и выбираем значения в выпадающих списках
				Int32 TempIndex							= cGroup.GetModuleIndexByID(cGroup.Network.CommChan, ObjectDesc.CommChanID);
				cbObjectCommChan.SelectedIndex			= TempIndex;
				chbObjectCommChan.Checked				= (TempIndex >= 0);
				// The click handler is called directly with the checkbox as sender and null event
				// args, so the same handler logic also runs after Checked is set in code.
				chbSessionParam_Click(chbObjectCommChan, null);

				TempIndex								= cGroup.GetModuleIndexByID(cGroup.Network.Storage, ObjectDesc.StorageID);
				cbObjectStorage.SelectedIndex			= TempIndex;
				chbObjectStorage.Checked				= (TempIndex >= 0);
				chbSessionParam_Click(chbObjectStorage, null);

				// заполняем подписи на форме
				gbObjectSetting.Text					= cConst.NETWORK_OBJECT_SETTING_CAP;
				// Captions come from cConst on each fill rather than from the designer.
				lbObjectCaption.Text					= cConst.NETWORK_OBJECT_NAME_CAP;
				lbObjectAddress.Text					= cConst.NETWORK_OBJECT_ADDRESS_CAP;
				lbObjectIdentifier.Text					= cConst.NETWORK_OBJECT_IDENT_CAP;
				lbComputerAddress.Text					= cConst.NETWORK_COMP_ADDRESS_CAP;
				chbObjectCommChan.Text					= cConst.COMM_TYPE_CAP;
				chbObjectStorage.Text					= cConst.STORAGE_TYPE_CAP;

				return true;
			} 
			else return false;
		}

		/// <summary>метод заполняет выбранную панель для указанного устройства данными реквезитов</summary>
		private Boolean FillDeviceSetting ()
		{
			// Both indexes are checked in order, ObjIdx first, because the Devices array being
			// measured belongs to the object at ObjIdx. Either failure returns false.
			if ((ObjIdx >= 0) && (ObjIdx < cGroup.Network.Objects.Length))
			{
				if ((DevIdx >= 0) && (DevIdx < cGroup.Network.Objects[ObjIdx].Devices.Length))
				{
					// заполняем описатель устройства
					DeviceDesc.UniqueKey				= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].UniqueKey;
					DeviceDesc.ModuleDesc				= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].ModuleDesc;
					DeviceDesc.VersionDesc				= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].VersionDesc;
					DeviceDesc.Caption					= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].Caption;
					DeviceDesc.ExchangeState			= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].ExchangeState;
					DeviceDesc.Checked					= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].Checked;
					DeviceDesc.Address					= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].Address;
					DeviceDesc.Identifier				= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].Identifier;
					DeviceDesc.SerialNumber				= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].SerialNumber;
					DeviceDesc.SessionState				= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].SessionState;
					DeviceDesc.ErrorDescription			= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].ErrorDescription;
					DeviceDesc.UseSessionParam			= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].UseSessionParam;
					DeviceDesc.UserName					= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].UserName;
					DeviceDesc.UserPass					= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].UserPass;
					DeviceDesc.SessionTimeOut			= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].SessionTimeOut;
					DeviceDesc.ProtocolID				= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].ProtocolID;
					DeviceDesc.CommChanID				= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].CommChanID;
					DeviceDesc.StorageID				= cGroup.Network.Objects[ObjIdx].Devices[DevIdx].StorageID;

					// заполняем выпадающие списки
					cbDeviceProtocol.Items.Clear();
					for (Int32 i = 0; i < cGroup.Network.Protocol.Length; i ++)
					{
						cbDeviceProtocol.Items.Add(cGroup.Network.Protocol[i].Caption);
					}
					cbDeviceCommChan.Items.Clear();
					for (Int32 i = 0; i < cGroup.Network.CommChan.Length; i ++)
					{
						cbDeviceCommChan.Items.Add(cGroup.Network.CommChan[i].Caption);
					}
					cbDeviceStorage.Items.Clear();
					for (Int32 i = 0; i < cGroup.Network.Storage.Length; i ++)
					{
						cbDeviceStorage.Items.Add(cGroup.Network.Storage[i].Caption);
					}

					// заполняем элементы управления на форме
					tbDeviceCaption.Text				= DeviceDesc.Caption;
					// Same range rule as for the object address: the stored device address must
					// lie within nudDeviceAddress's Minimum and Maximum.
					nudDeviceAddress.Value				= DeviceDesc.Address;
					tbDeviceIdentifier.Text				= DeviceDesc.Identifier;

					// заполняем переключатели и выбираем значения в выпадающих списках
					Int32 TempIndex						= cGroup.GetModuleIndexByID(cGroup.Network.Protocol, DeviceDesc.ProtocolID);
					cbDeviceProtocol.SelectedIndex		= TempIndex;
					chbDeviceProtocol.Checked			= (TempIndex >= 0);
					chbSessionParam_Click(chbDeviceProtocol, null);

					TempIndex							= cGroup.GetModuleIndexByID(cGroup.Network.CommChan, DeviceDesc.CommChanID);
					cbDeviceCommChan.SelectedIndex		= TempIndex;
					chbDeviceCommChan.Checked			= (TempIndex >= 0);
					chbSessionParam_Click(chbDeviceCommChan, null);

					TempIndex							= cGroup.GetModuleIndexByID(cGroup.Network.Storage, DeviceDesc.StorageID);
					cbDeviceStorage.SelectedIndex		= TempIndex;
					chbDeviceStorage.Checked			= (TempIndex >= 0);
					chbSessionParam_Click(chbDeviceStorage, null);

					// заполняем элемнты управления для переметров сессии протокола
					chbSessionParam.Checked				= DeviceDesc.UseSessionParam;
					tbUserName.Text						= DeviceDesc.UserName;
					tbUserPass.Text						= DeviceDesc.UserPass;
					// The numeric timeout is shown as text in the DigitTextBox; for example a
					// stored 300 appears as "300".
					dtbSessionTimeout.Text				= Convert.ToString(DeviceDesc.SessionTimeOut);
					chbSessionParam_Click(chbSessionParam, null);

					// заполняем подписи на форме
					gbDeviceSetting.Text				= cConst.NETWORK_DEVICE_SETTING_CAP;
					gbDeviceDesc.Text					= cConst.NETWORK_DEVICE_INFO_CAP;
					lbDeviceCaption.Text				= cConst.NETWORK_DEVICE_NAME_CAP;
					lbDeviceAddress.Text				= cConst.NETWORK_DEVICE_ADDRESS_CAP;
					lbDeviceIdentifier.Text				= cConst.NETWORK_DEVICE_IDENT_CAP;
					chbDeviceProtocol.Text				= cConst.PROTOCOL_TYPE_CAP;
					chbDeviceCommChan.Text				= cConst.COMM_TYPE_CAP;
					chbDeviceStorage.Text				= cConst.STORAGE_TYPE_CAP;
					chbSessionParam.Text				= cConst.NETWORK_SESSION_PARAM_CAP;
					lbUserName.Text						= cConst.USER_NAME_CAP;
					lbUserPass.Text						= cConst.USER_PASS_CAP;
					lbSessionTimeOut.Text				= cConst.SESS_TIMEOUT_CAP;
					// The serial number is appended to the caption, giving text of the form
					// caption + ": " + serial.
					lbSerialNumber.Text					= cConst.NETWORK_DEVICE_SERIAL_CAP + ": " + DeviceDesc.SerialNumber;

					// отображаем текущее состояние сессии
					lbSessionState.Text					= cConst.NETWORK_DEVICE_SESSION_STATE_CAP + ": ";
					// Only states 0 and 1 add a word; any other value leaves the label with the
					// caption and ": " only.
					switch (cGroup.Network.Objects[ObjIdx].Devices[DevIdx].SessionState)
					{
						case 0	: lbSessionState.Text	+= cConst.NETWORK_SESSION_CLOSE_CAP; break;
						case 1	: lbSessionState.Text	+= cConst.NETWORK_SESSION_OPEN_CAP; break;
					}

					// отображаем текущее состояние соединения с устройством
					lbExchangeState.Text				= cConst.NETWORK_DEVICE_EXCHANGE_STATE_CAP + ": ";
					// Exchange states 0 to 3 each map to their own caption; other values leave
					// just the prefix.
					switch (cGroup.Network.Objects[ObjIdx].Devices[DevIdx].ExchangeState)
					{
						case 0	: lbExchangeState.Text	+= cConst.NETWORK_NO_DEVICE_CAP; break;
						case 1	: lbExchangeState.Text	+= cConst.NETWORK_IS_DEVICE_CAP; break;
						case 2	: lbExchangeState.Text	+= cConst.NETWORK_DEV_EXCHANGE_CAP; break;
						case 3	: lbExchangeState.Text	+= cConst.NETWORK_DEV_EXCHANGE_ERR_CAP; break;
					}

					// отображаем описание последнего сеанса связи с устройством
					if (cGroup.Network.Objects[ObjIdx].Devices[DevIdx].ErrorDescription == "")
					{
						lbErrorDesc.Text				= cConst.NETWORK_DEVICE_EXCHANGE_RESULT_CAP + ": " + cConst.NO_DT_STR;
					}
					else
					{
						lbErrorDesc.Text				= cConst.NETWORK_DEVICE_EXCHANGE_RESULT_CAP + ": " + cGroup.Network.Objects[ObjIdx].Devices[DevIdx].ErrorDescription;
					}
                    //Добавление ToolTip для кнопки B_ExchangeProtocol
                    ToolTip B_ExchangeProtocolTip   = new ToolTip();
                    B_ExchangeProtocolTip.SetToolTip(B_ExchangeProtocol, cConst.SETTING_CAP);

                    //Добавление ToolTip для кнопки B_CommChannel
                    ToolTip B_CommChannelTip        = new ToolTip();
                    B_CommChannelTip.SetToolTip(B_CommChannel, cConst.SETTING_CAP);

					return true;
				}
				else return false;
			}
			else return false;
		}

		/// <summary>метод заполняет выбранную панель для указанного объекта данными реквезитов для создаваемого устройства</summary>
		private Boolean FillNewDeviceSetting ()
		{
			// Only the object index is checked here; DevIdx is not used because the panel
			// describes devices that do not exist yet.
			if ((ObjIdx >= 0) && (ObjIdx < cGroup.Network.Objects.Length))
			{
				// заполняем подписи на форме
				gbNewDevice.Text				= cConst.NETWORK_NEW_DEVICES_PARAMETERS_CAP;
				lbNewDeviceCaption.Text			= cConst.NETWORK_DEVICE_NAME_CAP;
				lbNewDeviceAddress.Text			= cConst.NETWORK_NEW_DEVICES_ADDRESS_CAP;
				lbNewDeviceIdentifier.Text		= cConst.NETWORK_NEW_DEVICES_IDENT_CAP;
				chbNewDeviceProtocol.Text		= cConst.PROTOCOL_TYPE_CAP;
				chbNewDeviceCommChan.Text		= cConst.COMM_TYPE_CAP;
				chbNewDeviceStorage.Text		= cConst.STORAGE_TYPE_CAP;
				chbNewSessionParam.Text			= cConst.NETWORK_SESSION_PARAM_CAP;
				lbNewUserName.Text				= cConst.USER_NAME_CAP;
				lbNewUserPass.Text				= cConst.USER_PASS_CAP;
				lbNewSessionTimeOut.Text		= cConst.SESS_TIMEOUT_CAP;
				lbNewDeviceCount.Text			= cConst.NETWORK_NEW_DEVICES_COUNT_CAP;
				lbNewDeviceAddressStep.Text		= cConst.NETWORK_NEW_DEVICES_ADDRESS_STEP_CAP;
				chbIdentifierAddAddress.Text	= cConst.NETWORK_NEW_DEVICES_ADD_IDENT_ADDR_CAP;
				gbProgress.Text					= cConst.NETWORK_NEW_DEVICES_CREATE_PROCESS_CAP;
				btnStop.Text					= cConst.STOP_CAP;

				// Runs the session checkbox handler against whatever state chbNewSessionParam
				// currently has, since this method does not set that checkbox.
				chbSessionParam_Click(chbNewSessionParam, null);
				// The caption passed into FillFields as DeviceCaption is offered as the starting
				// name for the new devices.
				tbNewDeviceCaption.Text			= DevCaption;

				// заполняем выпадающие списки
				cbNewDeviceProtocol.Items.Clear();
				for (Int32 i = 0; i < cGroup.Network.Protocol.Length; i ++)
				{
					cbNewDeviceProtocol.Items.Add (cGroup.Network.Protocol[i].Caption);
				}
				cbNewDeviceCommChan.Items.Clear();
				for (Int32 i = 0; i < cGroup.Network.CommChan.Length; i ++)
				{
					cbNewDeviceCommChan.Items.Add (cGroup.Network.CommChan[i].Caption);
				}
				cbNewDeviceStorage.Items.Clear();
				for (Int32 i = 0; i < cGroup.Network.Storage.Length; i ++)
				{
					cbNewDeviceStorage.Items.Add (cGroup.Network.Storage[i].Caption);
				}

				// выбираем значения в выпадающих списках и заполняем переключатели
				chbNewDeviceProtocol.Checked	= false;
				chbSessionParam_Click(chbNewDeviceProtocol, null);

				chbNewDeviceCommChan.Checked	= false;
				chbSessionParam_Click(chbNewDeviceCommChan, null);

				chbNewDeviceStorage.Checked	= false;
				chbSessionParam_Click(chbNewDeviceStorage, null);

				// The parameter group is shown and the progress group hidden and moved to the top,
				// resetting the panel to its input state on each fill.
				gbNewDevice.Visible				= true;
				gbProgress.Visible				= false;
				gbProgress.Top					= 0;
				return true;
			} 
			else return false;
		}
	}
}
