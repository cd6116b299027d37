using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.Core.Models;

namespace AdminTools.ViewModels;

/// <summary>A job in the task manager and how far it is.</summary>
public partial class AtJobViewModel(AtJob job) : ViewModelBase
{
    public AtJob Job { get; } = job;

    public string Name => Job.Name;

    [ObservableProperty] private AtJobStatus _Status;
    [ObservableProperty] private double _Progress;
}
