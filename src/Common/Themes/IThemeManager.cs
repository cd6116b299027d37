/*
 * Theme contract exposing the Avalonia theme variant, the chosen color scheme and a settable text
 * scale, applying schemes and raising Updated.
 */
using Avalonia.Styling;
using System;

namespace AdminTools.Common.Themes;

public interface IThemeManager
{
    event EventHandler Updated;

    ThemeVariant Current { get; }

    ColorScheme CurrentScheme { get; }

    int TextScale { get; set; }

    void ApplyTheme(ColorScheme colorScheme);
    void Init();
}
