using AdminTools.DataModels;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>
/// The content of a device page: the tree node it shows and the page's command bar.
/// </summary>
public partial class PageContent : ViewModelBase
{
    [ObservableProperty] private PageCommandsVm? _PageCommandsVmObj;

    [ObservableProperty] private DmNode _DmNodeObj = null!;

    [ObservableProperty] private bool _CommandAbovePageVisible;
}
