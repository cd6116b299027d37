/*
 * Maps a device exchange status to a hex colour string for display: grey for disabled or idle,
 * green for success and red for error. Converting back is not supported and throws
 * NotSupportedException.
 */
using System;
using System.Globalization;
using Avalonia.Data.Converters;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.Common.Convertors
{
    public class DeviceStatusColorConverter : IValueConverter
    {
        public static readonly DeviceStatusColorConverter Instance = new();

        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // Casting to a nullable enum lets a null value reach the default branch.
            switch ((AtNetDeviceExchangeStatus?)value)
            {
                case AtNetDeviceExchangeStatus.Disabled:
                case AtNetDeviceExchangeStatus.Idle:
                    return "#D2D2D2"; // Серый
                case AtNetDeviceExchangeStatus.Success:
                    return "#89CD36"; // Зелёный
                case AtNetDeviceExchangeStatus.Error:
                    return "#DD6767"; // Красный
                // Null and any status not listed above are shown in the same grey as disabled and
                // idle.
                default:
                    return "#D2D2D2"; // Серый
            }
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
