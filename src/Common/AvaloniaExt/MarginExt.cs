/*
 * Lets markup set one side of a control's margin at a time through four attached double
 * properties. Whenever any of them changes on a Control, a class handler writes a whole new
 * Thickness built from the current values of all four. A side that was never set counts as 0, the
 * default of a double property.
 */
using Avalonia;
using Avalonia.Controls;

namespace AdminTools.Common.AvaloniaExt;

/// <summary>
/// Attached per-side margin for any control; the control's Margin is always rebuilt from all four
/// sides together.
/// </summary>
public class MarginExt : AvaloniaObject
{
    public static readonly AttachedProperty<double> MarginLeftProperty = AvaloniaProperty.RegisterAttached<MarginExt, Control, double>("MarginLeft");
    public static readonly AttachedProperty<double> MarginTopProperty = AvaloniaProperty.RegisterAttached<MarginExt, Control, double>("MarginTop");
    public static readonly AttachedProperty<double> MarginRightProperty = AvaloniaProperty.RegisterAttached<MarginExt, Control, double>("MarginRight");
    public static readonly AttachedProperty<double> MarginBottomProperty = AvaloniaProperty.RegisterAttached<MarginExt, Control, double>("MarginBottom");

    /// <summary>
    /// The four handlers are registered once, when the class is first used. Each ignores the change
    /// arguments and passes only the control on, so it does not matter which side changed.
    /// </summary>
    static MarginExt()
    {
        MarginLeftProperty.Changed.AddClassHandler<Control>((c, _) => UpdateMargin(c));
        MarginTopProperty.Changed.AddClassHandler<Control>((c, _) => UpdateMargin(c));
        MarginRightProperty.Changed.AddClassHandler<Control>((c, _) => UpdateMargin(c));
        MarginBottomProperty.Changed.AddClassHandler<Control>((c, _) => UpdateMargin(c));
    }

    public static double GetMarginLeft(Control c) => c.GetValue(MarginLeftProperty);
    public static void SetMarginLeft(Control c, double value) => c.SetValue(MarginLeftProperty, value);
    public static double GetMarginTop(Control c) => c.GetValue(MarginTopProperty);
    public static void SetMarginTop(Control c, double value) => c.SetValue(MarginTopProperty, value);
    public static double GetMarginRight(Control c) => c.GetValue(MarginRightProperty);
    public static void SetMarginRight(Control c, double value) => c.SetValue(MarginRightProperty, value);
    public static double GetMarginBottom(Control c) => c.GetValue(MarginBottomProperty);
    public static void SetMarginBottom(Control c, double value) => c.SetValue(MarginBottomProperty, value);

    /// <summary>
    /// Example: setting MarginLeft 4 and then MarginTop 8 leaves Thickness(4, 8, 0, 0). A Margin
    /// set directly on the control is replaced at the next change of any side.
    /// </summary>
    private static void UpdateMargin(Control c)
        => c.Margin = new Thickness(GetMarginLeft(c), GetMarginTop(c), GetMarginRight(c), GetMarginBottom(c));
}
