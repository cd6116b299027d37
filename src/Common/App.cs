using System;
using Microsoft.Extensions.Logging;

namespace AdminTools;

/// <summary>
/// The application object: its services and logger. This version has no window or start-up of its
/// own, so nothing creates it here; whoever starts it sets ThisObj, ServiceProvider and Logger.
/// </summary>
public class App : Avalonia.Application
{
    public static ILogger? Logger { get; set; }

    public static App? ThisObj { get; set; }

    public IServiceProvider ServiceProvider { get; set; } = null!;
}
