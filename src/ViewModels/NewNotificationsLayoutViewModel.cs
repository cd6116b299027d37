/*
 * Manages the popup stack of new notifications. Each NewNotificationEvent from the event bus
 * becomes a message view model, created and shown on the UI thread. A 100 ms dispatcher timer
 * hides the layout once 5 seconds pass with no new arrival or pointer change. It keeps the layout
 * open while the pointer is over it and carries out an explicit Clear on its next tick.
 */
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.Core.Abstractions;
using Oblatia.AdminTools.Core.Events;
using System.Collections.ObjectModel;

namespace AdminTools.ViewModels;

public class NewNotificationsLayoutViewModel : ViewModelBase
{
    public ObservableCollection<NewNotificationMessageViewModel> NewNotifications { get; } = [];
    
    public NewNotificationsLayoutViewModel(IAdminToolsEventBus eventBus)
    {
        _timer = new(TimeSpan.FromMilliseconds(100), DispatcherPriority.Background, OnTimerTick);
        _timer.Start();

        eventBus.Subscribe<NewNotificationEvent>((_, e) =>
        {
            Main.CallUIThread(() =>
            {
                var viewModel = new NewNotificationMessageViewModel(e.Notification, this)
                {
                    IsNew = true
                };

                // If the layout was hidden, old messages are dropped so the new popup shows only
                // fresh ones. While it is visible, new messages stack up.
                if (IsLayoutVisible == false)
                {
                    NewNotifications.Clear();
                }
                
                NewNotifications.Add(viewModel);
                
                // Restarts the 5-second display window.
                _lastUpdate = DateTime.Now;
                IsLayoutVisible = true;
                // ShowClearButton is computed from the collection, so it needs a manual change
                // notice after every add, remove or clear.
                OnPropertyChanged(nameof(ShowClearButton));
            });
        });
    }
    
    public bool IsPointerOver
    {
        get;
        set
        {
            if (field == value)
                return;
            
            field = value;
            // Both entering and leaving restart the window, so the popup stays up 5 seconds after
            // the pointer leaves.
            _lastUpdate = DateTime.Now;
            OnPropertyChanged(nameof(IsPointerOver));
        }
    }

    /// <summary>
    /// The clear-all button appears from four messages upward.
    /// </summary>
    public bool ShowClearButton => NewNotifications.Count > 3;
    
    public bool IsLayoutVisible
    {
        get => field;
        set => SetProperty(ref field, value);
    }

    public void Hide(NewNotificationMessageViewModel item)
    {
        item.IsNew = false;
        NewNotifications.Remove(item);
        OnPropertyChanged(nameof(ShowClearButton));
    }
    
    public void Clear()
    {
        NewNotifications.Clear();
        IsLayoutVisible = false;
        // On the next tick this flag hides the layout even while the pointer is over it, because
        // that tick returns before the pointer check.
        _forceClose = true;
        OnPropertyChanged(nameof(ShowClearButton));
    }
    
    private void OnTimerTick(object? sender, EventArgs e)
    {
        if (_forceClose)
        {
            IsLayoutVisible = false;
            _forceClose = false;
            return;
        }
        
        if (IsPointerOver)
        {
            _lastUpdate = DateTime.Now;
            return;
        }
        
        // With a last update at t seconds, the layout stays visible until t+5. The first tick
        // after that hides it.
        IsLayoutVisible = DateTime.Now < _lastUpdate + _showDuration;
    }
    
    private readonly DispatcherTimer _timer;
    private DateTime _lastUpdate = DateTime.MinValue;
    private TimeSpan _showDuration = TimeSpan.FromSeconds(5);
    public bool _forceClose;
}
