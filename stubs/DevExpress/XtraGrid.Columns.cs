using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn
    {
        public int Width { get; set; }
        public string FieldName { get; set; }
        public bool Visible { get; set; }
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        public ColumnSortMode SortMode { get; set; }
    }
    public partial class GridColumnCollection
    {
        public GridColumn this[string fieldName] => throw new NotImplementedException();
    }
}
