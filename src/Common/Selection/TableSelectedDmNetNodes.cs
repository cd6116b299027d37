using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AdminTools.DataModels;
using Avalonia.Controls;

namespace AdminTools.Common.Selection
{
    /// <summary>
    /// The nodes selected in a table: the grid's own list of selected items.
    /// </summary>
    public class TableSelectedDmNetNodes : DmNetNodeSelectedElems
    {
        private IList? _selectedItems;
        private DataGrid? _grid;

        public DmNetNode SelectedElemGet() => AllSelectedElemsGet().FirstOrDefault()!;

        public void SelectedElemSet(DmNetNode elem)
        {
            if (_grid != null)
                _grid.SelectedItem = elem;
        }

        public List<DmNetNode> AllSelectedElemsGet() => _selectedItems?.OfType<DmNetNode>().ToList() ?? new List<DmNetNode>();

        public void Clear() => _grid?.SelectedItems.Clear();

        /// <summary>Keeps the grid's live list, so the selection is always read as it is now.</summary>
        public void SetSelectedElems(IList? selectedItems) => _selectedItems = selectedItems;

        public void DataGridObjSet(DataGrid grid)
        {
            _grid = grid;
            _selectedItems = grid.SelectedItems;
        }
    }
}
