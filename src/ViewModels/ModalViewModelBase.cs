/*
 * Modal view model that asks its host to close by raising RequestClose.
 */
using System;

namespace AdminTools.ViewModels; 

public class ModalViewModelBase: ViewModelBase {
  public event EventHandler? RequestClose;

  protected void CloseModal() {
    RequestClose?.Invoke(this, EventArgs.Empty);
  }
}
