using System;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.Common.Router;

/// <summary>Which page of a multi-page view is shown, by the type of its view model.</summary>
public partial class Router : ObservableObject
{
    private readonly Func<Type, object?> _create;

    /// <param name="create">Makes the view model of a page type.</param>
    public Router(Func<Type, object?> create)
    {
        _create = create;
    }

    [ObservableProperty] private object? _CurrentViewModel;

    public Type? CurrentViewModelType => CurrentViewModel?.GetType();

    partial void OnCurrentViewModelChanged(object? value) => OnPropertyChanged(nameof(CurrentViewModelType));

    public void NavigateTo(Type viewModelType)
    {
        if (CurrentViewModelType != viewModelType)
            CurrentViewModel = _create(viewModelType);
    }
}
