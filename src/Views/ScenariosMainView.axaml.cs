/*
 * Avalonia view that calls Init on its ScenariosMainViewModel each time the view is attached to
 * the visual tree.
 */
using AdminTools.ViewModels;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;

namespace AdminTools.Views;

public partial class ScenariosMainView : UserControl
{
    public ScenariosMainView()
    {
        InitializeComponent();
    }

    protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
    {
        // Init is skipped when DataContext is null or another type, and runs again on every
        // reattachment.
        if (DataContext is ScenariosMainViewModel vm)
            vm.Init();
        base.OnAttachedToVisualTree(e);
    }
}
