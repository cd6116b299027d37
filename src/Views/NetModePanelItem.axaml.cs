/*
 * Loads the control's markup, then finds a shared menu flyout resource and hooks its Opening event
 * so each opening passes this control's current DataContext to a common static handler.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;

namespace AdminTools.Views
{
    /// <summary>
    /// Interaction logic for NetModePanelItem.axaml
    /// </summary>
    public partial class NetModePanelItem : UserControl
    {
        public NetModePanelItem()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the markup's resources exist; if the key is absent
            // or not a MenuFlyout, no handler is attached.
            if (this.FindResource("NodeOperationsCommonFlyout") is MenuFlyout menuCommon)
            {
                menuCommon.Opening += NodeOperationsCommonFlyout_Opening;
            }
        }

        private void NodeOperationsCommonFlyout_Opening(object? sender, System.EventArgs e)
        {
            // DataContext is read on each opening, not cached.
            AdminTools.Common.Controls.MenuFlyoutDmNetNode.NodeOperationsCommonFlyout_Opening(DataContext);
        }
    }
}
