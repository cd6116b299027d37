using AdminTools.Common.Utils;
using AdminTools.ViewModels.DevicePages;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.LogicalTree;
using Oblatia.AdminTools.DataModel;
using System;
namespace AdminTools.Views.DevicePages {
    /// <summary>
    /// EventLogPageView
    /// </summary>
    public partial class EventLogPageView : global::Avalonia.Controls.UserControl
    {
        public EventLogPageView()
        {
            InitializeComponent(true);
        }
        protected override void OnInitialized()
        {
            IntervalStrategySelector.SelectionChanged += OnSelectedItemChanged;
            CalculateToolbarGrid();
            base.OnInitialized();
        }
        protected override void OnDetachedFromLogicalTree(LogicalTreeAttachmentEventArgs e)
        {
            IntervalStrategySelector.SelectionChanged -= OnSelectedItemChanged;
            base.OnDetachedFromLogicalTree(e);
        }
        private void OnSelectedItemChanged(object? sender, SelectionChangedEventArgs e)
        {
            CalculateToolbarGrid();
        }
        protected override void OnSizeChanged(SizeChangedEventArgs e)
        {
            CalculateToolbarGrid();
            base.OnSizeChanged(e);
        }
        private void CalculateToolbarGrid()
        {
            try
            {
                IntervalStrategyControl.RowDefinitions.Clear();
                IntervalStrategyControl.ColumnDefinitions.Clear();
                IntervalStrategyControl.RowSpacing = 0;
                IntervalStrategyControl.ColumnSpacing = 0;
                var selected = IntervalStrategySelector.SelectedItem as KeyValueItem<ReadDataStrategy, string>;
                if (selected?.Key == ReadDataStrategy.File)
                {
                    return;
                }
                //ZeroRow
                foreach (var itm in IntervalStrategyControl.Children)
                {
                    Grid.SetRow(itm, 0);
                    Grid.SetColumn(itm, 0);
                }

                var controlWidth = PART_Intervals.Bounds.Width;
                IntervalStrategyControl.VerticalAlignment = VerticalAlignment.Stretch;
                if (controlWidth < 330)
                {
                    IntervalStrategyControl.RowSpacing = 8;
                    IntervalStrategyControl.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
                    IntervalStrategyControl.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
                    var maxCtlHeight = 0d;
                    foreach (var itm in IntervalStrategyControl.Children)
                    {
                        maxCtlHeight = Math.Max(maxCtlHeight, itm.Bounds.Height);
                        Grid.SetRow(itm, 1);
                    }

                    //Если выбран WrapPanel - то задаем вертикальную ориентацию
                    if (selected?.Key == ReadDataStrategy.Time)
                    {
                        IntervalWrapPanel.Orientation = Orientation.Vertical;
                    }
                    Grid.SetRow(IntervalStrategySelector, 0);
                    return;
                }

                var secondCultWidth = Math.Max(110, controlWidth - 110 - 16 * 2);
                IntervalStrategyControl.ColumnSpacing = 8;
                IntervalStrategyControl.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Auto));
                IntervalStrategyControl.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Auto)
                {
                    MaxWidth = secondCultWidth,
                });

                //Если выбран WrapPanel - то задаем вертикальную ориентацию
                if (selected?.Key == ReadDataStrategy.Time)
                {
                    var minWidth = 200;
                    if (secondCultWidth < (minWidth * 2))
                    {
                        IntervalWrapPanel.Children[0].Margin = new Thickness(0, 0, 0, 4);
                        IntervalWrapPanel.Orientation = Orientation.Vertical;
                        IntervalStrategyControl.ColumnDefinitions[1].MaxWidth = secondCultWidth;
                    }
                    else
                    {
                        IntervalWrapPanel.Children[0].Margin = new Thickness(0, 0, 8, 0);
                        IntervalWrapPanel.Orientation = Orientation.Horizontal;
                    }
                }
                foreach (var itm in IntervalStrategyControl.Children)
                {
                    Grid.SetColumn(itm, 1);
                }
                Grid.SetColumn(IntervalStrategySelector, 0);
            }
            finally
            {
                IntervalStrategySelector.Width = IntervalStrategyControl.RowDefinitions.Count > 1 ? double.NaN : 110;
                IntervalStrategySelector.MaxWidth = IntervalStrategyControl.RowDefinitions.Count > 1 ? 90000 : 110;
                IntervalStrategySelector.HorizontalAlignment = IntervalStrategyControl.RowDefinitions.Count > 1 ? HorizontalAlignment.Stretch : HorizontalAlignment.Right;
            }
        }

        private void OnCellClicked(object? sender, DataGridCellPointerPressedEventArgs e)
        {
            var eventArgs = e.PointerPressedEventArgs;
            //Реагируем только по двойному клику мыши
            if (eventArgs.ClickCount != 2)
            {
                return;
            }
            var dataCell = e.Cell;
            var point = eventArgs.GetPosition(dataCell);
            DataGridHelper.CopyCellContentToClipboard(dataCell, point, 500);
        }
    }
}
