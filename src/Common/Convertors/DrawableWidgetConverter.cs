/*
 * Turns a bound IDrawableWidget into a display control by passing it to
 * ParameterValueControlFactory.Create. Any other value, including null, produces no control, and
 * writing back leaves the source unchanged.
 */
using System;
using System.Globalization;
using Avalonia.Controls;
using Avalonia.Data.Converters;
using Oblatia.AdminTools.DataModel.AbstractUI;
using AdminTools.Common.Factories;

namespace AdminTools.Common.Convertors;

public sealed class DrawableWidgetConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // The as-cast yields null for values that are not widgets, and the next check returns that
        // null directly.
        var dw = value as IDrawableWidget;
        if (dw is null)
            return null;

        return ParameterValueControlFactory.Create(dw);
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // Для отображения значений контролы обычно не требуют обратной конвертации.
        return Avalonia.Data.BindingOperations.DoNothing;
    }
}
