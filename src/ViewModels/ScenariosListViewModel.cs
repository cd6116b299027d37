using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AdminTools.ViewModels;

/// <summary>The list of scenarios: the scenario files of a folder, filtered by the search pattern.</summary>
public partial class ScenariosListViewModel(string folder) : ViewModelBase
{
    public ObservableCollection<ScriptDetailsViewModel> Scripts { get; } = new();

    [ObservableProperty] private string _SearchPattern = "";

    partial void OnSearchPatternChanged(string value) => _ = UpdateListAsync();

    public async Task UpdateListAsync()
    {
        var names = await Task.Run(() => Directory.Exists(folder)
            ? Directory.GetFiles(folder).Select(Path.GetFileNameWithoutExtension).OfType<string>().ToList()
            : []);
        Scripts.Clear();
        foreach (var name in names.Where(x => x.Contains(SearchPattern, System.StringComparison.CurrentCultureIgnoreCase)))
            Scripts.Add(new ScriptDetailsViewModel(name, ""));
    }
}
