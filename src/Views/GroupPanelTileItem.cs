using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Layout;
using AdminTools.DataModels;

namespace AdminTools.Views;

/// <summary>A tile of a panel: the caption of its node; a double click opens the node.</summary>
public class GroupPanelTileItem : UserControl
{
    public GroupPanelTileItem()
    {
        Width = 120;
        Height = 80;
        Content = new TextBlock
        {
            [!TextBlock.TextProperty] = new Binding(nameof(DmNetNode.Caption)),
            TextWrapping = Avalonia.Media.TextWrapping.Wrap,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center
        };
        DoubleTapped += (_, _) => (DataContext as DmNetNode)?.PanelNodeDoubleClickProc();
    }
}
