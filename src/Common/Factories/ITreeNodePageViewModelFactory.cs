using AdminTools.DataModels;
using AdminTools.ViewModels.DevicePages;

namespace AdminTools.Common.Factories;

/// <summary>
/// Ожидаемое поведение для создания TreeNodePageViewModel
/// </summary> 
public interface ITreeNodePageViewModelFactory
{
    /// <summary>
    /// Both arguments are required. panelFl is passed through to the created page.
    /// </summary>
    TreeNodePageViewModel  Create(DmNode node, bool panelFl);
}
