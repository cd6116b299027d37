/*
 * Tile-mode view model for the net-mode panel. It builds a TilePanelSelectedElems over the same
 * DmNetNodesManager it hands to the base class, to track tile selection.
 */
using AdminTools.Common.Selection;
using AdminTools.DataModels;

namespace AdminTools.ViewModels
{
    public class NetModePanelModeTileVm : PanelShowTypeVm
    {
        public TilePanelSelectedElems TileNetModePanelSelectedElemsObj { get; }

        public NetModePanelModeTileVm(DmNetNodesManager dmNetNodesManager)
            :base(dmNetNodesManager)
        {
            TileNetModePanelSelectedElemsObj = new TilePanelSelectedElems(dmNetNodesManager);
        }
    }
}
