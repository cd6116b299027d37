/*
 * Code-behind for a user control that gives keyboard focus to its Name1 element once loaded.
 */
using Avalonia.Controls;
using Avalonia.Input;

namespace AdminTools.Views;

public partial class RenameDialogView : UserControl
{
    public RenameDialogView()
    {
        InitializeComponent();
    }

    protected override void OnLoaded(Avalonia.Interactivity.RoutedEventArgs e)
    {
        base.OnLoaded(e);

        // Focus is set here, not in the constructor, because a control must be attached before it
        // can take focus.
        Name1.Focus(NavigationMethod.Unspecified);
    }
}
