/*
 * Supplies one shared placeholder device whose configuration and reload methods do nothing and
 * whose channel getter returns null, while Data still holds a device version built over a new
 * library.
 */
using System.Globalization;
using Oblatia.AdminTools.DataModel;
namespace AdminTools.DataModels;
public class AtLibraryDeviceEmpty:AtLibraryDevice, AtLibrary
{
	public static readonly AtLibraryDevice Empty=new AtLibraryDeviceEmpty();	
	public DeviceData Data{ get; set; }
	/// <summary>
	/// Private, so Empty is the only instance.
	/// </summary>
	AtLibraryDeviceEmpty(){
		var atNetLib=new DeviceVersion(new DeviceLibraryFs()){ RequiredSessionSettings=  SessionRequiredSettings.All};
		Data=new DeviceData(atNetLib);
	}
	public void LanguageSet(CultureInfo culture){ return; }
	public void SetCommChannel(){ return; }
	public void SetExchangeProtocol(){ return; }
	public void SetStore(IKeyValueStore keyValueStore){ return; }
	public AtNetCommChannel GetAtLibraryCommChannel(){ return null; }
	public void Reload(){ return; }
}
