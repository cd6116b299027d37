/*
 * Dialog control that builds its XAML layout and moves keyboard focus to its submit button.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

namespace AdminTools.Views;

public partial class DialogView : UserControl
{
    public DialogView()
    {
        InitializeComponent();
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        
        // Done on load rather than in the constructor, since focus needs the button attached to
        // the visual tree.
        SubmitBtn.Focus();
    }
}
