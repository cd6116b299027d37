/*
 * Wraps a MonthOfYear value as observable properties for binding, adding its caption, enum member
 * name and numeric id.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels.DevicePages;

public partial class SpMonth : ObservableObject
{
    
    [ObservableProperty] private MonthOfYear _month;
    
    [ObservableProperty] private string _monthName;
    
    [ObservableProperty] private int _monthId;
    
    [ObservableProperty] private string _caption;
    
    public SpMonth(MonthOfYear month, string caption)
    {
        // Backing fields are set directly, so construction raises no property-change
        // notifications.
        _month = month;
        _caption = caption;
        _monthName = month.ToString();
        // The id is the enum value cast to byte, then widened to int.
        _monthId = (byte)month;
    }

}
