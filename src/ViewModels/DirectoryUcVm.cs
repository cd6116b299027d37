namespace AdminTools.ViewModels;

/// <summary>The page of a directory; the directory's service gives its elements.</summary>
public class DirectoryUcVm(DirectoryService service) : ViewModelBase
{
    public DirectoryService Service { get; } = service;
}
