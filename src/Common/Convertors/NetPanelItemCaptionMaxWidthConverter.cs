/*
 * Computes the width left for a caption control inside a panel item. It starts from the total
 * width and subtracts the rendered widths and horizontal margins of the item grid's visible
 * siblings in the parent grid, then those of the control's visible siblings inside the item grid.
 * Fixed allowances per visible child, for the header and for padding are subtracted last. The
 * result is clamped at zero, and unmatched inputs or any exception give NaN.
 */
using Avalonia.Controls;
using Avalonia.Data.Converters;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace AdminTools.Common.Convertors
{
    public class NetPanelItemCaptionMaxWidthConverter : IMultiValueConverter
    {
        public static readonly NetPanelItemCaptionMaxWidthConverter Instance = new();

        public object? Convert(IList<object?> values, Type targetType, object? parameter, CultureInfo culture)
        {
            try
            {
                // Expected order of values: the item grid, the caption control, the total width as
                // a double, the visible child count as an int, and the parent grid.
                if (values.Count >= 4 &&
                    values[0] is Grid thisGrid &&
                    values[1] is Control thisControl &&
                    values[2] is double totalWidth &&
                    values[3] is int visibleChildCount &&
                    values[4] is Grid parentGrid)
                {
                    double usedWidth = 0;

                    // Bounds come from the last layout pass, so a child that has not been arranged
                    // yet counts as zero width.
                    foreach (var child in parentGrid.Children)
                    {
                        if (child == thisGrid) continue;
                        if (!child.IsVisible) continue;

                        usedWidth += child.Bounds.Width;
                        usedWidth += child.Margin.Left + child.Margin.Right;
                    }
                    foreach (var gridChild in thisGrid.Children)
                    {
                        if (gridChild == thisControl) continue;
                        if (!gridChild.IsVisible) continue;

                        usedWidth += gridChild.Bounds.Width;
                        usedWidth += gridChild.Margin.Left + gridChild.Margin.Right;
                    }

                    // Worked example: total 500, used 200 and 3 visible children give 500 - 200 -
                    // (3*16 + 20) - 10 = 222.
                    double result = totalWidth - usedWidth - (visibleChildCount * 16 /*<Border Width="16" />*/ + 20 /* вычитаем ширину заголовка по панели отображения*/)
                        - 10; //отступ
                    return Math.Max(0, result);
                }
            }
            catch 
            {
                return double.NaN;
            }

            return double.NaN;
        }
    }
}
