/*
 * Lets markup turn a node type into a bool through one shared Instance. The result is true only
 * for DmNetNodeTypes.NetDevice; null and every other value give false.
 */
using System;
using System.Globalization;
using Avalonia.Data.Converters;
using AdminTools.DataModels;

namespace AdminTools.Common.Convertors
{
    /// <summary>True for a node that is a device of the network.</summary>
    public sealed class IsDeviceNetConverter : IValueConverter
    {
        public static IsDeviceNetConverter Instance { get; } = new();

        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
            => value is DmNetNodeTypes.NetDevice;

        /// <summary>
        /// One-way only: a binding that writes back throws.
        /// </summary>
        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
