using System;
using Avalonia;
using Avalonia.Controls;

namespace AdminTools.Panels.Preferences;

/// <summary>A page of the preferences: its settings as content, under its title.</summary>
public class PreferencesPageLayout : ContentControl
{
    public static readonly StyledProperty<string?> TitleProperty = AvaloniaProperty.Register<PreferencesPageLayout, string?>(nameof(Title));

    protected override Type StyleKeyOverride => typeof(ContentControl);

    public string? Title { get => GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
}
