/*
 * Avalonia user control whose constructor loads its paired XAML layout.
 */
using Avalonia.Controls;

namespace AdminTools.Views;

public partial class DevicesPanelModeTile : UserControl
{
    public DevicesPanelModeTile()
    {
        InitializeComponent();
    }
}
