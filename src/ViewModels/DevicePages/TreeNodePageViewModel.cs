using AdminTools.DataModels;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>
/// The page of a node of the device tree; in a side panel its commands go to the top, otherwise
/// above the page.
/// </summary>
public class TreeNodePageViewModel : PageContent
{
    public TreeNodePageViewModel(DmNode node, AtTabContext context, bool panelFl)
    {
        DmNodeObj = node;
        Context = context;
        PageCommandsVmObj = new PageCommandsVm(node, context, panelFl
            ? PageCommandsVm.PageCommandPositions.Top
            : PageCommandsVm.PageCommandPositions.Bottom);
        CommandAbovePageVisible = !panelFl;
    }

    public AtTabContext Context { get; }

    /// <summary>The device the page belongs to and its exchange state.</summary>
    public PageDeviceVm Device => PageCommandsVmObj!.Device;
}
