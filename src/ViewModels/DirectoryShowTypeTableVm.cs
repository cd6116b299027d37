/*
 * Shows a directory's elements in a tree grid, with one column giving each element's state, and
 * keeps the directory's selection equal to the grid's selected rows. SelectedRowSet selects and
 * scrolls to an element from code, and OpenType narrows the selection to one element.
 */
using System.Linq;
using AdminTools.Common.Controls;
using AdminTools.DataModels;
using Avalonia.Controls;
using Avalonia.Controls.Models.TreeDataGrid;
using CommunityToolkit.Mvvm.Input;

namespace AdminTools.ViewModels;

/// <summary>A directory shown as a table; the selected rows are the directory's selection.</summary>
public partial class DirectoryShowTypeTableVm : DirectoryShowTypeVm
{
    private TreeDataGrid? _grid;

    public DirectoryShowTypeTableVm(DirectoryService directoryService) : base(directoryService)
    {
        Source = new HierarchicalTreeDataGridSource<DmDirectoryElem>(directoryService.Elems);
        Source.Columns.Add(new TextColumn<DmDirectoryElem, string>("", x => x.ElemState.ToString()));
        Source.RowSelection!.SelectionChanged += (_, _) =>
        {
            // The selection is replaced, not merged, so deselected rows drop out of it too.
            DirectoryServiceObj.Selection.Clear();
            DirectoryServiceObj.Selection.AddItems(Source.RowSelection.SelectedItems.ToList());
        };
    }

    public HierarchicalTreeDataGridSource<DmDirectoryElem> Source { get; set; }

    public void SelectedRowSet(DmDirectoryElem elem, HierarchicalTreeDataGridSource<DmDirectoryElem> source)
    {
        // The row index is the element's position in Elems; an element not in the list leaves the
        // grid untouched.
        var index = DirectoryServiceObj.Elems.IndexOf(elem);
        if (index < 0)
            return;
        source.RowSelection?.Select(new Avalonia.Controls.IndexPath(index));
        DataGridCommon.TreeDataGridScrollToItem(_grid, source.Rows, elem);
    }

    public void DataGridObjSet(TreeDataGrid grid) => _grid = grid;

    /// <summary>Opening a row makes it the only selected element.</summary>
    [RelayCommand]
    private void OpenType()
    {
        if (Source.RowSelection?.SelectedItem is { } elem)
            DirectoryServiceObj.Selection.SelectSingle(elem);
    }
}
