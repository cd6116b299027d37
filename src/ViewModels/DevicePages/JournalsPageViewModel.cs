/*
 * Drives a device's journals page: the user picks journals in a selector, a read strategy and a
 * date range or depth, then RunExchange reads the selected device. Changes in the selector toggle
 * each journal's IsVisible by matching names, and the expand-all switch pushes one expanded state
 * to every journal. LoadingState is cleared when an exchange starts, and in this class only the
 * callback handed to the node in the constructor sets it true again.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using AdminTools.Controls;
using AdminTools.DataModels;
using AdminTools.ViewModels;
using AdminTools.Language;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>
/// A journals page of a device: which journals to read, how (by interval or by depth), and the
/// journals read.
/// </summary>
public partial class JournalsPageViewModel : JournalsViewModelBase
{
    private readonly DmNode _node;
    private readonly AtTabContext _context;

    public JournalsPageViewModel(DmNode node, AtTabContext context, bool isEzsUsoeInitiator)
    {
        _node = node;
        _context = context;
        IsEzsUsoeInitiator = isEzsUsoeInitiator;
        Device = new PageDeviceVm(node);
        Commands = new PageCommandsVm(node, context, PageCommandsVm.PageCommandPositions.Top);
        // The first item becomes the default, so the page starts on reading by interval.
        ReadStrategies =
        [
            new ReadStrategyItem(ReadDataStrategy.Interval, Resources.Interval),
            new ReadStrategyItem(ReadDataStrategy.Depth, Resources.Depth)
        ];
        SelectedReadStrategy = ReadStrategies[0];
        // Runs on every add, remove or reset in the selector but not when Journals changes, so
        // journals added later keep their visibility until the selection changes again.
        JournalSelector.SelectedItems.CollectionChanged += (_, _) => JournalsVisibleSet();
        node.OperationsCompleteCallbackSet(() => LoadingState.IsLoaded = true);
    }

    public bool IsEzsUsoeInitiator { get; }

    public PageDeviceVm Device { get; }

    public PageCommandsVm Commands { get; }

    public AtSelectorVm JournalSelector { get; } = new();

    public ObservableCollection<JournalViewModel> Journals { get; } = new();

    public LoadingState LoadingState { get; } = new() { IsLoaded = true };

    public ReadStrategyItem[] ReadStrategies { get; }

    [ObservableProperty] private ReadStrategyItem? _SelectedReadStrategy;

    /// <summary>
    /// With no item selected the strategy falls back to Interval.
    /// </summary>
    public ReadDataStrategy ReadStrategy => SelectedReadStrategy?.Strategy ?? ReadDataStrategy.Interval;

    /// <summary>
    /// The range runs from yesterday's midnight to tomorrow's, so by default it covers yesterday
    /// and today.
    /// </summary>
    public DateTimePickerVm DateFrom { get; } = new() { SelectedDate = System.DateTime.Today.AddDays(-1) };

    public DateTimePickerVm DateTo { get; } = new() { SelectedDate = System.DateTime.Today.AddDays(1) };

    public SelectionVm<DepthRecord> Depth { get; } = new();

    [ObservableProperty] private bool _IsAllExpanded = true;

    public string ExpandAllText => IsAllExpanded ? Resources.CollapseAll : Resources.ExpandAll;

    partial void OnSelectedReadStrategyChanged(ReadStrategyItem? value) => OnPropertyChanged(nameof(ReadStrategy));

    partial void OnIsAllExpandedChanged(bool value)
    {
        foreach (var journal in Journals)
            journal.IsExpanded = value;
        OnPropertyChanged(nameof(ExpandAllText));
    }

    [RelayCommand]
    private void SwitchExpandAll() => IsAllExpanded = !IsAllExpanded;

    /// <summary>Shows the journals chosen in the selector.</summary>
    private void JournalsVisibleSet()
    {
        // A journal is shown when any selected item's DisplayName equals its Name; with nothing
        // selected, every journal is hidden.
        foreach (var journal in Journals)
            journal.Journal.IsVisible = JournalSelector.SelectedItems.Any(x => x.DisplayName == journal.Name);
    }

    public override async Task RunExchange()
    {
        // Without a selected device nothing happens, and LoadingState is left as it was.
        if (_context.SelectedDevice is not { } device)
            return;
        LoadingState.IsLoaded = false;
        await _context.Core.Exchange(DeviceActionType.Read, device, ExchangeMode.Single);
        _node.OperationsComplete();
    }
}
