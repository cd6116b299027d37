/*
 * Builds comma-separated list-box text from a bound array of editor values, guided by the
 * ParameterValue given as the converter parameter. Enum elements are looked up by index in the
 * editor's ValidValues, and String or Hidden elements are joined as their own text. Non-array
 * input, a missing editor, other editor types or any exception give an empty string, and
 * ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Linq;

using Avalonia.Data.Converters;

using Oblatia.AdminTools.DataModel;
using Oblatia.AdminTools.Shared;
using static AdminTools.Common.Main;

namespace AdminTools.Common.Convertors
{
    public class EditorListBoxDisplayConverter : IValueConverter
    {
        public static EditorListBoxDisplayConverter Instance => new();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not object[] arr || parameter is not ParameterValue pv || pv.Editor is null)
                return string.Empty;

            try
            {
                if (pv.Editor is null)
                    return string.Empty;

                switch (pv.Editor.EditorValueType)
                {
                    case EditorValueType.Enum:
                        var validValues = pv.Editor.ValidValues;
                        if (validValues is null)
                            return null;

                        // Out-of-range indices are dropped and the rest are sorted, so [2, 0, 7]
                        // with three valid values lists entry 0 and then entry 2, and blank names
                        // are skipped. The query runs lazily inside string.Join, so a non-numeric
                        // element throws there and is caught.
                        var parts = arr
                                .Select(System.Convert.ToInt32)
                                .Where(i => i >= 0 && i < validValues.Count)
                                .OrderBy(i => i)                     // если порядок важен
                                .Select(i => validValues[i]?.ToString())
                                .Where(s => !string.IsNullOrWhiteSpace(s));

                        return string.Join(", ", parts);

                    case EditorValueType.String:
                    case EditorValueType.Hidden:
                        // Null elements are left out entirely rather than shown as empty slots.
                        return string.Join(", ", arr.Where(x => x != null).Select(y => y?.ToString() ?? string.Empty));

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
