/*
 * Mirrors the exchange status of a page's node into two observable objects the views bind to.
 * Update always gives both objects the same value, and the constructor calls it for the current
 * status and again on each change the node reports.
 */
using System.ComponentModel;
using AdminTools.DataModels;
using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>
/// The device of a page as its views see it: its exchange state, followed from the page's node.
/// </summary>
public class PageDeviceVm
{
    public PageDeviceVm(DmNode node)
    {
        // Copies the current status first; otherwise both objects keep their default status until
        // the node's status next changes.
        Update(node.ExchangeStatus);
        node.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(DmNode.ExchangeStatus))
                Update(node.ExchangeStatus);
        };
    }

    public DeviceStatusVm Status { get; } = new();

    public DeviceExchangeVm Exchange { get; } = new();

    private void Update(AtNetDeviceExchangeStatus status)
    {
        Status.ExchangeStatus = status;
        Exchange.Status = status;
    }
}

public partial class DeviceStatusVm : ObservableObject
{
    [ObservableProperty] private AtNetDeviceExchangeStatus _ExchangeStatus;
}

public partial class DeviceExchangeVm : ObservableObject
{
    [ObservableProperty] private AtNetDeviceExchangeStatus _Status;
}
