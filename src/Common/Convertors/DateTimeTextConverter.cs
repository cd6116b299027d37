/*
 * Converts in either direction depending on targetType. For a string target, the first value, a
 * DateTime, is formatted using the second value as the format string. For a DateTime target, the
 * first value is parsed from text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Avalonia;
using Avalonia.Data.Converters;

namespace AdminTools.Common.Convertors
{
    public class DateTimeTextConverter : IMultiValueConverter
    {
        public object? Convert(IList<object?> values, Type targetType, object? parameter, CultureInfo culture)
        {
            // From DateTime to string with format
            if (targetType == typeof(string))
            {
                // Formatting uses the current thread culture rather than the culture argument.
                if (values[0] is DateTime dateTime &&
                    values[1] is string format)
                    return dateTime.ToString(format);
            }

            // From string to DateTime
            else if (targetType == typeof(DateTime))
            {
                // Text that fails to parse, or values of the wrong types, fall through to
                // UnsetValue.
                if (values[0] is string inputString &&
                    DateTime.TryParse(inputString, out var result))
                    return result;
            }

            // No change
            return AvaloniaProperty.UnsetValue;
        }
    }
}
