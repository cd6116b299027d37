/*
 * View model of the devices panel. It picks the display-mode view model chosen through ShowModeVm
 * and keeps the panel caption set to the name of the manager's current device type group. The
 * caption is refreshed when the language changes and when the group changes.
 */
using AdminTools.Common;
using AdminTools.Common.Core;
using AdminTools.DataModels;
using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels;

public partial class DevicesPanelVm : ViewModelBase
{
    public DmNetNodesManager DeviceModeManagerObj { get; }
    [ObservableProperty] private DevicesPanelShowTypeVm _PanelShowTypeVmObj;
    public ShowModeVm ShowModeVmOj { get; }
    [ObservableProperty] private string _DevicesPanelCaption = "";

    public DevicesPanelVm(AtTabContext context, DmNetNodesManager deviceModeManagerObj)
    {
        DeviceModeManagerObj = deviceModeManagerObj;
        // ShowTypeChanged is passed as the callback that runs when the user picks a display mode.
        // The string key and the context go to ShowModeVm.
        ShowModeVmOj = new ShowModeVm(ShowTypeChanged, "DevicesPanel_ShowMode", context);

        Main.LangString(() =>
        {
            DevicesPanelCaption = DeviceTypeGroupsDesc.NameGet(DeviceModeManagerObj.DeviceModeDeviceTypeGroup);
        });

        DeviceModeManagerObj.DeviceModeDeviceTypeGroupChanged += (newVal) =>
        {
            DevicesPanelCaption = DeviceTypeGroupsDesc.NameGet(newVal);
        };
    }

    public void ShowTypeChanged(DirectoryShowTypes showType)
    {
        // The old mode is disposed before it is replaced, so a table view model stops listening to
        // manager events once it is gone.
        PanelShowTypeVmObj?.Dispose();

        switch (showType)
        {
            case DirectoryShowTypes.Mode:
                PanelShowTypeVmObj = new DevicesPanelModeTileVm(DeviceModeManagerObj);
                break;
            case DirectoryShowTypes.Table:
                PanelShowTypeVmObj = new DevicesPanelModeTableVm(DeviceModeManagerObj);
                break;
        }
    }
}
