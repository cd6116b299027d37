using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using AdminTools.Common.Utils;
using AdminTools.Controls;
using AdminTools.DataModels;
using AdminTools.Language;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>
/// The event log page of a device: which logs to read, how (by time or the last records), and the
/// logs read.
/// </summary>
public partial class EventLogPageViewModel : AdminTools.ViewModels.ViewModelBase
{
    private readonly DmNode _node;
    private readonly AtTabContext _context;

    public EventLogPageViewModel(DmNode node, AtTabContext context)
    {
        _node = node;
        _context = context;
        ReadStrategies =
        [
            new KeyValueItem<ReadDataStrategy, string> { Key = ReadDataStrategy.Time, Value = Resources.Time },
            new KeyValueItem<ReadDataStrategy, string> { Key = ReadDataStrategy.ReadDataStrategyLast, Value = Resources.Depth }
        ];
        SelectedReadStrategy = ReadStrategies[0];
        JournalSelector.SelectedItems.CollectionChanged += (_, _) =>
        {
            foreach (var journal in Journals)
                journal.Journal.IsSelected = JournalSelector.SelectedItems.Any(x => x.DisplayName == journal.Title);
        };
        node.OperationsCompleteCallbackSet(() => ExchangeStatus.IsIdle = true);
    }

    public AtSelectorVm JournalSelector { get; } = new();

    public ObservableCollection<EventLogJournalViewModel> Journals { get; } = new();

    public KeyValueItem<ReadDataStrategy, string>[] ReadStrategies { get; }

    [ObservableProperty] private KeyValueItem<ReadDataStrategy, string>? _SelectedReadStrategy;

    public ReadDataStrategy Strategy => SelectedReadStrategy?.Key ?? ReadDataStrategy.Time;

    public DateTimePickerVm DateFrom { get; } = new() { SelectedDate = System.DateTime.Today.AddDays(-1) };

    public DateTimePickerVm DateTo { get; } = new() { SelectedDate = System.DateTime.Today.AddDays(1) };

    public SelectionVm<DepthRecord> Depth { get; } = new();

    public ExchangeState ExchangeStatus { get; } = new() { IsIdle = true };

    [ObservableProperty] private bool _IsAllExpanded = true;

    public string ExpandAllText => IsAllExpanded ? Resources.CollapseAll : Resources.ExpandAll;

    partial void OnSelectedReadStrategyChanged(KeyValueItem<ReadDataStrategy, string>? value) => OnPropertyChanged(nameof(Strategy));

    partial void OnIsAllExpandedChanged(bool value)
    {
        foreach (var journal in Journals)
            journal.IsExpanded = value;
        OnPropertyChanged(nameof(ExpandAllText));
    }

    [RelayCommand]
    private void SwitchExpandAll() => IsAllExpanded = !IsAllExpanded;

    [RelayCommand]
    private async Task RunExchange()
    {
        if (_context.SelectedDevice is not { } device)
            return;
        ExchangeStatus.IsIdle = false;
        await _context.Core.Exchange(DeviceActionType.Read, device, ExchangeMode.Single);
        _node.OperationsComplete();
    }
}

/// <summary>Whether an exchange is running.</summary>
public partial class ExchangeState : ObservableObject
{
    [ObservableProperty] private bool _IsIdle;
}
