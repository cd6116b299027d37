/*
 * Defines a reusable info line as styled properties for a label, a data value, a fallback value
 * and a column spacing, so markup can bind and style each of them. IsFailback is the one switch
 * between data and fallback, and IsData exposes its inverse.
 */
using Avalonia;
using Avalonia.Controls;

namespace AdminTools.Panels.AboutSystem;

public partial class InfoLineComponent : UserControl
{
    public static readonly StyledProperty<double> ColumnSpacingProperty =
        AvaloniaProperty.Register<InfoLineComponent, double>(nameof(ColumnSpacing));

    public static readonly StyledProperty<object> LabelContentProperty =
        AvaloniaProperty.Register<InfoLineComponent, object>(nameof(LabelContent));

    public static readonly StyledProperty<object> DataContentProperty =
        AvaloniaProperty.Register<InfoLineComponent, object>(nameof(DataContent));

    public static readonly StyledProperty<object> FailbackDataContentProperty =
        AvaloniaProperty.Register<InfoLineComponent, object>(nameof(FailbackDataContent));

    public static readonly StyledProperty<bool> IsFailbackProperty =
        AvaloniaProperty.Register<InfoLineComponent, bool>(nameof(IsFailback));

    public InfoLineComponent()
    {
        // Builds the control's visual tree from its paired XAML; none of the named parts exist
        // until this runs.
        InitializeComponent();
    }

    public double ColumnSpacing
    {
        get => GetValue(ColumnSpacingProperty);
        set => SetValue(ColumnSpacingProperty, value);
    }

    public object LabelContent
    {
        get => GetValue(LabelContentProperty);
        set => SetValue(LabelContentProperty, value);
    }

    public object DataContent
    {
        get => GetValue(DataContentProperty);
        set => SetValue(DataContentProperty, value);
    }

    public object FailbackDataContent
    {
        get => GetValue(FailbackDataContentProperty);
        set => SetValue(FailbackDataContentProperty, value);
    }

    public bool IsFailback
    {
        get => GetValue(IsFailbackProperty);
        set => SetValue(IsFailbackProperty, value);
    }

    /// <summary>
    /// Recomputed from IsFailback on each read; as a plain property it raises no change
    /// notification of its own.
    /// </summary>
    public bool IsData => !IsFailback;
}
