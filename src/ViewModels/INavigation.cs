/*
 * Navigation contract holding the current view model, moving to a page or back, and announcing
 * CurrentPageChanged.
 */
using System;

namespace AdminTools.ViewModels;

public interface INavigation
{
    ViewModelBase CurrentViewModel { get; }

    void NavigateTo(ViewModelBase page);

    void NavigateBack();

    event EventHandler<NavigationEventArgs> CurrentPageChanged;
}
