using System.Collections.ObjectModel;
using AdminTools.DataModels;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels;

/// <summary>The network panel: the tree of net objects and devices, and the search above it.</summary>
public partial class NetPanelViewModel : ViewModelBase
{
    public NetTreeViewModel Tree { get; } = new();

    [ObservableProperty] private SearchVm? _Search;
}

/// <summary>The items of the network tree and the one selected.</summary>
public partial class NetTreeViewModel : ObservableObject
{
    public ObservableCollection<NetItemViewModel> Items { get; } = new();

    [ObservableProperty] private NetItemViewModel? _SelectedItem;
}

/// <summary>An item of the network tree and the items below it.</summary>
public partial class NetItemViewModel : ViewModelBase
{
    public ObservableCollection<NetItemViewModel> Children { get; } = new();

    [ObservableProperty] private bool _IsExpanded;
    [ObservableProperty] private bool _IsVisible = true;
}

/// <summary>A net object or a device in the network tree.</summary>
public class NetNodeViewModel(DmNetNode node) : NetItemViewModel
{
    public DmNetNode Node { get; } = node;

    public string Caption => Node.Caption;

    public DmNetNodeTypes NodeType => Node.Type;

    public Oblatia.AdminTools.DataModel.AtNetDevice? Device => Node.AtNetDeviceObj;

    /// <summary>The icon of the node's operations menu.</summary>
    public Avalonia.Svg.Skia.SvgSource? OperationsIconPath { get; } = Main.SvgImageGet("MoreHorizontal", "Operations");
}
