// Stand-in for the maker's device-type module of three-phase meters (not available): the device type's
// description and its simulated meters, driven by the program through cSetting.
namespace SimMeter3F
{
    public class AdminToolsModule : SimKit.DeviceModule
    {
        public AdminToolsModule() : base("SimMeter3F", typeof(AdminToolsModule).Assembly.GetManifestResourceStream("Description.xml")) { }
    }
}
