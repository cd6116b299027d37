/*
 * Turns one bound editor value into combo-box display text, with the ParameterValue passed as the
 * converter parameter choosing how. Enum editors read the value as an index into the editor's
 * ValidValues, while String and Hidden editors show the value's own text. Other editor types,
 * missing input or any exception give an empty string, and conversion runs one way only.
 */
using System;
using System.Collections.Immutable;
using System.Globalization;
using Avalonia.Data;
using Avalonia.Data.Converters;

using Oblatia.AdminTools.DataModel;
using Oblatia.AdminTools.Shared;


namespace AdminTools.Common.Convertors
{
    public class EditorComboBoxDisplayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is null || parameter is not ParameterValue pv || pv.Editor is null)
                return string.Empty;

            try
            {
                if (pv.Editor is null)
                    return string.Empty;

                switch (pv.Editor.EditorValueType)
                {
                    case EditorValueType.Enum:
                        // A value that cannot be read as a number throws here and ends in the
                        // catch as an empty string.
                        var idx = System.Convert.ToInt64(value);
                        var validValues = pv.Editor.ValidValues;
                        return validValues?.GetValueSafe((int)idx)?.ToString() ?? "";

                    case EditorValueType.String:
                    case EditorValueType.Hidden:
                        return value.ToString();

                    default:
                        return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotImplementedException();
    }

}
