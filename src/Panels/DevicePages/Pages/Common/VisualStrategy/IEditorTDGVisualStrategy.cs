/*
 * Builds separate display and edit Avalonia controls for a parameter value, for the editor type
 * named by TargetType.
 */
using Avalonia.Controls;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.Panels.DevicePages.Pages.Common.VisualStrategy;

public interface IEditorTDGVisualStrategy
{
    EditorsTypes TargetType { get; }

    Control BuildDisplay(ParameterValue parameterVal);

    Control BuildEdit(ParameterValue parameterVal);
}
