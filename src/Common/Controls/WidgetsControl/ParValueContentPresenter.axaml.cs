/*
 * Shows an editor control for whichever ParameterValue is the data context, and rebuilds it when
 * that value's Editor property changes. On each data context change it disposes the container
 * holding the old subscription, then subscribes to the new value's property changes. It builds the
 * editor through ParameterValueControlFactory and stores it in ParValueEditorContent.
 * Editor-change rebuilds go through Main.CallUIThread, and detaching from the visual tree disposes
 * the subscription.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using AdminTools.Common.Factories;
using Avalonia.LogicalTree;
using Oblatia.AdminTools.DataModel;
using Oblatia.AdminTools.Shared.RX;
using Oblatia.AdminTools.Utils;
using Avalonia.Markup.Xaml;
using System.ComponentModel;

// ReSharper disable CSharpWarnings::CS8618

namespace AdminTools.Common.Controls.WidgetsControl;

public partial class ParValueContentPresenter : UserControl
{
    /// <summary>
    /// Holds the factory-built editor; it is null while the data context is not a ParameterValue.
    /// </summary>
    public static readonly StyledProperty<object> ParValueEditorContentProperty = AvaloniaProperty.Register<ParValueContentPresenter, object>(nameof(ParValueEditorContent));
    public object ParValueEditorContent
    {
        get => GetValue(ParValueEditorContentProperty);
        set => SetValue(ParValueEditorContentProperty, value);
    }

    private DisposableContainer _disposableContainer = [];
    private ParameterValue? _parValue;

    public ParValueContentPresenter()
    {
        InitializeComponent();
    }

    protected override void OnDataContextChanged(EventArgs e)
    {
        // Disposing first keeps the previous value's notifications from rebuilding this control.
        _disposableContainer.Dispose();
        _parValue = null;

        if (DataContext is ParameterValue parameterValue)
        {
            _parValue = parameterValue;

            _disposableContainer.Add(_parValue.SubscribeOnPropertyChanged(OnParValuePropertyChanged));
           
        }
        InitEditorControl();
    }

    private void OnParValuePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only Editor changes trigger a rebuild; all other property changes are ignored.
        if (e.PropertyName == nameof(ParameterValue.Editor))
        {
            Main.CallUIThread(() =>
            {
                InitEditorControl();
            });
        }
    }

    private void InitEditorControl()
    {
        // Cleared first, so a null value or a null factory result leaves no stale editor
        // displayed.
        ParValueEditorContent = null;
        if(_parValue == null)
            return;
        Control? control = ParameterValueControlFactory.Create(_parValue);
        ParValueEditorContent = control;
    }

    protected override void OnDetachedFromVisualTree(VisualTreeAttachmentEventArgs e)
    {
        _disposableContainer.Dispose();
    }
}
