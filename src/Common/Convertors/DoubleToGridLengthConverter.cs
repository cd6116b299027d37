/*
 * Converts between a double width and a pixel-unit GridLength for grid row or column sizes.
 */
using Avalonia.Controls;
using Avalonia.Data.Converters;
using System;
using System.Globalization;

namespace AdminTools.Common.Convertors
{
	public class DoubleToGridLengthConverter : IValueConverter
	{
		public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
		{
			if (value is double width)
			{
				return new GridLength(width, GridUnitType.Pixel);
			}
			// A value that is not a double gives the default GridLength.
			return new GridLength();
		}

		public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
		{
			if (value is GridLength gridLength)
			{
				return gridLength.Value;
			}
			// Anything other than a GridLength writes NaN back. Star and auto lengths still return
			// their numeric Value.
			return double.NaN;
		}
	}
}
