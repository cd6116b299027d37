/*
 * Returns true when the first of exactly two bound values is an AtNetDevice, and false otherwise.
 * The second value is never read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Avalonia;
using Avalonia.Data.Converters;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.Common.Convertors
{
	public sealed class DeviceCommChannelVisibleConverter : IMultiValueConverter
	{
		public static DeviceCommChannelVisibleConverter Instance = new();

		public object? Convert(IList<object?> values, Type targetType, object? parameter, CultureInfo culture)
		{
			// Any other count of values gives UnsetValue rather than a boolean.
			if (values == null || values.Count != 2)
				return AvaloniaProperty.UnsetValue;

			if (values[0] is not AtNetDevice)
				return false;

			return true;
		}
	}
}
