using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.DataModels;

/// <summary>An element of a directory (a communication channel or a protocol) and its selection state.</summary>
public partial class DmDirectoryElem : ObservableObject
{
    public enum States { Default, Selected }

    [ObservableProperty] private States _ElemState;
}
