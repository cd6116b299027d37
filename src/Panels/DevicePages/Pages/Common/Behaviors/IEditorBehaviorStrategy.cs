/*
 * Behavior contract for the editor type in TargetType: whether typing starts editing, preparing a
 * container control, and copying or pasting parameter values as strings, with the Try methods
 * reporting success as a bool.
 */
using Avalonia.Controls;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.Panels.DevicePages.Pages.Common.Behaviors;

public interface IEditorBehaviorStrategy
{
    EditorsTypes TargetType { get; }
    bool CanTypeToEdit { get; }
    void Prepare(Control container);
    bool TryPaste(ParameterValue parameterValue, string pasteValue);
    bool TryGetCopyValue(ParameterValue parameterValue, out string copyValue);
}
