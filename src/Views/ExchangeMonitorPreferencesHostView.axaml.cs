/*
 * Avalonia user control whose content comes entirely from its paired markup file.
 */
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;

namespace AdminTools.Views;

public partial class ExchangeMonitorPreferencesHostView : UserControl
{
    public ExchangeMonitorPreferencesHostView()
    {
        // Loads the markup, so named child controls exist only after this call.
        InitializeComponent();
    }
}
