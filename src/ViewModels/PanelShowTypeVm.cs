/*
 * Base for the tile and table panel view models, holding the DmNetNodesManager they share with
 * their parent panel.
 */
using AdminTools.DataModels;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels
{
    public class PanelShowTypeVm : ViewModelBase
    {
        public DmNetNodesManager DmNetNodesManagerObj { get;set; }

        public PanelShowTypeVm(DmNetNodesManager dmNetNodesManagerObj)
        {
            DmNetNodesManagerObj = dmNetNodesManagerObj;
        }
    }
}
