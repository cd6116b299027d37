/*
 * Contract for tracking one selected network node alongside a list of all selected nodes, with a
 * clearing operation.
 */
using AdminTools.DataModels;
using System.Collections.Generic;

namespace AdminTools.Common.Selection
{
    public interface DmNetNodeSelectedElems
    {
        DmNetNode SelectedElemGet();
        void SelectedElemSet(DmNetNode elem);
        List<DmNetNode> AllSelectedElemsGet();
        void Clear();
    }
}
