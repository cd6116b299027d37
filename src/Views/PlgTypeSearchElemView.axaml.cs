using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using AdminTools.ViewModels;
using Avalonia.Controls.Platform;

namespace AdminTools.Views;

public partial class SearchResultElem : UserControl
{
    public SearchResultElem()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Runs on every data context change, so a reused view hands itself to each new item; null or
    /// other types are ignored.
    /// </summary>
    protected override void OnDataContextChanged(EventArgs e)
    {
        base.OnDataContextChanged(e);

        // Получаем контекст из DataContext
        if (DataContext is not SearchResultElemVm ctx)
            return;

        // Инициализируем свойство, чтобы в командах 
        // можно было использовать визуал элемента
        ctx.VisObj = this;
    }
}
