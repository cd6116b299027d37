/*
 * Binding converters turn a directory element's state into its background brush, text brush and
 * border thickness, and decide whether group sub-captions are shown. Each converter is shared
 * through a static Instance. The three state converters handle only the Selected and Default
 * states and return AvaloniaProperty.UnsetValue for any other value, null included, so the binding
 * treats the result as having no value. None of the converters converts back: ConvertBack throws
 * NotSupportedException.
 */
using System;
using System.Collections;
using System.Globalization;
using Avalonia;
using Avalonia.Data.Converters;
using Avalonia.Media;
using AdminTools.DataModels;

namespace AdminTools.ViewModels;

/// <summary>The background of a directory element: tinted when it is selected.</summary>
public class DirectoryElemStateToBackgroundConverter : IValueConverter
{
    public static readonly DirectoryElemStateToBackgroundConverter Instance = new();

    /// <summary>
    /// Selected builds a new brush from its colour string on every call, while Default reuses the
    /// shared transparent brush.
    /// </summary>
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value switch
    {
        DmDirectoryElem.States.Selected => new SolidColorBrush(Color.Parse("#E0EFF8")),
        DmDirectoryElem.States.Default => Brushes.Transparent,
        _ => AvaloniaProperty.UnsetValue
    };

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>The text colour of a directory element: the accent colour when it is selected.</summary>
public class DirectoryElemStateToForegroundConverter : IValueConverter
{
    public static readonly DirectoryElemStateToForegroundConverter Instance = new();

    /// <summary>
    /// Both states build a new brush from a colour string on every call.
    /// </summary>
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value switch
    {
        DmDirectoryElem.States.Selected => new SolidColorBrush(Color.Parse("#0089CF")),
        DmDirectoryElem.States.Default => new SolidColorBrush(Color.Parse("#333333")),
        _ => AvaloniaProperty.UnsetValue
    };

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>The border of a directory element: thicker when it is selected.</summary>
public class DirectoryElemStateToThicknessConverter : IValueConverter
{
    public static readonly DirectoryElemStateToThicknessConverter Instance = new();

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value switch
    {
        DmDirectoryElem.States.Selected => new Thickness(2),
        DmDirectoryElem.States.Default => new Thickness(1),
        _ => AvaloniaProperty.UnsetValue
    };

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>Group sub-captions are shown when there is more than one group, or a group to name.</summary>
public class DirectoryGroupToSubCaptionVisibleConverter : IValueConverter
{
    public static readonly DirectoryGroupToSubCaptionVisibleConverter Instance = new();

    /// <summary>
    /// A collection shows sub-captions only when it holds two or more groups, so a Count of 1 gives
    /// false and a Count of 3 gives true. Any other non-null value gives true, and null gives
    /// false.
    /// </summary>
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => value is ICollection groups ? groups.Count > 1 : value != null;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => throw new NotSupportedException();
}
