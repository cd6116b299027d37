/*
 * Shows one shared operations menu, stored in this resource dictionary under FlyoutKey, for a
 * network node. The node is found in one of three ways: from a given data context, from the
 * DataContext of the tree-table row under the pointer, or as the first selected node of a table.
 * Show records that node in CurrentNode before opening the menu, so the menu items act on it. Once
 * a node and control are found, the context request is marked handled, even if the menu resource
 * is missing.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Avalonia.Controls.Primitives;
using Avalonia.VisualTree;
using AdminTools.Common.Selection;
using AdminTools.DataModels;

namespace AdminTools.Common.Controls;

/// <summary>
/// The operations menu of a node of the network panels; it works on the node it was opened for.
/// </summary>
public partial class MenuFlyoutDmNetNode : ResourceDictionary
{
    private const string FlyoutKey = "NodeOperationsCommonFlyout";

    /// <summary>The node the menu was last opened for.</summary>
    public static DmNetNode? CurrentNode { get; private set; }

    public MenuFlyoutDmNetNode()
    {
        AvaloniaXamlLoader.Load(this);
    }

    /// <summary>
    /// A data context that is not a DmNetNode sets CurrentNode to null.
    /// </summary>
    public static void NodeOperationsCommonFlyout_Opening(object? dataContext) => CurrentNode = dataContext as DmNetNode;

    public void OnContextRequested(object sender, ContextRequestedEventArgs e, object? dataContext)
    {
        if (dataContext is not DmNetNode node || sender is not Control control)
            return;
        Show(control, node);
        e.Handled = true;
    }

    public void OnContextRequestedForTreeDataGrid(object? sender, ContextRequestedEventArgs e)
    {
        if ((e.Source as Control)?.FindAncestorOfType<TreeDataGridRow>()?.DataContext is not DmNetNode node || sender is not Control control)
            return;
        Show(control, node);
        e.Handled = true;
    }

    public void OnContextRequestedForGrid(object? sender, ContextRequestedEventArgs e, TableSelectedDmNetNodes selected)
    {
        if (selected?.SelectedElemGet() is not { } node || sender is not Control control)
            return;
        Show(control, node);
        e.Handled = true;
    }

    private void Show(Control control, DmNetNode node)
    {
        if (!TryGetResource(FlyoutKey, null, out var resource) || resource is not MenuFlyout flyout)
            return;
        CurrentNode = node;
        // The true argument opens the menu at the pointer instead of at the control's edge.
        flyout.ShowAt(control, true);
    }

    /// <summary>
    /// Does nothing when no node is current.
    /// </summary>
    private void OnOpenClick(object? sender, RoutedEventArgs e) => CurrentNode?.PanelNodeDoubleClickProc();
}
