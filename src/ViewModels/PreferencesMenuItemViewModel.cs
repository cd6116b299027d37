using System;
using Avalonia.Media;
using CommunityToolkit.Mvvm.Input;

namespace AdminTools.ViewModels;

/// <summary>An item of the preferences menu: it opens the page of its view model type.</summary>
public partial class PreferencesMenuItemViewModel(string title, Geometry? icon, Type viewModelType) : ViewModelBase
{
    public string Title { get; } = title;

    public Geometry? Icon { get; } = icon;

    public Type ViewModelType { get; } = viewModelType;

    [RelayCommand]
    private void Navigate(AdminTools.Common.Router.Router? router) => router?.NavigateTo(ViewModelType);
}
