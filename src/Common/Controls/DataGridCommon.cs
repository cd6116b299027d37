using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Models.TreeDataGrid;

namespace AdminTools.Common.Controls;

public static class DataGridCommon
{
    /// <summary>Scrolls a tree table to the row of the item; nothing happens without the table or the row.</summary>
    public static void TreeDataGridScrollToItem<T>(TreeDataGrid? grid, object rows, T? target)
    {
        if (grid == null || target == null || rows is not IRows treeRows)
            return;
        for (int i = 0; i < treeRows.Count; i++)
        {
            if (Equals(treeRows[i].Model, target))
            {
                grid.RowsPresenter?.BringIntoView(i);
                return;
            }
        }
    }
}
