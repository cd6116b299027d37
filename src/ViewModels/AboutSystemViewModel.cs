/*
 * Shows system and build details in an About panel, and copies them to the clipboard as aligned
 * text. A single shared instance watches the system-info load task and raises change notifications
 * for SystemInfo and IsLoaded whenever that task's state changes. Bindings can then show a loading
 * state first and the filled values later. CopyContent reads the same properties the view binds
 * to.
 */
using System.Reflection;
using AdminTools.Common.Overlay;
using AdminTools.Common.Utils;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using AdminTools.Language;
using Avalonia.Controls.ApplicationLifetimes;
using CommunityToolkit.Mvvm.Input;
using Oblatia.AdminTools.Shared.RX;
using Oblatia.AdminTools.SystemInfo;
using Oblatia.AdminTools.Utils;

#pragma warning disable CS8618, CS9259, CS9264, CS8603

namespace AdminTools.ViewModels;

public partial class AboutSystemViewModel: ViewModelBase {
  /// <summary>
  /// Wraps SystemInfoProvider.LoadTask so that its completion can be observed through
  /// property-change events.
  /// </summary>
  private readonly NotifyTaskCompletion _notifyTaskCompletion;

  private AboutSystemViewModel() {
    _notifyTaskCompletion = new NotifyTaskCompletion(SystemInfoProvider.LoadTask);
    // The returned subscription is handed to OnDispose, which ties its lifetime to this view
    // model.
    OnDispose(_notifyTaskCompletion.SubscribeOnPropertyChanged((_, _) => {
      OnPropertyChanged(nameof(SystemInfo));
      OnPropertyChanged(nameof(IsLoaded));
    }));
  }

  public static readonly AboutSystemViewModel Instance = new();

  public bool IsLoaded => _notifyTaskCompletion.IsComplete;

  /// <summary>
  /// Fetched from the provider again on every read, not cached here.
  /// </summary>
  public Oblatia.AdminTools.SystemInfo.SystemInfo SystemInfo => SystemInfoProvider.GetSystemInfo();

  /// <summary>
  /// Construction throws if there is no entry assembly.
  /// </summary>
  public AboutInfo About { get; } = Oblatia.AdminTools.Utils.About.GetAssemblyAboutInfo(Assembly.GetEntryAssembly() ?? throw new Exception("Cant get entry assembly"));

  public string[] Screens {
    get {
      // Returns an empty list unless the app runs with a classic desktop lifetime that has a main
      // window.
      if (Avalonia.Application.Current?.ApplicationLifetime is not IClassicDesktopStyleApplicationLifetime { MainWindow: { } mainWindow })
        return Array.Empty<string>();
      // Ordering by a bool puts false first, so the primary screen comes last.
      return mainWindow.Screens.All
        .OrderBy(x => x.IsPrimary)
        .Select(x => $"{x.DisplayName}({x.Bounds.Width}x{x.Bounds.Height})")
        .ToArray();
    }
  }


  [RelayCommand]
  public void Close() {
    IOC.Services.GetService<OverlayManager>()?.Close();
  }

  [RelayCommand]
  public async Task CopyContent() {
    // Width of the longest label. Every label is padded to this width so the colons line up; with
    // a 7-character longest label, a 2-character label gets 5 spaces.
    var maxLength = new[] {
      Resources.Version,
      Resources.Build,
      Resources.About_OS,
      Resources.About_CPU,
      Resources.About_RAM,
      Resources.About_Screens
    }.MaxBy(x => x.Length).Length;

    var builder = new StringBuilder();
    builder.AppendLine(Resources.AboutSystem);
    builder.AppendLine();
    builder.AppendLine($"{Resources.Version.PadRight(maxLength)} : {About.FileVersion}");
    builder.AppendLine($"{Resources.Build.PadRight(maxLength)} : {About.ProductVersion}");
    builder.AppendLine($"{Resources.About_OS.PadRight(maxLength)} : {SystemInfo.OS.Name}");
    builder.AppendLine($"{Resources.About_CPU.PadRight(maxLength)} : {string.Join("; ", SystemInfo.CpuInfo.Select(x => $"{x.ModelName}({x.ClockSpeedMHz}MHz)"))}");
    builder.AppendLine($"{Resources.About_RAM.PadRight(maxLength)} : {SystemInfo.RAMInfo.HumanizedTotalMemory}");
    builder.AppendLine($"{Resources.About_Screens.PadRight(maxLength)} : {string.Join("; ", Screens)}");

    await Clipboard.TextToClipboardAsync(builder.ToString());
  }
}
