using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using AdminTools.Language;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>
/// One event log of the page: its events as a table, the first few or all of them.
/// </summary>
public partial class EventLogJournalViewModel : AdminTools.ViewModels.ViewModelBase
{
    /// <summary>How many events show before "show all".</summary>
    private const int ShortCount = 10;
    private const double RowHeight = 32;

    public EventLogJournalViewModel(string title, JournalModel journal)
    {
        Title = title;
        Journal = journal;
        Events.CollectionChanged += (_, _) => Update();
    }

    public string Title { get; }

    public JournalModel Journal { get; }

    /// <summary>All the events read, one array of cell texts an event.</summary>
    public ObservableCollection<string[]> Events { get; } = new();

    public ObservableCollection<string[]> VisibleEvents { get; } = new();

    public ObservableCollection<DataGridColumn> Columns { get; } = new();

    [ObservableProperty] private bool _IsExpanded = true;
    [ObservableProperty] private bool _ShowAll;
    [ObservableProperty] private string[]? _SelectedEvent;

    public bool CanShowAll => Events.Count > ShortCount;

    public string ShowAllText => ShowAll ? Resources.ShowLess : Resources.ShowMore;

    public double GridHeight => (VisibleEvents.Count + 1) * RowHeight;

    partial void OnShowAllChanged(bool value) => Update();

    [RelayCommand]
    private void SwitchShowAll() => ShowAll = !ShowAll;

    [RelayCommand]
    private async Task CopyRow()
    {
        if (SelectedEvent != null)
            await AdminTools.Common.Utils.Clipboard.TextToClipboardAsync(string.Join("\t", SelectedEvent));
    }

    private void Update()
    {
        VisibleEvents.Clear();
        foreach (var e in ShowAll ? Events : Events.Take(ShortCount))
            VisibleEvents.Add(e);
        Journal.State.HasData = Events.Count > 0;
        OnPropertyChanged(nameof(CanShowAll));
        OnPropertyChanged(nameof(ShowAllText));
        OnPropertyChanged(nameof(GridHeight));
    }
}
