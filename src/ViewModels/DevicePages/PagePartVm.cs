using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>A part of a page that brings its own view.</summary>
public partial class PagePartVm : ViewModelBase
{
    [ObservableProperty] private Control? _View;
}
