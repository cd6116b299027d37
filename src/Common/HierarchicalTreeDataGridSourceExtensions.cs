using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Models.TreeDataGrid;

namespace AdminTools.Common;

/// <summary>
/// What the program asks of a tree table that Avalonia.Controls.TreeDataGrid 11.0.1 lacks.
/// </summary>
public static class HierarchicalTreeDataGridSourceExtensions
{
    /// <summary>Expands every row; the rows that expanding adds are expanded in turn.</summary>
    public static void ExpandAll<T>(this HierarchicalTreeDataGridSource<T> source) where T : class
    {
        for (int i = 0; i < source.Rows.Count; i++)
            if (source.Rows[i] is HierarchicalRow<T> { IsExpanded: false } row)
                row.IsExpanded = true;
    }

    /// <summary>
    /// Builds the rows again from the items, so that the cells show the items' current values;
    /// the rows that were expanded stay expanded.
    /// </summary>
    public static void RefreshFilter<T>(this HierarchicalTreeDataGridSource<T> source) where T : class
    {
        var expanded = new HashSet<T>(source.Rows.OfType<HierarchicalRow<T>>().Where(x => x.IsExpanded).Select(x => x.Model));
        var items = source.Items;
        source.Items = new List<T>();
        source.Items = items;
        for (int i = 0; i < source.Rows.Count; i++)
            if (source.Rows[i] is HierarchicalRow<T> row && expanded.Contains(row.Model))
                row.IsExpanded = true;
    }
}
