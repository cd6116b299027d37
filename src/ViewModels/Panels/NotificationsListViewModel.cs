/*
 * Keeps every notification read from the core in a private list and rebuilds the shown list from
 * it through the selected tab's filter. Each item's removal or change of IsNew calls Update, so
 * the shown list, UnreadCount and HasUnread follow it. UnreadCount counts all items, not only the
 * shown ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using AdminTools.Common.Utils;
using AdminTools.Language;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Oblatia.AdminTools.Application.Features.Notifications.Commands;
using Oblatia.AdminTools.Core.Abstractions;
using Oblatia.AdminTools.DataModel.Notifications;

namespace AdminTools.ViewModels.Panels;

/// <summary>
/// The notifications page: the notifications of the chosen tab, how many are unread, and marking
/// or deleting them all.
/// </summary>
public partial class NotificationsListViewModel : AdminTools.ViewModels.ViewModelBase
{
    private readonly List<NotificationsListItemViewModel> _all = new();

    public NotificationsListViewModel()
    {
        Filters =
        [
            new NotificationFilterViewModel(new NotificationsListMode(Resources.NotificationsFilterType_All, _ => true)),
            new NotificationFilterViewModel(new NotificationsListMode(Resources.NotificationsFilterType_New, x => x.IsNew))
        ];
        // Setting the filter runs Update through OnSelectedFilterChanged, here on a still empty
        // list.
        SelectedFilter = Filters[0];
    }

    public NotificationFilterViewModel[] Filters { get; }

    [ObservableProperty] private NotificationFilterViewModel? _SelectedFilter;

    public ObservableCollection<NotificationsListItemViewModel> Notifications { get; } = new();

    public int UnreadCount => _all.Count(x => x.IsNew);

    public bool HasUnread => UnreadCount > 0;

    /// <summary>Raised when the user leaves the page.</summary>
    public event EventHandler? GoBackRequested;

    partial void OnSelectedFilterChanged(NotificationFilterViewModel? value) => Update();

    /// <summary>Reads the notifications from the core.</summary>
    public async Task LoadAsync()
    {
        // Without a core, the notifications loaded before stay as they are.
        if (IOC.Services?.GetService<IAdminToolsCore>() is not { } core)
            return;
        _all.Clear();
        // A null result reads as no notifications.
        foreach (var notification in (await core.List<Notification>()).Result ?? [])
        {
            var item = new NotificationsListItemViewModel(notification, true);
            item.Removed += (_, _) => { _all.Remove(item); Update(); };
            item.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(item.IsNew)) Update(); };
            _all.Add(item);
        }
        Update();
    }

    [RelayCommand]
    private async Task MarkAllAsRead()
    {
        // The unread items are fixed in a list before the awaits. They are marked one after
        // another, and each change of IsNew runs Update.
        foreach (var item in _all.Where(x => x.IsNew).ToList())
            await item.MarkAsRead();
    }

    [RelayCommand]
    private async Task DeleteAll()
    {
        if (IOC.Services?.GetService<IAdminToolsCore>() is not { } core)
            return;
        // The local list is cleared only when the core answers true; otherwise the page keeps its
        // items.
        if (await core.Send<NotificationDeleteRequest, bool>(new NotificationDeleteRequest([], null, true)))
        {
            _all.Clear();
            Update();
        }
    }

    [RelayCommand]
    private void GoBack() => GoBackRequested?.Invoke(this, EventArgs.Empty);

    private void Update()
    {
        Notifications.Clear();
        // With no filter selected, null != false holds and every item is shown.
        foreach (var item in _all.Where(x => SelectedFilter?.Mode.Filter(x) != false))
            Notifications.Add(item);
        // Both counts are computed properties, so their change is raised by hand.
        OnPropertyChanged(nameof(UnreadCount));
        OnPropertyChanged(nameof(HasUnread));
    }
}
