/*
 * Holds one special-day entry as observable properties: number, day, month, year and day profile.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels.DevicePages;

public partial class SpecialDaysData : ObservableObject
{
    [ObservableProperty] private int _number;
    [ObservableProperty] private int _day;
    [ObservableProperty] private int _month;
    /// <summary>
    /// Year and day profile are nullable, so either may stay unset.
    /// </summary>
    [ObservableProperty] private int? _year;
    [ObservableProperty] private byte? _dayProfile;
}
