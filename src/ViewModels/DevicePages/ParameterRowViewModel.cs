using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>A parameter of a group: a row of the table or a card.</summary>
public partial class ParameterRowViewModel(Parameter model, string caption, PageGroupViewModel? owner = null) : ViewModelBase
{
    public Parameter Model { get; } = model;

    public PageGroupViewModel? Owner { get; } = owner;

    [ObservableProperty] private string _Caption = caption;

    [ObservableProperty] private bool _IsChecked;

    /// <summary>The view of the parameter where the group shows it above or below its table.</summary>
    [ObservableProperty] private Control? _View;
}
