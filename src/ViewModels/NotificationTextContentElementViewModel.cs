using Oblatia.AdminTools.DataModel.Notifications;
using Oblatia.Hes.Exchanger.Core;

namespace AdminTools.ViewModels;

/// <summary>A text in a notification's body: the text itself, or the localized text of its key.</summary>
public class NotificationTextContentElementViewModel(NotificationTextContentElement element, ICEStringLocalizer? localizer) : ViewModelBase
{
    public string Text => element.Text switch
    {
        { Text: { } text } => text,
        { TextKey: { } key } => localizer?[key] ?? key,
        _ => ""
    };
}
