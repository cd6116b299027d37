using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;

namespace AdminTools.Views.DevicePages;

/// <summary>The first column of a parameter's row: the check box that picks the parameter.</summary>
public class ParameterRowFirstColumn : UserControl
{
    public ParameterRowFirstColumn()
    {
        Content = new CheckBox { [!ToggleButton.IsCheckedProperty] = new Binding("IsChecked") { Mode = BindingMode.TwoWay } };
    }
}
