using Avalonia.Data.Converters;
using Avalonia.Input;

namespace AdminTools.Common.Utils;

public static class KeyGestureExt
{
    /// <summary>A key gesture as the user reads it, e.g. "Ctrl+R"; no gesture gives an empty text.</summary>
    public static IValueConverter GestureToHumanizedTextConverter { get; } =
        new FuncValueConverter<KeyGesture?, string>(gesture => gesture?.ToString("p", null) ?? "");
}
