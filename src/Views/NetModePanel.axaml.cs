/*
 * Code-behind for an Avalonia user control whose layout comes from its XAML markup.
 */
using Avalonia.Controls;

namespace AdminTools.Views;

public partial class NetModePanel : UserControl
{
    public NetModePanel()
    {
        // Builds the markup-defined content; named child controls exist only after this.
        InitializeComponent();
    }
}
