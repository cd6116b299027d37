// Stand-in for DevExpress XtraGrid base views and their event arguments (BaseView, ColumnView,
// RowCellCustomDrawEventArgs, CustomColumnSortEventArgs). Only the members fDeviceTable uses.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, while DevExpress defers the view's
        /// initialization until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        internal virtual void Attach(DataGridView grid) { }
        internal virtual void DataChanged() { }
    }

    public class ColumnView : BaseView
    {
        public DevExpress.XtraGrid.Columns.GridColumnCollection Columns { get; } = new DevExpress.XtraGrid.Columns.GridColumnCollection();
    }

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        private readonly Action defaultDraw;

        internal RowCellCustomDrawEventArgs(DevExpress.XtraGrid.Columns.GridColumn column, int rowHandle, Rectangle bounds, Graphics graphics, Action defaultDraw)
        {
            Column = column;
            RowHandle = rowHandle;
            Bounds = bounds;
            Graphics = graphics;
            this.defaultDraw = defaultDraw;
        }

        public DevExpress.XtraGrid.Columns.GridColumn Column { get; }
        public int RowHandle { get; }
        public Rectangle Bounds { get; }
        public Graphics Graphics { get; }
        /// <summary>True: the grid does not draw the cell itself.</summary>
        public bool Handled { get; set; }
        public void DefaultDraw() { defaultDraw(); }
    }

    public class CustomColumnSortEventArgs : EventArgs
    {
        internal CustomColumnSortEventArgs(DevExpress.XtraGrid.Columns.GridColumn column, object value1, object value2)
        {
            Column = column;
            Value1 = value1;
            Value2 = value2;
        }

        public DevExpress.XtraGrid.Columns.GridColumn Column { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public int Result { get; set; }
        /// <summary>True: Result is the order of the pair; false: the grid compares the values itself.</summary>
        public bool Handled { get; set; }
    }
}
