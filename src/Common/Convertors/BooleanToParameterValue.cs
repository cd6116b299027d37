/*
 * Passes the converter parameter through to the target when the bound value is boolean true, and
 * otherwise leaves the target untouched. It never writes anything back.
 */
using System;
using System.Globalization;
using Avalonia.Data;
using Avalonia.Data.Converters;

namespace AdminTools.Common.Convertors
{
    public class BooleanToParameterValue : IValueConverter
    {
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            if (value is bool boolValue && boolValue)
            {
                return parameter;
            }
            // False, null or a non-boolean value returns DoNothing, so the target keeps its last
            // value instead of being reset.
            return BindingOperations.DoNothing;
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            return BindingOperations.DoNothing;
        }
    }
}
