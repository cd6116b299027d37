using System;
using System.Diagnostics;
using System.Reflection;
using CommunityToolkit.Mvvm.Input;
using Oblatia.AdminTools.Utils;

namespace AdminTools.ViewModels;

/// <summary>The about box: the program's version and build, and its links.</summary>
public partial class AboutViewModel : ViewModelBase
{
    public AboutInfo AppInfo { get; } = About.GetAssemblyAboutInfo(Assembly.GetExecutingAssembly());

    public event EventHandler? CloseRequested;

    [RelayCommand]
    private void Close() => CloseRequested?.Invoke(this, EventArgs.Empty);

    /// <summary>Opens a link in the system's browser.</summary>
    [RelayCommand]
    private void OpenUrl(string? url)
    {
        if (!string.IsNullOrEmpty(url))
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
    }
}
