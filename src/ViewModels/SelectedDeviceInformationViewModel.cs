using AdminTools.DataModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace AdminTools.ViewModels;

/// <summary>The status line of the selected device: the progress of its exchange and its traffic.</summary>
public partial class SelectedDeviceInformationViewModel(AtTabContext context) : ViewModelBase
{
    [ObservableProperty] private bool _IsInProgress;
    [ObservableProperty] private double _Progress;
    [ObservableProperty] private long _Sent;
    [ObservableProperty] private long _Received;

    public bool IsPanelVisible => context.SelectedDevice != null;

    public string SentBytes => Sent.ToString();

    public string ReceivedBytes => Received.ToString();

    public string StatusText => Main.StatusMessage;

    /// <summary>Stops following the exchange of the selected device.</summary>
    [RelayCommand]
    private void CancelCurrentDevice()
    {
        IsInProgress = false;
        Progress = 0;
    }
}
