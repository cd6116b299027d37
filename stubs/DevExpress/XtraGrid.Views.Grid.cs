// Stand-in for DevExpress XtraGrid's GridView: fills the stand-in grid's DataGridView from a DataTable
// (one row per data row, the column captions as headers) and raises CustomDrawCell from the cell
// painting and CustomColumnSort when a Custom column's header is clicked to sort; a memo column's
// cells show all their lines. Only the members fDeviceTable uses.
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        public bool RowAutoHeight { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class GridView : ColumnView
    {
        private DataGridView grid;

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomColumnSortEventHandler CustomColumnSort;

        /// <summary>The row handle is the grid row; its Tag keeps the data row it was filled from.</summary>
        public int GetDataSourceRowIndex(int rowHandle) => (int)grid.Rows[rowHandle].Tag;

        public void BestFitColumns()
        {
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            if (OptionsView.RowAutoHeight) grid.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);
        }

        internal override void Attach(DataGridView grid)
        {
            this.grid = grid;
            grid.CellPainting += Grid_CellPainting;
            grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
        }

        internal override void DataChanged()
        {
            DataTable dt = GridControl.DataSource as DataTable;
            grid.Rows.Clear();
            grid.Columns.Clear();
            Columns.Clear();
            grid.ReadOnly = !OptionsBehavior.Editable;
            grid.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            if (dt == null) return;
            foreach (DataColumn dc in dt.Columns)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn { Name = dc.ColumnName, HeaderText = dc.Caption, SortMode = DataGridViewColumnSortMode.Automatic };
                grid.Columns.Add(col);
                Columns.Add(new GridColumn(col, dc.ColumnName));
            }
            for (int i = 0; i < dt.Rows.Count; i++)
                grid.Rows[grid.Rows.Add(dt.Rows[i].ItemArray)].Tag = i;
        }

        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(Columns[e.ColumnIndex], e.RowIndex, e.CellBounds, e.Graphics,
                () => e.Paint(e.ClipBounds, DataGridViewPaintParts.All));
            CustomDrawCell?.Invoke(this, args);
            e.Handled = args.Handled;
            if (!e.Handled && Columns[e.ColumnIndex].ColumnEdit is RepositoryItemMemoEdit) PaintMemoCell(e);
        }

        /// <summary>A memo cell shows each line of its text (Mono's grid draws only the first).</summary>
        private static void PaintMemoCell(DataGridViewCellPaintingEventArgs e)
        {
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            TextRenderer.DrawText(e.Graphics, e.FormattedValue?.ToString(), e.CellStyle.Font, e.CellBounds,
                selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.WordBreak);
            e.Handled = true;
        }

        /// <summary>A click on a Custom column's header sorts the rows by CustomColumnSort, each click the other way.</summary>
        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridColumn column = Columns[e.ColumnIndex];
            if (column.SortMode != ColumnSortMode.Custom) return;
            ListSortDirection direction = column.Column.HeaderCell.SortGlyphDirection == SortOrder.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            grid.Sort(new CustomComparer(this, column, direction));
            column.Column.HeaderCell.SortGlyphDirection = direction == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
        }

        private class CustomComparer : IComparer
        {
            private readonly GridView view;
            private readonly GridColumn column;
            private readonly int sign;

            public CustomComparer(GridView view, GridColumn column, ListSortDirection direction)
            {
                this.view = view;
                this.column = column;
                sign = direction == ListSortDirection.Ascending ? 1 : -1;
            }

            /// <summary>Unless the handler settles the pair, the values are compared as they are.</summary>
            public int Compare(object x, object y)
            {
                object v1 = ((DataGridViewRow)x).Cells[column.Column.Index].Value, v2 = ((DataGridViewRow)y).Cells[column.Column.Index].Value;
                CustomColumnSortEventArgs args = new CustomColumnSortEventArgs(column, v1, v2);
                view.CustomColumnSort?.Invoke(view, args);
                return sign * (args.Handled ? args.Result : Comparer.Default.Compare(v1, v2));
            }
        }
    }
}
