using System;
using System.Threading.Tasks;
using AdminTools.Common.Utils;
using AdminTools.DataModels;
using AdminTools.Dialogs;
using AdminTools.Language;
using AdminTools.ViewModels;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Avalonia.Svg.Skia;
using Avalonia.Threading;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace AdminTools.Common;

/// <summary>
/// Common helpers of the program: error reporting, the UI thread, images from the assets, captions
/// that follow the language, settings and the status line.
/// </summary>
public static class Main
{
    private const string AssetsRoot = "avares://AdminTools/Assets/";

    /// <summary>Raised when the language changes; every caption set through LangString is set again.</summary>
    public static event Action? LanguageChanged;

    /// <summary>The last status message and its type.</summary>
    public static string StatusMessage { get; private set; } = "";
    public static StatusTypes StatusType { get; private set; }
    public static event Action<string, StatusTypes>? StatusChanged;

    public static void ExceptionCommonProc(Exception ex)
    {
        App.Logger?.LogError(ex, "{Message}", ex.Message);
        ShowStatus(ex.Message, StatusTypes.Error);
    }

    public static void CallUIThread(Action action)
    {
        if (Dispatcher.UIThread.CheckAccess())
            action();
        else
            Dispatcher.UIThread.Post(action);
    }

    public static string SvgPathGet(string name, string pathPrefix) => $"{AssetsRoot}SVG/{pathPrefix}/{name}.svg";

    public static SvgSource? SvgImageGet(string name, string pathPrefix)
    {
        try
        {
            return SvgSource.Load(SvgPathGet(name, pathPrefix), null);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>An SVG from its bytes; with a colour, its paths are filled with it.</summary>
    public static SvgSource? SvgImageGet(byte[]? svg, Color? color = null)
    {
        if (svg == null || svg.Length == 0)
            return null;
        try
        {
            var css = color is { } c ? $"path {{fill: #{c.R:X2}{c.G:X2}{c.B:X2} !important;}} " : null;
            using var stream = new System.IO.MemoryStream(svg);
            return SvgSource.LoadFromStream(stream, new Svg.Model.SvgParameters(null, css));
        }
        catch (Exception)
        {
            return null;
        }
    }

    public static Bitmap? ImageGet(string name, string pathPrefix)
    {
        try
        {
            using var stream = AssetLoader.Open(new Uri($"{AssetsRoot}{pathPrefix}/{name}"));
            return new Bitmap(stream);
        }
        catch (Exception)
        {
            return null;
        }
    }

    public static Bitmap? ImageGet(byte[]? image)
    {
        if (image == null || image.Length == 0)
            return null;
        try
        {
            using var stream = new System.IO.MemoryStream(image);
            return new Bitmap(stream);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>Applies the captions now and again after each change of language.</summary>
    public static void LangString(Action apply)
    {
        apply();
        LanguageChanged += apply;
    }

    /// <summary>Switches the resources to the culture and sets every caption again.</summary>
    public static void LanguageSet(System.Globalization.CultureInfo culture)
    {
        Resources.Culture = culture;
        LanguageChanged?.Invoke();
    }

    public static bool SettingBoolGet(AtTabContext context, string key, bool defaultValue)
        => bool.TryParse(context.Core.KeyValueStore.Load(key), out var value) ? value : defaultValue;

    public static void ShowStatus(string message, StatusTypes type)
    {
        StatusMessage = message;
        StatusType = type;
        StatusChanged?.Invoke(message, type);
    }

    /// <summary>
    /// Asks whether an action is for all the checked devices; returns the caption of the answer
    /// (ForAll, or CancelBtnText), or null when no dialog could be shown.
    /// </summary>
    public static async Task<string?> ShowMultipleDeviceExecuteDialog(string message)
    {
        var dialogs = IOC.Services?.GetService<DialogsService>();
        if (dialogs == null)
            return null;

        var result = await dialogs.ShowDialog(new MessageDialog(Resources.ForAll, message));
        return result == AdminToolsDialogResult.Submit ? Resources.ForAll : Resources.CancelBtnText;
    }
}
