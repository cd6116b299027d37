/*
 * Avalonia user control whose constructor only loads its markup-defined layout.
 */
using Avalonia.Controls;

namespace AdminTools.Views;

public partial class NewNotificationMessageView : UserControl
{
    public NewNotificationMessageView() : base()
    {
        InitializeComponent();
    }
}
