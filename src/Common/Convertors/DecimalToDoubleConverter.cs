/*
 * Converts a bound double into a decimal for the control, and the control's decimal back into a
 * double.
 */
using System;
using System.Globalization;
using Avalonia.Data.Converters;

namespace AdminTools.Common.Convertors
{
	public class DecimalToDoubleConverter : IValueConverter
	{
		public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is double)
			{
				var d = (double)value;
				return new decimal(d);
			}

			var str = value?.ToString() ?? "0";
			// Other values are parsed from their text form using the current culture. Null becomes
			// "0" and so yields decimal 0.
			if (double.TryParse(str, out var result))
				return new decimal(result);

			return 0d;
		}

		public object? ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is decimal d)
			{
				return (double)d;
			}
			// A value from the control that is not a decimal writes back the integer 0.
			return 0;
		}
	}
}
