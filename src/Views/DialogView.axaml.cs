using System.Diagnostics.CodeAnalysis;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

namespace AdminTools.Views;

public class DialogView : UserControl
{
    public DialogView()
    {
        InitializeComponent();
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        
        // Focus only takes effect once the control is attached to the visual tree, so it is set
        // here rather than in the constructor.
        SubmitBtn.Focus();
    }

    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }

        var nameScope = this.FindNameScope();
        SubmitBtn = nameScope?.Find<Button>("SubmitBtn");
    }

#pragma warning disable CS8618, CS0169, CS0649
    // Named controls (do not modify!)
    internal Button SubmitBtn;
#pragma warning restore CS8618, CS0169, CS0649
}
