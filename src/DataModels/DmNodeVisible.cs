using System;
using System.Globalization;
using Avalonia.Data.Converters;

namespace AdminTools.DataModels;

/// <summary>
/// A tree item is shown when its node is visible and its device tree node is not hidden.
/// </summary>
public class DmNodeVisible : IValueConverter
{
    public static DmNodeVisible Instance { get; } = new();

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => value is DmNode node && node.Visible && node.TreeNodeObj?.Visible != false;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
