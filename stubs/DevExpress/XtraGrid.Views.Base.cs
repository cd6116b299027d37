using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
    public partial class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public partial class ColumnView : BaseView
    {
        public DevExpress.XtraGrid.Columns.GridColumnCollection Columns { get; }
    }
    public partial class RowCellCustomDrawEventArgs : EventArgs
    {
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; }
        public int RowHandle { get; }
        public Rectangle Bounds { get; }
        public Graphics Graphics { get; }
        public bool Handled { get; set; }
        public void DefaultDraw() { }
    }
    public partial class CustomColumnSortEventArgs : EventArgs
    {
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }
}
