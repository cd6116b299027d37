/*
 * A user control with three content slots, Left, Right and Center, each of any type. Each wrapper
 * property reads and writes through a registered styled property, so the slots can be set from
 * markup, bindings or styles.
 */
using Avalonia;
using Avalonia.Controls;

namespace AdminTools.Views.DevicePages;
		
public partial class PageCommands : UserControl
{
    public PageCommands()
    {
        // Loads the control's paired markup.
        InitializeComponent();
    }

    public object? Left
    {
        get => GetValue(LeftProperty);
        set => SetValue(LeftProperty, value);
    }

    public object? Right
    {
        get => GetValue(RightProperty);
        set => SetValue(RightProperty, value);
    }

    public object? Center
    {
        get => GetValue(CenterProperty);
        set => SetValue(CenterProperty, value);
    }

    /// <summary>
    /// Registered as object? with no default, so a slot holds null until set.
    /// </summary>
    public static readonly StyledProperty<object?> LeftProperty =
        AvaloniaProperty.Register<PageCommands, object?>(nameof(Left));

    public static readonly StyledProperty<object?> RightProperty =
        AvaloniaProperty.Register<PageCommands, object?>(nameof(Right));

    public static readonly StyledProperty<object?> CenterProperty =
        AvaloniaProperty.Register<PageCommands, object?>(nameof(Center));
}
