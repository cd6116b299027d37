using System;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Input;

namespace AdminTools.ViewModels;

/// <summary>The preferences: a menu of pages and the page chosen.</summary>
public partial class PreferencesViewModel : ViewModelBase
{
    public PreferencesViewModel(Func<Type, object?> createPage)
    {
        Router = new AdminTools.Common.Router.Router(createPage);
    }

    public AdminTools.Common.Router.Router? Router { get; }

    public ObservableCollection<PreferencesMenuItemViewModel> MenuItems { get; } = new();

    public event EventHandler? CloseRequested;

    [RelayCommand]
    private void Close() => CloseRequested?.Invoke(this, EventArgs.Empty);
}
