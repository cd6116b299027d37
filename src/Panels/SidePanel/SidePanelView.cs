using Avalonia;
using Avalonia.Controls;

namespace AdminTools.Panels.SidePanel;

/// <summary>
/// The side panel of the window: the network tree, the device tabs tree and the device settings,
/// one above the other; the tabs tree takes the height it is given.
/// </summary>
public class SidePanelView : UserControl
{
    public static readonly StyledProperty<GridLength> DeviceTabsTreePanelHeightProperty =
        AvaloniaProperty.Register<SidePanelView, GridLength>(nameof(DeviceTabsTreePanelHeight), new GridLength(240));

    public GridLength DeviceTabsTreePanelHeight
    {
        get => GetValue(DeviceTabsTreePanelHeightProperty);
        set => SetValue(DeviceTabsTreePanelHeightProperty, value);
    }
}
