/*
 * Avalonia user control whose constructor only loads its XAML-defined layout.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace AdminTools.Views;

public partial class ShowMode : UserControl
{
    public ShowMode()
    {
        InitializeComponent();
    }
}
