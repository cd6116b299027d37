using System;

namespace AdminTools.ViewModels;

/// <summary>The pages before and after a navigation.</summary>
public class NavigationEventArgs(ViewModelBase? previous, ViewModelBase? current) : EventArgs
{
    public ViewModelBase? Previous { get; } = previous;
    public ViewModelBase? Current { get; } = current;
}
