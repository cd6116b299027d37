/*
 * Tile-mode view model for the group panel. It builds a TilePanelSelectedElems over the same
 * DmNetNodesManager it hands to the base class.
 */
using AdminTools.Common.Selection;
using AdminTools.DataModels;

namespace AdminTools.ViewModels
{
    public class GroupPanelTileVm : PanelShowTypeVm
    {
        public TilePanelSelectedElems TileGroupPanelSelectedElemsObj { get;}

        public GroupPanelTileVm(DmNetNodesManager dmNetNodesManager)
              :base(dmNetNodesManager)
        {
            TileGroupPanelSelectedElemsObj = new TilePanelSelectedElems(dmNetNodesManager);
        }


    }
}
