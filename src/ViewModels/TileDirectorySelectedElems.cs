using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AdminTools.Common.Controls;
using AdminTools.DataModels;
using Avalonia.Controls;
using DataProviders;

namespace AdminTools.ViewModels;

/// <summary>The elements selected among a directory's tiles, kept by the directory's selection service.</summary>
public class TileDirectorySelectedElems : DirectorySelectedElems
{
    private readonly DirectoryService _service;
    private UserControl? _control;

    public TileDirectorySelectedElems(DirectoryService service)
    {
        _service = service;
        _service.Selection.SelectionChanged += Refresh;
    }

    /// <summary>The groups of tiles shown.</summary>
    public ObservableCollection<DirectorySelectedElements> ObservableDirectoryElmsInThisSelect { get; } = new();

    /// <summary>The view of the tiles; its lists are refreshed when the selection changes.</summary>
    public void UserControlSet(UserControl control) => _control = control;

    public DmDirectoryElem SelectedElemGet() => _service.Selection.SelectedItems.FirstOrDefault()!;

    public void SelectedElemSet(DmDirectoryElem elem)
    {
        _service.Selection.SelectSingle(elem);
    }

    public List<DmDirectoryElem> AllSelectedElemsGet() => _service.Selection.SelectedItems.ToList();

    public void Clear()
    {
        _service.Selection.Clear();
        Refresh();
    }

    private void Refresh()
    {
        if (_control != null)
            DirectorySelectionBehavior.ListboxesRefreshAll(_control);
    }
}
