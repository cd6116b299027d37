/*
 * Resolves its view model from the service container and passes pointer hover over the control to
 * that view model's IsPointerOver, so hover state lives in the view model.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using AdminTools.Common.Utils;
using AdminTools.ViewModels;

using Microsoft.Extensions.DependencyInjection;

namespace AdminTools.Views;

public partial class NewNotificationsLayout : UserControl
{
  public NewNotificationsLayout()
  {
    InitializeComponent();
    // GetRequiredService throws if the view model type is not registered.
    DataContext = IOC.Services.GetRequiredService<NewNotificationsLayoutViewModel>();
  }

  private void OnPointerEnter(object sender, PointerEventArgs e)
  {
    SetViewModelIsPointerOver(true);
  }

  private void OnPointerExit(object sender, PointerEventArgs e)
  {
    SetViewModelIsPointerOver(false);
  }

  private void SetViewModelIsPointerOver(bool state)
  {
    // If DataContext has been replaced or cleared, hover changes are silently dropped.
    if (DataContext is NewNotificationsLayoutViewModel vm)
    {
      vm.IsPointerOver = state;
    }
  }
}
