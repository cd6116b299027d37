using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels;

/// <summary>The plug-ins page of the preferences: each plug-in, on or off.</summary>
public class PluginsPreferencesViewModel : ViewModelBase
{
    public ObservableCollection<PluginViewModel> Plugins { get; } = new();
}

public partial class PluginViewModel(string name, string description) : ViewModelBase
{
    public string Name { get; } = name;

    public string Description { get; } = description;

    [ObservableProperty] private bool _IsEnabled = true;
}
