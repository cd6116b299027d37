using System.Windows.Input;
using Avalonia.Input;
using Avalonia.Media;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>A device command on a page's command bar.</summary>
public partial class AtCommandVm : AdminTools.ViewModels.ViewModelBase
{
    [ObservableProperty] private string _Description = "";
    [ObservableProperty] private ICommand? _Command;
    [ObservableProperty] private bool _IsEnabled = true;
    [ObservableProperty] private byte[]? _Icon;
    [ObservableProperty] private KeyGesture? _KeyGesture;

    public AtCommandAppearance Appearance { get; } = new();

    public string KeyGestureText => KeyGesture?.ToString() ?? "";

    public bool HasCaption => !string.IsNullOrEmpty(Appearance.Caption);

    partial void OnKeyGestureChanged(KeyGesture? value) => OnPropertyChanged(nameof(KeyGestureText));
}

/// <summary>How a command's button looks.</summary>
public class AtCommandAppearance
{
    public string Caption { get; set; } = "";
    public IBrush? Background { get; set; }
    public IBrush? Foreground { get; set; }
    public IBrush? BorderBrush { get; set; }
}
