/*
 * Shows the manager's device-mode nodes in a hierarchical tree grid with a name column and a
 * type-version column. It keeps the grid's row selection and the manager's selected device in step
 * in both directions. Manager events are posted to the UI thread, where they rebuild the roots,
 * reselect a row or refresh the filter. The view hands over its grid through DataGridObjSet so
 * that selecting a row can scroll to it. Dispose detaches the three manager handlers.
 */
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls.Models.TreeDataGrid;
using AdminTools.Common;
using AdminTools.Common.Controls;
using AdminTools.Common.Core;
using AdminTools.DataModels;
using AdminTools.Language;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Selection;
using Avalonia.Threading;
using Avalonia.VisualTree;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels;

public partial class DevicesPanelModeTableVm : DevicesPanelShowTypeVm
{
    /// <summary>
    /// Bound to the grid. SourceCreate builds it once, with the manager's groups as roots, and
    /// DeviceTypeGroupChanged later swaps its roots.
    /// </summary>
    [ObservableProperty] private HierarchicalTreeDataGridSource<DmNetNode> _Source;
    private readonly TextColumn<DmNetNode, string> GroupNameColumn;
    private readonly TextColumn<DmNetNode, string> TypeVerColumn;
    /// <summary>
    /// Set while this class writes DeviceModeSelectedDevice itself, so any change notification
    /// raised back during that write is ignored instead of reselecting a row.
    /// </summary>
    private bool PreventDeviceModeSelectedDeviceChanged;
    private TreeDataGrid TreeDataGridObj;

    public DevicesPanelModeTableVm(DmNetNodesManager deviceModeManagerObj) : base(deviceModeManagerObj)
    {
        // Both columns are created before SourceCreate, because SourceCreate adds them to the
        // grid.
        GroupNameColumn = new TextColumn<DmNetNode, string>("", x => GetName(x));
        TypeVerColumn = new TextColumn<DmNetNode, string>(global::AdminTools.Language.Resources.TypeVersion, x => GetVersion(x));

        Source = SourceCreate();
        DeviceModeManagerObj.DeviceModeDeviceTypeGroupChanged += DeviceTypeGroupChanged;
        DeviceModeManagerObj.DeviceModeSelectedDeviceChanged += DeviceModeSelectedDeviceChanged;
        DeviceModeManagerObj.DeviceTypeVersionChanged += DeviceTypeVersionChanged;

        // The callback rebuilds the column headers and the group captions from the current
        // language resources, then refreshes the filter so the rows show them.
        Main.LangString(() =>
        {
            GroupColumnsHeadersSet();
            TypeVerColumn.Header = global::AdminTools.Language.Resources.TypeVersion;

            if (DeviceModeManagerObj.DeviceModeNode != null)
                foreach (var d in DeviceModeManagerObj.DeviceModeNode.SubNodes)
                    d.Caption = DeviceTypeGroupsDesc.NameGet(d.DeviceTypeGroup);

            Source.RefreshFilter();
        });
    }

    /// <summary>
    /// Removes the handlers, so the manager no longer calls into this view model once the panel
    /// switches to another mode.
    /// </summary>
    public override void Dispose()
    {
        DeviceModeManagerObj.DeviceModeDeviceTypeGroupChanged -= DeviceTypeGroupChanged;
        DeviceModeManagerObj.DeviceModeSelectedDeviceChanged -= DeviceModeSelectedDeviceChanged;
        DeviceModeManagerObj.DeviceTypeVersionChanged -= DeviceTypeVersionChanged;
    }

    private void DeviceTypeGroupChanged(DeviceTypeGroups c)
    {
        Dispatcher.UIThread.Post(() =>
        {
            // With exactly one group, its child nodes become the roots and the single group row is
            // hidden; otherwise each group is a root row.
            if (DeviceModeManagerObj.DeviceModeGroups.Count == 1)
                Source.Items = DeviceModeManagerObj.DeviceModeGroups[0].SubNodes;
            else
                Source.Items = DeviceModeManagerObj.DeviceModeGroups;

            GroupColumnsHeadersSet();
            Source.ExpandAll();
            Source.RefreshFilter();
        });
    }

    private void DeviceModeSelectedDeviceChanged(DmNetNode newVal)
    {
        if (PreventDeviceModeSelectedDeviceChanged) return;
        Dispatcher.UIThread.Post(() => SelectedRowSet(newVal));
    }

    private void DeviceTypeVersionChanged() =>
        Dispatcher.UIThread.Post(() => Source.RefreshFilter());

