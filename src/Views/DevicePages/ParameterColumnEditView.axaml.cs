using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace AdminTools.Views.DevicePages;

public class ParameterColumnEditView: UserControl
{
    public ParameterColumnEditView ()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Builds the control tree from the paired .axaml; false skips loading.
    /// </summary>
    private void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
