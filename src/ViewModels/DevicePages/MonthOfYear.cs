namespace AdminTools.ViewModels.DevicePages;

/// <summary>
/// Months numbered from 1, as in dates.
/// </summary>
public enum MonthOfYear
{
    January = 1,
    February,
    March,
    April,
    May,
    June,
    July,
    August,
    September,
    October,
    November,
    December
}
