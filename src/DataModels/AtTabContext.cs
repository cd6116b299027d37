using System.Globalization;
using AdminTools.Common.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.Core.Events;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.DataModels;

/// <summary>
/// What one window works on: the core, its event bus, the selected device and the selected node of
/// the device's tree.
/// </summary>
public partial class AtTabContext : ObservableObject
{
    public AtCore Core { get; set; } = null!;

    public IAdminToolsEventBus EventBus { get; set; } = null!;

    [ObservableProperty] private AtNetDevice? _SelectedDevice;

    [ObservableProperty] private TreeNode? _SelectedNode;

    [ObservableProperty] private DmNode? _DmSelectedNode;

    /// <summary>Switches the language of the program and keeps it in the core's state.</summary>
    public void SetCulture(string cultureId)
    {
        var culture = CultureInfo.GetCultureInfo(cultureId);
        Core?.SetCulture(culture);
        Main.LanguageSet(culture);
    }
}
