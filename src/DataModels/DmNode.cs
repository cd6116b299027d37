using System;
using System.Collections.ObjectModel;
using Avalonia.Svg.Skia;
using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.DataModels;

/// <summary>
/// A node of the selected device's tree as the tabs tree shows it: the device's tree node, its
/// icon and the nodes below it.
/// </summary>
public partial class DmNode : ObservableObject, IDisposable
{
    private Action? _operationsCompleteCallback;

    public DmNode()
    {
    }

    public DmNode(TreeNode treeNode, AtTabContext context, string imageName, string imagePathPrefix)
    {
        TreeNodeObj = treeNode;
        Context = context;
        if (imageName != "")
            Image = DeviceTabsTreeManager.ImageGet(imageName, imagePathPrefix);
    }

    public AtTabContext? Context { get; }

    [ObservableProperty] private TreeNode _TreeNodeObj = null!;

    public ObservableCollection<DmNode> SubNodes { get; } = new();

    [ObservableProperty] private SvgSource? _Image;

    [ObservableProperty] private bool _IsSelected;

    [ObservableProperty] private bool _Visible = true;

    /// <summary>Exchange state of the device the node belongs to.</summary>
    [ObservableProperty] private AtNetDeviceExchangeStatus _ExchangeStatus = AtNetDeviceExchangeStatus.Idle;

    /// <summary>The callback runs once the operations started on this node are complete.</summary>
    public void OperationsCompleteCallbackSet(Action callback) => _operationsCompleteCallback = callback;

    public void OperationsComplete() => _operationsCompleteCallback?.Invoke();

    public void Dispose()
    {
        _operationsCompleteCallback = null;
        foreach (var node in SubNodes)
            node.Dispose();
    }
}
