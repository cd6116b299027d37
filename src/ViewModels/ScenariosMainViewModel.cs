using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels;

/// <summary>The scenarios page: the list of scenarios, or the one opened from it.</summary>
public partial class ScenariosMainViewModel(ScenariosListViewModel list) : ViewModelBase
{
    [ObservableProperty] private object? _CurrentContent;
    [ObservableProperty] private object? _ModalContent;

    public bool IsModalOpen => ModalContent != null;

    partial void OnModalContentChanged(object? value) => OnPropertyChanged(nameof(IsModalOpen));

    /// <summary>Shows the list.</summary>
    public void Init() => CurrentContent = list;
}
