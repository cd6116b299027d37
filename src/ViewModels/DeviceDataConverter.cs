/*
 * Turns a DmNetNode into one display string for its attached device, chosen by the binding's
 * string parameter. It is one-way and is used through the shared Instance.
 */
using AdminTools.DataModels;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Oblatia.AdminTools.DataModel;
using System;
using System.Globalization;


namespace AdminTools.ViewModels
{
    public class DeviceDataConverter : IValueConverter
    {
        public static readonly DeviceDataConverter Instance = new();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a node leaves the target as it is rather than blanking it.
            if (value is not DmNetNode dmObj)
            {
                return BindingOperations.DoNothing;
            }

            AtNetDevice? node = dmObj.AtNetDeviceObj;


            // A node with no device shows empty text. This check comes before the parameter check,
            // so even an unknown parameter gives "" here.
            if (node == null)
            {
                return "";
            }

            if (parameter is not string param)
            {
                return BindingOperations.DoNothing;
            }

            // For example, "Addr" gives "" while the device has no session. An unrecognised
            // parameter name leaves the target unchanged.
            return param switch
            {
                "Type" => node!.Data.DeviceVersion.DeviceLibrary.Caption,
                "TypeVersion" => node!.Data.DeviceVersion.Caption,
                "Addr" => node.Data.Session == null ? "" : node.Data.Session.DestinationAddr,
                "SerialNum" => node.SerialNumber,
                _ => BindingOperations.DoNothing
            };

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
