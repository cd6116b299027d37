/*
 * Code-behind for a user control that loads its markup when built and exposes one styleable,
 * bindable property holding any content for the toolbar's start.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Diagnostics;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Styling;

namespace AdminTools.Views.DevicePages
{
    public partial class JournalsPageView : UserControl
    {
        public JournalsPageView()
        {
            // Loads the markup, so controls it declares only exist after this call.
            InitializeComponent();
        }
        public object? ToolbarStartContent
        {
            get => GetValue(ToolbarStartContentProperty);
            set => SetValue(ToolbarStartContentProperty, value);
        }

        /// <summary>
        /// Registering as a styled property enables binding and styles; unset value is null.
        /// </summary>
        public static readonly StyledProperty<object?> ToolbarStartContentProperty = 
            AvaloniaProperty.Register<JournalsPageView, object?>(nameof(ToolbarStartContent));
    }
}
