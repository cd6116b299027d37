/*
 * Converts four bound values into the height left for the device tabs tree. That height is the
 * side panel's height minus every other visible grid child, the panel padding and a fixed reserve.
 * If the inputs are not the expected types, it leaves the target unchanged.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using AdminTools.Views;
using System;
using System.Linq;

namespace AdminTools.Panels.SidePanel;

internal static class SidePanelConvertors
{
    public static readonly IMultiValueConverter DeviceTreeConvertor =
        new FuncMultiValueConverter<object, object>(static args =>
        {
            var list = args.ToList();
            var topPanel = list[0];
            var bounds = list[1];
            var grid = list[2];
            var clipBorder = list[3] as Border;

            // The bounds value is only type-checked, never read; the heights come from the panel
            // and grid themselves.
            if (topPanel is SidePanelView sidePanel && bounds is Rect && grid is Grid g && clipBorder is not null)
            {
                var targetHeight = sidePanel.DeviceTabsTreePanelHeight.Value;

                var occupiedHeight = g.Children
                    .Where(static x => x.IsVisible && x.Name != "DeviceTabsTree" && x.Name != "NetPanel")
                    .Select(static x => x.Bounds.Height + x.Margin.Top + x.Margin.Bottom)
                    .Sum()
                    + sidePanel.Padding.Top + sidePanel.Padding.Bottom
                    + 100.0d;

                // For example, a panel 800 high with 300 of other children, 20 of padding and the
                // 100 reserve yields 380; any negative result becomes 0.
                return Math.Clamp(sidePanel.Bounds.Height - occupiedHeight, 0d, 10000d);
            }

            return BindingOperations.DoNothing;
        });
}
