using Avalonia.Controls;
using Avalonia.Media.Imaging;

namespace AdminTools.Views;

/// <summary>
/// Панель для отображения списка устройств.
/// </summary>
public partial class DevicesPanelView : UserControl
{
	public DevicesPanelView()
	{
		// Loads the markup; its bindings resolve against whatever DataContext is assigned.
		InitializeComponent();
	}
}
