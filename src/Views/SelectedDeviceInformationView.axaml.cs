/*
 * Loads this control's markup, then binds it to a view model resolved from the application's
 * service container.
 */
using Avalonia.Controls;
using Microsoft.Extensions.DependencyInjection;
using AdminTools.Common.Utils;
using AdminTools.ViewModels;

namespace AdminTools.Views;

public partial class SelectedDeviceInformationView : UserControl
{
    public SelectedDeviceInformationView()
    {
        InitializeComponent();

        // GetRequiredService throws when the view model isn't registered, so the container must be
        // built before this control is created.
        DataContext = IOC.Services.GetRequiredService<SelectedDeviceInformationViewModel>();
    }
}
