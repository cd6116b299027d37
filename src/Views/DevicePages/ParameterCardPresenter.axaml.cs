using Avalonia.Controls;

namespace AdminTools.Views.DevicePages;

/// <summary>
/// Универсальный презентер карточки параметра.
/// </summary>
public partial class ParameterCardPresenter : UserControl
{
    public ParameterCardPresenter()
    {
        // Loads the AXAML layout, whose bindings expect a ParameterCardViewModel DataContext.
        InitializeComponent();
    }
}
