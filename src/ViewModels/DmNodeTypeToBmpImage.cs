/*
 * Supplies the bitmap shown for a DmNetNode. Device nodes get their device library's panel image,
 * loaded once per library Symbol and kept in a static cache shared by every use of the converter.
 * Add placeholders share one AddCircle bitmap loaded up front. Other types, nodes without a
 * device, and images that fail to load return DoNothing.
 */
using AdminTools.DataModels;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Media.Imaging;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace AdminTools.ViewModels
{
    public class DmNodeTypeToBmpImage : IValueConverter
    {
        public static readonly DmNodeTypeToBmpImage Instance = new();

        /// <summary>
        /// This cache is keyed by library Symbol, so devices of different versions from one library
        /// share a single bitmap. Being static, it lasts as long as the type.
        /// </summary>
        private static Dictionary<string, Bitmap> DevicesImages = new();

        /// <summary>
        /// Loaded once, when the type is first initialised, and returned for both add placeholder
        /// types.
        /// </summary>
        private static Bitmap? AddCircleImage = Main.ImageGet("AddCircle.png", "Operations");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not DmNetNode dmObj)
            {
                return BindingOperations.DoNothing;
            }

            switch (dmObj.Type)
            {
            case DmNetNodeTypes.DeviceModeDevice:
            case DmNetNodeTypes.NetDevice:
                {
                    if (dmObj.AtNetDeviceObj == null) { return BindingOperations.DoNothing; }

                    var library = dmObj.AtNetDeviceObj.Data.DeviceVersion.DeviceLibrary;

                    if (DevicesImages.TryGetValue(library.Symbol, out var image))
                    {
                        return image;
                    }

                    var newImage = Main.ImageGet(library.PanelDevicesImage);
                    // A failed load is not cached, so the next conversion for the same library
                    // tries to load it again.
                    if (newImage == null) { return BindingOperations.DoNothing; }

                    DevicesImages.Add(library.Symbol, newImage);
                    return newImage;
                }
            case DmNetNodeTypes.AddObjectGroup:
            case DmNetNodeTypes.AddDevice:
                return AddCircleImage!;
            default:
                return BindingOperations.DoNothing;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
