using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AdminTools
{
	/// <summary>
	/// Page of a device type (section 8): its identification as the device reported it, its
	/// versions, photo and specification. The main form rebuilds and opens the version tree
	/// through the two delegates.
	/// </summary>
	public partial class ucDevice : UserControl
	{
		public delegate void fFillVersionTree(string deviceName);
		public delegate void fSelectActiveVersion();
		public fFillVersionTree FillVersionTree;
		public fSelectActiveVersion SelectActiveVersion;

		// The device shown, in cGroup.Network.
		int ObjectIndex = -1;
		int DeviceIndex = -1;

		//Конструктор
		public ucDevice()
		{
			InitializeComponent();
			lvDevice.VisibleChanged += ucDataViewer.ShowHeader;
		}

		//Заполнить поля
		public void FillFields(int ObjectIndex, int DeviceIndex)
		{
			this.ObjectIndex = ObjectIndex;
			this.DeviceIndex = DeviceIndex;
			// The function tree shows the pages of the active version.
			if (FillVersionTree != null) FillVersionTree("");
			FillInfo(cGroup.ActiveModule.ModuleIdx, cGroup.ActiveModule.VersionIdx);
		}

		/// <summary>
		/// Called when the device's state changes: an exchange may have identified another
		/// version, which then becomes active and gets its function tree.
		/// </summary>
		public void FillInfoFromDevice(int ModuleIdx, int VersionIdx)
		{
			int DeviceVersionIdx = cGroup.GetDeviceVersionIdx(ModuleIdx, ObjectIndex, DeviceIndex);
			if (DeviceVersionIdx != VersionIdx)
			{
				cGroup.ActiveModule.VersionIdx = DeviceVersionIdx;
				if (FillVersionTree != null) FillVersionTree("");
			}
			FillInfo(ModuleIdx, DeviceVersionIdx);
		}

		void FillInfo(int ModuleIdx, int VersionIdx)
		{
			chParam.Text = cConst.PARAM_CAP;
			chValue.Text = cConst.VALUE_CAP;

			lvDevice.Visible = false;
			lvDevice.Items.Clear();
			tbSpecification.Text = "";
			if (pbPhoto.Image != null)
			{
				pbPhoto.Image.Dispose();
				pbPhoto.Image = null;
			}
			if (cSetting.DeviceDllList == null || ModuleIdx < 0 || ModuleIdx >= cSetting.DeviceDllList.Length)
			{
				lvDevice.Visible = true;
				return;
			}
			cSetting.DEVICE_DLL_DESC Dll = cSetting.DeviceDllList[ModuleIdx];

			AddRow(cConst.DEVICE_TYPE_CAP, Dll.DevCaption);
			AddRow(cConst.SCOP, Dll.ScopDescription);
			if (ObjectIndex >= 0 && ObjectIndex < cGroup.Network.Objects.Length && DeviceIndex >= 0 && DeviceIndex < cGroup.Network.Objects[ObjectIndex].Devices.Length)
			{
				cGroup.DEVICE Device = cGroup.Network.Objects[ObjectIndex].Devices[DeviceIndex];
				AddRow(cConst.VERSION_CAP, Device.VersionDesc);
				AddRow(cConst.NETWORK_DEVICE_SERIAL_CAP, Device.SerialNumber);
				AddRow(cConst.NETWORK_DEVICE_ADDRESS_CAP, Device.Address.ToString());
				AddRow(cConst.NETWORK_DEVICE_IDENT_CAP, Device.Identifier);
				// States outside the listed cases are shown empty, as in the device properties.
				string Text = "";
				switch (Device.SessionState)
				{
					case 0: Text = cConst.NETWORK_SESSION_CLOSE_CAP; break;
					case 1: Text = cConst.NETWORK_SESSION_OPEN_CAP; break;
				}
				AddRow(cConst.NETWORK_DEVICE_SESSION_STATE_CAP, Text);
				Text = "";
				switch (Device.ExchangeState)
				{
					case 0: Text = cConst.NETWORK_NO_DEVICE_CAP; break;
					case 1: Text = cConst.NETWORK_IS_DEVICE_CAP; break;
					case 2: Text = cConst.NETWORK_DEV_EXCHANGE_CAP; break;
					case 3: Text = cConst.NETWORK_DEV_EXCHANGE_ERR_CAP; break;
				}
				AddRow(cConst.NETWORK_DEVICE_EXCHANGE_STATE_CAP, Text);
				AddRow(cConst.NETWORK_DEVICE_EXCHANGE_RESULT_CAP, string.IsNullOrEmpty(Device.ErrorDescription) ? cConst.NO_DT_STR : Device.ErrorDescription);
			}

			// One row per version; the active one is bold, and a double click opens its pages.
			if (Dll.Device != null)
				for (int i = 0; i < Dll.Device.Length; i++)
				{
					AddRow(i == 0 ? cConst.SUPPORTED_VERSIONS : "", Dll.Device[i].Caption + " (" + Dll.Device[i].Desc + ")");
					if (i == VersionIdx) lvDevice.Items[lvDevice.Items.Count - 1].Font = new Font(lvDevice.Font, FontStyle.Bold);
				}
			ucDataViewer.ResizeColumnHeaders(this, lvDevice);

			string FileName = cMain.DEVICE_PHOTO_FOLDER + Dll.ModuleName + cConst.DEVICE_PHOTO_FILE_EXT;
			if (File.Exists(FileName))
			{
				// The photo is copied so that its file is not kept open.
				try
				{
					using (Image Img = Image.FromFile(FileName)) pbPhoto.Image = new Bitmap(Img);
				}
				catch
				{
					pbPhoto.Image = null;
				}
			}
			if (fMain.ThisObj != null && fMain.ThisObj.DeviceSpecification != null && ModuleIdx < fMain.ThisObj.DeviceSpecification.Length)
				tbSpecification.Text = fMain.ThisObj.DeviceSpecification[ModuleIdx];
		}

		void AddRow(string Caption, string Value)
		{
			ListViewItem Lvi = new ListViewItem(Caption);
			Lvi.SubItems.Add(Value ?? "");
			lvDevice.Items.Add(Lvi);
		}

		void lvDevice_DoubleClick(object sender, EventArgs e)
		{
			if (SelectActiveVersion != null) SelectActiveVersion();
		}
	}
}
