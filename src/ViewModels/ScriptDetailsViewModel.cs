using System;
using System.Collections.ObjectModel;
using System.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace AdminTools.ViewModels;

/// <summary>
/// A scenario opened from the list: its stages and its run, which can be stopped; back returns
/// to the list.
/// </summary>
public partial class ScriptDetailsViewModel(string scenarioName, string description) : ViewModelBase, IDisposable
{
    private CancellationTokenSource? _run;

    public string ScenarioName { get; } = scenarioName;

    public string Description { get; } = description;

    public ObservableCollection<StageVM> Stages { get; } = new();

    public StageStatus Status { get; } = new();

    [ObservableProperty] private bool _IsRunning;

    /// <summary>Raised when the user goes back to the list.</summary>
    public event EventHandler? BackToListRequested;

    /// <summary>Starts a run; the run ends on StopScenario or Dispose.</summary>
    [RelayCommand]
    private void RunScenario()
    {
        _run = new CancellationTokenSource();
        IsRunning = true;
    }

    [RelayCommand]
    private void StopScenario()
    {
        _run?.Cancel();
        IsRunning = false;
    }

    [RelayCommand]
    private void BackToList() => BackToListRequested?.Invoke(this, EventArgs.Empty);

    public void Dispose() => StopScenario();
}
