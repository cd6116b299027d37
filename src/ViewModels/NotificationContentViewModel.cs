/*
 * Wraps one notification body element. Only text elements get a child ContentViewModel, built with
 * the localizer. Other element kinds leave ContentViewModel null and expose just the raw Content.
 */
using Avalonia.Controls.Shapes;
using Avalonia.Media;
using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.DataModel.Notifications;
using Oblatia.Hes.Exchanger.Core;
using Path = Avalonia.Controls.Shapes.Path;

namespace AdminTools.ViewModels;

public class NotificationContentViewModel : ViewModelBase
{
    public NotificationContentViewModel(NotificationContentElement content, ICEStringLocalizer localizer)
    {
        Content = content;
        if (content is NotificationTextContentElement textContent)
        {
            this.ContentViewModel = new NotificationTextContentElementViewModel(textContent, localizer);
        }
    }
    
    public NotificationContentElement Content { get; }

    public ViewModelBase? ContentViewModel { get; }
}
