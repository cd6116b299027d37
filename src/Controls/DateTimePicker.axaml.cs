/*
 * Loads the control's markup and, on a pointer press, opens the flyout attached to the pressed
 * control.
 */
namespace AdminTools.Controls;

using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;

public partial class DateTimePicker : UserControl
{
    public DateTimePicker()
    {
        InitializeComponent(true);
    }
 
    private void ShowFlyout(object? sender, PointerPressedEventArgs e)
    {
        // Senders that are not controls are ignored.
        if (sender is Control c)
        {
            FlyoutBase.ShowAttachedFlyout(c);
        }
    }
}
