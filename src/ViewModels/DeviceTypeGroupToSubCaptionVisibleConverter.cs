using Oblatia.AdminTools.DataModel;
using System;
using System.Globalization;
using Avalonia.Data.Converters;

namespace AdminTools.ViewModels;

/// <summary>
/// Sub-captions are shown for the Oblatia group and for any value that is not a device type group.
/// </summary>
public class DeviceTypeGroupToSubCaptionVisibleConverter : IValueConverter
{
    public static readonly DeviceTypeGroupToSubCaptionVisibleConverter Instance = new();

    public object Convert(object? value, Type targetType, object? parameter,
        CultureInfo culture)
    {
        DeviceTypeGroups deviceTypeGroup;

        // A null or unexpected value falls back to visible.
        if (value is DeviceTypeGroups multiple)
            deviceTypeGroup = multiple;
        else
            return true;

        if (deviceTypeGroup == DeviceTypeGroups.Oblatia) return true;

        return false;
    }

    public object ConvertBack(object value, Type targetType, object parameter,
        CultureInfo culture) =>
        throw new NotSupportedException();
}
