using AdminTools.ViewModels.DevicePages;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.Common.Factories;

/// <summary>
/// Ожидаемое поведение для создания ParameterRowViewModel
/// </summary> 
public interface IParameterRowViewModelFactory
{
   /// <summary>
   /// The owner is optional here, unlike the page group factory, so a row can be created without a
   /// group.
   /// </summary>
   ParameterRowViewModel Create(Parameter parameter, string caption, PageGroupViewModel? owner = null);
}
