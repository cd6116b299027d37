/*
 * Avalonia user control whose constructor builds its content from the paired XAML markup.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace AdminTools.Views.DevicePages;

public partial class ParameterColumnEditView: UserControl
{
    public ParameterColumnEditView ()
    {
        InitializeComponent();
    }
}
