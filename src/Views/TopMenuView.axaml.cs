/*
 * Loads the top menu markup, then takes its view model from the shared service container as data
 * context.
 */
using AdminTools.Common.Utils;
using AdminTools.ViewModels;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Microsoft.Extensions.DependencyInjection;

namespace AdminTools.Views
{
    public partial class TopMenuView : UserControl
    {
        public TopMenuView()
        {
            InitializeComponent(true);
            // GetRequiredService throws if no TopMenuViewModel is registered.
            DataContext = IOC.Services.GetRequiredService<TopMenuViewModel>();
        }
    }
}
