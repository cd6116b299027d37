/*
 * Binding converter that turns a directory element's state into a fixed brush, one way only.
 * Default and Selected each map to their own colour. Any other value, including null or a
 * non-state object, gives UnsetValue, so the binding falls back instead of getting a brush.
 */
using Avalonia.Data.Converters;
using System.Globalization;
using Avalonia.Media;
using AdminTools.DataModels;
using System;

namespace AdminTools.ViewModels;

public class DirectoryElemStateConverter : IValueConverter
{
    public static readonly DirectoryElemStateConverter Instance = new();

    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is DmDirectoryElem.States state)
        {
            switch(state)
            {
                case DmDirectoryElem.States.Default:
                    // Each call builds a new brush rather than sharing one instance.
                    return new SolidColorBrush(Color.Parse("#D1D1D1"));
                case DmDirectoryElem.States.Selected:
                    return new SolidColorBrush(Color.Parse("#0089CF"));
            }            
        }
        // Also reached for state values that no case above handles.
        return Avalonia.AvaloniaProperty.UnsetValue;
    }

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // Only view-model-to-view conversion is supported.
        throw new NotSupportedException();
    }
}
