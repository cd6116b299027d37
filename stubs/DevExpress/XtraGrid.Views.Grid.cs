using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsView
    {
        public bool RowAutoHeight { get; set; }
    }
    public partial class GridOptionsBehavior
    {
        public bool Editable { get; set; }
    }
    public partial class GridView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
        public GridOptionsView OptionsView { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public int GetDataSourceRowIndex(int rowHandle) => throw new NotImplementedException();
        public void BestFitColumns() { }
        public event DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler CustomDrawCell;
        public event DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler CustomColumnSort;
    }
}
