/*
 * User control that collects cleanup items from callers, releases them when it leaves the visual
 * tree, and opens the flyout attached to a pressed control.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Interactivity;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using Avalonia.VisualTree;
using Oblatia.AdminTools.Shared.RX;

namespace AdminTools.Controls;

public partial class AtSelectorUc : UserControl
{
    private readonly DisposableContainer _disposable = new();

    public AtSelectorUc()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
    }

    public void AddOnDestroy(IDisposable onLeave)
    {
        _disposable.Add(onLeave);
    }

    public void AddOnDestroy(Action onLeave)
    {
        _disposable.Add(onLeave);
    }


    protected override void OnDetachedFromVisualTree(VisualTreeAttachmentEventArgs e)
    {
        // Registered cleanup runs before the base detach handling.
        _disposable.Dispose();
        base.OnDetachedFromVisualTree(e);
    }


    private void AtSelector_PointerPressed(object? sender, PointerPressedEventArgs e)
    {
        if (sender is not Control border)
        {
            return;
        }
        // The press is marked handled even when no flyout is attached, so ancestors never receive
        // it.
        e.Handled = true;

        var flyout = FlyoutBase.GetAttachedFlyout(border);
        // With no attached flyout, nothing opens.
        flyout?.ShowAt(border);
    }
}
