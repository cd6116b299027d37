using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using AdminTools.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.DataModels;

/// <summary>
/// What a window shows of the selected device in its tabs tree: the device's tree (kept by the
/// tabs tree view model), the actions offered for the device and its exchange state.
/// </summary>
public partial class DmMainWindow : ObservableObject
{
    private readonly DeviceTabsTreeVm _tree;

    public DmMainWindow(DeviceTabsTreeVm tree)
    {
        _tree = tree;
        _tree.PropertyChanged += OnTreePropertyChanged;
    }

    public string Name => _tree.CaptionTop;

    public ObservableCollection<DmNode> TreeViewBindingItems => _tree.DeviceNodes;

    public DmNode? SelectedTreeViewItem
    {
        get => _tree.SelectedNode;
        set => _tree.SelectedNode = value;
    }

    public bool IsOpen => _tree.IsExpanded;

    /// <summary>Opens or closes the whole tree.</summary>
    public ICommand FullReplaceAll => _tree.SwitchExpandedStateCommand;

    public ObservableCollection<DmAction> DmActionsCollection { get; } = new();

    public DmDeviceNetExchange DeviceNetExchange { get; } = new();

    private void OnTreePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(DeviceTabsTreeVm.CaptionTop): OnPropertyChanged(nameof(Name)); break;
            case nameof(DeviceTabsTreeVm.DeviceNodes): OnPropertyChanged(nameof(TreeViewBindingItems)); break;
            case nameof(DeviceTabsTreeVm.SelectedNode): OnPropertyChanged(nameof(SelectedTreeViewItem)); break;
            case nameof(DeviceTabsTreeVm.IsExpanded): OnPropertyChanged(nameof(IsOpen)); break;
        }
    }
}

/// <summary>The exchange of the window's device with the network.</summary>
public class DmDeviceNetExchange
{
    public DmNetExchange NetExchange { get; } = new();
}

public partial class DmNetExchange : ObservableObject
{
    [ObservableProperty] private AtNetDeviceExchangeStatus _CurrentStatus = AtNetDeviceExchangeStatus.Idle;
}
