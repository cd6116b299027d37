using Avalonia.Controls;
using Avalonia.Interactivity;
using AdminTools.ViewModels;

namespace AdminTools.Views;

/// <summary>
/// Панель просмотра и редактирования параметров устройства 
/// </summary>
public partial class DeviceSettingsUc : UserControl
{
    /// <summary>
    /// ctor
    /// </summary>
    public DeviceSettingsUc()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Edits are saved each time focus leaves.
    /// </summary>
    void OnLostFocus(object? sender, RoutedEventArgs e)
    {
        // With no DeviceSettingsVm as DataContext, nothing is saved.
        if (DataContext is not DeviceSettingsVm vm)
            return;
        
        vm.SaveChanges();
    }
}
