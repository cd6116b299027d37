/*
 * Picks a size for a DmNetNode: the two "add" placeholder types get AddSize and all other node
 * types get BaseSize. Values that are not nodes leave the target unchanged, and conversion back is
 * not supported.
 */
using AdminTools.DataModels;
using Avalonia.Data;
using Avalonia.Data.Converters;
using System;
using System.Globalization;

namespace AdminTools.ViewModels
{
    public class DmNodeToSize : IValueConverter
    {
        /// <summary>
        /// At 56 against 80, placeholder tiles come out smaller than regular node tiles.
        /// </summary>
        private const int AddSize = 56;
        private const int BaseSize = 80;

        public static readonly DmNodeToSize Instance = new();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not DmNetNode dmObj)
            {
                return BindingOperations.DoNothing;
            }

            return dmObj.Type switch
            {
                DmNetNodeTypes.AddObjectGroup or DmNetNodeTypes.AddDevice => AddSize,
                _ => BaseSize
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
