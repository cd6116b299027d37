using Avalonia.Controls;
using Oblatia.AdminTools.DataModel;
using Oblatia.AdminTools.DataModel.AbstractUI;

namespace AdminTools.Common.Factories;

/// <summary>Makes the editor control of a parameter value or of a widget.</summary>
public static class ParameterValueControlFactory
{
    /// <summary>A list of the valid values for an enumerated value, otherwise a text box.</summary>
    public static Control? Create(ParameterValue value)
    {
        var editor = value.Editor;
        if (editor == null || editor.EditorValueType == EditorValueType.Hidden)
            return null;
        if (editor.EditorValueType == EditorValueType.Enum)
            return new ComboBox { ItemsSource = editor.ValidValues, DataContext = value };
        return new TextBox { DataContext = value };
    }

    /// <summary>A widget is shown by its text.</summary>
    public static Control? Create(IDrawableWidget widget) => new TextBlock { Text = widget.ToString() };
}
