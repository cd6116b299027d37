using AdminTools.DataModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace AdminTools.ViewModels;

/// <summary>The settings panel of the selected device (its protocol and channel); edits are saved to the core.</summary>
public partial class DeviceSettingsVm(AtTabContext context) : ViewModelBase
{
    [ObservableProperty] private bool _IsOpen = true;

    [RelayCommand]
    private void SwitchIsOpen() => IsOpen = !IsOpen;

    public void SaveChanges() => context.Core.AtNetDeviceUpdate(context.SelectedDevice);
}
