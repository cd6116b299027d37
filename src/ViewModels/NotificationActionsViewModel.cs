/*
 * Exposes a notification's buttons. When a button is run, a NotificationButtonCommandInvokeRequest
 * carrying the notification type and the button's command is sent through the ICoreClient taken
 * from the service container.
 */
using Oblatia.AdminTools.Application.Features.Notifications.Commands;
using Oblatia.AdminTools.DataModel;
using Oblatia.AdminTools.DataModel.Notifications;
using Microsoft.Extensions.DependencyInjection;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using AdminTools.Common.Utils;

namespace AdminTools.ViewModels;

public partial class NotificationActionsViewModel(NotificationType type, NotificationActions actions)
    : ViewModelBase
{
	public IEnumerable<NotificationButton> Buttons => actions.Buttons;

    [RelayCommand]
    public async Task RunAction(NotificationButton button)
    {
        // A button with no command, or no registered ICoreClient, makes the action quietly do
        // nothing.
        if (button.Command is null)
            return;
        
        var dispatcher = IOC.Services.GetService<ICoreClient>();
        if (dispatcher is null)
            return;

        await dispatcher.Send(new NotificationButtonCommandInvokeRequest(type, button.Command));
    }
}
