using AdminTools.DataModels;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>A page made of a toolbar, a content and a footer, each with a view of its own.</summary>
public partial class PageV2ViewModel(DmNode node, AtTabContext context, bool panelFl) : TreeNodePageViewModel(node, context, panelFl)
{
    [ObservableProperty] private PagePartVm? _Toolbar;
    [ObservableProperty] private PagePartVm? _Content;
    [ObservableProperty] private PagePartVm? _Footer;
}
