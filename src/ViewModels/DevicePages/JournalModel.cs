using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>A journal of the device: whether it is chosen and shown, and the state of its last read.</summary>
public partial class JournalModel : ObservableObject
{
    [ObservableProperty] private ParameterExecutionState _ExecState;
    [ObservableProperty] private DateTime? _ExecTime;
    [ObservableProperty] private bool _IsVisible = true;
    [ObservableProperty] private bool _IsSelected = true;

    public JournalDataState State { get; } = new();
}

/// <summary>Whether a journal holds data.</summary>
public partial class JournalDataState : ObservableObject
{
    [ObservableProperty] private bool _HasData;
}

/// <summary>Whether a page has loaded.</summary>
public partial class LoadingState : ObservableObject
{
    [ObservableProperty] private bool _IsLoaded;
}
