/*
 * Converts between a bound long and a decimal for the control. Null passes through in both
 * directions, and values beyond the long range are clamped on the way back.
 */
using System;
using System.Globalization;
using Avalonia.Data.Converters;

namespace AdminTools.Common.Convertors
{
	public class DecimalToInt64Converter : IValueConverter
	{
		public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return null;

			if (value is long)
			{
				var i = (long)value;
				return new decimal(i);
			}

			// Text that parses as a long is returned as that long, not as a decimal. Text that
			// does not parse yields the integer 0.
			if (long.TryParse(value?.ToString(), out var result))
				return result;

			return 0;
		}

		public object? ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return null;

			decimal decimalValue;

			if (value is decimal d)
			{
				decimalValue = d;
			}
			else
			{
				return 0;
			}
			// Clamping keeps the cast in range, and the cast then drops any fraction, so -7.8m
			// gives -7.
			if (decimalValue > long.MaxValue)
				decimalValue = long.MaxValue;
			else if (decimalValue < long.MinValue)
				decimalValue = long.MinValue;

			return (long)decimalValue;
		}
	}
}
