using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace ViewModels;

/// <summary>A command of a directory tile's menu.</summary>
public partial class ucButCommVmElem : ObservableObject
{
    [ObservableProperty] private string _Name = "";
    [ObservableProperty] private ICommand? _ButCommand;
    [ObservableProperty] private bool _ButIsVisible = true;
    [ObservableProperty] private string? _ButPath;
}
