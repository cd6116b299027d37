/*
 * Recolours an SVG image from a multi-binding. The first value is the image, either raw bytes or
 * an SvgSource, and the second is a brush or colour. An optional third boolean turns recolouring
 * off. Byte arrays go to Main.SvgImageGet with the chosen colour, while an SvgSource is reloaded
 * in place with a CSS override and returned.
 */
using Avalonia.Data.Converters;
using Avalonia.Media;
using Avalonia.Svg.Skia;
using Svg.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Avalonia.Media.Imaging;
using SkiaSharp;

namespace AdminTools.Common.Convertors
{
    public class ColoredSVGConvertor : IMultiValueConverter
    {
        public object? Convert(IList<object?> values, Type targetType, object? parameter, CultureInfo culture)
        {
            // With fewer than two values there is no colour input, so the target is left
            // unchanged.
            if (values.Count < 2)
            {
                return Avalonia.Data.BindingOperations.DoNothing;
            }

            var autoColor = false;
            if (values.Count >= 3 && values[2] is bool auto)
            {
                autoColor = auto;
            }

            // With auto colour on, or a second value that is neither a solid brush nor a Color,
            // the colour is null and no tint is applied.
            Color? color = autoColor? null : values[1] switch
            {
                ISolidColorBrush brush => brush.Color,
                Color col => col,
                _ => null
            };

            var value = values[0];

            if (value is byte[] svgBytes)
            {
                return Main.SvgImageGet(svgBytes, color);
            }

            if (value is SvgSource svgSource)
            {
                string? svgDataUpdate = null;
                if (color is not null && !autoColor)
                {
                    // Only RGB is written and alpha is dropped. For example, colour 255,128,0
                    // gives fill #FF8000 on every path, and !important makes it win over fills set
                    // inside the SVG.
                    svgDataUpdate = $"path {{fill: #{color.Value.R:X2}{color.Value.G:X2}{color.Value.B:X2} !important;}} ";
                }
                // When no colour is chosen, the CSS is null and the source is reloaded with no
                // style override.
                var cssNew = new SvgParameters(null, svgDataUpdate);
                svgSource.ReLoad(cssNew);
                return svgSource;
            }

            // Any other image type produces null.
            return null;
        }
    }
}
