/*
 * Handles the special-days grid's events and passes them to the SpecialDaysPageViewModel held in
 * DataContext. Each handler does nothing when DataContext is another type. Before an edit is
 * committed, its text is checked. After a commit, the view model is told. A single-row selection
 * sends that row's Number to DayClick.
 */
using AdminTools.ViewModels.DevicePages;
using Avalonia.Controls;
using Avalonia.Interactivity;
using System;
using System.Linq;

namespace AdminTools.Views.DevicePages;

public partial class SpecialDaysPageView : UserControl
{
    public SpecialDaysPageView()
    {
        InitializeComponent();
    }

    public void OnSpecialDaysCellEnding(object? sender, DataGridCellEditEndingEventArgs e)
    {
        if (DataContext is SpecialDaysPageViewModel viewModel)
        {
            if (e.EditingElement is TextBox textBox)
            {
                // Empty text and text that is not an Int32 both become null.
                var _numberNewValue = int.TryParse(textBox.Text, out var _parsedNumber) ? _parsedNumber : (int?)null;
                // The edit is cancelled if the number is empty or not an integer, or if it occurs
                // more than once among the rows' Number values. For example, with rows 1, 2 and 2
                // and typed text "2", the count is 2, so the edit is cancelled.
                if (!_numberNewValue.HasValue || viewModel.DataSpecialDays.Select(s => s.Number).Count(c => c.Equals(_numberNewValue)) > 1)
                {
                    e.Cancel = true;
                }
            }
        }
    }

    public void OnSpecialDaysCellEnded(object? sender, DataGridCellEditEndedEventArgs e)
    {
        if (DataContext is SpecialDaysPageViewModel viewModel)
        {
            // This runs only after the ending handler has let the edit through.
            viewModel.EditedSpecialDays();
        }
    }

    public void OnSpecialDaysSelectedChanged(object? sender, SelectionChangedEventArgs e)
    {
        if (DataContext is SpecialDaysPageViewModel viewModel)
        {
            // Selections that add no item or several items are ignored, so DayClick only ever gets
            // one row's Number.
            if (e.AddedItems.Count == 1 && e.AddedItems[0] is SpecialDaysData newval)
            {
                viewModel.DayClick(newval.Number);
            }
        }
    }
}
