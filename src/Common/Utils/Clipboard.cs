/*
 * Puts text on the clipboard of the desktop main window. Without a classic desktop lifetime, a
 * main window or a clipboard, nothing is done and the task still completes.
 */
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;

namespace AdminTools.Common.Utils;

/// <summary>The clipboard of the program's main window.</summary>
public static class Clipboard
{
    public static async Task TextToClipboardAsync(string text)
    {
        if (Application.Current?.ApplicationLifetime is IClassicDesktopStyleApplicationLifetime { MainWindow: { } window }
            && TopLevel.GetTopLevel(window)?.Clipboard is { } clipboard)
            await clipboard.SetTextAsync(text);
    }
}
