/*
 * Avalonia code-behind for a control whose layout lives in AXAML.
 */
using Avalonia.Controls;

namespace AdminTools.Views;

public partial class NotificationsListItemView : UserControl
{
    public NotificationsListItemView()
    {
        // Builds the control tree declared in the markup.
        InitializeComponent();
    }
}
