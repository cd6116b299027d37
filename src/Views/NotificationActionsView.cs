/*
 * Avalonia user control whose constructor builds its child controls from the paired XAML markup.
 */
using Avalonia.Controls;

namespace AdminTools.Views
{
    public partial class NotificationActionsView : UserControl
    {
        public NotificationActionsView()
        {
            InitializeComponent();
        }
    }
}
