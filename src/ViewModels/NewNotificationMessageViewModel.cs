/*
 * View model for one popup notification. It wraps a Notification, derives the title, body, level
 * and buttons from it, and builds child view models for the body and the actions. Close asks the
 * owning layout to remove this item, and SwitchExpended toggles IsExpanded.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Oblatia.AdminTools.DataModel;
using Oblatia.AdminTools.DataModel.Notifications;
using AdminTools.Panels.Notifications;
using Oblatia.AdminTools.Shared;

namespace AdminTools.ViewModels;

public partial class NewNotificationMessageViewModel : NotificationMessageViewModelBase
{
    public NewNotificationMessageViewModel(Notification model, NewNotificationsLayoutViewModel owner) : base(model)
    {
        _model = model;
        _owner = owner;

        // A body is wrapped only when the notification type has a localizer. Without one,
        // BodyContent stays null even though HasBody is true.
        var body = _model.Content?.Body?.Content;
        if (body is not null)
        {
            var localizer = model.Type.Localizer;
            if (localizer is not null)
                BodyContent = new NotificationContentViewModel(body, localizer);
        }

        // HasActions reads _model, so this check must stay after the field is assigned above.
        if(HasActions)
        {
            if (_model.Content?.Actions is not null)
                Actions = new NotificationActionsViewModel(_model.Type, _model.Content.Actions);
        }
        
        TaskExtension.RunSync(ResolveSource());
    }

    public string TitleText
    {
        get
        {
            // If the localizer or the title key is missing, this falls back to the raw title text,
            // or "" when there is none. Otherwise the key is looked up through the localizer.
            if (_model.Type.Localizer is null || _model.Content?.Title?.TextKey is null)
                return _model.Content?.Title?.Text ?? "";

            return _model.Type.Localizer[_model.Content.Title.TextKey];
        }
    }
    
    public bool HasBody => _model.Content?.Body?.Content is not null;
    
    /// <summary>
    /// Comparing a null Count with 0 yields false, so missing content or missing actions both count
    /// as no actions.
    /// </summary>
    public bool HasActions => _model.Content?.Actions?.Buttons.Count > 0;
	
    public IEnumerable<NotificationButton> Buttons => _model.Content?.Actions?.Buttons ?? [];
    
    /// <summary>
    /// Messages start out expanded.
    /// </summary>
    public bool IsExpanded
    {
        get => field;
        set => SetProperty(ref field, value);
    } = true;

    public bool IsNew
    {
        get => field;
        set => SetProperty(ref field, value);
    }

    public MessageType Level => _model.Type.Level;


    [RelayCommand]
    public void SwitchExpended()
    {
        IsExpanded = !IsExpanded;
    }
    
    public NotificationContentViewModel? BodyContent { get; }
    
    public NotificationActionsViewModel? Actions { get; }

    [RelayCommand]
    public void Close()
    {
        _owner.Hide(this);
    }
    
    private readonly Notification _model;
    private readonly NewNotificationsLayoutViewModel _owner;
}
