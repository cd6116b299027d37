/*
 * Gives the highlight colour string for the two "add" placeholder node types, AddObjectGroup and
 * AddDevice. Every other node type, and any value that is not a DmNetNode, returns DoNothing so
 * the target keeps its own colour. Conversion back is not supported.
 */
using AdminTools.DataModels;
using Avalonia.Data;
using Avalonia.Data.Converters;
using System;
using System.Globalization;

namespace AdminTools.ViewModels
{
    public class DmNodeToColor : IValueConverter
    {
        public static readonly DmNodeToColor Instance = new();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not DmNetNode dmObj)
            {
                return BindingOperations.DoNothing;
            }

            return dmObj.Type switch
            {
                DmNetNodeTypes.AddObjectGroup or DmNetNodeTypes.AddDevice => "#0089CF",
                _ => BindingOperations.DoNothing
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
