using AdminTools.ViewModels.DevicePages;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.Common.Factories;

/// <summary>
/// Ожидаемое поведение для создания PageGroupViewModel
/// </summary> 
public interface IPageGroupViewModelFactory
{
   /// <summary>
   /// The owner cannot be null, so every group view model is created under a page node.
   /// </summary>
   PageGroupViewModel Create(Group group, TreeNodePageViewModel owner);
}
