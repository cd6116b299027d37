/*
 * Avalonia user control whose constructor only builds its layout from XAML.
 */
using Avalonia.Controls;

namespace AdminTools.Views;

public partial class JobInformationView : UserControl
{
    public JobInformationView()
    {
        InitializeComponent();
    }
}
