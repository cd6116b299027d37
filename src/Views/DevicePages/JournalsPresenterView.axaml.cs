/*
 * Avalonia user control whose only behavior is loading its XAML layout.
 */
using Avalonia.Controls;

namespace AdminTools.Views.DevicePages;

public partial class JournalsPresenterView : UserControl
{
    public JournalsPresenterView()
    {
        InitializeComponent();
    }
}
