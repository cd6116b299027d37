/*
 * Decides which network devices an action applies to, asking the user when several devices are
 * checked in network mode. DevicesExchangeWarningShow returns null on missing input or cancel, and
 * every checked device for the "for all" answer. Otherwise it returns a one-item list with the
 * given device.
 */
using AdminTools.Language;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Oblatia.AdminTools.DataModel;
using Oblatia.AdminTools.DataModel.Dialogs;

namespace AdminTools.Dialogs;

/// <summary>
/// Класс для показа простых диалоговых окон
/// </summary>
public class Dialog
{
    public static async Task<List<AtNetDevice>> DevicesExchangeWarningShow(AtNetDevice device, AtNet net)
    {
        if (net == null) { return null; }

        if (device == null) { return null; }

        if (device.NetObject == null)
        {
            return DeviceListGet(device);
        }

        // Collects the checked devices of every net object, skipping objects whose NetDevices is
        // null.
        var devs = net.Objects
            .Where(o => o.NetDevices != null)
            .SelectMany(o => o.NetDevices, (o, d) => new { o, d })
            .Where(c => c.d.CheckedInNetMode)
            .Select(c => c.d);

        // With fewer than two checked devices there is nothing to ask, so only the given device is
        // used.
        if (devs == null || devs.Count() < 2)
            return DeviceListGet(device);

        // The different-types prompt is chosen when any checked device has a DeviceLibrary that
        // differs from the first device's.
        string e = await Main.ShowMultipleDeviceExecuteDialog(devs.FirstOrDefault(x => x.Data.DeviceVersion.DeviceLibrary != devs.ToList()[0].Data.DeviceVersion.DeviceLibrary) == null ? Resources.MultipleDevicesAction : Resources.MultipleDifferentTypesDevicesAction);
        if (e == null || e == Resources.CancelBtnText)
            return null;

        if (e == Resources.ForAll)
            return devs.ToList();

        return DeviceListGet(device);
    }

    private static List<AtNetDevice> DeviceListGet(AtNetDevice netDevice)
    {
        return new List<AtNetDevice>() { netDevice };
    }

    public static async Task<AdminToolsDialogResult> ShowOverlaidDialog(IDialog dialog)
    {
        // Resolves DialogsService from the shared container on each call, so GetRequiredService
        // throws if it is not registered.
        return await Common.Utils.IOC.Services.GetRequiredService<DialogsService>().ShowDialog(dialog);
    }
}
