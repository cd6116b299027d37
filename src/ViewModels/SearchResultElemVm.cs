using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace AdminTools.ViewModels;

/// <summary>A result of a search: its text, whether it is the chosen one, and what choosing it does.</summary>
public partial class SearchResultElemVm(string text, string toolTipText, Action choose) : ViewModelBase
{
    private static readonly IBrush SelectedBrush = new SolidColorBrush(Color.Parse("#E0EFF8"));

    /// <summary>The view of the result, set by the view itself.</summary>
    public Control? VisObj { get; set; }

    public string Text { get; } = text;

    public string ToolTipText { get; } = toolTipText;

    [ObservableProperty] private bool _IsSelected;
    [ObservableProperty] private bool _IsSeparatorVisible;
    [ObservableProperty] private bool _IsToolTipOpen;
    [ObservableProperty] private Thickness _ElemMargin;

    public IBrush BackgroundBrush => IsSelected ? SelectedBrush : Brushes.Transparent;

    partial void OnIsSelectedChanged(bool value) => OnPropertyChanged(nameof(BackgroundBrush));

    public void Choose() => choose();

    [RelayCommand]
    private void Tapped() => Choose();

    [RelayCommand]
    private void PointerEntered() => IsToolTipOpen = ToolTipText != Text;

    [RelayCommand]
    private void PointerExited() => IsToolTipOpen = false;
}
