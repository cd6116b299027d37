/*
 * Contract tracking one selected directory element and the list of all selected ones, with a
 * clearing operation.
 */
using System.Collections.Generic;

namespace AdminTools.DataModels;

public interface DirectorySelectedElems
{
  DmDirectoryElem SelectedElemGet();
  void SelectedElemSet(DmDirectoryElem elem);
  List<DmDirectoryElem> AllSelectedElemsGet();
  void Clear();
}
