using System.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace AdminTools.ViewModels;

/// <summary>The progress of a long operation, which the user may cancel.</summary>
public partial class WaitViewModel : ViewModelBase
{
    private readonly CancellationTokenSource _cancel = new();

    [ObservableProperty] private string? _Caption;
    [ObservableProperty] private string? _Message;
    [ObservableProperty] private string? _Details;
    [ObservableProperty] private double _Progress;
    [ObservableProperty] private double _MaxProgress = 100;

    public CancellationToken CancellationToken => _cancel.Token;

    [RelayCommand]
    private void Cancel() => _cancel.Cancel();
}
