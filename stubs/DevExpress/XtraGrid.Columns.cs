// Stand-in for DevExpress XtraGrid columns (GridColumn, GridColumnCollection): each wraps one
// DataGridView column of the stand-in grid. Only the members fDeviceTable uses.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        internal readonly DataGridViewColumn Column;
        private DevExpress.XtraEditors.Repository.RepositoryItem columnEdit;
        private ColumnSortMode sortMode;

        internal GridColumn(DataGridViewColumn column, string fieldName)
        {
            Column = column;
            FieldName = fieldName;
        }

        public int Width
        {
            get { return Column.Width; }
            set { Column.Width = Math.Max(value, Column.MinimumWidth); }
        }
        public string FieldName { get; set; }
        public bool Visible
        {
            get { return Column.Visible; }
            set { Column.Visible = value; }
        }
        /// <summary>A memo editor shows the cell's text on several lines.</summary>
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set
            {
                columnEdit = value;
                Column.DefaultCellStyle.WrapMode = value is DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
            }
        }
        /// <summary>Custom: the view's CustomColumnSort compares the column's values.</summary>
        public ColumnSortMode SortMode
        {
            get { return sortMode; }
            set
            {
                sortMode = value;
                Column.SortMode = value == ColumnSortMode.Custom ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.Automatic;
            }
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName] => Find(c => c.FieldName == fieldName);
    }
}
