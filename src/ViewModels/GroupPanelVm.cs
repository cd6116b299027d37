/*
 * Drives the group panel's display mode. ShowModeVm calls ShowTypeChanged when the mode changes;
 * that method records the mode on the manager's selected group and swaps PanelShowTypeVmObj for a
 * new tile or table view model. SelectedNodeSet feeds the selected net object's stored mode back
 * into ShowModeVm.
 */
using AdminTools.Common.Utils;
using AdminTools.DataModels;
using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.DataModel;
using Microsoft.Extensions.DependencyInjection;

namespace AdminTools.ViewModels
{
    public partial class GroupPanelVm : ViewModelBase
    {
        public DmNetNodesManager DmNetNodesManagerObj { get; set; }

        [ObservableProperty]
        private PanelShowTypeVm? _PanelShowTypeVmObj;

        public ShowModeVm ShowModeVmOj { get; }

        /// <summary>
        /// Looked up in the service container on every access.
        /// </summary>
        public static GroupPanelVm Instance => IOC.Services.GetRequiredService<GroupPanelVm>();

        public GroupPanelVm(DmNetNodesManager dmNetNodesManager)
        {
            DmNetNodesManagerObj = dmNetNodesManager;
            // Passes null for the setting name and context, so the mode here is set from the
            // selected object through SelectedNodeSet.
            ShowModeVmOj = new ShowModeVm(ShowTypeChanged, null, null);
        }

        
        public void ShowTypeChanged(DirectoryShowTypes showType)
        {
            // The mode is recorded first. A type other than Tile or Table is still recorded but
            // keeps the current panel view model.
            DmNetNodesManagerObj.SelectedGroupShowTypeSet(showType);
            switch (showType)
            {
            case DirectoryShowTypes.Tile: PanelShowTypeVmObj = new GroupPanelTileVm(DmNetNodesManagerObj); break;
            case DirectoryShowTypes.Table: PanelShowTypeVmObj = new GroupPanelTableVm(DmNetNodesManagerObj); break;
            }
        }

        public void SelectedNodeSet()
        {
            // Only NetObject selections carry a show type; any other selection leaves the mode as
            // it is.
            if(DmNetNodesManagerObj.SelectedNode?.Type != DmNetNodeTypes.NetObject) { return; }

            var netObj = DmNetNodesManagerObj.SelectedNode?.AtNetObjectObj;
            if(netObj == null) { return; }

            ShowModeVmOj.ShowTypeSet(netObj.ShowType);
        }



    }
}
