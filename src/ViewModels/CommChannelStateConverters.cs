using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Avalonia;
using Avalonia.Data.Converters;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels;

/// <summary>The icon of a channel's connection state.</summary>
public class DeviceCommChannelConnectionStateConverter : IValueConverter
{
    public static readonly DeviceCommChannelConnectionStateConverter Instance = new();

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value switch
    {
        CommChannelConnectionState state => Main.SvgPathGet(state.ToString(), "CommChannel"),
        AtNetCommChannel channel => Main.SvgPathGet(channel.ConnectionState.ToString(), "CommChannel"),
        _ => AvaloniaProperty.UnsetValue
    };

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>A channel's state shows only for an element that has a channel.</summary>
public class CommChannelStateVisibleConverter : IValueConverter
{
    public static readonly CommChannelStateVisibleConverter Instance = new();

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value != null;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>A channel's settings can be changed only while it is not connected.</summary>
public class ConnectionStateToEnabledConverter : IValueConverter
{
    public static readonly ConnectionStateToEnabledConverter Instance = new();

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => value is not CommChannelConnectionState state || state == CommChannelConnectionState.Disconnected;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>
/// Values: the channel's connection state and the device's exchange state; a device's settings
/// can be changed only while it is neither connected nor exchanging.
/// </summary>
public class DeviceStatesToEnabledConvertor : IMultiValueConverter
{
    public static DeviceStatesToEnabledConvertor Instance { get; } = new();

    private static readonly AtNetDeviceExchangeStatus[] Busy =
        [AtNetDeviceExchangeStatus.InProgress, AtNetDeviceExchangeStatus.Connecting, AtNetDeviceExchangeStatus.Exchanging];

    public object? Convert(IList<object?> values, Type targetType, object? parameter, CultureInfo culture)
        => !values.OfType<CommChannelConnectionState>().Any(x => x != CommChannelConnectionState.Disconnected)
           && !values.OfType<AtNetDeviceExchangeStatus>().Any(Busy.Contains);
}
