using System;

namespace AdminTools.Common.Utils;

/// <summary>
/// The program's service container; whoever builds the services sets it once.
/// </summary>
public static class IOC
{
    public static IServiceProvider Services { get; set; } = null!;
}
