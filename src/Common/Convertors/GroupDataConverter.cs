using System;
using System.Globalization;
using Avalonia.Data.Converters;
using AdminTools.DataModels;

namespace AdminTools.Common.Convertors
{
    /// <summary>A figure of a group node for its row: with the parameter DevicesCount, how many devices it holds.</summary>
    public sealed class GroupDataConverter : IValueConverter
    {
        public static GroupDataConverter Instance { get; } = new();

        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            if (value is not DmNetNode node)
                return null;
            return parameter as string == "DevicesCount" ? node.SubNodes.Count : node.Caption;
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
