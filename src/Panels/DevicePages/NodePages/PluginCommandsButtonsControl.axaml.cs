/*
 * A control that shows a plugin command taken from its DataContext and exposes values for its
 * markup: flyout placement, button spacing and a plugin context. Running the command passes that
 * context along, and does nothing unless the DataContext is an IPluginCommand.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using System.Threading.Tasks;
using Avalonia.Markup.Xaml;
using Oblatia.AdminTools.PluginSDK.Abstractions;

namespace AdminTools.Panels.DevicePages.NodePages
{
    public partial class PluginCommandsButtonsControl : UserControl
    {
        private const double BtnSpacingNone = 0;
        private const double BtnSpacingDefault = 4;

        /// <summary>
        /// Registered as a styled property so markup can bind or style it; the PluginContext
        /// wrapper reads and writes through it.
        /// </summary>
        public static readonly StyledProperty<object?> PluginContextProperty = AvaloniaProperty.Register<PluginCommandsButtonsControl, object?>(
            nameof(PluginContext));
        public PluginCommandsButtonsControl()
        {
            InitializeComponent();
        }

        public async Task InvokeAsync()
        {
            if (DataContext is IPluginCommand cmd)
                await cmd.InvokeAsync(PluginContext);
        }

        /// <summary>
        /// Controls carrying the "GroupItem" class open their flyout at the right edge; all others
        /// open below, left-aligned.
        /// </summary>
        public PlacementMode FlyoutPlacement => Classes.Contains("GroupItem") ? PlacementMode.RightEdgeAlignedTop : PlacementMode.BottomEdgeAlignedLeft;

        public double BtnSpacing {
            get {
                // Spacing drops to zero when the caption is blank or the icon is missing. For
                // example, an icon with a blank caption gives 0, and a non-command DataContext
                // gives 4.
                if (DataContext is IPluginCommand cmd
                    && (String.IsNullOrWhiteSpace(cmd.Caption) || cmd.Icon == null))
                {
                    return BtnSpacingNone;
                }
                return BtnSpacingDefault;
            }
        }

        public object? PluginContext {
            get => GetValue(PluginContextProperty);
            set => SetValue(PluginContextProperty, value);
        }
    }
}
