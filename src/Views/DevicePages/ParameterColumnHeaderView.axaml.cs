/*
 * Avalonia user control whose constructor loads its paired AXAML layout through
 * InitializeComponent.
 */
using Avalonia.Controls;

namespace AdminTools.Views.DevicePages;

public partial class ParameterColumnHeaderView : UserControl
{
    public ParameterColumnHeaderView()
    {
        InitializeComponent();
    }
}
