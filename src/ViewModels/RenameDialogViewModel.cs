using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace AdminTools.ViewModels;

/// <summary>Asks for a new name; Result gives it, or null when cancelled.</summary>
public partial class RenameDialogViewModel(string name) : ViewModelBase
{
    private readonly TaskCompletionSource<string?> _result = new();

    [ObservableProperty] private string _Name = name;

    public Task<string?> Result => _result.Task;

    [RelayCommand]
    private void Rename() => _result.TrySetResult(Name);

    [RelayCommand]
    private void Cancel() => _result.TrySetResult(null);
}
