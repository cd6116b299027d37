/*
 * Code-behind for a panel item that hands its context-menu work to MenuFlyoutDmNetNode along with
 * its current DataContext. The constructor hooks the flyout resource's Opening event, and each
 * context request uses a new MenuFlyoutDmNetNode.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using AdminTools.Common.Controls;

namespace AdminTools.Views;

public partial class NetPanelItem : UserControl
{

    public NetPanelItem()
    {
        InitializeComponent();
        // The `as` cast yields null if the resource is missing or is not a MenuFlyout, and the
        // handler is then skipped.
        var mFlyout = this.FindResource("NodeOperationsCommonFlyout") as MenuFlyout;
        if (mFlyout != null)
            mFlyout.Opening += NodeOperationsCommonFlyout_Opening;
    }
    private void NodeOperationsCommonFlyout_Opening(object? sender, EventArgs e)
    {
        // DataContext is read when the menu opens, so it is the item bound at that moment.
        MenuFlyoutDmNetNode.NodeOperationsCommonFlyout_Opening(DataContext);
    }
    private void SuspendDoubleTapped(object? sender, TappedEventArgs e)
    {
        // Marking it handled stops the event from bubbling to ancestor controls.
        e.Handled = true;
    }
    private void OnContextRequested(object sender, ContextRequestedEventArgs e)
    {
        MenuFlyoutDmNetNode mFlyout = new MenuFlyoutDmNetNode();
        mFlyout.OnContextRequested(sender, e, DataContext);
    }
}
