using System.Collections.ObjectModel;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Data.Converters;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>
/// A group of parameters on a device page, shown as a table or as cards.
/// </summary>
public partial class PageGroupViewModel : ViewModelBase
{
    /// <summary>
    /// Values: [0] whether the group is a table, [1] the view's resources; gives the table or the
    /// card presenter from them.
    /// </summary>
    public static IMultiValueConverter ModeConvertor { get; } = new FuncMultiValueConverter<object?, object?>(values =>
    {
        var list = values.ToList();
        if (list.Count < 2 || list[1] is not IResourceDictionary resources)
            return null;
        return resources.TryGetResource(list[0] is true ? "TablePresenter" : "CardPresenter", null, out var presenter) ? presenter : null;
    });

    public PageGroupViewModel(Group model, TreeNodePageViewModel? owner)
    {
        Model = model;
        Owner = owner;
    }

    [ObservableProperty] private Group _Model = null!;
    [ObservableProperty] private TreeNodePageViewModel? _Owner;
    [ObservableProperty] private ParameterRowViewModel? _SelectedPar;
    [ObservableProperty] private bool _IsTableMode = true;
    [ObservableProperty] private bool _IsVisible = true;
    [ObservableProperty] private bool _IsLoaded = true;
    [ObservableProperty] private bool? _CheckAll = false;
    [ObservableProperty] private string _Header = "";
    [ObservableProperty] private bool _IsFavoriteAvailable;
    [ObservableProperty] private string _FavoriteToolTip = "";
    [ObservableProperty] private ParameterRowViewModel? _TopParameter;
    [ObservableProperty] private ParameterRowViewModel? _BottomParameter;

    /// <summary>Set by the view when the selection comes from a click, so it does not scroll.</summary>
    public bool SelectedParChangedByClick { get; set; }

    public ObservableCollection<ParameterRowViewModel> Parameters { get; } = new();

    /// <summary>The table's columns; filled while the view is shown.</summary>
    public ObservableCollection<DataGridColumn> TableColumns { get; } = new();

    public void LoadTableColumns()
    {
        if (TableColumns.Count > 0)
            return;
        TableColumns.Add(new DataGridTextColumn { Header = "", Binding = new Avalonia.Data.Binding(nameof(ParameterRowViewModel.Caption)), IsReadOnly = true });
    }

    public void UnloadTableColumns() => TableColumns.Clear();

    partial void OnCheckAllChanged(bool? value)
    {
        if (value is bool check)
            foreach (var parameter in Parameters)
                parameter.IsChecked = check;
    }

    [RelayCommand]
    private void SelectAllParameters() => CheckAll = true;

    [RelayCommand]
    private void UnselectAllParameters() => CheckAll = false;

    [RelayCommand]
    private void SwitchFavorite() => Model.IsFavorite = !Model.IsFavorite;
}
