using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.VisualTree;

namespace AdminTools.Common.Controls;

/// <summary>
/// The context menu of a directory's table: the row it is asked for becomes the selected row, so
/// the menu's actions apply to it.
/// </summary>
public class MenuFlyoutDirectory
{
    public void OnContextRequestedForTreeDataGrid(object? sender, ContextRequestedEventArgs e)
    {
        if (sender is not TreeDataGrid grid || (e.Source as Control)?.FindAncestorOfType<TreeDataGridRow>() is not { } row)
            return;
        if (grid.RowSelection is { } selection && !selection.IsSelected(row.RowIndex))
            selection.Select(row.RowIndex);
    }
}
