using System.Collections.ObjectModel;
using AdminTools.DataModels;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>A page shown as its groups of parameters, one view model a group.</summary>
public class PageV1ViewModel : TreeNodePageViewModel
{
    public PageV1ViewModel(DmNode node, AtTabContext context, bool panelFl, System.Collections.Generic.IEnumerable<Group> groups)
        : base(node, context, panelFl)
    {
        foreach (var group in groups)
            Groups.Add(new PageGroupViewModel(group, this));
    }

    public ObservableCollection<PageGroupViewModel> Groups { get; } = new();
}
