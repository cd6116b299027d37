using System;
using Avalonia;
using Avalonia.Controls;

namespace AdminTools.Common.Controls;

/// <summary>A setting: its control as content, with a header and a line under it that say what it is.</summary>
public class LabeledSettingElement : ContentControl
{
    public static readonly StyledProperty<string?> HeaderTextProperty = AvaloniaProperty.Register<LabeledSettingElement, string?>(nameof(HeaderText));
    public static readonly StyledProperty<string?> SubHeaderTextProperty = AvaloniaProperty.Register<LabeledSettingElement, string?>(nameof(SubHeaderText));

    protected override Type StyleKeyOverride => typeof(ContentControl);

    public string? HeaderText { get => GetValue(HeaderTextProperty); set => SetValue(HeaderTextProperty, value); }
    public string? SubHeaderText { get => GetValue(SubHeaderTextProperty); set => SetValue(SubHeaderTextProperty, value); }
}
