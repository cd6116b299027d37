/*
 * Data source contract for a table control: row and column counts and sizes, cell lookup by row
 * and column index, frozen columns, sticky headers and mapping scroll offsets back to indices,
 * plus change notification and an InvalidateCalled event alongside Invalidate.
 */
using System;
using System.ComponentModel;

namespace AdminTools.Controls;

public interface ITableDataSource : INotifyPropertyChanged
{
    event EventHandler InvalidateCalled;
    int FrozenColumns { get; }
    bool IsStickyHeadersEnabled { get; }
    int RowCount { get; }
    int ColumnCount { get; }

    TableRow GetRow(int row);

    TableColumn GetColumn(int column);


    TableCell this[int row, int column] { get; }

    void Invalidate();

    /// <summary>
    /// Converts a vertical scroll offset into the index of a row, the counterpart of the horizontal
    /// mapping below.
    /// </summary>
    int GetRowIndexByOffest(double verticalOffset);
    int GetColumnIndexByOffset(double horizontalOffset);
}
