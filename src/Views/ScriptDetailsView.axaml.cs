/*
 * Avalonia control that builds its XAML-defined content and, on unload, disposes its data context
 * when that is a ScriptDetailsViewModel.
 */
#pragma warning disable CA1416 // Validate platform compatibility

using Avalonia.Controls;
using Avalonia.Interactivity;
using AdminTools.ViewModels;

namespace AdminTools.Views;

public partial class ScriptDetailsView : UserControl
{
    public ScriptDetailsView()
    {
        InitializeComponent();
    }
    protected override void OnUnloaded(RoutedEventArgs e)
    {
        // A null data context or any other type is left as it is.
        if (DataContext is ScriptDetailsViewModel vm)
        {
            vm.Dispose();
        }
    }
}
