/*
 * Main page kinds; Default is 8 and the trailing N is 9, the number of members before it.
 */
namespace AdminTools.ViewModels;

public enum MainPageTypes
{
    DevicesPanel,
    DevicesGroupPanel,
    CommChannelDirectory,
    ProtocolDirectory,
    NetModePanel,
    NetGroupPanel,
    Scenarios,
    Notifications,
    Default,
    N
}
