using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode
    {
        Default, Value, DisplayText, Custom
    }
    public partial class GridControl : Control, ISupportInitialize
    {
        public object DataSource { get; set; }
        public Views.Base.BaseView MainView { get; set; }
        public ViewRepositoryCollection ViewCollection { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public partial class ViewRepositoryCollection
    {
        public void AddRange(Views.Base.BaseView[] views) { }
    }
}
