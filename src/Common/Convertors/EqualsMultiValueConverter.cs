using Avalonia.Data.Converters;
using System;
using System.Collections.Generic;

namespace AdminTools.Common.Convertors
{
    /// <summary>
    /// Reports whether exactly two bound values are equal; any other count gives false.
    /// </summary>
    public class EqualsMultiValueConverter : Avalonia.Data.Converters.IMultiValueConverter
    {
        public object Convert(IList<object> values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values.Count != 2)
                return false;

            // This is value equality on object, so equal boxed numbers or separately built
            // strings compare as equal.
            return object.Equals(values[0], values[1]);
        }
    }
}
