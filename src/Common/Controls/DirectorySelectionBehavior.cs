/*
 * Lists of one directory share a DirectorySelectionService that holds which elements are selected.
 * This behaviour catches pointer presses on the list it is attached to. It passes the pressed
 * element and the Ctrl and Shift state to the service. Then it rewrites ElemState on the elements
 * of every list under the window's root, not only this list, because a press in one list can
 * change the selection shown in the others.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.VisualTree;
using Avalonia.Xaml.Interactivity;
using AdminTools.DataModels;
using AdminTools.Utils;

namespace AdminTools.Common.Controls;

/// <summary>
/// Selects directory elements of a list by click, ctrl+click and shift+click through a
/// DirectorySelectionService shared by all the lists of a directory, and shows the selection.
/// </summary>
public class DirectorySelectionBehavior : Behavior<Control>
{
    /// <summary>
    /// Typed as object so any binding source fits, but only a DirectorySelectionService value has
    /// any effect.
    /// </summary>
    public static readonly StyledProperty<object?> SelectionServiceProperty =
        AvaloniaProperty.Register<DirectorySelectionBehavior, object?>(nameof(SelectionService));

    public object? SelectionService
    {
        get => GetValue(SelectionServiceProperty);
        set => SetValue(SelectionServiceProperty, value);
    }

    protected override void OnAttached()
    {
        base.OnAttached();
        // Handled in the tunnel phase, so it runs before bubble-phase handlers on the pressed
        // element.
        AssociatedObject?.AddHandler(InputElement.PointerPressedEvent, OnPointerPressed, RoutingStrategies.Tunnel);
    }

    protected override void OnDetaching()
    {
        AssociatedObject?.RemoveHandler(InputElement.PointerPressedEvent, OnPointerPressed);
        base.OnDetaching();
    }

    private void OnPointerPressed(object? sender, PointerPressedEventArgs e)
    {
        // A press outside an element whose DataContext is a DmDirectoryElem changes nothing.
        if (SelectionService is not DirectorySelectionService service || (e.Source as Control)?.DataContext is not DmDirectoryElem item)
            return;
        service.ApplySelection(item, e.KeyModifiers.HasFlag(KeyModifiers.Control), e.KeyModifiers.HasFlag(KeyModifiers.Shift));
        if (AssociatedObject?.GetVisualRoot() is Control root)
            ListboxesRefreshAll(root);
    }

    /// <summary>Shows in every list under root which of its elements are selected.</summary>
    public static void ListboxesRefreshAll(Control root)
    {
        foreach (var listBox in root.GetVisualDescendants().OfType<ListBox>())
        {
            // A list counts only if it carries this behaviour with a DirectorySelectionService.
            // The first such service found is used.
            var service = Interaction.GetBehaviors(listBox).OfType<DirectorySelectionBehavior>()
                .Select(x => x.SelectionService).OfType<DirectorySelectionService>().FirstOrDefault();
            if (service == null)
                continue;
            // Every element gets a state, so elements that are no longer selected go back to
            // Default.
            foreach (var item in listBox.Items.OfType<DmDirectoryElem>())
                item.ElemState = service.IsSelected(item) ? DmDirectoryElem.States.Selected : DmDirectoryElem.States.Default;
        }
    }
}
