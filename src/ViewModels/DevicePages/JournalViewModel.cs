using System.Collections.ObjectModel;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>One journal on a journals page: its records as a table.</summary>
public partial class JournalViewModel(string name, JournalModel journal) : ViewModelBase
{
    public JournalModel Journal { get; } = journal;

    [ObservableProperty] private string _Name = name;
    [ObservableProperty] private bool _IsExpanded = true;

    /// <summary>The table's columns; made while the view is shown.</summary>
    public ObservableCollection<DataGridColumn> DataGridColumn { get; } = new();

    /// <summary>The journal's records, one array of cell texts a row.</summary>
    public ObservableCollection<string[]> Rows { get; } = new();

    /// <summary>The record headers, one a column.</summary>
    public ObservableCollection<string> Headers { get; } = new();

    public void InitColumns()
    {
        DataGridColumn.Clear();
        for (int i = 0; i < Headers.Count; i++)
            DataGridColumn.Add(new DataGridTextColumn { Header = Headers[i], Binding = new Avalonia.Data.Binding($"[{i}]"), IsReadOnly = true });
    }
}
