using System.Collections.ObjectModel;
using System.Windows.Input;
using Avalonia.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels;

/// <summary>The menu at the top of the window.</summary>
public partial class TopMenuViewModel : ViewModelBase
{
    public ObservableCollection<MenuItemViewModel> MenuItems { get; } = new();

    [ObservableProperty] private bool _IsMenuVisible = true;
}

/// <summary>An item of a menu, with its sub-items.</summary>
public partial class MenuItemViewModel(string header, ICommand? command = null, KeyGesture? gesture = null) : ViewModelBase
{
    public string Header { get; } = header;

    public ICommand? Command { get; } = command;

    public KeyGesture? Gesture { get; } = gesture;

    public byte[]? Icon { get; init; }

    [ObservableProperty] private bool _IsEnabled = true;

    public ObservableCollection<MenuItemViewModel> Items { get; } = new();
}
