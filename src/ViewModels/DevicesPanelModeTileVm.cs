/*
 * Tile display mode of the devices panel, adding nothing to the shared base.
 */
using AdminTools.DataModels;

namespace AdminTools.ViewModels;

public partial class DevicesPanelModeTileVm : DevicesPanelShowTypeVm
{
    public DevicesPanelModeTileVm(DmNetNodesManager deviceModeManagerObj) : base(deviceModeManagerObj)
    {
    }
}
