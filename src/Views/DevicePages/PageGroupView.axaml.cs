/*
 * Code-behind for a parameter group view that keeps the page's outer ScrollViewer in step with
 * what is selected. When the grid's SelectedItem or the page's SelectedGroup changes, it finds the
 * outer ScrollViewer in the window and computes the target's vertical position with Yget. For a
 * parameter it then adds a fixed height per row index, and it sets the resulting offset. A pointer
 * press on a grid cell sets a flag so that the next outer scroll is reverted to the stored offset,
 * and a double click copies the cell. Event subscriptions are collected in a container that is
 * released on logical detach, while table columns are loaded and unloaded with visual attach and
 * detach.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Interactivity;
using Avalonia.Input;
using Avalonia.Data;
using Avalonia.LogicalTree;
using Avalonia.VisualTree;
using Avalonia.Threading;
using AdminTools.ViewModels.DevicePages;
using AdminTools.Common.Utils;
using Oblatia.AdminTools.Shared.RX;
using CommunityToolkit.Mvvm.Input;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.Views.DevicePages;

/// <summary>
/// Группа параметров
/// </summary>
public partial class PageGroupView : UserControl
{
    #region fields

    /// <summary>
    /// The outer page ScrollViewer found by UpdateScrollViewer, not the grid's own scroller; it is
    /// null until a window lookup succeeds and is reset on visual detach.
    /// </summary>
    private ScrollViewer? _scrollViewer;

    //Высота строки с параметром(16) используется в расчётах ScrollViewer. 
    private const int RowHeightForScrollPos = 16;

    /// <summary>
    /// Предыдущая позиция вертикальной прокрутки - используется для предотвращения автоскролла при клике на ячейку в DataGrid
    /// </summary>
    private Vector? _previousVerticalOffset;

    /// <summary>
    /// Флаг, указывающий что сейчас происходит прокрутка из DataGrid
    /// </summary>
    private bool _isDataGridScroll;

    /// <summary>
    /// Collects unsubscribe actions for the ScrollViewer, grid and page handlers; all of them run
    /// when the control leaves the logical tree.
    /// </summary>
    private readonly DisposableContainer _disposableContainer = new();

    #endregion fields

    public PageGroupView()
    {
        InitializeComponent();

        // Инициализация DataGrid параметров
        var dataGrid = this.FindControl<DataGrid>("ParamsDataGrid");
        if (dataGrid != null)
        {
            ConfigureDataGrid(dataGrid);
        }

        // Before the control is attached, VisualRoot is not a Window, so this lookup yields null
        // and later calls retry it.
        UpdateScrollViewer();
    }

    #region ScrollViewer - позиция прокрутки

    /// <summary>
    /// Обновление позиции ScrollViewer после того как, ViewModel передала свою позицию (SelectedPar.GridRow),
    /// контрол применляет позицию
    /// </summary>
    private void ScrollViewerPositionUpdateForGroup(Group group, PageGroupViewModel model)
    {
        //Скролл нужен только если показывается таблица параметров
        var border = this.FindControl<Border>("GroupBorder");
        if (border == null)
            return;

        if (model == null)
            return;
        if (group == null)
            return;

        // Only the view whose own model is the newly selected group scrolls, so other group views
        // on the same page ignore the notification.
        if (group != model.Model)
            return;

        UpdateScrollViewer();

        if (_scrollViewer == null)
            return;

        double yOffset = 0;
        var placeHolder = 0.0;

        // The result is the border's top relative to the page stack panel, so the group's header
        // is brought to the top of the viewport.
        Yget(ref yOffset, ref placeHolder, border);

        _scrollViewer.Offset = new Vector(0, yOffset);
    }

    private void ScrollViewerPositionUpdate(PageGroupViewModel model, DataGrid grid)
    {
        if (model.SelectedPar == null)
            return;

        // Используется для проверки типа старых событий при переключении вкладок страницы
        if (grid.SelectedItem is not ParameterRowViewModel)
            return;

        // A selection made by clicking a row is consumed once and skipped, so clicking a visible
        // row does not make the page jump.
        if (model.SelectedParChangedByClick)
        {
            model.SelectedParChangedByClick = false;
            return;
        }

        UpdateScrollViewer();

        if (_scrollViewer == null)
            return;

        double yOffset = 0;
        var placeHolder = 0.0;

        Yget(ref yOffset, ref placeHolder, grid);
        // The row offset is added to the grid's own position; for example, a grid at 120 with the
        // selected parameter at index 3 gives 120 + 3 * 16 = 168.
        yOffset += GridRowOffsetGet(model);

        _scrollViewer.Offset = new Vector(0, yOffset);
    }

    /// <summary>
    /// Walks up the visual tree adding each element's Bounds.Y to val; when a parent named
    /// StackPanel_NodesPages or StackPanel_TreeNodePageView is reached, the running sum is saved in
    /// val1. At the root, val is replaced by val1, so the result is the position inside that panel.
    /// Example: grid Y=10 in border Y=40 in the panel gives 50. With no such panel, val1 keeps its
    /// starting value.
    /// </summary>
    private void Yget(ref double val, ref double val1, Visual control)
    {
        val += control.Bounds.Y;

        var parent = control.GetVisualParent();
        if (parent == null)
        {
            val = val1;
            return;
        }

        if (parent.Name == "StackPanel_NodesPages")
            val1 = val;
        if (parent.Name == "StackPanel_TreeNodePageView")
            val1 = val;

        Yget(ref val, ref val1, parent);
    }

    private int GridRowOffsetGet(PageGroupViewModel model)
    {
        //Смещение нужно только если показывается таблица параметров
        if (!model.IsTableMode)
            return 0;

        if (model.SelectedPar == null)
            return 0;

        var parentModel = model;
        // IndexOf gives -1 for a parameter that is not in the list, which subtracts one row
        // height.
        return parentModel.Parameters.IndexOf(model.SelectedPar) * RowHeightForScrollPos;
    }

    protected override void OnDetachedFromLogicalTree(LogicalTreeAttachmentEventArgs e)
    {
        // Removes every subscription registered in the container, including the grid and page
        // handlers added in OnDataContextChanged.
        _disposableContainer.Dispose();
        base.OnDetachedFromLogicalTree(e);
    }

    protected override void OnDetachedFromVisualTree(VisualTreeAttachmentEventArgs e)
    {
        if (_scrollViewer != null)
        {
            _scrollViewer.ScrollChanged -= OnScrollViewerScrollChanged;
            _scrollViewer = null;
        }

        // Очищаем колонки DataGrid при отвязке от визуального дерева
        if (DataContext is PageGroupViewModel viewModel)
        {
            // Pairs with LoadTableColumns in OnAttachedToVisualTree, so columns are rebuilt each
            // time the view is shown again.
            viewModel.UnloadTableColumns();
        }

        base.OnDetachedFromVisualTree(e);
    }

    protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
    {
        // Загружаем колонки DataGrid при привязке к визуальному дереву
        if (DataContext is PageGroupViewModel viewModel)
        {
            viewModel.LoadTableColumns();
        }

        base.OnAttachedToVisualTree(e);
    }

    private void UpdateScrollViewer()
    {
        // The old handler is removed first so that repeated calls do not subscribe the same viewer
        // twice.
        if (_scrollViewer != null)
        {
            _scrollViewer.ScrollChanged -= OnScrollViewerScrollChanged;
        }

        //Сделано для вызова внутри PageView
        _scrollViewer = (VisualRoot as Window)?.GetVisualDescendants()
                .OfType<ScrollViewer>()
                .FirstOrDefault(x => x.Name == "PART_NodesPagesScrollViewer") ??
                //Сделано для вызова внутри DeviceNodeDetailsViewModel
                (((VisualRoot as Window)?.GetVisualDescendants()
                .FirstOrDefault(x => x.Name == "PART_TreeNodePageView"))?.GetVisualDescendants().OfType<ScrollViewer>().FirstOrDefault());

        if (_scrollViewer != null)
        {
            // Seeds the stored offset, so a rollback triggered before any ordinary scroll returns
            // to the offset at subscription time.
            _previousVerticalOffset = _scrollViewer.Offset;
            _scrollViewer.ScrollChanged += OnScrollViewerScrollChanged;

            // Each successful lookup adds another removal action; removing a handler that is
            // already gone has no effect.
            _disposableContainer.Add(() =>
            {
                if (_scrollViewer != null)
                {
                    _scrollViewer.ScrollChanged -= OnScrollViewerScrollChanged;
                }
            });
        }
    }

    protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
    {
        base.OnApplyTemplate(e);
    }

    #endregion ScrollViewer - позиция прокрутки

    #region Обработка прокрутки таблицы параметров

    /// <summary>
    /// Обработка события прокрутки ScrollViewer
    /// </summary>
    private void OnScrollViewerScrollChanged(object? sender, ScrollChangedEventArgs e)
    {
        // Если прокрутка идет из DataGrid, откатываем прокрутку к предыдущей позиции
        if (_isDataGridScroll)
        {
            if (_scrollViewer != null)
            {
                // Restores the offset saved before the cell press, undoing the scroll the grid
                // caused in the outer viewer; with no saved value it goes to zero.
                _scrollViewer.Offset = _previousVerticalOffset.GetValueOrDefault();
            }
            // The flag is cleared after one rollback, so only the first scroll after a press is
            // undone.
            _isDataGridScroll = false;
        }
        else
        {
            // Сохраняем текущую позицию при обычной прокрутке
            _previousVerticalOffset = _scrollViewer?.Offset;
        }
    }

    private void ConfigureDataGrid(DataGrid dataGrid)
    {
        // Turns off inertia so the grid stops scrolling as soon as input ends.
        dataGrid.IsScrollInertiaEnabled = false;
    }

    private void OnDataGridCellPointerPressed(object? sender, DataGridCellPointerPressedEventArgs e)
    {
        // Помечаем, что прокрутка сейчас идет из DataGrid
        if (_scrollViewer == null)
        {
            // Ensures a viewer is subscribed before the flag is set, otherwise nothing would
            // observe and revert the scroll.
            UpdateScrollViewer();
        }
        _isDataGridScroll = true;
        // If the press causes no scroll, the flag is cleared once layout has run.
        Dispatcher.UIThread.Post(() => _isDataGridScroll = false, DispatcherPriority.Background);

        // Проверяем, что это двойной клик
        var pointerEventArgs = e.PointerPressedEventArgs;
        if (pointerEventArgs.ClickCount == 2)
        {
            var position = pointerEventArgs.GetPosition(e.Cell);
            // The position relative to the cell is passed on together with the cell to the shared
            // clipboard helper.
            CopyCellContent(e.Cell, position);
        }
    }

    private void OnSelectedCellChanged(object? sender, EventArgs e)
    {
    }

    [RelayCommand]
    public void CopyCell()
    {
        var dataGrid = ParamsDataGrid;
    }

    private void CopyCellContent(DataGridCell? cell, Avalonia.Point? position = null)
    {
        DataGridHelper.CopyCellContentToClipboard(cell, position, 500);
    }

    protected override void OnDataContextChanged(EventArgs e)
    {
        base.OnDataContextChanged(e);

        // Подписываемся на изменение текущей страницы

        if (DataContext is not PageGroupViewModel viewModel)
            return;

        var grid = this.FindControl<DataGrid>("ParamsDataGrid");
        if (grid == null)
            return;

        // Reacts only to SelectedItem changes of the grid; the scroll update runs on the UI thread
        // through Invoke.
        EventHandler<AvaloniaPropertyChangedEventArgs> avaloniaPropertyChangedEventHandler = (s, e) =>
        {
            if (e.Property.Name == "SelectedItem")
            {
                Dispatcher.UIThread.Invoke(() =>
                {
                    ScrollViewerPositionUpdate(viewModel, grid);
                });
            }
        };
        grid.PropertyChanged += avaloniaPropertyChangedEventHandler;

        // Registering the removal in the container lets OnDetachedFromLogicalTree release the
        // handler.
        _disposableContainer.Add(() =>
        {
            grid.PropertyChanged -= avaloniaPropertyChangedEventHandler;
        });

        // Without an owning page object, only the grid handler is installed and group selection
        // does not scroll this view.
        var pageObj = viewModel.Owner?.DmNodeObj.TreeNodeObj.PageObj;
        if (pageObj == null)
            return;

        PropertyChangedEventHandler pagePropertyChangedHandler = (s, e) =>
        {
            if (e.PropertyName == "SelectedGroup")
            {
                Dispatcher.UIThread.Invoke(() =>
                {
                    // Reads SelectedGroup at the moment the event fires, and
                    // ScrollViewerPositionUpdateForGroup compares it with this view's model.
                    ScrollViewerPositionUpdateForGroup(pageObj.SelectedGroup, viewModel);
                });
            }
        };

        pageObj.PropertyChanged += pagePropertyChangedHandler;

        _disposableContainer.Add(() =>
        {
            pageObj.PropertyChanged -= pagePropertyChangedHandler;
        });
    }

    /// <summary>
    /// Обработка клика на команду Execute
    /// </summary>
    private void OnCommandExecuteClicked(object? sender, RoutedEventArgs e)
    {
        if (sender is Control control)
        {
            _ = control.DataContext as ParameterRowViewModel;
        }
    }

    private void OnCellEditComplete(object? sender, DataGridCellEditEndedEventArgs e)
    {
        if (e.Column.DisplayIndex != 0)
            return;

        if (DataContext is not PageGroupViewModel)
            return;
    }

    #endregion Обработка прокрутки таблицы параметров
}
