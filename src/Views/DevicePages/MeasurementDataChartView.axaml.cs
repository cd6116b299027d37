using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace AdminTools.Views.DevicePages;

/// <summary>
/// Представление для отображения графика.
/// </summary>
public partial class MeasurementDataChartView : UserControl
{
    /// <summary>
    /// Создает экземпляр типа <see cref="MeasurementDataChartView"/>.
    /// </summary>
    public MeasurementDataChartView()
    {
        // Builds the controls from the markup; named elements exist only after this call.
        InitializeComponent();

        Focus();
    }
}
