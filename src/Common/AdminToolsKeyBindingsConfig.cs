using Avalonia.Input;

namespace AdminTools.Common;

/// <summary>The keys of the page commands for the current node of the device tree.</summary>
public static class AdminToolsKeyBindingsConfig
{
    public static KeyBinding CurrentNodeRead { get; } = new() { Gesture = new KeyGesture(Key.R, KeyModifiers.Control) };

    public static KeyBinding CurrentNodeWrite { get; } = new() { Gesture = new KeyGesture(Key.W, KeyModifiers.Control) };

    public static KeyBinding CurrentNodeExecute { get; } = new() { Gesture = new KeyGesture(Key.E, KeyModifiers.Control) };
}
