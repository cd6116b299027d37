using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace AdminTools.Controls;

/// <summary>
/// What a DateTimePicker shows: the chosen date and time, and the date and time being picked in
/// its flyout until they are applied.
/// </summary>
public partial class DateTimePickerVm : ObservableObject
{
    [ObservableProperty] private DateTime _SelectedDate = DateTime.Today;
    [ObservableProperty] private bool _IsTimeVisible = true;
    [ObservableProperty] private DateTime? _SelectedFlyoutDate;
    [ObservableProperty] private TimeSpan? _SelectedFlyoutTime;

    public DateTime DisplayDate => SelectedDate;

    public string DisplayText => IsTimeVisible ? SelectedDate.ToString("g") : SelectedDate.ToString("d");

    partial void OnSelectedDateChanged(DateTime value)
    {
        SelectedFlyoutDate = value.Date;
        SelectedFlyoutTime = value.TimeOfDay;
        OnPropertyChanged(nameof(DisplayDate));
        OnPropertyChanged(nameof(DisplayText));
    }

    /// <summary>Applies the date and time picked in the flyout.</summary>
    [RelayCommand]
    private void Apply() => SelectedDate = (SelectedFlyoutDate ?? SelectedDate.Date) + (IsTimeVisible ? SelectedFlyoutTime ?? TimeSpan.Zero : TimeSpan.Zero);

    public System.Windows.Input.ICommand Command => ApplyCommand;
}
