namespace AdminTools.ViewModels.Panels;

/// <summary>A tab of the notifications list: its caption and which notifications it shows.</summary>
public class NotificationFilterViewModel(NotificationsListMode mode) : AdminTools.ViewModels.ViewModelBase
{
    public NotificationsListMode Mode { get; } = mode;

    public string Title => Mode.Text;
}
