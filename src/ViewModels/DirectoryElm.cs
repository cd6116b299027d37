using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace DataProviders;

/// <summary>A directory element as a tile shows it: its name and its commands.</summary>
public partial class DirectoryElm : AdminTools.DataModels.DmDirectoryElem
{
    [ObservableProperty] private string _NameRead = "";

    public ObservableCollection<ViewModels.ucButCommVmElem> ObservableButtons { get; } = new();
}

/// <summary>A group of directory tiles with its caption.</summary>
public partial class DirectorySelectedElements : ObservableObject
{
    [ObservableProperty] private string _GroupCaption = "";

    public ObservableCollection<DirectoryElm> ObservableDirectoryElmsInThisSelect { get; } = new();
}
