/*
 * User control whose constructor loads its markup, then binds it to a view model taken from the
 * application's service container.
 */
using AdminTools.Common.Utils;
using AdminTools.ViewModels;
using Avalonia.Controls;
using Microsoft.Extensions.DependencyInjection;

namespace AdminTools.Views
{
    public partial class DeviceSessionControlButtonUc : UserControl
    {
        public DeviceSessionControlButtonUc()
        {
            InitializeComponent();
            // GetRequiredService throws if no DeviceSessionControlButtonVm is registered, so
            // IOC.Services must be set up before this control is created.
            DataContext = IOC.Services.GetRequiredService<DeviceSessionControlButtonVm>();
        }
    }
}
