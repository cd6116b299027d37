/*
 * Yields the integer 0 only when the bound value is an ICollection with no items. Any other value,
 * including null or a non-empty collection, leaves the target unchanged.
 */
using System;
using System.Collections;
using System.Globalization;
using Avalonia.Data;
using Avalonia.Data.Converters;

namespace AdminTools.Common.Convertors
{
    public class CollectionEmptyToZeroConverter : IValueConverter
    {
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            if (value is ICollection collection)
            {
                // A collection with three items returns DoNothing, so the target keeps its
                // previous value and never receives a count.
                return collection.Count == 0 ? 0 : BindingOperations.DoNothing;
            }
            return BindingOperations.DoNothing;
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            return BindingOperations.DoNothing;
        }
    }
}
