/*
 * Holds the net-mode panel's current display view model. ShowModeVm is created with a setting name
 * and the tab context, and it calls ShowTypeChanged whenever the mode changes. Each call replaces
 * PanelShowTypeVmObj with a new tile or table view model over the shared DmNetNodesManager.
 */
using AdminTools.Common.Core;
using AdminTools.Common.Utils;
using AdminTools.DataModels;
using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.DataModel;
using Microsoft.Extensions.DependencyInjection;

namespace AdminTools.ViewModels
{
    public partial class NetModePanelVm : ViewModelBase
    {
        /// <summary>
        /// Setting key passed to ShowModeVm together with the tab context.
        /// </summary>
        const string SettingName_NetModePanelShowMode = "NetModePanel_ShowMode";
        public AtTabContext Context;
        public DmNetNodesManager DmNetNodesManagerObj { get; set; }

        [ObservableProperty]
        private PanelShowTypeVm? _PanelShowTypeVmObj;

        public ShowModeVm ShowModeVmOj { get;}

        public static NetModePanelVm Instance => IOC.Services.GetRequiredService<NetModePanelVm>();

        public NetModePanelVm(AtTabContext context, DmNetNodesManager dmNetNodesManager)
        {
            Context = context;
            DmNetNodesManagerObj = dmNetNodesManager;
            ShowModeVmOj = new ShowModeVm(ShowTypeChanged, SettingName_NetModePanelShowMode, context);
        }

        public void ShowTypeChanged(DirectoryShowTypes showType)
        {
            // Each call builds a new view model, so selection state held by the previous one is
            // dropped. Show types other than Tile or Table keep the current view model.
            switch (showType)
            {
            case DirectoryShowTypes.Tile: PanelShowTypeVmObj = new NetModePanelModeTileVm(DmNetNodesManagerObj); break;
            case DirectoryShowTypes.Table: PanelShowTypeVmObj = new NetModePanelModeTableVm(DmNetNodesManagerObj); break;
            }
        }


    }
}
