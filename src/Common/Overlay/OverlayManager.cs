using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.Common.Overlay;

/// <summary>
/// What is shown over the window (a dialog, the about box); the window's overlay host shows
/// Content while it is set.
/// </summary>
public partial class OverlayManager : ObservableObject
{
    [ObservableProperty] private object? _Content;

    public bool IsOpen => Content != null;

    partial void OnContentChanged(object? value) => OnPropertyChanged(nameof(IsOpen));

    public void Show(object content) => Content = content;

    public void Close() => Content = null;
}
