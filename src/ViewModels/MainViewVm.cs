using System;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels;

/// <summary>
/// The main view of a window: whether the device has parameters to show, the page of the node
/// selected in the device tabs tree, and the room the tabs tree may take.
/// </summary>
public partial class MainViewVm : ViewModelBase
{
    /// <summary>The part of the window height the tabs tree may take at most.</summary>
    private const double TabsTreeHeightShare = 0.6;

    [ObservableProperty] private bool _DeviceParsVisible;

    /// <summary>Height of the window's content, kept by the view.</summary>
    [ObservableProperty] private double _ContentHeight;

    /// <summary>Raised when the page of the selected tabs tree node is to be shown.</summary>
    public event Action? SelectedTabsTreeNodePageChanged;

    /// <summary>Raised when the layout is to be measured again.</summary>
    public event Action? Resized;

    public void SelectedTabsTreeNodePageSet() => SelectedTabsTreeNodePageChanged?.Invoke();

    public void OnResize() => Resized?.Invoke();

    public double DeiveTabsTreeHeightAllowedGet() => Math.Max(DeviceTabsTreeVm.PanelTabsTreeHeightCollapsed, ContentHeight * TabsTreeHeightShare);
}
