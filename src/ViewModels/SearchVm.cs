using System.Collections.ObjectModel;
using System.Linq;
using AdminTools.DataModels;
using AdminTools.Language;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels;

/// <summary>
/// Search in the tree of the selected device: the nodes whose caption holds the text; choosing
/// one selects it.
/// </summary>
public partial class SearchVm(AtTabContext context) : ViewModelBase
{
    [ObservableProperty] private string _SearchText = "";
    [ObservableProperty] private double _ResultsWidth = 300;

    public ObservableCollection<SearchResultElemVm> SearchResults { get; } = new();

    public string CleanToolTip => Resources.Clear;

    /// <summary>Finds the nodes and opens the results under the search box.</summary>
    public void SearchExecute(TextBox searchBox, ScrollViewer scroll)
    {
        SearchResults.Clear();
        var text = SearchText.Trim();
        if (text == "" || context.SelectedDevice is not { } device)
            return;

        foreach (var node in device.TreeNodes.SelectMany(x => x.Flatten).OfType<TreeNode>()
                     .Where(x => x.Visible && x.Caption.Contains(text, System.StringComparison.CurrentCultureIgnoreCase)))
        {
            var found = node;
            SearchResults.Add(new SearchResultElemVm(found.Caption, found.Caption, () => context.SelectedNode = found)
            {
                IsSeparatorVisible = SearchResults.Count > 0
            });
        }

        if (SearchResults.Count > 0)
        {
            SearchResults[0].IsSelected = true;
            ResultsWidth = System.Math.Max(searchBox.Bounds.Width, 300);
            FlyoutBase.ShowAttachedFlyout(searchBox);
        }
        scroll.Offset = new Vector(0, 0);
    }

    [RelayCommand]
    private void Clean()
    {
        SearchText = "";
        SearchResults.Clear();
    }

    /// <summary>Moves the choice "Up" or "Down" the results.</summary>
    [RelayCommand]
    private void Navigate(string direction)
    {
        if (SearchResults.Count == 0)
            return;
        var index = SearchResults.ToList().FindIndex(x => x.IsSelected);
        var next = direction == "Up" ? System.Math.Max(index - 1, 0) : System.Math.Min(index + 1, SearchResults.Count - 1);
        foreach (var result in SearchResults)
            result.IsSelected = false;
        SearchResults[next].IsSelected = true;
    }

    [RelayCommand]
    private void Select() => SearchResults.FirstOrDefault(x => x.IsSelected)?.Choose();
}
