/*
 * Converts a bound int into a decimal for the control, and a decimal back into an int, clamping
 * values outside the int range.
 */
using System;
using System.Globalization;
using Avalonia.Data.Converters;

namespace AdminTools.Common.Convertors
{
	public class DecimalToInt32Converter : IValueConverter
	{
		public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is int)
			{
				var i = (int)value;
				return new decimal(i);
			}

			// Values that are not ints are parsed from their text. Anything that does not parse,
			// including null, gives the integer 0.
			if (int.TryParse(value?.ToString(), out var result))
				return new decimal(result);

			return 0;
		}

		public object? ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			decimal decimalValue;

			if (value is decimal d)
			{
				decimalValue = d;
			}
			else
			{
				return 0;
			}
			// Clamping before the cast keeps the conversion from overflowing. For example,
			// 3000000000m becomes 2147483647.
			if (decimalValue > int.MaxValue)
				decimalValue = int.MaxValue;
			else if (decimalValue < int.MinValue)
				decimalValue = int.MinValue;

			// The cast truncates toward zero, so 2.9m gives 2.
			return (int)decimalValue;
		}
	}
}
