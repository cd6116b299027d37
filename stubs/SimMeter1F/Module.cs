// Stand-in for the maker's device-type module of single-phase meters (not available): the device type's
// description and its simulated meters, driven by the program through cSetting.
namespace SimMeter1F
{
    public class AdminToolsModule : SimKit.DeviceModule
    {
        public AdminToolsModule() : base("SimMeter1F", typeof(AdminToolsModule).Assembly.GetManifestResourceStream("Description.xml")) { }
    }
}
