using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>A parameter shown as a card: its title and its row.</summary>
public partial class ParameterCardViewModel(ParameterRowViewModel parameter) : AdminTools.ViewModels.ViewModelBase
{
    public ParameterRowViewModel Parameter { get; } = parameter;

    public string Title => Parameter.Caption;
}

/// <summary>Edits a parameter of a table column; Apply keeps the edit.</summary>
public partial class ParameterColumnEditViewModel(ParameterRowViewModel parameter) : AdminTools.ViewModels.ViewModelBase
{
    public ParameterRowViewModel Parameter { get; } = parameter;

    public string ParameterName => Parameter.Caption;
}
