using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Threading;
using Avalonia.Xaml.Interactivity;

namespace AdminTools.Common.Controls;

/// <summary>
/// Behavior class designed to synchronize selection state on multiple ListBoxes,
/// so that only one ListBox always had an item selected. This behavior class
/// should be attached to its AssociatedObject ListBox and uses its property CommonSelectedItem
/// to coordinate selection state on the ListBox to which the same instance is attached
/// </summary>
public class ListBoxSyncSelectionBehavior : Behavior<ListBox>
{
    /// <summary>
    /// Identifies the CommonSelectedItem dependency property. This field is read-only.
    /// </summary>
    public static readonly StyledProperty<object?> CommonSelectedItemProperty =
        AvaloniaProperty.Register<ListBoxSyncSelectionBehavior, object?>(
            name: nameof(CommonSelectedItem),
            defaultBindingMode: BindingMode.TwoWay);

    /// <summary>
    /// Local flag used to prevent infinite loops. Each ListBoxSyncSelectionBehavior instance
    /// has its own flag - this is by design to always sync selection state
    /// across all ListBoxes it is attached.
    /// </summary>
    private bool IsUpdating;

    /// <summary>
    /// Gets/sets current selected object for this behavior instance.
    /// This property acts as a source of truth for all ListBoxes, to which
    /// the behavior instance is attached. 
    /// </summary>
    public object? CommonSelectedItem
    {
        get => GetValue(CommonSelectedItemProperty);
        set => SetValue(CommonSelectedItemProperty, value);
    }

    /// <summary>
    /// Called when the behavior is attached to the ListBox.
    /// </summary>
    protected override void OnAttached()
    {
        base.OnAttached();

        if (AssociatedObject is null)
        {
            return;
        }

        AssociatedObject.SelectionChanged += OnSelectionChanged;
    }

    /// <summary>
    /// Called when the behavior is detached from the ListBox.
    /// </summary>
    protected override void OnDetaching()
    {
        base.OnDetaching();

        if (AssociatedObject is null)
        {
            return;
        }

        AssociatedObject.SelectionChanged -= OnSelectionChanged;
    }

    /// <summary>
    /// Called when the value of a <see cref="T:Avalonia.AvaloniaProperty" />
    /// changes on the behavior.
    /// </summary>
    /// <param name="change">The change.</param>
    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);

        if (change.Property == CommonSelectedItemProperty)
        {
            var newValue = change.NewValue;
            OnCommonSelectedItemChanged(newValue);
        }
    }

    /// <summary>
    /// Behavior instances are attached to individual ListBoxes, registering their selection changed events.
    /// When any ListBox selection changes, we need to update the behavior instance's
    /// CommonSelectedItem property and all other associated ListBoxes (this behavior instance being attached).
    /// </summary>
    private void OnSelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        // SelectionChanged fires synchronously while OnCommonSelectedItemChanged assigns
        // SelectedItem; this guard keeps that echo from writing CommonSelectedItem back
        // mid-update.
        if (IsUpdating)
        {
            return;
        }
        if (AssociatedObject is null)
        {
            return;
        }

        // A cleared selection is passed on too, so null becomes the common item and other bound
        // lists are cleared as well.
        CommonSelectedItem = AssociatedObject.SelectedItem;
    }

    /// <summary>
    /// When the common item that should be selected changes, all ListBoxes, this behavior instance associated with are updated accordingly.
    /// A ListBox resets its selection to null when its ItemSource is about to change.
    /// Without updating ListBox behavior CommonSelected item - the sync will confuse which ListBox
    /// is now the source of truth for the selection
    /// </summary>
    private void OnCommonSelectedItemChanged(object? newItem)
    {
        if (IsUpdating)
        {
            return;
        }
        if (AssociatedObject is null)
        {
            return;
        }
        // Skipping an item that is already selected avoids a redundant assignment and an extra
        // scroll request.
        if (AssociatedObject.SelectedItem == newItem)
        {
            return;
        }

        // The flag stays set only for the synchronous assignment; the posted scroll runs later
        // with it already cleared.
        IsUpdating = true;
        try
        {
            AssociatedObject.SelectedItem = newItem;

            if (newItem != null)
            {
                // Scrolling is deferred to Loaded priority so layout can create the item's
                // container first. Scrolling right away could find nothing to scroll to.
                Dispatcher.UIThread.Post(() =>
                {
                    // The behavior may be detached before the posted callback runs, so
                    // AssociatedObject is checked again here.
                    if ((AssociatedObject != null) && (newItem != null))
                    {
                        AssociatedObject.ScrollIntoView(newItem);
                    }
                }
                , DispatcherPriority.Loaded);
            }
        }
        finally
        {
            // Resetting in finally means a throwing assignment cannot leave the flag set and
            // silence all later syncing.
            IsUpdating = false;
        }
    }
}
