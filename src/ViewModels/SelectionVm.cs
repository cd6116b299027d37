using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels;

/// <summary>A list to choose one item from, and the item chosen.</summary>
public partial class SelectionVm<T> : ObservableObject
{
    public ObservableCollection<T> Items { get; } = new();

    [ObservableProperty] private T? _Selected;
}
