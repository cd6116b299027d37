/*
 * Table-mode view model for the net-mode panel. The view gives it the grid's selected-items list,
 * and each selection change reports that tracked selection to the DmNetNodesManager. A double tap
 * on a row runs that row node's own double-click handling.
 */
using AdminTools.Common.Selection;
using AdminTools.DataModels;
using Avalonia.Controls;
using Avalonia.VisualTree;
using CommunityToolkit.Mvvm.Input;
using System.Collections;

namespace AdminTools.ViewModels
{
    public partial class NetModePanelModeTableVm : PanelShowTypeVm
    {
        public TableSelectedDmNetNodes TableSelectedElemsObj { get; }

        public NetModePanelModeTableVm(DmNetNodesManager dmNetNodesManager)
            :base(dmNetNodesManager)
        {
            TableSelectedElemsObj = new TableSelectedDmNetNodes();
        }

        [RelayCommand]
        public void SelectionChanged(SelectionChangedEventArgs args)
        {
            // The event args are not read. The current selection comes from the list set through
            // SelectedItemsReferenceSet, so that call must happen before selection changes arrive.
            DmNetNodesManagerObj.PanelElemSelectedChanged(TableSelectedElemsObj);
        }

        [RelayCommand]
        private void DoubleTapped(Avalonia.Input.TappedEventArgs args)
        {
            DmNetNodeTableDoubleTappedProc(args);
        }

        /// <summary>
        /// Walks up from the tapped control to its DataGridRow and uses the row's DataContext. Taps
        /// outside a row, or on a row whose data is not a DmNetNode, do nothing.
        /// </summary>
        public static void DmNetNodeTableDoubleTappedProc(Avalonia.Input.TappedEventArgs args)
        {
            var source = args?.Source as Control;
            if (source == null) { return; }

            var row = (source as Control)?.FindAncestorOfType<DataGridRow>();
            var clickedDevice = row?.DataContext as DmNetNode;

            if (clickedDevice == null) { return; }

            clickedDevice.PanelNodeDoubleClickProc();
        }

        public void SelectedItemsReferenceSet(IList? selectedItems)
        {
            TableSelectedElemsObj.SetSelectedElems(selectedItems);
        }


    }
}
