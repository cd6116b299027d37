/*
 * Avalonia user control whose constructor does nothing but load its XAML-defined layout.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace AdminTools.Views;

public partial class NotificationContentView : UserControl
{
    public NotificationContentView()
    {
        InitializeComponent();
    }
}
