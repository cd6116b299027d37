/*
 * Wraps a network device for view binding, caching its library object and a panel image bitmap
 * loaded once at construction.
 */
using Avalonia.Media.Imaging;
using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.DataModel;
namespace AdminTools.DataModels;
public class DmDeviceLibFs:ObservableObject
{
	public DeviceLibraryFs DeviceLibraryFsObj{ get; set; }
	public AtNetDevice AtNetDeviceObj{ get; set; }
	public Bitmap PanelDevicesImageVisual{ get; set; }
	public DmDeviceLibFs(AtNetDevice netDev)
	{
		DeviceLibraryFsObj=netDev.Data.DeviceVersionObj.DeviceLibrary;
		AtNetDeviceObj=netDev;
		// Loaded once here; it does not follow later changes to PanelDevicesImage.
		PanelDevicesImageVisual=Main.ImageGet(DeviceLibraryFsObj.PanelDevicesImage);
		return;
	}
}