    /// <summary>
    /// Assigns Source itself, so the initial SelectedRowSet call below works on the new source
    /// before it is returned.
    /// </summary>
    private HierarchicalTreeDataGridSource<DmNetNode> SourceCreate()
    {
        Source = new HierarchicalTreeDataGridSource<DmNetNode>(DeviceModeManagerObj.DeviceModeGroups);
        Source.Columns.Add(new HierarchicalExpanderColumn<DmNetNode>(GroupNameColumn, GetSubNodes));
        Source.Columns.Add(TypeVerColumn);
        Source.RowSelection!.SingleSelect = true;

        // Pushes the grid selection into the manager. A group row or an empty selection clears the
        // manager's device, because only device rows count as a selection.
        Source.RowSelection.SelectionChanged += (_, _) =>
        {
            var item = Source.RowSelection.SelectedItems.FirstOrDefault();
            if (item == null || item.IsGroupNode)
            {
                PreventDeviceModeSelectedDeviceChanged = true;
                DeviceModeManagerObj.DeviceModeSelectedDevice = null;
                PreventDeviceModeSelectedDeviceChanged = false;
                return;
            }
            PreventDeviceModeSelectedDeviceChanged = true;
            DeviceModeManagerObj.DeviceModeSelectedDevice = item;
            PreventDeviceModeSelectedDeviceChanged = false;
        };

        // Selects the device the manager already holds, if any. ExpandAll is posted so it runs
        // later on the UI thread.
        SelectedRowSet(DeviceModeManagerObj.DeviceModeSelectedDevice);
        Dispatcher.UIThread.Post(() => Source.ExpandAll());
        return Source;
    }

    /// <summary>
    /// For the Oblatia group the header reads Group, then " / ", then Name from the resources;
    /// otherwise it is just Name.
    /// </summary>
    private void GroupColumnsHeadersSet()
    {
        GroupNameColumn.Header = "";
        if (DeviceModeManagerObj.DeviceModeDeviceTypeGroup == DeviceTypeGroups.Oblatia)
            GroupNameColumn.Header = GroupNameColumn.Header + Resources.Group + @" / ";
        GroupNameColumn.Header = GroupNameColumn.Header + Resources.Name;
    }

    private string GetName(DmNetNode node)
    {
        // Group rows show their caption and child count, e.g. a caption followed by " (3)"; device
        // rows show the library caption, or an empty string when any link in the chain is null.
        if (node.IsGroupNode) return $"{node.Caption} ({node.SubNodes.Count})";
        return ((AtLibraryFs?)node.AtNetDeviceObj?.Data.DeviceVersion.DeviceLibrary)?.Caption ?? "";
    }

    private string GetVersion(DmNetNode node)
    {
        if (node.IsGroupNode) return "";
        return node.AtNetDeviceObj?.Data.DeviceVersion.Symbol ?? "";
    }

    /// <summary>
    /// Returning null for device nodes marks them as leaves, with no expander.
    /// </summary>
    private IEnumerable<DmNetNode>? GetSubNodes(DmNetNode node) =>
        node.IsGroupNode ? node.SubNodes : null;

    /// <summary>
    /// A null target clears the selection. A target not found under the current roots changes
    /// nothing.
    /// </summary>
    public void SelectedRowSet(DmNetNode? target)
    {
        if (target == null)
        {
            Source.RowSelection?.Clear();
            return;
        }

        var path = FindPath(Source.Items, target);
        if (path == null) return;

        // The path is expanded first so the target row exists before it is selected and scrolled
        // to.
        var indexPath = new IndexPath(path.ToArray());
        Source.Expand(indexPath);
        Source.RowSelection?.Select(indexPath);

        DataGridCommon.TreeDataGridScrollToItem(TreeDataGridObj, Source.Rows, target);
    }

    public void DataGridObjSet(TreeDataGrid grid)
    {
        TreeDataGridObj = grid;
    }

    /// <summary>
    /// Depth-first search that returns the child indices from the root down to the target. E.g. if
    /// the target is the second child of the third root, the inner call returns [1] and the outer
    /// call makes it [2, 1].
    /// </summary>
    private static List<int>? FindPath(IEnumerable<DmNetNode> items, DmNetNode target)
    {
        int i = 0;
        foreach (var item in items)
        {
            if (item == target) return new List<int> { i };
            if (item.IsGroupNode)
            {
                var path = FindPath(item.SubNodes, target);
                if (path != null)
                {
                    // Prepends this level's index, so the list is built from the innermost level
                    // outward.
                    path.Insert(0, i);
                    return path;
                }
            }
            i++;
        }
        return null;
    }

    [RelayCommand]
    private void DoubleTapped(Avalonia.Input.TappedEventArgs args)
    {
        // Walks up from the tapped control to its row and acts only when that row's data is a
        // node.
        if (args?.Source is not Control control) return;
        if (control.FindAncestorOfType<TreeDataGridRow>()?.DataContext is not DmNetNode node) return;
        node.PanelNodeDoubleClickProc();
    }
}
