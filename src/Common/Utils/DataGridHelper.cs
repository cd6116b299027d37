using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.VisualTree;
using AdminTools.Language;

namespace AdminTools.Common.Utils;

public static class DataGridHelper
{
    /// <summary>
    /// Copies the text shown in a table cell to the clipboard, and says so in a tip at the clicked
    /// point for delayMs milliseconds.
    /// </summary>
    public static async void CopyCellContentToClipboard(object? cell, Point? position, int delayMs)
    {
        if (cell is not DataGridCell dataGridCell)
            return;

        var text = (dataGridCell.Content as TextBlock)?.Text
                   ?? dataGridCell.GetVisualDescendants().OfType<TextBlock>().FirstOrDefault()?.Text;
        if (text == null || TopLevel.GetTopLevel(dataGridCell)?.Clipboard is not { } clipboard)
            return;

        await clipboard.SetTextAsync(text);

        ToolTip.SetTip(dataGridCell, Resources.CopyToClipboard);
        if (position is { } point)
        {
            ToolTip.SetHorizontalOffset(dataGridCell, point.X);
            ToolTip.SetVerticalOffset(dataGridCell, point.Y);
        }
        ToolTip.SetIsOpen(dataGridCell, true);
        await Task.Delay(delayMs);
        ToolTip.SetIsOpen(dataGridCell, false);
        ToolTip.SetTip(dataGridCell, null);
    }
}
