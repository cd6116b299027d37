/*
 * Reads and writes the selection of a panel's tile list. Until ListBoxObjSet is called, the
 * getters return null or an empty list, and SelectedElemSet and Clear do nothing. After that, each
 * SelectionChanged of the list calls the manager's PanelElemSelectedChanged with this object.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AdminTools.DataModels;
using Avalonia.Controls;

namespace AdminTools.Common.Selection
{
    /// <summary>
    /// The nodes selected among a panel's tiles; each change of the selection is told to the
    /// manager.
    /// </summary>
    public class TilePanelSelectedElems : DmNetNodeSelectedElems
    {
        private readonly DmNetNodesManager _manager;
        private ListBox? _listBox;

        public TilePanelSelectedElems(DmNetNodesManager manager)
        {
            _manager = manager;
        }

        /// <summary>The nodes shown as tiles.</summary>
        public ObservableCollection<DmNetNode> CollectionDevsPanelTileWrap { get; } = new();

        /// <summary>
        /// Null when no item is selected or the item is not a DmNetNode.
        /// </summary>
        public DmNetNode SelectedElemGet() => _listBox?.SelectedItem as DmNetNode ?? null!;

        public void SelectedElemSet(DmNetNode elem)
        {
            if (_listBox != null)
                _listBox.SelectedItem = elem;
        }

        public List<DmNetNode> AllSelectedElemsGet() => _listBox?.SelectedItems?.OfType<DmNetNode>().ToList() ?? new List<DmNetNode>();

        public void Clear() => _listBox?.SelectedItems?.Clear();

        public void ListBoxObjSet(ListBox listBox)
        {
            _listBox = listBox;
            // Passing this object tells the manager which selection object raised the change.
            listBox.SelectionChanged += (_, _) => _manager.PanelElemSelectedChanged(this);
        }
    }
}
