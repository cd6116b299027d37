/*
 * Avalonia user control whose constructor only loads its markup-defined layout.
 */
using Avalonia.Controls;
using AdminTools.ViewModels.Panels;

namespace AdminTools.Views;

public partial class NotificationsListView : UserControl
{
    public NotificationsListView()
    {
        // Builds the controls declared in the paired markup file.
        InitializeComponent();
    }
}
