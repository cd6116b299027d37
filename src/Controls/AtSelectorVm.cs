using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.Controls;

/// <summary>
/// What an AtSelectorUc shows: its items, the ticked ones, "all" and the text of the choice.
/// </summary>
public partial class AtSelectorVm : ObservableObject
{
    public ObservableCollection<AtSelectableItem> Items { get; } = new();

    public ObservableCollection<AtSelectableItem> SelectedItems { get; } = new();

    public AtSelectorVm()
    {
        Items.CollectionChanged += (_, e) =>
        {
            foreach (AtSelectableItem item in e.NewItems ?? new AtSelectableItem[0])
                item.PropertyChanged += OnItemChanged;
            Update();
        };
    }

    /// <summary>True when every item is ticked, false when none, null in between.</summary>
    public bool? IsAllSelected
    {
        get => SelectedItems.Count == 0 ? false : SelectedItems.Count == Items.Count ? true : null;
        set
        {
            if (value is not bool all)
                return;
            foreach (var item in Items)
                item.IsSelected = all;
        }
    }

    public string SelectedItemsText => string.Join(", ", SelectedItems.Select(x => x.DisplayName));

    private void OnItemChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(AtSelectableItem.IsSelected))
            Update();
    }

    private void Update()
    {
        var selected = Items.Where(x => x.IsSelected).ToList();
        if (!selected.SequenceEqual(SelectedItems))
        {
            SelectedItems.Clear();
            foreach (var item in selected)
                SelectedItems.Add(item);
        }
        OnPropertyChanged(nameof(IsAllSelected));
        OnPropertyChanged(nameof(SelectedItemsText));
    }
}
