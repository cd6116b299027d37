using System;
using Avalonia.Media;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels;

/// <summary>A stage of a scenario run: what it does, when it ran and how it ended.</summary>
public partial class StageVM(string name, string description) : ViewModelBase
{
    public string Name { get; } = name;

    public string Description { get; } = description;

    [ObservableProperty] private DateTime? _StartTime;
    [ObservableProperty] private DateTime? _EndTime;

    public StageStatus Status { get; } = new();
}

/// <summary>The state of a stage, with its text and colours.</summary>
public partial class StageStatus : ObservableObject
{
    [ObservableProperty] private string _Text = "";
    [ObservableProperty] private IBrush? _Color;
    [ObservableProperty] private IBrush? _Background;
}
