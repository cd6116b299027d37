/*
 * Ties the journal view model's grid columns to this control's lifetime, calling InitColumns on
 * attach and whenever a JournalViewModel becomes the data context, and clearing the columns on
 * detach. A double-click on a cell copies its content to the clipboard.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using AdminTools.Common.i18n;
using AdminTools.Common.Utils;
using AdminTools.ViewModels.DevicePages;
using System;

namespace AdminTools.Views.DevicePages;

public partial class JournalView : UserControl
{
    public JournalView()
    {
        InitializeComponent();
    }

    protected override void OnDetachedFromVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
    {
        base.OnDetachedFromVisualTree(e);
        // Because the columns are cleared here, a later re-attach depends on
        // OnAttachedToVisualTree calling InitColumns again.
        if (DataContext is JournalViewModel jvm)
        {
            jvm.DataGridColumn.Clear();
        }
    }

    protected override void OnAttachedToVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
    {
        base.OnAttachedToVisualTree(e);
        if (DataContext is JournalViewModel jvm)
        {
            jvm.InitColumns();
        }
    }

    protected override void OnDataContextChanged(EventArgs e)
    {
        base.OnDataContextChanged(e);
        // Together with the attach handler, this can call InitColumns more than once for the same
        // view model.
        if (DataContext is JournalViewModel jvm)
        {
            jvm.InitColumns();
        }
    }


    private void OnCellClicked(object? sender, DataGridCellPointerPressedEventArgs e)
    {
        var args = e.PointerPressedEventArgs;

        void CopyCellContent()
        {
            var cell = e.Cell;
            var pos = args.GetPosition(cell);
            DataGridHelper.CopyCellContentToClipboard(cell, pos, 500);
        }

        // Only the second click of a double-click copies; single clicks are just marked handled.
        if (args.ClickCount == 2)
        {
            CopyCellContent();
        }
        // Every press is marked handled, not only double-clicks, so handlers that skip handled
        // events never see it.
        e.PointerPressedEventArgs.Handled = true;
    }
}
