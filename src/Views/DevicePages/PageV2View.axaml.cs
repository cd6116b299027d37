/*
 * Avalonia user control; construction loads its visual tree from markup.
 */
using Avalonia.Controls;

namespace AdminTools.Views.DevicePages;

public partial class PageV2View : UserControl
{
    public PageV2View()
    {
        this.InitializeComponent();
    }
}
