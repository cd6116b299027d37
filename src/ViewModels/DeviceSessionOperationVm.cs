using System.Windows.Input;
using AdminTools.ViewModels.DevicePages;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels;

/// <summary>An operation on the session with the selected device (connect, open the session ...).</summary>
public partial class DeviceSessionOperationVm(string title, string description, ICommand command) : ViewModelBase
{
    public string Title { get; } = title;

    public string Description { get; } = description;

    public ICommand Command { get; } = command;

    public byte[]? Icon { get; set; }

    [ObservableProperty] private bool _IsVisible = true;

    public DeviceSessionOperationState State { get; } = new();
}

/// <summary>How an operation looks in its present state.</summary>
public class DeviceSessionOperationState
{
    public AtCommandAppearance Appearance { get; } = new();
}
