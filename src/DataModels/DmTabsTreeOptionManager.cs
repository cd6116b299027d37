using AdminTools.ViewModels;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.DataModels;

/// <summary>Fills the options of the device tabs tree for the selected device.</summary>
public static class DmTabsTreeOptionManager
{
    private static DeviceTabsTreeVm? _vm;

    public static void Init(DeviceTabsTreeVm vm) => _vm = vm;

    /// <summary>Each top-level tab of the device gives one option, on when the tab is visible.</summary>
    public static void TabsTreeOptionsGet(AtNetDevice? device)
    {
        if (_vm == null)
            return;
        _vm.SettingsOps.Clear();
        if (device == null)
            return;
        foreach (var node in device.TreeNodes)
            _vm.SettingsOps.Add(new DmTabsTreeOption { Caption = node.Caption, IsChecked = node.Visible });
    }
}
