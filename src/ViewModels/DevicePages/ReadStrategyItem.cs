using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>A way of reading journals, with its caption.</summary>
public partial class ReadStrategyItem(ReadDataStrategy strategy, string title) : ObservableObject
{
    public ReadDataStrategy Strategy { get; } = strategy;

    [ObservableProperty] private string _Title = title;
}
