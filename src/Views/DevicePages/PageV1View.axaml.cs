/*
 * Avalonia user control whose constructor loads its markup-defined layout.
 */
using Avalonia.Controls;
using Avalonia.Media;

namespace AdminTools.Views.DevicePages;

public partial class PageV1View : UserControl
{
    public PageV1View()
    {
        this.InitializeComponent();
    }
}
