using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Threading;
using AdminTools.Common.Selection;
using AdminTools.ViewModels;

namespace AdminTools.Views;

public partial class NetModePanelModeTable : UserControl
{
    private AdminTools.Common.Selection.TableSelectedDmNetNodes TableSelectedDmNetNodesObj;

    public NetModePanelModeTable()
    {
        InitializeComponent();
    }

    protected override void OnDataContextChanged(EventArgs e)
    {
        base.OnDataContextChanged(e);

        // Получаем ViewModel
        if (DataContext is not NetModePanelModeTableVm model) return;

        // Ссылаку на датагрид передаём в метод класса выделения объектов таблицы,
        // чтобы можно было обращаться из кода этого класса в частности для сброса выделения
        var grid = NetModePanelDataGrid;
        // Kept for OnContextRequested; stays null until a NetModePanelModeTableVm becomes the
        // DataContext.
        TableSelectedDmNetNodesObj = model.TableSelectedElemsObj;
        model.TableSelectedElemsObj.DataGridObjSet(grid);

        // Устанавливаем подписку на событие изменения списка выбранных объектов датагрида
        ((AvaloniaObject)grid).PropertyChanged += (s, e) =>
        {
            // Если это свойство отличное от ItemsSource, то тупо ничего не делаем
            if (e.Property.Name != "ItemsSource") return;

            // Выполняем в главном потоке
            Dispatcher.UIThread.Invoke(() =>
            {
                // When ItemsSource is replaced, the selection object is resynced from the grid's
                // current SelectedItems. Invoke runs inline on the UI thread and otherwise blocks
                // until the UI thread has run it.
                model.TableSelectedElemsObj.SetSelectedElems(grid.SelectedItems);
            });
        };
    }


    /// <summary>
    /// Wired from the ContextRequested attribute in the axaml; a new flyout object is made for
    /// every request.
    /// </summary>
    private void OnContextRequested(object? sender, ContextRequestedEventArgs e)
    {
        // Класс выбора пункта контекстного меню 
        var flyoutContext = new AdminTools.Common.Controls.MenuFlyoutDmNetNode();

        // Метод обработки события открытия контекстного меню с передачей в него в текущему состоянимем VmObj,
        // чтобы обращаться к текущим выбранным в табличной части объекам
        flyoutContext.OnContextRequestedForGrid(sender, e, TableSelectedDmNetNodesObj);
    }
}
