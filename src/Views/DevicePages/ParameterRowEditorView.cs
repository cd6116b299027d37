using Avalonia.Controls;
using AdminTools.Common.Controls.WidgetsControl;

namespace AdminTools.Views.DevicePages;

/// <summary>The editor of a parameter's value, made for the value it is given.</summary>
public class ParameterRowEditorView : UserControl
{
    public ParameterRowEditorView()
    {
        Content = new ParValueContentPresenter();
    }
}
