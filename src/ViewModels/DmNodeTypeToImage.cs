/*
 * Gives the SVG path string for a DmNetNode: the group icon for NetObject nodes and the add icon
 * for the two add placeholder types. Both paths are read once into static fields. Other types and
 * non-node values return DoNothing.
 */
using AdminTools.DataModels;
using Avalonia.Data;
using Avalonia.Data.Converters;
using System;
using System.Globalization;

namespace AdminTools.ViewModels
{
    public class DmNodeTypeToImage : IValueConverter
    {
        public static readonly DmNodeTypeToImage Instance = new();

        private static string SvgGroupPath = Main.SvgPathGet("DeviceGroupForPanel", "Device");

        private static string AddPath = Main.SvgPathGet("AddCircle", "Operations");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not DmNetNode dmObj)
            {
                return BindingOperations.DoNothing;
            }

            return dmObj.Type switch
            {
                DmNetNodeTypes.NetObject => SvgGroupPath,
                DmNetNodeTypes.AddObjectGroup or DmNetNodeTypes.AddDevice => AddPath,
                _ => BindingOperations.DoNothing
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
