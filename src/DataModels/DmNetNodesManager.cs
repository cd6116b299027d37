using System;
using System.Collections.ObjectModel;
using AdminTools.Common.Selection;
using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.DataModels;

/// <summary>
/// Keeps the nodes of the network panels and what is selected in them; the panels listen to its
/// events.
/// </summary>
public partial class DmNetNodesManager : ObservableObject
{
    public event Action<DeviceTypeGroups>? DeviceModeDeviceTypeGroupChanged;
    public event Action<DmNetNode>? DeviceModeSelectedDeviceChanged;
    public event Action? DeviceTypeVersionChanged;

    public ObservableCollection<DmNetNode> DeviceModeGroups { get; } = new();

    [ObservableProperty] private DmNetNode? _DeviceModeSelectedDevice;
    [ObservableProperty] private DeviceTypeGroups _DeviceModeDeviceTypeGroup;
    [ObservableProperty] private DmNetNode? _SelectedNode;
    [ObservableProperty] private DmNetNode? _DeviceModeNode;

    partial void OnDeviceModeSelectedDeviceChanged(DmNetNode? value)
    {
        if (value != null)
            DeviceModeSelectedDeviceChanged?.Invoke(value);
    }

    partial void OnDeviceModeDeviceTypeGroupChanged(DeviceTypeGroups value) => DeviceModeDeviceTypeGroupChanged?.Invoke(value);

    /// <summary>Tells the panels that a device's type or version changed.</summary>
    public void DeviceTypeVersionChangedRaise() => DeviceTypeVersionChanged?.Invoke();

    /// <summary>The element selected in a panel becomes the selected node.</summary>
    public void PanelElemSelectedChanged(DmNetNodeSelectedElems selected) => SelectedNode = selected.SelectedElemGet();

    /// <summary>The selected net object keeps the way its devices are shown.</summary>
    public void SelectedGroupShowTypeSet(DirectoryShowTypes showType)
    {
        if (SelectedNode?.AtNetObjectObj is { } netObject)
            netObject.ShowType = showType;
    }
}
