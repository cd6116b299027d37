/*
 * Table view of the group panel. It reports the grid's selected items to the node manager through
 * a shared selection holder and sends double taps to a shared table handler.
 */
using Avalonia.Controls;
using Avalonia.Input;
using CommunityToolkit.Mvvm.Input;
using AdminTools.Common.Selection;
using AdminTools.DataModels;
using System.Collections;

namespace AdminTools.ViewModels;

public partial class GroupPanelTableVm : PanelShowTypeVm
{
    public TableSelectedDmNetNodes TableGroupPanelSelectedElemsObj { get; }

    public GroupPanelTableVm(DmNetNodesManager dmNetNodesManager) : base(dmNetNodesManager)
    {
        TableGroupPanelSelectedElemsObj = new TableSelectedDmNetNodes();
    }

    [RelayCommand]
    public void SelectionChanged(SelectionChangedEventArgs args)
    {
        // The event args are not used. The holder already refers to the grid's live selected
        // items, so SelectedItemsReferenceSet must have run first.
        DmNetNodesManagerObj.PanelElemSelectedChanged(TableGroupPanelSelectedElemsObj);
    }

    [RelayCommand]
    private void DoubleTapped(TappedEventArgs args) => NetModePanelModeTableVm.DmNetNodeTableDoubleTappedProc(args);

    public void SelectedItemsReferenceSet(IList selectedItems)
    {
        // The holder keeps the list it is given, so later selection changes show through it
        // without copying.
        TableGroupPanelSelectedElemsObj.SetSelectedElems(selectedItems);
    }
}
