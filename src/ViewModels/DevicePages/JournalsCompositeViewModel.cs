/*
 * Builds a selector over the visible journal pages under a tree node and remembers the chosen
 * journal for each node in the key-value store. It forwards exchange runs to the selected
 * journal's page view model. The constructor reads the saved symbol before building the items,
 * then assigns Selected, which writes the choice back.
 */
using System.Linq;
using System.Threading.Tasks;
using AdminTools.Common.Core;
using AdminTools.DataModels;
using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels.DevicePages;

public class JournalsCompositeViewModel : JournalsViewModelBase
{
    string _storageKey;
    readonly string _savedLastTime;

    public JournalsCompositeViewModel(TreeNode node, AtTabContext context)
    {
        _conext = context;
        // The key is per node, so symbol "A" is stored under "Journals.A".
        _storageKey = "Journals." + node.Symbol;
        _savedLastTime = context.Core.KeyValueStore.Load(_storageKey);

        Items = GetJournals(node, context).ToArray();

        // If the saved symbol matches no item, the first item is used; if there are no items, this
        // is null.
        Selected = _savedLastTime != null
            ? Items.FirstOrDefault(x => x.Symbol == _savedLastTime) ?? Items.FirstOrDefault()
            : Items.FirstOrDefault();
    }

    readonly AtTabContext _conext;

    public AtTabContext Context => _conext;

    JournalSelectorItem? _selected;

    public JournalSelectorItem? Selected
    {
        get => _selected;
        set
        {
            // SelectedViewModel is derived from Selected, so its change is raised here, and only
            // when the value actually changed.
            if (SetProperty(ref _selected, value))
            {
                OnPropertyChanged(nameof(SelectedViewModel));
                try
                {
                    // Clearing the selection stores an empty string. Storage errors are caught so
                    // the selection still changes.
                    _conext.Core.KeyValueStore.Save(_storageKey, _selected?.Symbol ?? "");
                }
                catch
                {
                }
            }
        }
    }

    public JournalsPageViewModel? SelectedViewModel => Selected?.ViewModel;

    /// <summary>
    /// The selector is shown only when there are two or more journals.
    /// </summary>
    public bool ShowSelector => Items.Length > 1;

    public JournalSelectorItem[] Items { get; }

    private System.Collections.Generic.IEnumerable<JournalSelectorItem> GetJournals(TreeNode node, AtTabContext context)
    {
        return node.Flatten
            .Where(x => x?.Visible == true &&
                        x.PageObj?.Data is JournalPageData &&
                        x.TreeNodesType == TreeNodesType.TreeNodeJournal)
            .Select(x =>
            {
                var dmNode = new DmNode(x, context, "", "TabsTreeImages");

                return new JournalSelectorItem
                {
                    Caption = dmNode.TreeNodeObj.Caption,
                    ViewModel = new JournalsPageViewModel(dmNode, context, isEzsUsoeInitiator: false),
                    Symbol = dmNode.TreeNodeObj.Symbol,
                };
            });
    }

    public override async Task RunExchange()
    {
        // Does nothing when no journal is selected.
        if (Selected?.ViewModel is { } vm)
            await vm.RunExchange();
    }
}
