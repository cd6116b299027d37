/*
 * Reads and changes the row selection of a table view model's Source. Every call goes through
 * RowSelection, so a missing selection model gives null, an empty list or no action.
 */
using AdminTools.DataModels;
using System.Collections.Generic;
using System.Linq;

namespace AdminTools.ViewModels;

public class GroupTableDirectorySelectedElems: DirectorySelectedElems
{
    DirectoryShowTypeTableVm VmObj;
    public GroupTableDirectorySelectedElems(DirectoryShowTypeTableVm vmObj) => VmObj = vmObj;

    /// <summary>
    /// Null when nothing is selected or the first selected item is not a DmDirectoryElem.
    /// </summary>
    public DmDirectoryElem? SelectedElemGet() => VmObj.Source.RowSelection?.SelectedItems.FirstOrDefault() as DmDirectoryElem;

    public void SelectedElemSet(DmDirectoryElem elem) => VmObj.SelectedRowSet(elem, VmObj.Source);

    public List<DmDirectoryElem> AllSelectedElemsGet()
    {
        var selectedItems= VmObj.Source.RowSelection?.SelectedItems;
        if (selectedItems == null)
            return new List<DmDirectoryElem>();

        // Items of any other type are dropped.
        return selectedItems.Where(x => x is DmDirectoryElem).Cast<DmDirectoryElem>().ToList();
    }
    public void Clear() => VmObj.Source.RowSelection?.Clear();
}
