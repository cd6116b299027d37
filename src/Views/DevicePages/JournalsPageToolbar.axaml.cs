/*
 * Toolbar user control that exposes a styled StartContent property, which a parent can set from
 * XAML, styles or bindings.
 */
using Avalonia;
using Avalonia.Controls;

namespace AdminTools.Views.DevicePages;

public partial class JournalsPageToolbar : UserControl
{
    public static readonly StyledProperty<object> StartContentProperty =
        AvaloniaProperty.Register<JournalsPageToolbar, object>(nameof(StartContent));

    public object StartContent
    {
        // The value is read through the Avalonia property system, so styles and bindings apply; it
        // is null until set.
        get => GetValue(StartContentProperty);
        set => SetValue(StartContentProperty, value);
    }

    public JournalsPageToolbar()
    {
        InitializeComponent();
    }

    protected override void OnInitialized()
    {
        base.OnInitialized();
    }
}
