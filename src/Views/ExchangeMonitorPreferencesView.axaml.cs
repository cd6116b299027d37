using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace AdminTools.Views
{
    public partial class ExchangeMonitorPreferencesView : UserControl
    {
        public ExchangeMonitorPreferencesView()
        {
            InitializeComponent();
        }
    }
}
