// Stand-in for DevExpress XtraGrid (GridControl): a WinForms DataGridView that shows the rows of the
// DataTable given as DataSource through its main GridView. Only the members fDeviceTable uses.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode
    {
        Default, Value, DisplayText, Custom
    }

    public class GridControl : Control, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        private object dataSource;
        private Views.Base.BaseView mainView;

        public GridControl()
        {
            Controls.Add(Grid);
        }

        /// <summary>Setting it (re)loads the rows into the main view.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; mainView?.DataChanged(); }
        }

        public Views.Base.BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; mainView.GridControl = this; mainView.Attach(Grid); }
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ViewRepositoryCollection
    {
        private readonly List<Views.Base.BaseView> views = new List<Views.Base.BaseView>();
        public void AddRange(Views.Base.BaseView[] views) { this.views.AddRange(views); }
    }
}
