using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using AdminTools.ViewModels;

namespace AdminTools.Controls;

/// <summary>
/// Chooses how deep into the past to read: a list of depths from its DataContext, a
/// SelectionVm of DepthRecord.
/// </summary>
public class DepthSelector : UserControl
{
    public DepthSelector()
    {
        Content = new ComboBox
        {
            [!ItemsControl.ItemsSourceProperty] = new Binding(nameof(SelectionVm<DepthRecord>.Items)),
            [!SelectingItemsControl.SelectedItemProperty] = new Binding(nameof(SelectionVm<DepthRecord>.Selected)) { Mode = BindingMode.TwoWay },
            ItemTemplate = new FuncDataTemplate<DepthRecord>((record, _) => new TextBlock { Text = record?.Caption })
        };
    }
}
