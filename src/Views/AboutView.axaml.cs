/*
 * Avalonia user control whose constructor loads its layout from markup.
 */
using AdminTools.Common.i18n;

using Avalonia.Controls;

namespace AdminTools.Views;

public partial class AboutView : UserControl
{
    public AboutView()
    {
        InitializeComponent();
    }
}
