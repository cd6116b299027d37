/*
 * Code-behind that hands its DirectoryGrid control to a DirectoryShowTypeTableVm data context and
 * routes context-menu requests to a directory menu.
 */
using System;
using Avalonia.Controls;
using AdminTools.Common.Controls;
using AdminTools.ViewModels;

namespace AdminTools.Views
{
    public partial class DirectoryShowTypeTable : UserControl
    {
        public DirectoryShowTypeTable()
        {
            this.InitializeComponent();
        }

        private void OnContextRequested(object sender, ContextRequestedEventArgs e)
        {
            // Each request builds a new MenuFlyoutDirectory and hands it the sender and event.
            new MenuFlyoutDirectory().OnContextRequestedForTreeDataGrid(sender, e);
        }

        protected override void OnDataContextChanged(EventArgs e)
        {
            base.OnDataContextChanged(e);
            // A null or other-typed data context returns early, leaving the grid unregistered.
            if (DataContext is not DirectoryShowTypeTableVm viewModel)
                return;
            viewModel.DataGridObjSet(DirectoryGrid);
        }
    }
}
