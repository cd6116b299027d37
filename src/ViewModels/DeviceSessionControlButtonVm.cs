/*
 * Steps a device session through three states with four fixed operations. Each operation's command
 * only calls StepSet, which decides which operations are visible, which one the button offers and
 * which device status is shown. Nothing here talks to a device.
 */
using System.Collections.ObjectModel;
using System.Linq;
using AdminTools.Language;
using AdminTools.ViewModels.DevicePages;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels;

/// <summary>
/// The session button of the selected device: connect, open the session, close it, disconnect;
/// the button offers the next step, its menu the ones possible now.
/// </summary>
public partial class DeviceSessionControlButtonVm : ViewModelBase
{
    private enum Steps { Disconnected, Connected, SessionOpen }

    private Steps _step;

    public DeviceSessionControlButtonVm()
    {
        // StepSet refers to these by index, so the order Connect, Open, Close, Disconnect must
        // stay.
        Operations =
        [
            new DeviceSessionOperationVm(Resources.Connect, Resources.ConnectionEstablishing, new RelayCommand(() => StepSet(Steps.Connected))),
            new DeviceSessionOperationVm(Resources.OpenSession, Resources.OpenSession, new RelayCommand(() => StepSet(Steps.SessionOpen))),
            new DeviceSessionOperationVm(Resources.CloseSession, Resources.CloseSession, new RelayCommand(() => StepSet(Steps.Connected))),
            new DeviceSessionOperationVm(Resources.Disconnect, Resources.Disconnect, new RelayCommand(() => StepSet(Steps.Disconnected)))
        ];
        StepSet(Steps.Disconnected);
    }

    public ObservableCollection<DeviceSessionOperationVm> Operations { get; }

    [ObservableProperty] private DeviceSessionOperationVm? _SelectedOperation;

    public DeviceSessionState Session { get; } = new();

    private void StepSet(Steps step)
    {
        _step = step;
        // Disconnected shows only Connect; Connected shows Open session and Disconnect;
        // SessionOpen shows Close session and Disconnect.
        Operations[0].IsVisible = step == Steps.Disconnected;
        Operations[1].IsVisible = step == Steps.Connected;
        Operations[2].IsVisible = step == Steps.SessionOpen;
        Operations[3].IsVisible = step != Steps.Disconnected;
        // Each step leaves at least one operation visible, so First never throws. The lowest index
        // wins: for example, Connected offers Open session.
        SelectedOperation = Operations.First(x => x.IsVisible);
        Session.Device.ExchangeStatus = step == Steps.Disconnected ? AtNetDeviceExchangeStatus.Idle : AtNetDeviceExchangeStatus.Success;
    }
}

/// <summary>The session: the state of its device.</summary>
public class DeviceSessionState
{
    public DeviceStatusVm Device { get; } = new();
}
