using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using AdminTools.Common.Controls;
using AdminTools.ViewModels;

namespace AdminTools.Views
{
    public partial class DevicesPanelModeTable : UserControl
    {
        public DevicesPanelModeTable()
        {
            InitializeComponent();
        }

        #region Context Menu

        private void OnContextRequested(object? sender, ContextRequestedEventArgs e)
        {
            var handler = new MenuFlyoutDmNetNode();
            handler.OnContextRequestedForTreeDataGrid(sender, e);
        }

        #endregion

        protected override void OnDataContextChanged(EventArgs e)
        {
            base.OnDataContextChanged(e);
            if (DataContext is not DevicesPanelModeTableVm vm)
            {
                return;
            }

            vm.DataGridObjSet(DevicesGrid);
        }
    }
}
