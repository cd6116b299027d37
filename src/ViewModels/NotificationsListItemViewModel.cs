/*
 * Wraps one notification model as a bindable list item with title, body, actions, read state and
 * visibility. The constructor can resolve the source synchronously, then builds body and action
 * view models from the model content. Commands send read and delete requests through the core
 * service taken from the service container, and change the model or raise events only when the
 * request reports success.
 */
using AdminTools.Common.Utils;
using AdminTools.Panels.Notifications;
using Avalonia.Platform;
using CommunityToolkit.Mvvm.Input;
using Oblatia.AdminTools.Application.Features.Notifications.Commands;
using Oblatia.AdminTools.Core.Abstractions;
using Oblatia.AdminTools.DataModel;
using Oblatia.AdminTools.DataModel.Notifications;
using Oblatia.AdminTools.Shared;
using Oblatia.Hes.Exchanger.Core;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;


namespace AdminTools.ViewModels;

public sealed partial class NotificationsListItemViewModel : NotificationMessageViewModelBase
{
    private readonly Notification _model;
    private readonly bool _needResolveSource;

    public NotificationsListItemViewModel(Notification model, bool needResolveSource) : base(model)
    {
        _model = model;
        _needResolveSource = needResolveSource;
        if (needResolveSource)
        {
            // RunSync waits here, so the constructor does not return before ResolveSource
            // finishes.
            TaskExtension.RunSync(ResolveSource());
        }

        // The body view model needs both body content and a localizer; if either is missing,
        // BodyContent stays null.
        if (model.Content?.Body?.Content is { } body && model.Type.Localizer is { } localizer)
        {
            BodyContent = new NotificationContentViewModel(body, localizer);
        }

        if (_model.Content?.Actions != null)
        {
            Actions = new NotificationActionsViewModel(_model.Type, _model.Content.Actions);
        }
    }

    public bool IsExpandRequired
    {
        get;
        set => SetProperty(ref field, value);
    }

    public bool IsExpanded
    {
        get;
        set => SetProperty(ref field, value);
    }

    public MessageType Level => _model.Type.Level;

    /// <summary>
    /// Goes through the text form, so a model Id of 42 yields 42, and a non-numeric or null Id
    /// yields null.
    /// </summary>
    public int? Id => int.TryParse(_model.Id?.ToString(), out int id) ? id : null;

    public string TitleText
    {
        get
        {
            ICEStringLocalizer? localizer = _model.Type.Localizer;

            if (_model.Content?.Title is not { } title)
                return "";

            // The key is used only when no literal text is set; with no localizer the title falls
            // back to an empty string.
            if (title is { Text: null, TextKey: not null })
                return localizer?[title.TextKey] ?? "";

            return title.Text ?? "";
        }
    }

    public bool IsNew => !_model.IsRead;

    public DateTime CreatedAt => _model.ReceivedAt;

    public NotificationContentViewModel? BodyContent { get; }

    public NotificationActionsViewModel? Actions { get; }

    public bool IsVisible
    {
        get;
        private set => SetProperty(ref field, value);
    } = true;

    [RelayCommand]
    public void SwitchExpanded()
    {
        IsExpanded = !IsExpanded;
    }

    [RelayCommand]
    public async Task MarkAsRead()
    {
        if (_model.Id is not int id)
            return;

        // Resumes on the captured context before the model update and change notification below.
        bool result = await IOC.Services
            .GetRequiredService<IAdminToolsCore>().Send<NotificationSetReadRequest, bool>(new NotificationSetReadRequest(new[] { id })).ConfigureAwait(true);

        if (result)
        {
            _model.IsRead = true;
            OnPropertyChanged(nameof(IsNew));
        }
    }

    [RelayCommand]
    public async Task RemoveNotification()
    {
        if (_model.Id is not int id)
            return;

        // The item is hidden at once, before the delete request completes.
        IsVisible = false;

        bool result = await IOC.Services.GetRequiredService<IAdminToolsCore>()
            .Send<NotificationDeleteRequest, bool>(new NotificationDeleteRequest(new[] { id }, null, false)).ConfigureAwait(true);

        if (result)
        {
            Removed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Declared with new, so it hides the inherited Removed member; code holding this item as the
    /// base type reaches that member instead.
    /// </summary>
    public new event EventHandler? Removed = (_, _) => { };
}
