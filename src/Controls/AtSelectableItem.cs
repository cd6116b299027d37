using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.Controls;

/// <summary>An item of an AtSelectorUc that the user ticks.</summary>
public partial class AtSelectableItem : ObservableObject
{
    [ObservableProperty] private bool _IsSelected;
    [ObservableProperty] private string _DisplayName = "";
}
