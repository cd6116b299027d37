using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.DataModels;

/// <summary>
/// A node of the network panels: a net object, a device, a group of devices or an "add" item.
/// </summary>
public partial class DmNetNode : ObservableObject
{
    [ObservableProperty] private AtNetDevice? _AtNetDeviceObj;
    [ObservableProperty] private AtNetObject? _AtNetObjectObj;
    [ObservableProperty] private bool _IsGroupNode;
    [ObservableProperty] private string _Caption = "";
    [ObservableProperty] private DmNetNodeTypes _Type;
    [ObservableProperty] private DeviceTypeGroups _DeviceTypeGroup;

    public ObservableCollection<DmNetNode> SubNodes { get; } = new();

    /// <summary>The manager of the panel this node stands in; it is told when the node is opened.</summary>
    public DmNetNodesManager? Manager { get; set; }

    public string Name => Caption;

    partial void OnCaptionChanged(string value) => OnPropertyChanged(nameof(Name));

    /// <summary>A click on a node selects it in its panel.</summary>
    public void PanelNodeClickProc()
    {
        if (Manager != null)
            Manager.SelectedNode = this;
    }

    /// <summary>Opening a node selects it in its panel.</summary>
    public void PanelNodeDoubleClickProc()
    {
        if (Manager == null)
            return;
        if (Type == DmNetNodeTypes.DeviceModeDevice)
            Manager.DeviceModeSelectedDevice = this;
        else
            Manager.SelectedNode = this;
    }
}
