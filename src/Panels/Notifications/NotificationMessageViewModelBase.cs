using System;
using System.Linq;
using System.Threading.Tasks;
using AdminTools.Common.Utils;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Oblatia.AdminTools.Core.Abstractions;
using Oblatia.AdminTools.DataModel;
using Oblatia.AdminTools.DataModel.Notifications;

namespace AdminTools.Panels.Notifications;

/// <summary>
/// Base of the notification view models: the notification, and the device it is about once that
/// is looked up in the core.
/// </summary>
public partial class NotificationMessageViewModelBase : AdminTools.ViewModels.ViewModelBase
{
    protected readonly Notification _model;

    public NotificationMessageViewModelBase(Notification model)
    {
        _model = model;
    }

    /// <summary>The device the notification is about; null until resolved, or when it is about none.</summary>
    public AtNetDevice? SourceDevice { get; private set; }

    /// <summary>The caption of that device.</summary>
    public string? Source => SourceDevice?.Caption;

    public string? Message => Source;

    public bool HasDetails => _model.Content?.Body?.Content is not null || _model.Content?.Actions?.Buttons.Count > 0;

    public DateTime Timestamp => _model.ReceivedAt;

    public event EventHandler? Removed;

    protected void RemovedRaise() => Removed?.Invoke(this, EventArgs.Empty);

    /// <summary>Finds the device the notification is about among the core's devices.</summary>
    protected async Task ResolveSource()
    {
        if (_model.SourceSerialNumber is not { } serial || IOC.Services?.GetService<IAdminToolsCore>() is not { } core)
            return;
        var devices = (await core.List<AtNetDevice>().ConfigureAwait(false)).Result;
        SourceDevice = devices?.FirstOrDefault(x => x.SerialNumber == serial);
        OnPropertyChanged(nameof(Source));
        OnPropertyChanged(nameof(Message));
    }

    /// <summary>Makes the device the notification is about the selected one.</summary>
    [RelayCommand]
    private void NavigateToSource()
    {
        if (SourceDevice != null && IOC.Services?.GetService<IAdminToolsCore>() is { } core)
            core.RootState.SelectedDevice = SourceDevice;
    }
}
