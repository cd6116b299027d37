/*
 * Avalonia user control whose constructor loads the layout declared in its paired markup.
 */
using Avalonia.Controls;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

namespace AdminTools.Views;

public partial class DevicesPanel : UserControl
{
    public DevicesPanel()
    {
        InitializeComponent();
    }
}
