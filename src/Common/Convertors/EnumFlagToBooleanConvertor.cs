/*
 * Two one-way converters test whether a flags enum value has the flag named by the converter
 * parameter. EnumFlagToBooleanConvertor returns the test as a bool. EnumFlagToGridLengthConvertor
 * turns it into a star-sized grid length, or a zero length when the flag is absent. Both parse the
 * parameter's text as a member of the value's own enum type, and ConvertBack leaves the source
 * untouched.
 */
using System;
using System.Globalization;
using Avalonia.Data;
using Avalonia.Data.Converters;

namespace AdminTools.Common.Convertors
{
    public class EnumFlagToBooleanConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || parameter == null)
                return false;

            string checkValue = parameter.ToString();
            if (checkValue == null)
                return false;

            // A name not defined in the value's enum type makes Enum.Parse throw.
            var targetValue = Enum.Parse(value.GetType(), checkValue);
            return ((Enum)value).HasFlag((Enum)targetValue);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {            
            return BindingOperations.DoNothing;
        }
    }



    public class EnumFlagToGridLengthConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || parameter == null)
                return Avalonia.Controls.GridLength.Parse("0");

            string checkValue = parameter.ToString();
            if (checkValue == null)
                return Avalonia.Controls.GridLength.Parse("0");

            var targetValue = Enum.Parse(value.GetType(), checkValue);
            return ((Enum)value).HasFlag((Enum)targetValue) ? Avalonia.Controls.GridLength.Parse("*") : Avalonia.Controls.GridLength.Parse("0");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return BindingOperations.DoNothing;
        }
    }
}
