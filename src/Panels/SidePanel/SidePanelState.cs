/*
 * Side-panel visibility preferences, stored under Key through the reflective JSON load and save in
 * StoreState.
 */
using AdminTools;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.Panels.SidePanel;

public class SidePanelState : StoreState<SidePanelState>
{
    public const string Key = "SidePanelState";

    public bool IsDeviceTabsTreeVisibleUserPreference { get; set; } = false;

    public bool IsDeviceSettingsVisibleUserPreference { get; set; } = true;
}
