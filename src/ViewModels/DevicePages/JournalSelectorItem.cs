using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>A journal page offered in the journals selector.</summary>
public partial class JournalSelectorItem : ObservableObject
{
    [ObservableProperty] private string _Caption = "";
    [ObservableProperty] private string _Symbol = "";
    [ObservableProperty] private JournalsPageViewModel? _ViewModel;
}
