/*
 * Avalonia user control whose constructor only builds its XAML-defined layout.
 */
using Avalonia.Controls;

namespace AdminTools.Views;

public partial class PluginsPreferencesView : UserControl
{
    public PluginsPreferencesView()
    {
        // Without this call the control shows no content.
        InitializeComponent();
    }
}
