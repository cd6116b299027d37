/*
 * Keeps the utility panel's heights, expanded flag and selected index, and persists them as JSON
 * under one fixed key in a key-value store. Save serializes the whole object; Load copies the four
 * values back into this instance.
 */
using Oblatia.AdminTools.DataModel;
using System.Text.Json;

namespace AdminTools.Panels.UtilityPanel;

public class UtilityPanelState
{
	internal const double INITIAL_HEIGTH = 220;

	public double ExpandedHeight { get; set; } = INITIAL_HEIGTH;
	public double Height { get; set; } = INITIAL_HEIGTH;
	public bool IsExpanded { get; set; } = true;
    public int? SelectedIndex { get; set; }

	// Сохраняем в константу названия layout-а нижней панели
	internal const string UtilityPanelStateStorageKey = "AdminTools.UI.UtilityPanelState";

	// Сохраняем состояние UtilityPanel
	public void Save(IKeyValueStore keyValueStore)
	{
		var json = JsonSerializer.Serialize<UtilityPanelState>(this);
		keyValueStore.Save(UtilityPanelStateStorageKey,json);
	}

	// Загружаем состояние UtilityPanel
	public void Load(IKeyValueStore keyValueStore)
	{
		// Any failure while reading or parsing is swallowed, leaving the current values, such as
		// the 220 default heights, unchanged.
		try
		{
			var layoutJson = keyValueStore.Load(UtilityPanelStateStorageKey);
			if(layoutJson != null)
			{
				var panelState = JsonSerializer.Deserialize<UtilityPanelState>(layoutJson);
				if (panelState != null)
				{
					Height = panelState.Height;
					SelectedIndex = panelState.SelectedIndex;
                    IsExpanded = panelState.IsExpanded;
                    ExpandedHeight = panelState.ExpandedHeight;
				}
			}
		}
		catch
		{
		}
	}
}
