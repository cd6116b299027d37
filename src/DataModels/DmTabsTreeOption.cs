using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.DataModels;

/// <summary>An option of the device tabs tree that the user switches on or off.</summary>
public partial class DmTabsTreeOption : ObservableObject
{
    [ObservableProperty] private string _Caption = "";
    [ObservableProperty] private bool _IsChecked;
}
