/*
 * Shows a question and hands its answer to whoever awaits Result; Submit or Cancel completes the
 * task.
 */
using System.Threading.Tasks;
using AdminTools.Dialogs;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace AdminTools.ViewModels;

/// <summary>A question with Submit and Cancel; Result completes with the answer.</summary>
public partial class DialogViewModel(string title, string message) : ViewModelBase
{
    private readonly TaskCompletionSource<AdminToolsDialogResult> _result = new();

    public string Title { get; } = title;

    public string Message { get; } = message;

    [ObservableProperty] private bool? _DoNotShowAgain = false;

    [ObservableProperty] private bool _IsDoNotShowAgainVisible;

    public Task<AdminToolsDialogResult> Result => _result.Task;

    /// <summary>
    /// TrySetResult keeps the first answer, so a later click on either button changes nothing.
    /// </summary>
    [RelayCommand]
    private void Submit() => _result.TrySetResult(AdminToolsDialogResult.Submit);

    [RelayCommand]
    private void Cancel() => _result.TrySetResult(AdminToolsDialogResult.Cancel);
}
