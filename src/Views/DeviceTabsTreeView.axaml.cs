/*
 * Avalonia user control whose code only loads its markup-defined content.
 */
using Avalonia.Controls;

namespace AdminTools.Views;

public partial class DeviceTabsTreeView : UserControl
{
    /// <summary>
    /// InitializeComponent builds the markup's controls; named children are unset before it runs.
    /// </summary>
    public DeviceTabsTreeView() => InitializeComponent();
}
