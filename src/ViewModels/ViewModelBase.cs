using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Oblatia.AdminTools.Shared.RX;

namespace AdminTools.ViewModels;

/// <summary>
/// Base of the view models: what a view model subscribes to is tracked here and released when it
/// is disposed.
/// </summary>
public class ViewModelBase : ObservableObject, IDisposable
{
    private readonly DisposableContainer _tracked = new();

    protected void OnDispose(IDisposable d) => _tracked.Add(d);

    protected void StartTrackDisposable(Action onDispose) => _tracked.Add(onDispose);

    void IDisposable.Dispose() => _tracked.Dispose();
}
