using System;
using AdminTools.DataModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels;

/// <summary>
/// The tile/table switch of a panel. The chosen mode is told to the panel and, with a setting
/// name, kept in the settings and restored next time.
/// </summary>
public partial class ShowModeVm : ViewModelBase
{
    private readonly Action<DirectoryShowTypes> _showTypeChanged;
    private readonly string? _settingName;
    private readonly AtTabContext? _context;

    [ObservableProperty] private DirectoryShowTypes _ShowType;

    public ShowModeVm(Action<DirectoryShowTypes> showTypeChanged, string? settingName, AtTabContext? context)
    {
        _showTypeChanged = showTypeChanged;
        _settingName = settingName;
        _context = context;

        var saved = settingName != null ? context?.Core?.KeyValueStore.Load(settingName) : null;
        ShowTypeSet(Enum.TryParse(saved, out DirectoryShowTypes showType) ? showType : DirectoryShowTypes.Tile);
    }

    public string TileIconPath => Main.SvgPathGet(ShowType == DirectoryShowTypes.Tile ? "TileActive" : "Tile", "ShowMode");

    public string TableIconPath => Main.SvgPathGet(ShowType == DirectoryShowTypes.Table ? "TableActive" : "Table", "ShowMode");

    [RelayCommand]
    private void ChangeShowMode(DirectoryShowTypes showType)
    {
        ShowTypeSet(showType);
        if (_settingName != null)
            _context?.Core?.KeyValueStore.Save(_settingName, showType.ToString());
    }

    public void ShowTypeSet(DirectoryShowTypes showType)
    {
        ShowType = showType;
        OnPropertyChanged(nameof(TileIconPath));
        OnPropertyChanged(nameof(TableIconPath));
        _showTypeChanged(showType);
    }
}
